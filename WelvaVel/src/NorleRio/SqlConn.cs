using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace NorleRio
{
    /// <summary>
    /// Opens the connection string that the program's config names, through the provider its
    /// providerName registers with DbProviderFactories.
    /// </summary>
    public class SqlConn
    {
        public DbConnection dbConnection;

        public SqlConn(string connName)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[connName];
            dbConnection = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
            dbConnection.ConnectionString = cs.ConnectionString;
            dbConnection.Open();
        }

        public bool Connected()
        {
            return dbConnection != null && dbConnection.State == ConnectionState.Open;
        }

        /// <summary>
        /// One row per column of the table, with COLUMN_NAME and CHARACTER_MAXIMUM_LENGTH.
        /// </summary>
        public DataTable GetSchema(string table)
        {
            return dbConnection.GetSchema("Columns", new string[] { null, null, table });
        }

        public string[] FieldList(string table)
        {
            List<string> fields = new List<string>();
            foreach (DataRow row in GetSchema(table).Rows)
                fields.Add(row["COLUMN_NAME"].ToString());
            return fields.ToArray();
        }

        public void Close()
        {
            dbConnection.Close();
        }
    }
}
