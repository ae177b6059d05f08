using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ARM
{
    /// <summary>
    /// The main window: the titles found, listed by Onvan with their ID kept.
    /// </summary>
    public class FormSearchHt : Form
    {
        private readonly CMDSql cmd = new CMDSql();

        private ListBox listResult;
        private Label labelCount;

        public FormSearchHt()
        {
            InitializeComponent();
        }

        private void FormSearchHt_Load(object sender, EventArgs e)
        {
            if (Program.splashForm != null) Program.splashForm.Close();
            ShowList(() => cmd.GetStartitre());
        }

        /// <summary>
        /// Fills the result list from a search; a refused search shows its error instead.
        /// </summary>
        private void ShowList(Func<DataTable> search)
        {
            try
            {
                DataTable dt = search();
                listResult.DisplayMember = "Onvan";
                listResult.ValueMember = "ID";
                listResult.DataSource = dt;
                labelCount.Text = string.Format("تعداد: {0}", dt.Rows.Count);
            }
            catch (Exception ex)
            {
                using (FormMess f = new FormMess(ex.Message, "خطا", true)) f.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.listResult = new ListBox();
            this.labelCount = new Label();
            this.SuspendLayout();
            // 
            // listResult
            // 
            this.listResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listResult.Location = new Point(12, 12);
            this.listResult.Name = "listResult";
            this.listResult.Size = new Size(330, 620);
            this.listResult.TabIndex = 0;
            // 
            // labelCount
            // 
            this.labelCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelCount.Location = new Point(12, 640);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(330, 20);
            this.labelCount.TabIndex = 1;
            // 
            // FormSearchHt
            // 
            this.BackColor = ColorApp.ClrBackGround;
            this.ClientSize = new Size(1000, 670);
            this.Controls.Add(this.listResult);
            this.Controls.Add(this.labelCount);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FormSearchHt";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "جستجو";
            this.Load += new EventHandler(this.FormSearchHt_Load);
            this.ResumeLayout(false);
        }
    }
}
