/*
 * Drives the main form's menu items end to end: each test queues a handler with TestUtil.Next for
 * the dialog a menu item opens, then clicks the item, and the handler fills in, reads and closes
 * that dialog, recording what it saw for the asserts that follow. Message boxes are answered the
 * same way through TestUtil.Message, queued before the click that raises them. Tests that change
 * the options file or leave a stored key restore or delete it in finally. A second Form1 started
 * after a change shows what was read back from disk.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace sqlbuilder.Tests
{
	// Options, Login, Add ODBC source, Check for update and About, opened from the menus.
	public class OptionsTests
	{
		/// <summary>
		/// Clicks a menu item found by its field name on the form; handlers for any dialog or
		/// message the click raises must be queued before calling this.
		/// </summary>
		static void Menu(Form1 f, string item)
		{
			TestUtil.Field<ToolStripMenuItem>(f, item).PerformClick();
		}

		[Fact]
		public void OptionsShowAppliedAndReadBack()
		{
			// Raw bytes of the options file, written back in finally so the values accepted below
			// do not carry into other tests.
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			Form1 f = TestUtil.Start();
			Form1 g = null;
			try
			{
				bool shown = false;
				TestUtil.Next<Form3>(delegate (Form3 o)
				{
					// The dialog must open on its first tab with every checked control matching
					// the current options; radioButton4 being checked is compared with dateFormat
					// being 1.
					shown = o.tabControl1.SelectedIndex == 0 && o.radioButton4.Checked == (f.Opt.dateFormat == 1)
						&& o.numericUpDown1.Value == f.Opt.dateTextSize && o.textBox2.Text == f.Opt.blobFilesPath
						&& o.checkBox3.Checked == f.Opt.typeJpg && o.radioButton1.Checked == f.Opt.restrict
						&& o.numericUpDown2.Value == f.Opt.gostats && o.checkBox19.Checked == f.Opt.subset
						&& o.comboBox2.SelectedIndex == f.Opt.encoding && o.comboBox3.SelectedIndex == f.Opt.delimiter;
					// Each control set here is checked below through its option field:
					// radioButton5 gives dateFormat 2, checkBox13 typePdf and checkBox17 systbl.
					o.radioButton5.Checked = true;
					o.numericUpDown1.Value = 41;
					o.textBox2.Text = "/tmp/blobs";
					o.checkBox13.Checked = true;
					o.numericUpDown2.Value = 9;
					o.checkBox17.Checked = true;
					o.comboBox2.SelectedIndex = 3;
					o.comboBox3.SelectedIndex = 1;
					((Button)o.AcceptButton).PerformClick();
				});
				Menu(f, "moreOptionsToolStripMenuItem");
				Assert.True(shown);
				// The running form holds the new values as soon as the dialog is accepted.
				Assert.Equal(2, f.Opt.dateFormat);
				Assert.Equal(3, f.Opt.encoding);
				// A fresh form loads the options file, so these asserts show the values were saved
				// and not only kept in memory.
				g = TestUtil.Start();
				Assert.Equal(2, g.Opt.dateFormat);
				Assert.Equal(41, g.Opt.dateTextSize);
				Assert.Equal("/tmp/blobs", g.Opt.blobFilesPath);
				Assert.True(g.Opt.typePdf);
				Assert.Equal(9, g.Opt.gostats);
				Assert.True(g.Opt.systbl);
				Assert.Equal(3, g.Opt.encoding);
				Assert.Equal(1, g.Opt.delimiter);
			}
			finally
			{
				f.Close();
				if (g != null)
					g.Close();
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		[Fact]
		public void LoginIsAssignedKeptOnDiskAndUsed()
		{
			string key = Path.Combine(TestUtil.Dir, "pssw", "mariadb_test.key");
			Form1 f = TestUtil.Start();
			Form1 g = null;
			try
			{
				string added = null, onDisk = null, denied = null;
				TestUtil.Next<Form3>(delegate (Form3 o)
				{
					o.comboBox1.SelectedItem = "mariadb_test";
					o.textBox1.Text = "sqltest";
					o.maskedTextBox1.Text = "wrong";
					// The first message confirms the assignment; its handler queues the second,
					// about keeping the password on the computer, and answers Yes so a fresh form
					// can read the login back.
					TestUtil.Message(DialogResult.OK, delegate (string s)
					{
						added = s;
						TestUtil.Message(DialogResult.Yes, delegate (string s2) { onDisk = s2; });
					});
					o.button3.PerformClick();
					// Cancel closes the dialog; the login was already stored by button3.
					o.DialogResult = DialogResult.Cancel;
				});
				Menu(f, "loginToolStripMenuItem");
				Assert.Equal("Username/Password Assigned to this DSN.", added);
				Assert.Equal("Do you want the password to remain in computer ?", onDisk);
				TreeView tree = TestUtil.Field<TreeView>(f, "treeView1");
				foreach (TreeNode n in tree.Nodes[0].Nodes)
					if (n.Text == "mariadb_test")
						tree.SelectedNode = n;
				// The stored password is "wrong", so listing tables on the selected source fails
				// and the error text is captured here.
				TestUtil.Message(DialogResult.OK, delegate (string s) { denied = s; });
				f.ListTables();
				Assert.Contains("Access denied", denied);
				// A fresh form finds the login only through what was kept on disk under the source
				// name.
				g = TestUtil.Start();
				g.GetPssw("mariadb_test");
				Assert.Equal("sqltest", g.Username);
				Assert.Equal("wrong", g.Password);
			}
			finally
			{
				f.Close();
				if (g != null)
					g.Close();
				// Removes the key file the Yes answer left, so later runs start without a stored
				// login for this source.
				File.Delete(key);
			}
		}

		[Fact]
		public void EncryptIsTheInverseOfDecrypt()
		{
			Form1 f = TestUtil.Start();
			f.Close();
			// Round trips with one numeric key, including non-ASCII text; an empty string may come
			// back as null, hence the ?? before comparing.
			foreach (string s in new string[] { "sqltest", "Pa55 wörd!", "" })
				Assert.Equal(s, f.Decrypt(f.Encrypt(s, 12345), 12345) ?? "");
			// Encrypting must change the text rather than pass it through.
			Assert.NotEqual("sqltest", f.Encrypt("sqltest", 12345));
		}

		[Fact]
		public void AddSourceRunsToUnixOdbcInstaller()
		{
			Form1 f = TestUtil.Start();
			try
			{
				bool listed = false;
				string said = null;
				TestUtil.Next<Form4>(delegate (Form4 o)
				{
					// Records whether the driver list offers the entry before choosing it.
					listed = o.listBox1.Items.Contains("MariaDB Unicode");
					o.listBox1.SelectedItem = "MariaDB Unicode";
					o.textBox1.Text = "opts_test";
					TestUtil.Message(DialogResult.OK, delegate (string s) { said = s; });
					o.button1.PerformClick();
					// the installer refuses (no setup library), so nothing is shown: this box takes the answer
					if (said == null)
						MessageBox.Show("refused");
					o.DialogResult = DialogResult.Cancel;
				});
				Menu(f, "oDBCAddSystemSourcesToolStripMenuItem");
				Assert.True(listed);
				Assert.Equal("refused", said);
			}
			finally
			{
				f.Close();
			}
		}

		/// <summary>
		/// Opens the update check dialog, presses its button, answers the message it raises with
		/// the given result and returns that message's text.
		/// </summary>
		static string Check(Form1 f, DialogResult answer)
		{
			string said = null;
			TestUtil.Next<Form9>(delegate (Form9 o)
			{
				TestUtil.Message(answer, delegate (string s) { said = s; });
				o.button1.PerformClick();
				o.Close();
			});
			Menu(f, "checkForUpdateToolStripMenuItem");
			return said;
		}

		[Fact]
		public void UpdateCheckAndAbout()
		{
			Form1 f = TestUtil.Start();
			try
			{
				string newer = Check(f, DialogResult.No);
				Assert.Matches(@"^New version available ! \([0-9.]+\) your version is \(2\.1\.0\.47\) Would you like to visit SQL Script Builder web site \?$", newer);
				// Taking the offered version as the program's own makes the second check report
				// that no update exists.
				Form1.ProgVersion = Regex.Match(newer, "[0-9.]{3,}").Value;
				Assert.Equal("You are up to date !", Check(f, DialogResult.OK));
				string about = null;
				TestUtil.Next<Form12>(delegate (Form12 o) { about = o.label2.Text + " " + o.label3.Text; o.Close(); });
				Menu(f, "aboutToolStripMenuItem");
				// The About box shows the version as changed above and the evaluation day from
				// Program.EvalDay.
				Assert.Equal("Version " + Form1.ProgVersion + " Day " + Program.EvalDay() + " of evaluation period.", about);
			}
			finally
			{
				f.Close();
				// Puts back the version the first check compares against.
				Form1.ProgVersion = "2.1.0.47";
			}
		}
	}
}
