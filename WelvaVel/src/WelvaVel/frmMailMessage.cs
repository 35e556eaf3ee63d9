using System;
using System.Windows.Forms;

using NorleRio;
using WelvaVel.Properties;

namespace WelvaVel
{
	/// <summary>
	/// Writes a message to AddressBook entries; sending puts one outbox row per recipient, which
	/// the service sends.
	/// </summary>
	public partial class frmMailMessage : Form
	{
		/// <summary>
		/// Set before the form is shown: the entry checked on Load and the subject filled in.
		/// </summary>
		public string ReplyTo;
		public string Subject;

		public frmMailMessage()
		{
			InitializeComponent();
		}

		private void frmMailMessage_Load(object sender, EventArgs e)
		{
			SqlStmt s = new SqlStmt("mainconn");
			bool more = s.DoSQL("SELECT * FROM AddressBook ORDER BY name");
			while (more)
			{
				// The entry's email address rides along in Tag.
				myObject o = new myObject(s.fetch("name"));
				o.Tag = s.fetch("email");
				lstTo.Items.Add(o, o.ToString() == ReplyTo);
				more = s.dbSkip();
			}
			s.Close();

			if (Subject != null) txtSubject.Text = Subject;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			if (lstTo.CheckedItems.Count == 0)
			{
				MessageBox.Show(Resources.msgInvalidTo, Resources.msgInvalidToTitle);
				lstTo.Focus();
				return;
			}
			if (txtMessage.Text.Trim() == "")
			{
				MessageBox.Show(Resources.msgInvalidMesg, Resources.msgInvalidMesgTitle);
				txtMessage.Focus();
				return;
			}

			SqlStmt s = new SqlStmt("mainconn");
			SqlHelper helper = new SqlHelper();
			DateTime now = DateTime.Now;
			foreach (myObject o in lstTo.CheckedItems)
			{
				helper.Clear();
				s.Add(helper, "msgdate", now);
				s.Add(helper, "msgfrom", MyAppSettings.Default.StoreNo);
				s.Add(helper, "msgto", o.ToString());
				s.Add(helper, "email", o.Tag);
				s.Add(helper, "subject", txtSubject.Text);
				s.Add(helper, "message", txtMessage.Text);
				s.Add(helper, "sent", false);
				s.DoSQL(helper.BuildInsert("INSERT INTO outbox"));
			}
			s.Close();

			DialogResult = DialogResult.OK;
		}
	}
}
