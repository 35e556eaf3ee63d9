namespace WelvaVel
{
    partial class frmTPB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTPB));
            this.grpTPB = new System.Windows.Forms.GroupBox();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.lblProv = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtPostal = new System.Windows.Forms.TextBox();
            this.lblPostal = new System.Windows.Forms.Label();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtAddr3 = new System.Windows.Forms.TextBox();
            this.txtAddr2 = new System.Windows.Forms.TextBox();
            this.txtAddr1 = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.chkSameAsShipTo = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpTPB.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTPB
            // 
            this.grpTPB.AccessibleDescription = null;
            this.grpTPB.AccessibleName = null;
            resources.ApplyResources(this.grpTPB, "grpTPB");
            this.grpTPB.BackgroundImage = null;
            this.grpTPB.Controls.Add(this.txtProvince);
            this.grpTPB.Controls.Add(this.lblProv);
            this.grpTPB.Controls.Add(this.txtCity);
            this.grpTPB.Controls.Add(this.lblCity);
            this.grpTPB.Controls.Add(this.txtPostal);
            this.grpTPB.Controls.Add(this.lblPostal);
            this.grpTPB.Controls.Add(this.cboCountry);
            this.grpTPB.Controls.Add(this.lblCountry);
            this.grpTPB.Controls.Add(this.txtAddr3);
            this.grpTPB.Controls.Add(this.txtAddr2);
            this.grpTPB.Controls.Add(this.txtAddr1);
            this.grpTPB.Controls.Add(this.lblAddress);
            this.grpTPB.Controls.Add(this.txtName);
            this.grpTPB.Controls.Add(this.lblName);
            this.grpTPB.Font = null;
            this.grpTPB.Name = "grpTPB";
            this.grpTPB.TabStop = false;
            // 
            // txtProvince
            // 
            this.txtProvince.AccessibleDescription = null;
            this.txtProvince.AccessibleName = null;
            resources.ApplyResources(this.txtProvince, "txtProvince");
            this.txtProvince.BackgroundImage = null;
            this.txtProvince.Font = null;
            this.txtProvince.Name = "txtProvince";
            // 
            // lblProv
            // 
            this.lblProv.AccessibleDescription = null;
            this.lblProv.AccessibleName = null;
            resources.ApplyResources(this.lblProv, "lblProv");
            this.lblProv.Font = null;
            this.lblProv.Name = "lblProv";
            // 
            // txtCity
            // 
            this.txtCity.AccessibleDescription = null;
            this.txtCity.AccessibleName = null;
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.BackgroundImage = null;
            this.txtCity.Font = null;
            this.txtCity.Name = "txtCity";
            // 
            // lblCity
            // 
            this.lblCity.AccessibleDescription = null;
            this.lblCity.AccessibleName = null;
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Font = null;
            this.lblCity.Name = "lblCity";
            // 
            // txtPostal
            // 
            this.txtPostal.AccessibleDescription = null;
            this.txtPostal.AccessibleName = null;
            resources.ApplyResources(this.txtPostal, "txtPostal");
            this.txtPostal.BackgroundImage = null;
            this.txtPostal.Font = null;
            this.txtPostal.Name = "txtPostal";
            // 
            // lblPostal
            // 
            this.lblPostal.AccessibleDescription = null;
            this.lblPostal.AccessibleName = null;
            resources.ApplyResources(this.lblPostal, "lblPostal");
            this.lblPostal.Font = null;
            this.lblPostal.Name = "lblPostal";
            // 
            // cboCountry
            // 
            this.cboCountry.AccessibleDescription = null;
            this.cboCountry.AccessibleName = null;
            resources.ApplyResources(this.cboCountry, "cboCountry");
            this.cboCountry.BackgroundImage = null;
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.Font = null;
            this.cboCountry.FormattingEnabled = true;
            this.cboCountry.Items.AddRange(new object[] {
            resources.GetString("cboCountry.Items"),
            resources.GetString("cboCountry.Items1")});
            this.cboCountry.Name = "cboCountry";
            // 
            // lblCountry
            // 
            this.lblCountry.AccessibleDescription = null;
            this.lblCountry.AccessibleName = null;
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.Font = null;
            this.lblCountry.Name = "lblCountry";
            // 
            // txtAddr3
            // 
            this.txtAddr3.AccessibleDescription = null;
            this.txtAddr3.AccessibleName = null;
            resources.ApplyResources(this.txtAddr3, "txtAddr3");
            this.txtAddr3.BackgroundImage = null;
            this.txtAddr3.Font = null;
            this.txtAddr3.Name = "txtAddr3";
            // 
            // txtAddr2
            // 
            this.txtAddr2.AccessibleDescription = null;
            this.txtAddr2.AccessibleName = null;
            resources.ApplyResources(this.txtAddr2, "txtAddr2");
            this.txtAddr2.BackgroundImage = null;
            this.txtAddr2.Font = null;
            this.txtAddr2.Name = "txtAddr2";
            // 
            // txtAddr1
            // 
            this.txtAddr1.AccessibleDescription = null;
            this.txtAddr1.AccessibleName = null;
            resources.ApplyResources(this.txtAddr1, "txtAddr1");
            this.txtAddr1.BackgroundImage = null;
            this.txtAddr1.Font = null;
            this.txtAddr1.Name = "txtAddr1";
            // 
            // lblAddress
            // 
            this.lblAddress.AccessibleDescription = null;
            this.lblAddress.AccessibleName = null;
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Font = null;
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Click += new System.EventHandler(this.lblAddress_Click);
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.Name = "txtName";
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            this.lblName.Name = "lblName";
            // 
            // chkSameAsShipTo
            // 
            this.chkSameAsShipTo.AccessibleDescription = null;
            this.chkSameAsShipTo.AccessibleName = null;
            resources.ApplyResources(this.chkSameAsShipTo, "chkSameAsShipTo");
            this.chkSameAsShipTo.BackgroundImage = null;
            this.chkSameAsShipTo.Font = null;
            this.chkSameAsShipTo.Name = "chkSameAsShipTo";
            this.chkSameAsShipTo.UseVisualStyleBackColor = true;
            this.chkSameAsShipTo.CheckedChanged += new System.EventHandler(this.chkSameAsShipTo_CheckedChanged);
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
            // frmTPB
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkSameAsShipTo);
            this.Controls.Add(this.grpTPB);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "frmTPB";
            this.ShowInTaskbar = false;
            this.grpTPB.ResumeLayout(false);
            this.grpTPB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.Label lblProv;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblPostal;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.CheckBox chkSameAsShipTo;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.TextBox txtAddr1;
        public System.Windows.Forms.TextBox txtAddr3;
        public System.Windows.Forms.TextBox txtAddr2;
        public System.Windows.Forms.ComboBox cboCountry;
        public System.Windows.Forms.TextBox txtProvince;
        public System.Windows.Forms.TextBox txtCity;
        public System.Windows.Forms.TextBox txtPostal;
        public System.Windows.Forms.GroupBox grpTPB;
    }
}
