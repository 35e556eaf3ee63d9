/*
 * Shows the rows of the prepaid and collect tables in two list views on separate tabs, and lets
 * the user add, edit or delete a row in the table of the selected tab. RefreshList reloads both
 * lists from the "mainconn" connection and adds pickup, email and factor values from
 * Global.LoadCarrier by carrier name. It also fills cboName with names from both tables and copies
 * them into carrierObjects. AddUpdate opens a frmCarEdit dialog seeded with custObjects and
 * carrierObjects, writes the table columns through SqlHelper and the remaining carrier fields
 * through Global.SaveCarrier, then reloads. Load restores the form size and column widths from
 * settings, and FormClosed writes them back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NorleRio;               // SqlStmt, MyAppSettings, SqlHelper

namespace WelvaVel
{
    public class frmCarrier : System.Windows.Forms.Form
    {
        /// <summary>
        /// Customer entries offered in the edit dialog's customer combo; nothing in this class
        /// fills it, so the opener sets it before Add or Edit is used.
        /// </summary>
        public object[] custObjects;
        /// <summary>
        /// Copy of cboName's items taken at the end of each RefreshList, holding prepaid and
        /// collect names, and handed to the edit dialog's name combo.
        /// </summary>
        object[] carrierObjects;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPrepaid;
        private System.Windows.Forms.ListView listPrepaid;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnAccount;
        private System.Windows.Forms.TabPage tabCollect;
        private System.Windows.Forms.ColumnHeader columnDescr;
        private System.Windows.Forms.ColumnHeader columnEmail;
        private System.Windows.Forms.ColumnHeader columnFactor;
        private System.Windows.Forms.ListView listCollect;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnCustomer;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ColumnHeader columnPickFlag;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ComboBox cboName;

        public frmCarrier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds both lists, reusing one SqlStmt for both queries; each item's Tag holds the row
        /// id that edit and delete use in their WHERE id clause.
        /// </summary>
        private void RefreshList()
        {
            SqlStmt sql = new SqlStmt("mainconn");
            bool more;

            // DoSQL reports whether a first row exists and dbSkip whether another follows, so an
            // empty table leaves its list empty.
            more = sql.DoSQL("SELECT * FROM prepaid ORDER BY name");

            listPrepaid.Items.Clear();
            cboName.Items.Clear();
            while (more) {
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = sql.ifetch("id");
                lvi.Text = sql.fetch("name");
                Global.MyAdd(cboName.Items, sql.fetch("name"));
                lvi.SubItems.Add(sql.fetch("account"));
                lvi.SubItems.Add(sql.fetch("description"));
                // For prepaid rows, pickup, email and cube factor come from the saved carrier
                // settings looked up by name, not from table columns.
                Carrier car = Global.LoadCarrier(sql.fetch("name"));
                lvi.SubItems.Add(Global.YesOrNo(car.Pickup));
                lvi.SubItems.Add(car.Email);
                lvi.SubItems.Add(car.CubeFactor.ToString());
                listPrepaid.Items.Add(lvi);
                more = sql.dbSkip();
            }

            more = sql.DoSQL("SELECT * FROM collect ORDER BY name");

            listCollect.Items.Clear();
            while (more) {
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = sql.ifetch("id");
                lvi.Text = sql.fetch("name");
                Global.MyAdd(cboName.Items, sql.fetch("name"));
                // Shows the customer's company name, looked up in the customer table by this row's
                // cust_id.
                lvi.SubItems.Add(Global.GetColumn("customer", "comp_name", 
                    "cust_id", sql.fetch("cust_id")));
                lvi.SubItems.Add(sql.fetch("account"));
                lvi.SubItems.Add(sql.fetch("description"));
                Carrier car = Global.LoadCarrier(sql.fetch("name"));
                lvi.SubItems.Add(Global.YesOrNo(car.Pickup));
                lvi.SubItems.Add(car.Email);
                // Unlike the prepaid list, the collect cube factor is read from the table's
                // cube_fact column; the text plus six subitems fill the seven designer columns in
                // order.
                lvi.SubItems.Add(sql.fetch("cube_fact"));
                listCollect.Items.Add(lvi);
                more = sql.dbSkip();
            }

            // Taken after both loops, so the snapshot holds names from both tables.
            carrierObjects = new object[cboName.Items.Count];
            cboName.Items.CopyTo(carrierObjects, 0);

            sql.Close();
        }

        private void frmCarrier_Load(
            object sender,
            EventArgs e)
        {
            Global.GetColumnWidths(listPrepaid, NorleRio.MyAppSettings.Default.PrepaidWidth);
            Global.GetColumnWidths(listCollect, NorleRio.MyAppSettings.Default.CollectWidth);

            // The size is restored before CenterForm so that centering uses the restored
            // dimensions.
            this.Height = NorleRio.MyAppSettings.Default.CarrierScreenH;
            this.Width  = NorleRio.MyAppSettings.Default.CarrierScreenW;

            Global.CenterForm(this);
            RefreshList();
        }

        private void frmCarrier_FormClosed(
            object sender, 
            FormClosedEventArgs e)
        {
            NorleRio.MyAppSettings.Default.CarrierScreenW = this.Width;
            NorleRio.MyAppSettings.Default.CarrierScreenH = this.Height;

            Global.SetColumnWidths(listPrepaid, "PrepaidWidth");
            Global.SetColumnWidths(listCollect, "CollectWidth");
        }

        /// <summary>
        /// addFlag true inserts a new row, false updates the selected one; tab index 0 means
        /// prepaid and any other index means collect, and an edit with no selection does nothing.
        /// </summary>
        private void AddUpdate(bool addFlag)
        {
            ListView view;
            string tbl, where = "";

            if (tabControl.SelectedIndex == 0) {
                tbl = "prepaid";
                view = listPrepaid;
            } else {
                tbl = "collect";
                view = listCollect;
            }

            if (view.SelectedItems.Count > 0 || addFlag) {
                SqlStmt sql = new SqlStmt("mainconn");
                frmCarEdit ed = new frmCarEdit();

                ed.addFlag = addFlag;
                ed.cboCustId.Items.AddRange(custObjects);
                ed.cboName.Items.AddRange(carrierObjects);

                // Prepaid rows have no customer, so those fields are hidden and the default
                // checkbox is shown; collect hides the default checkbox.
                if (tbl == "prepaid") {
                    ed.cboCustId.Visible = false;
                    ed.lblCustomer.Visible = false;
                    ed.chkDefault.Visible = true;
                } else {
                    ed.chkDefault.Visible = false;
                }

                ed.table = tbl;
                // When editing, the name is locked and the WHERE clause built from the item's Tag
                // id is used both to load the row and later for the update command; for an add it
                // stays empty.
                if (!addFlag) {
                    ed.cboName.Enabled = false;
                    where = "WHERE id = " + 
                        view.SelectedItems[0].Tag.ToString();

                    sql.DoSQL("SELECT * FROM " + tbl + " " + where);
                    ed.cboName.Text = sql.fetch("name");

                    if (tbl == "collect") {
                        ed.cboCustId.Text = sql.fetch("cust_id");
                        ed.txtFactor.Text = sql.fetch("cube_fact");
                        ed.txtMinWeight.Text = sql.fetch("min_weight");
                    } else
                        ed.chkDefault.Checked = sql.tfetch("defaultcarrier");

                    ed.txtAccount.Text = sql.fetch("account");
                    ed.txtDescription.Text = sql.fetch("description");

                    ed.chkPickup.Checked = sql.tfetch("pickup");

                    ed.txtEmail.Text = sql.fetch("email");
                    // Set for both tables, so for collect it writes the same cube_fact value
                    // again.
                    ed.txtFactor.Text = sql.fetch("cube_fact");

                    // Called only after every field has been filled from the row.
                    ed.RefreshFactors();
                }

                if (ed.ShowDialog() == DialogResult.OK) {
                    SqlHelper hlp = new SqlHelper();

                    hlp.Add("name", ed.cboName.Text);
                    if (tbl == "collect") {
                        hlp.Add("cust_id", ed.cboCustId.Text);
                        hlp.Add("min_weight", Global.ToInt32(ed.txtMinWeight.Text));
                        hlp.Add("cube_fact", Global.ToDouble(ed.txtFactor.Text));
                    } else {
                        // Clears the flag on every prepaid row before this row's value is written,
                        // so after saving a checked default this row is the only one with the flag
                        // set.
                        if (ed.chkDefault.Checked) {
                            sql.DoSQL("UPDATE prepaid SET defaultcarrier = 0");
                        }
                        hlp.Add("defaultcarrier", ed.chkDefault.Checked);
                    }

                    hlp.Add("account", ed.txtAccount.Text);
                    hlp.Add("description", ed.txtDescription.Text);

                    // BuildCmd receives addFlag and the WHERE clause; for an add the clause is
                    // empty.
                    string cmd = hlp.BuildCmd(tbl, addFlag, where);
                    sql.DoSQL(cmd);

                    // Pickup, email, minimum weight and cube factor are stored through SaveCarrier
                    // rather than the table, with a flag telling whether the carrier is prepaid.
                    Carrier c = new Carrier();
                    c.Name = ed.cboName.Text;
                    c.Pickup = ed.chkPickup.Checked;
                    c.Email = ed.txtEmail.Text;
                    c.MinWeight = Global.ToInt32(ed.txtMinWeight.Text);
                    c.CubeFactor = Global.ToDouble(ed.txtFactor.Text);
                    Global.SaveCarrier(c, tbl == "prepaid");
                }
                // Runs whether the dialog was accepted or cancelled, so the lists are reloaded
                // either way.
                ed.Dispose();
                sql.Close();

                RefreshList();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            AddUpdate(false);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddUpdate(true);
        }

        /// <summary>
        /// Asks for confirmation only when a row is selected, then deletes it by its Tag id from
        /// the table of the current tab and reloads.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ListView view;
            string tbl;

            if (tabControl.SelectedIndex == 0) {
                tbl = "prepaid";
                view = listPrepaid;
            } 
		    else {
                tbl = "collect";
                view = listCollect;
            }

            if (view.SelectedItems.Count > 0 && 
                MessageBox.Show( Properties.Resources.msgDeleteCarrier, 
                Properties.Resources.msgDeleteCarrierTitle,
                MessageBoxButtons.YesNo) ==
                DialogResult.Yes) {
                SqlStmt sql = new SqlStmt("mainconn");
                sql.DoSQL("DELETE FROM " + tbl + " WHERE id = " +
                    view.SelectedItems[0].Tag.ToString());
                sql.Close();
                RefreshList();
            }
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCarrier));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPrepaid = new System.Windows.Forms.TabPage();
			this.listPrepaid = new System.Windows.Forms.ListView();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnAccount = new System.Windows.Forms.ColumnHeader();
			this.columnDescr = new System.Windows.Forms.ColumnHeader();
			this.columnPickFlag = new System.Windows.Forms.ColumnHeader();
			this.columnEmail = new System.Windows.Forms.ColumnHeader();
			this.columnFactor = new System.Windows.Forms.ColumnHeader();
			this.tabCollect = new System.Windows.Forms.TabPage();
			this.listCollect = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnCustomer = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.cboName = new System.Windows.Forms.ComboBox();
			this.tabControl.SuspendLayout();
			this.tabPrepaid.SuspendLayout();
			this.tabCollect.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackgroundImage = null;
			this.tabControl.Controls.Add(this.tabPrepaid);
			this.tabControl.Controls.Add(this.tabCollect);
			this.tabControl.Font = null;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPrepaid
			// 
			this.tabPrepaid.AccessibleDescription = null;
			this.tabPrepaid.AccessibleName = null;
			resources.ApplyResources(this.tabPrepaid, "tabPrepaid");
			this.tabPrepaid.BackgroundImage = null;
			this.tabPrepaid.Controls.Add(this.listPrepaid);
			this.tabPrepaid.Font = null;
			this.tabPrepaid.Name = "tabPrepaid";
			this.tabPrepaid.UseVisualStyleBackColor = true;
			// 
			// listPrepaid
			// 
			this.listPrepaid.AccessibleDescription = null;
			this.listPrepaid.AccessibleName = null;
			this.listPrepaid.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			resources.ApplyResources(this.listPrepaid, "listPrepaid");
			this.listPrepaid.BackgroundImage = null;
			this.listPrepaid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnAccount,
            this.columnDescr,
            this.columnPickFlag,
            this.columnEmail,
            this.columnFactor});
			this.listPrepaid.Font = null;
			this.listPrepaid.FullRowSelect = true;
			this.listPrepaid.MultiSelect = false;
			this.listPrepaid.Name = "listPrepaid";
			this.listPrepaid.UseCompatibleStateImageBehavior = false;
			this.listPrepaid.View = System.Windows.Forms.View.Details;
			this.listPrepaid.ItemActivate += new System.EventHandler(this.btnEdit_Click);
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnAccount
			// 
			resources.ApplyResources(this.columnAccount, "columnAccount");
			// 
			// columnDescr
			// 
			resources.ApplyResources(this.columnDescr, "columnDescr");
			// 
			// columnPickFlag
			// 
			resources.ApplyResources(this.columnPickFlag, "columnPickFlag");
			// 
			// columnEmail
			// 
			resources.ApplyResources(this.columnEmail, "columnEmail");
			// 
			// columnFactor
			// 
			resources.ApplyResources(this.columnFactor, "columnFactor");
			// 
			// tabCollect
			// 
			this.tabCollect.AccessibleDescription = null;
			this.tabCollect.AccessibleName = null;
			resources.ApplyResources(this.tabCollect, "tabCollect");
			this.tabCollect.BackgroundImage = null;
			this.tabCollect.Controls.Add(this.listCollect);
			this.tabCollect.Font = null;
			this.tabCollect.Name = "tabCollect";
			this.tabCollect.UseVisualStyleBackColor = true;
			// 
			// listCollect
			// 
			this.listCollect.AccessibleDescription = null;
			this.listCollect.AccessibleName = null;
			this.listCollect.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			resources.ApplyResources(this.listCollect, "listCollect");
			this.listCollect.BackgroundImage = null;
			this.listCollect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnCustomer,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader5});
			this.listCollect.Font = null;
			this.listCollect.FullRowSelect = true;
			this.listCollect.MultiSelect = false;
			this.listCollect.Name = "listCollect";
			this.listCollect.UseCompatibleStateImageBehavior = false;
			this.listCollect.View = System.Windows.Forms.View.Details;
			this.listCollect.ItemActivate += new System.EventHandler(this.btnEdit_Click);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnCustomer
			// 
			resources.ApplyResources(this.columnCustomer, "columnCustomer");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = null;
			this.btnAdd.AccessibleName = null;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.BackgroundImage = null;
			this.btnAdd.Font = null;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = null;
			this.btnDelete.AccessibleName = null;
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.BackgroundImage = null;
			this.btnDelete.Font = null;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = null;
			this.btnEdit.AccessibleName = null;
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.BackgroundImage = null;
			this.btnEdit.Font = null;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// cboName
			// 
			this.cboName.AccessibleDescription = null;
			this.cboName.AccessibleName = null;
			resources.ApplyResources(this.cboName, "cboName");
			this.cboName.BackgroundImage = null;
			this.cboName.Font = null;
			this.cboName.FormattingEnabled = true;
			this.cboName.Name = "cboName";
			// 
			// frmCarrier
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.cboName);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.tabControl);
			this.Font = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCarrier";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmCarrier_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCarrier_FormClosed);
			this.tabControl.ResumeLayout(false);
			this.tabPrepaid.ResumeLayout(false);
			this.tabCollect.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
    }
}
