using System.Drawing;
using System.Windows.Forms;

namespace ARM
{
    /// <summary>
    /// Shown by Program while it prepares the main window.
    /// </summary>
    public class FormSplash : Form
    {
        private Label label_Text;

        public FormSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program paints the splash before it blocks, with no message loop yet. Pending window
        /// events are handled first, so that the window is there to paint (under Mono it is
        /// mapped only when its events are handled).
        /// </summary>
        public override void Refresh()
        {
            Application.DoEvents();
            base.Refresh();
        }

        private void InitializeComponent()
        {
            this.label_Text = new Label();
            this.SuspendLayout();
            // 
            // label_Text
            // 
            this.label_Text.Dock = DockStyle.Fill;
            this.label_Text.Font = new Font("B Mitra", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label_Text.ForeColor = ColorApp.ClrHader;
            this.label_Text.Name = "label_Text";
            this.label_Text.Text = "در حال آماده سازی ...";
            this.label_Text.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormSplash
            // 
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.label_Text);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormSplash";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
