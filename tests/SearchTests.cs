/*
 * Checks each search in FormSearchHt and CMDSql against the fixed talks of the test database, by
 * the ids they return. Most tests fill the form's boxes by control name, switch to a tab and click
 * its button, then read the result list through TestDb.Ids. Some call CMDSql overloads directly to
 * cover word presence, AND/OR joins, date ranges and volume/page ranges. ListWord's stored word
 * history is checked through the file it writes.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ARM.Tests
{
    public class SearchTests
    {
        private readonly CMDSql cmd = new CMDSql();

        public SearchTests() { TestDb.Ready(); }

        private static FormSearchHt Open()
        {
            FormSearchHt form = new FormSearchHt();
            form.Show();
            return form;
        }

        [Fact]
        public void WordSearchFindsTextOrTitleForOneSpeakerAndKeepsTheWord()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Get<TextBox>(form, "txtWord").Text = "دانش";
                TestDb.Click(form, "tabWord", "butWord");
                // Talk 11 holds the word in its text and talk 30 in its title.
                Assert.Equal(new[] { 11, 30 }, TestDb.Ids(form));
                TestDb.Get<RadioButton>(form, "rdoGoyande2").Checked = true;
                TestDb.Click(form, null, "butWord");
                // Choosing the second speaker drops talk 11, and the count label follows the list.
                Assert.Equal(new[] { 30 }, TestDb.Ids(form));
                Assert.Equal("تعداد: 1", TestDb.Get<Label>(form, "labelCount").Text);

                ListBox words = TestDb.Get<ListBox>(form, "listWords");
                TestDb.Get<TextBox>(form, "txtWord").Text = "";
                // The searched word is added to listWords, and picking it there puts it back in
                // txtWord.
                words.SelectedIndex = words.Items.IndexOf("دانش");
                Assert.Equal("دانش", TestDb.Get<TextBox>(form, "txtWord").Text);
            }
        }

        [Fact]
        public void TwoWordSearchJoinsBothWordsWithinEachSpeakersDates()
        {
            using (FormSearchHt form = Open())
            {
                // The date boxes start filled, so a search runs within these ranges unless they
                // are changed.
                Assert.Equal("1358/01/12", TestDb.Get<TextBox>(form, "txtStartSahife").Text);
                Assert.Equal("1369/03/10", TestDb.Get<TextBox>(form, "txtEndAga").Text);
                TestDb.Get<TextBox>(form, "txtWord1").Text = "دانش";
                TestDb.Get<TextBox>(form, "txtWord2").Text = "کار";
                TestDb.Get<ComboBox>(form, "cmbShart").Text = "OR";
                TestDb.Click(form, "tabTwo", "butTwo");
                // With OR, a talk with either word comes back; talks 12 and 21 hold only the
                // second word.
                Assert.Equal(new[] { 11, 12, 21, 30 }, TestDb.Ids(form));
                // The second word is also kept in the word history.
                Assert.Contains("کار", TestDb.Get<ListBox>(form, "listWords").Items.Cast<string>());
            }
        }

        [Fact]
        public void PresentAndAbsentWordsJoinWithAndOr()
        {
            // The bool after each word says whether it must be present (true) or absent (false).
            // Here talks 11 and 30 have the first word and lack the second.
            Assert.Equal(new[] { 11, 30 }, TestDb.Ids(cmd.GetListTiterOrMatn("دانش", true, "کار", false, "AND", true, "1300/01/01", "1399/12/29", true, "1300/01/01", "1399/12/29")));
            // Only talk 31 lacks both words.
            Assert.Equal(new[] { 31 }, TestDb.Ids(cmd.GetListTiterOrMatn("دانش", false, "کار", false, "AND", true, "1300/01/01", "1399/12/29", true, "1300/01/01", "1399/12/29")));
            // With OR, a talk is kept if it lacks the first word or has the second.
            Assert.Equal(new[] { 12, 21, 30, 31 }, TestDb.Ids(cmd.GetListTiterOrMatn("دانشگاه", false, "سال", true, "OR", true, "1300/01/01", "1399/12/29", true, "1300/01/01", "1399/12/29")));
        }

        [Fact]
        public void DateRangesLeaveOutTalksOutsideThem()
        {
            // The first range covers only talks 11 and 12, and the second range only talk 31.
            Assert.Equal(new[] { 11, 12, 31 }, TestDb.Ids(cmd.GetListTiterOrMatn("", true, "", true, "AND", true, "1358/01/12", "1358/12/29", true, "1369/01/01", "1369/12/29")));
            // With the first range off and the second on, only talk 30, inside the second range,
            // comes back.
            Assert.Equal(new[] { 30 }, TestDb.Ids(cmd.GetListTiterOrMatn("", true, "", true, "AND", false, "", "", true, "1368/01/01", "1368/12/29")));
            Assert.Equal(new[] { 21, 30, 31 }, TestDb.Ids(cmd.GetlistTarikh("1360/01/01", "1369/12/29")));
            // With neither range on, no speaker or date is left out.
            Assert.Equal(new[] { 11, 30 }, TestDb.Ids(cmd.GetListTiterOrMatn("دانش", true, "", true, "AND", false, "", "", false, "", "")));
        }

        [Fact]
        public void RefusedSearchesThrowInCmdSqlAndShowFormMessInTheWindow()
        {
            // Any condition other than the join words is refused with ArgumentException before it
            // reaches the SQL.
            Assert.Throws<System.ArgumentException>(() => cmd.GetListTiterOrMatn("a", true, "b", true, "OR 1=1 --", true, "", "", false, "", ""));
            using (FormSearchHt form = Open())
            {
                TestDb.Get<TextBox>(form, "txtWord1").Text = "دانش";
                TestDb.Get<ComboBox>(form, "cmbShart").Text = "OR 1=1 --";
                // In the window the refusal must show as a message, not escape the click.
                string message = TestDb.Answer(() => TestDb.Click(form, "tabTwo", "butTwo"));
                Assert.False(string.IsNullOrEmpty(message));
                Assert.Equal(7, TestDb.Ids(form).Length);
            }
        }

        [Fact]
        public void YearSearchTakesEachSpeakersYearsAndPresence()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Get<TextBox>(form, "txtYearWord").Text = "دانش";
                // Years are given as two digits. With 58 to 60 for the first speaker and 68 to 69
                // for the second, talks 11 and 30 are found.
                TestDb.Get<NumericUpDown>(form, "numStartImam").Value = 58;
                TestDb.Get<NumericUpDown>(form, "numEndImam").Value = 60;
                TestDb.Get<NumericUpDown>(form, "numStartAga").Value = 68;
                TestDb.Get<NumericUpDown>(form, "numEndAga").Value = 69;
                TestDb.Click(form, "tabYear", "butYear");
                Assert.Equal(new[] { 11, 30 }, TestDb.Ids(form));
            }
            // Ranges of 0 to 99 take in every year, so only the word decides.
            Assert.Equal(new[] { 11, 12, 21, 30 }, TestDb.Ids(cmd.GetListTiterOrMatn("مسئولان", true, 0, 99, true, 0, 99, false)));
        }

        [Fact]
        public void VolumeAndPageFindTheTalksOnThatPageOrRange()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Get<NumericUpDown>(form, "numJeld1").Value = 1;
                // Talk 12 runs over pages 13 to 14, so page 14 finds it even though the talk
                // starts on page 13.
                TestDb.Get<NumericUpDown>(form, "numSafhe1").Value = 14;
                TestDb.Click(form, "tabJeld", "butJeld");
                Assert.Equal(new[] { 12 }, TestDb.Ids(form));
            }
            // The range runs from volume 1 page 13 to volume 2 page 6. Talk 11, which starts on
            // page 12, is outside it.
            Assert.Equal(new[] { 12, 21 }, TestDb.Ids(cmd.GetlistJeldSafhe(1, 13, 2, 6)));
            Assert.Equal(new[] { 11 }, TestDb.Ids(cmd.GetlistJeldSafhe(1, 12, 1, 12)));
            // A start after the end finds nothing.
            Assert.Empty(TestDb.Ids(cmd.GetlistJeldSafhe(2, 1, 1, 14)));
        }

        [Fact]
        public void DateSearchFindsTheTalksOfThatDay()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Get<TextBox>(form, "txtDate1").Text = "1358/01/12";
                TestDb.Click(form, "tabDate", "butDate");
                // The order of same-day talks is not fixed, so it is sorted first.
                Assert.Equal(new[] { 11, 12 }, TestDb.Ids(form).OrderBy(i => i));
            }
        }

        [Fact]
        public void ListsGiveAllTitlesThoseWithAudioAndThoseWithAWord()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Click(form, "tabList", "butAllTiter");
                Assert.Equal(new[] { 11, 12, 21, 30, 31 }, TestDb.Ids(form));
                // Only talk 11 has audio.
                TestDb.Click(form, null, "butSound");
                Assert.Equal(new[] { 11 }, TestDb.Ids(form));
                TestDb.Get<TextBox>(form, "txtFilter").Text = "دیدار";
                TestDb.Click(form, null, "butFilter");
                Assert.Equal(new[] { 20, 31 }, TestDb.Ids(form));
            }
        }

        [Fact]
        public void PickingATitleShowsTheTalkAndTheWholeSpeechWithPageMarkers()
        {
            using (FormSearchHt form = Open())
            {
                ListBox list = TestDb.Get<ListBox>(form, "listResult");
                RichTextBox text = TestDb.Get<RichTextBox>(form, "rtbText");
                // Index 2 is talk 12. Its view starts with the title and a line giving speaker,
                // volume, pages 13 to 14 and date, and the title is coloured as a heading.
                list.SelectedIndex = 2;
                Assert.StartsWith("سخنرانی در جمع دانشجویان\nگوینده اول جلد1 صفحه13 الی 14    1358/01/12", text.Text);
                Assert.Contains("سخن از اخلاق و کار", text.Text);
                text.Select(0, 1);
                Assert.Equal(ColorApp.ClrHader.ToArgb(), text.SelectionColor.ToArgb());

                // The whole speech covers all its parts, so the range becomes pages 12 to 14.
                TestDb.Click(form, null, "butAllText");
                string all = text.Text;
                Assert.Contains("گوینده اول جلد1 صفحه12 الی 14", all);
                // A page marker on its own line divides the text of page 12 from that of page 13.
                int marker = all.IndexOf("\nصحیفه نور جلد 1 صفحه 13\n");
                Assert.True(all.IndexOf("دانشگاه") < marker && marker < all.IndexOf("اخلاق و کار"));
                // The +1 skips the newline in front of the marker.
                text.Select(marker + 1, 1);
                Assert.Equal(ColorApp.ClrPageNumber.ToArgb(), text.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void FindMarksEveryHitOrSaysThereIsNone()
        {
            using (FormSearchHt form = Open())
            {
                TestDb.Get<ListBox>(form, "listResult").SelectedIndex = 1;
                RichTextBox text = TestDb.Get<RichTextBox>(form, "rtbText");
                TestDb.Get<TextBox>(form, "txtFind").Text = "دانش";
                TestDb.Click(form, null, "butFind");
                // The last hit is checked so that marking cannot stop at the first one.
                int last = text.Text.LastIndexOf("دانش");
                text.Select(last, 4);
                Assert.Equal(ColorApp.ClrWordA.ToArgb(), text.SelectionColor.ToArgb());

                TestDb.Get<TextBox>(form, "txtFind").Text = "ناپیدا";
                Assert.Equal("موردی یافت نشد", TestDb.Answer(() => TestDb.Click(form, null, "butFind")));
            }
        }

        [Fact]
        public void ListWordKeepsTheNewestFirstAndAtMostTwenty()
        {
            string file = Path.Combine(TestDb.Root, "Data01", "Data03.Dat");
            // Deleting the history file lets the count start from nothing.
            File.Delete(file);
            ListWord list = new ListWord();
            for (int i = 0; i < 25; i++) list.AddToList("w" + i);
            list.AddToList("w10");
            // Words are stored newest first, split by " ,".
            string[] words = File.ReadAllText(file).Split(new[] { " ," }, System.StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(20, words.Length);
            // After 26 additions only 20 words are kept. Adding w10 again moves it to the front
            // instead of storing it twice.
            Assert.Equal(new[] { "w10", "w24", "w23" }, words.Take(3));
            Assert.Single(words, "w10");

            // A word that ends a stored word leaves that word whole, added alone or in a pair.
            list.AddToList("10");
            // "10" does not match or cut the stored "w10". In a pair both words go in, and the
            // second ends up first.
            list.AddToList("4", "3");
            words = File.ReadAllText(file).Split(new[] { " ," }, System.StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "3", "4", "10", "w10", "w24", "w23" }, words.Take(6));
        }
    }
}
