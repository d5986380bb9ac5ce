/*
 * Runs the export commands of Form1 against MariaDB and PostgreSQL ODBC sources. The static
 * constructor recreates two small tables on both DSNs once per run. Each test saves the options
 * file, starts Form1 through TestUtil, and afterwards puts the file back and deletes its temp
 * folder. Answer picks a source and queues answers for the folder or save dialog, for Form8 and,
 * when a subset is asked for, for Form13, so that the ExportTo call that follows runs through
 * unattended.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace sqlbuilder.Tests
{
	// Export to XML, CSV and MDB as a user runs them: a source, the folder or file dialog, Form8, Form13.
	public class FormsTests : IDisposable
	{
		/// <summary>
		/// Read before the test so that Dispose can write the options file back exactly as it was.
		/// </summary>
		byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
		/// <summary>
		/// A new folder per test, so files left by one test cannot satisfy another's checks.
		/// </summary>
		string dir = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid());
		Form1 f;

		static FormsTests()
		{
			// Both DSNs must exist and accept the login sqltest/sqltest, or every test in the
			// class fails in this constructor.
			foreach (string dsn in new string[] { "mariadb_test", "pg_test" })
			{
				OdbcConnection c = new OdbcConnection("DSN=" + dsn + ";UID=sqltest;PWD=sqltest");
				c.Open();
				// Zoë and O'Brien are the values the encoding and quoting checks below rest on;
				// the tables are dropped first so that reruns start from the same rows.
				foreach (string sql in new string[] { "DROP TABLE IF EXISTS forms_people", "DROP TABLE IF EXISTS forms_pets",
					"CREATE TABLE forms_people (id INT NOT NULL PRIMARY KEY, name VARCHAR(20))",
					"INSERT INTO forms_people VALUES (1, 'Zoë'), (2, 'O''Brien'), (3, 'Lee'), (4, 'Kim')",
					"CREATE TABLE forms_pets (id INT NOT NULL PRIMARY KEY, pet VARCHAR(20))",
					"INSERT INTO forms_pets VALUES (1, 'cat'), (2, 'dog')" })
					new OdbcCommand(sql, c).ExecuteNonQuery();
				c.Close();
			}
		}

		public FormsTests()
		{
			Directory.CreateDirectory(dir);
			f = TestUtil.Start();
		}

		public void Dispose()
		{
			f.Close();
			File.WriteAllBytes(TestUtil.OptionsFile, saved);
			Directory.Delete(dir, true);
		}

		// Chooses the source in the tree with its login, then answers the dialogs of the export the way a user does.
		void Answer(string dsn, string mdb, Action<Form13> subset, params string[] tables)
		{
			// Adds the source's login to Passwords before the node is selected.
			f.Passwords.Tables[0].Rows.Add(dsn, "sqltest", "sqltest");
			TreeView tree = TestUtil.Field<TreeView>(f, "treeView1");
			foreach (TreeNode n in tree.Nodes[0].Nodes)
				if (n.Text == dsn)
					tree.SelectedNode = n;
			// The first dialog is answered with the file name when mdb is given, and otherwise
			// with dir in the folder browser, in both cases through their private controls.
			TestUtil.Next(TestUtil.IsDialog, delegate (Form o)
			{
				if (mdb != null)
				{
					SaveFileDialog d = TestUtil.Field<SaveFileDialog>(f, "saveFileDialog2");
					TestUtil.Field<ComboBox>(d, "fileNameComboBox").Text = mdb;
					TestUtil.Field<Button>(d, "openSaveButton").PerformClick();
					return;
				}
				FolderBrowserDialog b = TestUtil.Field<FolderBrowserDialog>(f, "folderBrowserDialog1");
				b.SelectedPath = dir;
				TestUtil.Field<Button>(b, "okButton").PerformClick();
			});
			TestUtil.Next<Form8>(delegate (Form8 s)
			{
				// Checks each named table in Form8 and then accepts.
				foreach (string t in tables)
					s.checkedListBox1.SetItemChecked(s.checkedListBox1.Items.IndexOf(t), true);
				s.AcceptButton.PerformClick();
			});
			// The subset option must match whether a Form13 answer is queued.
			f.Opt.subset = subset != null;
			if (subset != null)
				TestUtil.Next<Form13>(subset);
		}

		/// <summary>
		/// Indexed by Opt.encoding: 0 Default, 1 UTF-16 little-endian, 2 UTF-8, 3 ASCII. GetBytes
		/// writes no byte-order mark, so the expected files start without one.
		/// </summary>
		static Encoding[] Encodings = { Encoding.Default, Encoding.Unicode, Encoding.UTF8, Encoding.ASCII };

		[Theory]
		[InlineData("mariadb_test", "", 0, 0)]
		[InlineData("mariadb_test", "", 1, 1)]
		[InlineData("pg_test", "public.", 0, 2)]
		[InlineData("pg_test", "public.", 1, 3)]
		public void CsvExportWritesOneFilePerTable(string dsn, string schema, int delimiter, int encoding)
		{
			f.Opt.delimiter = delimiter;
			f.Opt.encoding = encoding;
			Answer(dsn, null, null, schema + "forms_people", schema + "forms_pets");
			f.ExportToCSV();
			// Delimiter 0 means a tab and 1 a semicolon.
			string d = delimiter == 0 ? "\t" : ";";
			// With delimiter 1 and encoding 1, the people file must be exactly the UTF-16 bytes of
			// "1;Zoë\r\n2;O'Brien\r\n…": no header line, and the quote left as is.
			Assert.Equal(Encodings[encoding].GetBytes("1" + d + "Zoë\r\n2" + d + "O'Brien\r\n3" + d + "Lee\r\n4" + d + "Kim\r\n"),
				File.ReadAllBytes(Path.Combine(dir, schema + "forms_people.csv")));
			Assert.Equal(Encodings[encoding].GetBytes("1" + d + "cat\r\n2" + d + "dog\r\n"),
				File.ReadAllBytes(Path.Combine(dir, schema + "forms_pets.csv")));
		}

		[Theory]
		[InlineData("mariadb_test", "", 0)]
		[InlineData("mariadb_test", "", 1)]
		[InlineData("pg_test", "public.", 2)]
		[InlineData("pg_test", "public.", 3)]
		public void XmlExportWritesOneFilePerTable(string dsn, string schema, int encoding)
		{
			f.Opt.encoding = encoding;
			Answer(dsn, null, null, schema + "forms_people", schema + "forms_pets");
			f.ExportToXML();
			string xml = File.ReadAllText(Path.Combine(dir, schema + "forms_people.xml"), Encodings[encoding]);
			// ASCII has no ë and writes "?" in its place, so encoding 3 expects "Zo?".
			Assert.Contains("<name>" + (encoding == 3 ? "Zo?" : "Zoë") + "</name>", xml);
			Assert.Contains("<name>Kim</name>", xml);
			Assert.Contains("<pet>dog</pet>", File.ReadAllText(Path.Combine(dir, schema + "forms_pets.xml")));
		}

		static void Subset(Form13 x, string mode)
		{
			// Form13 opens with the table's row count, 4, as the end of the range.
			Assert.Equal("4", x.textBox2.Text);
			// Both the range 2 to 3 and the condition id > 2 are filled in, and only the checked
			// radio button decides which applies; with neither checked, all rows are exported.
			x.radioButton2.Checked = mode == "range";
			x.radioButton3.Checked = mode == "where";
			x.textBox1.Text = "2";
			x.textBox2.Text = "3";
			x.textBox3.Text = "id > 2";
			(mode == "cancel" ? x.CancelButton : x.AcceptButton).PerformClick();
		}

		[Theory]
		[InlineData("all", "1,2,3,4")]
		[InlineData("range", "2,3")]
		[InlineData("where", "3,4")]
		[InlineData("cancel", null)]
		public void OneTableSubsetThroughForm13(string mode, string ids)
		{
			Answer("mariadb_test", null, delegate (Form13 x) { Subset(x, mode); }, "forms_people");
			f.ExportToCSV();
			string file = Path.Combine(dir, "forms_people.csv");
			// A cancelled Form13 writes no file at all.
			if (ids == null)
			{
				Assert.False(File.Exists(file));
				return;
			}
			string got = "";
			foreach (string line in File.ReadAllLines(file))
				got += (got == "" ? "" : ",") + line.Split('\t')[0];
			Assert.Equal(ids, got);

			// The same subset through XML must give as many forms_people elements as there are
			// ids.
			Answer("mariadb_test", null, delegate (Form13 x) { Subset(x, mode); }, "forms_people");
			f.ExportToXML();
			// Splitting on the opening tag gives one piece more than there are tags.
			Assert.Equal(ids.Split(',').Length, File.ReadAllText(Path.Combine(dir, "forms_people.xml")).Split(new string[] { "<forms_people>" }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void MdbExportReadsTheDataThenAccessIsRefused()
		{
			Answer("mariadb_test", Path.Combine(dir, "out.mdb"), delegate (Form13 x) { Subset(x, "range"); }, "forms_people");
			// The export fails with NotImplementedException only after reading the data, which the
			// log line below shows.
			Assert.Throws<NotImplementedException>(delegate { f.ExportToMDB(); });
			Assert.Contains(" - Data of table forms_people imported.", TestUtil.Field<RichTextBox>(f, "richTextBox1").Text);
		}

		[Fact]
		public void Form8ListFollowsTheChecksAndDoneNeedsATable()
		{
			Form8 s = new Form8(f);
			s.checkedListBox1.Items.AddRange(new object[] { "a", "b", "c" });
			s.Show();
			// button1 checks every item, and the list then drops b as soon as it is unchecked.
			TestUtil.Field<Button>(s, "button1").PerformClick();
			s.checkedListBox1.SetItemChecked(1, false);
			object[] got = new object[s.listBox1.Items.Count];
			s.listBox1.Items.CopyTo(got, 0);
			Assert.Equal(new object[] { "a", "c" }, got);
			// button3 unchecks everything and so empties the list.
			TestUtil.Field<Button>(s, "button3").PerformClick();
			Assert.Empty(s.listBox1.Items);
			string said = null;
			// Answers the next message box with OK and keeps its text.
			TestUtil.Message(DialogResult.OK, delegate (string m) { said = m; });
			s.AcceptButton.PerformClick();
			Assert.Equal("You must select at least one table", said);
			// DialogResult None means the refused dialog stays open.
			Assert.Equal(DialogResult.None, s.DialogResult);
			s.checkedListBox1.SetItemChecked(1, true);
			TestUtil.Field<Button>(s, "button2").PerformClick();
			Assert.Empty(s.listBox1.Items);
			s.Close();
		}
	}
}
