/*
 * Lists the ODBC drivers registered on the local machine and creates a DSN named by textBox1 for
 * the driver selected in listBox1.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace sqlbuilder
{
	public partial class Form4 : System.Windows.Forms.Form
	{
		private Form1 f1;

		public Form4(Form1 f)
		{
			InitializeComponent();
			f1 = f;
		}

		private void Form4_Load(object sender, System.EventArgs e)
		{
			RegistryKey oKey;

			this.Text = f1.langset.ODBCWindowCaption;
			this.label1.Text = f1.langset.ODBCWindowDriver;
			this.label2.Text = f1.langset.ODBCWindowDSN;
			this.label3.Text = f1.langset.ODBCinfo;
			this.button1.Text = f1.langset.ODBCWindowCreate;

			// The driver names are the value names of this key; OpenSubKey returns null when the
			// key is absent, which the check handles.
			oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
			if (oKey != null)
			{
				listBox1.Items.AddRange(oKey.GetValueNames());
				oKey.Close();
			}
			// With no drivers the user is warned but the dialog stays open.
			if (listBox1.Items.Count == 0)
			{
				MessageBox.Show(f1.langset.MsgNoODBC, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				// Selecting the first driver makes sure listBox1.Text holds a driver name.
				listBox1.SelectedIndex = 0;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Success is shown only for a nonzero result; a zero result gives no message.
				if (Module1.SQLConfigDataSource(this.Handle, 4, listBox1.Text, "DSN=" + textBox1.Text) != 0)
				{
					MessageBox.Show(f1.langset.MsgDSNCreated, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
