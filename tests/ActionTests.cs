/*
 * Drives FormSearchHt, Html and FormNotPad through saving a talk, copying its audio, keeping notes
 * and closing, then checks the files written and the messages shown. Each test gets its own
 * temporary folder. Steps that end in a dialog run through TestDb.Answer, which is given the path
 * or key to reply with and returns the message text.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ARM.Tests
{
    public class ActionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes into its own random
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ActionTests()
        {
            TestDb.Ready();
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// Showing the form first lets it fill its list before a row is picked. Picking the row
        /// loads that talk for the buttons to act on: index 1 is the talk on volume 1 page 12,
        /// which has a recording, and index 2 has none.
        /// </summary>
        private static FormSearchHt OpenAt(int index)
        {
            FormSearchHt form = new FormSearchHt();
            form.Show();
            TestDb.Get<ListBox>(form, "listResult").SelectedIndex = index;
            return form;
        }

        [Fact]
        public void SaveWritesAPageFromTheTemplate()
        {
            string page = Path.Combine(dir, "talk.Html");
            using (FormSearchHt form = OpenAt(1))
            {
                // The path handed to Answer is where the page is written, as the read below shows.
                Assert.Equal("فایل با موفقیت ذخیره شد", TestDb.Answer(() => TestDb.Click(form, null, "butSave"), page));
            }
            string html = File.ReadAllText(page);
            Assert.Contains("گوینده اول جلد1 صفحه12<br/>تاریخ: 1358/01/12", html);
            Assert.Contains("<b>بخش نخست: دانش</b><br/>سخن از دانش و دانشگاه", html);
            // A page with one talk has no rule, and every template marker must be replaced.
            Assert.DoesNotContain("<hr", html);
            Assert.DoesNotContain("<$$!$$>", html);
        }

        [Fact]
        public void SaveWritesThePageAndTextOfASpeakerTwoTalk()
        {
            // Talk 11 belongs to the first speaker and talk 30 to the second.
            Objtt first = new CMDSql().GetData(11), talk = new CMDSql().GetData(30);
            string page = Path.Combine(dir, "talk.Html"), text = Path.Combine(dir, "talk.txt");
            // One Html saves one talk after another.
            Html saver = new Html();
            TestDb.Answer(() => saver.Save(ref first, Path.Combine(dir, "first.Html"), 1));
            // Saving talk 30 after talk 11 with the same saver checks that the second page carries
            // talk 30's speaker and title, not talk 11's.
            TestDb.Answer(() => saver.Save(ref talk, page, 1));
            // Mode 2 writes plain text: a speaker and date line, then each title between *** and
            // its text.
            TestDb.Answer(() => new Html().Save(ref talk, text, 2));
            string html = File.ReadAllText(page);
            Assert.Contains("گوینده دوم <br/>تاریخ: 1368/01/01", html);
            Assert.Contains("<a href=\"#label0\">پیام نوروزی</a>", html);
            Assert.Contains("<b>پیام نوروزی<br/></b>سال نو و دانش", html);
            Assert.Contains("<hr", html);
            // The header ends in \r\n while the body lines end in \n alone.
            Assert.Equal("گوینده دوم      تاریخ: 1368/01/01\r\n\n***پیام نوروزی***\nسال نو و دانش\n\n", File.ReadAllText(text));
        }

        [Fact]
        public void SaveAudioCopiesTheFileOrFailsWhenThereIsNone()
        {
            string copy = Path.Combine(dir, "talk.mp3");
            using (FormSearchHt form = OpenAt(1))
            {
                Assert.Equal("فایل با موفقیت ذخیره شد", TestDb.Answer(() => TestDb.Click(form, null, "butSaveMp3"), copy));
            }
            string recording = Path.Combine(TestDb.Sounds, "ABCD123x.Dat");
            // The copy must match the recording byte for byte.
            Assert.Equal(File.ReadAllBytes(recording), File.ReadAllBytes(copy));
            // A file the user picks stays when there is no recording to put in its place, and
            // picking the recording itself keeps the recording.
            string mine = Path.Combine(dir, "mine.mp3");
            File.WriteAllText(mine, "mine");
            using (FormSearchHt form = OpenAt(2))
            {
                Assert.Equal("ذخیره سازی با شکست مواجه شد", TestDb.Answer(() => TestDb.Click(form, null, "butSaveMp3"), mine));
            }
            Assert.Equal("mine", File.ReadAllText(mine));
            using (FormSearchHt form = OpenAt(1))
            {
                // Naming the recording itself as the target fails, and the recording is left
                // untouched.
                Assert.Equal("ذخیره سازی با شکست مواجه شد", TestDb.Answer(() => TestDb.Click(form, null, "butSaveMp3"), recording));
            }
            Assert.Equal(File.ReadAllBytes(copy), File.ReadAllBytes(recording));
        }

        [Fact]
        public void NotesAreAppendedAndShownByANewNotepad()
        {
            // A throwaway notepad gives the notes path, which is deleted so the notes start empty.
            string notes = new FormNotPad().DataFile;
            File.Delete(notes);
            using (FormSearchHt form = OpenAt(1))
            {
                RichTextBox text = TestDb.Get<RichTextBox>(form, "rtbText");
                // With nothing selected the whole text is added; after the selection below, only
                // those 6 characters are.
                TestDb.Answer(() => TestDb.Click(form, null, "butNote"));
                text.Select(text.Text.IndexOf("دانش و"), 6);
                TestDb.Answer(() => TestDb.Click(form, null, "butNote"));
            }
            string saved = File.ReadAllText(notes);
            Assert.Contains("عنوان: سخنرانی در جمع دانشجویان", saved);
            Assert.Contains("سخن از دانش و دانشگاه", saved);
            // The selected words follow the title line and end with \r\n.
            Assert.Contains("عنوان: سخنرانی در جمع دانشجویان" + System.Environment.NewLine + "دانش و\r\n", saved);
            using (FormNotPad pad = new FormNotPad())
            {
                pad.Show();
                Assert.Contains("دانش و", TestDb.Get<RichTextBox>(pad, "richTextBox").Text);
            }

            // Notes that can't be written are reported, by the note button and by the notepad.
            File.Delete(notes);
            // A folder at the notes path makes writing fail.
            Directory.CreateDirectory(notes);
            using (FormSearchHt form = OpenAt(1))
            {
                Assert.NotEqual("متن به یادداشت ها افزوده شد", TestDb.Answer(() => TestDb.Click(form, null, "butNote")));
            }
            FormNotPad unwritable = new FormNotPad();
            unwritable.Show();
            // Closing the notepad saves the notes, so that is where the failure is reported.
            Assert.Equal("ذخیره سازی با شکست مواجه شد", TestDb.Answer(unwritable.Close));
            Directory.Delete(notes);

            // Notes that are there but can't be read are reported and kept as they are.
            File.WriteAllText(notes, saved);
            // FileShare.None locks the file, so the note button and a new notepad cannot read it.
            using (new FileStream(notes, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (FormSearchHt form = OpenAt(1))
            {
                Assert.NotEqual("متن به یادداشت ها افزوده شد", TestDb.Answer(() => TestDb.Click(form, null, "butNote")));
                Assert.ThrowsAny<IOException>(() => new FormNotPad());
            }
            Assert.Equal(saved, File.ReadAllText(notes));
        }

        [Fact]
        public void LeavingAsksEscapeKeepsTheWindowEnterClosesIt()
        {
            FormSearchHt form = new FormSearchHt();
            form.Show();
            // Escape declines the prompt to leave, so the form stays shown; Enter accepts it and
            // disposes the form.
            TestDb.Answer(form.Close, key: (char)Keys.Escape);
            Assert.True(form.Visible);
            TestDb.Answer(form.Close, key: (char)Keys.Enter);
            Assert.True(form.IsDisposed);
        }
    }
}
