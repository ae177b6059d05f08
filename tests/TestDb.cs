using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;

// The tests share the files where ARM looks for them, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ARM.Tests
{
    /// <summary>
    /// Lays out, once, what ARM reads from Application.StartupPath (under the test host, the host's
    /// folder): Datat.Dat made from src/Datat.sql and Talks.sql, and the folder Data01.
    /// </summary>
    static class TestDb
    {
        public static readonly string Root = Application.StartupPath;
        public static readonly string Here = System.AppDomain.CurrentDomain.BaseDirectory;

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
            Directory.CreateDirectory(Path.Combine(Root, "Data01"));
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
            return Get<ListBox>(form, "listResult").Items.Cast<DataRowView>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
        }

        /// <summary>
        /// Runs an action, closing each FormMess it shows; returns the last message's text.
        /// </summary>
        public static string CloseMess(Action action)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (FormMess mess in Application.OpenForms.OfType<FormMess>().ToList())
                    {
                        text = Get<Label>(mess, "label_Text").Text;
                        mess.Close();
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }
}
