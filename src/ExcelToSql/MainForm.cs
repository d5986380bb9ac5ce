/*
 * Turns each row of an Excel sheet into an SQL statement by filling in a stored template, and
 * lists, adds, edits and deletes those templates. Template rows come from
 * SqlBuilderService.QueryTempLates and fill both the grid and the combo box, so each reload keeps
 * the two lists in step. Generating takes the chosen file path and combo item, loads the template
 * and its column map through QueryAllInfo, opens the workbook by its extension and walks the first
 * sheet row by row. For each mapped column, the cell text, optionally passed through a script,
 * replaces that map's placeholder as a quoted literal. The grid's context menu acts on the row
 * stored by the last mouse-down.
 */
using SqlBuilder.Code;
using SqlBuilder.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CCWin;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Windows.Forms;

namespace SqlBuilder
{
    public partial class MainForm : CCWin.Skin_Metro
    {
        /// <summary>
        /// The map's script becomes the body of a function that is then called, so the script's
        /// return value becomes the cell value. The doubled braces are format escapes that yield
        /// single braces, so the script "return 1" gives "function getcellvalue(){return 1}
        /// getcellvalue()".
        /// </summary>
        const string _jstemp = "function getcellvalue(){{{0}}} getcellvalue()";
        /// <summary>
        /// Set by CellMouseDown; the context-menu Edit and Delete handlers read this index rather
        /// than the grid's current selection.
        /// </summary>
        int _selectRowIndex;

        public MainForm()
        {
            InitializeComponent();
            // The click handler is also attached to the inner text control, so a click there also
            // opens the file dialog.
            TextBox_File.SkinTxt.Click += TextBox_File_Click;
            TextBox_Sql.SkinTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextBox_Sql.SkinTxt.KeyDown += SkinTxt_KeyDown;
        }

        private void SkinTxt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+A selects all of the SQL text, and Handled keeps the key from being processed
            // further.
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Mono's Select keeps the last selection's length, so the caret goes to the start first.
                TextBox_Sql.SkinTxt.Select(0, 0);
                TextBox_Sql.SkinTxt.Select(0, TextBox_Sql.SkinTxt.TextLength);
                e.Handled = true;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // BeginInvoke queues the reload, so it runs after the current event handler returns
            // rather than inside it.
            BeginInvoke(new Action(() =>
            {
                LoadTempLates(TextBox_SqlTemplateName.Text);
            }));
        }

        private void LoadTempLates(string name)
        {
            var tlist = SqlBuilderService.QueryTempLates(name);
            // Both lists are cleared before filling even when the query returns null, so a null
            // result leaves them empty.
            DataGridView_SqlTempLate.Rows.Clear();
            ComboBox_TempName.Items.Clear();
            if (tlist != null)
            {
                var index = 0;
                foreach (var item in tlist)
                {
                    index = DataGridView_SqlTempLate.Rows.Add();
                    DataGridView_SqlTempLate.Rows[index].Cells[Id.Name].Value = item.id;
                    DataGridView_SqlTempLate.Rows[index].Cells[TempName.Name].Value = item.name;
                    // The combo item carries the template id as Value; Button_Builde_Click passes
                    // Value.ToString() to BulidSQL as the template id.
                    ComboBox_TempName.Items.Add(new ComboBoxItem() { Text = item.name, Value = item.id });
                }
            }
        }

        private void Button_AddSqlTempLate_Click(object sender, EventArgs e)
        {
            // The add button passes an empty id, while EditTempLate passes the id of a grid row.
            EditSqlTempLate form = new EditSqlTempLate(string.Empty);
            // Form_completeEvent ignores its bool argument and reloads the template lists whenever
            // the editor raises completeEvent.
            form.completeEvent += Form_completeEvent;
            form.ShowDialog(this);
        }

        private void Form_completeEvent(bool obj)
        {
            LoadData();
        }

        private void Button_SeachTemplate_Click(object sender, EventArgs e)
        {
            LoadTempLates(TextBox_SqlTemplateName.Text);
        }

        private void DataGridView_SqlTempLate_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row index -1 is the column header row, so double-clicking a header does nothing.
            if (e.RowIndex == -1)
            {
                return;
            }
            var id = DataGridView_SqlTempLate.Rows[e.RowIndex].Cells[Id.Name].Value.ToString();
            EditTempLate(id);
        }

        private void EditTempLate(string id)
        {
            EditSqlTempLate form = new EditSqlTempLate(id);
            form.completeEvent += Form_completeEvent;
            form.ShowDialog(this);
        }

        private void DataGridView_SqlTempLate_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Selecting the row on mouse-down, for any button, makes the row under a right-click
            // the one that the context menu acts on.
            DataGridView_SqlTempLate.Rows[e.RowIndex].Selected = true;
            _selectRowIndex = e.RowIndex;
        }

        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditTempLate(DataGridView_SqlTempLate.Rows[_selectRowIndex].Cells[Id.Name].Value.ToString());
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() =>
            {
                var name = DataGridView_SqlTempLate.Rows[_selectRowIndex].Cells[TempName.Name].Value.ToString();
                if (MessageBoxEx.Show(string.Format("确定删除【{0}】？", name), "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    SqlBuilderService.DeleteTempLate(DataGridView_SqlTempLate.Rows[_selectRowIndex].Cells[Id.Name].Value.ToString());
                    LoadData();
                }
            }));
        }

        private void TextBox_File_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                TextBox_File.Text = openFileDialog1.FileName;
            }
        }

        private void Button_Builde_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TextBox_File.Text))
            {
                MessageBoxEx.Show("请选择Excel文件", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // SelectedItem is null when nothing is chosen; the combo is a drop-down list, so only
            // loaded template items can be picked.
            var comitem = ComboBox_TempName.SelectedItem as ComboBoxItem;
            if (comitem == null)
            {
                MessageBoxEx.Show("请选择模板", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BeginInvoke(new Action(() =>
            {
                Loading.ShowLayer(this, new Action(() =>
                {
                    // Every failure path in BulidSQL returns an empty string after showing its
                    // message, so a failed build clears the SQL box.
                    TextBox_Sql.Text = BulidSQL(comitem.Value.ToString(), TextBox_File.Text);
                }));
            }));
        }

        private string BulidSQL(string tid, string filename)
        {
            if (!File.Exists(filename))
            {
                MessageBoxEx.Show("不存在文件：" + filename, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }
            // Returns the template text together with its column map; null means the id matched no
            // template.
            var allinfo = SqlBuilderService.QueryAllInfo(tid);
            if (allinfo == null)
            {
                MessageBoxEx.Show("不存在此模板", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return string.Empty;
            }
            IWorkbook workbook = null;
            // The extension is taken from the last dot and lowercased, so ".XLSX" is accepted too. A
            // name without a dot has none and gets the format message.
            var index = filename.LastIndexOf(".");
            var ext = index < 0 ? string.Empty : filename.Substring(index).ToLower();
            // The stream is disposed when this block exits. The workbook must be built from it
            // inside the block. The file is only read, so another program may hold it open.
            using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (ext == ".xlsx")
                {
                    workbook = new XSSFWorkbook(stream);
                }
                else if (ext == ".xls")
                {
                    workbook = new HSSFWorkbook(stream);
                }
                else
                {
                    MessageBoxEx.Show("文件格式错误：" + filename, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return string.Empty;
                }
            }
            // The workbook was read while the stream was open and is used here after the stream
            // has closed.
            return BulidSQL(allinfo, workbook);
        }

        private string BulidSQL(MTempAllInfo allinfo, IWorkbook workbook)
        {
            // With no column map there is nothing to substitute, so no statements are produced.
            if (allinfo.SQLMap == null || allinfo.SQLMap.Count == 0)
            {
                return string.Empty;
            }
            // Only the first sheet is read. Row 0 is processed like any other row, so a header row
            // would also become a statement.
            var sheet = workbook.GetSheetAt(0);
            // A cell missing from a row reads as an empty cell.
            workbook.MissingCellPolicy = MissingCellPolicy.CREATE_NULL_AS_BLANK;
            IRow row = null;
            StringBuilder b = new StringBuilder();
            var str = string.Empty;
            var cellValue = string.Empty;
            MRowInfo rinfo = null;
            int j = 0;
            for (var i = 0; i <= sheet.LastRowNum; i++)
            {
                row = sheet.GetRow(i);
                // Reading stops at the first missing row, or at the first row whose mapped cells
                // are all empty; rows after it are never read, even if they hold data.
                if (row == null || CheckIsOver(row, allinfo.SQLMap))
                {
                    break;
                }
                str = allinfo.SQLTemplate.template;
                foreach(var map in allinfo.SQLMap)
                {
                    // excelIndex is a zero-based column number, so "2" maps column C.
                    j = Convert.ToInt32(map.excelIndex);
                    rinfo = BuildeRowInfo(row, j, i);
                    // When a script is set, its result replaces this text; rinfo gives the script
                    // this cell's value, its indices and the row's other cells.
                    cellValue = row.GetCell(j).ToString();
                    if (!string.IsNullOrEmpty(map.script))
                    {
                        cellValue = ScriptUtil.Execute<string>(string.Format(_jstemp, map.script), new Dictionary<string, object>() { { "RowInfo", rinfo } });
                    }
                    // Every occurrence of the placeholder becomes a quoted literal with single
                    // quotes doubled, so the cell O'Neil gives 'O''Neil'. A null script result
                    // becomes ''.
                    str = str.Replace(map.template, string.Format("'{0}'", (cellValue ?? string.Empty).Replace("'", "''")));
                }
                // Each statement ends with ";\r\n", so two data rows give two lines.
                b.Append(str + ";\r\n");
            }
            return b.ToString();
        }

        private MRowInfo BuildeRowInfo(IRow row, int nowcellindex, int nowrowindex)
        {
            MRowInfo info = new MRowInfo();
            info.NowCellIndex = nowcellindex;
            info.NowRowIndex = nowrowindex;
            info.NowCellValue = row.GetCell(nowcellindex).ToString();
            info.Cells = new List<string>();
            // Cells holds the row's cell objects, not one entry per column, so a position in it
            // matches the column number only while no earlier cell is absent.
            foreach (var item in row.Cells)
            {
                info.Cells.Add(item.ToString());
            }
            return info;
        }

        private bool CheckIsOver(IRow row, List<MSQLMap> maps)
        {
            // Starts true and turns false at the first mapped cell that has text; BulidSQL returns
            // before calling this when the map is empty.
            var flag = true;
            foreach(var item in maps)
            {
                if(!string.IsNullOrEmpty(row.GetCell(Convert.ToInt32(item.excelIndex)).ToString()))
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }
    }
}
