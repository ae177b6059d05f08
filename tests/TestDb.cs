using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;

// The tests share the files where ARM looks for them, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ARM.Tests
{
    /// <summary>
    /// Lays out, once, what ARM reads from Application.StartupPath (under the test host, the host's
    /// folder): Datat.Dat made from src/Datat.sql and Talks.sql, the folders Data01 and Data02, and
    /// the audio folder.
    /// </summary>
    static class TestDb
    {
        public static readonly string Root = Application.StartupPath;
        public static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Sounds = Path.Combine(Root, "BSN sounds");

        static TestDb()
        {
            string db = Path.Combine(Root, "Datat.Dat");
            File.Delete(db);
            using (SqliteConnection con = new SqliteConnection("Data Source=" + db))
            using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Here, "Datat.sql")) + File.ReadAllText(Path.Combine(Here, "Talks.sql")), con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            // Data01 starts empty, whatever an earlier run left in it.
            string data01 = Path.Combine(Root, "Data01");
            if (Directory.Exists(data01)) Directory.Delete(data01, true);
            Directory.CreateDirectory(data01);
            Directory.CreateDirectory(Path.Combine(Root, "Data02"));
            File.Copy(Path.Combine(Here, "Data01.Dat"), Path.Combine(Root, "Data02", "Data01.Dat"), true);
            // The audio folder as CMDSql.CDPsetting looks for it, with the audio of talk 11.
            Directory.CreateDirectory(Sounds);
            File.WriteAllText(Path.Combine(Sounds, TestMP3.FileName), TestMP3.FileData);
            File.WriteAllText(Path.Combine(Sounds, "Data001.Dat"), "");
            File.WriteAllBytes(Path.Combine(Sounds, "ABCD123x.Dat"), Enumerable.Range(0, 3000).Select(i => (byte)(i % 253)).ToArray());
        }

        public static void Ready() { }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows a tab of the main window and clicks one of its buttons.
        /// </summary>
        public static void Click(Form form, string tab, string button)
        {
            if (tab != null) Get<TabControl>(form, "tabSearch").SelectedTab = Get<TabPage>(form, tab);
            Get<Button>(form, button).PerformClick();
        }

        public static int[] Ids(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
        }

        /// <summary>
        /// The IDs of the titles in the main window's result list.
        /// </summary>
        public static int[] Ids(Form form)
        {
            return Ids((DataTable)Get<ListBox>(form, "listResult").DataSource);
        }

        /// <summary>
        /// Runs an action while a timer answers the dialogs it opens: a FormMess is closed (the
        /// last one's text is returned), a FormQuery gets the key, a file dialog saves to fileName
        /// and may replace it.
        /// </summary>
        public static string Answer(Action action, string fileName = null, char key = '\r')
        {
            string text = null;
            Form saving = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is FormMess)
                        {
                            text = Get<Label>(form, "label_Text").Text;
                            form.Close();
                        }
                        else if (form.GetType().Name == "MessageBoxForm")
                            form.DialogResult = DialogResult.OK;
                        else if (form is FormQuery)
                            typeof(Control).GetMethod("OnKeyPress", Private).Invoke(form, new object[] { new KeyPressEventArgs(key) });
                        else if (form.GetType().Name == "DialogForm" && form != saving)
                        {
                            saving = form;
                            object dialog = form.GetType().GetField("owner", Private).GetValue(form);
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileName;
                            // Clicked after this tick, so a "replace it?" box it opens gets the next.
                            form.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    }
}
