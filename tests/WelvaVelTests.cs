/*
 * Builds and drives WelvaVel's forms in the test process through an extern alias. The Field and
 * Call helpers use reflection to reach private controls and event handlers, and
 * ScreenTests.WhenOpen closes the message boxes a handler raises. Most tests reset the database
 * through TestDb, seed rows, open a form, fire a handler, then check controls or the rows written.
 * OpenMain puts the schema file back after the main window's start, and TestDb needs that file.
 * Other tests round-trip survey XML between the service's types and WelvaVel's, and read a status
 * file while a writer still holds it open.
 */
extern alias WelvaVel;

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using NorleRio;
using Xunit;
using W = WelvaVel::WelvaVel;

namespace Tests
{
    /// <summary>
    /// WelvaVel's windows, built and driven in the runner's process (DISPLAY must be set).
    /// </summary>
    [Collection("database")]
    public class WelvaVelTests
    {
        /// <summary>
        /// This is the same file TestDb.Reset reads to rebuild the tables.
        /// </summary>
        static readonly string Schema = Path.Combine(TestDb.Folder, "WelvaVel.sql");

        internal static object Field(object o, string name)
        {
            // Reads an instance field whether it is public or private, so tests can reach designer
            // controls.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static void Call(object o, string name, EventArgs e = null)
        {
            // Invokes a private instance method with a null sender and the given args
            // (EventArgs.Empty if none), matching an event handler's signature. Public methods are
            // not found.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs act and closes the message box it opens; returns the box's caption, or null.
        /// </summary>
        public static string CloseMessageBox(Action act)
        {
            // Stays null when act opens no message box.
            string caption = null;
            ScreenTests.WhenOpen("MessageBoxForm", f => { caption = f.Text; f.Close(); }, act);
            return caption;
        }

        /// <summary>
        /// Opens the main window; its start runs the schema beside the program, which the tests
        /// keep for TestDb, so the file is put back.
        /// </summary>
        internal static W.frmMain OpenMain(out bool schemaConsumed)
        {
            // The contents are read before Show so the finally block can restore them even if Show
            // throws.
            string schema = File.ReadAllText(Schema);
            W.frmMain main = new W.frmMain();
            try
            {
                main.Show();
                // The file is tested right after Show and before the restore, so this reports
                // whether startup removed it.
                schemaConsumed = !File.Exists(Schema);
            }
            finally
            {
                File.WriteAllText(Schema, schema);
            }
            return main;
        }

        [Fact]
        public void FirstStartAppliesTheSchemaBesideTheProgram()
        {
            TestDb.Reset();
            SqlStmt sql = new SqlStmt("mainconn");
            // Dropping these two tables leaves startup work to do. The SELECT and INSERT below
            // pass only if the tables were rebuilt from the schema.
            sql.DoSQL("DROP TABLE settings");
            sql.DoSQL("DROP TABLE customer");
            bool consumed;
            OpenMain(out consumed).Dispose();
            Assert.True(consumed);
            Assert.True(sql.DoSQL("SELECT cust_version FROM settings WHERE id = 1"));
            Assert.True(sql.DoSQL("INSERT INTO customer (comp_name) VALUES ('X')"));
            sql.Close();
        }

        [Fact]
        public void ChoosingACompanyFillsTheShipToFields()
        {
            TestDb.Reset();
            SqlStmt sql = new SqlStmt("mainconn");
            // The rows go in out of name order, so the expected list order shows the combo does
            // not follow insertion order.
            sql.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, addr_2, city, province, post_code, country) VALUES ('C2', 'Zeta Ltd', '9 Elm', 'Unit 4', 'Ottawa', 'ON', 'K1A 0B1', 'US')");
            // This row has no addr_2, so going back to it must clear the value left by the other
            // company.
            sql.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, city, province, post_code, country) VALUES ('C1', 'Acme Inc', '1 Main St', 'Regina', 'SK', 'S4P 3Y2', 'CA')");
            sql.Close();
            bool consumed;
            W.frmMain main = OpenMain(out consumed);
            Assert.Equal(new[] { "Acme Inc", "Zeta Ltd" }, new[] { main.cboCompName.Items[0].ToString(), main.cboCompName.Items[1].ToString() });
            // Setting SelectedIndex raises the selection handler that copies the row into the
            // ship-to boxes; the third address box stays empty.
            main.cboCompName.SelectedIndex = 1;
            Assert.Equal("9 Elm|Unit 4||Ottawa|ON|K1A 0B1|US", string.Join("|", main.txtAddr1.Text, main.txtAddr2.Text, main.txtAddr3.Text, main.txtCity.Text, main.txtProvince.Text, main.txtPostal.Text, main.cboCountry.Text));
            main.cboCompName.SelectedIndex = 0;
            Assert.Equal("1 Main St||Regina|CA", string.Join("|", main.txtAddr1.Text, main.txtAddr2.Text, main.txtCity.Text, main.cboCountry.Text));
            main.Dispose();
        }

        static W.frmMailMessage NewMail(string replyTo, string subject, string message)
        {
            Type settings = typeof(W.frmMain).Assembly.GetType("NorleRio.MyAppSettings");
            // Sets StoreNo on the settings' Default instance by reflection. That value later
            // appears as msgfrom in every outbox row.
            settings.GetProperty("StoreNo").SetValue(settings.GetProperty("Default").GetValue(null), "0042");
            TestDb.Reset();
            SqlStmt sql = new SqlStmt("mainconn");
            sql.DoSQL("INSERT INTO addressbook (name, email) VALUES ('Head Office', 'ho@example.com')");
            // The doubled quote stores a name containing an apostrophe.
            sql.DoSQL("INSERT INTO addressbook (name, email) VALUES ('O''Neil', 'on@example.com')");
            sql.Close();
            W.frmMailMessage mail = new W.frmMailMessage();
            mail.ReplyTo = replyTo;
            mail.Subject = subject;
            mail.Show();
            ((TextBox)Field(mail, "txtMessage")).Text = message;
            return mail;
        }

        [Fact]
        public void SentMessageLandsInOutboxOncePerRecipient()
        {
            // The message has a line break and an apostrophe, and both must reach the outbox
            // unchanged.
            W.frmMailMessage mail = NewMail("O'Neil", "Re: pickup", "Line 1\r\nit's here");
            ((CheckedListBox)Field(mail, "lstTo")).SetItemChecked(0, true);
            Call(mail, "btnSend_Click");
            Assert.Equal(DialogResult.OK, mail.DialogResult);
            mail.Dispose();

            SqlStmt sql = new SqlStmt("mainconn");
            // A true result means a current row exists, so the do-while reads it before the first
            // dbSkip.
            Assert.True(sql.DoSQL("SELECT * FROM outbox WHERE sent = 0 ORDER BY msgto"));
            string rows = "";
            do
                rows += string.Join("|", sql.fetch("msgfrom"), sql.fetch("msgto"), sql.fetch("email"), sql.fetch("subject"), sql.fetch("message"), sql.dtfetch("msgdate").Date == DateTime.Today) + ";";
            while (sql.dbSkip());
            sql.Close();
            // The send writes one row per recipient: the checked first entry and the reply-to
            // entry. Each row carries the store number, the same subject and message, and today's
            // date.
            Assert.Equal("0042|Head Office|ho@example.com|Re: pickup|Line 1\r\nit's here|True;0042|O'Neil|on@example.com|Re: pickup|Line 1\r\nit's here|True;", rows);
        }

        [Fact]
        public void EmptyMessageOrNoRecipientIsRefused()
        {
            // The empty subject and whitespace-only message make the first send attempt raise the
            // message box with this caption.
            W.frmMailMessage mail = NewMail("Head Office", "", "  ");
            Assert.Equal("Invalid Messgae", CloseMessageBox(() => Call(mail, "btnSend_Click")));
            ((TextBox)Field(mail, "txtMessage")).Text = "Hello";
            ((CheckedListBox)Field(mail, "lstTo")).SetItemChecked(0, false);
            // With a message present but no recipient checked, the send is refused with this
            // caption instead.
            Assert.Equal("Destination Email Addresses Invalid", CloseMessageBox(() => Call(mail, "btnSend_Click")));
            Assert.NotEqual(DialogResult.OK, mail.DialogResult);
            mail.Dispose();

            SqlStmt sql = new SqlStmt("mainconn");
            // False here means the outbox has no rows, so neither refused attempt wrote anything.
            Assert.False(sql.DoSQL("SELECT * FROM outbox"));
            sql.Close();
        }

        [Fact]
        public void SurveyFilesKeepTheServicesShape()
        {
            string name = Path.Combine(TestDb.Folder, "shape.svy");
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // An empty prefix and namespace keep the serializer from adding its default xsi and
            // xsd declarations to the root.
            ns.Add("", "");
            using (FileStream f = File.Create(name))
                new XmlSerializer(typeof(CommService.DataXfer.Survey)).Serialize(f, new CommService.DataXfer.Survey { Key = 7, Title = "T", AnswerLabel3 = "Excellent", Questions = new[] { new CommService.DataXfer.Question { Text = "Q1" } } }, ns);
            W.DataXfer.Survey survey = (W.DataXfer.Survey)W.Global.DeserializeObject(name, typeof(W.DataXfer.Survey));
            Assert.Equal("7|T|Excellent|Q1", string.Join("|", survey.Key, survey.Title, survey.AnswerLabel3, survey.Questions[0].Text));

            // The reverse direction: WelvaVel writes the result, and the service's type must read
            // every field back.
            W.Global.SerializeObject(name, new W.DataXfer.SurveyResult { Key = 7, StoreNo = "0042", Name = "Pat", NoMore = true, Answers = new[] { new W.DataXfer.Answer { Text = "Q1", Ok = true } } }, typeof(W.DataXfer.SurveyResult));
            CommService.DataXfer.SurveyResult result;
            using (FileStream f = File.OpenRead(name))
                result = (CommService.DataXfer.SurveyResult)new XmlSerializer(typeof(CommService.DataXfer.SurveyResult)).Deserialize(f);
            // The file is deleted before the assertion, so a failed check does not leave it
            // behind.
            File.Delete(name);
            Assert.Equal("7|0042|Pat|True|Q1|True", string.Join("|", result.Key, result.StoreNo, result.Name, result.NoMore, result.Answers[0].Text, result.Answers[0].Ok));
        }

        [Fact]
        public void StatusWindowShowsTheGrowingStatusFile()
        {
            // The status file lives in a log folder under the test folder, which may not exist
            // yet.
            Directory.CreateDirectory(Path.Combine(TestDb.Folder, "log"));
            // Held open for writing, as the service does during a cycle.
            using (StreamWriter w = new StreamWriter(new FileStream(Path.Combine(TestDb.Folder, "log", "status.txt"), FileMode.Create, FileAccess.Write, FileShare.Read)))
            {
                W.frmStatus status = new W.frmStatus();
                // The tick handler writes the latest line into this label, so it must be set
                // before the first tick.
                status.StatusLabel = new ToolStripStatusLabel();
                w.WriteLine("Dialing...");
                w.Flush();
                // The handler must read the file while this writer still holds it open with
                // FileShare.Read.
                Call(status, "tmrStatus_Tick");
                Assert.Equal("Dialing...", status.StatusLabel.Text);
                w.WriteLine("Sending survey result");
                w.Flush();
                Call(status, "tmrStatus_Tick");
                // The text box accumulates every line read so far. Carriage returns are stripped
                // so the comparison ignores line-ending style.
                Assert.Equal("Dialing...\nSending survey result\n", ((TextBox)Field(status, "txtStatus")).Text.Replace("\r", ""));
                Assert.Equal("Sending survey result", status.StatusLabel.Text);

                status.Show();
                // Close only hides this window and does not dispose it, so Dispose is called
                // explicitly.
                status.Close();
                Assert.False(status.IsDisposed);
                Assert.False(status.Visible);
                status.Dispose();
            }
        }
    }
}
