/*
 * Turns ODBC tables into a SQL script for the target picked in toolStripComboBox1. AddDoc resolves
 * the tables from the tree selection, reads columns via GetSchema and keys via GetPKList2 or
 * GetPKList, then emits CREATE TABLE text through SqlName, SqlColumn and ColConv, and one INSERT
 * per row by filling a DataSet and passing each value to SqlValue. SqlValue hands strings to
 * SqlText and dates to SqlDate, which builds layouts with OrderLayout or renders a configured
 * format string with DateLayout. The table statements sit between FKSQL2 and FKSQL, which Form10
 * fills, and the script goes to a file or a new Form2 tab.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// MySQL STR_TO_DATE and Oracle/PostgreSQL TO_DATE format parts, each followed by its .NET layout
		private static readonly string[] MySqlDateParts = { "%Y", "yyyy", "%y", "yy", "%m", "MM", "%c", "%M", "%d", "dd", "%e", "%d",
			"%H", "HH", "%k", "%H", "%h", "hh", "%I", "hh", "%l", "%h", "%i", "mm", "%s", "ss", "%S", "ss", "%p", "tt", "%T", "HH:mm:ss" };
		/// <summary>
		/// DateLayout takes the first token that matches, so longer tokens come before their
		/// prefixes (YYYY before YY, HH24 and HH12 before HH). Layouts such as %M and %d are single
		/// .NET specifiers that drop the leading zero, and AM and PM both give tt, so the meridian
		/// written follows the time itself.
		/// </summary>
		private static readonly string[] OraDateParts = { "YYYY", "yyyy", "YY", "yy", "MM", "MM", "MON", "MMM", "DD", "dd",
			"HH24", "HH", "HH12", "hh", "HH", "hh", "MI", "mm", "SS", "ss", "AM", "tt", "PM", "tt" };

		#region Generate SQL script
		/// <summary>
		/// Writes the CREATE TABLE and INSERT statements of the chosen tables (a source's tables
		/// picked in Form8, or the selected table node) for the target of toolStripComboBox1.
		/// </summary>
		public void AddDoc()
		{
			// Only the Form13 dialog sets these, and it appears only when one table is exported.
			int subSet_Low = 0, subSet_Count = 0;
			bool opt = false;
			string[] tab;
			string SelectedDSN, title;
			TreeNode node = treeView1.SelectedNode;
			int target = toolStripComboBox1.SelectedIndex;
			int output = toolStripComboBox2.SelectedIndex;

			SaveFileDialog scriptDialog = new SaveFileDialog();
			scriptDialog.Filter = "SQL script (*.sql)|*.sql";
			if (checkBox3.Checked == true && scriptDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			// Level 1 is a DSN whose chosen tables come from GetSelTables, and an empty choice
			// ends the run; deeper levels name one table, so DSN D > owner dbo > table T gives
			// dbo.T.
			if (node.Level == 1)
			{
				SelectedDSN = node.Text;
				tab = GetSelTables(SelectedDSN);
				if (tab.Length == 0)
				{
					return;
				}
				title = SelectedDSN;
			}
			else
			{
				SelectedDSN = (node.Level == 2) ? node.Parent.Text : node.Parent.Parent.Text;
				tab = new string[] { (node.Level == 2) ? node.Text : node.Parent.Text + "." + node.Text };
				title = tab[0];
			}

			// Must run first, as the connection string reads Username and Password.
			GetPssw(SelectedDSN);
			OdbcConnection myConnection = new OdbcConnection("DSN=" + SelectedDSN + ";UID=" + Username + ";PWD=" + Password);

			// Form10 only appends to these
			FKSQL = "";
			FKSQL2 = "";
			// Declining leaves both foreign key strings empty.
			if (MessageBox.Show(langset.MsgDoYouWant, "SQL Script Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Form10 form10 = new Form10(this, tab, myConnection, SelectedDSN);
				form10.ShowDialog();
			}

			string schema = (toolStripTextBox1.Text != "Schema/Database") ? toolStripTextBox1.Text : "";
			StringBuilder sql = new StringBuilder();

			toolStripProgressBar1.Value = 0;
			toolStripProgressBar1.Maximum = tab.Length;
			AddRichLine(richTextBox1, DateTime.Now.ToString() + " - Start of generating sql script... " + Convert.ToString(tab.Length) + " tables to export.\r\n", Color.Black);

			for (int i = 0; i < tab.Length; i++)
			{
				toolStripStatusLabel1.Text = langset.StatusGenerate + tab[i] + langset.StatusAbort;
				// Saved so the label can be restored after the data fill has shown the wait
				// message.
				string statusLabelText = toolStripStatusLabel1.Text;
				statusStrip1.Refresh();

				// Columns and keys, restricted as CreateMDB64 does; text-file tables have no keys
				string owner = "", name = tab[i];
				// For sales.orders the owner and table restriction slots get sales and orders;
				// data.csv keeps its full name in the restriction but is written as data_csv.
				string[] restrictions = new string[] { null, null, tab[i], null };
				string[] pkList = new string[0];
				string[] parts = tab[i].Split('.');
				bool textFile = parts.Length > 1 && (parts[1] == "csv" || parts[1] == "asc" || parts[1] == "tab" || parts[1] == "txt");
				if (textFile)
				{
					name = tab[i].Replace(".", "_");
				}
				else if (parts.Length > 1)
				{
					owner = parts[0];
					name = parts[1];
					restrictions[1] = owner;
					restrictions[2] = name;
				}
				DataTable schemaTable;
				myConnection.Open();
				try
				{
					schemaTable = myConnection.GetSchema("Columns", restrictions);
				}
				finally
				{
					myConnection.Close();
				}
				if (!textFile)
				{
					// With Opt.useado the ADO key list wins only when it names more columns.
					pkList = GetPKList2(myConnection, owner, name);
					if (Opt.useado == true)
					{
						string[] adoList = GetPKList(SelectedDSN, owner, name);
						if (adoList.Length > pkList.Length)
						{
							pkList = adoList;
						}
					}
				}

				// This changes only the script and DataSet table name; the queries below keep
				// using tab[i].
				name = name.Replace("$", "");
				if (Opt.replace == true)
				{
					name = name.Replace(" ", "_");
				}
				string tname = SqlName(target, schema, name);

				// The insert loop indexes these by result column, so the schema row order and the
				// SELECT * column order are taken to match.
				int[] colTypes = new int[schemaTable.Rows.Count];
				for (int j = 0; j < colTypes.Length; j++)
				{
					colTypes[j] = GetColumnType(schemaTable.Rows[j]["TYPE_NAME"].ToString());
				}

				//Table
				if (output == 0 || output == 1)
				{
					if (checkBox1.Checked == true)
					{
						sql.Append("DROP TABLE " + tname + ";\r\n" + (target == 1 ? "GO\r\n" : ""));
					}
					sql.Append("CREATE TABLE " + tname + " (\r\n");
					for (int j = 0; j < colTypes.Length; j++)
					{
						string col = schemaTable.Rows[j]["COLUMN_NAME"].ToString();
						// No size, or one past int (longtext, longblob), gives the largest type
						long size;
						// This also keeps ColConv's Convert.ToInt32 from overflowing: 4294967295,
						// or an empty size that fails to parse, is passed as 0.
						if (!long.TryParse(schemaTable.Rows[j]["COLUMN_SIZE"].ToString(), out size) || size > int.MaxValue)
						{
							size = 0;
						}
						// Key columns are found by an exact, case-sensitive name match against
						// pkList.
						sql.Append("\t" + SqlColumn(target, col) + " " + ColConv(target, colTypes[j], size.ToString(),
							schemaTable.Rows[j]["NULLABLE"].ToString(), Array.IndexOf(pkList, col) != -1) + (j < colTypes.Length - 1 ? ",\r\n" : "\r\n"));
					}
					sql.Append(");\r\n" + (target == 1 ? "GO\r\n" : ""));
				}

				//Data, read as the exports read it
				if (output == 0 || output == 2)
				{
					DataSet myds = new DataSet();
					string[] froms = new string[] { tab[i] };
					// Names with $ or a space are tried in several quoted forms in turn until one
					// fills.
					if (tab[i].Contains("$") || tab[i].Contains(" "))
					{
						string q = tab[i];
						froms = (parts.Length > 1)
							? new string[] { "[" + q + "]", "\"" + q + "\"", "`" + q + "`", "'" + q + "'", "[" + parts[0] + "].[" + parts[1] + "]", "\"" + parts[0] + "\".\"" + parts[1] + "\"" }
							: new string[] { "[" + q + "]", "\"" + q + "\"", "`" + q + "`", "'" + q + "'" };
					}
					for (int f = 0; f < froms.Length; f++)
					{
						try
						{
							myConnection.Close();
							string mytable = "SELECT * FROM " + froms[f];
							// The subset dialog needs a single table, debug mode off and
							// Opt.subset on; cancelling it ends the whole run without output.
							if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
							{
								OdbcCommand myOdbcCommand = new OdbcCommand("SELECT COUNT(*) FROM " + froms[f], myConnection);
								myConnection.Open();
								Form13 frm = new Form13(this, Convert.ToInt32(myOdbcCommand.ExecuteScalar()));
								myConnection.Close();
								if (frm.ShowDialog() != DialogResult.OK)
								{
									return;
								}
								if (frm.radioButton2.Checked == true)
								{
									// Entries 11 and 20 give Low 10 and Count 10, which Fill takes
									// as start row and maximum rows, so rows 11 to 20 are read.
									subSet_Low = Convert.ToInt32(frm.textBox1.Text) - 1;
									subSet_Count = Convert.ToInt32(frm.textBox2.Text) - subSet_Low;
									opt = true;
								}
								if (frm.radioButton3.Checked == true)
								{
									mytable = mytable + " WHERE " + frm.textBox3.Text;
								}
							}
							OdbcDataAdapter myda = new OdbcDataAdapter(mytable, myConnection);
							toolStripStatusLabel1.Text = langset.StatusWait;
							this.Update();
							// Clears rows a failed earlier attempt may have left.
							myds.Clear();
							if (checkBox2.Checked == true)
							{
								// Debug mode keeps only the first five rows.
								myda.Fill(myds, 0, 5, name);
							}
							else if (opt == true)
							{
								myda.Fill(myds, subSet_Low, subSet_Count, name);
							}
							else
							{
								myda.Fill(myds, name);
							}
							break;
						}
						catch (Exception)
						{
							myConnection.Close();
							// A bare name has no other form to try
							if (froms.Length == 1)
							{
								throw;
							}
							if (f == froms.Length - 1)
							{
								MessageBox.Show("Problem with table name with space in it", "SQL Script Builder");
								return;
							}
						}
					}
					toolStripStatusLabel1.Text = statusLabelText;

					DataTable rows = myds.Tables[name];
					string colList = "";
					for (int c = 0; c < rows.Columns.Count; c++)
					{
						colList = colList + (c > 0 ? ", " : "") + SqlColumn(target, rows.Columns[c].ColumnName);
					}
					// For path out, DSN D, table s.t and column pic, row 3 is saved as
					// out\D\s_t\pic\3 plus the found extension.
					string blobPath = Opt.blobFilesPath + "\\" + SelectedDSN + "\\" + tab[i].Replace(".", "_") + "\\";
					for (int r = 0; r < rows.Rows.Count; r++)
					{
						string values = "";
						for (int c = 0; c < rows.Columns.Count; c++)
						{
							values = values + (c > 0 ? ", " : "") + SqlValue(rows.Rows[r][c], target, (c < colTypes.Length) ? colTypes[c] : 0,
								blobPath + rows.Columns[c].ColumnName, r);
						}
						sql.Append("INSERT INTO " + tname + " (" + colList + ") VALUES (" + values + ");\r\n");
						// For target 1 a GO follows every Opt.gostats rows, e.g. after rows 100
						// and 200 for a setting of 100; 0 turns this off.
						if (target == 1 && Opt.gostats > 0 && (r + 1) % Opt.gostats == 0)
						{
							sql.Append("GO\r\n");
						}
					}
				}

				if (opt == false)
				{
					AddRichLine(richTextBox1, DateTime.Now.ToString() + " - Table " + tab[i] + " exported.\r\n", Color.Black);
				}
				else
				{
					AddRichLine(richTextBox1, DateTime.Now.ToString() + " - Table " + tab[i] + " - Subset from " + Convert.ToString(subSet_Low + 1) + " to "
						+ Convert.ToString(subSet_Low + subSet_Count) + " (" + Convert.ToString(subSet_Count) + " Rows) exported.\r\n", Color.Black);
				}
				richTextBox1.ScrollToCaret();
				toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
			}

			//Script: date setting, foreign key drops, tables, foreign keys
			string top = "";
			// These session settings read the same options SqlDate uses for targets 1 and 4, so
			// the date literals come in the order the session expects.
			if (Opt.dateFormat == 2 && target == 1)
			{
				top = "SET DATEFORMAT " + Opt.MSdateFormat + ";\r\n";
			}
			if (Opt.dateFormat == 2 && target == 4 && Opt.PGdateOption == 0)
			{
				top = "SET DATESTYLE TO '" + Opt.PGdateFormat + "';\r\n";
			}
			string script = top + FKSQL2 + sql.ToString() + FKSQL;

			if (checkBox3.Checked == true)
			{
				// Opt.encoding indexes this array, as it does for Form2.SaveEncoding; GetBytes
				// adds no byte order mark.
				Encoding[] encodings = { Encoding.Default, Encoding.Unicode, Encoding.UTF8, Encoding.ASCII };
				File.WriteAllBytes(scriptDialog.FileName, encodings[Opt.encoding].GetBytes(script));
			}
			else
			{
				Form2 f2 = new Form2();
				f2.Text = title;
				f2.richTextBox1.Font = richTextBox1.Font;
				f2.richTextBox1.Text = script;
				f2.ScriptType = target;
				f2.SaveEncoding = Opt.encoding;
				tabControl1.TabPages.Add(f2);
				saveToolStripMenuItem.Enabled = true;
			}

			AddRichLine(richTextBox1, DateTime.Now.ToString() + " - End of generating sql script.\r\n", Color.Black);
			AddRichLine(richTextBox1, " -----------------------------------------------------------------\r\n", Color.Black);
			richTextBox1.ScrollToCaret();
			toolStripStatusLabel1.Text = langset.StatusReady;

			if (checkBox2.Checked == true)
			{
				MessageBox.Show(langset.MsgDebugModeON, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		// Table name as Form10.Done_Click writes it for each target
		public string SqlName(int target, string schema, string name)
		{
			// For schema s and name t: target 0 gives `s`.`t`, 1 gives [s].[t], 4 gives s.t, 2
			// gives T alone, and any other target the bare name.
			switch (target)
			{
				case 0:
					return (schema != "" ? "`" + schema + "`." : "") + "`" + name + "`";
				case 1:
					return (schema != "" ? "[" + schema + "]." : "") + "[" + name + "]";
				case 2:
					return name.ToUpper();
				case 4:
					return (schema != "" ? schema + "." : "") + name;
			}
			return name;
		}

		public string SqlColumn(int target, string name)
		{
			if (Opt.replace == true)
			{
				name = name.Replace(" ", "_");
			}
			// Target 2 is passed as 3 so column names stay bare rather than upper-cased, and no
			// schema is added.
			return SqlName(target == 2 ? 3 : target, "", name);
		}

		// One INSERT value; colType is GetColumnType of its column
		public string SqlValue(object v, int target, int colType, string blobPath, int number)
		{
			if (v == DBNull.Value)
			{
				return Opt.replaceNull ? "''" : "NULL";
			}
			if (v is byte[])
			{
				// The file path replaces the bytes; when no known signature is found the value is
				// NULL.
				if (Opt.extractFiles == true)
				{
					string ext = GetBlobFile((byte[])v, blobPath, number);
					return (ext == "") ? "NULL" : SqlText(blobPath + "\\" + number.ToString() + "." + ext, target);
				}
				StringBuilder hex = new StringBuilder();
				foreach (byte b in (byte[])v)
				{
					hex.Append(byteToHex((sbyte)b));
				}
				// Targets 0 and 1 get a 0x literal, the others a quoted hex string.
				return (target == 0 || target == 1) ? "0x" + hex.ToString() : "'" + hex.ToString() + "'";
			}
			TypeCode tc = Convert.GetTypeCode(v);
			// colType 6, which GetColumnType gives only for a plain date type, drops the time;
			// with dateFormat 0 dates fall through to the text branch.
			if (tc == TypeCode.DateTime && Opt.dateFormat != 0)
			{
				return SqlDate((DateTime)v, target, colType == 6);
			}
			// TypeCode SByte through Decimal are the numeric types; anything else apart from
			// Boolean becomes quoted text.
			if (tc != TypeCode.Boolean && (tc < TypeCode.SByte || tc > TypeCode.Decimal))
			{
				return SqlText(v.ToString(), target);
			}
			// The invariant culture keeps 2.5 from becoming 2,5; with Opt.numquotes set the value
			// stays unquoted.
			string s = (tc == TypeCode.Boolean) ? ((bool)v ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture);
			return Opt.numquotes ? s : "'" + s + "'";
		}

		public string SqlText(string s, int target)
		{
			if (target == 0)
			{
				// Target 0 also doubles backslashes, so O'Brien\x becomes 'O''Brien\\x'.
				s = s.Replace("\\", "\\\\");
			}
			return "'" + s.Replace("'", "''") + "'";
		}

		// A date by Opt.dateFormat 1 (as it is) or 2 (formatted for the target)
		public string SqlDate(DateTime d, int target, bool dateOnly)
		{
			if (Opt.dateFormat == 1)
			{
				// Format 1 uses yyyyMMdd for target 1 and yyyy-MM-dd otherwise, plus HH:mm:ss
				// unless dateOnly.
				return "'" + d.ToString((target == 1 ? "yyyyMMdd" : "yyyy-MM-dd") + (dateOnly ? "" : " HH:mm:ss"), CultureInfo.InvariantCulture) + "'";
			}
			// Targets 0 and 2 render the date in the configured format and pass that same format
			// string to the conversion call; target 1 orders day, month and year as MSdateFormat
			// says, dmy giving dd-MM-yyyy.
			switch (target)
			{
				case 0:
					return "STR_TO_DATE('" + DateLayout(d, Opt.dateFormatMySql, MySqlDateParts) + "', '" + Opt.dateFormatMySql + "')";
				case 1:
					return "'" + d.ToString(OrderLayout(Opt.MSdateFormat.ToLower(), dateOnly), CultureInfo.InvariantCulture) + "'";
				case 2:
					return "TO_DATE('" + DateLayout(d, Opt.dateFormatOracle, OraDateParts) + "', '" + Opt.dateFormatOracle + "')";
				case 3:
					return "'" + d.ToString(dateOnly ? Opt.Poutput1 : Opt.Poutput2, CultureInfo.InvariantCulture) + "'";
			}
			// Remaining targets use PGdateString2 with TO_DATE for date-only values and
			// PGdateString1 with TO_TIMESTAMP otherwise.
			if (Opt.PGdateOption == 1)
			{
				string f = dateOnly ? Opt.PGdateString2 : Opt.PGdateString1;
				return (dateOnly ? "TO_DATE('" : "TO_TIMESTAMP('") + DateLayout(d, f, OraDateParts) + "', '" + f + "')";
			}
			// "ISO, DMY" lowercases to contain dmy and gives dd-MM-yyyy; with neither dmy nor mdy
			// the order is ymd.
			string order = Opt.PGdateFormat.ToLower();
			return "'" + d.ToString(OrderLayout(order.Contains("dmy") ? "dmy" : order.Contains("mdy") ? "mdy" : "ymd", dateOnly), CultureInfo.InvariantCulture) + "'";
		}

		// .NET layout of a day/month/year order such as "dmy"
		private string OrderLayout(string order, bool dateOnly)
		{
			// y gives yyyy, m gives MM and anything else dd, so mdy yields MM-dd-yyyy.
			string layout = "";
			foreach (char c in order)
			{
				layout = layout + (layout != "" ? "-" : "") + (c == 'y' ? "yyyy" : c == 'm' ? "MM" : "dd");
			}
			return layout + (dateOnly ? "" : " HH:mm:ss");
		}

		// The date written in the layout a format string describes
		private string DateLayout(DateTime d, string format, string[] formatParts)
		{
			StringBuilder s = new StringBuilder();
			int i = 0;
			// Unmatched characters are copied as they are: at 14:07 the format %H:%i gives 14, a
			// colon, then 07. Matching is ordinal and case-sensitive, so lower-case yyyy in an
			// Oracle format is copied literally.
			while (i < format.Length)
			{
				int k = 0;
				while (k < formatParts.Length && string.CompareOrdinal(format, i, formatParts[k], 0, formatParts[k].Length) != 0)
				{
					k = k + 2;
				}
				if (k < formatParts.Length)
				{
					s.Append(d.ToString(formatParts[k + 1], CultureInfo.InvariantCulture));
					i = i + formatParts[k].Length;
				}
				else
				{
					s.Append(format[i]);
					i = i + 1;
				}
			}
			return s.ToString();
		}
	}
}
