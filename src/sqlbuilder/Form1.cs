/*
 * Lists the machine's ODBC system data sources in a tree, browses their schemas and tables, and
 * looks up primary-key columns, using stored per-source credentials. Source names come from the
 * value names under the HKLM ODBC Data Sources key; RefreshTree, PasswordsInit and ShowOptions
 * each read that key again. The Passwords table holds one row per source, and GetPssw copies the
 * matching row into the shared Username and Password fields. Every method that opens a connection
 * calls GetPssw right before building its connection string, so those two fields always reflect
 * the source last looked up. Table listing fills child nodes under the selected tree node, and the
 * option and table-selection dialogs are filled from Opt and from the schema data.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Microsoft.Win32;
using MdiTabControl;
using Microsoft.VisualBasic;
using ADOX;
using ADODB;

namespace sqlbuilder
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		public bool vl;
		private System.Windows.Forms.ToolStripMenuItem exportToFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mSXMLFileToolStripMenuItem;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem excelCSVFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem accessMDBFileToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog2;
		private int numdays;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
		private System.Threading.Mutex mutex;
		public readonly Options Opt = new Options();
		public readonly langmess langset = new langmess();
		public string FKSQL;
		public string FKSQL2;
		/// <summary>
		/// Shared with Password as the output of GetPssw; each call overwrites both, so read them
		/// right after the lookup for the source you mean.
		/// </summary>
		public string Username;
		public string Password;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.FontDialog fontDialog1;
		/// <summary>
		/// Its first table must have the columns DSN, Username and Password in that order, as
		/// PasswordsInit builds it; GetPssw and DelPssw read those columns by index.
		/// </summary>
		public DataSet Passwords;
		private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;


		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.ToolStripMenuItem generateSQLToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem listTablesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshSourcesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem oDBCAddSystemSourcesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oDBCAdministrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moreOptionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		public System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		public System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private MdiTabControl.TabControl tabControl1;
		private RichTextBox richTextBox1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The initialized flag is set only after every step succeeds, so if InitializeComponent
		/// throws, the finally block disposes the partly built form before the exception leaves the
		/// constructor. The three arguments are stored as they are for use elsewhere in the class.
		/// </summary>
		public Form1(Boolean valid, int days, System.Threading.Mutex mut)
		{
			//
			// Required for Windows Form Designer support
			//
			bool initialized = false;
			try
			{
				InitializeComponent();
				vl = valid;
				numdays = days;
				mutex = mut;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					Dispose(true);
				}
			}
		}


		/// <summary>
		/// Its signature matches EventHandler, so it can be attached to an event; it resets the
		/// progress bar to zero and shows the localized ready text.
		/// </summary>
		public void MemberIdle(object sender, EventArgs e)
		{
			toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = langset.StatusReady;
		}
		

		/// <summary>
		/// Turns one signed byte into two uppercase hex digits by looking each 4-bit half up in a
		/// 16-entry digit table.
		/// </summary>
		private string byteToHex(sbyte in1)
		{
			string[] s = null;
 
			sbyte b;
			string h = null;

			b = 0;
			s = new string[16];

			s[0] = "0";
			s[1] = "1";
			s[2] = "2";
			s[3] = "3";
			s[4] = "4";
			s[5] = "5";
			s[6] = "6";
			s[7] = "7";
			s[8] = "8";
			s[9] = "9";
			s[10] = "A";
			s[11] = "B";
			s[12] = "C";
			s[13] = "D";
			s[14] = "E";
			s[15] = "F";

			// The high nibble is masked, then shifted down. Because sbyte shifts keep the sign, a
			// negative input such as -1 (0xFF) becomes -16 after the mask and -1 after the shift,
			// so the mask to 0xF that follows is needed to get index 15 ("F").
			b = (sbyte)(in1 & 0xF0);
			b = (sbyte)(b >> 4);
			b = (sbyte)(b & 0xF);
			h = s[b];

			// The low nibble is taken directly. For example, 0x3C gives s[3] then s[12], which is
			// "3C", and -1 gives "FF".
			b = (sbyte)(in1 & 0xF);
			h = h + s[b];

			return h;
		}


		/// <summary>
		/// Scans every row without stopping early, so if a source appears twice the last row wins.
		/// If nothing matches, both fields stay empty. It always returns true.
		/// </summary>
		public bool GetPssw(string Source)
		{
			Username = "";
			Password = "";

			for (int i = 0; i < Passwords.Tables[0].Rows.Count; i++)
			{
				if (Passwords.Tables[0].Rows[i][0].ToString() == Source)
				{
					Username = Passwords.Tables[0].Rows[i][1].ToString();
					Password = Passwords.Tables[0].Rows[i][2].ToString();
				}
			}
			return true;
		}


		/// <summary>
		/// Marks every row for the source as deleted and then removes the source's .key file from
		/// the pssw folder under the startup path, if the file exists.
		/// </summary>
		public void DelPssw(string Source)
		{
			for (int i = 0; i < Passwords.Tables[0].Rows.Count; i++)
			{
				if (Passwords.Tables[0].Rows[i][0].ToString() == Source)
				{
					Passwords.Tables[0].Rows[i].Delete();
				}
			}
			FileInfo finfo = new FileInfo(Application.StartupPath + @"\pssw\" + Source + ".key");
			if (finfo.Exists)
			{
				finfo.Delete();
			}
		}


		/// <summary>
		/// Rebuilds the tree from scratch: one root node with a child for each ODBC system source
		/// name in the registry. If the key can't be read, the catch leaves the list empty and only
		/// the root is shown.
		/// </summary>
		public void RefreshTree(int init)
		{
			TreeNode tn;
			RegistryKey oKey;
			RegistryKey registrykey1 = null;
			string[] list;
			int i;

			oKey = null;
			tn = null;
			toolStripStatusLabel1.Text = langset.StatusRefresh;
			statusStrip1.Refresh();

			// These three toolbar buttons are disabled because the old nodes are discarded; this
			// method never enables them again.
			toolStripButton3.Enabled = false;
			toolStripButton4.Enabled = false;
			toolStripButton5.Enabled = false;

			registrykey1 = Registry.LocalMachine;
			list = new string[0];

			try
			{
				oKey = registrykey1.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
				list = oKey.GetValueNames();
			}
			catch (Exception)
			{
			}
			finally
			{
				if (oKey != null)
				{
					oKey.Close();
				}
				if (registrykey1 != null)
				{
					registrykey1.Close();
				}
			}

			// BeginUpdate and EndUpdate bracket the rebuild so the tree is redrawn once instead of
			// once per node.
			treeView1.BeginUpdate();
			treeView1.Nodes.Clear();
			tn = new TreeNode();
			tn.Text = "ODBC System Sources";
			treeView1.Nodes.Add(tn);
			tn.ImageIndex = 0;

			for (i = 0; i < list.Length; i++)
			{
				tn = new TreeNode();
				tn.Text = list[i];
				treeView1.Nodes[0].Nodes.Add(tn);
				tn.ImageIndex = 1;
				tn.SelectedImageIndex = 4;
			}
			treeView1.Nodes[0].Expand();
			treeView1.EndUpdate();
			// Only when init is 0 does an empty list lead to the offer to open the ODBC dialog, so
			// callers can pass a non-zero value to refresh without a prompt.
			if ((list.Length == 0) && (init == 0))
			{
				if (MessageBox.Show(langset.MsgNoAvailSrcF, "SQL Script Builder",
							 		MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					ShowOdbc();
				}
			}

			toolStripStatusLabel1.Text = langset.StatusReady;
		}
		

		/// <summary>
		/// Returns the primary-key column names of a table through ADO's OLE DB schema rowset. It
		/// returns an empty array whenever the connection or the schema query fails.
		/// </summary>
		public string[] GetPKList(string dsn, string schema, string table)
		{
			string usedsn;
			string connectionString;
			object[] criteria;
			RegistryKey registrykey1 = null;
			RegistryKey oKey = null;

			registrykey1 = Registry.LocalMachine;
			usedsn = "";
			connectionString = "";

			try
			{
				// DBQ and Driver are read from the source's own registry key. If either is
				// missing, the exception is swallowed, both strings stay empty, and the MSDASQL
				// branch below is used.
				oKey = registrykey1.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + dsn);
				usedsn = oKey.GetValue("DBQ").ToString();
				connectionString = oKey.GetValue("Driver").ToString();
			}
			catch (Exception)
			{
			}
			finally
			{
				if (oKey != null)
				{
					oKey.Close();
				}
				if (registrykey1 != null)
				{
					registrykey1.Close();
				}
			}

			// A driver path containing odbcjt32, the Jet ODBC driver, selects the Jet OLE DB
			// provider pointed straight at the DBQ file. Any other driver goes through MSDASQL
			// with the source name.
			if (connectionString.Contains("ODBCJT32") || (connectionString.Contains("odbcjt32")))
			{
				connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=True;Data Source=" + usedsn + ";";
			}
			else
			{
				connectionString = "Provider=MSDASQL.1;Persist Security Info=True;Data Source=" + dsn;
			}

			GetPssw(dsn);
			ADODB.Connection cn = new ADODB.Connection();

			try
			{
				cn.Open(connectionString, Username, Password, 0);
			}
			catch (Exception)
			{
				// If the first provider fails to open, the code retries once through MSDASQL. If
				// that fails too, cn stays closed and the OpenSchema call below throws into the
				// catch that returns an empty array.
				try
				{
					connectionString = "Provider=MSDASQL.1;Persist Security Info=True;Data Source=" + dsn;
					cn.Open(connectionString, Username, Password, 0);
				}
				catch (Exception)
				{}
			}

			// The criteria follow the primary-keys rowset restriction order of catalog, schema and
			// table; an empty schema is passed as null so it matches any schema.
			if (schema == "")
			{
				criteria = new object[3] { null, null, table };
			}
			else
			{
				criteria = new object[3] { null, schema, table };
			}

			ADODB.Recordset recordset = new ADODB.Recordset();

			try
			{
				recordset = cn.OpenSchema(SchemaEnum.adSchemaPrimaryKeys, criteria, Type.Missing);
				if (recordset.RecordCount > 0)
				{
					// Rows are flattened with ':' between columns, ';' after each row and "n" for
					// nulls. Column 3 of this rowset is COLUMN_NAME.
					string res = recordset.GetString(StringFormatEnum.adClipString,
                                                 	recordset.RecordCount, ":", ";", "n");

					char[] splitter = { ';' };
					string[] lines = res.Split(splitter);
					string[] ret = new string [recordset.RecordCount];
					// The text ends with a row delimiter, so Split yields one empty trailing
					// element, which the loop skips. For example, "c:s:T:ID:1;c:s:T:Code:2;"
					// splits into three parts and gives {"ID","Code"}.
					for (int i=0; i<lines.Length-1; i++)
					{
						char[] splitter1 = { ':' };
						string[] str = lines[i].Split(splitter1);
						ret[i] = str[3];
					}
					cn.Close();
					return ret;
				}
				// The connection is closed on every path, including when there are no rows and
				// when an exception occurs, but only if it actually opened.
				cn.Close();
				return new string[0];
			}
			catch (Exception)
			{
				if (cn.State != 0)
					cn.Close();
				return new string[0];
			}
		}


		/// <summary>
		/// Finds primary-key columns through the ODBC Indexes schema instead of ADO. The connection
		/// passed in must be closed on entry because it is opened here, and it is closed again in
		/// the finally block.
		/// </summary>
		public string[] GetPKList2(OdbcConnection m_Cnn, string schema, string table)
		{
			string[] restrictions;
			DataTable dt;
			int i;
			string allPk;
			string curval;
			string[] pk;

			dt = null;
			allPk = null;
			curval = null;
			pk = null;

			if (schema == "")
			{
				restrictions = new string[4] { null, null, table, null };
			}
			else
			{
				restrictions = new string[4] { null, schema, table, null };
			}

			m_Cnn.Open();
			try
			{
				dt = m_Cnn.GetSchema("Indexes", restrictions);
			}
			finally
			{
				m_Cnn.Close();
			}

			allPk = "";
			for (i = 0; i < dt.Rows.Count; i++)
			{
				// In the ODBC statistics layout, item 5 is the index name and item 8 the column
				// name. An index counts as a primary key only if its name contains one of these
				// fixed patterns.
				curval = dt.Rows[i].ItemArray[5].ToString();
				if ((curval.Contains("PrimaryKey")) || (curval.Contains("prmKey"))
					 || (curval.Contains("_pkey")) || (curval.Contains("PRIMARY")) || (curval.Contains("PK_")))
				{
					// Matching column names are joined with ':' and then split apart. For example,
					// index PK_Orders on OrderID and LineNo gives "OrderID:LineNo", which becomes
					// {"OrderID","LineNo"}. If no index matches, an empty array is returned.
					if (allPk != "")
					{
						allPk = allPk + ":";
					}
					allPk = allPk + dt.Rows[i].ItemArray[8].ToString();
				}
			}
			if (allPk != "")
			{
				char[] splitter = { ':' };
				pk = allPk.Split(splitter);
				return pk;
			}
			else
			{
				return new string[0];
			}
		}


		/// <summary>
		/// Fills the selected source node with children. It adds one node per distinct schema
		/// (image 2) when the driver reports schemas, or a table node directly (image 3) when the
		/// schema is empty.
		/// </summary>
		public void ListTables()
		{
			TreeNode tn;
			DataTable dt;
			bool found;
			int i;
			int j;
			OdbcConnection m_Cnn = null;

			dt = null;
			tn = null;

			int res;
			toolStripStatusLabel1.Text = langset.StatusList;
			statusStrip1.Refresh();

			res = 0;
			try
			{
				GetPssw(treeView1.SelectedNode.Text);
				m_Cnn = new OdbcConnection("DSN=" + treeView1.SelectedNode.Text
										 + ";UID=" + Username + ";PWD=" + Password);
				m_Cnn.Open();
				dt = m_Cnn.GetSchema("Tables");
				m_Cnn.Close();
				found = false;

				treeView1.BeginUpdate();
				treeView1.SelectedNode.Nodes.Clear();
				for (i = 0; i < dt.Rows.Count; i++)
				{
					// In the Tables schema, items 1, 2 and 3 are schema, table name and table
					// type. Unless the systbl option is set, only rows of type "TABLE" are kept.
					if ((Opt.systbl == true)
						|| ((dt.Rows[i].ItemArray[3].ToString() == "TABLE") && (Opt.systbl == false)))
					{
						res = res + 1;
						if (dt.Rows[i].ItemArray[1].ToString() != "")
						{
							found = false;
							// The linear search over the existing children keeps each schema node
							// unique even though the schema repeats on every table row.
							for (j = 0; j < treeView1.SelectedNode.Nodes.Count; j++)
							{
								if (treeView1.SelectedNode.Nodes[j].Text == dt.Rows[i].ItemArray[1].ToString())
								{
									found = true;
								}
							}
							if (!found)
							{
								tn = new TreeNode();
								tn.Text = dt.Rows[i].ItemArray[1].ToString();
								treeView1.SelectedNode.Nodes.Add(tn);
								tn.ImageIndex = 2;
								tn.SelectedImageIndex = 2;
							}
						}
						else
						{
							tn = new TreeNode();
							tn.Text = dt.Rows[i].ItemArray[2].ToString();
							treeView1.SelectedNode.Nodes.Add(tn);
							tn.ImageIndex = 3;
							tn.SelectedImageIndex = 3;
						}
					}
				}
				// When no user tables are found, the user may switch systbl on. The method then
				// calls itself, clearing and refilling the same node, and the option stays on for
				// later listings.
				if ((res == 0) && (Opt.systbl == false))
				{
					 if (MessageBox.Show(langset.MsgNoTablesFound, "SQL Script Builder",
									 	MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Opt.systbl = true;
						ListTables();
					}
				}
        		dt.Clear();

				treeView1.SelectedNode.Expand();
				treeView1.EndUpdate();
			}
			catch (Exception e)
			{
				// On any failure the connection is closed if it was created and the exception
				// message is shown. The status text is reset either way.
				if (m_Cnn != null)
					m_Cnn.Close();
				MessageBox.Show(e.Message);
			}

			toolStripStatusLabel1.Text = langset.StatusReady;
		}


		/// <summary>
		/// Fills a selected schema node, whose parent node holds the source name, with the tables
		/// of that schema only.
		/// </summary>
		public void ListSchemaTables()
		{
			DataTable dt;
			TreeNode tn;
			int i;
			int res;
			OdbcConnection m_Cnn = null;

			dt = null;
			tn = null;

			toolStripStatusLabel1.Text = langset.StatusList;
			statusStrip1.Refresh();

			res = 0;
			try
			{
				GetPssw(treeView1.SelectedNode.Parent.Text);
				m_Cnn = new OdbcConnection("DSN=" + treeView1.SelectedNode.Parent.Text
										 + ";UID=" + Username + ";PWD=" + Password);
				m_Cnn.Open();
				dt = m_Cnn.GetSchema("Tables");
				m_Cnn.Close();

				treeView1.BeginUpdate();
				treeView1.SelectedNode.Nodes.Clear();
				for (i = 0; i < dt.Rows.Count; i++)
				{
					if ((Opt.systbl == true)
						|| ((dt.Rows[i].ItemArray[3].ToString() == "TABLE") && (Opt.systbl == false)))
					{
						res = res + 1;
						// Only rows whose schema equals the node text are added. res counts
						// qualifying rows in every schema, though, so the no-tables prompt appears
						// only when the whole source has none.
						if (dt.Rows[i].ItemArray[1].ToString() == treeView1.SelectedNode.Text)
						{
							tn = new TreeNode();
							tn.Text = dt.Rows[i].ItemArray[2].ToString();
							treeView1.SelectedNode.Nodes.Add(tn);
							tn.ImageIndex = 3;
							tn.SelectedImageIndex = 3;
						}
					}
				}
				if ((res == 0) && (Opt.systbl == false))
				{
					if (MessageBox.Show(langset.MsgNoTablesFound, "SQL Script Builder",
									 	MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Opt.systbl = true;
						ListSchemaTables();
					}
				}
        		dt.Clear();

				treeView1.SelectedNode.Expand();
				treeView1.EndUpdate();
			}
			catch (Exception e)
			{
				if (m_Cnn != null)
					m_Cnn.Close();
				MessageBox.Show(e.Message);
			}

			toolStripStatusLabel1.Text = langset.StatusReady;
		}


		/// <summary>
		/// Rebuilds the Passwords table with one row per ODBC system source, so GetPssw finds a
		/// row, possibly with empty strings, for every listed source.
		/// </summary>
		public void PasswordsInit()
		{
			int i;
			string[] list;
			RegistryKey registrykey1 = null;

			list = null;

			RegistryKey oKey = null;

			FileInfo finfo;

			registrykey1 = Registry.LocalMachine;
			list = new string[0];

			try
			{
				oKey = registrykey1.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
				list = oKey.GetValueNames();
			}
			catch (Exception)
			{
			}
			finally
			{
				if (oKey != null)
				{
					oKey.Close();
				}
				if (registrykey1 != null)
				{
					registrykey1.Close();
				}
			}

			Passwords.Tables.Clear();
			Passwords.Tables.Add("Passwords");
			Passwords.Tables[0].Columns.Add("DSN");
			Passwords.Tables[0].Columns.Add("Username");
			Passwords.Tables[0].Columns.Add("Password");

			for (i = 0; i < list.Length; i++)
			{
				finfo = new FileInfo(Application.StartupPath + @"\pssw\" + list[i] + ".key");
				if (finfo.Exists)
				{
					// A .key file holds two length-prefixed strings read in order, username first
					// and then password. Each string goes through Decrypt with the same key
					// argument before it is stored.
					BinaryReader r = new BinaryReader(System.IO.File.Open(
						 Application.StartupPath + @"\pssw\" + list[i] + ".key", FileMode.Open));
    				try
					{
						Passwords.Tables[0].Rows.Add(list[i], Decrypt(r.ReadString(), 12345), Decrypt(r.ReadString(), 12345));
					}
					finally
					{
						r.Close();
					}
				}
				else
				{
					// Sources without a key file get empty credentials, so their connection
					// strings carry an empty UID and PWD.
					Passwords.Tables[0].Rows.Add(list[i], "", "");
				}
			}
		}


		/// <summary>
		/// Opens the options dialog on the given tab page. Its controls are first copied from Opt,
		/// and only when the user presses OK are they copied back into Opt, applied and saved;
		/// Cancel leaves Opt unchanged.
		/// </summary>
		public void ShowOptions(int Page)
		{
			Form3 form3 = null;

			RegistryKey registrykey1 = null;
			string[] list;
			RegistryKey oKey = null;
			int i;

			form3 = new Form3(this);
			form3.tabControl1.SelectedIndex = Page;

			registrykey1 = Registry.LocalMachine;
			list = new string[0];

			try
			{
				oKey = registrykey1.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
				list = oKey.GetValueNames();
			}
			catch (Exception)
			{
			}
			finally
			{
				if (oKey != null)
				{
					oKey.Close();
				}
				if (registrykey1 != null)
				{
					registrykey1.Close();
				}
			}

			if (list.Length > 0)
			{
				for (i = 0; i < list.Length; i++)
				{
					form3.comboBox1.Items.Add(list[i]);
				}
				// A level-1 node is a source under the root, so that source is preselected in the
				// credentials combo box; any other selection falls back to the first source.
				if ((treeView1.SelectedNode != null) && (treeView1.SelectedNode.Level == 1))
				{
					form3.comboBox1.SelectedIndex = form3.comboBox1.Items.IndexOf(treeView1.SelectedNode.Text);
				}
				else
				{
					form3.comboBox1.SelectedIndex = 0;
				}
			}
			else
			{
				// With no sources, a placeholder item is shown and the credential controls are
				// disabled so nothing can be entered for it.
				form3.comboBox1.Items.Add("-- No Sources --");
				form3.comboBox1.SelectedIndex = 0;
				form3.textBox1.Enabled = false;
				form3.maskedTextBox1.Enabled = false;
				form3.button3.Enabled = false;
			}

			// dateFormat values 0, 1 and 2 map to radioButton3, radioButton4 and radioButton5. Any
			// other value leaves all three as the designer set them.
			if (Opt.dateFormat == 0)
				form3.radioButton3.Checked = true;
			if (Opt.dateFormat == 1)
				form3.radioButton4.Checked = true;
			if (Opt.dateFormat == 2)
				form3.radioButton5.Checked = true;

			form3.numericUpDown1.Value = Opt.dateTextSize;
			form3.textBox2.Text = Opt.blobFilesPath;
			form3.checkBox1.Checked = Opt.extractFiles;
			form3.checkBox2.Checked = Opt.storeBlobFiles;
			form3.radioButton1.Checked = Opt.restrict;
			form3.radioButton2.Checked = Opt.filter;
			form3.checkBox3.Checked = Opt.typeJpg;
			form3.checkBox4.Checked = Opt.typeBmp;
			form3.checkBox5.Checked = Opt.typeGif;
			form3.checkBox6.Checked = Opt.typeTif;
			form3.checkBox7.Checked = Opt.typeWmf;
			form3.checkBox8.Checked = Opt.typePng;
			form3.checkBox9.Checked = Opt.typeDoc;
			form3.checkBox10.Checked = Opt.typeMp3;
			form3.checkBox11.Checked = Opt.typeWav;
			form3.checkBox12.Checked = Opt.typeZip;
			form3.checkBox13.Checked = Opt.typePdf;
			form3.checkBox14.Checked = Opt.replaceNull;
			form3.checkBox15.Checked = Opt.useado;
			form3.checkBox16.Checked = Opt.numquotes;

			form3.numericUpDown2.Value = Opt.gostats;
			form3.checkBox17.Checked = Opt.systbl;
			form3.checkBox18.Checked = Opt.replace;
			form3.checkBox19.Checked = Opt.subset;
			form3.comboBox2.SelectedIndex = Opt.encoding;
			form3.comboBox3.SelectedIndex = Opt.delimiter;

			if (form3.ShowDialog () == DialogResult.OK)
			{
				if (form3.radioButton3.Checked)
					Opt.dateFormat = 0;
				if (form3.radioButton4.Checked)
					Opt.dateFormat=1;
				if (form3.radioButton5.Checked)
					Opt.dateFormat = 2;
                Opt.dateTextSize = Convert.ToInt32(form3.numericUpDown1.Value);
                Opt.blobFilesPath = form3.textBox2.Text;
                Opt.extractFiles = form3.checkBox1.Checked;
                Opt.storeBlobFiles = form3.checkBox2.Checked;
                Opt.restrict = form3.radioButton1.Checked;
                Opt.filter = form3.radioButton2.Checked;
                Opt.typeJpg = form3.checkBox3.Checked;
                Opt.typeBmp = form3.checkBox4.Checked;
                Opt.typeGif = form3.checkBox5.Checked;
                Opt.typeTif = form3.checkBox6.Checked;
                Opt.typeWmf = form3.checkBox7.Checked;
                Opt.typePng = form3.checkBox8.Checked;
                Opt.typeDoc = form3.checkBox9.Checked;
                Opt.typeMp3 = form3.checkBox10.Checked;
                Opt.typeWav = form3.checkBox11.Checked;
                Opt.typeZip = form3.checkBox12.Checked;
                Opt.typePdf = form3.checkBox13.Checked;
                Opt.replaceNull = form3.checkBox14.Checked;
                Opt.useado = form3.checkBox15.Checked;
                Opt.numquotes = form3.checkBox16.Checked;
                Opt.dateTextSize = Convert.ToInt32(form3.numericUpDown1.Value);
                Opt.gostats = Convert.ToInt32(form3.numericUpDown2.Value);
                Opt.systbl = form3.checkBox17.Checked;
                Opt.replace = form3.checkBox18.Checked;
                Opt.subset = form3.checkBox19.Checked;
                Opt.encoding = form3.comboBox2.SelectedIndex;
				Opt.delimiter = form3.comboBox3.SelectedIndex;

				// SetEncoding and SaveOptions run only after every field has been copied from the
				// dialog, so both see the complete new settings.
				SetEncoding();
				SaveOptions();
			}
	   }


		/// <summary>
		/// Loads the source's tables into the selection dialog and returns the contents of its
		/// listBox1 after OK, or an empty array after Cancel.
		/// </summary>
		public string[] GetSelTables(string Source)
		{
			OdbcConnection m_Cnn = null;
			DataTable dt;
			Form8 form8 = null;

			dt = null;

			int i;
			string[] ret;
			toolStripStatusLabel1.Text = langset.StatusList;
			statusStrip1.Refresh();

			form8 = new Form8(this);

			form8.Text = langset.SelectWindowCaption + Source;
			form8.DSN = Source;

			try
			{
				GetPssw(Source);
				m_Cnn = new OdbcConnection("DSN=" + Source + ";UID="
											 + Username + ";PWD=" + Password);
				m_Cnn.Open();
				dt = m_Cnn.GetSchema("Tables");
				m_Cnn.Close();

				for (i = 0; i < dt.Rows.Count; i++)
				{
					if ((Opt.systbl == true) ||
						((dt.Rows[i].ItemArray[3].ToString() == "TABLE") && (Opt.systbl == false)))
					{
					   	// Tables that have a schema are listed as "schema.table", for example
					   	// "dbo.Orders"; tables without one are listed by name alone.
					   	if (dt.Rows[i].ItemArray[1].ToString() != "")
						{
							form8.checkedListBox1.Items.Add(dt.Rows[i].ItemArray[1].ToString() + "."
															+ dt.Rows[i].ItemArray[2].ToString());
						}
						else
						{
							form8.checkedListBox1.Items.Add(dt.Rows[i].ItemArray[2].ToString());
						}
					}
				}
        		dt.Clear();
			}
			catch (Exception e)
			{
				if (m_Cnn != null)
					m_Cnn.Close();
				MessageBox.Show(e.Message);
			}

			toolStripStatusLabel1.Text = langset.StatusReady;

			// The dialog is shown even if loading failed, in which case its list is empty or only
			// partly filled.
			if (form8.ShowDialog() == DialogResult.OK)
			{
				ret = new string [form8.listBox1.Items.Count];
				form8.listBox1.Items.CopyTo(ret, 0);
			}
			else
			{
				ret = new string[0];
			}

			return ret;
		}


		/// <summary>
		/// After the modal ODBC dialog closes, the tree is rebuilt with init 0. If there are still
		/// no sources, the user is asked again whether to open the dialog, which repeats this cycle
		/// until they decline.
		/// </summary>
		public void ShowOdbc()
		{
			Form4 form4 = new Form4(this);
			form4.ShowDialog();
			RefreshTree(0);
		}
	}
}
