using System;
using System.Data.OleDb;

namespace ARM
{
    class CMDSqlAdd
    {
        /// <summary>
        /// The ID of the Ttiter row whose Onvan is the given title; -1 when there is none.
        /// </summary>
        public int GetIDTiter(string _titer)
        {
            using (OleDbConnection con = new OleDbConnection(ConnectionString.GetConnectionString()))
            using (OleDbCommand cmd = new OleDbCommand("SELECT ID FROM Ttiter WHERE Onvan = ?", con))
            {
                cmd.Parameters.AddWithValue("Onvan", _titer);
                con.Open();
                object id = cmd.ExecuteScalar();
                return id == null ? -1 : Convert.ToInt32(id);
            }
        }
    }
}
