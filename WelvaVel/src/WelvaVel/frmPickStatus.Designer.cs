namespace WelvaVel
{
    partial class frmPickStatus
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
			this.lblBOLNo = new System.Windows.Forms.Label();
			this.dtpReqDate = new System.Windows.Forms.DateTimePicker();
			this.lblReqDate = new System.Windows.Forms.Label();
			this.txtBOLNo = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.lblCarrier = new System.Windows.Forms.Label();
			this.txtCarrier = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpConfirmation = new System.Windows.Forms.GroupBox();
			this.dtpConf = new System.Windows.Forms.DateTimePicker();
			this.lblPickDateConfirmed = new System.Windows.Forms.Label();
			this.txtConfirmation = new System.Windows.Forms.TextBox();
			this.lblConfirmation = new System.Windows.Forms.Label();
			this.grpConfirmation.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblBOLNo
			// 
			this.lblBOLNo.AutoSize = true;
			this.lblBOLNo.Location = new System.Drawing.Point(17, 15);
			this.lblBOLNo.Name = "lblBOLNo";
			this.lblBOLNo.Size = new System.Drawing.Size(68, 13);
			this.lblBOLNo.TabIndex = 0;
			this.lblBOLNo.Text = "BOL Number";
			// 
			// dtpReqDate
			// 
			this.dtpReqDate.Location = new System.Drawing.Point(155, 64);
			this.dtpReqDate.Name = "dtpReqDate";
			this.dtpReqDate.Size = new System.Drawing.Size(200, 20);
			this.dtpReqDate.TabIndex = 3;
			this.dtpReqDate.TabStop = false;
			// 
			// lblReqDate
			// 
			this.lblReqDate.AutoSize = true;
			this.lblReqDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblReqDate.Location = new System.Drawing.Point(17, 68);
			this.lblReqDate.Name = "lblReqDate";
			this.lblReqDate.Size = new System.Drawing.Size(121, 13);
			this.lblReqDate.TabIndex = 2;
			this.lblReqDate.Text = "Pickup Date Requested";
			// 
			// txtBOLNo
			// 
			this.txtBOLNo.Location = new System.Drawing.Point(155, 12);
			this.txtBOLNo.Name = "txtBOLNo";
			this.txtBOLNo.Size = new System.Drawing.Size(199, 20);
			this.txtBOLNo.TabIndex = 4;
			this.txtBOLNo.TabStop = false;
			this.txtBOLNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBOLNo_KeyPress);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(17, 93);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(37, 13);
			this.lblStatus.TabIndex = 5;
			this.lblStatus.Text = "Status";
			// 
			// txtStatus
			// 
			this.txtStatus.Location = new System.Drawing.Point(155, 90);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Size = new System.Drawing.Size(147, 20);
			this.txtStatus.TabIndex = 6;
			this.txtStatus.TabStop = false;
			this.txtStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBOLNo_KeyPress);
			// 
			// lblCarrier
			// 
			this.lblCarrier.AutoSize = true;
			this.lblCarrier.Location = new System.Drawing.Point(17, 41);
			this.lblCarrier.Name = "lblCarrier";
			this.lblCarrier.Size = new System.Drawing.Size(37, 13);
			this.lblCarrier.TabIndex = 9;
			this.lblCarrier.Text = "Carrier";
			// 
			// txtCarrier
			// 
			this.txtCarrier.Location = new System.Drawing.Point(155, 38);
			this.txtCarrier.Name = "txtCarrier";
			this.txtCarrier.Size = new System.Drawing.Size(199, 20);
			this.txtCarrier.TabIndex = 10;
			this.txtCarrier.TabStop = false;
			this.txtCarrier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBOLNo_KeyPress);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOk.Location = new System.Drawing.Point(303, 241);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// grpConfirmation
			// 
			this.grpConfirmation.Controls.Add(this.dtpConf);
			this.grpConfirmation.Controls.Add(this.lblPickDateConfirmed);
			this.grpConfirmation.Controls.Add(this.txtConfirmation);
			this.grpConfirmation.Controls.Add(this.lblConfirmation);
			this.grpConfirmation.Location = new System.Drawing.Point(12, 116);
			this.grpConfirmation.Name = "grpConfirmation";
			this.grpConfirmation.Size = new System.Drawing.Size(366, 104);
			this.grpConfirmation.TabIndex = 14;
			this.grpConfirmation.TabStop = false;
			this.grpConfirmation.Text = " Confirmation ";
			this.grpConfirmation.Visible = false;
			// 
			// dtpConf
			// 
			this.dtpConf.Location = new System.Drawing.Point(143, 60);
			this.dtpConf.Name = "dtpConf";
			this.dtpConf.Size = new System.Drawing.Size(200, 20);
			this.dtpConf.TabIndex = 16;
			this.dtpConf.TabStop = false;
			// 
			// lblPickDateConfirmed
			// 
			this.lblPickDateConfirmed.AutoSize = true;
			this.lblPickDateConfirmed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPickDateConfirmed.Location = new System.Drawing.Point(14, 64);
			this.lblPickDateConfirmed.Name = "lblPickDateConfirmed";
			this.lblPickDateConfirmed.Size = new System.Drawing.Size(30, 13);
			this.lblPickDateConfirmed.TabIndex = 15;
			this.lblPickDateConfirmed.Text = "Date";
			// 
			// txtConfirmation
			// 
			this.txtConfirmation.Location = new System.Drawing.Point(143, 25);
			this.txtConfirmation.Name = "txtConfirmation";
			this.txtConfirmation.Size = new System.Drawing.Size(199, 20);
			this.txtConfirmation.TabIndex = 14;
			this.txtConfirmation.TabStop = false;
			this.txtConfirmation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBOLNo_KeyPress);
			// 
			// lblConfirmation
			// 
			this.lblConfirmation.AutoSize = true;
			this.lblConfirmation.Location = new System.Drawing.Point(14, 28);
			this.lblConfirmation.Name = "lblConfirmation";
			this.lblConfirmation.Size = new System.Drawing.Size(44, 13);
			this.lblConfirmation.TabIndex = 13;
			this.lblConfirmation.Text = "Number";
			// 
			// frmPickStatus
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(392, 278);
			this.ControlBox = false;
			this.Controls.Add(this.grpConfirmation);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtCarrier);
			this.Controls.Add(this.lblCarrier);
			this.Controls.Add(this.txtStatus);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.txtBOLNo);
			this.Controls.Add(this.dtpReqDate);
			this.Controls.Add(this.lblReqDate);
			this.Controls.Add(this.lblBOLNo);
			this.Name = "frmPickStatus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Electronic Pickup Status";
			this.Load += new System.EventHandler(this.frmPickStatus_Load);
			this.grpConfirmation.ResumeLayout(false);
			this.grpConfirmation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBOLNo;
        public System.Windows.Forms.DateTimePicker dtpReqDate;
        private System.Windows.Forms.Label lblReqDate;
        private System.Windows.Forms.TextBox txtBOLNo;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.TextBox txtCarrier;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grpConfirmation;
        public System.Windows.Forms.DateTimePicker dtpConf;
        private System.Windows.Forms.Label lblPickDateConfirmed;
        private System.Windows.Forms.TextBox txtConfirmation;
        private System.Windows.Forms.Label lblConfirmation;
    }
}
