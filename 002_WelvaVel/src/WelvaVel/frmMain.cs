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
		public frmMain()
		{
			InitializeComponent();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// A .sql beside the program (the schema on a new install) runs once.
			Global.ExecSQL();

			SqlStmt s = new SqlStmt("mainconn");
			bool more = s.DoSQL("SELECT id, comp_name FROM customer ORDER BY comp_name");
			while (more)
			{
				// The row id kept in Tag finds the customer again when it is chosen.
				myObject o = new myObject(s.fetch("comp_name"));
				o.Tag = s.ifetch("id");
				cboCompName.Items.Add(o);
				more = s.dbSkip();
			}
			s.Close();

			cboCountry.SelectedIndex = 0;
		}

		private void frmMain_Shown(object sender, EventArgs e)
		{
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
					File.Delete(Global.LastName);
					File.Move(Global.SurveyName, Global.LastName);
				}
				catch {}
			}
			f.Dispose();
		}

		private void cboCompName_SelectedIndexChanged(object sender, EventArgs e)
		{
			myObject o = cboCompName.SelectedItem as myObject;
			if (o == null) return;

			SqlStmt s = new SqlStmt("mainconn");
			s.Add("@id", o.Tag);
			if (s.DoSQL("SELECT * FROM customer WHERE id = @id"))
			{
				txtAddr1.Text = s.fetch("addr_1");
				txtAddr2.Text = s.fetch("addr_2");
				txtAddr3.Text = s.fetch("addr_3");
				txtCity.Text = s.fetch("city");
				txtProvince.Text = s.fetch("province");
				txtPostal.Text = s.fetch("post_code");
				int i = cboCountry.FindStringExact(s.fetch("country"));
				if (i >= 0) cboCountry.SelectedIndex = i;
			}
			s.Close();
		}

		private void mnuCarriers_Click(object sender, EventArgs e)
		{
			ArrayList ids = new ArrayList();
			SqlStmt s = new SqlStmt("mainconn");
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
			if (File.Exists(Global.SurveyName))
			{
				DoSurvey();
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
