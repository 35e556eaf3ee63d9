/*
 * Validates and titles a modal dialog for adding or editing a carrier. The caller sets addFlag and
 * table before showing it and reads the public controls afterwards. The OK handler runs its checks
 * in order and reports only the first failure, because each later check also tests pass. Only when
 * all checks pass does it set DialogResult to OK, which closes a dialog shown with ShowDialog.
 * Leaving the name box loads the named carrier through Global.LoadCarrier and refills the fields
 * that depend on it.
 */
using System;
using System.Windows.Forms;

namespace WelvaVel
{
    public partial class frmCarEdit : Form
    {
        public bool addFlag;
        /// <summary>
        /// Compared exactly and case-sensitively with "collect" and "prepaid", and also shown in
        /// the window title.
        /// </summary>
        public string table;
        public frmCarEdit()
        {
            InitializeComponent();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            bool pass = true;
            if (cboName.Text.Length == 0)
            {
                MessageBox.Show(Properties.Resources.msgCarrierName, Properties.Resources.msgCarrierNameTitle);
                cboName.Focus();
                pass = false;
            }
            // Only for "collect" must the customer ID map to a company name through
            // Global.GetColumn; an empty result counts as not found.
            if (table == "collect")
            {
                if (pass && Global.GetColumn("customer", "comp_name", "cust_id", this.cboCustId.Text) == "")
                {
                    MessageBox.Show("Cannot find customer ID '" + this.cboCustId.Text + "'. Please re-enter.",
                        "Invalid Customer ID");
                    this.cboCustId.Focus();
                    pass = false;
                }
            }
            if (txtAccount.Text.Length == 0)
            {
                if (pass)
                {
                    MessageBox.Show("Account number cannot be blank",
                        "Invalid Account Number");
                    txtAccount.Focus();
                    pass = false;
                }
            }
            // A missing "@" blocks OK only when pickup is checked.
            if (!txtEmail.Text.Contains("@"))
            {
                if (pass && chkPickup.Checked)
                {
                    MessageBox.Show("Email address does not have the proper form, missing '@'",
                        "Invalid Email Address");
                    txtEmail.Focus();
                    pass = false;
                }
            }
            if (pass && Global.ToDouble(txtFactor.Text) <= 0)
            {
                MessageBox.Show("Cube factor must be entered.",
                    "Invalid Cube Factor");
                txtFactor.Focus();
                pass = false;
            }
            if (pass)
            {
                DialogResult = DialogResult.OK;
            }
        }
        private void frmCarEdit_Load(object sender, EventArgs e)
        {
            Global.CenterForm(this);
            if (addFlag)
            {
                Text = "Add ";
            }
            else
            {
                Text = "Edit ";
            }
            // e.g. addFlag true with table "prepaid" gives "Add prepaid Carrier".
            Text += table;
            Text += " Carrier";
        }
        private void txtFactor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.NumberKeysOnly(e, true);
        }
        private void txtMinWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.NumberKeysOnly(e, false);
        }
        private void cboName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        public void RefreshFactors()
        {
            Carrier c = Global.LoadCarrier(cboName.Text);
            // Pickup and email are always overwritten from the loaded carrier.
            this.chkPickup.Checked = c.Pickup;
            this.txtEmail.Text = c.Email;
            // Factor and minimum weight are filled only for "prepaid". "####0.00" gives two
            // decimals and at least one integer digit, e.g. 12.5 gives "12.50" and 0 gives "0.00".
            if (table == "prepaid")
            {
                this.txtFactor.Text = c.CubeFactor.ToString("####0.00");
                this.txtMinWeight.Text = c.MinWeight.ToString();
            }

        }
        private void cboName_Leave(object sender, EventArgs e)
        {
            RefreshFactors();
        }
    }
}
