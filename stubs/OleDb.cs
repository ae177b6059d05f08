// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0), which does not run here.
// It declares only the members of System.Data.OleDb that ARM calls, and hands the SQL on,
// unchanged, to SQLite through Mono.Data.Sqlite. ARM.csproj compiles it off Windows only.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // Only the file is used: Jet's provider and password keys mean nothing to SQLite.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            // Like Jet, a missing database file is an error, not a new empty file.
            Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(cmdText, connection.Sqlite);
            Parameters = new OleDbParameterCollection(command.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }
        public object ExecuteScalar() { return command.ExecuteScalar(); }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(command.ExecuteReader(behavior)); }
        public void Dispose() { command.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters) { this.parameters = parameters; }

        /// <summary>
        /// OLE DB binds its ? markers by position, so the name is not handed on.
        /// </summary>
        public void AddWithValue(string parameterName, object value) { parameters.Add(new SqliteParameter { Value = value }); }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        public bool Read() { return reader.Read(); }
        public bool IsDBNull(int i) { return reader.IsDBNull(i); }
        public object GetValue(int i) { return reader.GetValue(i); }
        public int GetInt32(int i) { return reader.GetInt32(i); }
        public string GetString(int i) { return reader.GetString(i); }
        public void Close() { reader.Close(); }
        public void Dispose() { reader.Dispose(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
        }

        public int Fill(DataTable dataTable) { return adapter.Fill(dataTable); }
        public void Dispose() { adapter.Dispose(); }
    }
}
