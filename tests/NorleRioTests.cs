/*
 * Exercises the shared helpers directly, without any form: SQL text built by SqlHelper, dates read
 * by myDataRow, the weekly day log written by MessLog, CSV written by Export, and a Canvas
 * rectangle drawn onto a bitmap. Each test builds its own inputs and checks the exact output text,
 * file contents or pixels. The log and CSV tests write under TestDb.Folder. The culture test puts
 * the thread's culture back in a finally block so that later tests on the same thread are not run
 * under fi-FI.
 */
extern alias WelvaVel;

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using NorleRio;
using Xunit;
using W = WelvaVel::WelvaVel;

namespace Tests
{
    /// <summary>
    /// NorleRio's helpers that both programs build on.
    /// </summary>
    public class NorleRioTests
    {
        [Fact]
        public void QueriesKeepTheirValuesAndComparisons()
        {
            // Saved so the finally block can restore it; without that, later tests on this thread
            // would format numbers with a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // A decimal comma and a dot between hours and minutes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
            try
            {
                SqlHelper sh = new SqlHelper();
                sh.Add("weight", 12.5);
                sh.Add("length", 40.25m);
                sh.Add("ship_date", new DateTime(2026, 12, 14, 9, 30, 0));
                // The values must come out culture-independent: 12.5 and 40.25 keep their dots,
                // and the date is quoted as yyyy-MM-dd HH:mm:ss. Columns appear in the order they
                // were added.
                Assert.Equal("INSERT INTO shipment (weight,length,ship_date) VALUES (12.5,40.25,'2026-12-14 09:30:00')", sh.BuildInsert("INSERT INTO shipment"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The columns are bol_no, ship_date and weight, at positions 0 to 2. The comparisons
            // are set on positions 1 and 2 before bol_no is removed, so the test checks that each
            // comparison stays with its column after the removal. Passing false leaves weight
            // unquoted (100, not '100').
            SqlHelper where = new SqlHelper();
            where.Add("bol_no", "1234-0001");
            where.Add("ship_date", "2026-12-01");
            where.Add("weight", "100", false);
            where.SetCompare(1, " >= ");
            where.SetCompare(2, " < ");
            where.Remove("bol_no");
            // Trace: bol_no drops out, ship_date takes " >= ", weight takes " < ", and the terms
            // are joined with " and ".
            Assert.Equal("WHERE ship_date >= '2026-12-01' and weight < 100", where.BuildWhere("WHERE"));
        }

        [Fact]
        public void DatesAreReadWhateverTheirClock()
        {
            DataTable table = new DataTable();
            table.Columns.Add("early");
            table.Columns.Add("latest");
            // The "early" value uses a 24-hour clock but is read with a 12-hour pattern. The
            // "latest" value uses a 12-hour clock with PM but is read with a 24-hour pattern. Both
            // must still give 14:05 and 14:30.
            table.Rows.Add("12/14/2026 14:05", "12/14/2026 02:30 PM");
            myDataRow row = new myDataRow(table.Rows[0]);
            DateTime dt;
            Assert.True(row.dtfetch("early", "MM/dd/yyyy hh:mm tt", out dt));
            Assert.Equal(new DateTime(2026, 12, 14, 14, 5, 0), dt);
            Assert.True(row.dtfetch("latest", "MM/dd/yyyy HH:mm", out dt));
            Assert.Equal(new DateTime(2026, 12, 14, 14, 30, 0), dt);
        }

        [Fact]
        public void DaysLogLeftFromLastWeekIsStartedAnew()
        {
            Directory.CreateDirectory(Path.Combine(TestDb.Folder, "log"));
            // The day file is Weekly plus DayOfWeek+1, so Sunday gives Weekly1.log and Wednesday
            // gives Weekly4.log. This is the file MessLog is expected to write for today when it
            // is given log\Weekly.log.
            string day = Path.Combine(TestDb.Folder, "log", "Weekly" + ((int)DateTime.Now.DayOfWeek + 1) + ".log");
            File.WriteAllText(day, "last week\n");
            // Backdating by seven days makes the file look like last week's log for this weekday,
            // so Flush must start it over instead of appending.
            File.SetLastWriteTime(day, DateTime.Today.AddDays(-7));
            new MessLog(@"log\Weekly.log").Flush("this week");
            string text = File.ReadAllText(day);
            Assert.DoesNotContain("last week", text);
            Assert.Contains("this week", text);
        }

        [Fact]
        public void ExportedCsvKeepsItsColumns()
        {
            DataTable table = new DataTable();
            table.Columns.Add("name");
            table.Columns.Add("note");
            // One field holds a comma, the other holds quotes and a newline, and the second row
            // has an empty field.
            table.Rows.Add("Acme, Inc", "say \"hi\"\nbye");
            table.Rows.Add("Bolt", "");
            string name = Export.ExportCSV(table, TestDb.Folder);
            string file = Path.Combine(TestDb.Folder, name);
            // Fields containing a comma, quote or newline are quoted with their quotes doubled,
            // while plain and empty fields stay bare. Stripping \r makes the check independent of
            // line endings.
            Assert.Equal("name,note\n\"Acme, Inc\",\"say \"\"hi\"\"\nbye\"\nBolt,\n", File.ReadAllText(file).Replace("\r", ""));
            File.Delete(file);
        }

        [Fact]
        public void OutlinedRectangleSpansItsCorners()
        {
            using (Bitmap bitmap = new Bitmap(40, 40))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // Canvas is taken from WelvaVel's assembly by reflection, because that is the copy
                // the program draws with.
                Type canvas = typeof(W.frmMain).Assembly.GetType("NorleRio.Canvas");
                object c = Activator.CreateInstance(canvas, g);
                canvas.GetProperty("pen").SetValue(c, new Pen(Color.Black, 1));
                // The arguments are in Canvas's scaled units. The assertions require ink to pass
                // through pixel (20,15) while (30,15) stays white.
                canvas.GetMethod("FillRectScaled").Invoke(c, new object[] { 154, 154, 308, 308 });
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(30, 15).ToArgb());
            }
        }
    }
}
