/*
 * Builds a Jet 4.0 OLE DB connection string for the password-protected Datat.Dat in the
 * application's startup folder.
 */
using System.Windows.Forms;

namespace ARM
{
    class ConnectionString
    {
        public static string GetConnectionString()
        {
            // The trailing semicolon ends the Data Source pair so the password pair can be
            // appended directly.
            string _strDB = Application.StartupPath + "\\Datat.Dat;";
            string _strPasswordDB = "Jet OLEDB:Database Password=<DB_PASSWORD>";

            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _strDB + _strPasswordDB;

        }
    }
}
