namespace NorleRio
{
    partial class frmSurvey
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurvey));
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblRespondBy = new System.Windows.Forms.Label();
            this.pnlSurvey = new System.Windows.Forms.Panel();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.chkExcludeMe = new System.Windows.Forms.CheckBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.AccessibleDescription = null;
            this.lblHeading.AccessibleName = null;
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.Name = "lblHeading";
            // 
            // lblRespondBy
            // 
            this.lblRespondBy.AccessibleDescription = null;
            this.lblRespondBy.AccessibleName = null;
            resources.ApplyResources(this.lblRespondBy, "lblRespondBy");
            this.lblRespondBy.Name = "lblRespondBy";
            // 
            // pnlSurvey
            // 
            this.pnlSurvey.AccessibleDescription = null;
            this.pnlSurvey.AccessibleName = null;
            resources.ApplyResources(this.pnlSurvey, "pnlSurvey");
            this.pnlSurvey.BackgroundImage = null;
            this.pnlSurvey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSurvey.Font = null;
            this.pnlSurvey.Name = "pnlSurvey";
            // 
            // txtComments
            // 
            this.txtComments.AccessibleDescription = null;
            this.txtComments.AccessibleName = null;
            resources.ApplyResources(this.txtComments, "txtComments");
            this.txtComments.BackgroundImage = null;
            this.txtComments.Font = null;
            this.txtComments.Name = "txtComments";
            // 
            // lblComments
            // 
            this.lblComments.AccessibleDescription = null;
            this.lblComments.AccessibleName = null;
            resources.ApplyResources(this.lblComments, "lblComments");
            this.lblComments.Font = null;
            this.lblComments.Name = "lblComments";
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            this.lblName.Name = "lblName";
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
            // chkExcludeMe
            // 
            this.chkExcludeMe.AccessibleDescription = null;
            this.chkExcludeMe.AccessibleName = null;
            resources.ApplyResources(this.chkExcludeMe, "chkExcludeMe");
            this.chkExcludeMe.BackgroundImage = null;
            this.chkExcludeMe.Font = null;
            this.chkExcludeMe.Name = "chkExcludeMe";
            this.chkExcludeMe.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.AccessibleDescription = null;
            this.btnSubmit.AccessibleName = null;
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.BackgroundImage = null;
            this.btnSubmit.Font = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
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
            // frmSurvey
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.chkExcludeMe);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.pnlSurvey);
            this.Controls.Add(this.lblRespondBy);
            this.Controls.Add(this.lblHeading);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSurvey";
            this.Load += new System.EventHandler(this.frmSurvey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblRespondBy;
        private System.Windows.Forms.Panel pnlSurvey;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkExcludeMe;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
