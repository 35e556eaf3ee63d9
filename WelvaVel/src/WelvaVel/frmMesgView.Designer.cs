namespace WelvaVel
{
    partial class frmMesgView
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMesgView));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.listMailType = new System.Windows.Forms.ListView();
			this.columnInbox = new System.Windows.Forms.ColumnHeader();
			this.columnSentItems = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.lstView = new System.Windows.Forms.ListView();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colFrom = new System.Windows.Forms.ColumnHeader();
			this.colSubject = new System.Windows.Forms.ColumnHeader();
			this.lblSubject = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblSubject2 = new System.Windows.Forms.Label();
			this.lblFrom2 = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.btnSendReceive = new System.Windows.Forms.ToolStripButton();
			this.btnNew = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.tmrMain = new System.Windows.Forms.Timer(this.components);
			this.btnReply = new System.Windows.Forms.ToolStripButton();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.splitContainer.Panel1.Controls.Add(this.listMailType);
			this.splitContainer.Panel1.Controls.Add(this.lstView);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer.Panel2.Controls.Add(this.lblSubject);
			this.splitContainer.Panel2.Controls.Add(this.lblFrom);
			this.splitContainer.Panel2.Controls.Add(this.lblSubject2);
			this.splitContainer.Panel2.Controls.Add(this.lblFrom2);
			this.splitContainer.Panel2.Controls.Add(this.txtMessage);
			this.splitContainer.TabStop = false;
			// 
			// listMailType
			// 
			this.listMailType.Activation = System.Windows.Forms.ItemActivation.OneClick;
			resources.ApplyResources(this.listMailType, "listMailType");
			this.listMailType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnInbox,
            this.columnSentItems});
			this.listMailType.HideSelection = false;
			this.listMailType.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listMailType.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listMailType.Items1")))});
			this.listMailType.LargeImageList = this.imageList;
			this.listMailType.MultiSelect = false;
			this.listMailType.Name = "listMailType";
			this.listMailType.UseCompatibleStateImageBehavior = false;
			this.listMailType.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listMailType_ItemSelectionChanged);
			// 
			// columnInbox
			// 
			resources.ApplyResources(this.columnInbox, "columnInbox");
			// 
			// columnSentItems
			// 
			resources.ApplyResources(this.columnSentItems, "columnSentItems");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "MAIL16B.ICO");
			this.imageList.Images.SetKeyName(1, "MAIL10.ICO");
			// 
			// lstView
			// 
			resources.ApplyResources(this.lstView, "lstView");
			this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colFrom,
            this.colSubject});
			this.lstView.FullRowSelect = true;
			this.lstView.HideSelection = false;
			this.lstView.MultiSelect = false;
			this.lstView.Name = "lstView";
			this.lstView.UseCompatibleStateImageBehavior = false;
			this.lstView.View = System.Windows.Forms.View.Details;
			this.lstView.SelectedIndexChanged += new System.EventHandler(this.lstView_SelectedIndexChanged);
			this.lstView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstView_KeyDown);
			// 
			// colDate
			// 
			resources.ApplyResources(this.colDate, "colDate");
			// 
			// colFrom
			// 
			resources.ApplyResources(this.colFrom, "colFrom");
			// 
			// colSubject
			// 
			resources.ApplyResources(this.colSubject, "colSubject");
			// 
			// lblSubject
			// 
			resources.ApplyResources(this.lblSubject, "lblSubject");
			this.lblSubject.Name = "lblSubject";
			// 
			// lblFrom
			// 
			resources.ApplyResources(this.lblFrom, "lblFrom");
			this.lblFrom.Name = "lblFrom";
			// 
			// lblSubject2
			// 
			resources.ApplyResources(this.lblSubject2, "lblSubject2");
			this.lblSubject2.Name = "lblSubject2";
			// 
			// lblFrom2
			// 
			resources.ApplyResources(this.lblFrom2, "lblFrom2");
			this.lblFrom2.Name = "lblFrom2";
			// 
			// txtMessage
			// 
			this.txtMessage.AcceptsReturn = true;
			resources.ApplyResources(this.txtMessage, "txtMessage");
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.TabStop = false;
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSendReceive,
            this.btnNew,
            this.btnPrint,
            this.btnReply});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// btnSendReceive
			// 
			resources.ApplyResources(this.btnSendReceive, "btnSendReceive");
			this.btnSendReceive.Name = "btnSendReceive";
			this.btnSendReceive.Click += new System.EventHandler(this.btnSendReceive_Click);
			// 
			// btnNew
			// 
			resources.ApplyResources(this.btnNew, "btnNew");
			this.btnNew.Name = "btnNew";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.DoubleClick += new System.EventHandler(this.statusStrip_DoubleClick);
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// tmrMain
			// 
			this.tmrMain.Interval = 2000;
			this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
			// 
			// btnReply
			// 
			resources.ApplyResources(this.btnReply, "btnReply");
			this.btnReply.Name = "btnReply";
			this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
			// 
			// frmMesgView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.splitContainer);
			this.MinimizeBox = false;
			this.Name = "frmMesgView";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmMesgView_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMesgView_FormClosed);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListView lstView;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colFrom;
        private System.Windows.Forms.ColumnHeader colSubject;
        private System.Windows.Forms.Label lblFrom2;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label lblSubject2;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.ListView listMailType;
        private System.Windows.Forms.ColumnHeader columnInbox;
        private System.Windows.Forms.ColumnHeader columnSentItems;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnSendReceive;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.ToolStripButton btnReply;
    }
}
