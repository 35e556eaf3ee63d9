/*
 * Shows stored mail from the InBox and OutBox tables, alongside a remote communication service. On
 * load it deletes messages older than 60 days, restores the saved window size, splitter and column
 * widths, and selects the first folder, which fills the list. RefreshList builds one row per
 * record with the record id in Tag, and selecting a row raises lstView_SelectedIndexChanged, which
 * loads that message. The `folder` field decides which table every handler reads, deletes from or
 * prints. A 2000 ms timer polls the service's MessageCount and reloads the list when it changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NorleRio;
using WelvaVel.Properties;

namespace WelvaVel
{
	public partial class frmMesgView : Form
	{
		NorleRio.CommObject commObj;
		frmStatus frmS;

		/// <summary>
		/// Holds the last MessageCount seen, with -1 meaning none yet, so the first tick only
		/// records the count; with counts 5, 5, 6 the third tick reloads and stores 6.
		/// </summary>
		int refreshCnt = -1;
		// The folder shown, 0 for Inbox; it stays when a click leaves no folder selected.
		int folder;
		
		public frmMesgView()
		{
			InitializeComponent();
		}

		private void frmMesgView_Load(object sender, EventArgs e)
		{
			SqlStmt s = new SqlStmt("mainconn");
			// Cutoff is midnight 60 days before today, and both folders lose every row dated
			// before it.
			DateTime dt = DateTime.Today.AddDays(-60);

			s.DoSQL("DELETE FROM inbox WHERE msgdate < #" + dt.ToString("yyyy-MM-dd") + "#");
			s.DoSQL("DELETE FROM outbox WHERE msgdate < #" + dt.ToString("yyyy-MM-dd") + "#");
			s.Close();

			lblFrom.Text = "";
			lblSubject.Text = "";

			Global.GetColumnWidths(lstView, MyAppSettings.Default.MesgWidth);

			this.Height = MyAppSettings.Default.MesgScreenH;
			this.Width = MyAppSettings.Default.MesgScreenW;
			splitContainer.SplitterDistance = MyAppSettings.Default.MesgSplit;

			// Selecting the first folder raises ItemSelectionChanged, which sets `folder` and
			// calls RefreshList.
			listMailType.SelectedIndices.Add(0);

			Global.CenterForm(this);

			// One status form is created here, shown by send/receive and by double-clicking the
			// status strip, and disposed when this form closes.
			frmS = new frmStatus();
			frmS.StatusLabel = lblStatus;

			// Activator.GetObject returns a remoting proxy without contacting the service, so an
			// unreachable service only shows up on the first call.
			commObj = (CommObject)Activator.GetObject(typeof(NorleRio.CommObject),
			"tcp://localhost:8082/CommService");

			// Started last because tmrMain_Tick uses commObj.
			tmrMain.Enabled = true;
		}

		/// <summary>
		/// Column captions and the From/To label change with the folder; rows are newest first.
		/// </summary>
		private void RefreshList()
		{
			lstView.Items.Clear();

			SqlStmt s = new SqlStmt("mainconn");

			// Inbox
			if (folder == 0)
			{
				lstView.Columns[0].Text = "Received";
				lstView.Columns[1].Text = "From";
				lblFrom2.Text = "From:";
				
				// The loop reads while DoSQL, then dbSkip, report a current row.
				bool more = s.DoSQL("SELECT * FROM InBox ORDER BY MsgDate DESC");
				while (more)
				{
					ListViewItem item = new ListViewItem();
					item.Tag = s.ifetch("id");
					item.Text = s.dtfetch("MsgDate").ToString("MMM dd,yyyy HH:mm:ss");
					item.SubItems.Add(s.fetch("msgfrom"));
					item.SubItems.Add(s.fetch("subject"));
					
					if (s.tfetch("been_read") == false)
					{
						// Bold marks inbox messages not yet read.
						item.Font = new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold);
					}

					lstView.Items.Add(item);
					more = s.dbSkip();
				}
			}

			// Outbox
			else
			{
				lstView.Columns[0].Text = "Sent";
				lstView.Columns[1].Text = "To";
				lblFrom2.Text = "To:";

				bool more = s.DoSQL("SELECT * FROM OutBox ORDER BY MsgDate DESC");
				while (more)
				{
					ListViewItem item = new ListViewItem();
					item.Tag = s.ifetch("id");
					item.Text = s.dtfetch("MsgDate").ToString("MMM dd,yyyy HH:mm:ss");
                    item.SubItems.Add(s.fetch("msgto"));
                    
                    item.SubItems.Add(s.fetch("subject"));
					
					lstView.Items.Add(item);
					more = s.dbSkip();
				}
			}
						
			s.Close();

			// Selecting row 0 loads its message; with no rows no selection event fires, so the
			// detail fields are cleared here.
			if (lstView.Items.Count > 0)
			{
				lstView.SelectedIndices.Add(0);
			}
			else
			{
				txtMessage.Text = "";
				lblFrom.Text = "";
				lblSubject.Text = "";
			}
		}

		private void frmMesgView_FormClosed(object sender, FormClosedEventArgs e)
		{
			frmS.Dispose();

			// Window size and splitter are written back so the next load restores them.
			MyAppSettings.Default.MesgScreenH = this.Height;
			MyAppSettings.Default.MesgScreenW = this.Width;
			MyAppSettings.Default.MesgSplit = splitContainer.SplitterDistance;

			Global.SetColumnWidths(lstView, "MesgWidth");
		}

		private void lstView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reply starts disabled, so it stays off for sent items and for senders not found by
			// name in AddressBook.
			if (lstView.SelectedIndices.Count > 0)
			{
				btnReply.Enabled = false;
				SqlStmt s = new SqlStmt("mainconn");

				int i = (int)lstView.Items[lstView.SelectedIndices[0]].Tag;

				if (folder == 0)
				{
					s.DoSQL("SELECT * FROM InBox WHERE id = " + i);
					string str = s.fetch("message");

					// The body is split at '\n' into the text box's lines.
					string[] sa = str.Split('\n');
					txtMessage.Lines = sa;

					lblFrom.Text = s.fetch("msgfrom");
					lblSubject.Text = s.fetch("subject");

					if (s.tfetch("been_read") == false)
					{
						// Opening an unread inbox message marks it read.
						s.DoSQL("UPDATE InBox SET been_read = 1 WHERE id = " + i);
					}

					// The sender is matched by name, with single quotes doubled for the SQL
					// literal.
					if (lblFrom.Text != "" && s.DoSQL(String.Format("SELECT * FROM AddressBook WHERE name = '{0}'",
						lblFrom.Text.Replace("'", "''"))) == true)
					{
						btnReply.Enabled = true;
					}
				}
				else
				{
					s.DoSQL("SELECT * FROM OutBox WHERE id = " + i);
					string str = s.fetch("message");

					string[] sa = str.Split('\n');
					txtMessage.Lines = sa;

					lblFrom.Text = s.fetch("msgto");
					lblSubject.Text = s.fetch("subject");
				}

				s.Close();
			}
		}

		private void listMailType_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Deselecting a folder also raises this event; with nothing selected the folder shown
			// stays.
			if (listMailType.SelectedItems.Count > 0)
			{
				folder = listMailType.SelectedIndices[0];
				RefreshList();
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			frmMailMessage f = new frmMailMessage();
			if (f.ShowDialog() == DialogResult.OK)
			{
				RefreshList();
			}

			f.Dispose();
		}

		private void lstView_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the selected record from the current folder's table by id, with no
			// confirmation, then reloads the list.
			if (lstView.SelectedIndices.Count > 0 && e.KeyCode == Keys.Delete)
			{
				int i = (int)lstView.Items[lstView.SelectedIndices[0]].Tag;
				SqlStmt s = new SqlStmt("mainconn");
				string table;

				if (folder == 0)
				{
					table = "InBox";
				}
				else
				{
					table = "OutBox";
				}

				s.DoSQL("DELETE FROM " + table + " WHERE id = " + i);
				s.Close();

				RefreshList();
			}
		}

		private void lstView_KeyPress(object sender, KeyPressEventArgs e)
		{

		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (lstView.SelectedIndices.Count > 0)
			{
				PrintMail printMail = new PrintMail();
				// Passes the record id and whether it comes from the inbox.
				printMail.Print((int)lstView.Items[lstView.SelectedIndices[0]].Tag, folder == 0);
			}
		}

		private void btnSendReceive_Click(object sender, EventArgs e)
		{
			bool connected = false;

			try
			{
				// connected is true only when this remote call returns; an unreachable service
				// throws and leaves it false.
				connected = !commObj.Equals(null);
			}
			catch
			{
			}

			if (connected)
			{
				// A nonzero SendFlag is left as it is; only 0 is raised to 1.
				if (commObj.SendFlag == 0)
					commObj.SendFlag = 1;

				frmS.Show();
				frmS.BringToFront();
			}
			else
			{
				MessageBox.Show(Resources.msgCommError);
			}
		}

		private void statusStrip_DoubleClick(object sender, EventArgs e)
		{
			frmS.Show();
			frmS.BringToFront();
		}

		private void tmrMain_Tick(object sender, EventArgs e)
		{
			bool connected = false;

			// Disabled during the poll so ticks cannot overlap; the finally block restarts it even
			// when a remote call throws.
			tmrMain.Enabled = false;

			try
			{
				try
				{
					connected = !commObj.Equals(null);
				}
				catch
				{
				}

				if (connected)
				{
					int count = commObj.MessageCount;

					if (count != refreshCnt)
					{
						if (refreshCnt != -1)
							RefreshList();

						refreshCnt = count;
					}
				}
			}

			finally
			{
				tmrMain.Enabled = true;
			}
		}

		private void btnReply_Click(object sender, EventArgs e)
		{
			frmMailMessage f = new frmMailMessage();
			// Prefills the reply from the shown sender name and subject.
			f.ReplyTo = lblFrom.Text;
			f.Subject = lblSubject.Text;

			if (f.ShowDialog() == DialogResult.OK)
			{
				RefreshList();
			}

			f.Dispose();
		}

	}
}
