/*
 * Each search button hands a query delegate to ShowList, which binds the returned table to the
 * result list. Picking a row passes its ID to ShowTalk, which reads the talk into objtt and paints
 * it into the rich text box. The save, audio and note buttons act on objtt, so they do nothing
 * until a talk has been shown. Errors from a search or read are shown in a FormMess, and the
 * previous list or talk stays in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ARM
{
    /// <summary>
    /// The main window: the searches, the titles they find (shown by Onvan, ID kept), the talk
    /// picked among them, and what can be done with it.
    /// </summary>
    public class FormSearchHt : Form
    {
        /// <summary>
        /// One query object serves every search and read on this form.
        /// </summary>
        private readonly CMDSql cmd = new CMDSql();
        private readonly ListWord listWord = new ListWord();
        /// <summary>
        /// The talk last read; it stays null until the first successful read and keeps the previous
        /// talk when a read fails.
        /// </summary>
        private Objtt objtt;
        // True while the result list is refilled, so that no talk is read on the way.
        private bool filling;

        private TabControl tabSearch;
        private TabPage tabWord;
        private TabPage tabTwo;
        private TabPage tabYear;
        private TabPage tabJeld;
        private TabPage tabDate;
        private TabPage tabList;
        private TextBox txtWord;
        private RadioButton rdoBoth;
        private RadioButton rdoGoyande1;
        private RadioButton rdoGoyande2;
        private Button butWord;
        private ListBox listWords;
        private TextBox txtWord1;
        private CheckBox chkMojod1;
        private ComboBox cmbShart;
        private TextBox txtWord2;
        private CheckBox chkMojod2;
        private CheckBox chkSahife;
        private TextBox txtStartSahife;
        private TextBox txtEndSahife;
        private CheckBox chkAga;
        private TextBox txtStartAga;
        private TextBox txtEndAga;
        private Button butTwo;
        private TextBox txtYearWord;
        private CheckBox chkYearMojod;
        private CheckBox chkYearSahife;
        private NumericUpDown numStartImam;
        private NumericUpDown numEndImam;
        private CheckBox chkYearAga;
        private NumericUpDown numStartAga;
        private NumericUpDown numEndAga;
        private Button butYear;
        private NumericUpDown numJeld1;
        private NumericUpDown numSafhe1;
        private CheckBox chkJeldTo;
        private NumericUpDown numJeld2;
        private NumericUpDown numSafhe2;
        private Button butJeld;
        private TextBox txtDate1;
        private CheckBox chkDateTo;
        private TextBox txtDate2;
        private Button butDate;
        private Button butAllTiter;
        private Button butSound;
        private TextBox txtFilter;
        private Button butFilter;
        private ListBox listResult;
        private Label labelCount;
        private Label labelJeld;
        private Label labelDate;
        private RichTextBox rtbText;
        private Button butAllText;
        private TextBox txtFind;
        private Button butFind;
        private Button butSave;
        private Button butSaveMp3;
        private Button butNote;
        private Button butNotPad;
        private Button butNotPadText;

        public FormSearchHt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every title, the recent words, each speaker's dates as the two-word search's range,
        /// and the audio folder.
        /// </summary>
        private void FormSearchHt_Load(object sender, EventArgs e)
        {
            if (Program.splashForm != null) Program.splashForm.Close();
            ShowList(() => cmd.GetStartitre());
            ShowWords(listWord.ReadFileList());
            try
            {
                // Only speaker codes 1 and 2 fill the two-word tab's date boxes; other rows are
                // skipped, and a later row with the same code overwrites an earlier one.
                foreach (MaxTarikh mt in cmd.GetMaxTarikh())
                {
                    if (mt.Goyandeh == 1)
                    {
                        txtStartSahife.Text = mt.TarikhMIN;
                        txtEndSahife.Text = mt.TarikhMAX;
                    }
                    else if (mt.Goyandeh == 2)
                    {
                        txtStartAga.Text = mt.TarikhMIN;
                        txtEndAga.Text = mt.TarikhMAX;
                    }
                }
                // Runs only when the date rows loaded, since any exception above jumps to the
                // catch and skips it.
                CMDSql.CDPsettingStart();
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
            }
        }

        private void FormSearchHt_FormClosing(object sender, FormClosingEventArgs e)
        {
            using (FormQuery f = new FormQuery("آیا می خواهید از برنامه خارج شوید؟", "خروج"))
            {
                // Any close, including the title bar button, is cancelled unless the question
                // dialog answers Yes.
                e.Cancel = f.ShowDialog() != DialogResult.Yes;
            }
        }

        /// <summary>
        /// Fills the result list from a search; a refused search shows its error instead.
        /// </summary>
        private void ShowList(Func<DataTable> search)
        {
            try
            {
                DataTable dt = search();
                // Set only after the search returns; binding the table and clearing the selection
                // raise SelectedIndexChanged, and the handler checks filling so that it reads no
                // talk.
                filling = true;
                // These members are set before DataSource so that the list shows Onvan and gives
                // ID as SelectedValue from the first bind.
                listResult.DisplayMember = "Onvan";
                listResult.ValueMember = "ID";
                listResult.DataSource = dt;
                listResult.ClearSelected();
                labelCount.Text = string.Format("تعداد: {0}", dt.Rows.Count);
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
            }
            finally
            {
                // Reset in finally, so a failed search, which leaves the old list bound, cannot
                // leave reads blocked.
                filling = false;
            }
        }

        private void ShowWords(ListBox words)
        {
            listWords.Items.Clear();
            foreach (object word in words.Items) listWords.Items.Add(word);
        }

        private void SearchBox_Enter(object sender, EventArgs e)
        {
            SetLanguage.Farsi();
        }

        private void listWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This only fills the word box; the search runs when butWord is clicked.
            if (listWords.SelectedItem != null) txtWord.Text = listWords.SelectedItem.ToString();
        }

        private void butWord_Click(object sender, EventArgs e)
        {
            string word = txtWord.Text.Trim();
            // Both speakers use the one-argument overload; otherwise the speaker code is 1 for the
            // first radio button and 2 for the second.
            if (rdoBoth.Checked) ShowList(() => cmd.GetListTiterOrMatn(word));
            else ShowList(() => cmd.GetListTiterOrMatn(word, rdoGoyande1.Checked ? 1 : 2));
            // A nonempty word is remembered even when the search above failed, because ShowList
            // reports errors without throwing.
            if (word != "") ShowWords(listWord.AddToList(word));
        }

        private void butTwo_Click(object sender, EventArgs e)
        {
            string word1 = txtWord1.Text.Trim(), word2 = txtWord2.Text.Trim();
            // cmbShart.Text goes through as the box shows it, AND by default; the date boxes carry
            // whatever Load or the user put there.
            ShowList(() => cmd.GetListTiterOrMatn(word1, chkMojod1.Checked, word2, chkMojod2.Checked, cmbShart.Text,
                chkSahife.Checked, txtStartSahife.Text, txtEndSahife.Text, chkAga.Checked, txtStartAga.Text, txtEndAga.Text));
            // The pair is remembered only when both words are given.
            if (word1 != "" && word2 != "") ShowWords(listWord.AddToList(word1, word2));
        }

        private void butYear_Click(object sender, EventArgs e)
        {
            // The year spinners give decimals from 0 to 99, starting at 0 and 99, so an untouched
            // range is 0 to 99.
            ShowList(() => cmd.GetListTiterOrMatn(txtYearWord.Text.Trim(), chkYearSahife.Checked, numStartImam.Value, numEndImam.Value,
                chkYearAga.Checked, numStartAga.Value, numEndAga.Value, chkYearMojod.Checked));
        }

        private void butJeld_Click(object sender, EventArgs e)
        {
            // The spinners' minimum of 1 and maximum of 1000 or 10000 keep these casts within int
            // range.
            int j1 = (int)numJeld1.Value, s1 = (int)numSafhe1.Value;
            // With chkJeldTo checked, the second volume and page bound a range; otherwise only the
            // start point is sent.
            if (chkJeldTo.Checked) ShowList(() => cmd.GetlistJeldSafhe(j1, s1, (int)numJeld2.Value, (int)numSafhe2.Value));
            else ShowList(() => cmd.GetlistJeldSafhe(j1, s1));
        }

        private void butDate_Click(object sender, EventArgs e)
        {
            // chkDateTo chooses the two-date overload; the date text is passed trimmed, with no
            // format check here.
            if (chkDateTo.Checked) ShowList(() => cmd.GetlistTarikh(txtDate1.Text.Trim(), txtDate2.Text.Trim()));
            else ShowList(() => cmd.GetlistTarikh(txtDate1.Text.Trim()));
        }

        private void butAllTiter_Click(object sender, EventArgs e)
        {
            ShowList(() => cmd.GetListAllTiter());
        }

        private void butSound_Click(object sender, EventArgs e)
        {
            ShowList(() => cmd.GetShowSound());
        }

        private void butFilter_Click(object sender, EventArgs e)
        {
            ShowList(() => cmd.GetStartitre(txtFilter.Text.Trim()));
        }

        private void listResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips while ShowList rebinds and when nothing is selected; SelectedValue is the
            // row's ID because ValueMember is ID.
            if (filling || listResult.SelectedIndex < 0) return;
            int id = Convert.ToInt32(listResult.SelectedValue);
            ShowTalk(() => cmd.GetData(id));
        }

        private void butAllText_Click(object sender, EventArgs e)
        {
            // Needs a selected title, and reads it by ID through GetAllDatatSokhanrain instead of
            // GetData.
            if (listResult.SelectedIndex < 0) return;
            int id = Convert.ToInt32(listResult.SelectedValue);
            ShowTalk(() => cmd.GetAllDatatSokhanrain(id));
        }

        /// <summary>
        /// Shows a talk: its title, the speaker label and date, then each part's text, with every
        /// page marker (&amp;*&amp; ... &amp;+&amp;) on a line of its own.
        /// </summary>
        private void ShowTalk(Func<Objtt> read)
        {
            try
            {
                // A failed read returns before the clear below, so the shown text and objtt stay
                // as they were.
                objtt = read();
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
                return;
            }
            rtbText.Clear();
            AddText(objtt.TiterAsli + "\n", ColorApp.ClrHader);
            AddText(objtt.Goyande + "    " + objtt.Tarikh + "\n\n", ColorApp.ClrTEXT);
            foreach (string text in objtt.TextList)
            {
                // The capturing group makes Split keep each marker as its own part: "ab&*&12&+&cd"
                // gives "ab", "&*&12&+&", "cd"; the lazy .*? splits two markers apart, and because
                // . skips newlines, a marker broken across a line stays plain text.
                foreach (string part in Regex.Split(text, "(&\\*&.*?&\\+&)"))
                {
                    // Substring(3, Length - 6) drops the three-character delimiters at each end,
                    // so "&*&12&+&" (8 chars) becomes "12", shown on its own line in
                    // ClrPageNumber.
                    if (part.StartsWith("&*&")) AddText("\n" + part.Substring(3, part.Length - 6).Trim() + "\n", ColorApp.ClrPageNumber);
                    else AddText(part, ColorApp.ClrTEXT);
                }
                AddText("\n\n", ColorApp.ClrTEXT);
            }
            // Leaves the caret at the start instead of after the last appended text.
            rtbText.Select(0, 0);
        }

        private void AddText(string text, Color color)
        {
            // Collapsing the selection to the end before setting its color makes the appended text
            // take that color without recoloring earlier text.
            rtbText.Select(rtbText.TextLength, 0);
            rtbText.SelectionColor = color;
            rtbText.AppendText(text);
        }

        /// <summary>
        /// Marks every hit in ClrWordA and scrolls to the first; Find itself says when there is none.
        /// </summary>
        private void butFind_Click(object sender, EventArgs e)
        {
            string word = txtFind.Text;
            if (word.Length == 0) return;
            List<int> hits = Find.FindString(rtbText.Text, word);
            // Hits are offsets into rtbText.Text, each selected for the word's length; colors from
            // earlier finds stay until ShowTalk clears the box.
            foreach (int hit in hits)
            {
                rtbText.Select(hit, word.Length);
                rtbText.SelectionColor = ColorApp.ClrWordA;
            }
            if (hits.Count > 0)
            {
                rtbText.Select(hits[0], 0);
                rtbText.ScrollToCaret();
            }
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Does nothing until a talk is shown; objtt is passed by ref, so Save may replace it.
            if (objtt != null) new Html().Save(ref objtt);
        }

        private void butSaveMp3_Click(object sender, EventArgs e)
        {
            if (objtt != null) SaveMp3.SaveFile(objtt.Goyande, objtt.Tarikh, objtt.AddressDat);
        }

        /// <summary>
        /// Sends the selected text, or else the whole talk, to the notes.
        /// </summary>
        private void butNote_Click(object sender, EventArgs e)
        {
            if (objtt == null) return;
            try
            {
                // A nonempty selection picks the overload that takes text; otherwise the
                // one-argument overload gets the talk.
                if (rtbText.SelectionLength > 0) new Note().SaveNote(objtt, rtbText.SelectedText);
                else new Note().SaveNote(objtt);
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
                return;
            }
            // The confirmation shows only when SaveNote returned without an exception.
            using (FormMess f = new FormMess("متن به یادداشت ها افزوده شد", "پیام", false)) f.ShowDialog();
        }

        private void butNotPad_Click(object sender, EventArgs e)
        {
            ShowNotPad(() => new FormNotPad());
        }

        private void butNotPadText_Click(object sender, EventArgs e)
        {
            if (objtt == null) return;
            // The selected text may be empty; the talk's TiterAsli goes along with it.
            ShowNotPad(() => new FormNotPad(rtbText.SelectedText, objtt.TiterAsli));
        }

        /// <summary>
        /// Shows the notepad; notes that are there but can't be read show their error instead.
        /// </summary>
        private void ShowNotPad(Func<FormNotPad> open)
        {
            FormNotPad pad;
            try
            {
                // Only construction is guarded; exceptions raised while the pad is shown are not
                // caught here.
                pad = open();
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
                return;
            }
            using (pad) pad.ShowDialog();
        }

        /// <summary>
        /// Builds the tabs and wires the handlers; the word, filter and find boxes share
        /// SearchBox_Enter while the date and number boxes do not, and listResult's
        /// SelectedIndexChanged is what loads a talk.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSearch = new TabControl();
            this.tabWord = new TabPage();
            this.tabTwo = new TabPage();
            this.tabYear = new TabPage();
            this.tabJeld = new TabPage();
            this.tabDate = new TabPage();
            this.tabList = new TabPage();
            this.txtWord = new TextBox();
            this.rdoBoth = new RadioButton();
            this.rdoGoyande1 = new RadioButton();
            this.rdoGoyande2 = new RadioButton();
            this.butWord = new Button();
            this.listWords = new ListBox();
            this.txtWord1 = new TextBox();
            this.chkMojod1 = new CheckBox();
            this.cmbShart = new ComboBox();
            this.txtWord2 = new TextBox();
            this.chkMojod2 = new CheckBox();
            this.chkSahife = new CheckBox();
            this.txtStartSahife = new TextBox();
            this.txtEndSahife = new TextBox();
            this.chkAga = new CheckBox();
            this.txtStartAga = new TextBox();
            this.txtEndAga = new TextBox();
            this.butTwo = new Button();
            this.txtYearWord = new TextBox();
            this.chkYearMojod = new CheckBox();
            this.chkYearSahife = new CheckBox();
            this.numStartImam = new NumericUpDown();
            this.numEndImam = new NumericUpDown();
            this.chkYearAga = new CheckBox();
            this.numStartAga = new NumericUpDown();
            this.numEndAga = new NumericUpDown();
            this.butYear = new Button();
            this.labelJeld = new Label();
            this.numJeld1 = new NumericUpDown();
            this.numSafhe1 = new NumericUpDown();
            this.chkJeldTo = new CheckBox();
            this.numJeld2 = new NumericUpDown();
            this.numSafhe2 = new NumericUpDown();
            this.butJeld = new Button();
            this.labelDate = new Label();
            this.txtDate1 = new TextBox();
            this.chkDateTo = new CheckBox();
            this.txtDate2 = new TextBox();
            this.butDate = new Button();
            this.butAllTiter = new Button();
            this.butSound = new Button();
            this.txtFilter = new TextBox();
            this.butFilter = new Button();
            this.listResult = new ListBox();
            this.labelCount = new Label();
            this.butAllText = new Button();
            this.txtFind = new TextBox();
            this.butFind = new Button();
            this.rtbText = new RichTextBox();
            this.butSave = new Button();
            this.butSaveMp3 = new Button();
            this.butNote = new Button();
            this.butNotPad = new Button();
            this.butNotPadText = new Button();
            this.tabSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSearch
            // 
            this.tabSearch.Location = new Point(354, 12);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Size = new Size(634, 190);
            this.tabSearch.RightToLeft = RightToLeft.Yes;
            // 
            // tabWord
            // 
            this.tabWord.Name = "tabWord";
            this.tabWord.Text = "کلمه";
            this.tabWord.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabWord);
            // 
            // tabTwo
            // 
            this.tabTwo.Name = "tabTwo";
            this.tabTwo.Text = "دو کلمه";
            this.tabTwo.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabTwo);
            // 
            // tabYear
            // 
            this.tabYear.Name = "tabYear";
            this.tabYear.Text = "سال";
            this.tabYear.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabYear);
            // 
            // tabJeld
            // 
            this.tabJeld.Name = "tabJeld";
            this.tabJeld.Text = "جلد و صفحه";
            this.tabJeld.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabJeld);
            // 
            // tabDate
            // 
            this.tabDate.Name = "tabDate";
            this.tabDate.Text = "تاریخ";
            this.tabDate.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabDate);
            // 
            // tabList
            // 
            this.tabList.Name = "tabList";
            this.tabList.Text = "فهرست";
            this.tabList.BackColor = ColorApp.ClrBackGround;
            this.tabSearch.Controls.Add(this.tabList);
            // 
            // txtWord
            // 
            this.txtWord.Location = new Point(330, 15);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new Size(280, 24);
            this.txtWord.Enter += new EventHandler(this.SearchBox_Enter);
            this.tabWord.Controls.Add(this.txtWord);
            // 
            // rdoBoth
            // 
            this.rdoBoth.Location = new Point(500, 50);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new Size(110, 24);
            this.rdoBoth.Text = "هر دو";
            this.rdoBoth.Checked = true;
            this.tabWord.Controls.Add(this.rdoBoth);
            // 
            // rdoGoyande1
            // 
            this.rdoGoyande1.Location = new Point(380, 50);
            this.rdoGoyande1.Name = "rdoGoyande1";
            this.rdoGoyande1.Size = new Size(110, 24);
            this.rdoGoyande1.Text = "گوینده اول";
            this.tabWord.Controls.Add(this.rdoGoyande1);
            // 
            // rdoGoyande2
            // 
            this.rdoGoyande2.Location = new Point(260, 50);
            this.rdoGoyande2.Name = "rdoGoyande2";
            this.rdoGoyande2.Size = new Size(110, 24);
            this.rdoGoyande2.Text = "گوینده دوم";
            this.tabWord.Controls.Add(this.rdoGoyande2);
            // 
            // butWord
            // 
            this.butWord.Location = new Point(330, 95);
            this.butWord.Name = "butWord";
            this.butWord.Size = new Size(100, 30);
            this.butWord.Text = "جستجو";
            this.butWord.Click += new EventHandler(this.butWord_Click);
            this.tabWord.Controls.Add(this.butWord);
            // 
            // listWords
            // 
            this.listWords.Location = new Point(10, 10);
            this.listWords.Name = "listWords";
            this.listWords.Size = new Size(230, 140);
            this.listWords.SelectedIndexChanged += new EventHandler(this.listWords_SelectedIndexChanged);
            this.tabWord.Controls.Add(this.listWords);
            // 
            // txtWord1
            // 
            this.txtWord1.Location = new Point(460, 10);
            this.txtWord1.Name = "txtWord1";
            this.txtWord1.Size = new Size(150, 24);
            this.txtWord1.Enter += new EventHandler(this.SearchBox_Enter);
            this.tabTwo.Controls.Add(this.txtWord1);
            // 
            // chkMojod1
            // 
            this.chkMojod1.Location = new Point(380, 10);
            this.chkMojod1.Name = "chkMojod1";
            this.chkMojod1.Size = new Size(75, 24);
            this.chkMojod1.Text = "موجود";
            this.chkMojod1.Checked = true;
            this.tabTwo.Controls.Add(this.chkMojod1);
            // 
            // cmbShart
            // 
            this.cmbShart.Location = new Point(300, 10);
            this.cmbShart.Name = "cmbShart";
            this.cmbShart.Size = new Size(70, 24);
            this.cmbShart.Items.AddRange(new object[] { "AND", "OR" });
            this.cmbShart.Text = "AND";
            this.tabTwo.Controls.Add(this.cmbShart);
            // 
            // txtWord2
            // 
            this.txtWord2.Location = new Point(140, 10);
            this.txtWord2.Name = "txtWord2";
            this.txtWord2.Size = new Size(150, 24);
            this.txtWord2.Enter += new EventHandler(this.SearchBox_Enter);
            this.tabTwo.Controls.Add(this.txtWord2);
            // 
            // chkMojod2
            // 
            this.chkMojod2.Location = new Point(60, 10);
            this.chkMojod2.Name = "chkMojod2";
            this.chkMojod2.Size = new Size(75, 24);
            this.chkMojod2.Text = "موجود";
            this.chkMojod2.Checked = true;
            this.tabTwo.Controls.Add(this.chkMojod2);
            // 
            // chkSahife
            // 
            this.chkSahife.Location = new Point(480, 50);
            this.chkSahife.Name = "chkSahife";
            this.chkSahife.Size = new Size(130, 24);
            this.chkSahife.Text = "گوینده اول از";
            this.chkSahife.Checked = true;
            this.tabTwo.Controls.Add(this.chkSahife);
            // 
            // txtStartSahife
            // 
            this.txtStartSahife.Location = new Point(370, 50);
            this.txtStartSahife.Name = "txtStartSahife";
            this.txtStartSahife.Size = new Size(100, 24);
            this.tabTwo.Controls.Add(this.txtStartSahife);
            // 
            // txtEndSahife
            // 
            this.txtEndSahife.Location = new Point(260, 50);
            this.txtEndSahife.Name = "txtEndSahife";
            this.txtEndSahife.Size = new Size(100, 24);
            this.tabTwo.Controls.Add(this.txtEndSahife);
            // 
            // chkAga
            // 
            this.chkAga.Location = new Point(480, 85);
            this.chkAga.Name = "chkAga";
            this.chkAga.Size = new Size(130, 24);
            this.chkAga.Text = "گوینده دوم از";
            this.chkAga.Checked = true;
            this.tabTwo.Controls.Add(this.chkAga);
            // 
            // txtStartAga
            // 
            this.txtStartAga.Location = new Point(370, 85);
            this.txtStartAga.Name = "txtStartAga";
            this.txtStartAga.Size = new Size(100, 24);
            this.tabTwo.Controls.Add(this.txtStartAga);
            // 
            // txtEndAga
            // 
            this.txtEndAga.Location = new Point(260, 85);
            this.txtEndAga.Name = "txtEndAga";
            this.txtEndAga.Size = new Size(100, 24);
            this.tabTwo.Controls.Add(this.txtEndAga);
            // 
            // butTwo
            // 
            this.butTwo.Location = new Point(30, 115);
            this.butTwo.Name = "butTwo";
            this.butTwo.Size = new Size(100, 30);
            this.butTwo.Text = "جستجو";
            this.butTwo.Click += new EventHandler(this.butTwo_Click);
            this.tabTwo.Controls.Add(this.butTwo);
            // 
            // txtYearWord
            // 
            this.txtYearWord.Location = new Point(460, 10);
            this.txtYearWord.Name = "txtYearWord";
            this.txtYearWord.Size = new Size(150, 24);
            this.txtYearWord.Enter += new EventHandler(this.SearchBox_Enter);
            this.tabYear.Controls.Add(this.txtYearWord);
            // 
            // chkYearMojod
            // 
            this.chkYearMojod.Location = new Point(380, 10);
            this.chkYearMojod.Name = "chkYearMojod";
            this.chkYearMojod.Size = new Size(75, 24);
            this.chkYearMojod.Text = "موجود";
            this.chkYearMojod.Checked = true;
            this.tabYear.Controls.Add(this.chkYearMojod);
            // 
            // chkYearSahife
            // 
            this.chkYearSahife.Location = new Point(450, 50);
            this.chkYearSahife.Name = "chkYearSahife";
            this.chkYearSahife.Size = new Size(160, 24);
            this.chkYearSahife.Text = "گوینده اول از سال 13";
            this.chkYearSahife.Checked = true;
            this.tabYear.Controls.Add(this.chkYearSahife);
            // 
            // numStartImam
            // 
            this.numStartImam.Location = new Point(380, 50);
            this.numStartImam.Name = "numStartImam";
            this.numStartImam.RightToLeft = RightToLeft.No;
            this.numStartImam.Size = new Size(60, 24);
            this.numStartImam.Maximum = 99;
            this.tabYear.Controls.Add(this.numStartImam);
            // 
            // numEndImam
            // 
            this.numEndImam.Location = new Point(310, 50);
            this.numEndImam.Name = "numEndImam";
            this.numEndImam.RightToLeft = RightToLeft.No;
            this.numEndImam.Size = new Size(60, 24);
            this.numEndImam.Maximum = 99;
            this.numEndImam.Value = 99;
            this.tabYear.Controls.Add(this.numEndImam);
            // 
            // chkYearAga
            // 
            this.chkYearAga.Location = new Point(450, 85);
            this.chkYearAga.Name = "chkYearAga";
            this.chkYearAga.Size = new Size(160, 24);
            this.chkYearAga.Text = "گوینده دوم از سال 13";
            this.chkYearAga.Checked = true;
            this.tabYear.Controls.Add(this.chkYearAga);
            // 
            // numStartAga
            // 
            this.numStartAga.Location = new Point(380, 85);
            this.numStartAga.Name = "numStartAga";
            this.numStartAga.RightToLeft = RightToLeft.No;
            this.numStartAga.Size = new Size(60, 24);
            this.numStartAga.Maximum = 99;
            this.tabYear.Controls.Add(this.numStartAga);
            // 
            // numEndAga
            // 
            this.numEndAga.Location = new Point(310, 85);
            this.numEndAga.Name = "numEndAga";
            this.numEndAga.RightToLeft = RightToLeft.No;
            this.numEndAga.Size = new Size(60, 24);
            this.numEndAga.Maximum = 99;
            this.numEndAga.Value = 99;
            this.tabYear.Controls.Add(this.numEndAga);
            // 
            // butYear
            // 
            this.butYear.Location = new Point(30, 115);
            this.butYear.Name = "butYear";
            this.butYear.Size = new Size(100, 30);
            this.butYear.Text = "جستجو";
            this.butYear.Click += new EventHandler(this.butYear_Click);
            this.tabYear.Controls.Add(this.butYear);
            // 
            // labelJeld
            // 
            this.labelJeld.Location = new Point(480, 12);
            this.labelJeld.Name = "labelJeld";
            this.labelJeld.Size = new Size(130, 24);
            this.labelJeld.Text = "جلد و صفحه";
            this.tabJeld.Controls.Add(this.labelJeld);
            // 
            // numJeld1
            // 
            this.numJeld1.Location = new Point(400, 10);
            this.numJeld1.Name = "numJeld1";
            this.numJeld1.RightToLeft = RightToLeft.No;
            this.numJeld1.Size = new Size(70, 24);
            this.numJeld1.Maximum = 1000;
            this.numJeld1.Minimum = 1;
            this.tabJeld.Controls.Add(this.numJeld1);
            // 
            // numSafhe1
            // 
            this.numSafhe1.Location = new Point(320, 10);
            this.numSafhe1.Name = "numSafhe1";
            this.numSafhe1.RightToLeft = RightToLeft.No;
            this.numSafhe1.Size = new Size(70, 24);
            this.numSafhe1.Maximum = 10000;
            this.numSafhe1.Minimum = 1;
            this.tabJeld.Controls.Add(this.numSafhe1);
            // 
            // chkJeldTo
            // 
            this.chkJeldTo.Location = new Point(480, 50);
            this.chkJeldTo.Name = "chkJeldTo";
            this.chkJeldTo.Size = new Size(130, 24);
            this.chkJeldTo.Text = "تا جلد و صفحه";
            this.tabJeld.Controls.Add(this.chkJeldTo);
            // 
            // numJeld2
            // 
            this.numJeld2.Location = new Point(400, 50);
            this.numJeld2.Name = "numJeld2";
            this.numJeld2.RightToLeft = RightToLeft.No;
            this.numJeld2.Size = new Size(70, 24);
            this.numJeld2.Maximum = 1000;
            this.numJeld2.Minimum = 1;
            this.tabJeld.Controls.Add(this.numJeld2);
            // 
            // numSafhe2
            // 
            this.numSafhe2.Location = new Point(320, 50);
            this.numSafhe2.Name = "numSafhe2";
            this.numSafhe2.RightToLeft = RightToLeft.No;
            this.numSafhe2.Size = new Size(70, 24);
            this.numSafhe2.Maximum = 10000;
            this.numSafhe2.Minimum = 1;
            this.tabJeld.Controls.Add(this.numSafhe2);
            // 
            // butJeld
            // 
            this.butJeld.Location = new Point(30, 115);
            this.butJeld.Name = "butJeld";
            this.butJeld.Size = new Size(100, 30);
            this.butJeld.Text = "جستجو";
            this.butJeld.Click += new EventHandler(this.butJeld_Click);
            this.tabJeld.Controls.Add(this.butJeld);
            // 
            // labelDate
            // 
            this.labelDate.Location = new Point(480, 12);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new Size(130, 24);
            this.labelDate.Text = "تاریخ (1358/01/12)";
            this.tabDate.Controls.Add(this.labelDate);
            // 
            // txtDate1
            // 
            this.txtDate1.Location = new Point(350, 10);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.Size = new Size(120, 24);
            this.tabDate.Controls.Add(this.txtDate1);
            // 
            // chkDateTo
            // 
            this.chkDateTo.Location = new Point(480, 50);
            this.chkDateTo.Name = "chkDateTo";
            this.chkDateTo.Size = new Size(130, 24);
            this.chkDateTo.Text = "تا تاریخ";
            this.tabDate.Controls.Add(this.chkDateTo);
            // 
            // txtDate2
            // 
            this.txtDate2.Location = new Point(350, 50);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.Size = new Size(120, 24);
            this.tabDate.Controls.Add(this.txtDate2);
            // 
            // butDate
            // 
            this.butDate.Location = new Point(30, 115);
            this.butDate.Name = "butDate";
            this.butDate.Size = new Size(100, 30);
            this.butDate.Text = "جستجو";
            this.butDate.Click += new EventHandler(this.butDate_Click);
            this.tabDate.Controls.Add(this.butDate);
            // 
            // butAllTiter
            // 
            this.butAllTiter.Location = new Point(460, 10);
            this.butAllTiter.Name = "butAllTiter";
            this.butAllTiter.Size = new Size(150, 30);
            this.butAllTiter.Text = "همه عناوین";
            this.butAllTiter.Click += new EventHandler(this.butAllTiter_Click);
            this.tabList.Controls.Add(this.butAllTiter);
            // 
            // butSound
            // 
            this.butSound.Location = new Point(300, 10);
            this.butSound.Name = "butSound";
            this.butSound.Size = new Size(150, 30);
            this.butSound.Text = "عناوین صوتی";
            this.butSound.Click += new EventHandler(this.butSound_Click);
            this.tabList.Controls.Add(this.butSound);
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(460, 55);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(150, 24);
            this.txtFilter.Enter += new EventHandler(this.SearchBox_Enter);
            this.tabList.Controls.Add(this.txtFilter);
            // 
            // butFilter
            // 
            this.butFilter.Location = new Point(300, 52);
            this.butFilter.Name = "butFilter";
            this.butFilter.Size = new Size(150, 30);
            this.butFilter.Text = "عناوین دارای کلمه";
            this.butFilter.Click += new EventHandler(this.butFilter_Click);
            this.tabList.Controls.Add(this.butFilter);
            // 
            // listResult
            // 
            this.listResult.Location = new Point(12, 12);
            this.listResult.Name = "listResult";
            this.listResult.Size = new Size(330, 616);
            this.listResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listResult.SelectedIndexChanged += new EventHandler(this.listResult_SelectedIndexChanged);
            // 
            // labelCount
            // 
            this.labelCount.Location = new Point(12, 636);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(330, 20);
            this.labelCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // 
            // butAllText
            // 
            this.butAllText.Location = new Point(888, 208);
            this.butAllText.Name = "butAllText";
            this.butAllText.Size = new Size(100, 28);
            this.butAllText.Text = "کل سخنرانی";
            this.butAllText.Click += new EventHandler(this.butAllText_Click);
            // 
            // txtFind
            // 
            this.txtFind.Location = new Point(700, 210);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(180, 24);
            this.txtFind.Enter += new EventHandler(this.SearchBox_Enter);
            // 
            // butFind
            // 
            this.butFind.Location = new Point(610, 208);
            this.butFind.Name = "butFind";
            this.butFind.Size = new Size(80, 28);
            this.butFind.Text = "یافتن";
            this.butFind.Click += new EventHandler(this.butFind_Click);
            // 
            // rtbText
            // 
            this.rtbText.Location = new Point(354, 244);
            this.rtbText.Name = "rtbText";
            this.rtbText.Size = new Size(634, 380);
            this.rtbText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtbText.BackColor = ColorApp.ClrBackGround;
            this.rtbText.ForeColor = ColorApp.ClrTEXT;
            this.rtbText.ReadOnly = true;
            // 
            // butSave
            // 
            this.butSave.Location = new Point(888, 632);
            this.butSave.Name = "butSave";
            this.butSave.Size = new Size(100, 28);
            this.butSave.Text = "ذخیره";
            this.butSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butSave.Click += new EventHandler(this.butSave_Click);
            // 
            // butSaveMp3
            // 
            this.butSaveMp3.Location = new Point(778, 632);
            this.butSaveMp3.Name = "butSaveMp3";
            this.butSaveMp3.Size = new Size(100, 28);
            this.butSaveMp3.Text = "ذخیره صوت";
            this.butSaveMp3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butSaveMp3.Click += new EventHandler(this.butSaveMp3_Click);
            // 
            // butNote
            // 
            this.butNote.Location = new Point(668, 632);
            this.butNote.Name = "butNote";
            this.butNote.Size = new Size(100, 28);
            this.butNote.Text = "به یادداشت";
            this.butNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butNote.Click += new EventHandler(this.butNote_Click);
            // 
            // butNotPad
            // 
            this.butNotPad.Location = new Point(558, 632);
            this.butNotPad.Name = "butNotPad";
            this.butNotPad.Size = new Size(100, 28);
            this.butNotPad.Text = "یادداشت";
            this.butNotPad.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butNotPad.Click += new EventHandler(this.butNotPad_Click);
            // 
            // butNotPadText
            // 
            this.butNotPadText.Location = new Point(418, 632);
            this.butNotPadText.Name = "butNotPadText";
            this.butNotPadText.Size = new Size(130, 28);
            this.butNotPadText.Text = "یادداشت با متن";
            this.butNotPadText.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butNotPadText.Click += new EventHandler(this.butNotPadText_Click);
            // 
            // FormSearchHt
            // 
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(1000, 670);
            this.Controls.Add(this.tabSearch);
            this.Controls.Add(this.listResult);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.butAllText);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.butFind);
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.butSaveMp3);
            this.Controls.Add(this.butNote);
            this.Controls.Add(this.butNotPad);
            this.Controls.Add(this.butNotPadText);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FormSearchHt";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "جستجو در سخنرانی ها";
            this.FormClosing += new FormClosingEventHandler(this.FormSearchHt_FormClosing);
            this.Load += new EventHandler(this.FormSearchHt_Load);
            this.tabSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
