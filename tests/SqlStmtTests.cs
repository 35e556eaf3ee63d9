/*
 * Inserts rows through SqlHelper-built INSERT statements into freshly reset tables, then reads
 * them back with DoSQL, fetch and dbSkip. The checks cover quoting, '#' date literals, booleans,
 * empty results and failed statements. A second test checks that a SqlHelper bound to a table and
 * a SqlConn cuts text to its column length and formats dates.
 */
using System;
using NorleRio;
using Xunit;

namespace Tests
{
    [Collection("database")]
    public class SqlStmtTests
    {
        [Fact]
        public void RowsGoInAndComeBackThroughTheAccessStandIn()
        {
            // Reset drops and recreates every table, so the row orders and counts asserted below
            // start from empty tables.
            TestDb.Reset();
            SqlStmt sql = new SqlStmt("mainconn");
            SqlHelper sh = new SqlHelper();
            foreach (string name in new[] { "Beta", "Alpha", "O'Hara" })
            {
                sh.Clear();
                sh.SafeAdd("msgfrom", name);
                // The day of the month is the name's length (4, 5 and 6), so only the six-letter
                // name reaches the day-6 filter used below.
                sh.SafeAdd("msgdate", new DateTime(2026, 12, name.Length, 9, 30, 0));
                // Only one row is marked read, so the later been_read = true query has exactly one
                // match.
                sh.SafeAdd("been_read", name == "Beta");
                Assert.True(sql.DoSQL(sh.BuildInsert("INSERT INTO inbox")));
            }
            sh.Clear();
            // This row has no msgdate, so tfetch on that column is false for it below.
            sql.Add(sh, "subject", "bound 'text' #2026-12-06#");
            sql.Add(sh, "msgfrom", "Gamma");
            Assert.True(sql.DoSQL(sh.BuildInsert("INSERT INTO inbox")));

            Assert.True(sql.DoSQL("SELECT * FROM inbox ORDER BY msgfrom"));
            // The mixed-case column name must find the same column as the lower-case one.
            string names = sql.fetch("MsgFrom");
            while (sql.dbSkip())
                names += "," + sql.fetch("msgfrom");
            Assert.Equal("Alpha,Beta,Gamma,O'Hara", names);
            // Once dbSkip has passed the last row, further calls keep returning false.
            Assert.False(sql.dbSkip());

            // '#' inside a quoted string is no date literal.
            Assert.True(sql.DoSQL("SELECT * FROM inbox WHERE subject = 'bound ''text'' #2026-12-06#'"));
            Assert.Equal("Gamma", sql.fetch("msgfrom"));
            Assert.False(sql.tfetch("msgdate"));
            Assert.False(sql.tfetch("no_such_column"));

            Assert.True(sql.DoSQL("SELECT * FROM inbox WHERE msgdate >= #2026-12-06#"));
            Assert.Equal("O'Hara", sql.fetch("msgfrom"));
            Assert.Equal(new DateTime(2026, 12, 6, 9, 30, 0), sql.dtfetch("msgdate"));
            Assert.True(sql.tfetch("msgdate"));
            Assert.False(sql.tfetch("been_read"));
            Assert.False(sql.dbSkip());
            Assert.True(sql.DoSQL("SELECT * FROM inbox WHERE been_read = true"));
            Assert.Equal("Beta", sql.fetch("msgfrom"));
            Assert.True(sql.tfetch("been_read"));

            Assert.True(sql.DoSQL("SELECT msgfrom FROM inbox WHERE UCASE(msgfrom) = 'O''HARA'"));
            // A SELECT with no rows makes DoSQL return false, and fetch then yields an empty
            // string.
            Assert.False(sql.DoSQL("SELECT * FROM inbox WHERE msgfrom = 'Nobody'"));
            Assert.Equal("", sql.fetch("msgfrom"));

            // A failing statement returns false, is logged, and a later one still runs.
            Assert.False(sql.DoSQL("ALTER TABLE shipment ADD conf_date DATETIME"));
            // The failure just above must not stop this next statement from running.
            Assert.True(sql.DoSQL("UPDATE settings SET cust_version = 7"));
            Assert.True(sql.DoSQL("SELECT * FROM settings"));
            Assert.Equal(7, sql.ifetch("cust_version"));
            sql.Close();
            // A second Close on an already closed statement must not throw.
            sql.Close();
        }

        [Fact]
        public void SchemaReportsLengthsOfTextColumnsOnly()
        {
            TestDb.Reset();
            SqlConn conn = new SqlConn("mainconn");
            SqlHelper sh = new SqlHelper("outbox", conn);
            sh.Add("msgfrom", new string('x', 80));
            sh.Add("msgdate", new DateTime(2026, 12, 14, 10, 0, 0));
            // The schema sets this column's length, so the 80 characters come back cut to 50.
            Assert.Equal(new string('x', 50), sh.FindValue("msgfrom"));
            // The stored form of a DateTime is year-month-day followed by a 24-hour time.
            Assert.Equal("2026-12-14 10:00:00", sh.FindValue("msgdate"));
            Assert.Contains("message", conn.FieldList("outbox"));
            conn.Close();
        }
    }
}
