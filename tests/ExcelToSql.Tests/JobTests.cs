/*
 * Drives the template tool's MainForm through its real controls. Each test seeds templates in the
 * store, opens the form on a tab, then clicks, types and calls private handlers, while UiTest
 * answers message boxes and hands queued Steps to each modal edit or script dialog. The tests
 * cover listing and searching templates; adding, editing and deleting them with their prompts;
 * placeholder parsing and scripts; SQL generation from .xlsx and .xls files; the messages for
 * missing input; and Ctrl+A in the output box.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CCWin.SkinControl;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SqlBuilder;
using SqlBuilder.Code;
using Xunit;

namespace ExcelToSql.Tests
{
    public class JobTests : UiTest
    {
        /// <summary>
        /// Used as a placeholder script. It joins the row's first cell, a dash and the current
        /// cell, so a row of O'Brien and x1, running for 【b】, gives O'Brien-x1.
        /// </summary>
        const string Script = "return RowInfo.Cells[0] + '-' + RowInfo.NowCellValue;";

        [Fact]
        public void StartFillsListAndComboFromStore()
        {
            Seed("人员模板", "select 1");
            Seed("订单模板", "select 2");
            MainForm main = Open();
            // Exactly these two tab captions, in this order.
            Assert.Equal("导入Excel,模版配置", string.Join(",", Get<TabControl>(main, "Tab_Menu").TabPages.Cast<TabPage>().Select(p => p.Text)));
            // Seed gave the ids 1 and 2 in call order. Rows gives each row as id,name, with rows
            // joined by semicolons.
            Assert.Equal("1,人员模板;2,订单模板", Rows(Grid(main), "Id", "TempName"));
            Assert.Equal("人员模板,订单模板", string.Join(",", Get<ComboBox>(main, "ComboBox_TempName").Items.Cast<object>()));
        }

        [Fact]
        public void AddChecksInputListsPlaceholdersAndSaves()
        {
            // Tab 1 is the template configuration page that holds the add button and the template
            // grid.
            MainForm main = Open(1);
            string parsed = null, stored = null;
            // The steps run in order on the modal edit dialog. The first saves with nothing filled
            // in, the second gives only a name, the third enters SQL and a bad index, the fourth
            // fixes the index, and the last closes the dialog after the success message.
            Steps(f => Save(f),
                f => Set(f, "TextBox_TempName", "人员") && Save(f),
                f =>
                {
                    Set(f, "TextBox_SqlTempTxt", "insert into t(a,b,c) values(【a】,【b】,【a】)");
                    // Typing the template fills the map grid at once, with one row per distinct
                    // placeholder.
                    parsed = Rows(Grid(f), "tempStr", "excelIndex");
                    // Row 1 is 【b】; the index "x" is not a number, so this save must be refused.
                    Grid(f).Rows[1].Cells["excelIndex"].Value = "x";
                    return Save(f);
                },
                f =>
                {
                    // Wait until the three refusal messages have come, so that the store count
                    // below is read after the failed saves.
                    if (Msgs.Count < 3)
                        return false;
                    // Still 0 stored templates: refused saves write nothing.
                    stored = SqlBuilderService.QueryTempLates("").Count.ToString();
                    Grid(f).Rows[1].Cells["excelIndex"].Value = "5";
                    return Save(f);
                },
                f => Msgs.Count == 4 && Close(f));
            // Opens the edit dialog modally, and the queued steps drive it while it is up.
            Get<Button>(main, "Button_AddSqlTempLate").PerformClick();
            Until(() => Grid(main).Rows.Count == 1);
            Assert.Equal(new[] { "请输入模板标签", "请输入SQL模板", "【b】列索引格式不正确", "保存成功" }, Msgs);
            // Placeholders get default indices in order of first appearance: 【a】 gets 0 and 【b】
            // gets 1, and the repeated 【a】 adds no row.
            Assert.Equal("【a】,0;【b】,1", parsed);
            Assert.Equal("0", stored);
            Assert.Equal("1,人员", Rows(Grid(main), "Id", "TempName"));
            Assert.Equal("人员", Get<ComboBox>(main, "ComboBox_TempName").Items[0].ToString());
            // Stored maps keep each placeholder with its final index: 【a】 keeps 0 and 【b】 has the
            // corrected 5.
            Assert.Equal("【a】0 【b】5", string.Join(" ", SqlBuilderService.QueryAllInfo("1").SQLMap.Select(m => m.template + m.excelIndex)));
        }

        [Fact]
        public void SearchFiltersByName()
        {
            Seed("人员模板", "select 1");
            Seed("订单模板", "select 2");
            MainForm main = Open(1);
            // The search matches part of the name, so "订单" leaves only template 2.
            Get<SkinTextBox>(main, "TextBox_SqlTemplateName").Text = "订单";
            Get<Button>(main, "Button_SeachTemplate").PerformClick();
            Assert.Equal("2,订单模板", Rows(Grid(main), "Id", "TempName"));
        }

        [Fact]
        public void EditShowsStoredTemplateAndSavesChange()
        {
            // The maps are given as triples of placeholder, column index and script: 【a】 at 3 with
            // "return 1;", and 【b】 at 0 with no script.
            Seed("人员模板", "insert into t values(【a】,【b】)", "【a】", "3", "return 1;", "【b】", "0", "");
            MainForm main = Open();
            string shown = null;
            Steps(f =>
            {
                // Records what the dialog shows before anything is changed. The map rows are
                // tempStr,excelIndex,script, so the empty script of 【b】 leaves a trailing comma.
                shown = Get<SkinTextBox>(f, "TextBox_TempName").Text + "|" + Get<SkinTextBox>(f, "TextBox_SqlTempTxt").Text + "|" + Rows(Grid(f), "tempStr", "excelIndex", "script");
                Set(f, "TextBox_TempName", "员工模板");
                return Save(f);
            }, f => Msgs.Count == 1 && Close(f));
            // Calls the grid's private handler as a left double-click on column 1, row 0, which
            // opens the edit dialog for template 1.
            Call(main, "DataGridView_SqlTempLate_CellMouseDoubleClick", main, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Until(() => (string)Grid(main).Rows[0].Cells["TempName"].Value == "员工模板");
            Assert.Equal("人员模板|insert into t values(【a】,【b】)|【a】,3,return 1;;【b】,0,", shown);
            Assert.Equal("员工模板", Grid(main).Rows[0].Cells["TempName"].Value);
            // Renaming the template leaves its maps as they were.
            Assert.Equal("3 return 1;", SqlBuilderService.QueryAllInfo("1").SQLMap.Select(m => m.excelIndex + " " + m.script).First());
        }

        [Fact]
        public void DeleteAsksFirst()
        {
            Seed("A", "select 1");
            Seed("B", "select 2");
            MainForm main = Open();
            // A right-button press on row 1 (B) selects the row that the context menu's delete
            // then acts on.
            Call(main, "DataGridView_SqlTempLate_CellMouseDown", main, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            ToolStripItem delete = Grid(main).ContextMenuStrip.Items[1];
            // The first prompt is refused with Cancel, so nothing is deleted. The second click
            // answers OK.
            Answer = DialogResult.Cancel;
            delete.PerformClick();
            Until(() => Msgs.Count == 1);
            Answer = DialogResult.OK;
            delete.PerformClick();
            Until(() => Grid(main).Rows.Count == 1);
            // The same prompt is shown once per click, and only the second one deleted B.
            Assert.Equal(new[] { "确定删除【B】？", "确定删除【B】？" }, Msgs);
            Assert.Equal("A", string.Join(",", SqlBuilderService.QueryTempLates("").Select(t => t.name)));
        }

        [Fact]
        public void ScriptOfPlaceholderIsKeptAndSaved()
        {
            // Seed returns the new template's id, which is used to read the stored map back.
            string id = Seed("人员模板", "select 【a】", "【a】", "0", "");
            MainForm main = Open();
            string cell = null;
            Steps(f =>
            {
                // Posted rather than called, because the double-click on the script column (3) of
                // row 0 opens the script dialog modally. A direct call would hold this step, and
                // with busy set no later step could run.
                f.BeginInvoke(new MethodInvoker(() => Call(f, "DataG_SqlMap_CellMouseDoubleClick", f, new DataGridViewCellMouseEventArgs(3, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)))));
                return true;
            }, f =>
            {
                // Keep polling until the script dialog is the modal form on top.
                if (!(f is ScriptForm))
                    return false;
                Set(f, "TextBox_Script", Script);
                Get<Button>(f, "Button_SaveScript").PerformClick();
                return true;
            }, f =>
            {
                // Wait until the saved script has reached the store; then the edit grid's script
                // cell must show it too.
                if (SqlBuilderService.QueryAllInfo(id).SQLMap[0].script != Script)
                    return false;
                cell = (string)Grid(f).Rows[0].Cells["script"].Value;
                return Close(f);
            });
            // The first context-menu item opens the edit dialog that the steps above drive.
            Grid(main).ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal(Script, cell);
            // No message box at all: saving a script asks for nothing.
            Assert.Empty(Msgs);
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void GenerateWritesOneStatementPerRowUntilEmptyRow(string ext)
        {
            Seed("人员模板", "insert into t(a,b) values(【a】,【b】)", "【a】", "0", "", "【b】", "1", Script);
            string file = Path.Combine(Path.GetTempPath(), "people" + ext);
            // HSSF writes the old binary .xls format and XSSF writes .xlsx.
            IWorkbook book = ext == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            // Jones has no cell for 【b】
            string[][] rows = { new[] { "O'Brien", "x1" }, new[] { "Jones", null }, null, new[] { "After", "x3" } };
            // Row 2 gets no cells, so generation must stop there and never reach After in row 3.
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; rows[i] != null && j < 2 && rows[i][j] != null; j++)
                    (sheet.GetRow(i) ?? sheet.CreateRow(i)).CreateCell(j).SetCellValue(rows[i][j]);
            // For .xls, row 2 also exists and holds empty strings, so an empty row means blank
            // cells too and not only a missing row.
            if (ext == ".xls")
            {
                sheet.CreateRow(2).CreateCell(0).SetCellValue("");
                sheet.GetRow(2).CreateCell(1).SetCellValue("");
            }
            using (FileStream s = File.Create(file))
                book.Write(s);
            MainForm main = Open();
            Get<SkinTextBox>(main, "TextBox_File").Text = file;
            Get<ComboBox>(main, "ComboBox_TempName").SelectedIndex = 0;
            SkinTextBox sql = Get<SkinTextBox>(main, "TextBox_Sql");
            // another program has the file open for reading
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The build must still read the file while it is held open with FileShare.Read.
                Get<Button>(main, "Button_Builde").PerformClick();
                // Generation may finish later, so wait for output instead of reading it at once.
                Until(() => sql.Text != "");
            }
            // One statement per row, each ending with ";\r\n", and values quoted with ' doubled.
            // For Jones the missing cell reaches the script as empty, giving Jones-.
            Assert.Equal("insert into t(a,b) values('O''Brien','O''Brien-x1');\r\ninsert into t(a,b) values('Jones','Jones-');\r\n", sql.Text);
        }

        [Fact]
        public void GenerateNamesWhatIsMissing()
        {
            Seed("人员模板", "select 【a】", "【a】", "0", "");
            string txt = Path.Combine(Path.GetTempPath(), "notes.txt"), gone = Path.Combine(Path.GetTempPath(), "gone.xlsx");
            File.WriteAllText(txt, "x");
            // gone.xlsx must not exist, so that the fourth build reports it.
            File.Delete(gone);
            MainForm main = Open();
            SkinTextBox file = Get<SkinTextBox>(main, "TextBox_File");
            ComboBox combo = Get<ComboBox>(main, "ComboBox_TempName");
            Button build = Get<Button>(main, "Button_Builde");
            // No file yet, so the first message asks for an Excel file.
            build.PerformClick();
            file.Text = txt;
            // With a file but no template chosen, the second message asks for a template.
            build.PerformClick();
            combo.SelectedIndex = 0;
            // With both given, the .txt file is rejected as the wrong format.
            build.PerformClick();
            // The format message may come later than the click, so wait for it.
            Until(() => Msgs.Count == 3);
            file.Text = gone;
            build.PerformClick();
            Until(() => Msgs.Count == 4);
            Assert.Equal(new[] { "请选择Excel文件", "请选择模板", "文件格式错误：" + txt, "不存在文件：" + gone }, Msgs);
        }

        [Fact]
        public void CtrlASelectsAllOutput()
        {
            MainForm main = Open();
            TextBox box = Get<SkinTextBox>(main, "TextBox_Sql").SkinTxt;
            box.Text = "select 1;\r\nselect 2;\r\n";
            box.Focus();
            // The caret sits at the start with nothing selected, so a full selection can come only
            // from Ctrl+A.
            box.Select(0, 0);
            // Xvfb has no window manager: give the window the X input focus, so that SendKeys finds it active.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, main.Handle, 2, IntPtr.Zero);
            XCloseDisplay(display);
            // SendWait returns once the keys are processed, and DoEvents lets the box handle them
            // before the check.
            SendKeys.SendWait("^a");
            Application.DoEvents();
            Assert.Equal(box.Text, box.SelectedText);
            // Again from the middle, after that selection.
            SendKeys.SendWait("^{HOME}{DOWN}^a");
            // Ctrl+Home then Down puts the caret on the second line, and Ctrl+A must still select
            // the whole text.
            Application.DoEvents();
            Assert.Equal(box.Text, box.SelectedText);
        }

        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Returns true so that it can end a step with &amp;&amp;, as Save and Close do.
        /// </summary>
        static bool Set(Form f, string box, string text)
        {
            Get<SkinTextBox>(f, box).Text = text;
            return true;
        }

        static bool Close(Form f)
        {
            f.Close();
            return true;
        }
    }
}
