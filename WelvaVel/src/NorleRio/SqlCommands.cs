/*
 * Builds SQL Server DDL and utility statements as plain strings: create and drop an index, add or
 * alter a column, select the highest ID, and switch IDENTITY_INSERT. Every method applies the same
 * table rule. A name containing a dot is taken as already qualified and used as given, while a
 * bare name is wrapped in square brackets. Index and column names are always bracketed.
 */
using System;
using System.Data.SqlClient;

namespace NorleRio
{
    public static class SqlCommands
    {
        public static String CreateIndex(String name, String table, String fields)
        {
            String CommandString = @"CREATE INDEX [" + name + @"] ON ";
            // Example: "dbo.Orders" is used as is, while "Orders" becomes [Orders]; the parts of a
            // dotted name get no brackets added.
            if (table.Contains("."))
                CommandString += table;
            else
                CommandString += @"[" + table + @"]";
            CommandString += @" (" + fields + ")";
            return CommandString;
        }

        public static String DropIndex(String name, String table)
        {
            String CommandString = @"DROP INDEX ";
            if (table.Contains("."))
                CommandString += table;
            else
                CommandString += @"[" + table + @"]";
            // Produces the table.index form, e.g. DROP INDEX [Orders].[ix1].
            CommandString += @".[" + name + @"]";
            return CommandString;
        }

        private static String ModifyColumn(String table, String column, String colDesc, bool Alter)
        {
            String CmdStr = @"ALTER TABLE ";
            if (table.Contains("."))
                CmdStr += table;
            else
                CmdStr += @"[" + table + @"]";

            if (Alter)
                CmdStr += @" ALTER COLUMN ";
            else
                CmdStr += @" ADD ";

            CmdStr += @"[" + column + @"] " + colDesc;
            return CmdStr;
        }

        public static String AddColumn(String table, String column, String colDesc)
        {
            return ModifyColumn(table, column, colDesc, false);
        }

        public static String AlterColumn(String table, String column, String colDesc)
        {
            return ModifyColumn(table, column, colDesc, true);
        }

        public static String GetMaxID(String table, String IDColumn)
        {
            // The maximum comes back in a column aliased last, and an empty table yields NULL
            // there.
            String resultStr = @"SELECT MAX([" + IDColumn + "]) AS last FROM ";
            if (table.Contains("."))
                resultStr += table;
            else
                resultStr += @"[" + table + @"]";
            return resultStr; 
        }

        public static String SetIdentityInsert(String table, bool on)
        {
            String resultStr = @"SET IDENTITY_INSERT ";
            if (table.Contains("."))
                resultStr += table;
            else
                resultStr += @"[" + table + @"]";
            if (on)
                resultStr += " ON";
            else
                resultStr += " OFF";
            return resultStr;
        }
    }
}
