using System;
using System.IO;
using System.Windows.Forms;

using NorleRio;

namespace WelvaVel
{
	/// <summary>
	/// Shows the service's status file while it grows; its last line goes into StatusLabel.
	/// </summary>
	public partial class frmStatus : Form
	{
		public ToolStripStatusLabel StatusLabel;

		string shown = "";

		public frmStatus()
		{
			InitializeComponent();
		}

		private void tmrStatus_Tick(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				// The service keeps the file open for writing while a cycle runs.
				using (StreamReader r = new StreamReader(new FileStream(MessLog.ApplicationPath() + @"log\status.txt",
					FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				{
					text = r.ReadToEnd();
				}
			}
			catch
			{
				return;
			}

			if (text != shown)
			{
				shown = text;
				txtStatus.Text = text;
				txtStatus.SelectionStart = text.Length;
				txtStatus.ScrollToCaret();

				string[] lines = text.TrimEnd().Split('\n');
				if (StatusLabel != null)
					StatusLabel.Text = lines[lines.Length - 1].Trim();
			}
		}

		private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing only hides it; the message screen shows it again and disposes it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}
	}
}
