/*
 * Drives the main window through its generate-SQL paths and checks the scripts it produces for
 * each of the five target types (toolStripComboBox1 index 0 to 4), each content choice, subset
 * filter, foreign-key set and output option. Run pins the logins and options before each test and
 * restores options.dat afterwards. The helpers register answers for the modal dialogs (table
 * picker, subset box, file dialog, message boxes) through TestUtil.Next and TestUtil.Message
 * before the action that shows them. Gen returns only the text of a newly opened tab. Load pipes a
 * script into the real mysql or psql client and returns stderr, so an empty string means the
 * engine accepted every statement.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace sqlbuilder.Tests
{
	// Generate SQL (AddDoc) on the tables of gen-mysql.sql (mariadb_test) and gen-pg.sql (pg_test, schema gen), which .ci/run loads.
	public class GenerateTests
	{
		// The main window with the test sources' login and plain options; options.dat comes back as it was.
		static void Run(Action<Form1> body)
		{
			// Read before Start, because Close in the finally writes options.dat (see
			// OptionsFileRoundTrip); writing these bytes back after Close undoes both the body's
			// changes and that save.
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			Form1 f = TestUtil.Start();
			try
			{
				// Every saved login gets the same user and password (columns 1 and 2), matching
				// the credentials that Client passes to the command-line clients.
				foreach (DataRow r in f.Passwords.Tables[0].Rows)
				{
					r[1] = "sqltest";
					r[2] = "sqltest";
				}
				// Pinned so the expected strings hold: dateFormat 1 writes dates as plain
				// literals, subset off means no Form13 appears, and replace on turns spaces in
				// names into underscores.
				f.Opt.dateFormat = 1;
				f.Opt.subset = false;
				f.Opt.replace = true;
				// With numquotes off, numbers stay quoted, which is why rows read like ('1', '1',
				// '9.5') below.
				f.Opt.numquotes = false;
				f.Opt.replaceNull = false;
				f.Opt.extractFiles = false;
				f.Opt.gostats = 50;
				// Target 0, whose script quotes names in backticks.
				f.toolStripComboBox1.SelectedIndex = 0;
				// Content choice 0 writes tables and data; 1 writes the table only; 2 writes the
				// data only (see the second part of SourceScriptForEachTargetAndOutput).
				Combo(f, "toolStripComboBox2").SelectedIndex = 0;
				// checkBox1 off keeps DROP TABLE out of the script; DatesByEachFormat turns it on.
				Check(f, "checkBox1").Checked = false;
				body(f);
			}
			finally
			{
				f.Close();
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		static ToolStripComboBox Combo(Form1 f, string name) { return TestUtil.Field<ToolStripComboBox>(f, name); }
		static CheckBox Check(Form1 f, string name) { return TestUtil.Field<CheckBox>(f, name); }
		static MdiTabControl.TabControl Tabs(Form1 f) { return TestUtil.Field<MdiTabControl.TabControl>(f, "tabControl1"); }
		/// <summary>
		/// Script tabs are appended, so the last page holds the newest Form2.
		/// </summary>
		static Form2 LastTab(Form1 f) { return (Form2)Tabs(f).TabPages[Tabs(f).TabPages.Count - 1].Form; }

		static void MenuGenerate(Form1 f)
		{
			TestUtil.Field<ToolStripMenuItem>(f, "generateSQLToolStripMenuItem").PerformClick();
		}

		// Runs go answering No to the foreign-key question: the new tab's script, null when none opened.
		static string Gen(Form1 f, Action<Form1> go)
		{
			// The count taken before go lets a run that opens no tab (cancel, or direct-to-file
			// output) return null instead of an older tab's text.
			int n = Tabs(f).TabPages.Count;
			// Registered before go, because generation asks about foreign keys while go is still
			// running.
			TestUtil.Message(DialogResult.No, delegate (string s) { });
			go(f);
			return Tabs(f).TabPages.Count > n ? LastTab(f).richTextBox1.Text : null;
		}

		// Form8: the user ticks these tables and clicks Done.
		static void Pick(params string[] tables)
		{
			// Must be registered before the generate action that shows Form8.
			TestUtil.Next<Form8>(delegate (Form8 o)
			{
				foreach (string t in tables)
					o.checkedListBox1.SetItemChecked(o.checkedListBox1.Items.IndexOf(t), true);
				TestUtil.Field<Button>(o, "button4").PerformClick();
			});
		}

		// Form13: 0 Cancel, 1 all data, 2 rows from..to, 3 WHERE filter.
		static void Subset(int choice, string from, string to, string where)
		{
			TestUtil.Next<Form13>(delegate (Form13 o)
			{
				// Choice 1 sets neither of these two radios and so keeps the form's own selection;
				// choice 0 cancels whatever the fields hold.
				o.radioButton2.Checked = choice == 2;
				o.radioButton3.Checked = choice == 3;
				o.textBox1.Text = from;
				o.textBox2.Text = to;
				o.textBox3.Text = where;
				o.DialogResult = choice == 0 ? DialogResult.Cancel : DialogResult.OK;
			});
		}

		// A file dialog (Mono's DialogForm) answered with this file name, or cancelled when it is null.
		static void FileAnswer(string file)
		{
			TestUtil.Next(TestUtil.IsDialog, delegate (Form o)
			{
				// The dialog window's owner field is the CommonDialog whose private controls get
				// filled in.
				CommonDialog d = TestUtil.Field<CommonDialog>(o, "owner");
				if (file == null)
				{
					TestUtil.Field<Button>(d, "cancelButton").PerformClick();
					return;
				}
				TestUtil.Field<ComboBox>(d, "fileNameComboBox").Text = file;
				TestUtil.Field<Button>(d, "openSaveButton").PerformClick();
			});
		}

		static int Count(string s, string part)
		{
			// Splitting yields one more piece than there are matches: "a,b,c" split on "," gives 3
			// pieces, so 2 is returned.
			return s.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
		}

		static string Temp(string ext)
		{
			// A GUID name keeps repeated runs from meeting each other's files.
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
		}

		// Loads the script into a new empty database (dropped after) with the engine's own client: what it writes to stderr.
		static string Load(bool pg, string script)
		{
			// psql takes the database name after -d, and ON_ERROR_STOP makes it stop at the first
			// failing statement; mysql takes the database as a trailing argument, so its
			// administrative calls append nothing.
			string db = pg ? "-h localhost -U sqltest -v ON_ERROR_STOP=1 -q -d " : "-usqltest -psqltest -h127.0.0.1 ";
			// Recreated first, so a gen_load left over from an aborted run cannot make the load
			// fail.
			Client(pg, db + (pg ? "sqltest" : ""), "DROP DATABASE IF EXISTS gen_load;\nCREATE DATABASE gen_load;\n");
			string err = Client(pg, db + "gen_load", script);
			// Dropped through the other connection, because PostgreSQL refuses to drop the
			// database a session is connected to.
			Client(pg, db + (pg ? "sqltest" : ""), "DROP DATABASE gen_load;\n");
			return err;
		}

		static string Client(bool pg, string args, string input)
		{
			ProcessStartInfo p = new ProcessStartInfo(pg ? "psql" : "mysql", args);
			// psql takes its password only from the environment here; mysql gets -psqltest in its
			// arguments instead.
			p.EnvironmentVariables["PGPASSWORD"] = "sqltest";
			p.UseShellExecute = false;
			p.RedirectStandardInput = true;
			p.RedirectStandardError = true;
			p.RedirectStandardOutput = true;
			Process proc = Process.Start(p);
			proc.StandardInput.Write(input);
			proc.StandardInput.Close();
			// Standard output is drained and thrown away; only the error stream is returned.
			proc.StandardOutput.ReadToEnd();
			string err = proc.StandardError.ReadToEnd();
			proc.WaitForExit();
			return err;
		}

		/// <summary>
		/// Two tables picked from the database hold 8 rows together, and a script tab's ScriptType
		/// equals the target index used for it.
		/// </summary>
		[Fact]
		public void SourceScriptForEachTargetAndOutput()
		{
			Run(delegate (Form1 f)
			{
				TestUtil.Select(f, "mariadb_test");
				// Only the first entry is a whole CREATE TABLE; the rest check each target's
				// quoting and type for the first column.
				string[] creates = { "CREATE TABLE `gen_orders` (\r\n\t`id` int (10) PRIMARY KEY NOT NULL,\r\n\t`customer_id` int (10) NOT NULL,\r\n\t`amount` double\r\n);\r\n",
					"CREATE TABLE [gen_orders] (\r\n\t[id] [int] PRIMARY KEY NOT NULL,", "CREATE TABLE GEN_ORDERS (\r\n\tid number PRIMARY KEY NOT NULL,",
					"CREATE TABLE gen_orders (\r\n\tid integer PRIMARY KEY NOT NULL,", "CREATE TABLE gen_orders (\r\n\tid integer PRIMARY KEY NOT NULL," };
				for (int t = 0; t < 5; t++)
				{
					f.toolStripComboBox1.SelectedIndex = t;
					Pick("gen_customer", "gen_orders");
					string s = Gen(f, MenuGenerate);
					Assert.Contains(creates[t], s);
					Assert.Equal(8, Count(s, "INSERT INTO "));
					Assert.Equal(t, LastTab(f).ScriptType);
				}
				Form2 tab = LastTab(f);
				Assert.Equal("mariadb_test", tab.Text);
				Assert.Same(TestUtil.Field<RichTextBox>(f, "richTextBox1").Font, tab.richTextBox1.Font);
				Assert.True(TestUtil.Field<ToolStripMenuItem>(f, "saveToolStripMenuItem").Enabled);
				Assert.Contains("tables to export.", TestUtil.Field<RichTextBox>(f, "richTextBox1").Text);

				f.toolStripComboBox1.SelectedIndex = 0;
				Pick("gen_customer", "gen_orders");
				// The toolbar button goes the same way as the menu item.
				string mysql = Gen(f, delegate { TestUtil.Field<ToolStripButton>(f, "toolStripButton5").PerformClick(); });
				Assert.Contains("\t`name` varchar (40) NOT NULL,\r\n\t`balance` double,\r\n\t`born` date,\r\n\t`created` timestamp,\r\n\t`active` bool,\r\n\t`note` longtext,\r\n\t`photo` longblob\r\n", mysql);
				// Target 0 doubles the quote, doubles the backslash and writes the binary column
				// as a 0x literal.
				Assert.Contains("INSERT INTO `gen_customer` (`id`, `name`, `balance`, `born`, `created`, `active`, `note`, `photo`) VALUES ('1', 'O''Brien', '12.50', '1980-05-31', '2020-12-31 23:59:58', '1', 'back\\\\slash', 0xFFD8FFE000104A4649460001);\r\n", mysql);
				// An empty stderr means mysql ran the whole script without error.
				Assert.Equal("", Load(false, mysql));

				Combo(f, "toolStripComboBox2").SelectedIndex = 1;
				Pick("gen_orders");
				string tableOnly = Gen(f, MenuGenerate);
				Assert.StartsWith("CREATE TABLE", tableOnly);
				Assert.DoesNotContain("INSERT", tableOnly);
				Combo(f, "toolStripComboBox2").SelectedIndex = 2;
				Pick("gen_orders");
				string dataOnly = Gen(f, MenuGenerate);
				// Data only: the script opens straight away with the first INSERT.
				Assert.StartsWith("INSERT INTO `gen_orders` (`id`, `customer_id`, `amount`) VALUES ('1', '1', '9.5');\r\n", dataOnly);
				Assert.DoesNotContain("CREATE", dataOnly);

				Combo(f, "toolStripComboBox2").SelectedIndex = 0;
				f.toolStripComboBox1.SelectedIndex = 4;
				// PostgreSQL tables are picked by schema-qualified name, yet the INSERT below
				// names the table alone.
				TestUtil.Select(f, "pg_test");
				Pick("gen.customer", "gen.orders");
				string pg = Gen(f, MenuGenerate);
				// Target 4 keeps a single backslash and writes the binary column as a quoted hex
				// string.
				Assert.Contains("INSERT INTO customer (id, name, balance, born, created, active, note, photo) VALUES ('1', 'O''Brien', '12.50', '1980-05-31', '2020-12-31 23:59:58', '1', 'back\\slash', 'FFD8FFE000104A4649460001');\r\n", pg);
				Assert.Equal("", Load(true, pg));
			});
		}

		/// <summary>
		/// With subset on, every double-click on a tree table asks Form13 first.
		/// </summary>
		[Fact]
		public void TableScriptWithSubsetBranches()
		{
			Run(delegate (Form1 f)
			{
				f.Opt.subset = true;
				TestUtil.Select(f, "mariadb_test", "gen_orders");
				Subset(1, null, null, null);
				// Choice 1 exports all 6 rows of gen_orders.
				Assert.Equal(6, Count(Gen(f, TestUtil.DoubleClick), "INSERT"));
				Assert.Equal("gen_orders", LastTab(f).Text);
				// The range is inclusive: rows 2 to 4 give 3 INSERTs, and the log reports the same
				// count.
				Subset(2, "2", "4", null);
				string range = Gen(f, TestUtil.DoubleClick);
				Assert.Equal(3, Count(range, "INSERT"));
				Assert.StartsWith("CREATE TABLE `gen_orders`", range);
				Assert.Contains("VALUES ('2', '1', '100');\r\nINSERT INTO `gen_orders` (`id`, `customer_id`, `amount`) VALUES ('3',", range);
				Assert.Contains(" - Table gen_orders - Subset from 2 to 4 (3 Rows) exported.", TestUtil.Field<RichTextBox>(f, "richTextBox1").Text);
				Subset(3, null, null, "customer_id = 2");
				// Counts "VALUES ('" per row, so the three rows with customer_id 2 give 3.
				Assert.Equal(3, Count(Gen(f, TestUtil.DoubleClick), "VALUES ('"));
				int tabs = Tabs(f).TabPages.Count;
				// Cancel opens no tab, so Gen returns null and the tab count is unchanged.
				Subset(0, null, null, null);
				Assert.Null(Gen(f, TestUtil.DoubleClick));
				Assert.Equal(tabs, Tabs(f).TabPages.Count);

				f.toolStripComboBox1.SelectedIndex = 4;
				// The PostgreSQL tree path is database, schema, table; the tab is titled
				// schema.table.
				TestUtil.Select(f, "pg_test", "gen", "orders");
				Subset(3, null, null, "amount > 5");
				string pg = Gen(f, TestUtil.DoubleClick);
				Assert.Equal("gen.orders", LastTab(f).Text);
				Assert.Contains("INSERT INTO orders (id, customer_id, amount) VALUES ('2', '1', '100');\r\n", pg);
				Assert.Equal(2, Count(pg, "INSERT"));
			});
		}

		[Fact]
		public void ForeignKeysFromForm10()
		{
			// The paths are taken before Run so the three files can be deleted after it.
			string fks = Temp(".fks"), sel = Temp(".fks"), all = Temp(".fks");
			// After the header line come two identical entries, which Analyse reports as a
			// duplicate, and one naming a table that does not exist, which loads as a disabled
			// row.
			File.WriteAllLines(fks, new string[] { "//Foreign Key Set File", "gen_orders;customer_id;gen_customer;id;1;01/01/2024;",
				"gen_orders;customer_id;gen_customer;id;1;01/01/2024;", "gen_missing;x;gen_customer;id;0;01/01/2024;" });
			Run(delegate (Form1 f)
			{
				TestUtil.Select(f, "mariadb_test");
				string[] said = new string[8];
				Pick("gen_customer", "gen_orders");
				// Yes to the foreign-key question makes the MenuGenerate call further down open
				// Form10, where the handler below runs.
				TestUtil.Message(DialogResult.Yes, delegate (string s) { });
				TestUtil.Next<Form10>(delegate (Form10 o)
				{
					Panel rows = TestUtil.Field<Panel>(o, "panel1");
					FileAnswer(fks);
					TestUtil.Field<Button>(o, "LoadButton").PerformClick();
					Form11 bad = (Form11)rows.Controls[2];
					// Three rows load; the third is disabled and its label names the missing
					// table.
					said[0] = rows.Controls.Count + " " + bad.checkBox1.Enabled + " " + bad.label1.Text;
					// a cancelled Load keeps the rows, which Deselect All then reaches
					FileAnswer(null);
					TestUtil.Field<Button>(o, "LoadButton").PerformClick();
					TestUtil.Field<Button>(o, "DesAll").PerformClick();
					// Deselect All leaves 0 rows selected.
					said[1] = o.GetNumSelected().ToString();
					TestUtil.Field<Button>(o, "SelAll").PerformClick();
					// Analyse shows two boxes in turn, so the second handler is registered only
					// inside the first: first no problem found, then the duplicate count.
					TestUtil.Message(DialogResult.OK, delegate (string s) { said[2] = s; TestUtil.Message(DialogResult.OK, delegate (string t) { said[3] = t; }); });
					TestUtil.Field<Button>(o, "Analyse").PerformClick();
					TestUtil.Message(DialogResult.OK, delegate (string s) { said[4] = s; });
					// Add answers with a message, not a new row, so the panel still holds three
					// rows until Clear.
					TestUtil.Field<Button>(o, "Add").PerformClick();
					// a ticked row with an empty field: both saves refuse before their file dialog,
					// so the answer waits for the Save All after the row is set again
					Form11 second = (Form11)rows.Controls[1];
					second.comboBox1.SelectedItem = "gen_customer";
					// Both saves show the not-set message; the nested handler catches the second
					// box.
					TestUtil.Message(DialogResult.OK, delegate (string s) { said[6] = s; TestUtil.Message(DialogResult.OK, delegate (string t) { said[7] = t; }); });
					FileAnswer(all);
					TestUtil.Field<Button>(o, "SaveAll").PerformClick();
					TestUtil.Field<Button>(o, "Save").PerformClick();
					// With the row restored to its loaded values, Save All goes on to use the file
					// answer queued earlier and writes 4 lines.
					second.comboBox1.SelectedItem = "gen_orders";
					second.comboBox2.SelectedItem = "customer_id";
					TestUtil.Field<Button>(o, "SaveAll").PerformClick();
					// the disabled row goes; the unticked one stays out of Save Selected and Continue
					TestUtil.Field<Button>(o, "Clear").PerformClick();
					second.checkBox1.Checked = false;
					FileAnswer(sel);
					TestUtil.Field<Button>(o, "Save").PerformClick();
					// After Clear removes the disabled row, 2 rows are left.
					said[5] = rows.Controls.Count.ToString();
					TestUtil.Field<CheckBox>(o, "checkBox2").Checked = true;
					TestUtil.Field<Button>(o, "Done").PerformClick();
				});
				// Not Gen, because the foreign-key question has to be answered Yes here.
				MenuGenerate(f);
				Assert.Equal(new string[] { "3 False FK Table gen_missing not found.", "0", f.langset.MsgNoProblFound, f.langset.MsgAmtFKDupl,
					f.langset.MsgNotAvailTrial, "2", f.langset.MsgSelFKNotSet, f.langset.MsgSelFKNotSet }, said);
				Assert.Equal(4, File.ReadAllLines(all).Length);
				Assert.Equal(3, File.ReadAllLines(sel).Length);
				string s2 = LastTab(f).richTextBox1.Text;
				string fk = "FK_SSB_gen_orders_customer_id_gen_customer_id";
				Assert.StartsWith("ALTER TABLE `gen_orders` DROP FOREIGN KEY " + fk + ";\r\nCREATE TABLE", s2);
				// The duplicated entry still yields a single ADD CONSTRAINT.
				Assert.Equal(1, Count(s2, "ADD CONSTRAINT"));
				Assert.EndsWith(");\r\nALTER TABLE `gen_orders` ADD CONSTRAINT " + fk + " FOREIGN KEY (customer_id) REFERENCES `gen_customer`(id);\r\n", s2);
				// Loaded from CREATE on, since the leading ALTER drops a key that a fresh database
				// does not have.
				Assert.Equal("", Load(false, s2.Substring(s2.IndexOf("CREATE"))));
			});
			File.Delete(fks);
			File.Delete(sel);
			File.Delete(all);
		}

		[Fact]
		public void WriteDirectlyToFileOpensNoTab()
		{
			string file = Temp(".sql");
			Run(delegate (Form1 f)
			{
				// checkBox3 sends the script to a chosen file instead of a tab, so Gen returns
				// null.
				Check(f, "checkBox3").Checked = true;
				f.Opt.encoding = 1;
				TestUtil.Select(f, "mariadb_test", "gen_orders");
				FileAnswer(file);
				Assert.Null(Gen(f, TestUtil.DoubleClick));
				Assert.StartsWith("CREATE TABLE `gen_orders`", File.ReadAllText(file, Encoding.Unicode));
				// A zero second byte means the file opens with the first character as two bytes,
				// low byte first, with no byte-order mark before it.
				Assert.Equal(0, File.ReadAllBytes(file)[1]);
				Check(f, "checkBox3").Checked = false;
			});
			File.Delete(file);
		}

		/// <summary>
		/// Encoding index 0 to 3 maps to Default, Unicode, UTF8 and ASCII.
		/// </summary>
		[Fact]
		public void SaveAsInEachEncoding()
		{
			Run(delegate (Form1 f)
			{
				TestUtil.Select(f, "mariadb_test", "gen_orders");
				Gen(f, TestUtil.DoubleClick);
				Form2 tab = LastTab(f);
				// The accented line makes the four byte sequences differ; ASCII writes it as '?'.
				tab.richTextBox1.Text = tab.richTextBox1.Text + "-- é\r\n";
				Encoding[] encodings = { Encoding.Default, Encoding.Unicode, Encoding.UTF8, Encoding.ASCII };
				for (int i = 0; i < 4; i++)
				{
					string file = Temp(".sql");
					f.Opt.encoding = i;
					FileAnswer(file);
					TestUtil.Field<ToolStripMenuItem>(f, "saveToolStripMenuItem").PerformClick();
					// The expected bytes come from GetBytes, which adds no preamble, so a saved
					// file must carry no byte-order mark.
					Assert.Equal(encodings[i].GetBytes(tab.richTextBox1.Text), File.ReadAllBytes(file));
					File.Delete(file);
				}
			});
		}

		/// <summary>
		/// Targets 0 and 1 quote in backticks and brackets, 2 upper-cases, 3 and 4 leave names
		/// bare; targets 2 and 3 drop the schema, while 4 keeps it as s.t.
		/// </summary>
		[Fact]
		public void NamesQuotedPerTarget()
		{
			Run(delegate (Form1 f)
			{
				string[] plain = { "`t`", "[t]", "T", "t", "t" };
				string[] schema = { "`s`.`t`", "[s].[t]", "T", "t", "s.t" };
				string[] column = { "`a_b`", "[a_b]", "a_b", "a_b", "a_b" };
				for (int t = 0; t < 5; t++)
				{
					Assert.Equal(plain[t], f.SqlName(t, "", "t"));
					Assert.Equal(schema[t], f.SqlName(t, "s", "t"));
					Assert.Equal(column[t], f.SqlColumn(t, "a b"));
				}
				f.Opt.replace = false;
				// With replace off, the space stays and only the quoting keeps the name valid.
				Assert.Equal("`a b`", f.SqlColumn(0, "a b"));

				// "gen spaced" is read as `gen spaced` after [..] and ".." fail; the schema box goes in front
				f.Opt.replace = true;
				f.toolStripTextBox1.Text = "db";
				TestUtil.Select(f, "mariadb_test", "gen spaced");
				Assert.StartsWith("CREATE TABLE `db`.`gen_spaced` (\r\n\t`id` int (10) PRIMARY KEY NOT NULL,\r\n\t`a_b` varchar (10)\r\n);\r\nINSERT INTO `db`.`gen_spaced` (`id`, `a_b`) VALUES ('1', 'x');", Gen(f, TestUtil.DoubleClick));
			});
		}

		/// <summary>
		/// SqlValue takes value, target, a type code, a directory and a file index; each assert
		/// pins one case.
		/// </summary>
		[Fact]
		public void ValuesPerTarget()
		{
			Run(delegate (Form1 f)
			{
				Assert.Equal("NULL", f.SqlValue(DBNull.Value, 0, 1, "", 0));
				// Target 0 doubles both the quote and the backslash; target 4 doubles only the
				// quote.
				Assert.Equal("'It''s a\\\\b'", f.SqlValue("It's a\\b", 0, 1, "", 0));
				Assert.Equal("'It''s a\\b'", f.SqlValue("It's a\\b", 4, 1, "", 0));
				Assert.Equal("'-3.25'", f.SqlValue(-3.25m, 1, 3, "", 0));
				Assert.Equal("'1'", f.SqlValue(true, 4, 4, "", 0));
				byte[] bin = { 0x00, 0x7F, 0xAB };
				Assert.Equal("0x007FAB", f.SqlValue(bin, 0, 5, "", 0));
				Assert.Equal("0x007FAB", f.SqlValue(bin, 1, 5, "", 0));
				Assert.Equal("'007FAB'", f.SqlValue(bin, 2, 5, "", 0));
				// replaceNull turns NULL into an empty string, and numquotes on drops the quotes
				// around numbers; false becomes 0.
				f.Opt.replaceNull = true;
				f.Opt.numquotes = true;
				Assert.Equal("''", f.SqlValue(DBNull.Value, 3, 1, "", 0));
				Assert.Equal("1.5", f.SqlValue(1.5, 0, 3, "", 0));
				Assert.Equal("0", f.SqlValue(false, 0, 4, "", 0));
				Assert.Equal("42", f.SqlValue(42L, 2, 2, "", 0));

				string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
				// With extractFiles on, accepted binary values are written to dir as index plus
				// .jpg, and the path comes back as a string with its backslash doubled for target
				// 0.
				f.Opt.extractFiles = true;
				f.Opt.restrict = true;
				f.Opt.typeJpg = true;
				byte[] jpg = { 0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10, 0x4A, 0x46, 0x49, 0x46, 0x00 };
				Assert.Equal("'" + dir + "\\\\3.jpg'", f.SqlValue(jpg, 0, 5, dir, 3));
				Assert.True(File.Exists(Path.Combine(dir, "3.jpg")));
				// Under restrict, bytes not accepted by typeJpg give NULL and no file.
				Assert.Equal("NULL", f.SqlValue(bin, 4, 5, dir, 4));
				Directory.Delete(dir, true);
			});
		}

		[Fact]
		public void DatesByEachFormat()
		{
			Run(delegate (Form1 f)
			{
				DateTime d = new DateTime(2020, 12, 31, 23, 59, 58);
				f.Opt.dateFormat = 0;
				// dateFormat 0 uses DateTime.ToString with the current culture.
				Assert.Equal("'" + d.ToString() + "'", f.SqlValue(d, 0, 7, "", 0));
				f.Opt.dateFormat = 1;
				// dateFormat 1 writes fixed literals; target 1 drops the date dashes, and target 4
				// with type code 6 writes the date alone.
				string[] asIs = { "'2020-12-31 23:59:58'", "'20201231 23:59:58'", "'2020-12-31 23:59:58'", "'2020-12-31 23:59:58'", "'2020-12-31'" };
				for (int t = 0; t < 5; t++)
					Assert.Equal(asIs[t], f.SqlValue(d, t, t == 4 ? 6 : 7, "", 0));
				f.Opt.dateFormat = 2;
				f.Opt.PGdateOption = 0;
				f.Opt.MSdateFormat = "dmy";
				f.Opt.PGdateFormat = "ISO, MDY";
				f.Opt.Poutput2 = "yyyy-MM-dd HH:mm:ss";
				// dateFormat 2 follows each target's own setting: MSdateFormat dmy puts the day
				// first, and PGdateFormat with MDY puts the month first.
				string[] formatted = { "STR_TO_DATE('20-12-31', '%y-%m-%d')", "'31-12-2020 23:59:58'", "TO_DATE('20-12-31', 'YY-MM-DD')",
					"'2020-12-31 23:59:58'", "'12-31-2020'" };
				for (int t = 0; t < 5; t++)
					Assert.Equal(formatted[t], f.SqlValue(d, t, t == 4 ? 6 : 7, "", 0));
				Assert.Equal("'2020-12-31'", f.SqlValue(d, 3, 6, "", 0));
				f.Opt.dateFormatMySql = "%d/%m/%Y %H:%i:%s";
				Assert.Equal("STR_TO_DATE('31/12/2020 23:59:58', '%d/%m/%Y %H:%i:%s')", f.SqlValue(d, 0, 7, "", 0));
				f.Opt.PGdateOption = 1;
				// PGdateOption 1 switches target 4 to TO_TIMESTAMP on a 12-hour clock, so 23:59:58
				// is written as 11:59:58.
				Assert.Equal("TO_TIMESTAMP('20-12-31 11:59:58', 'YY-MM-DD HH12:MI:SS')", f.SqlValue(d, 4, 7, "", 0));
				Assert.Equal("TO_DATE('20-12-31', 'YY-MM-DD')", f.SqlValue(d, 4, 6, "", 0));

				// the SET line heads the script; MS SQL: GO after DROP, CREATE and every gostats INSERTs
				f.Opt.PGdateOption = 0;
				f.toolStripComboBox1.SelectedIndex = 4;
				TestUtil.Select(f, "pg_test", "gen", "customer");
				Assert.StartsWith("SET DATESTYLE TO 'ISO, MDY';\r\nCREATE TABLE customer", Gen(f, TestUtil.DoubleClick));
				f.toolStripComboBox1.SelectedIndex = 1;
				// With gostats 4 and 6 rows, GO follows the DROP, the CREATE and the fourth INSERT
				// only: 3 in all.
				f.Opt.gostats = 4;
				Check(f, "checkBox1").Checked = true;
				TestUtil.Select(f, "mariadb_test", "gen_orders");
				string ms = Gen(f, TestUtil.DoubleClick);
				Assert.StartsWith("SET DATEFORMAT dmy;\r\nDROP TABLE [gen_orders];\r\nGO\r\nCREATE TABLE [gen_orders] (", ms);
				Assert.Contains(");\r\nGO\r\nINSERT", ms);
				Assert.Contains("VALUES ('4', '2', '1');\r\nGO\r\nINSERT", ms);
				Assert.Equal(3, Count(ms, "GO\r\n"));
			});
		}

		/// <summary>
		/// checkBox2 caps the export at 5 of gen_orders' 6 rows and announces this in a message
		/// box.
		/// </summary>
		[Fact]
		public void DebugModeReadsFiveRows()
		{
			Run(delegate (Form1 f)
			{
				Check(f, "checkBox2").Checked = true;
				f.Opt.subset = true;
				TestUtil.Select(f, "mariadb_test", "gen_orders");
				string said = null;
				// The filter skips the foreign-key question, which Gen answers, and catches only
				// the other message box.
				TestUtil.Next(delegate (Form o) { return o.GetType().Name == "MessageBoxForm" && TestUtil.Field<string>(o, "msgbox_text") != f.langset.MsgDoYouWant; },
					delegate (Form o) { said = TestUtil.Field<string>(o, "msgbox_text"); o.DialogResult = DialogResult.OK; });
				Assert.Equal(5, Count(Gen(f, TestUtil.DoubleClick), "INSERT"));
				Assert.Equal(f.langset.MsgDebugModeON, said);
			});
		}
	}
}
