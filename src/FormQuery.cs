/*
 * Asks a yes/no question in a small dialog and reports the answer through DialogResult. The
 * constructors only store the question and title in Textstr and Titerstr, and FormQuery_Load
 * copies them into the labels. So the public fields can still be changed between construction and
 * showing. Clicking the Yes or No image, or pressing Enter or Escape, sets the result and closes
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
 
namespace ARM
{
    public class FormQuery : Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.Label label_titre;
        private System.Windows.Forms.PictureBox butYes;
        private System.Windows.Forms.PictureBox butNo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;
        
        public string Titerstr = "";
        public string Textstr = "";
 
        /// <summary>
        /// Both fields stay empty, so Load blanks the designer's default question and title.
        /// </summary>
        public FormQuery()
        {
            InitializeComponent();
        }
        public FormQuery(string _text)
        {
            InitializeComponent();
            // Keeps the designer's title; only the question text is replaced.
            Titerstr = label_titre.Text;
            Textstr = _text;
        }
        public FormQuery(string _text, string _titre)
        {
            InitializeComponent();
            Textstr = _text;
            Titerstr = _titre;
        }

 
        private void FormQuery_Load(object sender, EventArgs e)
        {
            label_Text.Text = Textstr;
            label_titre.Text = Titerstr;
        }

        private void butYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        private void butNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Escape and Enter reuse the click handlers. Passing null arguments is fine because
        /// neither handler reads them.
        /// </summary>
        private void FormQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
             
            if(e.KeyChar == (char)Keys.Escape )
            {
                butNo_Click(null,null); 
            }
            else if(e.KeyChar == (char)Keys.Enter)
            {
                butYes_Click(null,null); 
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormQuery));
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.butYes = new PictureBox();
            this.butNo = new PictureBox();
            this.label_Text = new Label();
            this.label_titre = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.butYes)).BeginInit();
            ((ISupportInitialize)(this.butNo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(210, 200, 150);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.butYes);
            this.panel1.Controls.Add(this.butNo);
            this.panel1.Controls.Add(this.label_Text);
            this.panel1.Location = new Point(12, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(389, 131);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ARM.Properties.Resources._11;
            this.pictureBox1.Location = new Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(65, 65);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 47;
            this.pictureBox1.TabStop = false;
            // 
            // butYes
            // 
            this.butYes.Anchor = AnchorStyles.Bottom;
            this.butYes.Cursor = Cursors.Hand;
            this.butYes.Image = (Image)resources.GetObject("butYes.Image");
            this.butYes.InitialImage = null;
            this.butYes.Location = new Point(201, 68);
            this.butYes.Name = "butYes";
            this.butYes.Size = new Size(60, 61);
            this.butYes.SizeMode = PictureBoxSizeMode.AutoSize;
            this.butYes.TabIndex = 46;
            this.butYes.TabStop = false;
            this.butYes.Click += new EventHandler(this.butYes_Click);
            // 
            // butNo
            // 
            this.butNo.Anchor = AnchorStyles.Bottom;
            this.butNo.Cursor = Cursors.Hand;
            this.butNo.Image = (Image)resources.GetObject("butNo.Image");
            this.butNo.InitialImage = null;
            this.butNo.Location = new Point(127, 68);
            this.butNo.Name = "butNo";
            this.butNo.Size = new Size(60, 61);
            this.butNo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.butNo.TabIndex = 45;
            this.butNo.TabStop = false;
            this.butNo.Click += new EventHandler(this.butNo_Click);
            // 
            // label_Text
            // 
            this.label_Text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_Text.BackColor = Color.Transparent;
            this.label_Text.Font = new Font("B Mitra", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label_Text.Location = new Point(75, 7);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(303, 56);
            this.label_Text.TabIndex = 0;
            this.label_Text.Text = "آیا می خواهید کتاب انتخاب شده را حذف کنید؟";
            // 
            // label_titre
            // 
            this.label_titre.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_titre.Font = new Font("B Mitra", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label_titre.Location = new Point(9, 2);
            this.label_titre.Name = "label_titre";
            this.label_titre.RightToLeft = RightToLeft.Yes;
            this.label_titre.Size = new Size(393, 31);
            this.label_titre.TabIndex = 0;
            this.label_titre.Text = "سوال";
            // 
            // FormQuery
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(414, 176);
            this.Controls.Add(this.label_titre);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuery";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FormQuery_Load);
            this.KeyPress += new KeyPressEventHandler(this.FormQuery_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.butYes)).EndInit();
            ((ISupportInitialize)(this.butNo)).EndInit();
            this.ResumeLayout(false);
        }
 
    }
}
