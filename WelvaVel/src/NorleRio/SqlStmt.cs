using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace NorleRio
{
    /// <summary>
    /// Runs one statement at a time on the named connection. A query's rows are read at once and
    /// the statement stands on the first of them; the fetches read the current row by column name.
    /// </summary>
    public class SqlStmt
    {
        private SqlConn conn;
        private DataTable table;
        private int row;
        private myDataRow current = new myDataRow();
        private List<KeyValuePair<string, object>> binds = new List<KeyValuePair<string, object>>();
        public MessLog Mess;

        public SqlStmt(string connName)
        {
            conn = new SqlConn(connName);
        }

        /// <summary>
        /// Binds a value to a parameter of the next DoSQL.
        /// </summary>
        public void Add(string bindName, object value)
        {
            binds.Add(new KeyValuePair<string, object>(bindName, value));
        }

        /// <summary>
        /// A query returns true when a row came back; any other statement returns whether it ran.
        /// A failing statement returns false and is logged to Mess.
        /// </summary>
        public bool DoSQL(string sql)
        {
            bool result = false;
            table = null;
            row = 0;
            try
            {
                using (DbCommand cmd = conn.dbConnection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (KeyValuePair<string, object> bind in binds)
                    {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = bind.Key;
                        p.Value = bind.Value ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount > 0)
                        {
                            table = new DataTable();
                            table.Load(reader);
                            result = table.Rows.Count > 0;
                        }
                        else
                            result = true;
                    }
                }
            }
            catch (Exception e)
            {
                if (Mess != null)
                    Mess.Flush("SQL error: " + e.Message + " in " + sql);
            }
            binds.Clear();
            current.DataRow = (result && table != null) ? table.Rows[0] : null;
            return result;
        }

        /// <summary>
        /// Moves to the next row; false past the last.
        /// </summary>
        public bool dbSkip()
        {
            if (table == null || ++row >= table.Rows.Count)
            {
                current.DataRow = null;
                return false;
            }
            current.DataRow = table.Rows[row];
            return true;
        }

        public string fetch(string column)
        {
            return current.fetch(column);
        }

        public int ifetch(string column)
        {
            return current.ifetch(column);
        }

        public double dfetch(string column)
        {
            return current.dfetch(column);
        }

        public DateTime dtfetch(string column)
        {
            return current.dtfetch(column);
        }

        /// <summary>
        /// True for a true Yes/No column and for a date that is present.
        /// </summary>
        public bool tfetch(string column)
        {
            return current.ofetch(column) is DateTime || current.bfetch(column);
        }

        public string FixQuote(string s)
        {
            return SqlHelper.FixUp(s);
        }

        public void Close()
        {
            table = null;
            conn.Close();
        }
    }
}
