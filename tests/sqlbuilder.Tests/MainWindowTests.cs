/*
 * Checks the main window's startup and its persisted state: the title and welcome buttons, how a
 * damaged or missing options.dat is handled, options surviving Close and the next Start, a font
 * change reaching the log and script tabs, switching languages, and saving and clearing the log.
 * Tests that change options.dat read its bytes first and write them back in finally, because
 * closing the window writes that file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sqlbuilder.Tests
{
	public class MainWindowTests
	{
		static string Item(Form1 f, string name)
		{
			return TestUtil.Field<ToolStripItem>(f, name).Text;
		}

		[Fact]
		public void StartShowsTitleAndWelcomeButtonsOpenTheirWindows()
		{
			Form1 f = TestUtil.Start();
			try
			{
				// The title carries Program.EvalDay, so the expected text follows the day count.
				Assert.Equal("SQL Script Builder v.2.1.0.47 - (Day " + Program.EvalDay() + " of evaluation period.)", f.Text);
				Assert.Equal("Schema/Database", f.toolStripTextBox1.Text);
				// Welcome buttons 0, 1 and 2 open Form3 on tabs 1, 2 and 0; button 3 opens Form4
				// instead.
				int[] pages = { 1, 2, 0 };
				for (int i = 0; i < 3; i++)
				{
					int page = -1;
					TestUtil.Next<Form3>(delegate (Form3 o) { page = o.tabControl1.SelectedIndex; o.DialogResult = DialogResult.Cancel; });
					((Button)f.Controls.Find("MyButton" + i, true)[0]).PerformClick();
					Assert.Equal(pages[i], page);
				}
				bool odbc = false;
				TestUtil.Next<Form4>(delegate (Form4 o) { odbc = true; o.DialogResult = DialogResult.Cancel; });
				((Button)f.Controls.Find("MyButton3", true)[0]).PerformClick();
				Assert.True(odbc);
			}
			finally
			{
				f.Close();
			}
		}

		[Fact]
		public void DamagedOrMissingOptionsFileGivesMessageAndDefaults()
		{
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			try
			{
				// Three junk bytes, then no file at all: both give the same message and the same
				// defaults.
				foreach (bool missing in new bool[] { false, true })
				{
					if (missing)
						File.Delete(TestUtil.OptionsFile);
					else
						File.WriteAllBytes(TestUtil.OptionsFile, new byte[] { 1, 2, 3 });
					string said = null;
					TestUtil.Message(DialogResult.OK, delegate (string s) { said = s; });
					// Loaded before it is shown: under Mono, a box that Load shows while the window maps
					// is not painted and raises no Idle until X input comes.
					Form1 f = Program.CreateForm();
					try
					{
						typeof(Form1).GetMethod("Form1_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
						Assert.Equal("options.dat corrupted, loading default values.", said);
						// These defaults show the options were rebuilt rather than read from the
						// file.
						Assert.Equal(50, f.Opt.gostats);
						Assert.Equal("C:\\blob", f.Opt.blobFilesPath);
						Assert.Equal("ISO, YMD", f.Opt.PGdateFormat);
						Assert.Equal(0, f.toolStripComboBox1.SelectedIndex);
					}
					finally
					{
						// Application.Idle is a static event, so without this the handler would
						// outlive the disposed form.
						Application.Idle -= f.MemberIdle;
						f.Dispose();
					}
				}
			}
			finally
			{
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		[Fact]
		public void OptionsFileRoundTrip()
		{
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			Form1 f = TestUtil.Start();
			f.toolStripComboBox1.SelectedIndex = 4;
			f.toolStripTextBox1.Text = "sales";
			f.Opt.gostats = 7;
			f.Opt.encoding = 2;
			f.Opt.subset = false;
			// Close writes the changed options, and the next Start reads them back.
			f.Close();
			Form1 g = TestUtil.Start();
			try
			{
				Assert.Equal(4, g.toolStripComboBox1.SelectedIndex);
				Assert.Equal("sales", g.toolStripTextBox1.Text);
				Assert.Equal(7, g.Opt.gostats);
				Assert.Equal(2, g.Opt.encoding);
				Assert.False(g.Opt.subset);
			}
			finally
			{
				g.Close();
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		[Fact]
		public void FontGoesToLogAndScriptTabs()
		{
			Form1 f = TestUtil.Start();
			try
			{
				// A bare tab is added so the font change has to reach script tabs as well as the
				// log.
				Form2 tab = new Form2();
				TestUtil.Field<MdiTabControl.TabControl>(f, "tabControl1").TabPages.Add(tab);
				FontDialog d = TestUtil.Field<FontDialog>(f, "fontDialog1");
				TestUtil.Next(TestUtil.IsDialog, delegate (Form o)
				{
					ListBox sizes = TestUtil.Field<ListBox>(d, "fontsizeListBox");
					sizes.SelectedIndex = sizes.FindStringExact("20");
					TestUtil.Field<Button>(d, "okButton").PerformClick();
				});
				TestUtil.Field<ToolStripMenuItem>(f, "fontToolStripMenuItem").PerformClick();
				Assert.Equal(20f, TestUtil.Field<RichTextBox>(f, "richTextBox1").Font.Size);
				Assert.Equal(20f, tab.richTextBox1.Font.Size);
			}
			finally
			{
				f.Close();
			}
		}

		[Fact]
		public void FrenchRelabelsAndEnglishAsksRestart()
		{
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			Form1 f = TestUtil.Start();
			try
			{
				// French relabels the menus at once and stores the name in Opt.lang.
				TestUtil.Field<ToolStripMenuItem>(f, "frenchToolStripMenuItem").PerformClick();
				Assert.Equal("Fichier", Item(f, "fileToolStripMenuItem"));
				Assert.Equal("Table seulement", TestUtil.Field<ToolStripComboBox>(f, "toolStripComboBox2").Items[1]);
				Assert.Equal("Mode débogage (5 lignes seulement)", TestUtil.Field<CheckBox>(f, "checkBox2").Text);
				Assert.Equal("French", f.Opt.lang);
				string said = null;
				// Switching back to English asks for a restart instead; No declines it, and
				// Opt.lang becomes empty.
				TestUtil.Message(DialogResult.No, delegate (string s) { said = s; });
				TestUtil.Field<ToolStripMenuItem>(f, "englishToolStripMenuItem").PerformClick();
				Assert.Equal("You must restart SQL Script Builder for changes to take effect. Restart Now ?", said);
				Assert.Equal("", f.Opt.lang);
			}
			finally
			{
				f.Close();
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		[Fact]
		public void SetLanguageKeyRules()
		{
			byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
			string lng = Path.Combine(TestUtil.Dir, "languages", "Rules.lng");
			// One rule per line: a key with spaces before '=' and a '//' line are ignored,
			// MenuFont's value is not applied, a second '=' cuts the value, and a hint key sets
			// both the menu text and the button tooltip.
			File.WriteAllLines(lng, new string[] { "MenuFile=Datei", "MenuExit = Ende", "//MenuAbout=Info",
				"MenuFont=see http://x", "MenuCheck=a=b", "MenuLogin=Konto", "HintGenerateSQL=Los" });
			Form1 f = TestUtil.Start();
			try
			{
				f.SetLanguage("Rules");
				Assert.Equal("Datei", Item(f, "fileToolStripMenuItem"));
				Assert.Equal("Exit", Item(f, "exitToolStripMenuItem"));
				Assert.Equal("About", Item(f, "aboutToolStripMenuItem"));
				Assert.Equal("Font", Item(f, "fontToolStripMenuItem"));
				Assert.Equal("a", Item(f, "checkForUpdateToolStripMenuItem"));
				Assert.Equal("Konto", Item(f, "passwordToolStripMenuItem"));
				Assert.Equal("Los", Item(f, "generateSQLToolStripMenuItem"));
				Assert.Equal("Los", TestUtil.Field<ToolStripItem>(f, "toolStripButton5").ToolTipText);
				// A missing language file changes no labels but still records its name in
				// Opt.lang.
				f.SetLanguage("Missing");
				Assert.Equal("Datei", Item(f, "fileToolStripMenuItem"));
				Assert.Equal("Missing", f.Opt.lang);
			}
			finally
			{
				f.Close();
				File.Delete(lng);
				File.WriteAllBytes(TestUtil.OptionsFile, saved);
			}
		}

		[Fact]
		public void LogSavesToFileAndClears()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			Form1 f = TestUtil.Start();
			try
			{
				RichTextBox log = TestUtil.Field<RichTextBox>(f, "richTextBox1");
				// The newline in the text gives two lines in the saved file.
				f.AddRichLine(log, "first line\nsecond line", Color.Blue);
				SaveFileDialog d = TestUtil.Field<SaveFileDialog>(f, "saveFileDialog1");
				TestUtil.Next(TestUtil.IsDialog, delegate (Form o)
				{
					TestUtil.Pump(); // lets Mono's file view finish listing the folder
					TestUtil.Field<ComboBox>(d, "fileNameComboBox").Text = file;
					TestUtil.Field<Button>(d, "openSaveButton").PerformClick();
				});
				// button2 saves the log through the dialog answered above; button1 clears it.
				TestUtil.Field<Button>(f, "button2").PerformClick();
				Assert.Equal(new string[] { "first line", "second line" }, File.ReadAllLines(file));
				TestUtil.Field<Button>(f, "button1").PerformClick();
				Assert.Equal("", log.Text);
			}
			finally
			{
				f.Close();
				File.Delete(file);
			}
		}
	}
}
