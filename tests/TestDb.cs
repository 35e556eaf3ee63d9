using System;
using System.IO;
using NorleRio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A new database in the tests' folder, made from the schema that ships beside the programs.
    /// </summary>
    static class TestDb
    {
        public static string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static void Reset()
        {
            SqlStmt sql = new SqlStmt("mainconn");
            foreach (string table in new[] { "addressbook", "carrier", "collect", "commands", "customer", "inbox", "outbox", "prepaid", "settings", "shipment", "volume" })
                sql.DoSQL("DROP TABLE " + table);
            foreach (string line in File.ReadAllLines(Path.Combine(Folder, "WelvaVel.sql")))
                if (line.Trim().Length > 0)
                    Xunit.Assert.True(sql.DoSQL(line.Trim().TrimEnd(';')), line);
            sql.Close();
        }
    }
}
