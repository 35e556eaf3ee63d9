/*
 * Modal dialog that collects a package count, UN number, weight and description; the text boxes
 * are public so the caller can read them after ShowDialog. The package and weight boxes filter
 * keystrokes through Global.NumberKeysOnly, with the weight box passing true and the package box
 * false. OK closes the dialog only when validation passes, and Cancel closes it through the
 * button's DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelvaVel
{
    public class frmDG : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPkgs;
        private System.Windows.Forms.Label lblUN;
		private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.TextBox txtPkgs;
        public System.Windows.Forms.TextBox txtUN;
        public System.Windows.Forms.TextBox txtWeight;
        public System.Windows.Forms.TextBox txtDesc;

        public frmDG()
        {
            InitializeComponent();
        }

        private void txtPkgs_KeyPress(
            object sender, KeyPressEventArgs e)
        {
            Global.NumberKeysOnly(e, false);
        }

        private void txtWeight_KeyPress(
            object sender, KeyPressEventArgs e)
        {
            Global.NumberKeysOnly(e, true);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing a message and focusing that
        /// box; the description is not checked. Example: packages "0" gives 0, so the packages
        /// message is shown and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool useIt = true;
            int num;
            double weight;

            num = Global.ToInt32(txtPkgs.Text);
            if (num <= 0) {
                MessageBox.Show(Properties.Resources.msgPackages, 
                    Properties.Resources.msgPackagesTitle);
                txtPkgs.Focus();
                useIt = false;
            } else if (txtUN.Text.Length == 0) {
                MessageBox.Show(Properties.Resources.msgHazMat, 
                    Properties.Resources.msgHazMatTitle);
                txtUN.Focus();
                useIt = false;
            } else {
                weight = Global.ToDouble(txtWeight.Text);
                if (weight <= 0) {
                    MessageBox.Show(WelvaVel.Properties.Resources.msgHazWeight,
                     WelvaVel.Properties.Resources.msgHazWeightTitle);
                    txtWeight.Focus();
                    useIt = false;
                }
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            if (useIt) 
                DialogResult = DialogResult.OK;
        }
  
        #region Windows Form Designer generated code
        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// Required method for Designer support
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDG));
			this.lblPkgs = new System.Windows.Forms.Label();
			this.txtPkgs = new System.Windows.Forms.TextBox();
			this.lblUN = new System.Windows.Forms.Label();
			this.txtUN = new System.Windows.Forms.TextBox();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.lblWeight = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPkgs
			// 
			this.lblPkgs.AccessibleDescription = null;
			this.lblPkgs.AccessibleName = null;
			resources.ApplyResources(this.lblPkgs, "lblPkgs");
			this.lblPkgs.Font = null;
			this.lblPkgs.Name = "lblPkgs";
			// 
			// txtPkgs
			// 
			this.txtPkgs.AccessibleDescription = null;
			this.txtPkgs.AccessibleName = null;
			resources.ApplyResources(this.txtPkgs, "txtPkgs");
			this.txtPkgs.BackgroundImage = null;
			this.txtPkgs.Font = null;
			this.txtPkgs.Name = "txtPkgs";
			this.txtPkgs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPkgs_KeyPress);
			// 
			// lblUN
			// 
			this.lblUN.AccessibleDescription = null;
			this.lblUN.AccessibleName = null;
			resources.ApplyResources(this.lblUN, "lblUN");
			this.lblUN.Font = null;
			this.lblUN.Name = "lblUN";
			// 
			// txtUN
			// 
			this.txtUN.AccessibleDescription = null;
			this.txtUN.AccessibleName = null;
			resources.ApplyResources(this.txtUN, "txtUN");
			this.txtUN.BackgroundImage = null;
			this.txtUN.Font = null;
			this.txtUN.Name = "txtUN";
			// 
			// txtWeight
			// 
			this.txtWeight.AccessibleDescription = null;
			this.txtWeight.AccessibleName = null;
			resources.ApplyResources(this.txtWeight, "txtWeight");
			this.txtWeight.BackgroundImage = null;
			this.txtWeight.Font = null;
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWeight_KeyPress);
			// 
			// lblWeight
			// 
			this.lblWeight.AccessibleDescription = null;
			this.lblWeight.AccessibleName = null;
			resources.ApplyResources(this.lblWeight, "lblWeight");
			this.lblWeight.Font = null;
			this.lblWeight.Name = "lblWeight";
			// 
			// lblDesc
			// 
			this.lblDesc.AccessibleDescription = null;
			this.lblDesc.AccessibleName = null;
			resources.ApplyResources(this.lblDesc, "lblDesc");
			this.lblDesc.Font = null;
			this.lblDesc.Name = "lblDesc";
			// 
			// txtDesc
			// 
			this.txtDesc.AccessibleDescription = null;
			this.txtDesc.AccessibleName = null;
			resources.ApplyResources(this.txtDesc, "txtDesc");
			this.txtDesc.BackgroundImage = null;
			this.txtDesc.Font = null;
			this.txtDesc.Name = "txtDesc";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmDG
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.lblWeight);
			this.Controls.Add(this.txtWeight);
			this.Controls.Add(this.txtUN);
			this.Controls.Add(this.lblUN);
			this.Controls.Add(this.txtPkgs);
			this.Controls.Add(this.lblPkgs);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.Name = "frmDG";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
