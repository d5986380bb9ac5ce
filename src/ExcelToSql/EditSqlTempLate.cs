/*
 * Edits one SQL template: a name, template text with placeholders in 【】 brackets, and a grid
 * mapping each placeholder to a column index and an optional script. Typing in the template box
 * rebuilds the grid from the placeholders it finds, taking index and script from the stored
 * mapping when one matches. Saving gathers name, text and grid rows into one object for
 * SqlBuilderService.Save, stores the returned id in _id so later saves target the same record, and
 * reloads from storage. Saves come from the save button, Ctrl+S, or a script edited in ScriptForm.
 */
using CCWin;
using SqlBuilder.Code;
using SqlBuilder.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace SqlBuilder
{
    public partial class EditSqlTempLate : CCWin.Skin_Metro
    {
        /// <summary>
        /// Raised after each save that reaches the service; the argument is true when the service
        /// returned a non-empty id.
        /// </summary>
        public event Action<bool> completeEvent;

        /// <summary>
        /// An empty id means a template not yet saved, so the load step skips reading storage.
        /// </summary>
        private string _id = string.Empty;
        /// <summary>
        /// The lazy `.*?` keeps each bracketed span separate: "【a】,【b】" yields two matches, not one
        /// spanning from the first 【 to the last 】.
        /// </summary>
        private string _reg = @"(?<template>【.*?】)";

        public EditSqlTempLate(string id)
        {
            InitializeComponent();
            this._id = id;
            // Every text change in the template box rebuilds the mapping grid through
            // LoadTempsDataG.
            this.TextBox_SqlTempTxt.SkinTxt.TextChanged += new System.EventHandler(this.SkinTxt_TextChanged);
            // The same shortcut handler is attached to the text boxes, the grid and the form, so
            // Ctrl+S and Ctrl+A work wherever focus is.
            TextBox_SqlTempTxt.SkinTxt.KeyDown += new KeyEventHandler(EditSqlTempLate_KeyDown);
            TextBox_SqlTempTxt.SkinTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextBox_TempName.SkinTxt.KeyDown += new KeyEventHandler(EditSqlTempLate_KeyDown);
            DataG_SqlMap.KeyDown += new KeyEventHandler(EditSqlTempLate_KeyDown);
            this.KeyDown += new KeyEventHandler(EditSqlTempLate_KeyDown);
        }

        private void skinButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EditSqlTempLate_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                LoadTempInfo(_id);
            }
        }

        private void Button_SaveTempLate_Click(object sender, EventArgs e)
        {
            SaveTemp(true);
        }

        /// <summary>
        /// isshowdialog is false when a script edit triggers the save, so that path shows no result
        /// message.
        /// </summary>
        private void SaveTemp(bool isshowdialog)
        {
            if (string.IsNullOrEmpty(TextBox_TempName.Text))
            {
                MessageBoxEx.Show("请输入模板标签", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(TextBox_SqlTempTxt.Text))
            {
                MessageBoxEx.Show("请输入SQL模板", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The save runs after the current event finishes, inside the loading overlay, so this
            // method returns before the save is done.
            this.BeginInvoke(new Action(() =>
            {
                Loading.ShowLayer(this, () =>
                {
                    MTempAllInfo temp = new MTempAllInfo()
                    {
                        SQLMap = new List<MSQLMap>(),
                        SQLTemplate = new MSQLTemplate()
                    };
                    temp.SQLTemplate.name = TextBox_TempName.Text;
                    temp.SQLTemplate.template = TextBox_SqlTempTxt.Text;
                    temp.SQLTemplate.id = this._id;

                    string rowIndex = string.Empty;
                    int index = 0;
                    object oStr = string.Empty;
                    // Every row is checked before anything is saved; one non-integer index stops
                    // the whole save with a warning. The parsed number is only a check, and the
                    // map stores the cell's original text.
                    foreach (DataGridViewRow row in DataG_SqlMap.Rows)
                    {
                        rowIndex = row.Cells["excelIndex"].Value.ToString();
                        if (!int.TryParse(rowIndex, out index))
                        {
                            MessageBoxEx.Show(row.Cells["tempStr"].Value.ToString() + "列索引格式不正确", "温馨提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        MSQLMap map = new MSQLMap()
                        {
                            excelIndex = rowIndex,
                            templateId = _id
                        };
                        oStr = row.Cells["sqlmapid"].Value;
                        map.id = oStr != null ? oStr.ToString() : string.Empty;
                        oStr = row.Cells["tempStr"].Value;
                        map.template = oStr != null ? oStr.ToString() : string.Empty;
                        oStr = row.Cells["script"].Value;
                        map.script = oStr != null ? oStr.ToString() : string.Empty;
                        temp.SQLMap.Add(map);
                    }
                    // An empty id from the service counts as a failed save.
                    string id = SqlBuilderService.Save(temp);
                    string str = "保存成功";
                    if (!string.IsNullOrEmpty(id))
                    {
                        // Keeping the returned id makes the next save of this form update the same
                        // template, and the reload refreshes the grid, including the stored map
                        // ids.
                        this._id = id;
                        LoadTempInfo(_id);
                    }
                    else
                    {
                        str = "保存失败";
                    }
                    if (isshowdialog)
                    {
                        MessageBoxEx.Show(str, "温馨提示");
                    }
                    if (this.completeEvent != null)
                    {
                        this.completeEvent(!string.IsNullOrEmpty(id));
                    }
                }
                );
            }
           ));
        }

        /// <summary>
        /// 加载SQL模板数据
        /// </summary>
        /// <param name="id"></param>
        private void LoadTempInfo(string id)
        {
            MTempAllInfo temp = SqlBuilderService.QueryAllInfo(id);
            // The grid is cleared even when no stored template is found, leaving the other fields
            // unchanged.
            this.DataG_SqlMap.Rows.Clear();
            if (temp != null)
            {
                this.TextBox_TempName.Text = temp.SQLTemplate.name;
                if (temp.SQLMap != null)
                {
                    int addIndex = 0;
                    foreach (var map in temp.SQLMap)
                    {
                        addIndex = this.DataG_SqlMap.Rows.Add();
                        this.DataG_SqlMap.Rows[addIndex].Cells["sqlmapid"].Value = map.id;
                        this.DataG_SqlMap.Rows[addIndex].Cells["tempStr"].Value = map.template;
                        this.DataG_SqlMap.Rows[addIndex].Cells["excelIndex"].Value = map.excelIndex;
                        this.DataG_SqlMap.Rows[addIndex].Cells["script"].Value = map.script;
                    }
                }
                // The template text is set after the rows are filled.
                this.TextBox_SqlTempTxt.Text = temp.SQLTemplate.template;
            }
        }

        private void SkinTxt_TextChanged(object sender, EventArgs e)
        {
            LoadTempsDataG();
        }

        /// <summary>
        /// 加载SQL模板占位映射信息
        /// </summary>
        private void LoadTempsDataG()
        {
            Regex reg = new Regex(_reg);
            string str = TextBox_SqlTempTxt.Text;
            this.DataG_SqlMap.Rows.Clear();
            // Stored data is read again on every text change so that placeholders already saved
            // keep their index and script.
            MTempAllInfo temp = SqlBuilderService.QueryAllInfo(this._id);
            MSQLMap map = null;
            if (reg.IsMatch(str))
            {
                int addIndex = 0;
                // One row per distinct placeholder, in order of first appearance: "【a】【b】【a】"
                // gives rows 【a】 and 【b】.
                foreach (string placeholder in reg.Matches(str).Cast<Match>().Select(x => x.Groups["template"].Value).Distinct().ToList())
                {
                    addIndex = this.DataG_SqlMap.Rows.Add();
                    map = GetTempMap(temp == null ? null : temp.SQLMap, placeholder, addIndex);
                    // The map id is always left blank here, even when a stored map matched.
                    this.DataG_SqlMap.Rows[addIndex].Cells["sqlmapid"].Value = string.Empty;
                    this.DataG_SqlMap.Rows[addIndex].Cells["tempStr"].Value = placeholder;
                    this.DataG_SqlMap.Rows[addIndex].Cells["excelIndex"].Value = map.excelIndex;
                    this.DataG_SqlMap.Rows[addIndex].Cells["script"].Value = map.script;
                }
            }
        }

        /// <summary>
        /// Matches by exact placeholder text and takes the first stored map that matches. With no
        /// match, the row's own position becomes the default column index: a new placeholder in row
        /// 2 gets "2" and an empty script.
        /// </summary>
        private MSQLMap GetTempMap(List<MSQLMap> maps, string template, int rowindex)
        {
            MSQLMap map = new MSQLMap()
            {
                excelIndex = rowindex.ToString(),
                id = string.Empty,
                script = string.Empty,
                template = template,
                templateId = _id
            };
            if (maps == null || maps.Count == 0)
            {
                return map;
            }
            MSQLMap selMap = maps.FirstOrDefault(x => x.template == template);
            if (selMap == null)
            {
                return map;
            }
            else
            {
                return selMap;
            }
        }

        private void DataG_SqlMap_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report row index -1.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the script column opens the script form.
            if (e.ColumnIndex != script.Index)
            {
                return;
            }
            // The same checks as SaveTemp, because saving a script also saves the whole template.
            if (string.IsNullOrEmpty(TextBox_TempName.Text))
            {
                MessageBoxEx.Show("请输入模板标签", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(TextBox_SqlTempTxt.Text))
            {
                MessageBoxEx.Show("请输入SQL模板", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            object value = DataG_SqlMap.Rows[e.RowIndex].Cells["script"].Value;
            // The row index goes to the script form and comes back in SaveScriptEvent, so the
            // script is written into the row that was clicked.
            ScriptForm form = new ScriptForm(e.RowIndex, value == null ? string.Empty : value.ToString());
            form.SaveScriptEvent += Form_SaveScriptEvent;
            form.ShowDialog(this);
        }

        /// <summary>
        /// Returns true at once: the save it starts is deferred and its result is reported only
        /// through completeEvent.
        /// </summary>
        private bool Form_SaveScriptEvent(object rowIndex, string scriptText)
        {
            // rowIndex is the same value passed to the ScriptForm constructor.
            DataG_SqlMap.Rows[Convert.ToInt32(rowIndex)].Cells["script"].Value = scriptText;
            SaveTemp(false);
            return true;
        }

        private void EditSqlTempLate_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S does not mark the key as handled, so the focused control still receives it.
            if (e.Control && e.KeyCode == Keys.S)
            {
                SaveTemp(true);
            }
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Mono's Select keeps the last selection's length, so the caret goes to the start first.
                TextBox_SqlTempTxt.SkinTxt.Select(0, 0);
                TextBox_SqlTempTxt.SkinTxt.Select(0, TextBox_SqlTempTxt.SkinTxt.TextLength);
                // Marking the key as handled stops the focused control from acting on Ctrl+A
                // again.
                e.Handled = true;
            }
        }
    }
}
