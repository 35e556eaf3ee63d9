namespace WelvaVel
{
    partial class frmCarEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCarEdit));
            this.grpCarrier = new System.Windows.Forms.GroupBox();
            this.lblMinWeight = new System.Windows.Forms.Label();
            this.txtMinWeight = new System.Windows.Forms.TextBox();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.cboName = new System.Windows.Forms.ComboBox();
            this.txtFactor = new System.Windows.Forms.TextBox();
            this.lblCube = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.chkPickup = new System.Windows.Forms.CheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboCustId = new System.Windows.Forms.ComboBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCarrier.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCarrier
            // 
            resources.ApplyResources(this.grpCarrier, "grpCarrier");
            this.grpCarrier.Controls.Add(this.lblMinWeight);
            this.grpCarrier.Controls.Add(this.txtMinWeight);
            this.grpCarrier.Controls.Add(this.chkDefault);
            this.grpCarrier.Controls.Add(this.cboName);
            this.grpCarrier.Controls.Add(this.txtFactor);
            this.grpCarrier.Controls.Add(this.lblCube);
            this.grpCarrier.Controls.Add(this.txtEmail);
            this.grpCarrier.Controls.Add(this.chkPickup);
            this.grpCarrier.Controls.Add(this.lblDescription);
            this.grpCarrier.Controls.Add(this.txtDescription);
            this.grpCarrier.Controls.Add(this.txtAccount);
            this.grpCarrier.Controls.Add(this.lblAccount);
            this.grpCarrier.Controls.Add(this.cboCustId);
            this.grpCarrier.Controls.Add(this.lblCustomer);
            this.grpCarrier.Controls.Add(this.lblName);
            this.grpCarrier.Name = "grpCarrier";
            this.grpCarrier.TabStop = false;
            // 
            // lblMinWeight
            // 
            resources.ApplyResources(this.lblMinWeight, "lblMinWeight");
            this.lblMinWeight.Name = "lblMinWeight";
            // 
            // txtMinWeight
            // 
            resources.ApplyResources(this.txtMinWeight, "txtMinWeight");
            this.txtMinWeight.Name = "txtMinWeight";
            this.txtMinWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinWeight_KeyPress);
            // 
            // chkDefault
            // 
            resources.ApplyResources(this.chkDefault, "chkDefault");
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.UseVisualStyleBackColor = true;
            // 
            // cboName
            // 
            resources.ApplyResources(this.cboName, "cboName");
            this.cboName.FormattingEnabled = true;
            this.cboName.Name = "cboName";
            this.cboName.SelectedIndexChanged += new System.EventHandler(this.cboName_SelectedIndexChanged);
            this.cboName.Leave += new System.EventHandler(this.cboName_Leave);
            // 
            // txtFactor
            // 
            resources.ApplyResources(this.txtFactor, "txtFactor");
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFactor_KeyPress);
            // 
            // lblCube
            // 
            resources.ApplyResources(this.lblCube, "lblCube");
            this.lblCube.Name = "lblCube";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // chkPickup
            // 
            resources.ApplyResources(this.chkPickup, "chkPickup");
            this.chkPickup.Name = "chkPickup";
            this.chkPickup.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtAccount
            // 
            resources.ApplyResources(this.txtAccount, "txtAccount");
            this.txtAccount.Name = "txtAccount";
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, "lblAccount");
            this.lblAccount.Name = "lblAccount";
            // 
            // cboCustId
            // 
            resources.ApplyResources(this.cboCustId, "cboCustId");
            this.cboCustId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustId.FormattingEnabled = true;
            this.cboCustId.Name = "cboCustId";
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.Name = "lblCustomer";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmCarEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpCarrier);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCarEdit";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCarEdit_Load);
            this.grpCarrier.ResumeLayout(false);
            this.grpCarrier.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCarrier;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblCube;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblCustomer;
        public System.Windows.Forms.ComboBox cboCustId;
        public System.Windows.Forms.CheckBox chkPickup;
        public System.Windows.Forms.TextBox txtDescription;
        public System.Windows.Forms.TextBox txtFactor;
        public System.Windows.Forms.TextBox txtEmail;
        public System.Windows.Forms.TextBox txtAccount;
        public System.Windows.Forms.ComboBox cboName;
        public System.Windows.Forms.CheckBox chkDefault;
        private System.Windows.Forms.Label lblMinWeight;
        public System.Windows.Forms.TextBox txtMinWeight;

    }
}
