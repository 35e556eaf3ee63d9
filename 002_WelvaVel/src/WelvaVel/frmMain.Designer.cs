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
			this.menuStrip.SuspendLayout();
			this.grpShipTo.SuspendLayout();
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
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 560);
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
    }
}
