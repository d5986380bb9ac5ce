/*
 * Checks for a newer release when the button is clicked. The downloaded text is trimmed, compared
 * as a Version with the version passed in, and the user is then either offered the configured
 * website or told the build is current. Captions and messages come from the langset of the Form1
 * passed in, and any error shows only its message.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form9 : System.Windows.Forms.Form
	{
		private string version;
		private Form1 f1;

		public Form9(string v, Form1 f)
		{
			InitializeComponent();
			version = v;
			f1 = f;
		}

		private void Form9_Load(object sender, System.EventArgs e)
		{
			this.Text = f1.langset.UpdateWindowCaption;
			this.button1.Text = f1.langset.UpdateWindowButton;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			string newest;
			WebClient wc = new WebClient();

			try
			{
				newest = wc.DownloadString(ConfigurationManager.AppSettings["UpdateUrl"]).Trim();
				// Version compares part by part as numbers, so 1.10 counts as newer than 1.9.
				if (new Version(newest) > new Version(version))
				{
					if (MessageBox.Show(f1.langset.MsgUpdateNewVer + newest + f1.langset.MsgUpdateAvail + version + f1.langset.MsgUpdateVisit,
						"SQL Script Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["WebSite"]);
					}
				}
				else
				{
					MessageBox.Show(f1.langset.MsgUpdateUpToDate, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				wc.Dispose();
			}
		}
	}
}
