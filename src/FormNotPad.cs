/*
 * Shows a full-screen text editor whose contents persist in DataFile between openings. Each
 * constructor builds the controls and loads DataFile into the box, and the overloads then append
 * caller text with its line breaks normalized. On Load the font comes from Settings, the text is
 * trimmed and given a trailing line, and the caret goes to the end. Open and Save move text to and
 * from other files through dialogs. Closing the form writes the box back to DataFile.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using ARM.Properties;
 
 
namespace ARM
{
    public class FormNotPad : Form
    {

        /// <summary>
        /// Fixed path under the executable's folder. Every constructor reads it and
        /// FormNotPad_FormClosing writes it, so it holds the notes kept across sessions.
        /// </summary>
        public string DataFile = Application.StartupPath + @"\Data01\data01.dat";
        public static string st;
        string AddressFile;
        public int SR;
        /// <summary>
        /// FormNotPad_Load sets this to the Settings font and richTextBox_RightToLeftChanged
        /// restores it. It stays null until Load runs.
        /// </summary>
        Font objPrintFont;

        private GroupBox groupBox1;
        private PictureBox PicBox_New;
        private PictureBox PicBox_Exit;
        private PictureBox PicBox_Save;
        private PictureBox PicBox_Open;
        private RichTextBox richTextBox;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private IContainer components = null;

        public FormNotPad()
        {
            InitializeComponent();
            SR = 0;
            try
            {
                // A missing DataFile leaves the box empty. One that is there but can't be read
                // throws, so closing can't write the empty box over it.
                richTextBox.Text = System.IO.File.ReadAllText(DataFile);
            }

            catch when (!File.Exists(DataFile)) { }
        }

        public FormNotPad(string _Text)
        {
            InitializeComponent();
            SR = 0;
            // Normalizes line breaks in three passes: each CR becomes LF, pairs of LF collapse to
            // one, then LF becomes Environment.NewLine. For "a\r\nb" that gives "a\n\nb", then
            // "a\nb", then "a\r\nb" on Windows. A real blank line collapses too. Because Replace
            // makes one left-to-right pass, three LFs shrink to two, not one.
            _Text = _Text.Replace("\r", "\n");
            _Text = _Text.Replace("\n\n", "\n");
            _Text = _Text.Replace("\n", System.Environment.NewLine);
            try
            {
                richTextBox.Text = System.IO.File.ReadAllText(DataFile);
            }
            catch when (!File.Exists(DataFile)) { }
            // The caller's text goes after whatever DataFile held, so it becomes part of the saved
            // notes once the form closes.
            richTextBox.Text += "\n\r" + _Text;
        }

        public FormNotPad(string _Text, string _Titre)
        {
            InitializeComponent();
            SR = 0;
            // Same line-break normalization as the one-argument constructor.
            _Text = _Text.Replace("\r", "\n");
            _Text = _Text.Replace("\n\n", "\n");
            _Text = _Text.Replace("\n", System.Environment.NewLine);
            try
            {
                richTextBox.Text = System.IO.File.ReadAllText(DataFile);
            }
            catch when (!File.Exists(DataFile)) { }
            // The label and title follow the loaded DataFile text directly with no separator. The
            // normalized body then follows on its own line.
            richTextBox.Text += "عنوان: " + _Titre;
            richTextBox.Select(0, _Titre.Length);
            richTextBox.Text += System.Environment.NewLine + _Text + System.Environment.NewLine;
        }

      
        private void PicBox_Exit_Click(object sender, EventArgs e)
        {
           this.Close();
        }

        private void PicBox_New_Click(object sender, EventArgs e)
        {
            richTextBox.Text = "";
            // AddressFile holds the path of the file last opened or saved; New clears it.
            AddressFile = null;
        }

        private void PicBox_Open_Click(object sender, EventArgs e)
        {
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.FileName = "";
            // Cancel leaves the box and AddressFile untouched. A read error from ReadAllText is
            // not caught here, and it also leaves both as they were.
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
            {  }
            else
            {  
                   richTextBox.Text =  System.IO.File.ReadAllText(openFileDialog1.FileName);
                   AddressFile = openFileDialog1.FileName;
            }
        }

        private void PicBox_Save_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.DefaultExt = "TXT";
            saveFileDialog1.FilterIndex = 1;
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {  }
            else
            {
                  AddressFile = saveFileDialog1.FileName;
                  // Save always asks for a path; it does not reuse AddressFile.
                  System.IO.File.WriteAllText(AddressFile,richTextBox.Text);
            }
        }


        private void FormNotPad_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Whatever is in the box when the form closes replaces DataFile. A write failure
                // is reported, since those edits are then lost.
                System.IO.File.WriteAllText(DataFile, richTextBox.Text);

            }
            catch
            {
                // The message form is shown modally and disposed by the using block. The close
                // still goes ahead because e.Cancel is never set.
                using (FormMess f = new FormMess("ذخیره سازی با شکست مواجه شد", "خطا", true)) f.ShowDialog();
            }
        }


        private void FormNotPad_Load(object sender, EventArgs e)
        {
            // Settings here is ARM.Properties.Settings. Its Font becomes both the box font and
            // objPrintFont.
            Settings Mysetting = new Settings();
            objPrintFont =  richTextBox.Font = Mysetting.Font;
            Application.DoEvents();
            // Trimming and then appending a space and CRLF means the box ends in exactly one line
            // break, even when it starts empty (" \r\n"). The caret is then placed after that
            // break so typing starts on a fresh line. The DoEvents calls let queued window
            // messages be processed between these steps.
            richTextBox.Text = richTextBox.Text.Trim() + " \r\n";
            Application.DoEvents();
            richTextBox.Select(richTextBox.Text.Length, 0);
            Application.DoEvents();

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.PicBox_Exit, "باز گشت به صفحه قبل");
            toolTip1.SetToolTip(this.PicBox_New, "ایجاد یک صفحه جدید");
            toolTip1.SetToolTip(this.PicBox_Open, "بازکردن فایل");
            toolTip1.SetToolTip(this.PicBox_Save, "ذخیره متن در");
           
        }

        private void richTextBox_RightToLeftChanged(object sender, EventArgs e)
        {
            // Puts back the font saved in Load whenever the text direction changes.
            richTextBox.Font = objPrintFont;
        }

        private void richTextBox_FontChanged(object sender, EventArgs e)
        {
            // Any font change is overridden with the Settings font, so the box keeps that font
            // whatever assigns another.
            Settings Mysetting = new Settings();
            richTextBox.Font = Mysetting.Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is borderless, maximized and hidden from the taskbar, so PicBox_Exit is the
        /// on-screen way to close it. Its Close call still runs FormNotPad_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNotPad));
            this.groupBox1 = new GroupBox();
            this.richTextBox = new RichTextBox();
            this.PicBox_Open = new PictureBox();
            this.PicBox_Save = new PictureBox();
            this.PicBox_Exit = new PictureBox();
            this.PicBox_New = new PictureBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.PicBox_Open)).BeginInit();
            ((ISupportInitialize)(this.PicBox_Save)).BeginInit();
            ((ISupportInitialize)(this.PicBox_Exit)).BeginInit();
            ((ISupportInitialize)(this.PicBox_New)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.richTextBox);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new Size(714, 363);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = Color.FromArgb(200, 180, 150);
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.Font = new Font("Tahoma", 12F);
            this.richTextBox.Location = new Point(3, 18);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new Size(708, 342);
            this.richTextBox.TabIndex = 2;
            this.richTextBox.Text = "";
            this.richTextBox.FontChanged += new EventHandler(this.richTextBox_FontChanged);
            this.richTextBox.RightToLeftChanged += new EventHandler(this.richTextBox_RightToLeftChanged);
            // 
            // PicBox_Open
            // 
            this.PicBox_Open.Anchor = AnchorStyles.Bottom;
            this.PicBox_Open.Cursor = Cursors.Hand;
            this.PicBox_Open.Image = (Image)resources.GetObject("PicBox_Open.Image");
            this.PicBox_Open.Location = new Point(373, 380);
            this.PicBox_Open.Name = "PicBox_Open";
            this.PicBox_Open.Size = new Size(60, 61);
            this.PicBox_Open.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicBox_Open.TabIndex = 5;
            this.PicBox_Open.TabStop = false;
            this.PicBox_Open.Click += new EventHandler(this.PicBox_Open_Click);
            // 
            // PicBox_Save
            // 
            this.PicBox_Save.Anchor = AnchorStyles.Bottom;
            this.PicBox_Save.Cursor = Cursors.Hand;
            this.PicBox_Save.Image = (Image)resources.GetObject("PicBox_Save.Image");
            this.PicBox_Save.Location = new Point(307, 380);
            this.PicBox_Save.Name = "PicBox_Save";
            this.PicBox_Save.Size = new Size(60, 61);
            this.PicBox_Save.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicBox_Save.TabIndex = 5;
            this.PicBox_Save.TabStop = false;
            this.PicBox_Save.Click += new EventHandler(this.PicBox_Save_Click);
            // 
            // PicBox_Exit
            // 
            this.PicBox_Exit.Anchor = AnchorStyles.Bottom;
            this.PicBox_Exit.Cursor = Cursors.Hand;
            this.PicBox_Exit.Image = (Image)resources.GetObject("PicBox_Exit.Image");
            this.PicBox_Exit.Location = new Point(241, 380);
            this.PicBox_Exit.Name = "PicBox_Exit";
            this.PicBox_Exit.Size = new Size(60, 61);
            this.PicBox_Exit.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicBox_Exit.TabIndex = 5;
            this.PicBox_Exit.TabStop = false;
            this.PicBox_Exit.Tag = "خروج";
            this.PicBox_Exit.Click += new EventHandler(this.PicBox_Exit_Click);
            // 
            // PicBox_New
            // 
            this.PicBox_New.Anchor = AnchorStyles.Bottom;
            this.PicBox_New.Cursor = Cursors.Hand;
            this.PicBox_New.Image = (Image)resources.GetObject("PicBox_New.Image");
            this.PicBox_New.Location = new Point(439, 380);
            this.PicBox_New.Name = "PicBox_New";
            this.PicBox_New.Size = new Size(60, 61);
            this.PicBox_New.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicBox_New.TabIndex = 5;
            this.PicBox_New.TabStop = false;
            this.PicBox_New.Click += new EventHandler(this.PicBox_New_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormNotPad
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(738, 446);
            this.Controls.Add(this.PicBox_Open);
            this.Controls.Add(this.PicBox_Save);
            this.Controls.Add(this.PicBox_Exit);
            this.Controls.Add(this.PicBox_New);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormNotPad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "یادداشت";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.FormNotPad_FormClosing);
            this.Load += new EventHandler(this.FormNotPad_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.PicBox_Open)).EndInit();
            ((ISupportInitialize)(this.PicBox_Save)).EndInit();
            ((ISupportInitialize)(this.PicBox_Exit)).EndInit();
            ((ISupportInitialize)(this.PicBox_New)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
