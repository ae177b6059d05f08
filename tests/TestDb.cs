using System.IO;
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
    }
}
