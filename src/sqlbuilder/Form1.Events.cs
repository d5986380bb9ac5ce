/*
 * Handles the main window's events for a tool that turns ODBC data sources into SQL scripts and
 * other exports. On load it fills the source tree and builds the language menu from .lng files. It
 * then reads saved settings from options.dat into the shared Opt object, falling back to built-in
 * defaults, and copies them into the toolbar controls. Finally it assigns English text to langset
 * and applies the saved language. Tree clicks, toolbar buttons and menu items hand their work to
 * helpers such as RefreshTree, ListTables, AddDoc, ConfigOdbc and ShowOptions. Handlers update Opt
 * as the user works, and closing the form writes it back through SaveOptions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using	System.Runtime.InteropServices;
using	ADOX;
using ADODB;


namespace sqlbuilder
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Version string shown in the window title and passed to the about form; being static, it
		/// is the same for every instance.
		/// </summary>
		public static string ProgVersion="2.1.0.47";

		/// <summary>
		/// Holds every user setting loaded in Form1_Load and persisted by SaveOptions. options.dat
		/// stores the fields by position only, so their read order in Form1_Load defines the file
		/// layout.
		/// </summary>
		public class Options
		{
			/// <summary>
			/// Index restored into toolStripComboBox1 at load; values 2 and 3 make the schema box
			/// read-only.
			/// </summary>
			public int format;
			/// <summary>
			/// Index restored into toolStripComboBox2 at load.
			/// </summary>
			public int output;
			/// <summary>
			/// An empty value makes the load code show the "Schema/Database" placeholder instead.
			/// </summary>
			public string schema;
			public string base64;
			public bool droptable;
			public int dateFormat;
			public int dateTextSize;
			public string blobFilesPath;
			public bool extractFiles;
			public bool storeBlobFiles;
			public bool restrict;
			public bool filter;
			public bool typeJpg;
			public bool typeBmp;
			public bool typeGif;
			public bool typeTif;
			public bool typeWmf;
			public bool typePng;
			public bool typeDoc;
			public bool typeMp3;
			public bool typeWav;
			public bool typeZip;
			public bool typePdf;
			public bool replaceNull;
			public string dateFormatMySql;
			public string MSdateFormat;
			public string MSdateString;
			public string dateFormatOracle;
			public int PGdateOption;
			public string PGdateFormat;
			public string PGdateString1;
			public string PGdateString2;
			public string Pinput1;
			public string Pinput2;
			public string Poutput1;
			public string Poutput2;
			public bool useado;
			public bool numquotes;
			public int gostats;
			public bool systbl;
			public bool replace;
			/// <summary>
			/// Selects the encoding for saved scripts in saveToolStripMenuItem_Click: 0 is
			/// Encoding.Default, 1 is Unicode, 2 is UTF8 and 3 is ASCII.
			/// </summary>
			public int encoding;
			public int delimiter;
			/// <summary>
			/// Passed to SetLanguage at the end of Form1_Load.
			/// </summary>
			public string lang;
			public bool subset;
		}

		/// <summary>
		/// Order matters here: Opt must be filled before controls are set from it, and the English
		/// langset text must be assigned before SetLanguage runs, so the chosen language has a full
		/// English base to start from.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			RefreshTree(1); // Obtient liste sources ODBC

			tabControl1.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			tabControl1.TabBorderEnhanceWeight=MdiTabControl.TabControl.Weight.Medium;

			saveToolStripMenuItem.Enabled=false;

			// The languages folder must exist under the startup path. GetFiles throws
			// DirectoryNotFoundException otherwise, and this call is not inside any try block.
			DirectoryInfo f=new DirectoryInfo(Application.StartupPath+@"\languages");

			FileInfo[] Files = f.GetFiles("*.lng");
			foreach(FileInfo lng in Files)
			{
				// The menu label is the text before the first dot, so "Spanish.lng" gives
				// "Spanish", and a name such as "Pt.BR.lng" gives only "Pt".
				string[] langname = lng.Name.Split('.');
				// French is left out of the generated items because it has its own menu item,
				// handled by frenchToolStripMenuItem_Click.
				if (langname[0]!="French")
				{
					ToolStripMenuItem item=new System.Windows.Forms.ToolStripMenuItem(langname[0]);
					// Every generated item shares Lang_click, which recovers the language from the
					// clicked item's text.
					item.Click+=new System.EventHandler(Lang_click);
					languageToolStripMenuItem.DropDownItems.Add(item);
				}
			}

			PasswordsInit(); // Liste Username/Password DSN s'il y en a

			// DEBUT OPTIONS
	
			BinaryReader r = null;
				
			// BinaryReader has no field markers, so every value must be read in exactly the order
			// and type it was written. One mismatched read shifts every later value or throws,
			// which sends control to the catch block.
			try
			{
					// FileMode.Open throws when options.dat is absent, so a first run with no file
					// also takes the catch path and shows the corrupted-file warning.
					r = new BinaryReader(File.Open(Application.StartupPath+@"\options.dat" , FileMode.Open));
					Opt.format = r.ReadInt32();
					Opt.output = r.ReadInt32();
					Opt.schema = r.ReadString();
					Opt.base64 = r.ReadString();
					Opt.droptable = r.ReadBoolean();
					Opt.dateFormat = r.ReadInt32();
					Opt.dateTextSize = r.ReadInt32();
					Opt.blobFilesPath = r.ReadString();
					Opt.extractFiles = r.ReadBoolean();
					Opt.storeBlobFiles = r.ReadBoolean();
					Opt.restrict = r.ReadBoolean();
					Opt.filter = r.ReadBoolean();
					Opt.typeJpg = r.ReadBoolean();
					Opt.typeBmp = r.ReadBoolean();
					Opt.typeGif = r.ReadBoolean();
					Opt.typeTif = r.ReadBoolean();
					Opt.typeWmf = r.ReadBoolean();
					Opt.typePng = r.ReadBoolean();
					Opt.typeDoc = r.ReadBoolean();
					Opt.typeMp3 = r.ReadBoolean();					
					Opt.typeWav = r.ReadBoolean();
					Opt.typeZip = r.ReadBoolean();
					Opt.typePdf = r.ReadBoolean();
					Opt.replaceNull = r.ReadBoolean();
					Opt.dateFormatMySql = r.ReadString();
					Opt.MSdateFormat = r.ReadString();
					Opt.MSdateString = r.ReadString();
					Opt.dateFormatOracle = r.ReadString();
					Opt.PGdateOption= r.ReadInt32();
					Opt.PGdateFormat = r.ReadString();
					Opt.PGdateString1 = r.ReadString();
					Opt.PGdateString2 = r.ReadString();
					Opt.Pinput1 = r.ReadString();
					Opt.Pinput2 = r.ReadString();
					Opt.Poutput1 = r.ReadString();
					Opt.Poutput2 = r.ReadString();
					Opt.useado = r.ReadBoolean();
					Opt.numquotes =r.ReadBoolean();
					Opt.gostats =r.ReadInt32();
					Opt.systbl =r.ReadBoolean();
					Opt.replace =r.ReadBoolean();
					Opt.encoding =r.ReadInt32();
					Opt.delimiter =r.ReadInt32();
					Opt.lang =r.ReadString();
					Opt.subset =r.ReadBoolean();
			}
			catch (Exception)
			{
				// The catch assigns every field, so values already read before the failure are
				// replaced as well. Opt therefore never holds a mix of file values and defaults.
				MessageBox.Show("options.dat corrupted, loading default values.", "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Opt.format=0;
				Opt.output=0;
				Opt.schema="";
				Opt.base64="allo";
				Opt.droptable=false;
				Opt.dateFormat=1;
				Opt.dateTextSize=30;
				Opt.blobFilesPath="C:\\blob";
				Opt.extractFiles=false;
				Opt.storeBlobFiles=false;
				Opt.restrict=true;
				Opt.filter=false;
				Opt.typeJpg=true;
				Opt.typeBmp=true;
				Opt.typeGif=false;
				Opt.typeTif=false;
				Opt.typeWmf=false;
				Opt.typePng=false;
				Opt.typeDoc=false;
				Opt.typeMp3=false;					
				Opt.typeWav=false;
				Opt.typeZip=false;
				Opt.typePdf=false;
				Opt.replaceNull=false;
				Opt.dateFormatMySql="%y-%m-%d";
				Opt.MSdateFormat="ymd";
				Opt.MSdateString="datetime";
				Opt.dateFormatOracle="YY-MM-DD";
				Opt.PGdateOption= 0;
				Opt.PGdateFormat="ISO, YMD";
				Opt.PGdateString1="YY-MM-DD HH12:MI:SS";
				Opt.PGdateString2="YY-MM-DD";
				Opt.Pinput1="dd/MM/yyyy";
				Opt.Pinput2="dd/MM/yyyy hh:mm:ss";
				Opt.Poutput1="yyyy-MM-dd";
				Opt.Poutput2="yyyy-MM-dd hh:mm:ss";
				Opt.useado=false;
				Opt.numquotes=false;
				Opt.gostats=50;
				Opt.systbl=false;
				Opt.replace=true;
				Opt.encoding=0;
				Opt.delimiter=0;
				Opt.lang="";
				Opt.subset=true;
			}
			finally
			{
				// Closing the reader also closes the FileStream opened by File.Open. The null
				// check covers a failure in File.Open itself, where r was never assigned.
				if (r != null)
					r.Close();
			}
			// FIN OPTIONS

			toolStripComboBox1.SelectedIndex=Opt.format;
			// Both assignments run outside the try block. A stored format or output index beyond
			// the combo boxes' items throws ArgumentOutOfRangeException here rather than falling
			// back to defaults.
			toolStripComboBox2.SelectedIndex=Opt.output;
			// An empty schema shows the grey placeholder text. The click and leave handlers of
			// toolStripTextBox1 treat that exact text as "no value".
			if (Opt.schema=="")
			{
				toolStripTextBox1.Text="Schema/Database";
				toolStripTextBox1.BackColor= SystemColors.InactiveCaptionText;
			}
			else
			{
				toolStripTextBox1.Text=Opt.schema;
			}
			// Uses the same rule as toolStripComboBox1_SelectedIndexChanged: formats 2 and 3 lock
			// the schema box.
			if (toolStripComboBox1.SelectedIndex==2 || toolStripComboBox1.SelectedIndex==3)
			{
				toolStripTextBox1.ReadOnly=true;
			}
			checkBox1.Checked=Opt.droptable;

			// When vl is true, the title shows only the version and checkBox2 is enabled.
			// Otherwise the title appends the numdays count and checkBox2 is disabled.
			if (vl==true)
			{
				this.Text= "SQL Script Builder v."+ProgVersion;
				checkBox2.Enabled=true;
			}
			else
			{
				this.Text="SQL Script Builder v."+ProgVersion+" - (Day "+Convert.ToString(numdays)+" of evaluation period.)";
				checkBox2.Enabled=false;
			}

			// INIT MESSAGES en anglais

			langset.OptionWindowCaption="SQL Script Builder Options";
			// These English strings are the base values for every langset entry that SetLanguage
			// does not replace later on.
			langset.OptionWindowDatesTabCaption="Dates";
			langset.OptionWindowDatesTabOption1="Convert date fields to text fields";
			langset.OptionWindowDatesTabOption2="Leave date fields as they are";
			langset.OptionWindowDatesTabOption3="Use date formatting";
			langset.OptionWindowDatesSize="Field Size";
			langset.OptionWindowDatesButton="Date field formatting options";
			langset.OptionWindowLoginTabCaption="Login";
			langset.OptionWindowLoginUsername="Username";
			langset.OptionWindowLoginPassword="Password";
			langset.MsgPsswAdded="Username/Password Assigned to this DSN.";
			langset.MsgPsswNotAdded="Please enter values to set.";
			langset.OptionWindowLoginAdd="Assign password for this DSN";
			langset.MsgPsswOnDisk="Do you want the password to remain in computer ?";
			langset.OptionWindowBLOBTabCaption="BLOB";
			langset.OptionWindowBLOBExtract="Extract files from BLOB fields";
			langset.OptionWindowBLOBStore="Store file in destination database as raw binary (Else only path to file will be stored)";
			langset.OptionWindowBLOBPath="Root path where BLOB files will be stored";
			langset.OptionWindowBLOBErase="Delete all files in this folder";
			langset.OptionWindowBLOBLookFor="File types to look for";
			langset.OptionWindowBLOBMethod="Method";
			langset.OptionWindowBLOBMethodRestrict="Restrict (Faster)";
			langset.OptionWindowBLOBMethodFilter="Filter (More secure)";
			langset.MsgAreYouSureFolder="Are you sure you want to delete all files/directories in this folder ?";
			langset.OptionWindowFormatTabCaption="Format";
			langset.OptionWindowMiscTabCaption="Misc";
			langset.OptionWindowSubset="Ask for subset on single table.";
			langset.OptionWindowFormatUnderscrore="Put an underscore '_' to replace spaces in table and field names.";
			langset.OptionWindowFormatQuotes="Don't put quotes on numeric fields";
			langset.OptionNullQuoted="Replace NULL by empty quoted value";
			langset.OptionWindowMiscSystemTbl="Extract system tables.";
			langset.OptionWindowFormatMSSQLGO1="Add GO statement every";
			langset.OptionWindowFormatMSSQLGO2="lines";
			langset.OptionWindowFormatInclude="";
			langset.OptionWindowFormatAlsoAdo="Also use ADO to get Primay Keys";
			langset.OptionWindowFormatEncoding="Encoding for saving files";
			langset.OptionWindowFormatDelimiter="Column delimiter (csv)";
			// Format Window
			langset.FormatWindowCaption="SQL Script Builder - Date Field Formatting";
			langset.FormatWindowIntro1="In order to handle date fields correctly sometimes SQL engines need to know in which order year month and day are appearing. To do so they use a format string.";
			langset.FormatWindowPG101="With MySql we will use STR_TO_DATE to insert date fields, example : (format string in red)";
			langset.FormatWindowPG102="Use the following format specifiers :";
			langset.FormatWindowPG103="Type your format string here (without quotes) :";
			langset.FormatWindowPG104="Warning : Date formatting is working with MySql 4.1.1 and up.";
			langset.FormatWindowPG201="With MS SQL we use SET DATEFORMAT to specify in wich order day month and year will appear.";
			langset.FormatWindowPG202="Select the format";
			langset.FormatWindowPG203="Convert DATE and DATETIME to";
			langset.FormatWindowPG301="With Oracle we will use TO_DATE to insert date fields, example : (format string in red)";
			langset.FormatWindowPG401="With Pervasive we will format values with SQL Script Builder buit-in function";
			langset.FormatWindowPG403="Reset to defaults";
			langset.FormatWindowPG404="It is not recomended to edit output values.";
			langset.FormatWindowPG501="With PostGres we can use Datestyle or Format String";
			langset.FormatWindowPG503="Format String";
			langset.FormatWindowPG5Opt1="Use Datestyle";
			langset.FormatWindowPG5Opt2="Use Format String";
			// Form4
			langset.FKWindowCaption="Set Foreign Keys";
			langset.FKWindowAdd="Add Foreign key";
			langset.FKWindowDelLast="Delete last";
			langset.FKWindowSaveSel="Save Selected";
			langset.FKWindowSaveAll="Save All";
			langset.FKWindowAnalyse="Analyse";
			langset.FKWindowEncrypt="Encrypt Foreign Key Id";
			langset.FKWindowDrop="Drop same existing foreign key";
			langset.FKWindowWarning1="Foreign keys are saved at sql generate time. You must add or replace keys you want, then use";
			langset.FKWindowWarning2="button Analyse to detect duplicates and key NOT included in table. Choose YOUR options in Generate Sql before using Generate Sql.";
			langset.FKWindowWarning3="Use Delete last button and checkboxes for keys to delete.";
			langset.MsgLastNotCorr="Last Foreign key not set correctly";
			langset.MsgNoPrimFound="No primary key found in tables";
			langset.MsgNoFKSel="No Foreign key selected.";
			langset.MsgSelFKNotSet="There''s a selected Foreign key not set correctly";
			langset.MsgNoFKToAnn="No foreign key to analyse !";
			langset.MsgNoFKToSave="No foreign key to save !";
			langset.MsgNoFKToSel="No Foreign key to select.";
			langset.MsgAmtFKDupl="Duplicate(s) Foreign key(s) found.";

			langset.MsgNoDuplFound="No duplicate Foreign keys found.";
			langset.MsgNoProblFound="All selected Foreign key(s) are set correctly";

			langset.MsgLoadSrcInfo="Loading source tables info...";
			langset.MsgErrLoadSrcInfo="Error while loading info...";
			langset.MsgFailGetInfo="Failed to get info.";
			langset.MsgInfoRetr="Sources info retrieved.";
			langset.MsgNotAvailTrial="Not available in trial version.";
			// Form5
			langset.SelectWindowCaption="Select Tables - ";
			langset.SelectWindowAvailTbl="Available tables :";
			langset.SelectWindowTablToProc="Tables to process";
			langset.SelectWindowClear="Clear";
			langset.MsgAtLeastOne="You must select at least one table";
			langset.MsgNoTblSel="No tables selected.";
			langset.MsgDesTbl="Do you want to deselect all before adding selection ?";
			langset.BtnDone="Done";
			langset.BtnSelAll="Select All";

			langset.BtnDesAll="Deselect All";
			langset.BtnLoad="Load";
			langset.BtnSave="Save";
			langset.BtnCancel="Cancel";
			// OGDBCAdd
			langset.ODBCWindowCaption="Add ODBC System Source";
			langset.ODBCWindowDriver="ODBC Driver";
			langset.ODBCWindowDSN="Data Source Name :";
			langset.ODBCWindowCreate="Create";
			langset.ODBCinfo="Note : If your specific source database ODBC driver is not listed here it means that it is not installed on your system. See your source database information locally or on the web on how to install the right ODBC driver";
			// Form10
			langset.UpdateWindowCaption="SQL Script Builder Update";
			langset.UpdateWindowButton="Check for update";
			langset.MsgUpdateNewVer="New version available ! (";
			langset.MsgUpdateAvail=") your version is (";
			langset.MsgUpdateVisit=") Would you like to visit SQL Script Builder web site ?";
			langset.MsgUpdateUpToDate="You are up to date !";
			// Form11
			langset.SearchWindowCaption="Replace";
			langset.SearchWindowBtnReplace="Replace";
			langset.SearchWindowTextFind="Text to find :";
			langset.SearchWindowTextRepl="Replace with :";
			langset.SearchWindowAlloccrepl="All occurences replaced.";
			langset.SearchWindowNoTxProv="Error : No text to replace provided.";
			// Messages et status bar
			langset.StatusReady="Ready";
			langset.StatusWait="Please wait...";
			langset.StatusList="Getting list of tables...";
			langset.StatusRefresh="Refreshing Sources...";
			langset.StatusGenerate="Generating file... Table ";
			langset.StatusAbort=" (ESC) to abort";
			langset.MsgAreYouSure="Are you sure you want to delete DSN ";
			langset.MsgDeleted="DSN Deleted";
			langset.MsgDoYouWant="Do you want to set foreign key(s) ?";
			langset.MsgNoTablesFound="No tables found, try with 'extract system tables' enabled ?";
			langset.MsgDebugModeON="Debug mode is ON, only first 5 records are returned";
			langset.MsgNoAvailSrcF="No available ODBC system sources found. Define System DSN now ?";
			// MainWindow
			langset.MainWindowDebugCheck="Debug Mode (Only 5 Rows)";
			// Form21
			langset.SubsetWindowCaption="Data subset";
			langset.SubsetWindowAllData="All Data";
			langset.SubsetWindowDataSubset="Data Subset";
			langset.SubsetWindowFrom="From :";
			langset.SubsetWindowTo="To :";

			// Runs only after all English strings are in place, so the saved language is applied
			// on top of them.
			SetLanguage(Opt.lang);

			// Set after SetLanguage so the status bar picks up the chosen language's ready text
			// rather than the English one.
			toolStripStatusLabel1.Text=langset.StatusReady;
		}

		/// <summary>
		/// For a ToolStripMenuItem, ToString returns its Text, which is the file name part built in
		/// Form1_Load, for example "Spanish".
		/// </summary>
		private void Lang_click(object sender, System.EventArgs e)
		{
			SetLanguage(sender.ToString());
		}

		/// <summary>
		/// Each tree depth triggers a different action. Depth 0 refreshes the sources, depth 1
		/// lists tables, depth 3 generates a script, and depth 2 depends on the node image: index 3
		/// generates a script and index 2 lists the schema's tables.
		/// </summary>
		private void treeView1_DoubleClick(object sender, System.EventArgs e)
		{
			if (treeView1.SelectedNode!=null)
			{
				int level=treeView1.SelectedNode.Level;
				if (level==0)
				{
					RefreshTree(0);
				}
				if (level==1)
				{
					ListTables();
				}
				if (level==2)
				{
					if (treeView1.SelectedNode.ImageIndex==3)
					{
						AddDoc();
					}
					else if (treeView1.SelectedNode.ImageIndex==2)
					{
						ListSchemaTables();
					}
				}
				if (level==3)
				{
					AddDoc();
				}
			}
		}

		private void moreOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowOptions(0);
		}

		private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			ShowOdbc();
		}

		private void toolStripButton3_Click(object sender, System.EventArgs e)
		{
			ConfigOdbc(0);
		}

		/// <summary>
		/// A right click selects the node under the cursor first, because TreeView does not move
		/// the selection on a right click by itself. Only depth-1 nodes also open the context menu.
		/// </summary>
		private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode  theNode = null;
			if (e.Button == MouseButtons.Right) 
			{
				System.Drawing.Point p = new System.Drawing.Point(e.X,e.Y);
				theNode = treeView1.GetNodeAt(p);
				if (theNode != null) 
				{ 
					//check if it's a root page child 
					if (theNode.Level == 0) 
					{
						treeView1.SelectedNode = theNode;
					} 
					if (theNode.Level == 1) 
					{
						treeView1.SelectedNode = theNode;
						// The menu is shown first and then moved to the cursor, so it ends up at
						// the mouse position rather than at its default location.
						contextMenuStrip1.Show();
						System.Drawing.Point OptPosition = Control.MousePosition;
						contextMenuStrip1.Location=OptPosition;
					}
					
				} 
			}
		}

		private void configureToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ConfigOdbc(0);
		}

		/// <summary>
		/// After ConfigOdbc(1), the tree is reloaded so it reflects the changed source list. The
		/// context menu's delete item does the same two steps.
		/// </summary>
		private void toolStripButton4_Click(object sender, System.EventArgs e)
		{
			ConfigOdbc(1);
			RefreshTree(0);
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ConfigOdbc(1);
			RefreshTree(0);
		}

		/// <summary>
		/// The configure, delete and generate buttons work only on depth-1 nodes. On other nodes,
		/// button 5 stays enabled for image index 3, which matches the nodes that
		/// toolStripButton5_Click accepts.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (treeView1.SelectedNode!=null)
			{
				if (treeView1.SelectedNode.Level==1)
				{
					toolStripButton3.Enabled=true;
					toolStripButton4.Enabled=true;
					toolStripButton5.Enabled=true;
				}
				else
				{
					toolStripButton3.Enabled=false;
					toolStripButton4.Enabled=false;
					toolStripButton5.Enabled=false;

					if (treeView1.SelectedNode.ImageIndex==3)
					{
						toolStripButton5.Enabled=true;
					}
				}
			}
		}

		private void oDBCAddSystemSourcesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowOdbc();
		}

		private void refreshSourcesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RefreshTree(0);
		}

		/// <summary>
		/// UseShellExecute lets the shell resolve odbcad32.exe from the system path, so no full
		/// path is needed.
		/// </summary>
		private void oDBCAdministrationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process proc=null;
			proc = new System.Diagnostics.Process ();
			proc.StartInfo.FileName="odbcad32.exe";
			proc.StartInfo.UseShellExecute = true;
			proc.Start ();
		}
		
		private void loginToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowOptions(1);
		}

		private void fontToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (fontDialog1.ShowDialog()==DialogResult.OK)
			{
				SetFont(fontDialog1.Font);
			}
		}

		/// <summary>
		/// Clears the placeholder only when the box is editable, that is when format is not 2 or 3,
		/// and switches to the active colour so typed text is not shown greyed.
		/// </summary>
		private void toolStripTextBox1_Click(object sender, System.EventArgs e)
		{
			if (toolStripComboBox1.SelectedIndex!=2 && toolStripComboBox1.SelectedIndex!=3)
			{
				toolStripTextBox1.BackColor= SystemColors.ActiveCaptionText;
				if (toolStripTextBox1.Text=="Schema/Database")
				{
					toolStripTextBox1.Text="";
				}
			}
		}

		/// <summary>
		/// Restores the placeholder when the user leaves the box empty. Text left equal to the
		/// placeholder is greyed again as well.
		/// </summary>
		private void toolStripTextBox1_Leave(object sender, System.EventArgs e)
		{
			if (toolStripTextBox1.Text=="Schema/Database")
			{
				toolStripTextBox1.BackColor= SystemColors.InactiveCaptionText;
			}
			if (toolStripTextBox1.Text=="")
			{
				toolStripTextBox1.Text="Schema/Database";
				toolStripTextBox1.BackColor= SystemColors.InactiveCaptionText;
			}
		}

		/// <summary>
		/// Choosing format 2 or 3 discards any typed schema by putting the placeholder back, then
		/// locks the box. Any other format only unlocks it.
		/// </summary>
		private void toolStripComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (toolStripComboBox1.SelectedIndex==2 || toolStripComboBox1.SelectedIndex==3)
			{
				toolStripTextBox1.Text="Schema/Database";
				toolStripTextBox1.BackColor= SystemColors.InactiveCaptionText;
				toolStripTextBox1.ReadOnly=true;
			}
			else
			{
				toolStripTextBox1.ReadOnly=false;
			}
		}

		private void passwordToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowOptions(1);
		}

		/// <summary>
		/// Writes Opt back to disk on every close, including the close done by the exit menu item.
		/// </summary>
		private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			SaveOptions();
		}

		/// <summary>
		/// Keeps Opt.droptable in step with the checkbox, so the value saved on close matches what
		/// the user clicked.
		/// </summary>
		private void checkBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Opt.droptable=checkBox1.Checked;
		}

		private void generateSQLToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AddDoc();
		}

		private void checkForUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UpdCheck();
		}

		private void helpToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process Aide=null;
			Aide = new System.Diagnostics.Process ();
			Aide.StartInfo.FileName="sqlbuilder.chm";
			Aide.StartInfo.UseShellExecute = true;
			Aide.Start ();
		}

		/// <summary>
		/// Saves the script in the active tab to a file the user picks, using Opt.encoding. Nothing
		/// happens when no tab is open or the dialog is cancelled.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Form2 f2=null;
			StreamWriter s = null;
			byte[] b_array=null;
			if (tabControl1.TabPages.Count>0)
			{
				// The selected tab's form is cast to Form2; the handler reads its saveFileDialog1,
				// ScriptType and richTextBox1.
				f2=(Form2)tabControl1.SelectedForm;
				f2.saveFileDialog1.FileName=f2.Text;
				if (f2.saveFileDialog1.ShowDialog ()==DialogResult.OK)
				{	
					// Any existing file at the chosen path is removed before writing.
					if (File.Exists(f2.saveFileDialog1.FileName))
					{
						File.Delete(f2.saveFileDialog1.FileName);
					}
						
					// Script types 0, 2 and 3 are written as raw encoded bytes, so no byte-order
					// mark is added even for Unicode or UTF8. Other types go through StreamWriter,
					// which writes a byte-order mark for those two encodings on a new file.
					if (f2.ScriptType==0 || f2.ScriptType==2 || f2.ScriptType==3)
					{
						// Only values 0 to 3 select an encoding. With ASCII (3), each character
						// above 127 is stored as '?'.
						switch (Opt.encoding)
						{
							case 0:
							b_array= System.Text.Encoding.Default.GetBytes(f2.richTextBox1.Text.ToCharArray());
								break;
							case 1:
							b_array= System.Text.Encoding.Unicode.GetBytes(f2.richTextBox1.Text.ToCharArray());
								break;
							case 2:
							b_array= System.Text.Encoding.UTF8.GetBytes(f2.richTextBox1.Text.ToCharArray());
								break;
							case 3:
							b_array= System.Text.Encoding.ASCII.GetBytes(f2.richTextBox1.Text.ToCharArray());
								break;
						}
						// FileMode.Create makes a new file or truncates an existing one, and the
						// whole byte array is written in one call.
						FileStream wr = new FileStream(f2.saveFileDialog1.FileName, FileMode.Create);
						wr.Write(b_array, 0, b_array.Length);
						wr.Close();
					}
					else
					{
						switch (Opt.encoding)
						{
							case 0:
								s = new StreamWriter(File.Create(f2.saveFileDialog1.FileName), System.Text.Encoding.Default);
								break;
							case 1:
								s = new StreamWriter(File.Create(f2.saveFileDialog1.FileName), System.Text.Encoding.Unicode);
								break;
							case 2:
								s = new StreamWriter(File.Create(f2.saveFileDialog1.FileName), System.Text.Encoding.UTF8);
								break;
							case 3:
								s = new StreamWriter(File.Create(f2.saveFileDialog1.FileName), System.Text.Encoding.ASCII);
								break;
						}
						s.Write(f2.richTextBox1.Text.ToCharArray());
						s.Close();
					}
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Form12 AboutForm=null;
			AboutForm=new Form12(ProgVersion,numdays);
			AboutForm.ShowDialog();
		}

		/// <summary>
		/// Generates a script for any selected node below the root except one with image index 2,
		/// which the double-click handler treats as a schema to expand rather than a table.
		/// </summary>
		private void toolStripButton5_Click(object sender, System.EventArgs e)
		{
			if (treeView1.SelectedNode!=null && treeView1.SelectedNode.Level>0 && treeView1.SelectedNode.ImageIndex!=2)
			{
				AddDoc();
			}
		}

		/// <summary>
		/// Options are saved before Application.Restart so the new instance reads the current
		/// settings, including the language, in Form1_Load. Choosing No keeps the language change
		/// only in memory until the form closes.
		/// </summary>
		private void englishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetLanguage("");
			DialogResult answer=MessageBox.Show("You must restart SQL Script Builder for changes to take effect. Restart Now ?", "SQL Script Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (answer==DialogResult.Yes)
			{
				SaveOptions();
				Application.Restart();
			}
		}

		/// <summary>
		/// Repaints the panel after each scroll step so its contents are redrawn at the new
		/// position.
		/// </summary>
		private void panel1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			panel1.Refresh();
		}

		private void listTablesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ListTables();
		}

		private void mSXMLFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportToXML();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			richTextBox1.Clear();
		}
		
		/// <summary>
		/// Writes the log box line by line to the chosen file. StreamWriter(string) uses UTF-8
		/// without a byte-order mark, whatever Opt.encoding says.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName="log.txt";
			if (saveFileDialog1.ShowDialog()==DialogResult.OK)
			{	
				StreamWriter fichHist = new StreamWriter(saveFileDialog1.FileName);
				for (int i = 0; i < richTextBox1.Lines.Length; i++)
				{
					fichHist.WriteLine(richTextBox1.Lines[i]);
				}
				fichHist.Close();
			}
		}

		private void excelCSVFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportToCSV();
		}

		private void accessMDBFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportToMDB();
		}

		private void menuStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
		}

		/// <summary>
		/// Unlike the English item, this applies French at once and does not offer a restart.
		/// </summary>
		private void frenchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetLanguage("French");
		}
	}
}
