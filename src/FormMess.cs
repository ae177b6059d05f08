/*
 * Builds a fixed-size dialog showing the given text and title; the constructor calls
 * InitializeComponent first, since the labels are null until it creates them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ARM
{
    /// <summary>
    /// Modal message with one OK button; Enter and Escape close it too. An error shows its title
    /// in ClrWordA.
    /// </summary>
    public class FormMess : Form
    {
        private Panel panel1;
        private Label label_Text;
        private Label label_titre;
        private Button butOk;

        public FormMess(string _text, string _titre, bool _isError)
        {
            InitializeComponent();
            label_Text.Text = _text;
            label_titre.Text = _titre;
            if (_isError) label_titre.ForeColor = ColorApp.ClrWordA;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so ShowDialog returns OK for the click.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label_Text = new Label();
            this.label_titre = new Label();
            this.butOk = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(210, 200, 150);
            this.panel1.Controls.Add(this.butOk);
            this.panel1.Controls.Add(this.label_Text);
            this.panel1.Location = new Point(12, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(389, 131);
            this.panel1.TabIndex = 0;
            // 
            // butOk
            // 
            this.butOk.Anchor = AnchorStyles.Bottom;
            this.butOk.Location = new Point(157, 90);
            this.butOk.Name = "butOk";
            this.butOk.Size = new Size(75, 30);
            this.butOk.TabIndex = 0;
            this.butOk.Text = "تایید";
            this.butOk.Click += new EventHandler(this.butOk_Click);
            // 
            // label_Text
            // 
            this.label_Text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_Text.BackColor = Color.Transparent;
            this.label_Text.Font = new Font("B Mitra", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label_Text.Location = new Point(7, 7);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(371, 76);
            this.label_Text.TabIndex = 1;
            // 
            // label_titre
            // 
            this.label_titre.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_titre.Font = new Font("B Mitra", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label_titre.Location = new Point(9, 2);
            this.label_titre.Name = "label_titre";
            this.label_titre.RightToLeft = RightToLeft.Yes;
            this.label_titre.Size = new Size(393, 31);
            this.label_titre.TabIndex = 2;
            // 
            // FormMess
            // 
            this.AcceptButton = this.butOk;
            this.CancelButton = this.butOk;
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(414, 176);
            this.Controls.Add(this.label_titre);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMess";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
