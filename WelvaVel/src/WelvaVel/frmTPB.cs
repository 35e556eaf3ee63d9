/*
 * Dialog that collects a name and address and returns DialogResult.OK only after validation. Its
 * input controls are public so the caller can read them after the dialog closes. Checking
 * chkSameAsShipTo copies the matching values from the frmMain held in fMain and locks the group
 * box; while it is checked, validation is skipped.
 */
using System;
using System.Windows.Forms;

namespace WelvaVel
{
    public partial class frmTPB : Form
    {
        /// <summary>
        /// Must be assigned before chkSameAsShipTo is checked, because the handler reads this
        /// form's controls.
        /// </summary>
        public frmMain fMain;
        public frmTPB()
        {
            InitializeComponent();
        }

        private void lblAddress_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each empty field among name, Addr1, postal, city and province adds one message line.
        /// ctrl ends on the last failing field in that order, so with name and city empty it is
        /// txtCity. Only a length of zero fails; spaces pass. Addr2, Addr3 and country are not
        /// checked.
        /// </summary>
        private bool ScreenValidate(out string errMsg, out Control ctrl    )
        {
            errMsg = "";
            ctrl = null;
            bool ret = true;
            if(!chkSameAsShipTo.Checked)
            {
                if (txtName.Text.Length == 0)
                {
                    ctrl = txtName;
                    ret = false;
                    errMsg += Properties.Resources.msg3rdName + "\r\n";
                }
                if (txtAddr1.Text.Length == 0)
                {
                    ctrl = txtAddr1;
                    ret = false;
                    errMsg += Properties.Resources.msg3rdAddress + "\r\n";
                }
                if (txtPostal.Text.Length == 0)
                {
                    ctrl = txtPostal;
                    ret = false;
                    errMsg += Properties.Resources.msg3rdPostal + "\r\n";
                }
                if (txtCity.Text.Length == 0)
                {
                    ctrl = txtCity;
                    ret = false;
                    errMsg += Properties.Resources.msg3rdCity + "\r\n";
                }
                if (txtProvince.Text.Length == 0)
                {
                    ctrl = txtProvince;
                    ret = false;
                    errMsg += Properties.Resources.msg3rdProvince + "\r\n";
                }
            }
            return ret;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string errors;
            Control ctrl;
            if (!ScreenValidate(out errors, out ctrl))
            {
                MessageBox.Show(errors, "Invalid Info");
                // ctrl is set whenever validation fails, since every failing branch assigns it.
                ctrl.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void chkSameAsShipTo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSameAsShipTo.Checked)
            {
                txtName.Text = fMain.cboCompName.Text;
                txtAddr1.Text = fMain.txtAddr1.Text;
                txtAddr2.Text = fMain.txtAddr2.Text;
                txtAddr3.Text = fMain.txtAddr3.Text;
                txtCity.Text = fMain.txtCity.Text;
                txtPostal.Text = fMain.txtPostal.Text;
                txtProvince.Text = fMain.txtProvince.Text;
                // Country is copied by index, so it matches only if both combo boxes list the same
                // items in the same order.
                cboCountry.SelectedIndex = fMain.cboCountry.SelectedIndex;
                grpTPB.Enabled = false;
            }
            else
            {
                // Unchecking only unlocks the fields; the copied values stay in them.
                grpTPB.Enabled = true;
            }
        }

    }
}
