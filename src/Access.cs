using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace ARM
{
    /// <summary>
    /// Runs SQL on the database that ConnectionString names. Each call opens its own connection.
    /// </summary>
    class Access
    {
        public DataTable CmdDT(string Str)
        {
            DataTable dt = new DataTable();
            using (OleDbConnection con = new OleDbConnection(ConnectionString.GetConnectionString()))
            using (OleDbDataAdapter da = new OleDbDataAdapter(Str, con))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// The given column of the first row as text; empty when there is no row.
        /// </summary>
        public string CmdStr(string Str, int Column)
        {
            object value = FirstValue(Str, Column);
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// The given column of the first row as a number; -1 when there is no row.
        /// </summary>
        public int CmdInt(string Str, int Column)
        {
            object value = FirstValue(Str, Column);
            return value == null ? -1 : Convert.ToInt32(value);
        }

        private object FirstValue(string Str, int Column)
        {
            OleDbDataReader dr = CmdDR(Str);
            try
            {
                return dr.Read() ? dr.GetValue(Column) : null;
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// An open reader; closing it closes its connection.
        /// </summary>
        public OleDbDataReader CmdDR(string Str)
        {
            OleDbConnection con = new OleDbConnection(ConnectionString.GetConnectionString());
            try
            {
                con.Open();
                return new OleDbCommand(Str, con).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                con.Close();
                throw;
            }
        }

        /// <summary>
        /// One MaxTarikh a row of: speaker, earliest date, latest date, highest volume, highest
        /// end page. A null volume or page keeps MaxTarikh's -1.
        /// </summary>
        public List<MaxTarikh> GetMaxTarikh(string Str)
        {
            List<MaxTarikh> list = new List<MaxTarikh>();
            OleDbDataReader dr = CmdDR(Str);
            try
            {
                while (dr.Read())
                {
                    MaxTarikh mt = new MaxTarikh
                    {
                        Goyandeh = Convert.ToInt32(dr.GetValue(0)),
                        TarikhMIN = dr.GetValue(1).ToString(),
                        TarikhMAX = dr.GetValue(2).ToString()
                    };
                    if (!dr.IsDBNull(3)) mt.JeldMAX = Convert.ToInt32(dr.GetValue(3));
                    if (!dr.IsDBNull(4)) mt.SafheMax = Convert.ToInt32(dr.GetValue(4));
                    list.Add(mt);
                }
            }
            finally
            {
                dr.Close();
            }
            return list;
        }
    }
}
