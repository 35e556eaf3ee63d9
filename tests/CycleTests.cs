using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using CommService.DataXfer;
using NorleRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The communication cycle of the started service (ServiceFixture) against the head office's
    /// stand-in, run as a child process on a free port of 127.0.0.1.
    /// </summary>
    public partial class ServiceTests
    {
        /// <summary>
        /// Gives the test access to the settings named for WelvaVel.exe, so it can change StoreNo,
        /// ServiceUrl and ConnectPath before a cycle.
        /// </summary>
        class StoreSettings : BaseAppSettings
        {
            public StoreSettings() : base("WelvaVel.exe") {}
        }

        static readonly string HeadOffice = Path.Combine(TestDb.Folder, "headoffice");
        /// <summary>
        /// The same bill of lading is used for the shipment, its volumes, the pickup command and
        /// the pickup confirmation, so the confirmation can find its shipment.
        /// </summary>
        static readonly string Bol = "1234-0001";

        /// <summary>
        /// The default namespace matches the one Main's Read deserializes with; a null namespace is
        /// passed for the store's own result.svy files.
        /// </summary>
        static void Write(string file, object value, string ns = "http://tempuri.org/")
        {
            using (StreamWriter writer = new StreamWriter(file))
                new XmlSerializer(value.GetType(), ns).Serialize(writer, value);
        }

        /// <summary>
        /// What the stand-in kept of the one call named.
        /// </summary>
        static T Received<T>(string name)
        {
            // Main names kept calls NNNN-Method[-details].xml, so the leading "*-" skips the
            // sequence number, and name may hold wildcards such as "SaveResults-*-7"; exactly one
            // file must match.
            string file = Assert.Single(Directory.GetFiles(Path.Combine(HeadOffice, "received"), "*-" + name + ".xml"));
            using (StreamReader reader = new StreamReader(file))
                return (T)new XmlSerializer(typeof(T), "http://tempuri.org/").Deserialize(reader);
        }

        /// <summary>
        /// values alternate column name and value, so their count must be even; for example
        /// ("bol_no", "1234-0001") adds one column.
        /// </summary>
        static void Insert(string table, params object[] values)
        {
            SqlStmt sql = new SqlStmt("mainconn");
            SqlHelper sh = new SqlHelper();
            for (int i = 0; i < values.Length; i += 2)
                sql.Add(sh, (string)values[i], values[i + 1]);
            // A failed insert fails the test here, before anything depends on the row.
            Assert.True(sql.DoSQL(sh.BuildInsert("INSERT INTO " + table)));
            sql.Close();
        }

        static string Fetch(string query, string column)
        {
            SqlStmt sql = new SqlStmt("mainconn");
            sql.DoSQL(query);
            string value = sql.fetch(column);
            sql.Close();
            return value;
        }

        /// <summary>
        /// A dBASE table with the fields CheckCustomer fills, holding one old record.
        /// </summary>
        static void MakeCustomerDbf(string file)
        {
            string[] fields = { "CUST_ID", "ST_ACCTNO", "COMP_NAME", "ADDR_1", "ADDR_2", "ADDR_3", "POST_CODE", "COUNTRY", "CITY", "PROVINCE", "BILL_OPT", "SRV_LVL", "BILL_FRT", "BILL_DT" };
            // One deletion-flag byte plus 13 text fields of 20 bytes and one date field of 8: 1 +
            // 20*14 - 12 = 269 bytes a record.
            short length = (short)(1 + 20 * fields.Length - 12);
            BinaryWriter dbf = new BinaryWriter(File.Create(file));
            // The first four header bytes; the stub's Close later overwrites bytes 1 to 3 with
            // today's date.
            dbf.Write(new byte[] { 3, 126, 1, 1 });
            // Record count at offset 4, which Use reads and Close rewrites.
            dbf.Write(1);
            // The header length is 32 bytes of header, 14 descriptors of 32, and the 0x0D
            // terminator: 33 + 448 = 481.
            dbf.Write((short)(33 + 32 * fields.Length));
            dbf.Write(length);
            // Pads the fixed part of the header out to 32 bytes.
            dbf.Write(new byte[20]);
            foreach (string field in fields)
            {
                // Each descriptor is an 11-byte zero-padded name, a type byte at 11, four bytes,
                // and the width at 16; the last 15 bytes fill it out to 32.
                dbf.Write(Encoding.ASCII.GetBytes(field.PadRight(11, '\0')));
                dbf.Write(field == "BILL_DT" ? (byte)'D' : (byte)'C');
                dbf.Write(new byte[] { 0, 0, 0, 0, (byte)(field == "BILL_DT" ? 8 : 20) });
                dbf.Write(new byte[15]);
            }
            // Use stops reading descriptors at this byte.
            dbf.Write((byte)0x0D);
            // The single record starts with a blank deletion flag, and OLDRECORD fills CUST_ID;
            // the test later expects it to be gone.
            dbf.Write(Encoding.ASCII.GetBytes(" OLDRECORD".PadRight(length)));
            dbf.Write((byte)0x1A);
            dbf.Close();
        }

        static int FreePort()
        {
            // Port 0 lets the system pick an unused port, which is read back and released for the
            // real listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// A head office on a free port of 127.0.0.1 that saves shipments and cancels and refuses
        /// every other upload.
        /// </summary>
        static HttpListener Refusing(out string url)
        {
            // Answers every SOAP call with a minimal envelope, setting Result to true only for
            // SaveShipment and CancelShipment.
            url = string.Format("http://127.0.0.1:{0}/", FreePort());
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // A background thread, so it cannot keep the test process running after the test ends.
            new System.Threading.Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext call;
                    // GetContext throws once the listener is stopped, which ends the thread.
                    try { call = listener.GetContext(); } catch { return; }
                    string method = call.Request.Headers["SOAPAction"].Trim('"').Substring("http://tempuri.org/".Length);
                    byte[] answer = Encoding.UTF8.GetBytes(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><{0}Response xmlns=\"http://tempuri.org/\"><{0}Result>{1}</{0}Result></{0}Response></soap:Body></soap:Envelope>",
                        method, method == "SaveShipment" || method == "CancelShipment" ? "true" : "false"));
                    call.Response.ContentType = "text/xml; charset=utf-8";
                    call.Response.OutputStream.Write(answer, 0, answer.Length);
                    call.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void RefusedUploadsStayQueuedAndEndTheCycle()
        {
            // Two shipments queued for sending, a cancel and a pickup for the first one, an unsent
            // mail and a survey result, all of which should survive refusals.
            TestDb.Reset();
            Insert("shipment", "bol_no", "1234-0001");
            Insert("shipment", "bol_no", "1234-0002");
            Insert("commands", "command", "S", "bol_no", "1234-0001");
            Insert("commands", "command", "S", "bol_no", "1234-0002");
            Insert("commands", "command", "D", "bol_no", "1234-0001");
            Insert("commands", "command", "P", "bol_no", "1234-0001");
            Insert("outbox", "msgfrom", "Pat", "sent", false);
            string result = Path.Combine(TestDb.Folder, "result.svy");
            Write(result, new SurveyResult { Key = 7, StoreNo = "1234", Name = "Pat" }, null);
            string url;
            HttpListener headOffice = Refusing(out url);
            CommService.Service service = new CommService.Service();
            System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The proxy's Url is pointed at the refusing listener, and the status writer is backed
            // by memory, so the private steps can run without a started service.
            typeof(CommService.Service).GetField("serv", field).SetValue(service, new Service1 { Url = url });
            typeof(CommService.Service).GetField("statusStream", field).SetValue(service, new StreamWriter(new MemoryStream()));
            try
            {
                // Sending shipments, pickups and emails: each refusal hangs up.
                foreach (int from in new[] { 13, 14, 15 })
                {
                    object[] step = { from };
                    // Invoke copies the ref parameter back into step, so step[0] holds the step
                    // Communicate ended on; each of the three starting steps must end at 99.
                    typeof(CommService.Service).GetMethod("Communicate", field).Invoke(service, step);
                    Assert.Equal(99, step[0]);
                }
                // SaveResults returns false from this listener, so result.svy must stay in place
                // (checked below).
                typeof(CommService.Service).GetMethod("SendResults", field).Invoke(service, null);
            }
            finally
            {
                // Stopping the listener ends its thread through the exception in GetContext.
                headOffice.Stop();
            }
            // All four commands remain in id order, even though SaveShipment and CancelShipment
            // were accepted.
            Assert.Equal("S|1234-0001|;S|1234-0002|;D|1234-0001|;P|1234-0001|;", ScreenTests.Rows("SELECT * FROM commands ORDER BY id", "command", "bol_no"));
            Assert.Equal("0", Fetch("SELECT COUNT(*) AS n FROM outbox WHERE sent = 1", "n"));
            Assert.True(File.Exists(result));
            File.Delete(result);
        }

        [Fact]
        public void OneCycleTradesEverythingWithTheHeadOfficeAndListsComeOnce()
        {
            // Relies on the fixture's service having started and written its log before this test
            // runs; before the cycle there is one message and SendFlag is 0.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(TestDb.Folder, "log"), "CommService*.log")[0]);
            Assert.Contains("Made it past register...", log);
            Assert.Equal(0, fixture.Remote.SendFlag);
            Assert.Equal(1, fixture.Remote.MessageCount);

            // The head office's folder: four lists, a message, a pickup confirmation, a survey, a file.
            if (Directory.Exists(HeadOffice))
                Directory.Delete(HeadOffice, true);
            Directory.CreateDirectory(Path.Combine(HeadOffice, "files"));
            // The customer list is at version 2, while the other lists are at 1; SetVersion for
            // cust is later expected to carry 2.
            Write(Path.Combine(HeadOffice, "cust-2.xml"), new[] { new Customer { Cust_Id = "C1", Comp_Name = "Acme Freight", Bill_Dt = new DateTime(2026, 12, 1) }, new Customer { Cust_Id = "C2", Comp_Name = "Bolt Supply" } });
            Write(Path.Combine(HeadOffice, "address-1.xml"), new[] { new EmailAddress { MsgTo = "Head office", Email = "ho@example.com" } });
            Write(Path.Combine(HeadOffice, "prepaid-1.xml"), new[] { new Prepaid { Name = "Northway", Account = "P1", CubeFact = 8, Pickup = true } });
            Write(Path.Combine(HeadOffice, "collect-1.xml"), new[] { new Collect { Name = "Southway", Account = "K1" } });
            Write(Path.Combine(HeadOffice, "messages.xml"), new[] { new Mesg { Mesg_Date = DateTime.Today, MsgFrom = "Head office", Subject = "Hello" } });
            Write(Path.Combine(HeadOffice, "pickups.xml"), new[] { new PickupStat { Bol_No = Bol, Pick_Date = DateTime.Today, Accept = true, Conf_Num = "CONF7" } });
            Write(Path.Combine(HeadOffice, "survey.xml"), new Survey { Key = 7, Title = "Service", Questions = new[] { new Question { Text = "Speed?" } } });
            string received = Path.Combine(TestDb.Folder, "newfiles", "rates.txt");
            // 400 lines come to 3491 bytes (9*6 + 90*7 + 301*8 + 399 newlines), so GetFileBlock
            // hands out four blocks of at most 1024 bytes before an empty one sets read to -1.
            string rates = string.Join("\n", Enumerable.Range(1, 400).Select(i => "rate " + i));
            // The first file listed can't be read at the head office.
            string missing = Path.Combine(TestDb.Folder, "newfiles", "missing.txt");
            // missing.txt has no content in files/, so GetFileBlock answers -2 for it, and only
            // the rates line should be removed by SetNewFiles.
            File.WriteAllText(Path.Combine(HeadOffice, "files.txt"), missing + "\n" + received + "\n");
            File.WriteAllText(Path.Combine(HeadOffice, "files", "rates.txt"), rates);

            // The store: a shipment with two volumes to send, a cancellation, a pickup, a mail, a survey result.
            TestDb.Reset();
            Insert("shipment", "bol_no", Bol, "ship_date", DateTime.Today, "c_name", "Northway", "pick_flag", true);
            Insert("volume", "bol_no", Bol, "length", 40.0, "weight", 100.0);
            Insert("volume", "bol_no", Bol, "length", 48.0, "weight", 200.0);
            Insert("commands", "command", "S", "bol_no", Bol);
            // The cancel is for a different bill of lading, so CancelShipment must carry
            // 1234-0000.
            Insert("commands", "command", "D", "bol_no", "1234-0000");
            Insert("commands", "command", "P", "bol_no", Bol, "claims_associate", "Pat", "reqdate", DateTime.Today);
            Insert("outbox", "msgfrom", "Pat", "msgto", "Head office", "subject", "Supplies", "sent", false);
            Write(Path.Combine(TestDb.Folder, "result.svy"), new SurveyResult { Key = 7, StoreNo = "1234", Name = "Pat", Answers = new[] { new Answer { Text = "Speed?", Ok = true } } }, null);
            string connect = Path.Combine(TestDb.Folder, "connect");
            Directory.CreateDirectory(connect);
            MakeCustomerDbf(Path.Combine(connect, "customer.dbf"));

            int port = FreePort();
            string exe = Path.Combine(TestDb.Folder, "..", "out", "HeadOffice", "bin", "HeadOffice.exe");
            // Standard output is redirected so the test can wait for the "Serving" line before the
            // first call.
            Process server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, HeadOffice)) { UseShellExecute = false, RedirectStandardOutput = true });
            string config = "/ups/WelvaVel.exe.config";
            byte[] saved = File.Exists(config) ? File.ReadAllBytes(config) : null;
            try
            {
                Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
                StoreSettings settings = new StoreSettings();
                settings.ChangeKey("StoreNo", "1234");
                settings.ChangeKey("ServiceUrl", string.Format("http://127.0.0.1:{0}/Main.asmx", port));
                settings.ChangeKey("ConnectPath", connect);
                settings.Save();

                fixture.RunCycle();
                string status = ServiceFixture.Status();
                int at = 0;
                foreach (string step in new[] { "Dialing...", "Connected, connecting to service", "Sending Version Information",
                    "Checking for new vendor file", "Receiving new customer file", "Checking for new Email Addresses", "Receiving new Email Address file",
                    "Checking for new Prepaid accounts", "Receiving new Prepaid accounts", "Checking for new Collect accounts", "Receiving new Collect accounts",
                    "Checking for messages", "Saving messages", "Checking for pickup status", "Saving pickup status", "Checking for new survey", "Saving survey",
                    "Sending survey result", "Sending shipments", "Sending pickups", "Sending emails", "Checking for new files", "Receiving: " + received,
                    "Disconnecting...", "Done..." })
                {
                    // Each search starts at the last match, so the steps must appear in this
                    // order, not merely somewhere in the log.
                    at = status.IndexOf(step, at);
                    Assert.True(at >= 0, step + " missing from " + status);
                }
                Assert.Equal("Acme Freight", Fetch("SELECT * FROM customer WHERE cust_id = 'C1'", "comp_name"));
                Assert.Equal("ho@example.com", Fetch("SELECT * FROM addressbook", "email"));
                Assert.Equal("P1", Fetch("SELECT * FROM prepaid", "account"));
                Assert.Equal("Northway", Fetch("SELECT * FROM carrier", "name"));
                Assert.Equal("K1", Fetch("SELECT * FROM collect", "account"));
                Assert.Equal("Hello", Fetch("SELECT * FROM inbox", "subject"));
                Assert.Equal(2, fixture.Remote.MessageCount);
                // The confirmation from pickups.xml must land on the matching shipment, with
                // pick_resp and accept both set.
                Assert.Equal("CONF7", Fetch("SELECT * FROM shipment WHERE pick_resp = true AND accept = true", "conf_num"));
                Assert.Equal("", Fetch("SELECT * FROM commands", "bol_no"));
                Assert.Equal("1", Fetch("SELECT COUNT(*) AS n FROM outbox WHERE sent = 1", "n"));
                Assert.True(File.Exists(Path.Combine(TestDb.Folder, "survey.svy")));
                Assert.False(File.Exists(Path.Combine(TestDb.Folder, "result.svy")));
                Assert.Equal(rates, File.ReadAllText(received));
                // The unreadable file stays listed; deleting the list makes AnyNewFiles return
                // nothing in the second cycle.
                Assert.Equal(new[] { missing }, File.ReadAllLines(Path.Combine(HeadOffice, "files.txt")));
                File.Delete(Path.Combine(HeadOffice, "files.txt"));
                byte[] dbf = File.ReadAllBytes(Path.Combine(connect, "customer.dbf"));
                // The dBASE table now holds exactly C1 and C2; the old record was removed before
                // they were appended.
                Assert.Equal(2, BitConverter.ToInt32(dbf, 4));
                Assert.Contains("Acme Freight", Encoding.ASCII.GetString(dbf));
                Assert.Contains("Bolt Supply", Encoding.ASCII.GetString(dbf));
                Assert.DoesNotContain("OLDRECORD", Encoding.ASCII.GetString(dbf));

                Assert.Equal(Bol, Received<Shipment>("SaveShipment").Bol_No);
                Assert.Equal(new[] { 40.0, 48.0 }, Received<Volume[]>("SaveVolumes").Select(v => v.Length));
                Assert.Equal("1234-0000", Received<string>("CancelShipment"));
                Assert.Equal("Pat", Received<Pickup>("SavePickup").ClaimsAssociate);
                Assert.Equal("Supplies", Assert.Single(Received<Email[]>("SaveEmails")).Subject);
                Assert.Equal("Pat", Received<SurveyResult>("SaveResults-*-7").Name);
                // The second element of the kept pair is the service version.
                Assert.Equal("1.0.0.0", Received<string[]>("SetVersionInfo-*")[1]);
                Assert.Equal(2, Received<int>("SetVersion-cust-*"));

                // Again: the store has every list's version.
                fixture.RunCycle();
                status = ServiceFixture.Status();
                Assert.Contains("Done...", status);
                Assert.DoesNotContain("Receiving", status);
                // A single SetVersion for cust shows the second cycle did not send it again.
                Assert.Single(Directory.GetFiles(Path.Combine(HeadOffice, "received"), "*-SetVersion-cust-*"));
            }
            finally
            {
                server.Kill();
                if (saved != null)
                    File.WriteAllBytes(config, saved);
            }
        }
    }
}
