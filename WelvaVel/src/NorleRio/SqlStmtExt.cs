/*
 * Registers a value as a named parameter on a SqlStmt and adds that parameter name, unquoted, to a
 * SqlHelper, so the built SQL refers to the bound value. The short form names the parameter @ plus
 * the column.
 */
using System;
using System.Data.SqlClient;

namespace NorleRio
{
    public static class SqlStmtExt
    {
        public static int Add(this SqlStmt stmt, SqlHelper query, String colName, String bindName, object value)
        {
            stmt.Add(bindName, value);
            return query.Add(colName, bindName, false);
        }
        public static int Add(this SqlStmt stmt, SqlHelper query, String colName, object value)
        {
            return Add(stmt, query, colName, "@" + colName, value);
        }
    }
}
