/*
 * Options dialog that relabels its tabs and controls from f1.langset on load and lets the user
 * store a username and password per comboBox1 entry. Credentials go into the first table of
 * f1.Passwords, with the comboBox1 text in column 0 and the username and password in columns 1 and
 * 2. They can also be written to a .key file under the pssw folder of the startup path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form3 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in the constructor; Load and the button handler read it, so it must not be null when
		/// the form loads.
		/// </summary>
		private Form1 f1;

		public Form3(Form1 f)
		{
			InitializeComponent();
			f1 = f;
		}

		private void Form3_Load(object sender, System.EventArgs e)
		{
			this.Text = f1.langset.OptionWindowCaption;
			this.tabPage1.Text = f1.langset.OptionWindowDatesTabCaption;
			this.radioButton3.Text = f1.langset.OptionWindowDatesTabOption1;
			this.radioButton4.Text = f1.langset.OptionWindowDatesTabOption2;
			this.radioButton5.Text = f1.langset.OptionWindowDatesTabOption3;
			this.label1.Text = f1.langset.OptionWindowDatesSize;
			this.tabPage2.Text = f1.langset.OptionWindowLoginTabCaption;
			this.label2.Text = f1.langset.OptionWindowLoginUsername;
			this.label3.Text = f1.langset.OptionWindowLoginPassword;
			this.button3.Text = f1.langset.OptionWindowLoginAdd;
			this.tabPage3.Text = f1.langset.OptionWindowBLOBTabCaption;
			this.checkBox1.Text = f1.langset.OptionWindowBLOBExtract;
			this.checkBox2.Text = f1.langset.OptionWindowBLOBStore;
			this.label4.Text = f1.langset.OptionWindowBLOBPath;
			this.groupBox1.Text = f1.langset.OptionWindowBLOBMethod;
			this.radioButton1.Text = f1.langset.OptionWindowBLOBMethodRestrict;
			this.radioButton2.Text = f1.langset.OptionWindowBLOBMethodFilter;
			this.groupBox2.Text = f1.langset.OptionWindowBLOBLookFor;
			this.tabPage4.Text = f1.langset.OptionWindowFormatTabCaption;
			this.checkBox14.Text = f1.langset.OptionNullQuoted;
			this.checkBox15.Text = f1.langset.OptionWindowFormatAlsoAdo;
			this.checkBox16.Text = f1.langset.OptionWindowFormatQuotes;
			this.checkBox18.Text = f1.langset.OptionWindowFormatUnderscrore;
			this.label5.Text = f1.langset.OptionWindowFormatMSSQLGO1;
			this.label6.Text = f1.langset.OptionWindowFormatMSSQLGO2;
			this.label7.Text = f1.langset.OptionWindowFormatEncoding;
			this.label8.Text = f1.langset.OptionWindowFormatDelimiter;
			this.tabPage5.Text = f1.langset.OptionWindowMiscTabCaption;
			this.checkBox17.Text = f1.langset.OptionWindowMiscSystemTbl;
			this.checkBox19.Text = f1.langset.OptionWindowSubset;
			this.button2.Text = f1.langset.BtnCancel;
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			int i;
			bool found = false;
			BinaryWriter w;

			// Rejects the entry only when both fields are empty; a username or a password alone is
			// accepted.
			if (textBox1.Text == "" && maskedTextBox1.Text == "")
			{
				MessageBox.Show(f1.langset.MsgPsswNotAdded, "SQL Script Builder");
				return;
			}
			// Every row is scanned without stopping, so duplicate keys would all be updated; found
			// stops a second row being appended.
			for (i = 0; i < f1.Passwords.Tables[0].Rows.Count; i++)
			{
				if (f1.Passwords.Tables[0].Rows[i][0].ToString() == comboBox1.Text)
				{
					f1.Passwords.Tables[0].Rows[i][1] = textBox1.Text;
					f1.Passwords.Tables[0].Rows[i][2] = maskedTextBox1.Text;
					found = true;
				}
			}
			if (!found)
			{
				// Values follow the column order: key, username, password.
				f1.Passwords.Tables[0].Rows.Add(comboBox1.Text, textBox1.Text, maskedTextBox1.Text);
			}
			MessageBox.Show(f1.langset.MsgPsswAdded, "SQL Script Builder");
			// The disk copy is asked for after the in-memory update, so answering No still leaves
			// the row in f1.Passwords.
			if (MessageBox.Show(f1.langset.MsgPsswOnDisk, "SQL Script Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// CreateDirectory does nothing when the folder already exists, so repeated saves
				// are fine.
				Directory.CreateDirectory(Application.StartupPath + @"\pssw");
				// FileMode.Create replaces any earlier file for the same comboBox1 text.
				w = new BinaryWriter(File.Open(Application.StartupPath + @"\pssw\" + comboBox1.Text + ".key", FileMode.Create));
				try
				{
					// Username is written before password; a reader of the file must take them in
					// that order.
					w.Write(f1.Encrypt(textBox1.Text, 12345));
					w.Write(f1.Encrypt(maskedTextBox1.Text, 12345));
				}
				finally
				{
					// Closing in finally releases the file even when Encrypt or Write throws.
					w.Close();
				}
			}
		}
	}
}
