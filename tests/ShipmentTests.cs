/*
 * Saves shipments entered in WelvaVel's main window and reads back the shipment, volume and
 * commands rows the service works from. Open resets the database to a fixed store, customer and
 * carriers, applies settings, opens the window and types in two skids. The tests then add
 * third-party billing, dangerous goods, claims and a pickup; switch to a collect carrier; check
 * refusals and the cancel command; or draw a skid label onto a bitmap to measure the address
 * line's font. Modal dialogs are answered with ScreenTests.WhenOpen, and message boxes are caught
 * by Click.
 */
extern alias WelvaVel;

using System;
using System.Windows.Forms;
using NorleRio;
using Xunit;
using W = WelvaVel::WelvaVel;

namespace Tests
{
    /// <summary>
    /// Shipment entry in WelvaVel's main window, saved as the service's SendShipments, SendPickups
    /// and cancel step read it. The save prints to the CUPS queue PDF.
    /// </summary>
    [Collection("database")]
    public class ShipmentTests
    {
        static Control Ctl(W.frmMain main, string name)
        {
            return (Control)WelvaVelTests.Field(main, name);
        }

        /// <summary>
        /// Runs the button's handler; returns the caption of the message box it shows, or null.
        /// </summary>
        static string Click(W.frmMain main, string handler)
        {
            // Returns the caption of the message box the handler showed, or null when it showed
            // none.
            return WelvaVelTests.CloseMessageBox(() => WelvaVelTests.Call(main, handler));
        }

        /// <summary>
        /// The main window with the store's and a ship-to customer, two prepaid carriers (the second
        /// the default, taking pickups), the ship-to chosen and two skids of goods entered.
        /// </summary>
        static W.frmMain Open(string sql)
        {
            // The settings are applied before the window opens, and StoreNo is also the store's
            // customer id and the BOL prefix.
            ScreenTests.Setting("StoreNo", "0123");
            ScreenTests.Setting("PrinterName", "PDF");
            ScreenTests.Setting("Copies", 1);
            ScreenTests.Setting("EnablePickup", true);
            ScreenTests.Setting("PickupContact", "Pat Dock");
            ScreenTests.Setting("PickupPhone", "555-0100");
            TestDb.Reset();
            SqlStmt s = new SqlStmt("mainconn");
            s.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, city, province, post_code, country) VALUES ('0123', 'Store 123', '1 Main St', 'Toronto', 'ON', 'M1M 1M1', 'CA')");
            s.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, city, province, post_code, country) VALUES ('C77', 'Acme Ltd', '9 King St', 'Ottawa', 'ON', 'K1A 0A1', 'CA')");
            // Slow Co is inserted first but is not the default, so the saved shipment must use
            // Fast Freight with account PP-1 and its carrier factors 12.5 and 350.
            s.DoSQL("INSERT INTO prepaid (name, account, defaultcarrier) VALUES ('Slow Co', 'PP-2', 0)");
            s.DoSQL("INSERT INTO prepaid (name, account, defaultcarrier) VALUES ('Fast Freight', 'PP-1', 1)");
            s.DoSQL("INSERT INTO carrier (name, cube_fact, min_weight, pickup) VALUES ('Fast Freight', 12.5, 350, 1)");
            // Extra rows go in before the window opens, so it loads them.
            if (sql != null) s.DoSQL(sql);
            s.Close();
            bool consumed;
            W.frmMain main = WelvaVelTests.OpenMain(out consumed);
            // Index 0 picks Acme Ltd, as the saved cust_id C77 shows.
            main.cboCompName.SelectedIndex = 0;
            Ctl(main, "txtPieces").Text = "4";
            Ctl(main, "txtSkids").Text = "2";
            Ctl(main, "txtWeight").Text = "640";
            DataGridView v = (DataGridView)Ctl(main, "dgvVolumes");
            // The values fill the columns length, width, height and weight, as stored in the
            // volume table.
            v.Rows[0].SetValues("48", "40", "36", "320");
            v.Rows[1].SetValues("48", "40", "30", "320");
            return main;
        }

        [Fact]
        public void ShipmentEnteredInTheWindowIsSavedForTheService()
        {
            W.frmMain main = Open(null);
            string bol = Ctl(main, "txtBOL").Text;
            // The BOL is the store number, then the day of year as three digits, then the year's
            // last digit, then sequence 01. For example, store 0123 on 16 January 2026 gives
            // 0123016601.
            Assert.Equal("0123" + DateTime.Now.DayOfYear.ToString("000") + DateTime.Now.Year % 10 + "01", bol);
            Ctl(main, "txtContact").Text = "Jane Doe";
            Ctl(main, "txtPhone").Text = "555-1234";
            Ctl(main, "txtCarBOL").Text = "CB 555";
            Ctl(main, "txtDeclVal").Text = "1500";
            Ctl(main, "txtDescription").Text = "Printers";
            // Checking third-party billing opens frmTPB modally; the callback fills the bill-to
            // address and accepts.
            Assert.True(ScreenTests.WhenOpen("frmTPB", f =>
            {
                W.frmTPB t = (W.frmTPB)f;
                t.txtName.Text = "Third Party Inc";
                t.txtAddr1.Text = "5 Bay St";
                t.txtCity.Text = "Toronto";
                t.txtProvince.Text = "ON";
                t.txtPostal.Text = "M5J 2N8";
                f.DialogResult = DialogResult.OK;
            }, () => ((RadioButton)Ctl(main, "rbTPB")).Checked = true));
            // Checking dangerous goods opens frmDG the same way.
            Assert.True(ScreenTests.WhenOpen("frmDG", f =>
            {
                W.frmDG d = (W.frmDG)f;
                d.txtPkgs.Text = "1";
                d.txtUN.Text = "1203";
                d.txtWeight.Text = "20";
                d.txtDesc.Text = "Gasoline";
                f.DialogResult = DialogResult.OK;
            }, () => ((CheckBox)Ctl(main, "chkDG")).Checked = true));
            // The claims and RA numbers are saved in grid order, appearing as CL-1|CL-2 and
            // RA-9|RA-8.
            DataGridView c = (DataGridView)Ctl(main, "dgvClaims");
            c.Rows.Add("CL-1", "RA-9");
            c.Rows.Add("CL-2", "RA-8");
            ((CheckBox)Ctl(main, "chkPickup")).Checked = true;
            ((CheckBox)Ctl(main, "chkLiftGate")).Checked = true;
            Ctl(main, "txtPickEmail").Text = "dock@acme.example";
            Ctl(main, "txtNotes1").Text = "Side door";
            // No message: neither a refusal nor a printing error.
            Assert.Null(Click(main, "btnSave_Click"));
            // After a save, the window moves on to the next BOL.
            Assert.NotEqual(bol, Ctl(main, "txtBOL").Text);
            main.Dispose();

            // The volume is in cubic feet: 48×40×36 + 48×40×30 = 69120 + 57600 = 126720 cubic
            // inches, and 126720 / 1728 = 73.333… The pickup date is today.
            Assert.Equal(bol + "|CB 555|Fast Freight|C77|PP-1|Acme Ltd|Jane Doe|555-1234|9 King St|Ottawa|ON|K1A 0A1|CA|Printers|TPB|Third Party Inc|5 Bay St|Toronto|ON|M5J 2N8|CA|1500|4|2|640|73.3333333333333|12.5|350|CL-1|CL-2|RA-9|RA-8|True|1|1203|20|Gasoline|True|" + DateTime.Today + "|True|False|dock@acme.example|;",
                ScreenTests.Rows("SELECT * FROM shipment", "bol_no", "car_bol_no", "c_name", "cust_id", "account", "st_name", "st_contact", "st_phone", "st_addr_1", "st_city", "st_prov", "st_postal", "st_country", "description", "bill_opt",
                    "bt_name", "bt_addr_1", "bt_city", "bt_prov", "bt_postal", "bt_country", "decl_val", "pieces", "skids", "weight", "volume", "cube_factor", "min_weight", "claims", "ra_nums",
                    "dg_flag", "dg_pkgs", "dg_haz_mat", "dg_weight", "dg_desc", "pick_flag", "pick_date", "pick_lift_gate", "pick_heat_cool", "pick_email"));
            // Each grid row becomes one volume row keyed by the BOL.
            Assert.Equal(bol + "|48|40|36|320|;" + bol + "|48|40|30|320|;", ScreenTests.Rows("SELECT * FROM volume ORDER BY id", "bol_no", "length", "width", "height", "weight"));
            // The save queues an S command for the shipment with empty pickup fields, then a P
            // command. The P command takes its contact and phone from the settings, today as the
            // request date, 17:00 today as latest, the pickup email, the lift-gate flag and the
            // first note.
            Assert.Equal("S|" + bol + "||||||False|False||||;P|" + bol + "|Pat Dock|" + DateTime.Today + "||" + DateTime.Today.AddHours(17) + "|dock@acme.example|False|True|555-0100|Side door||;",
                ScreenTests.Rows("SELECT * FROM commands ORDER BY id", "command", "bol_no", "claims_associate", "reqdate", "early", "latest", "email", "heated", "liftgate", "phone", "notes1", "notes2"));
        }

        [Fact]
        public void CollectShipmentAfterANewCustomerListTakesItsOwnAddressAndCollectFactors()
        {
            // This collect carrier belongs to C77, with its own factor 8 and minimum 100.
            W.frmMain main = Open("INSERT INTO collect (name, account, cust_id, cube_fact, min_weight) VALUES ('Acme Carrier', 'AC-7', 'C77', 8, 100)");
            // The service's new customer list: the rows again, under other ids.
            SqlStmt s = new SqlStmt("mainconn");
            s.DoSQL("DELETE FROM customer");
            s.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, city) VALUES ('C77', 'Acme Ltd', '9 King St', 'Ottawa')");
            s.DoSQL("INSERT INTO customer (cust_id, comp_name, addr_1, city) VALUES ('0123', 'Store 123', '1 Main St', 'Toronto')");
            s.Close();
            // Moving away and back makes the window reread the company now at index 0. Its address
            // must then come from the new C77 row.
            main.cboCompName.SelectedIndex = 1;
            main.cboCompName.SelectedIndex = 0;
            Assert.Equal("9 King St", Ctl(main, "txtAddr1").Text);
            ((RadioButton)Ctl(main, "rbCOL")).Checked = true;
            ((ComboBox)Ctl(main, "cboCarrier")).SelectedIndex = 0;
            // Choosing the collect carrier replaces the prepaid factors 12.5 and 350 with the
            // collect row's 8 and 100.
            Assert.Equal("8|100", Ctl(main, "txtCube").Text + "|" + Ctl(main, "txtMinWeight").Text);
            Assert.Null(Click(main, "btnSave_Click"));
            main.Dispose();
            Assert.Equal("COL|Acme Carrier|AC-7|C77|8|100|;", ScreenTests.Rows("SELECT * FROM shipment", "bill_opt", "c_name", "account", "cust_id", "cube_factor", "min_weight"));
        }

        /// <summary>
        /// The right end of the ink in rows top to bottom of a page drawn by the skid label.
        /// </summary>
        static int InkRight(System.Drawing.Bitmap page, int top, int bottom)
        {
            // Each row's scan starts at the rightmost ink found so far, so the result is the
            // largest x of any pixel darker than half brightness, or 0 if there is none.
            int right = 0;
            for (int y = top; y < bottom; y++)
                for (int x = right; x < page.Width; x++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        right = x;
            return right;
        }

        [Fact]
        public void LongShipToAddressPrintsSmallerOnTheSkidLabel()
        {
            // Thirty W's make a line wide enough to need the smaller font.
            string line = new string('W', 30);
            TestDb.Reset();
            SqlStmt s = new SqlStmt("mainconn");
            s.Add("@addr", line);
            s.DoSQL("INSERT INTO shipment (bol_no, st_addr_1, skids) VALUES ('0123001601', @addr, 1)");
            s.Close();
            Type skid = typeof(W.frmMain).Assembly.GetType("WelvaVel.PrintSkid");
            // Passing true lets Activator use a nonpublic constructor.
            object label = Activator.CreateInstance(skid, true);
            // WelvaVel's own SqlStmt, the type of the label's statements.
            WelvaVel::NorleRio.SqlStmt shipment = new WelvaVel::NorleRio.SqlStmt("mainconn"), store = new WelvaVel::NorleRio.SqlStmt("mainconn");
            shipment.DoSQL("SELECT * FROM shipment");
            store.DoSQL("SELECT * FROM customer");
            System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The label reads the shipment and the store customer from these private statements,
            // so they are opened and positioned first.
            skid.GetField("stmt", field).SetValue(label, shipment);
            skid.GetField("stmt1", field).SetValue(label, store);
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(2400, 400))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
            {
                g.Clear(System.Drawing.Color.White);
                // The page handler draws into the 2400×400 bitmap with 1100×850 page bounds; the
                // sender argument is null.
                skid.GetMethod("pd_PrintPage", field).Invoke(label, new object[] { null, new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 1100, 850), new System.Drawing.Rectangle(0, 0, 1100, 850), new System.Drawing.Printing.PageSettings()) });
                // The address line alone between the empty name and the city line.
                float small = g.MeasureString(line, new System.Drawing.Font("Arial", 30, System.Drawing.FontStyle.Bold)).Width;
                float large = g.MeasureString(line, new System.Drawing.Font("Arial", 45, System.Drawing.FontStyle.Bold)).Width;
                float scale = (float)typeof(W.frmMain).Assembly.GetType("NorleRio.Canvas").GetField("TextScale").GetValue(null);
                // The test takes the line to start at 120×scale. Its ink width must lie between
                // half the 30-point width and the midpoint of the 30- and 45-point widths, which
                // places it nearer the smaller font.
                Assert.InRange(InkRight(page, (int)(260 * scale), (int)(315 * scale)) - 120 * scale, small / 2, (small + large) / 2);
            }
            shipment.Close();
            store.Close();
        }

        [Fact]
        public void BlankCompanyOrZeroWeightIsRefused()
        {
            W.frmMain main = Open(null);
            // A blank company and then a zero weight are each refused with the same caption.
            main.cboCompName.Text = "";
            Assert.Equal("Invalid entry", Click(main, "btnSave_Click"));
            main.cboCompName.Text = "Acme Ltd";
            Ctl(main, "txtWeight").Text = "0";
            Assert.Equal("Invalid entry", Click(main, "btnSave_Click"));
            main.Dispose();
            // Neither refused save may leave a shipment row.
            Assert.Equal("", ScreenTests.Rows("SELECT * FROM shipment", "bol_no"));
        }

        [Fact]
        public void CancelAddsTheDeleteCommandForASavedBOL()
        {
            W.frmMain main = Open("INSERT INTO shipment (bol_no) VALUES ('0123001601')");
            Ctl(main, "txtFindBOL").Text = "0123001699";
            // A BOL with no shipment row draws a message, and no command is added.
            Assert.NotNull(Click(main, "btnCancelShip_Click"));
            Ctl(main, "txtFindBOL").Text = "0123001601";
            // A saved BOL is canceled silently and queues a single D command for it.
            Assert.Null(Click(main, "btnCancelShip_Click"));
            main.Dispose();
            Assert.Equal("D|0123001601|;", ScreenTests.Rows("SELECT * FROM commands", "command", "bol_no"));
        }
    }
}
