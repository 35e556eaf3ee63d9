/*
 * The main shipment-entry window: on load it runs Global.ExecSQL, fills the ship-to company list
 * from the customer table and starts a new shipment. Choosing a company fills the address and sets
 * custId; the billing radio buttons and that custId decide which rows FillCarriers loads, and
 * choosing a carrier sets its factors and whether a pickup can be asked. The danger, billTo and
 * pickup objects are filled by dialogs or on save, and NewShipment clears them. Saving checks the
 * entry, writes the shipment, its volume rows and command rows, prints, then starts the next
 * shipment. The find box queues a cancel command or opens the pickup status of a saved BOL.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using NorleRio;
using WelvaVel.Properties;

namespace WelvaVel
{
	/// <summary>
	/// The main window: the ship-to group, filled from the customer table, and the menu of the
	/// program's screens. The space right of and below the group is kept for shipment entry.
	/// </summary>
	public partial class frmMain : Form
	{
		// The shipment being entered: its dangerous goods, third-party bill-to, pickup, carrier,
		// and the cust_id of the chosen ship-to customer, whose collect rows COL offers.
		private Danger danger = new Danger();
		private BillTo billTo = new BillTo();
		private Pickup pickup = new Pickup();
		private Carrier carrier = new Carrier();
		private string custId = "";

		public frmMain()
		{
			InitializeComponent();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// A .sql beside the program (the schema on a new install) runs once.
			Global.ExecSQL();

			SqlStmt s = new SqlStmt("mainconn");
			// The loop reads DoSQL's result as "a row is current" and dbSkip's as "another row
			// follows", so an empty table adds no items; each SqlStmt in this form is closed once
			// its rows are read.
			bool more = s.DoSQL("SELECT cust_id, comp_name FROM customer ORDER BY comp_name");
			while (more)
			{
				// The cust_id kept in Tag finds the customer again when it is chosen, also after
				// the service has received a new customer list.
				myObject o = new myObject(s.fetch("comp_name"));
				o.Tag = s.fetch("cust_id");
				cboCompName.Items.Add(o);
				more = s.dbSkip();
			}
			s.Close();

			cboCountry.SelectedIndex = 0;
			// The company list is filled first, so NewShipment's deselect of it finds the items
			// already there.
			NewShipment();
		}

		private void frmMain_Shown(object sender, EventArgs e)
		{
			// Shown runs once the window is visible, so the question appears over it; without the
			// survey file nothing is asked.
			if (File.Exists(Global.SurveyName) &&
				MessageBox.Show(Resources.msgSurveyRequest, Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				DoSurvey();
			}
		}

		private void DoSurvey()
		{
			frmSurvey f = new frmSurvey();
			f.SurveyName = Global.SurveyName;
			if (f.ShowDialog() == DialogResult.OK)
			{
				MessageBox.Show(Resources.msgSurveyResponse);
				// The answered survey is kept as old.svy, so it is not offered again.
				try
				{
					// File.Move fails when the target exists, so the old copy is deleted first
					// (File.Delete of a missing file does not throw); any error is swallowed, and
					// then the survey stays in place and is offered again.
					File.Delete(Global.LastName);
					File.Move(Global.SurveyName, Global.LastName);
				}
				catch {}
			}
			// A form shown with ShowDialog is not disposed when it closes, so each dialog here is
			// disposed by hand.
			f.Dispose();
		}

		private void cboCompName_SelectedIndexChanged(object sender, EventArgs e)
		{
			myObject o = cboCompName.SelectedItem as myObject;
			// Deselecting (index -1) or typing a name not in the list gives no item; the address
			// fields are then left as they are.
			if (o == null) return;

			SqlStmt s = new SqlStmt("mainconn");
			s.Add("@cust_id", o.Tag);
			if (s.DoSQL("SELECT * FROM customer WHERE cust_id = @cust_id"))
			{
				txtAddr1.Text = s.fetch("addr_1");
				txtAddr2.Text = s.fetch("addr_2");
				txtAddr3.Text = s.fetch("addr_3");
				txtCity.Text = s.fetch("city");
				txtProvince.Text = s.fetch("province");
				txtPostal.Text = s.fetch("post_code");
				// A country name not in the list leaves the current country selected.
				int i = cboCountry.FindStringExact(s.fetch("country"));
				if (i >= 0) cboCountry.SelectedIndex = i;
				custId = s.fetch("cust_id");
			}
			s.Close();
			// Only the collect list depends on the customer, so only COL needs a refill here.
			if (rbCOL.Checked) FillCarriers();
		}

		private void mnuCarriers_Click(object sender, EventArgs e)
		{
			ArrayList ids = new ArrayList();
			SqlStmt s = new SqlStmt("mainconn");
			// Every cust_id, sorted by id, is handed to the carrier screen as an object array.
			bool more = s.DoSQL("SELECT cust_id FROM customer ORDER BY cust_id");
			while (more)
			{
				ids.Add(s.fetch("cust_id"));
				more = s.dbSkip();
			}
			s.Close();

			frmCarrier f = new frmCarrier();
			f.custObjects = ids.ToArray();
			f.ShowDialog();
			f.Dispose();
		}

		private void mnuMessages_Click(object sender, EventArgs e)
		{
			frmMesgView f = new frmMesgView();
			f.ShowDialog();
			f.Dispose();
		}

		private void mnuSurvey_Click(object sender, EventArgs e)
		{
			// Without a survey file the menu item does nothing and shows no message.
			if (File.Exists(Global.SurveyName))
			{
				DoSurvey();
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A new shipment: the next BOL number of the store, today's date, every field empty and the
		/// shipment's parts cleared, billed prepaid.
		/// </summary>
		private void NewShipment()
		{
			txtBOL.Text = Global.NextBOL(MyAppSettings.Default.StoreNo);
			txtShipDate.Text = DateTime.Today.ToString("MMM dd, yyyy");
			danger.Clear();
			billTo.Clear();
			pickup.Clear();
			custId = "";
			// The SelectedIndexChanged this raises finds no item and returns, so the fields below
			// are cleared here instead.
			cboCompName.SelectedIndex = -1;
			foreach (Control c in new Control[] { cboCompName, txtAddr1, txtAddr2, txtAddr3, txtCity, txtProvince, txtPostal,
				txtContact, txtPhone, txtCarBOL, txtPieces, txtSkids, txtWeight, txtDeclVal, txtDescription })
				c.Text = "";
			cboCountry.SelectedIndex = 0;
			dgvVolumes.Rows.Clear();
			dgvClaims.Rows.Clear();
			// If the box was checked, this raises chkDG_CheckedChanged, which clears danger again
			// and shows no dialog.
			chkDG.Checked = false;
			// Setting an already checked rbPRE raises no CheckedChanged, so the carriers are
			// filled directly; otherwise the change runs rbBill_CheckedChanged, which clears
			// billTo and fills them.
			if (rbPRE.Checked) FillCarriers();
			else rbPRE.Checked = true;

			// The pickup controls are loaded from the just-cleared pickup, so they show whatever
			// Pickup.Clear leaves.
			chkPickup.Checked = pickup.PickupRequired;
			dtpPickDate.Value = pickup.ReqDate;
			// A ReqEarly of DateTime.MinValue means no earliest time; btnSave_Click keeps the same
			// rule.
			dtpEarly.Checked = pickup.ReqEarly != DateTime.MinValue;
			dtpLatest.Value = pickup.ReqLatest;
			chkLiftGate.Checked = pickup.LiftRequired;
			chkHeated.Checked = pickup.Heated;
			txtPickContact.Text = pickup.Contact;
			txtPickPhone.Text = pickup.Phone;
			txtPickEmail.Text = pickup.Email;
			txtNotes1.Text = pickup.Notes1;
			txtNotes2.Text = pickup.Notes2;
		}

		/// <summary>
		/// PRE and TPB offer the prepaid carriers, the default one chosen; COL the collect rows of the
		/// chosen customer. Each item keeps its account in Tag.
		/// </summary>
		private void FillCarriers()
		{
			cboCarrier.Items.Clear();
			SqlStmt s = new SqlStmt("mainconn");
			bool more;
			if (rbCOL.Checked)
			{
				s.Add("@cust_id", custId);
				// With no customer chosen custId is "", so only collect rows with an empty cust_id
				// can match.
				more = s.DoSQL("SELECT * FROM collect WHERE cust_id = @cust_id ORDER BY name");
			}
			else
				more = s.DoSQL("SELECT * FROM prepaid ORDER BY name");
			while (more)
			{
				myObject o = new myObject(s.fetch("name"));
				o.Tag = s.fetch("account");
				int i = cboCarrier.Items.Add(o);
				// Each default row sets the selection, so with several defaults the last one read
				// stays chosen; setting it runs cboCarrier_SelectedIndexChanged for that carrier.
				if (s.tfetch("defaultcarrier")) cboCarrier.SelectedIndex = i;
				more = s.dbSkip();
			}
			s.Close();
			// With none chosen, the account, factors and pickup go back to no carrier's.
			if (cboCarrier.SelectedIndex < 0) cboCarrier_SelectedIndexChanged(cboCarrier, EventArgs.Empty);
		}

		private void rbBill_CheckedChanged(object sender, EventArgs e)
		{
			// The button being unchecked raises this event too; only the newly checked one goes
			// on.
			if (!((RadioButton)sender).Checked) return;
			billTo.Clear();
			if (sender == rbTPB)
			{
				frmTPB f = new frmTPB();
				f.fMain = this;
				bool ok = f.ShowDialog() == DialogResult.OK;
				if (ok)
				{
					billTo.SameAsShipto = f.chkSameAsShipTo.Checked;
					billTo.Name = f.txtName.Text;
					billTo.Address1 = f.txtAddr1.Text;
					billTo.Address2 = f.txtAddr2.Text;
					billTo.Address3 = f.txtAddr3.Text;
					billTo.Postal = f.txtPostal.Text;
					billTo.City = f.txtCity.Text;
					billTo.Province = f.txtProvince.Text;
					// An empty country keeps the value billTo.Clear left.
					if (f.cboCountry.Text.Length > 0) billTo.Country = f.cboCountry.Text;
				}
				f.Dispose();
				if (!ok)
				{
					// Checking rbPRE runs this handler again, which fills the carriers, so this
					// call returns without filling them twice.
					rbPRE.Checked = true;
					return;
				}
			}
			FillCarriers();
		}

		private void cboCarrier_SelectedIndexChanged(object sender, EventArgs e)
		{
			myObject o = cboCarrier.SelectedItem as myObject;
			// The carrier is looked up by its shown name, or by "" when none is chosen.
			carrier = Global.LoadCarrier(o == null ? "" : o.ToString());
			txtAccount.Text = o == null ? "" : (string)o.Tag;
			// A collect account's factors are those of its collect row.
			if (rbCOL.Checked && o != null)
			{
				SqlStmt s = new SqlStmt("mainconn");
				s.Add("@cust_id", custId);
				s.Add("@name", o.ToString());
				s.Add("@account", txtAccount.Text);
				// The collect row must match customer, name and account; with no match the factors
				// stay as LoadCarrier gave them.
				if (s.DoSQL("SELECT * FROM collect WHERE cust_id = @cust_id AND name = @name AND account = @account"))
				{
					carrier.CubeFactor = s.dfetch("cube_fact");
					carrier.MinWeight = s.ifetch("min_weight");
				}
				s.Close();
			}
			txtCube.Text = carrier.CubeFactor.ToString();
			txtMinWeight.Text = carrier.MinWeight.ToString();
			// Pickups are offered only where the store allows them and the carrier takes them.
			grpPickup.Enabled = MyAppSettings.Default.EnablePickup && carrier.Pickup;
			// A disabled group is also unchecked, and btnSave_Click tests Enabled as well, so a
			// hidden pickup is never saved.
			if (!grpPickup.Enabled) chkPickup.Checked = false;
		}

		private void chkDG_CheckedChanged(object sender, EventArgs e)
		{
			// Every change clears the data, so unchecking drops it; a cancelled dialog unchecks
			// the box, which re-enters this handler and clears it once more.
			danger.Clear();
			if (chkDG.Checked)
			{
				frmDG f = new frmDG();
				if (f.ShowDialog() == DialogResult.OK)
				{
					danger.DangerFlag = true;
					danger.Pkgs = Global.ToInt32(f.txtPkgs.Text);
					danger.UNHazMat = f.txtUN.Text;
					danger.Weight = Global.ToDouble(f.txtWeight.Text);
					danger.Description = f.txtDesc.Text;
				}
				else
					chkDG.Checked = false;
				f.Dispose();
			}
		}

		private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			Global.NumberKeysOnly(e, false);
		}

		private void txtDecimal_KeyPress(object sender, KeyPressEventArgs e)
		{
			Global.NumberKeysOnly(e, true);
		}

		/// <summary>
		/// One volume row per skid.
		/// </summary>
		private void txtSkids_TextChanged(object sender, EventArgs e)
		{
			// Lowering RowCount removes rows from the end, so dimensions typed for the remaining
			// skids stay.
			dgvVolumes.RowCount = Global.ToInt32(txtSkids.Text);
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			NewShipment();
		}

		private static double Cell(DataGridViewRow r, int i)
		{
			return Global.ToDouble(Convert.ToString(r.Cells[i].Value));
		}

		/// <summary>
		/// Checks the shipment; saves it with its volumes, the 'S' command the service sends, and a
		/// 'P' command for a pickup; then prints its bill of lading and skid labels.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			ArrayList volumes = new ArrayList();
			double volume = 0;
			bool dims = true;
			foreach (DataGridViewRow r in dgvVolumes.Rows)
			{
				Volume v = new Volume(Cell(r, 0), Cell(r, 1), Cell(r, 2), Cell(r, 3));
				volumes.Add(v);
				// Inches cubed divided by 1728 (12×12×12) gives cubic feet: a 48×40×36 skid is
				// 69120 / 1728 = 40.
				volume += v.Length * v.Width * v.Height / 1728;
				// One zero or negative dimension on any row fails the whole check below.
				if (v.Length <= 0 || v.Width <= 0 || v.Height <= 0) dims = false;
			}
			string claims = "", raNums = "";
			foreach (DataGridViewRow r in dgvClaims.Rows)
				if (!r.IsNewRow)
				{
					Claim c = new Claim(Convert.ToString(r.Cells[0].Value), Convert.ToString(r.Cells[1].Value));
					// Claims and RA numbers are joined with "|" in row order, so positions pair
					// up: rows (A1, R1) and (A2, R2) give "A1|A2" and "R1|R2".
					claims += (claims.Length > 0 ? "|" : "") + c.ClaimNo;
					raNums += (raNums.Length > 0 ? "|" : "") + c.VendorRA;
				}

			pickup.PickupRequired = grpPickup.Enabled && chkPickup.Checked;
			pickup.ReqDate = dtpPickDate.Value.Date;
			// The chosen date plus each picker's time of day; an unchecked earliest picker stores
			// DateTime.MinValue.
			pickup.ReqEarly = dtpEarly.Checked ? pickup.ReqDate + dtpEarly.Value.TimeOfDay : DateTime.MinValue;
			pickup.ReqLatest = pickup.ReqDate + dtpLatest.Value.TimeOfDay;
			pickup.LiftRequired = chkLiftGate.Checked;
			pickup.Heated = chkHeated.Checked;
			pickup.Contact = txtPickContact.Text;
			pickup.Phone = txtPickPhone.Text;
			pickup.Email = txtPickEmail.Text.Trim();
			pickup.Notes1 = txtNotes1.Text;
			pickup.Notes2 = txtNotes2.Text;
			int at = pickup.Email.IndexOf('@');

			string msg = null, title = Resources.msgInvalidEntry;
			Control ctrl = null;
			// The checks run in order and the first failure sets msg and the control to focus; msg
			// stays null when all pass.
			if (cboCompName.Text.Trim() == "") { msg = Resources.msgCompanyBlank; ctrl = cboCompName; }
			else if (txtAddr1.Text.Trim() == "") { msg = Resources.msgAddressBlank; ctrl = txtAddr1; }
			else if (txtCity.Text.Trim() == "") { msg = Resources.msgCityBlank; ctrl = txtCity; }
			else if (cboCarrier.SelectedItem == null) { msg = Resources.msgCarrierName; title = Resources.msgCarrierNameTitle; ctrl = cboCarrier; }
			else if (Global.ToInt32(txtPieces.Text) <= 0) { msg = Resources.msgPieceCount; ctrl = txtPieces; }
			else if (Global.ToInt32(txtSkids.Text) <= 0) { msg = Resources.msgSkid; ctrl = txtSkids; }
			else if (Global.ToDouble(txtWeight.Text) <= 0) { msg = Resources.msgWeight; ctrl = txtWeight; }
			else if (!dims) { msg = Resources.msgDim; title = Resources.msgDimTitle; ctrl = dgvVolumes; }
			else if (pickup.PickupRequired && (pickup.ReqDate < DateTime.Today || pickup.ReqLatest <= pickup.ReqEarly))
				{ msg = Resources.msgInvalidDate; title = Resources.msgInvalidDateTitle; ctrl = dtpPickDate; }
			else if (pickup.PickupRequired && pickup.Email.Length > 0 && (at <= 0 || pickup.Email.IndexOf('.', at) < 0 || pickup.Email.Contains(" ")))
				{ msg = Resources.msgInvalidEmail; title = Resources.msgInvalidEmailTitle; ctrl = txtPickEmail; }
			if (msg != null)
			{
				MessageBox.Show(msg, title);
				ctrl.Focus();
				return;
			}

			string bol = txtBOL.Text;
			string billOpt = rbCOL.Checked ? "COL" : rbTPB.Checked ? "TPB" : "PRE";
			SqlStmt s = new SqlStmt("mainconn");
			SqlHelper helper = new SqlHelper();
			s.Add(helper, "bol_no", bol);
			s.Add(helper, "car_bol_no", txtCarBOL.Text);
			// The save time is stored, not the text of txtShipDate.
			s.Add(helper, "ship_date", DateTime.Now);
			s.Add(helper, "c_code", Global.MaxLength(carrier.Name, 10));
			s.Add(helper, "c_name", carrier.Name);
			s.Add(helper, "cust_id", custId);
			s.Add(helper, "account", txtAccount.Text);
			s.Add(helper, "st_name", cboCompName.Text);
			s.Add(helper, "st_contact", txtContact.Text);
			s.Add(helper, "st_phone", txtPhone.Text);
			s.Add(helper, "st_addr_1", txtAddr1.Text);
			s.Add(helper, "st_addr_2", txtAddr2.Text);
			s.Add(helper, "st_addr_3", txtAddr3.Text);
			s.Add(helper, "st_postal", txtPostal.Text);
			s.Add(helper, "st_country", cboCountry.Text);
			s.Add(helper, "st_city", txtCity.Text);
			s.Add(helper, "st_prov", txtProvince.Text);
			s.Add(helper, "description", txtDescription.Text);
			s.Add(helper, "bill_opt", billOpt);
			s.Add(helper, "bt_name", billTo.Name);
			s.Add(helper, "bt_addr_1", billTo.Address1);
			s.Add(helper, "bt_addr_2", billTo.Address2);
			s.Add(helper, "bt_addr_3", billTo.Address3);
			s.Add(helper, "bt_postal", billTo.Postal);
			s.Add(helper, "bt_country", billTo.Country);
			s.Add(helper, "bt_city", billTo.City);
			s.Add(helper, "bt_prov", billTo.Province);
			s.Add(helper, "decl_val", Global.ToDouble(txtDeclVal.Text));
			s.Add(helper, "pieces", Global.ToInt32(txtPieces.Text));
			s.Add(helper, "skids", Global.ToInt32(txtSkids.Text));
			s.Add(helper, "weight", Global.ToDouble(txtWeight.Text));
			s.Add(helper, "volume", volume);
			s.Add(helper, "cube_factor", carrier.CubeFactor);
			s.Add(helper, "min_weight", carrier.MinWeight);
			s.Add(helper, "claims", claims);
			s.Add(helper, "ra_nums", raNums);
			s.Add(helper, "dg_flag", danger.DangerFlag);
			s.Add(helper, "dg_pkgs", danger.Pkgs);
			s.Add(helper, "dg_haz_mat", danger.UNHazMat);
			s.Add(helper, "dg_weight", danger.Weight);
			s.Add(helper, "dg_desc", danger.Description);
			s.Add(helper, "pick_flag", pickup.PickupRequired);
			s.Add(helper, "pick_date", pickup.ReqDate);
			s.Add(helper, "pick_lift_gate", pickup.LiftRequired);
			s.Add(helper, "pick_heat_cool", pickup.Heated);
			s.Add(helper, "pick_email", pickup.Email);
			// If the shipment insert fails, no volume or command rows are written.
			if (!s.DoSQL(helper.BuildInsert("INSERT INTO shipment")))
			{
				s.Close();
				MessageBox.Show(Resources.msgDescription);
				return;
			}
			foreach (Volume v in volumes)
			{
				// The helper is cleared before each insert so its column list starts empty.
				helper.Clear();
				s.Add(helper, "bol_no", bol);
				s.Add(helper, "length", v.Length);
				s.Add(helper, "width", v.Width);
				s.Add(helper, "height", v.Height);
				s.Add(helper, "weight", v.Weight);
				s.DoSQL(helper.BuildInsert("INSERT INTO volume"));
			}
			helper.Clear();
			// The S command is inserted after the shipment and volume inserts.
			s.Add(helper, "command", "S");
			s.Add(helper, "bol_no", bol);
			s.DoSQL(helper.BuildInsert("INSERT INTO commands"));
			if (pickup.PickupRequired)
			{
				helper.Clear();
				s.Add(helper, "command", "P");
				s.Add(helper, "bol_no", bol);
				s.Add(helper, "claims_associate", pickup.Contact);
				s.Add(helper, "reqdate", pickup.ReqDate);
				// No earliest time is stored as null.
				s.Add(helper, "early", pickup.ReqEarly == DateTime.MinValue ? null : (object)pickup.ReqEarly);
				s.Add(helper, "latest", pickup.ReqLatest);
				s.Add(helper, "email", pickup.Email);
				s.Add(helper, "heated", pickup.Heated);
				s.Add(helper, "liftgate", pickup.LiftRequired);
				s.Add(helper, "phone", pickup.Phone);
				s.Add(helper, "notes1", pickup.Notes1);
				s.Add(helper, "notes2", pickup.Notes2);
				s.DoSQL(helper.BuildInsert("INSERT INTO commands"));
			}
			s.Close();

			bool printed = false;
			try
			{
				// && stops after a failed BOL print, so no skid labels are printed; an exception
				// from either printer is caught and counts as not printed.
				printed = new PrintBOL().Print(bol) && new PrintSkid().Print(bol, false);
			}
			catch {}
			if (!printed)
				MessageBox.Show(Resources.msgPrintError, Resources.msgPrinter);
			// The saved BOL goes into the find box, so cancel and pickup status work on it at once
			// before NewShipment moves to the next number.
			txtFindBOL.Text = bol;
			NewShipment();
		}

		/// <summary>
		/// True when a shipment has the BOL number in txtFindBOL (and a pickup, if pickupOnly);
		/// otherwise says msgInvalidBOL.
		/// </summary>
		private bool FindShipment(bool pickupOnly)
		{
			SqlStmt s = new SqlStmt("mainconn");
			s.Add("@bol_no", txtFindBOL.Text.Trim());
			// pick_flag is read only when a row was found; with pickupOnly a shipment without a
			// pickup counts as not found.
			bool found = s.DoSQL("SELECT * FROM shipment WHERE bol_no = @bol_no") && (!pickupOnly || s.tfetch("pick_flag"));
			s.Close();
			if (!found)
				MessageBox.Show(Resources.msgInvalidBOL);
			return found;
		}

		/// <summary>
		/// A 'D' command, which the service sends as CancelShipment.
		/// </summary>
		private void btnCancelShip_Click(object sender, EventArgs e)
		{
			if (!FindShipment(false)) return;
			SqlStmt s = new SqlStmt("mainconn");
			SqlHelper helper = new SqlHelper();
			s.Add(helper, "command", "D");
			s.Add(helper, "bol_no", txtFindBOL.Text.Trim());
			// Only a command row is queued; the shipment row itself stays.
			s.DoSQL(helper.BuildInsert("INSERT INTO commands"));
			s.Close();
		}

		private void btnPickStatus_Click(object sender, EventArgs e)
		{
			if (!FindShipment(true)) return;
			frmPickStatus f = new frmPickStatus();
			f.BOLNo = txtFindBOL.Text.Trim();
			f.ShowDialog();
			f.Dispose();
		}
	}
}
