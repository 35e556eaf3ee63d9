/*
 * Read-only dialog showing a shipment's pickup status, looked up by BOLNo, which the caller sets
 * before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelvaVel
{
	public partial class frmPickStatus : Form
	{
        public string BOLNo;

		public frmPickStatus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shared by all four text boxes; discarding every key press keeps them read-only.
		/// </summary>
		private void txtBOLNo_KeyPress( object sender, KeyPressEventArgs e )
		{
			e.Handled = true;
		}

		private void frmPickStatus_Load( object sender, EventArgs e )
		{
			NorleRio.SqlStmt s = new NorleRio.SqlStmt( "mainconn" );

			s.DoSQL( String.Format( "SELECT * FROM shipment WHERE bol_no = '{0}'", ( BOLNo ?? "" ).Replace( "'", "''" ) ) );

			txtBOLNo.Text = BOLNo;
			txtCarrier.Text = s.fetch( "c_name" );
			dtpReqDate.Value = s.dtfetch( "pick_date" );

			txtStatus.Text = "Pending";
			txtStatus.BackColor = Color.LightSkyBlue;

			// Rejected when a response declined; Accepted when a response has a confirmation date,
			// which also shows the confirmation number and date; otherwise Pending.
			if( s.tfetch("pick_resp") && s.tfetch("accept") == false )
			{
				txtStatus.BackColor = Color.LightSalmon;
				txtStatus.Text = "Rejected";
			}

			else if( s.tfetch( "pick_resp" ) && s.tfetch("conf_date") == true )
			{
				txtStatus.Text = "Accepted";
				txtStatus.BackColor = Color.LightGreen;
				grpConfirmation.Visible = true;
				txtConfirmation.Text = s.fetch( "conf_num" );
				dtpConf.Value = s.dtfetch( "conf_date" );
			}
			s.Close();
		}
	}
}
