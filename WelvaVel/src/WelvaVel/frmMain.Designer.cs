namespace WelvaVel
{
    partial class frmMain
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
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.mnuCarriers = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMessages = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSurvey = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.grpShipTo = new System.Windows.Forms.GroupBox();
			this.lblCompName = new System.Windows.Forms.Label();
			this.cboCompName = new System.Windows.Forms.ComboBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddr1 = new System.Windows.Forms.TextBox();
			this.txtAddr2 = new System.Windows.Forms.TextBox();
			this.txtAddr3 = new System.Windows.Forms.TextBox();
			this.lblCity = new System.Windows.Forms.Label();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.lblProvince = new System.Windows.Forms.Label();
			this.txtProvince = new System.Windows.Forms.TextBox();
			this.lblPostal = new System.Windows.Forms.Label();
			this.txtPostal = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.cboCountry = new System.Windows.Forms.ComboBox();
			this.lblContact = new System.Windows.Forms.Label();
			this.txtContact = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.grpShipment = new System.Windows.Forms.GroupBox();
			this.lblBOL = new System.Windows.Forms.Label();
			this.txtBOL = new System.Windows.Forms.TextBox();
			this.lblShipDate = new System.Windows.Forms.Label();
			this.txtShipDate = new System.Windows.Forms.TextBox();
			this.lblCarBOL = new System.Windows.Forms.Label();
			this.txtCarBOL = new System.Windows.Forms.TextBox();
			this.grpBill = new System.Windows.Forms.GroupBox();
			this.rbPRE = new System.Windows.Forms.RadioButton();
			this.rbCOL = new System.Windows.Forms.RadioButton();
			this.rbTPB = new System.Windows.Forms.RadioButton();
			this.lblBillOpt = new System.Windows.Forms.Label();
			this.lblCarrier = new System.Windows.Forms.Label();
			this.cboCarrier = new System.Windows.Forms.ComboBox();
			this.lblAccount = new System.Windows.Forms.Label();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.lblCube = new System.Windows.Forms.Label();
			this.txtCube = new System.Windows.Forms.TextBox();
			this.lblMinWeight = new System.Windows.Forms.Label();
			this.txtMinWeight = new System.Windows.Forms.TextBox();
			this.grpGoods = new System.Windows.Forms.GroupBox();
			this.lblPieces = new System.Windows.Forms.Label();
			this.txtPieces = new System.Windows.Forms.TextBox();
			this.lblSkids = new System.Windows.Forms.Label();
			this.txtSkids = new System.Windows.Forms.TextBox();
			this.lblWeight = new System.Windows.Forms.Label();
			this.txtWeight = new System.Windows.Forms.TextBox();
			this.lblDeclVal = new System.Windows.Forms.Label();
			this.txtDeclVal = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.chkDG = new System.Windows.Forms.CheckBox();
			this.grpPickup = new System.Windows.Forms.GroupBox();
			this.chkPickup = new System.Windows.Forms.CheckBox();
			this.lblPickDate = new System.Windows.Forms.Label();
			this.dtpPickDate = new System.Windows.Forms.DateTimePicker();
			this.lblEarly = new System.Windows.Forms.Label();
			this.dtpEarly = new System.Windows.Forms.DateTimePicker();
			this.lblLatest = new System.Windows.Forms.Label();
			this.dtpLatest = new System.Windows.Forms.DateTimePicker();
			this.chkLiftGate = new System.Windows.Forms.CheckBox();
			this.chkHeated = new System.Windows.Forms.CheckBox();
			this.lblPickContact = new System.Windows.Forms.Label();
			this.txtPickContact = new System.Windows.Forms.TextBox();
			this.lblPickPhone = new System.Windows.Forms.Label();
			this.txtPickPhone = new System.Windows.Forms.TextBox();
			this.lblPickEmail = new System.Windows.Forms.Label();
			this.txtPickEmail = new System.Windows.Forms.TextBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes1 = new System.Windows.Forms.TextBox();
			this.txtNotes2 = new System.Windows.Forms.TextBox();
			this.lblVolumes = new System.Windows.Forms.Label();
			this.dgvVolumes = new System.Windows.Forms.DataGridView();
			this.lblClaims = new System.Windows.Forms.Label();
			this.dgvClaims = new System.Windows.Forms.DataGridView();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblFindBOL = new System.Windows.Forms.Label();
			this.txtFindBOL = new System.Windows.Forms.TextBox();
			this.btnCancelShip = new System.Windows.Forms.Button();
			this.btnPickStatus = new System.Windows.Forms.Button();
			this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVolWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colClaimNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVendorRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.menuStrip.SuspendLayout();
			this.grpShipTo.SuspendLayout();
			this.grpShipment.SuspendLayout();
			this.grpBill.SuspendLayout();
			this.grpGoods.SuspendLayout();
			this.grpPickup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvVolumes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvClaims)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCarriers,
            this.mnuMessages,
            this.mnuSurvey,
            this.mnuExit});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(800, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// mnuCarriers
			// 
			this.mnuCarriers.Name = "mnuCarriers";
			this.mnuCarriers.Text = "&Carriers";
			this.mnuCarriers.Click += new System.EventHandler(this.mnuCarriers_Click);
			// 
			// mnuMessages
			// 
			this.mnuMessages.Name = "mnuMessages";
			this.mnuMessages.Text = "&Messages";
			this.mnuMessages.Click += new System.EventHandler(this.mnuMessages_Click);
			// 
			// mnuSurvey
			// 
			this.mnuSurvey.Name = "mnuSurvey";
			this.mnuSurvey.Text = "&Survey";
			this.mnuSurvey.Click += new System.EventHandler(this.mnuSurvey_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// grpShipTo
			// 
			this.grpShipTo.Controls.Add(this.lblCompName);
			this.grpShipTo.Controls.Add(this.cboCompName);
			this.grpShipTo.Controls.Add(this.lblAddress);
			this.grpShipTo.Controls.Add(this.txtAddr1);
			this.grpShipTo.Controls.Add(this.txtAddr2);
			this.grpShipTo.Controls.Add(this.txtAddr3);
			this.grpShipTo.Controls.Add(this.lblCity);
			this.grpShipTo.Controls.Add(this.txtCity);
			this.grpShipTo.Controls.Add(this.lblProvince);
			this.grpShipTo.Controls.Add(this.txtProvince);
			this.grpShipTo.Controls.Add(this.lblPostal);
			this.grpShipTo.Controls.Add(this.txtPostal);
			this.grpShipTo.Controls.Add(this.lblCountry);
			this.grpShipTo.Controls.Add(this.cboCountry);
			this.grpShipTo.Controls.Add(this.lblContact);
			this.grpShipTo.Controls.Add(this.txtContact);
			this.grpShipTo.Controls.Add(this.lblPhone);
			this.grpShipTo.Controls.Add(this.txtPhone);
			this.grpShipTo.Location = new System.Drawing.Point(12, 36);
			this.grpShipTo.Name = "grpShipTo";
			this.grpShipTo.Size = new System.Drawing.Size(370, 300);
			this.grpShipTo.TabIndex = 1;
			this.grpShipTo.TabStop = false;
			this.grpShipTo.Text = "Ship To";
			// 
			// lblCompName
			// 
			this.lblCompName.AutoSize = true;
			this.lblCompName.Location = new System.Drawing.Point(10, 25);
			this.lblCompName.Name = "lblCompName";
			this.lblCompName.Size = new System.Drawing.Size(80, 13);
			this.lblCompName.TabIndex = 0;
			this.lblCompName.Text = "Company";
			// 
			// cboCompName
			// 
			this.cboCompName.FormattingEnabled = true;
			this.cboCompName.Location = new System.Drawing.Point(100, 22);
			this.cboCompName.Name = "cboCompName";
			this.cboCompName.Size = new System.Drawing.Size(255, 21);
			this.cboCompName.TabIndex = 1;
			this.cboCompName.SelectedIndexChanged += new System.EventHandler(this.cboCompName_SelectedIndexChanged);
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(10, 52);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(80, 13);
			this.lblAddress.TabIndex = 2;
			this.lblAddress.Text = "Address";
			// 
			// txtAddr1
			// 
			this.txtAddr1.Location = new System.Drawing.Point(100, 49);
			this.txtAddr1.Name = "txtAddr1";
			this.txtAddr1.Size = new System.Drawing.Size(255, 21);
			this.txtAddr1.TabIndex = 3;
			// 
			// txtAddr2
			// 
			this.txtAddr2.Location = new System.Drawing.Point(100, 76);
			this.txtAddr2.Name = "txtAddr2";
			this.txtAddr2.Size = new System.Drawing.Size(255, 21);
			this.txtAddr2.TabIndex = 4;
			// 
			// txtAddr3
			// 
			this.txtAddr3.Location = new System.Drawing.Point(100, 103);
			this.txtAddr3.Name = "txtAddr3";
			this.txtAddr3.Size = new System.Drawing.Size(255, 21);
			this.txtAddr3.TabIndex = 5;
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = true;
			this.lblCity.Location = new System.Drawing.Point(10, 133);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(80, 13);
			this.lblCity.TabIndex = 6;
			this.lblCity.Text = "City";
			// 
			// txtCity
			// 
			this.txtCity.Location = new System.Drawing.Point(100, 130);
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(255, 21);
			this.txtCity.TabIndex = 7;
			// 
			// lblProvince
			// 
			this.lblProvince.AutoSize = true;
			this.lblProvince.Location = new System.Drawing.Point(10, 160);
			this.lblProvince.Name = "lblProvince";
			this.lblProvince.Size = new System.Drawing.Size(80, 13);
			this.lblProvince.TabIndex = 8;
			this.lblProvince.Text = "Province";
			// 
			// txtProvince
			// 
			this.txtProvince.Location = new System.Drawing.Point(100, 157);
			this.txtProvince.Name = "txtProvince";
			this.txtProvince.Size = new System.Drawing.Size(255, 21);
			this.txtProvince.TabIndex = 9;
			// 
			// lblPostal
			// 
			this.lblPostal.AutoSize = true;
			this.lblPostal.Location = new System.Drawing.Point(10, 187);
			this.lblPostal.Name = "lblPostal";
			this.lblPostal.Size = new System.Drawing.Size(80, 13);
			this.lblPostal.TabIndex = 10;
			this.lblPostal.Text = "Postal Code";
			// 
			// txtPostal
			// 
			this.txtPostal.Location = new System.Drawing.Point(100, 184);
			this.txtPostal.Name = "txtPostal";
			this.txtPostal.Size = new System.Drawing.Size(255, 21);
			this.txtPostal.TabIndex = 11;
			// 
			// lblCountry
			// 
			this.lblCountry.AutoSize = true;
			this.lblCountry.Location = new System.Drawing.Point(10, 214);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(80, 13);
			this.lblCountry.TabIndex = 12;
			this.lblCountry.Text = "Country";
			// 
			// cboCountry
			// 
			this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCountry.FormattingEnabled = true;
			this.cboCountry.Items.AddRange(new object[] {
            "CA",
            "US"});
			this.cboCountry.Location = new System.Drawing.Point(100, 211);
			this.cboCountry.Name = "cboCountry";
			this.cboCountry.Size = new System.Drawing.Size(120, 21);
			this.cboCountry.TabIndex = 13;
			// 
			// lblContact
			// 
			this.lblContact.AutoSize = true;
			this.lblContact.Location = new System.Drawing.Point(10, 241);
			this.lblContact.Name = "lblContact";
			this.lblContact.TabIndex = 14;
			this.lblContact.Text = "Contact";
			// 
			// txtContact
			// 
			this.txtContact.Location = new System.Drawing.Point(100, 238);
			this.txtContact.Name = "txtContact";
			this.txtContact.Size = new System.Drawing.Size(255, 21);
			this.txtContact.TabIndex = 15;
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(10, 268);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.TabIndex = 16;
			this.lblPhone.Text = "Phone";
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(100, 265);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(150, 21);
			this.txtPhone.TabIndex = 17;
			// 
			// grpShipment
			// 
			this.grpShipment.Controls.Add(this.lblBOL);
			this.grpShipment.Controls.Add(this.txtBOL);
			this.grpShipment.Controls.Add(this.lblShipDate);
			this.grpShipment.Controls.Add(this.txtShipDate);
			this.grpShipment.Controls.Add(this.lblCarBOL);
			this.grpShipment.Controls.Add(this.txtCarBOL);
			this.grpShipment.Location = new System.Drawing.Point(394, 36);
			this.grpShipment.Name = "grpShipment";
			this.grpShipment.Size = new System.Drawing.Size(394, 75);
			this.grpShipment.TabIndex = 2;
			this.grpShipment.TabStop = false;
			this.grpShipment.Text = "Shipment";
			// 
			// lblBOL
			// 
			this.lblBOL.AutoSize = true;
			this.lblBOL.Location = new System.Drawing.Point(10, 22);
			this.lblBOL.Name = "lblBOL";
			this.lblBOL.TabIndex = 0;
			this.lblBOL.Text = "BOL No.";
			// 
			// txtBOL
			// 
			this.txtBOL.ReadOnly = true;
			this.txtBOL.Location = new System.Drawing.Point(100, 19);
			this.txtBOL.Name = "txtBOL";
			this.txtBOL.Size = new System.Drawing.Size(120, 21);
			this.txtBOL.TabIndex = 1;
			this.txtBOL.TabStop = false;
			// 
			// lblShipDate
			// 
			this.lblShipDate.AutoSize = true;
			this.lblShipDate.Location = new System.Drawing.Point(235, 22);
			this.lblShipDate.Name = "lblShipDate";
			this.lblShipDate.TabIndex = 2;
			this.lblShipDate.Text = "Date";
			// 
			// txtShipDate
			// 
			this.txtShipDate.ReadOnly = true;
			this.txtShipDate.Location = new System.Drawing.Point(280, 19);
			this.txtShipDate.Name = "txtShipDate";
			this.txtShipDate.Size = new System.Drawing.Size(100, 21);
			this.txtShipDate.TabIndex = 3;
			this.txtShipDate.TabStop = false;
			// 
			// lblCarBOL
			// 
			this.lblCarBOL.AutoSize = true;
			this.lblCarBOL.Location = new System.Drawing.Point(10, 49);
			this.lblCarBOL.Name = "lblCarBOL";
			this.lblCarBOL.TabIndex = 4;
			this.lblCarBOL.Text = "Carrier BOL";
			// 
			// txtCarBOL
			// 
			this.txtCarBOL.Location = new System.Drawing.Point(100, 46);
			this.txtCarBOL.Name = "txtCarBOL";
			this.txtCarBOL.Size = new System.Drawing.Size(280, 21);
			this.txtCarBOL.TabIndex = 5;
			// 
			// grpBill
			// 
			this.grpBill.Controls.Add(this.rbPRE);
			this.grpBill.Controls.Add(this.rbCOL);
			this.grpBill.Controls.Add(this.rbTPB);
			this.grpBill.Controls.Add(this.lblBillOpt);
			this.grpBill.Controls.Add(this.lblCarrier);
			this.grpBill.Controls.Add(this.cboCarrier);
			this.grpBill.Controls.Add(this.lblAccount);
			this.grpBill.Controls.Add(this.txtAccount);
			this.grpBill.Controls.Add(this.lblCube);
			this.grpBill.Controls.Add(this.txtCube);
			this.grpBill.Controls.Add(this.lblMinWeight);
			this.grpBill.Controls.Add(this.txtMinWeight);
			this.grpBill.Location = new System.Drawing.Point(394, 117);
			this.grpBill.Name = "grpBill";
			this.grpBill.Size = new System.Drawing.Size(394, 105);
			this.grpBill.TabIndex = 3;
			this.grpBill.TabStop = false;
			this.grpBill.Text = "Billing";
			// 
			// rbPRE
			// 
			this.rbPRE.Location = new System.Drawing.Point(100, 19);
			this.rbPRE.Name = "rbPRE";
			this.rbPRE.Size = new System.Drawing.Size(90, 20);
			this.rbPRE.TabIndex = 0;
			this.rbPRE.Text = "Prepaid";
			this.rbPRE.CheckedChanged += new System.EventHandler(this.rbBill_CheckedChanged);
			// 
			// rbCOL
			// 
			this.rbCOL.Location = new System.Drawing.Point(190, 19);
			this.rbCOL.Name = "rbCOL";
			this.rbCOL.Size = new System.Drawing.Size(90, 20);
			this.rbCOL.TabIndex = 1;
			this.rbCOL.Text = "Collect";
			this.rbCOL.CheckedChanged += new System.EventHandler(this.rbBill_CheckedChanged);
			// 
			// rbTPB
			// 
			this.rbTPB.Location = new System.Drawing.Point(280, 19);
			this.rbTPB.Name = "rbTPB";
			this.rbTPB.Size = new System.Drawing.Size(100, 20);
			this.rbTPB.TabIndex = 2;
			this.rbTPB.Text = "Third Party";
			this.rbTPB.CheckedChanged += new System.EventHandler(this.rbBill_CheckedChanged);
			// 
			// lblBillOpt
			// 
			this.lblBillOpt.AutoSize = true;
			this.lblBillOpt.Location = new System.Drawing.Point(10, 22);
			this.lblBillOpt.Name = "lblBillOpt";
			this.lblBillOpt.TabIndex = 3;
			this.lblBillOpt.Text = "Bill";
			// 
			// lblCarrier
			// 
			this.lblCarrier.AutoSize = true;
			this.lblCarrier.Location = new System.Drawing.Point(10, 47);
			this.lblCarrier.Name = "lblCarrier";
			this.lblCarrier.TabIndex = 4;
			this.lblCarrier.Text = "Carrier";
			// 
			// cboCarrier
			// 
			this.cboCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCarrier.Location = new System.Drawing.Point(100, 44);
			this.cboCarrier.Name = "cboCarrier";
			this.cboCarrier.Size = new System.Drawing.Size(280, 21);
			this.cboCarrier.TabIndex = 5;
			this.cboCarrier.SelectedIndexChanged += new System.EventHandler(this.cboCarrier_SelectedIndexChanged);
			// 
			// lblAccount
			// 
			this.lblAccount.AutoSize = true;
			this.lblAccount.Location = new System.Drawing.Point(10, 74);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.TabIndex = 6;
			this.lblAccount.Text = "Account";
			// 
			// txtAccount
			// 
			this.txtAccount.ReadOnly = true;
			this.txtAccount.Location = new System.Drawing.Point(100, 71);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(90, 21);
			this.txtAccount.TabIndex = 7;
			this.txtAccount.TabStop = false;
			// 
			// lblCube
			// 
			this.lblCube.AutoSize = true;
			this.lblCube.Location = new System.Drawing.Point(198, 74);
			this.lblCube.Name = "lblCube";
			this.lblCube.TabIndex = 8;
			this.lblCube.Text = "Cube";
			// 
			// txtCube
			// 
			this.txtCube.ReadOnly = true;
			this.txtCube.Location = new System.Drawing.Point(235, 71);
			this.txtCube.Name = "txtCube";
			this.txtCube.Size = new System.Drawing.Size(40, 21);
			this.txtCube.TabIndex = 9;
			this.txtCube.TabStop = false;
			// 
			// lblMinWeight
			// 
			this.lblMinWeight.AutoSize = true;
			this.lblMinWeight.Location = new System.Drawing.Point(283, 74);
			this.lblMinWeight.Name = "lblMinWeight";
			this.lblMinWeight.TabIndex = 10;
			this.lblMinWeight.Text = "Min Wt";
			// 
			// txtMinWeight
			// 
			this.txtMinWeight.ReadOnly = true;
			this.txtMinWeight.Location = new System.Drawing.Point(330, 71);
			this.txtMinWeight.Name = "txtMinWeight";
			this.txtMinWeight.Size = new System.Drawing.Size(50, 21);
			this.txtMinWeight.TabIndex = 11;
			this.txtMinWeight.TabStop = false;
			// 
			// grpGoods
			// 
			this.grpGoods.Controls.Add(this.lblPieces);
			this.grpGoods.Controls.Add(this.txtPieces);
			this.grpGoods.Controls.Add(this.lblSkids);
			this.grpGoods.Controls.Add(this.txtSkids);
			this.grpGoods.Controls.Add(this.lblWeight);
			this.grpGoods.Controls.Add(this.txtWeight);
			this.grpGoods.Controls.Add(this.lblDeclVal);
			this.grpGoods.Controls.Add(this.txtDeclVal);
			this.grpGoods.Controls.Add(this.lblDescription);
			this.grpGoods.Controls.Add(this.txtDescription);
			this.grpGoods.Controls.Add(this.chkDG);
			this.grpGoods.Location = new System.Drawing.Point(394, 228);
			this.grpGoods.Name = "grpGoods";
			this.grpGoods.Size = new System.Drawing.Size(394, 140);
			this.grpGoods.TabIndex = 4;
			this.grpGoods.TabStop = false;
			this.grpGoods.Text = "Goods";
			// 
			// lblPieces
			// 
			this.lblPieces.AutoSize = true;
			this.lblPieces.Location = new System.Drawing.Point(10, 22);
			this.lblPieces.Name = "lblPieces";
			this.lblPieces.TabIndex = 0;
			this.lblPieces.Text = "Pieces";
			// 
			// txtPieces
			// 
			this.txtPieces.Location = new System.Drawing.Point(100, 19);
			this.txtPieces.Name = "txtPieces";
			this.txtPieces.Size = new System.Drawing.Size(60, 21);
			this.txtPieces.TabIndex = 1;
			this.txtPieces.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
			// 
			// lblSkids
			// 
			this.lblSkids.AutoSize = true;
			this.lblSkids.Location = new System.Drawing.Point(200, 22);
			this.lblSkids.Name = "lblSkids";
			this.lblSkids.TabIndex = 2;
			this.lblSkids.Text = "Skids";
			// 
			// txtSkids
			// 
			this.txtSkids.Location = new System.Drawing.Point(300, 19);
			this.txtSkids.Name = "txtSkids";
			this.txtSkids.Size = new System.Drawing.Size(80, 21);
			this.txtSkids.TabIndex = 3;
			this.txtSkids.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
			this.txtSkids.TextChanged += new System.EventHandler(this.txtSkids_TextChanged);
			// 
			// lblWeight
			// 
			this.lblWeight.AutoSize = true;
			this.lblWeight.Location = new System.Drawing.Point(10, 49);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.TabIndex = 4;
			this.lblWeight.Text = "Weight (lb)";
			// 
			// txtWeight
			// 
			this.txtWeight.Location = new System.Drawing.Point(100, 46);
			this.txtWeight.Name = "txtWeight";
			this.txtWeight.Size = new System.Drawing.Size(60, 21);
			this.txtWeight.TabIndex = 5;
			this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
			// 
			// lblDeclVal
			// 
			this.lblDeclVal.AutoSize = true;
			this.lblDeclVal.Location = new System.Drawing.Point(200, 49);
			this.lblDeclVal.Name = "lblDeclVal";
			this.lblDeclVal.TabIndex = 6;
			this.lblDeclVal.Text = "Declared Value";
			// 
			// txtDeclVal
			// 
			this.txtDeclVal.Location = new System.Drawing.Point(300, 46);
			this.txtDeclVal.Name = "txtDeclVal";
			this.txtDeclVal.Size = new System.Drawing.Size(80, 21);
			this.txtDeclVal.TabIndex = 7;
			this.txtDeclVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(10, 76);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.TabIndex = 8;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.Multiline = true;
			this.txtDescription.Location = new System.Drawing.Point(100, 73);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(280, 36);
			this.txtDescription.TabIndex = 9;
			// 
			// chkDG
			// 
			this.chkDG.Location = new System.Drawing.Point(100, 114);
			this.chkDG.Name = "chkDG";
			this.chkDG.Size = new System.Drawing.Size(150, 20);
			this.chkDG.TabIndex = 10;
			this.chkDG.Text = "Dangerous goods";
			this.chkDG.CheckedChanged += new System.EventHandler(this.chkDG_CheckedChanged);
			// 
			// grpPickup
			// 
			this.grpPickup.Controls.Add(this.chkPickup);
			this.grpPickup.Controls.Add(this.lblPickDate);
			this.grpPickup.Controls.Add(this.dtpPickDate);
			this.grpPickup.Controls.Add(this.lblEarly);
			this.grpPickup.Controls.Add(this.dtpEarly);
			this.grpPickup.Controls.Add(this.lblLatest);
			this.grpPickup.Controls.Add(this.dtpLatest);
			this.grpPickup.Controls.Add(this.chkLiftGate);
			this.grpPickup.Controls.Add(this.chkHeated);
			this.grpPickup.Controls.Add(this.lblPickContact);
			this.grpPickup.Controls.Add(this.txtPickContact);
			this.grpPickup.Controls.Add(this.lblPickPhone);
			this.grpPickup.Controls.Add(this.txtPickPhone);
			this.grpPickup.Controls.Add(this.lblPickEmail);
			this.grpPickup.Controls.Add(this.txtPickEmail);
			this.grpPickup.Controls.Add(this.lblNotes);
			this.grpPickup.Controls.Add(this.txtNotes1);
			this.grpPickup.Controls.Add(this.txtNotes2);
			this.grpPickup.Enabled = false;
			this.grpPickup.Location = new System.Drawing.Point(394, 374);
			this.grpPickup.Name = "grpPickup";
			this.grpPickup.Size = new System.Drawing.Size(394, 210);
			this.grpPickup.TabIndex = 5;
			this.grpPickup.TabStop = false;
			this.grpPickup.Text = "Pickup";
			// 
			// chkPickup
			// 
			this.chkPickup.Location = new System.Drawing.Point(10, 19);
			this.chkPickup.Name = "chkPickup";
			this.chkPickup.Size = new System.Drawing.Size(150, 20);
			this.chkPickup.TabIndex = 0;
			this.chkPickup.Text = "Request a pickup";
			// 
			// lblPickDate
			// 
			this.lblPickDate.AutoSize = true;
			this.lblPickDate.Location = new System.Drawing.Point(200, 22);
			this.lblPickDate.Name = "lblPickDate";
			this.lblPickDate.TabIndex = 1;
			this.lblPickDate.Text = "Date";
			// 
			// dtpPickDate
			// 
			this.dtpPickDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpPickDate.Location = new System.Drawing.Point(240, 19);
			this.dtpPickDate.Name = "dtpPickDate";
			this.dtpPickDate.Size = new System.Drawing.Size(140, 21);
			this.dtpPickDate.TabIndex = 2;
			// 
			// lblEarly
			// 
			this.lblEarly.AutoSize = true;
			this.lblEarly.Location = new System.Drawing.Point(10, 49);
			this.lblEarly.Name = "lblEarly";
			this.lblEarly.TabIndex = 3;
			this.lblEarly.Text = "Earliest";
			// 
			// dtpEarly
			// 
			this.dtpEarly.CustomFormat = "HH:mm";
			this.dtpEarly.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEarly.ShowUpDown = true;
			this.dtpEarly.ShowCheckBox = true;
			this.dtpEarly.Location = new System.Drawing.Point(100, 46);
			this.dtpEarly.Name = "dtpEarly";
			this.dtpEarly.Size = new System.Drawing.Size(90, 21);
			this.dtpEarly.TabIndex = 4;
			// 
			// lblLatest
			// 
			this.lblLatest.AutoSize = true;
			this.lblLatest.Location = new System.Drawing.Point(240, 49);
			this.lblLatest.Name = "lblLatest";
			this.lblLatest.TabIndex = 5;
			this.lblLatest.Text = "Latest";
			// 
			// dtpLatest
			// 
			this.dtpLatest.CustomFormat = "HH:mm";
			this.dtpLatest.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpLatest.ShowUpDown = true;
			this.dtpLatest.Location = new System.Drawing.Point(290, 46);
			this.dtpLatest.Name = "dtpLatest";
			this.dtpLatest.Size = new System.Drawing.Size(90, 21);
			this.dtpLatest.TabIndex = 6;
			// 
			// chkLiftGate
			// 
			this.chkLiftGate.Location = new System.Drawing.Point(100, 73);
			this.chkLiftGate.Name = "chkLiftGate";
			this.chkLiftGate.Size = new System.Drawing.Size(90, 20);
			this.chkLiftGate.TabIndex = 7;
			this.chkLiftGate.Text = "Lift gate";
			// 
			// chkHeated
			// 
			this.chkHeated.Location = new System.Drawing.Point(200, 73);
			this.chkHeated.Name = "chkHeated";
			this.chkHeated.Size = new System.Drawing.Size(90, 20);
			this.chkHeated.TabIndex = 8;
			this.chkHeated.Text = "Heated";
			// 
			// lblPickContact
			// 
			this.lblPickContact.AutoSize = true;
			this.lblPickContact.Location = new System.Drawing.Point(10, 101);
			this.lblPickContact.Name = "lblPickContact";
			this.lblPickContact.TabIndex = 9;
			this.lblPickContact.Text = "Contact";
			// 
			// txtPickContact
			// 
			this.txtPickContact.Location = new System.Drawing.Point(100, 98);
			this.txtPickContact.Name = "txtPickContact";
			this.txtPickContact.Size = new System.Drawing.Size(120, 21);
			this.txtPickContact.TabIndex = 10;
			// 
			// lblPickPhone
			// 
			this.lblPickPhone.AutoSize = true;
			this.lblPickPhone.Location = new System.Drawing.Point(228, 101);
			this.lblPickPhone.Name = "lblPickPhone";
			this.lblPickPhone.TabIndex = 11;
			this.lblPickPhone.Text = "Phone";
			// 
			// txtPickPhone
			// 
			this.txtPickPhone.Location = new System.Drawing.Point(270, 98);
			this.txtPickPhone.Name = "txtPickPhone";
			this.txtPickPhone.Size = new System.Drawing.Size(110, 21);
			this.txtPickPhone.TabIndex = 12;
			// 
			// lblPickEmail
			// 
			this.lblPickEmail.AutoSize = true;
			this.lblPickEmail.Location = new System.Drawing.Point(10, 128);
			this.lblPickEmail.Name = "lblPickEmail";
			this.lblPickEmail.TabIndex = 13;
			this.lblPickEmail.Text = "Email";
			// 
			// txtPickEmail
			// 
			this.txtPickEmail.Location = new System.Drawing.Point(100, 125);
			this.txtPickEmail.Name = "txtPickEmail";
			this.txtPickEmail.Size = new System.Drawing.Size(280, 21);
			this.txtPickEmail.TabIndex = 14;
			// 
			// lblNotes
			// 
			this.lblNotes.AutoSize = true;
			this.lblNotes.Location = new System.Drawing.Point(10, 155);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.TabIndex = 15;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes1
			// 
			this.txtNotes1.Location = new System.Drawing.Point(100, 152);
			this.txtNotes1.Name = "txtNotes1";
			this.txtNotes1.Size = new System.Drawing.Size(280, 21);
			this.txtNotes1.TabIndex = 16;
			// 
			// txtNotes2
			// 
			this.txtNotes2.Location = new System.Drawing.Point(100, 179);
			this.txtNotes2.Name = "txtNotes2";
			this.txtNotes2.Size = new System.Drawing.Size(280, 21);
			this.txtNotes2.TabIndex = 17;
			// 
			// lblVolumes
			// 
			this.lblVolumes.AutoSize = true;
			this.lblVolumes.Location = new System.Drawing.Point(12, 345);
			this.lblVolumes.Name = "lblVolumes";
			this.lblVolumes.TabIndex = 6;
			this.lblVolumes.Text = "Volumes, one row per skid (inches, lb)";
			// 
			// dgvVolumes
			// 
			this.dgvVolumes.AllowUserToAddRows = false;
			this.dgvVolumes.AllowUserToDeleteRows = false;
			this.dgvVolumes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLength,
            this.colWidth,
            this.colHeight,
            this.colVolWeight});
			this.dgvVolumes.Location = new System.Drawing.Point(12, 362);
			this.dgvVolumes.Name = "dgvVolumes";
			this.dgvVolumes.Size = new System.Drawing.Size(370, 110);
			this.dgvVolumes.TabIndex = 7;
			// 
			// lblClaims
			// 
			this.lblClaims.AutoSize = true;
			this.lblClaims.Location = new System.Drawing.Point(12, 480);
			this.lblClaims.Name = "lblClaims";
			this.lblClaims.TabIndex = 8;
			this.lblClaims.Text = "Claims";
			// 
			// dgvClaims
			// 
			this.dgvClaims.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colClaimNo,
            this.colVendorRA});
			this.dgvClaims.Location = new System.Drawing.Point(12, 497);
			this.dgvClaims.Name = "dgvClaims";
			this.dgvClaims.Size = new System.Drawing.Size(370, 87);
			this.dgvClaims.TabIndex = 9;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(12, 590);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 10;
			this.btnNew.Text = "&New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(93, 590);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblFindBOL
			// 
			this.lblFindBOL.AutoSize = true;
			this.lblFindBOL.Location = new System.Drawing.Point(394, 595);
			this.lblFindBOL.Name = "lblFindBOL";
			this.lblFindBOL.TabIndex = 12;
			this.lblFindBOL.Text = "BOL No.";
			// 
			// txtFindBOL
			// 
			this.txtFindBOL.Location = new System.Drawing.Point(450, 591);
			this.txtFindBOL.Name = "txtFindBOL";
			this.txtFindBOL.Size = new System.Drawing.Size(120, 21);
			this.txtFindBOL.TabIndex = 13;
			// 
			// btnCancelShip
			// 
			this.btnCancelShip.Location = new System.Drawing.Point(578, 590);
			this.btnCancelShip.Name = "btnCancelShip";
			this.btnCancelShip.Size = new System.Drawing.Size(100, 23);
			this.btnCancelShip.TabIndex = 14;
			this.btnCancelShip.Text = "Cancel BOL";
			this.btnCancelShip.Click += new System.EventHandler(this.btnCancelShip_Click);
			// 
			// btnPickStatus
			// 
			this.btnPickStatus.Location = new System.Drawing.Point(684, 590);
			this.btnPickStatus.Name = "btnPickStatus";
			this.btnPickStatus.Size = new System.Drawing.Size(104, 23);
			this.btnPickStatus.TabIndex = 15;
			this.btnPickStatus.Text = "Pickup Status";
			this.btnPickStatus.Click += new System.EventHandler(this.btnPickStatus_Click);
			// 
			// colLength
			// 
			this.colLength.HeaderText = "Length";
			this.colLength.Name = "colLength";
			this.colLength.Width = 75;
			// 
			// colWidth
			// 
			this.colWidth.HeaderText = "Width";
			this.colWidth.Name = "colWidth";
			this.colWidth.Width = 75;
			// 
			// colHeight
			// 
			this.colHeight.HeaderText = "Height";
			this.colHeight.Name = "colHeight";
			this.colHeight.Width = 75;
			// 
			// colVolWeight
			// 
			this.colVolWeight.HeaderText = "Weight";
			this.colVolWeight.Name = "colVolWeight";
			this.colVolWeight.Width = 75;
			// 
			// colClaimNo
			// 
			this.colClaimNo.HeaderText = "Claim No.";
			this.colClaimNo.Name = "colClaimNo";
			this.colClaimNo.Width = 150;
			// 
			// colVendorRA
			// 
			this.colVendorRA.HeaderText = "Vendor RA";
			this.colVendorRA.Name = "colVendorRA";
			this.colVendorRA.Width = 150;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 625);
			this.Controls.Add(this.btnPickStatus);
			this.Controls.Add(this.btnCancelShip);
			this.Controls.Add(this.txtFindBOL);
			this.Controls.Add(this.lblFindBOL);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.dgvClaims);
			this.Controls.Add(this.lblClaims);
			this.Controls.Add(this.dgvVolumes);
			this.Controls.Add(this.lblVolumes);
			this.Controls.Add(this.grpPickup);
			this.Controls.Add(this.grpGoods);
			this.Controls.Add(this.grpBill);
			this.Controls.Add(this.grpShipment);
			this.Controls.Add(this.grpShipTo);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WelvaVel";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Shown += new System.EventHandler(this.frmMain_Shown);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.grpShipTo.ResumeLayout(false);
			this.grpShipTo.PerformLayout();
			this.grpShipment.ResumeLayout(false);
			this.grpShipment.PerformLayout();
			this.grpBill.ResumeLayout(false);
			this.grpBill.PerformLayout();
			this.grpGoods.ResumeLayout(false);
			this.grpGoods.PerformLayout();
			this.grpPickup.ResumeLayout(false);
			this.grpPickup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvVolumes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvClaims)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuCarriers;
        private System.Windows.Forms.ToolStripMenuItem mnuMessages;
        private System.Windows.Forms.ToolStripMenuItem mnuSurvey;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.GroupBox grpShipTo;
        private System.Windows.Forms.Label lblCompName;
        public System.Windows.Forms.ComboBox cboCompName;
        private System.Windows.Forms.Label lblAddress;
        public System.Windows.Forms.TextBox txtAddr1;
        public System.Windows.Forms.TextBox txtAddr2;
        public System.Windows.Forms.TextBox txtAddr3;
        private System.Windows.Forms.Label lblCity;
        public System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblProvince;
        public System.Windows.Forms.TextBox txtProvince;
        private System.Windows.Forms.Label lblPostal;
        public System.Windows.Forms.TextBox txtPostal;
        private System.Windows.Forms.Label lblCountry;
        public System.Windows.Forms.ComboBox cboCountry;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.GroupBox grpShipment;
        private System.Windows.Forms.Label lblBOL;
        private System.Windows.Forms.TextBox txtBOL;
        private System.Windows.Forms.Label lblShipDate;
        private System.Windows.Forms.TextBox txtShipDate;
        private System.Windows.Forms.Label lblCarBOL;
        private System.Windows.Forms.TextBox txtCarBOL;
        private System.Windows.Forms.GroupBox grpBill;
        private System.Windows.Forms.RadioButton rbPRE;
        private System.Windows.Forms.RadioButton rbCOL;
        private System.Windows.Forms.RadioButton rbTPB;
        private System.Windows.Forms.Label lblBillOpt;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.ComboBox cboCarrier;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label lblCube;
        private System.Windows.Forms.TextBox txtCube;
        private System.Windows.Forms.Label lblMinWeight;
        private System.Windows.Forms.TextBox txtMinWeight;
        private System.Windows.Forms.GroupBox grpGoods;
        private System.Windows.Forms.Label lblPieces;
        private System.Windows.Forms.TextBox txtPieces;
        private System.Windows.Forms.Label lblSkids;
        private System.Windows.Forms.TextBox txtSkids;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblDeclVal;
        private System.Windows.Forms.TextBox txtDeclVal;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkDG;
        private System.Windows.Forms.GroupBox grpPickup;
        private System.Windows.Forms.CheckBox chkPickup;
        private System.Windows.Forms.Label lblPickDate;
        private System.Windows.Forms.DateTimePicker dtpPickDate;
        private System.Windows.Forms.Label lblEarly;
        private System.Windows.Forms.DateTimePicker dtpEarly;
        private System.Windows.Forms.Label lblLatest;
        private System.Windows.Forms.DateTimePicker dtpLatest;
        private System.Windows.Forms.CheckBox chkLiftGate;
        private System.Windows.Forms.CheckBox chkHeated;
        private System.Windows.Forms.Label lblPickContact;
        private System.Windows.Forms.TextBox txtPickContact;
        private System.Windows.Forms.Label lblPickPhone;
        private System.Windows.Forms.TextBox txtPickPhone;
        private System.Windows.Forms.Label lblPickEmail;
        private System.Windows.Forms.TextBox txtPickEmail;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes1;
        private System.Windows.Forms.TextBox txtNotes2;
        private System.Windows.Forms.Label lblVolumes;
        private System.Windows.Forms.DataGridView dgvVolumes;
        private System.Windows.Forms.Label lblClaims;
        private System.Windows.Forms.DataGridView dgvClaims;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblFindBOL;
        private System.Windows.Forms.TextBox txtFindBOL;
        private System.Windows.Forms.Button btnCancelShip;
        private System.Windows.Forms.Button btnPickStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClaimNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVendorRA;
    }
}
