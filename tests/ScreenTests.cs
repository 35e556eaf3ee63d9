/*
 * Drives WelvaVel's screens by showing them and invoking their private handlers and fields through
 * reflection. Each test then checks both the controls and the rows left in the database, read
 * through SqlStmt on mainconn. A dialog that a handler opens modally is answered by WhenOpen, a
 * WinForms timer that polls Application.OpenForms while the handler's modal loop pumps messages.
 * The message screen's commObj field is replaced after Show, so its buttons and timer reach either
 * an in-process CommObject or a remoting proxy. Tests run in the shared database collection, and
 * most start with TestDb.Reset.
 */
extern alias WelvaVel;

using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using NorleRio;
using Xunit;
using W = WelvaVel::WelvaVel;
using static Tests.WelvaVelTests;

namespace Tests
{
    /// <summary>
    /// WelvaVel's screens that take their layout from .resx files, driven through their own
    /// handlers in the runner's process (DISPLAY must be set).
    /// </summary>
    [Collection("database")]
    public class ScreenTests
    {
        /// <summary>
        /// The message screen's tcp proxy would otherwise register a client channel named tcp in
        /// the runner's process, and the service tests' fixture could then not register its own.
        /// </summary>
        static ScreenTests()
        {
            ChannelServices.RegisterChannel(new TcpClientChannel("screens", null), false);
        }

        /// <summary>
        /// Writes a property on the Default instance of WelvaVel's own MyAppSettings type, found by
        /// name in its assembly. The value must have the property's type, such as int for Copies or
        /// bool for EnablePickup.
        /// </summary>
        internal static void Setting(string name, object value)
        {
            Type settings = typeof(W.frmMain).Assembly.GetType("NorleRio.MyAppSettings");
            settings.GetProperty(name).SetValue(settings.GetProperty("Default").GetValue(null), value);
        }

        /// <summary>
        /// Runs act; when a form whose type is named typeName opens meanwhile, runs onOpen on it.
        /// Returns whether it opened.
        /// </summary>
        internal static bool WhenOpen(string typeName, Action<Form> onOpen, Action act)
        {
            // Set from the tick handler; the tick and act both run on the UI thread.
            bool opened = false;
            // A WinForms timer ticks only when the message loop runs. It therefore fires while act
            // is inside a modal dialog, but never fires if act opens no form and pumps no
            // messages.
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        // The timer is stopped before onOpen runs, so a later tick cannot handle
                        // the same form again while onOpen pumps messages.
                        t.Stop();
                        opened = true;
                        onOpen(f);
                        // Only the first visible form with that type name is handled.
                        break;
                    }
            };
            t.Start();
            act();
            // Disposing also stops a timer that never matched a form; in that case opened stays
            // false.
            t.Dispose();
            return opened;
        }

        /// <summary>
        /// Runs act and closes the message box it opens, answering Yes; returns its caption or null.
        /// </summary>
        static string MessageBoxCaption(Action act)
        {
            string caption = null;
            // Setting DialogResult on a modal form closes it, so Yes confirms prompts such as the
            // carrier delete. The caption stays null when no box appears.
            WhenOpen("MessageBoxForm", f => { caption = f.Text; f.DialogResult = DialogResult.Yes; }, act);
            return caption;
        }

        /// <summary>
        /// Encodes the result set as text: each column value is followed by "|" and each row ends
        /// with ";". For example, two rows of one column give "a|;b|;", and no rows give "". Rows
        /// keep the query's order.
        /// </summary>
        internal static string Rows(string select, params string[] columns)
        {
            SqlStmt sql = new SqlStmt("mainconn");
            string rows = "";
            // DoSQL reports whether a first row is available, and dbSkip reports whether it moved
            // to another one. The loop stops at the first false.
            for (bool more = sql.DoSQL(select); more; more = sql.dbSkip())
            {
                foreach (string c in columns)
                    rows += sql.fetch(c) + "|";
                rows += ";";
            }
            sql.Close();
            return rows;
        }

        static void Exec(string statement)
        {
            SqlStmt sql = new SqlStmt("mainconn");
            // The statement is passed as the assertion message, so a failure names the SQL that
            // was refused.
            Assert.True(sql.DoSQL(statement), statement);
            sql.Close();
        }

        /// <summary>
        /// Inbox rows store the sender in msgfrom along with a been_read flag. Outbox rows store
        /// the recipient in msgto and have no flag. The body is always subject + " text", which
        /// later tests look for.
        /// </summary>
        static void Mail(string table, DateTime date, string who, string subject, bool read)
        {
            SqlStmt sql = new SqlStmt("mainconn");
            SqlHelper sh = new SqlHelper();
            sql.Add(sh, "msgdate", date);
            sql.Add(sh, table == "inbox" ? "msgfrom" : "msgto", who);
            sql.Add(sh, "subject", subject);
            sql.Add(sh, "message", subject + " text");
            if (table == "inbox")
                sql.Add(sh, "been_read", read);
            // For the inbox this gives INSERT INTO inbox with msgdate, msgfrom, subject, message
            // and been_read, in the order they were added.
            Assert.True(sql.DoSQL(sh.BuildInsert("INSERT INTO " + table)));
            sql.Close();
        }

        /// <summary>
        /// Opens the message screen talking to an in-process CommObject, the service's flags.
        /// </summary>
        static W.frmMesgView OpenMessages()
        {
            W.frmMesgView view = new W.frmMesgView();
            view.Show();
            // The field is replaced after Show, so only handler calls and timer ticks from here on
            // use this CommObject.
            Remote(view, new CommObject());
            return view;
        }

        static void Remote(W.frmMesgView view, object commObj)
        {
            // Accepts any object, such as the remoting proxy to a dead port in the Send/Receive
            // test.
            view.GetType().GetField("commObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, commObj);
        }

        /// <summary>
        /// Lists each item's second column and marks bold (unread) items with "*". For example,
        /// "Head Office*;Ops;" means only the first item is unread.
        /// </summary>
        static string Items(object listView)
        {
            string items = "";
            foreach (ListViewItem item in ((ListView)listView).Items)
                items += item.SubItems[1].Text + (item.Font.Bold ? "*" : "") + ";";
            return items;
        }

        static void EditCarrier(W.frmCarrier carriers, string button, Action<W.frmCarEdit> fill)
        {
            // The button opens frmCarEdit modally. The callback fills it and runs its OK handler,
            // which must close it for the button's handler to return; the assertion requires that
            // the editor opened.
            Assert.True(WhenOpen("frmCarEdit", f => { fill((W.frmCarEdit)f); Call(f, "btnOk_Click"); }, () => Call(carriers, button)));
        }

        /// <summary>
        /// Tab 0 is the prepaid list and any other tab is the collect list. The first row is
        /// selected, which is what the edit and delete buttons act on.
        /// </summary>
        static void Select(W.frmCarrier carriers, int tab)
        {
            ((TabControl)Field(carriers, "tabControl")).SelectedIndex = tab;
            ((ListView)Field(carriers, tab == 0 ? "listPrepaid" : "listCollect")).Items[0].Selected = true;
        }

        /// <summary>
        /// The database connections this process holds open, as file handles on WelvaVel.db.
        /// </summary>
        static int OpenConnections()
        {
            // Counts the entries in /proc/self/fd whose link target ends in WelvaVel.db, so this
            // only works on Linux.
            int n = 0;
            byte[] target = new byte[4096];
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                // readlink returns -1 for a descriptor that closed after the listing, and it
                // writes no terminator, so only the first length bytes are decoded.
                int length = readlink(fd, target, target.Length);
                if (length > 0 && System.Text.Encoding.UTF8.GetString(target, 0, length).EndsWith("WelvaVel.db"))
                    n++;
            }
            return n;
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        [Fact]
        public void CarriersAddedEditedAndDeletedLandInTheirTables()
        {
            TestDb.Reset();
            Exec("INSERT INTO customer (cust_id, comp_name) VALUES ('C1', 'Acme Inc')");
            // custObjects supplies the customer ids the editor offers; index 0 later becomes C1 in
            // the collect row.
            W.frmCarrier carriers = new W.frmCarrier { custObjects = new object[] { "C1" } };
            carriers.Show();
            // The form opens on tab 0, so this adds a prepaid carrier.
            EditCarrier(carriers, "btnAdd_Click", ed =>
            {
                ed.cboName.Text = "Purolator"; ed.txtAccount.Text = "P1"; ed.txtDescription.Text = "Ground";
                ed.txtFactor.Text = "12.5"; ed.txtMinWeight.Text = "300"; ed.chkPickup.Checked = true;
                ed.txtEmail.Text = "p@example.com"; ed.chkDefault.Checked = true;
            });
            ((TabControl)Field(carriers, "tabControl")).SelectedIndex = 1;
            EditCarrier(carriers, "btnAdd_Click", ed =>
            {
                ed.cboName.Text = "Day Ross"; ed.cboCustId.SelectedIndex = 0; ed.txtAccount.Text = "D1";
                ed.txtFactor.Text = "9"; ed.txtMinWeight.Text = "200";
            });
            Select(carriers, 1);
            // Edits the collect carrier, changing its account from D1 to D2 and turning on pickup
            // with an email.
            EditCarrier(carriers, "btnEdit_Click", ed => { ed.txtAccount.Text = "D2"; ed.chkPickup.Checked = true; ed.txtEmail.Text = "d@example.com"; });
            Select(carriers, 0);
            // Changes the prepaid carrier's description from Ground to Express.
            EditCarrier(carriers, "btnEdit_Click", ed => ed.txtDescription.Text = "Express");

            // A prepaid row keeps only the name, account, description and default flag. Its factor
            // 12.5, minimum 300, pickup and email land in the carrier row keyed by the name.
            Assert.Equal("Purolator|P1|Express|True|;", Rows("SELECT * FROM prepaid", "name", "account", "description", "defaultcarrier"));
            // The collect row keeps its own factor 9 and minimum 200. Day Ross's carrier row (next
            // check) therefore has blank factor and minimum, but does carry the pickup and email
            // set in its edit.
            Assert.Equal("Day Ross|C1|D2|200|9|;", Rows("SELECT * FROM collect", "name", "cust_id", "account", "min_weight", "cube_fact"));
            Assert.Equal("Day Ross|||True|d@example.com|;Purolator|12.5|300|True|p@example.com|;",
                Rows("SELECT * FROM carrier ORDER BY name", "name", "cube_fact", "min_weight", "pickup", "email"));
            // The collect list shows the company name looked up from cust_id C1, not the id.
            Assert.Equal("Acme Inc", ((ListView)Field(carriers, "listCollect")).Items[0].SubItems[1].Text);

            foreach (int tab in new[] { 0, 1 })
            {
                Select(carriers, tab);
                // Each delete first asks for confirmation; MessageBoxCaption answers Yes.
                Assert.Equal("Delete the selected carrier", MessageBoxCaption(() => Call(carriers, "btnDelete_Click")));
            }
            Assert.Equal("", Rows("SELECT name FROM prepaid UNION SELECT name FROM collect", "name"));
            carriers.Dispose();

            // Reading a carrier's settings, as the lists do, leaves no connection open.
            GC.Collect();
            // Finalizers run first, so connections held only by unreachable objects are closed
            // before the baseline is taken and cannot drop out between the two counts.
            GC.WaitForPendingFinalizers();
            int open = OpenConnections();
            // Purolator's carrier row is still present, because the delete check above covers only
            // prepaid and collect.
            W.Global.LoadCarrier("Purolator");
            Assert.Equal(open, OpenConnections());
        }

        [Fact]
        public void CarrierEditorRefusesBlankNameUnknownCustomerAndZeroCube()
        {
            TestDb.Reset();
            Exec("INSERT INTO customer (cust_id, comp_name) VALUES ('C1', 'Acme Inc')");
            // Built directly as a new collect carrier. C9 is offered in the list but has no
            // customer row.
            W.frmCarEdit ed = new W.frmCarEdit { table = "collect", addFlag = true };
            ed.cboCustId.Items.AddRange(new object[] { "C1", "C9" });
            ed.Show();
            ed.txtAccount.Text = "A1";
            // A blank name is refused first, even with an account entered. The checks then run in
            // order: customer, then cube factor.
            Assert.Equal("Select Carrier", MessageBoxCaption(() => Call(ed, "btnOk_Click")));
            ed.cboName.Text = "Day Ross";
            ed.cboCustId.SelectedIndex = 1;
            Assert.Equal("Invalid Customer ID", MessageBoxCaption(() => Call(ed, "btnOk_Click")));
            ed.cboCustId.SelectedIndex = 0;
            // An empty factor is refused once the name and customer are valid.
            Assert.Equal("Invalid Cube Factor", MessageBoxCaption(() => Call(ed, "btnOk_Click")));
            Assert.NotEqual(DialogResult.OK, ed.DialogResult);
            ed.txtFactor.Text = "8";
            // With factor 8 every check passes, no box appears, and the editor sets OK.
            Assert.Null(MessageBoxCaption(() => Call(ed, "btnOk_Click")));
            Assert.Equal(DialogResult.OK, ed.DialogResult);
            ed.Dispose();
        }

        [Fact]
        public void CarrierColumnWidthsAndWindowSizeComeBack()
        {
            TestDb.Reset();
            // Blank stored widths make the first window use its layout's defaults, such as 60 for
            // the prepaid list's second column.
            Setting("PrepaidWidth", "");
            Setting("CollectWidth", "");
            W.frmCarrier carriers = new W.frmCarrier();
            carriers.Show();
            Assert.Equal(60, ((ListView)Field(carriers, "listPrepaid")).Columns[1].Width);
            ((ListView)Field(carriers, "listPrepaid")).Columns[1].Width = 95;
            ((ListView)Field(carriers, "listCollect")).Columns[2].Width = 77;
            carriers.Size = new System.Drawing.Size(710, 350);
            // Closing stores the widths and size that the second instance reads back.
            carriers.Close();

            carriers = new W.frmCarrier();
            carriers.Show();
            Assert.Equal(95, ((ListView)Field(carriers, "listPrepaid")).Columns[1].Width);
            Assert.Equal(77, ((ListView)Field(carriers, "listCollect")).Columns[2].Width);
            Assert.Equal(new System.Drawing.Size(710, 350), carriers.Size);
            carriers.Close();
        }

        [Fact]
        public void MessagesPurgeOldRowsAndShowInboxNewestFirstBoldUntilRead()
        {
            TestDb.Reset();
            // The 61-day-old rows in both tables must be purged. The outbox row dated exactly 60
            // days back must stay.
            Mail("inbox", DateTime.Today.AddDays(-61), "Old", "Old", false);
            Mail("inbox", DateTime.Now.AddDays(-2), "Ops", "Read", true);
            Mail("inbox", DateTime.Now.AddHours(-1), "Head Office", "Unread", false);
            Mail("inbox", DateTime.Now.AddDays(-3), "Stores", "Unread too", false);
            Mail("outbox", DateTime.Today.AddDays(-61), "Old", "Old", false);
            Mail("outbox", DateTime.Today.AddDays(-60), "Head Office", "Kept", false);
            W.frmMesgView view = OpenMessages();

            // Trace: Old is purged, and the rest are ordered newest first: Head Office (1 hour),
            // Ops (2 days), Stores (3 days). Ops is not bold because it was read. The first
            // message is opened and its row set read, while Stores stays unread.
            Assert.Equal("Head Office*;Ops;Stores*;", Items(Field(view, "lstView")));
            Assert.Equal("Unread text", ((TextBox)Field(view, "txtMessage")).Text);
            Assert.Equal("Head Office|True|;Ops|True|;Stores|False|;", Rows("SELECT * FROM inbox ORDER BY msgfrom", "msgfrom", "been_read"));

            ((ListView)Field(view, "listMailType")).Items[1].Selected = true;
            // Folder index 1 shows sent items, labeled "To:".
            Assert.Equal("Head Office;", Items(Field(view, "lstView")));
            Assert.Equal("To:|Kept", ((Label)Field(view, "lblFrom2")).Text + "|" + ((Label)Field(view, "lblSubject")).Text);

            // A click below the folders leaves none selected; the sent items stay shown and open.
            ((ListView)Field(view, "listMailType")).SelectedIndices.Clear();
            ((ListView)Field(view, "lstView")).SelectedIndices.Clear();
            ((ListView)Field(view, "lstView")).Items[0].Selected = true;
            Assert.Equal("Kept text", ((TextBox)Field(view, "txtMessage")).Text);
            view.Close();
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedMessage()
        {
            // Both messages are already read, so the list differs only by order: Head Office
            // (newer) first, Ops second.
            TestDb.Reset();
            Mail("inbox", DateTime.Now.AddHours(-1), "Head Office", "Keep", true);
            Mail("inbox", DateTime.Now.AddHours(-2), "Ops", "Drop", true);
            W.frmMesgView view = OpenMessages();
            ((ListView)Field(view, "lstView")).Items[1].Selected = true;
            // Items[1] is Ops, the older message, and that is the one removed from both the table
            // and the list.
            Call(view, "lstView_KeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal("Head Office|;", Rows("SELECT * FROM inbox", "msgfrom"));
            Assert.Equal("Head Office;", Items(Field(view, "lstView")));
            view.Close();
        }

        [Fact]
        public void PrintPutsTheMessageOnThePdfQueue()
        {
            TestDb.Reset();
            // The ticks give a subject unique to this run, which is how the PDF is recognized.
            string subject = DateTime.Now.Ticks.ToString();
            Mail("inbox", DateTime.Now, "Head Office", subject, true);
            Setting("PrinterName", "PDF");
            DirectoryInfo pdfs = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            // Starts a second early, so a file stamped with coarser time still passes the >=
            // check.
            DateTime start = DateTime.Now.AddSeconds(-1);
            W.frmMesgView view = OpenMessages();
            Call(view, "btnPrint_Click");
            view.Close();
            // Other tests print on the same queue, so the PDF is found by the message's text.
            Func<bool> printed = () => Array.Exists(pdfs.GetFiles("*.pdf"), f => f.LastWriteTime >= start && PdfText(f.FullName).Contains(subject + " text"));
            // Polls up to 60 times at 500 ms, about 30 seconds in total, while the queue writes
            // the PDF.
            for (int i = 0; i < 60 && !printed(); i++)
                System.Threading.Thread.Sleep(500);
            Assert.True(printed());
        }

        static string PdfText(string file)
        {
            // With "-", pdftotext writes the text to stdout. Reading all of it before WaitForExit
            // keeps a full pipe from blocking the child.
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void ReplyOpensAMessageToTheSender()
        {
            TestDb.Reset();
            Exec("INSERT INTO addressbook (name, email) VALUES ('Head Office', 'ho@example.com')");
            Exec("INSERT INTO addressbook (name, email) VALUES ('Ops', 'ops@example.com')");
            Mail("inbox", DateTime.Now, "Head Office", "Pickup", true);
            W.frmMesgView view = OpenMessages();
            string to = "";
            // The reply form must open with only the sender checked among the address-book names,
            // and the subject copied as is. Cancel then closes it.
            Assert.True(WhenOpen("frmMailMessage", f =>
            {
                foreach (object o in ((CheckedListBox)Field(f, "lstTo")).CheckedItems)
                    to += o + "|";
                to += ((TextBox)Field(f, "txtSubject")).Text;
                f.DialogResult = DialogResult.Cancel;
            }, () => Call(view, "btnReply_Click")));
            Assert.Equal("Head Office|Pickup", to);
            view.Close();
        }

        [Fact]
        public void SendReceiveSetsTheServiceFlagOrSaysTheServiceIsUnreachable()
        {
            TestDb.Reset();
            W.frmMesgView view = OpenMessages();
            // SendFlag belongs to the service type and is shared by every test, so it is cleared
            // before and after this test.
            CommService.Service.SendFlag = 0;
            // Nothing listens on port 1.
            Remote(view, Activator.GetObject(typeof(CommObject), "tcp://localhost:1/CommService"));
            // "" rather than null shows that a box did appear, with an empty caption, when the
            // proxy could not connect. The status form stays hidden.
            Assert.Equal("", MessageBoxCaption(() => Call(view, "btnSendReceive_Click")));
            Assert.False(((Form)Field(view, "frmS")).Visible);

            Remote(view, new CommObject());
            Call(view, "btnSendReceive_Click");
            int flag = CommService.Service.SendFlag;
            // The flag is cleared before asserting, so a failed check cannot leave it set for
            // other tests.
            CommService.Service.SendFlag = 0;
            Assert.Equal(1, flag);
            Assert.True(((Form)Field(view, "frmS")).Visible);
            view.Close();
        }

        [Fact]
        public void NewMessageCountFromTheServiceRefreshesTheList()
        {
            TestDb.Reset();
            W.frmMesgView view = OpenMessages();
            int count = CommService.Service.MessageCount;
            // The first tick records the current count. A row added without a count change is not
            // shown.
            Call(view, "tmrMain_Tick");
            Mail("inbox", DateTime.Now, "Head Office", "New", false);
            Call(view, "tmrMain_Tick");
            Assert.Equal("", Items(Field(view, "lstView")));
            // Only a change in the service's count makes the next tick reload the list, which then
            // shows the new unread message. The count is restored before asserting.
            CommService.Service.MessageCount++;
            Call(view, "tmrMain_Tick");
            CommService.Service.MessageCount = count;
            Assert.Equal("Head Office*;", Items(Field(view, "lstView")));
            view.Close();
        }

        [Fact]
        public void SurveyRefusesUnansweredOrNamelessAndWritesAFullAnswer()
        {
            Setting("StoreNo", "0042");
            // The question whose text is a single space must get no box, which leaves two boxes.
            W.Global.SerializeObject(W.Global.SurveyName, new W.DataXfer.Survey
            {
                Key = 7, Title = "Service", AnswerLabel1 = "Poor", AnswerLabel2 = "Good", AnswerLabel3 = "Great",
                Questions = new[] { new W.DataXfer.Question { Text = "Pickups?" }, new W.DataXfer.Question { Text = " " }, new W.DataXfer.Question { Text = "Help?" } }
            }, typeof(W.DataXfer.Survey));
            WelvaVel::NorleRio.frmSurvey survey = new WelvaVel::NorleRio.frmSurvey { SurveyName = W.Global.SurveyName };
            try
            {
                survey.Show();
                Control.ControlCollection boxes = ((Panel)Field(survey, "pnlSurvey")).Controls;
                // In each box, controls 0 to 2 are the answer buttons and control 3 is the
                // question text. The result below shows control 0 as Bad and control 2 as
                // Excellent.
                Assert.Equal("Pickups?|Help?", boxes[0].Controls[3].Text + "|" + boxes[1].Controls[3].Text);
                ((RadioButton)boxes[0].Controls[2]).Checked = true;
                // Only the first question is answered, so submitting is refused.
                Assert.Equal("Invalid Response", MessageBoxCaption(() => Call(survey, "btnSubmit_Click")));
                ((RadioButton)boxes[1].Controls[0]).Checked = true;
                // All questions are answered but the name is blank. The refusal must write no
                // result file.
                Assert.Equal("Invalid Name", MessageBoxCaption(() => Call(survey, "btnSubmit_Click")));
                Assert.False(File.Exists(W.Global.ResultName));

                ((TextBox)Field(survey, "txtName")).Text = "Pat";
                Call(survey, "btnSubmit_Click");
                Assert.Equal(DialogResult.OK, survey.DialogResult);
                W.DataXfer.SurveyResult result = (W.DataXfer.SurveyResult)W.Global.DeserializeObject(W.Global.ResultName, typeof(W.DataXfer.SurveyResult));
                string answers = result.Key + "|" + result.StoreNo + "|" + result.Name;
                foreach (W.DataXfer.Answer a in result.Answers)
                    answers += "|" + a.Text + ":" + a.Bad + a.Ok + a.Excellent;
                // The result carries the survey key 7, the StoreNo setting, the name, and one
                // answer per shown question in box order.
                Assert.Equal("7|0042|Pat|Pickups?:FalseFalseTrue|Help?:TrueFalseFalse", answers);
            }
            finally
            {
                // Removing both files keeps later runs from finding this survey or its answer.
                survey.Dispose();
                File.Delete(W.Global.SurveyName);
                File.Delete(W.Global.ResultName);
            }
        }

        [Fact]
        public void DangerousGoodsAndThirdPartyBillingOpenWithTheirFields()
        {
            // Both forms take their labels and lists from .resx files. Their texts show that the
            // resources were loaded.
            W.frmDG dg = new W.frmDG();
            dg.Show();
            Assert.Equal("Number of packages:", ((Label)Field(dg, "lblPkgs")).Text);
            dg.Dispose();
            W.frmTPB tpb = new W.frmTPB();
            tpb.Show();
            Assert.Equal("CA|US", tpb.cboCountry.Items[0] + "|" + tpb.cboCountry.Items[1]);
            tpb.Dispose();
        }
    }
}
