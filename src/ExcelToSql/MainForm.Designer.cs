namespace SqlBuilder
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Tab_Menu = new CCWin.SkinControl.SkinTabControl();
            this.TabPage_Excel = new CCWin.SkinControl.SkinTabPage();
            this.skinSplitContainer2 = new CCWin.SkinControl.SkinSplitContainer();
            this.Button_Builde = new CCWin.SkinControl.SkinButton();
            this.ComboBox_TempName = new CCWin.SkinControl.SkinComboBox();
            this.TextBox_File = new CCWin.SkinControl.SkinTextBox();
            this.TextBox_Sql = new CCWin.SkinControl.SkinTextBox();
            this.TabPage_SqlTemplate = new CCWin.SkinControl.SkinTabPage();
            this.skinSplitContainer1 = new CCWin.SkinControl.SkinSplitContainer();
            this.Button_AddSqlTempLate = new CCWin.SkinControl.SkinButton();
            this.Button_SeachTemplate = new CCWin.SkinControl.SkinButton();
            this.TextBox_SqlTemplateName = new CCWin.SkinControl.SkinTextBox();
            this.DataGridView_SqlTempLate = new CCWin.SkinControl.SkinDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TempName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinContextMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.Tab_Menu.SuspendLayout();
            this.TabPage_Excel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer2)).BeginInit();
            this.skinSplitContainer2.Panel1.SuspendLayout();
            this.skinSplitContainer2.Panel2.SuspendLayout();
            this.skinSplitContainer2.SuspendLayout();
            this.TabPage_SqlTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).BeginInit();
            this.skinSplitContainer1.Panel1.SuspendLayout();
            this.skinSplitContainer1.Panel2.SuspendLayout();
            this.skinSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_SqlTempLate)).BeginInit();
            this.skinContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // Tab_Menu
            // 
            this.Tab_Menu.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.Tab_Menu.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.Tab_Menu.Controls.Add(this.TabPage_Excel);
            this.Tab_Menu.Controls.Add(this.TabPage_SqlTemplate);
            this.Tab_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Menu.HeadBack = null;
            this.Tab_Menu.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.Tab_Menu.ItemSize = new System.Drawing.Size(70, 36);
            this.Tab_Menu.Location = new System.Drawing.Point(8, 30);
            this.Tab_Menu.Name = "Tab_Menu";
            this.Tab_Menu.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageArrowDown")));
            this.Tab_Menu.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageArrowHover")));
            this.Tab_Menu.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageCloseHover")));
            this.Tab_Menu.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageCloseNormal")));
            this.Tab_Menu.PageDown = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageDown")));
            this.Tab_Menu.PageHover = ((System.Drawing.Image)(resources.GetObject("Tab_Menu.PageHover")));
            this.Tab_Menu.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.Tab_Menu.PageNorml = null;
            this.Tab_Menu.SelectedIndex = 0;
            this.Tab_Menu.Size = new System.Drawing.Size(770, 431);
            this.Tab_Menu.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Tab_Menu.TabIndex = 0;
            // 
            // TabPage_Excel
            // 
            this.TabPage_Excel.BackColor = System.Drawing.Color.White;
            this.TabPage_Excel.Controls.Add(this.skinSplitContainer2);
            this.TabPage_Excel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPage_Excel.Location = new System.Drawing.Point(0, 36);
            this.TabPage_Excel.Name = "TabPage_Excel";
            this.TabPage_Excel.Size = new System.Drawing.Size(770, 395);
            this.TabPage_Excel.TabIndex = 0;
            this.TabPage_Excel.TabItemImage = null;
            this.TabPage_Excel.Text = "导入Excel";
            // 
            // skinSplitContainer2
            // 
            this.skinSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.skinSplitContainer2.Name = "skinSplitContainer2";
            this.skinSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // skinSplitContainer2.Panel1
            // 
            this.skinSplitContainer2.Panel1.Controls.Add(this.Button_Builde);
            this.skinSplitContainer2.Panel1.Controls.Add(this.ComboBox_TempName);
            this.skinSplitContainer2.Panel1.Controls.Add(this.TextBox_File);
            // 
            // skinSplitContainer2.Panel2
            // 
            this.skinSplitContainer2.Panel2.Controls.Add(this.TextBox_Sql);
            this.skinSplitContainer2.Size = new System.Drawing.Size(770, 395);
            this.skinSplitContainer2.SplitterDistance = 35;
            this.skinSplitContainer2.TabIndex = 1;
            // 
            // Button_Builde
            // 
            this.Button_Builde.BackColor = System.Drawing.Color.Transparent;
            this.Button_Builde.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Button_Builde.DownBack = null;
            this.Button_Builde.Location = new System.Drawing.Point(423, 7);
            this.Button_Builde.MouseBack = null;
            this.Button_Builde.Name = "Button_Builde";
            this.Button_Builde.NormlBack = null;
            this.Button_Builde.Size = new System.Drawing.Size(75, 23);
            this.Button_Builde.TabIndex = 2;
            this.Button_Builde.Text = "生成";
            this.Button_Builde.UseVisualStyleBackColor = false;
            this.Button_Builde.Click += new System.EventHandler(this.Button_Builde_Click);
            // 
            // ComboBox_TempName
            // 
            this.ComboBox_TempName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_TempName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_TempName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBox_TempName.FormattingEnabled = true;
            this.ComboBox_TempName.ItemHeight = 20;
            this.ComboBox_TempName.Location = new System.Drawing.Point(249, 6);
            this.ComboBox_TempName.Name = "ComboBox_TempName";
            this.ComboBox_TempName.Size = new System.Drawing.Size(159, 26);
            this.ComboBox_TempName.TabIndex = 1;
            this.ComboBox_TempName.WaterText = "";
            // 
            // TextBox_File
            // 
            this.TextBox_File.BackColor = System.Drawing.Color.Transparent;
            this.TextBox_File.DownBack = null;
            this.TextBox_File.Icon = null;
            this.TextBox_File.IconIsButton = false;
            this.TextBox_File.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_File.IsPasswordChat = '\0';
            this.TextBox_File.IsSystemPasswordChar = false;
            this.TextBox_File.Lines = new string[0];
            this.TextBox_File.Location = new System.Drawing.Point(4, 4);
            this.TextBox_File.Margin = new System.Windows.Forms.Padding(0);
            this.TextBox_File.MaxLength = 32767;
            this.TextBox_File.MinimumSize = new System.Drawing.Size(28, 28);
            this.TextBox_File.MouseBack = null;
            this.TextBox_File.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_File.Multiline = false;
            this.TextBox_File.Name = "TextBox_File";
            this.TextBox_File.NormlBack = null;
            this.TextBox_File.Padding = new System.Windows.Forms.Padding(5);
            this.TextBox_File.ReadOnly = true;
            this.TextBox_File.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBox_File.Size = new System.Drawing.Size(229, 28);
            // 
            // 
            // 
            this.TextBox_File.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_File.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_File.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.TextBox_File.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.TextBox_File.SkinTxt.Name = "BaseText";
            this.TextBox_File.SkinTxt.ReadOnly = true;
            this.TextBox_File.SkinTxt.Size = new System.Drawing.Size(219, 18);
            this.TextBox_File.SkinTxt.TabIndex = 0;
            this.TextBox_File.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_File.SkinTxt.WaterText = "请选择Excel";
            this.TextBox_File.TabIndex = 0;
            this.TextBox_File.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBox_File.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_File.WaterText = "请选择Excel";
            this.TextBox_File.WordWrap = true;
            this.TextBox_File.Click += new System.EventHandler(this.TextBox_File_Click);
            // 
            // TextBox_Sql
            // 
            this.TextBox_Sql.BackColor = System.Drawing.Color.Transparent;
            this.TextBox_Sql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Sql.DownBack = null;
            this.TextBox_Sql.Icon = null;
            this.TextBox_Sql.IconIsButton = false;
            this.TextBox_Sql.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_Sql.IsPasswordChat = '\0';
            this.TextBox_Sql.IsSystemPasswordChar = false;
            this.TextBox_Sql.Lines = new string[0];
            this.TextBox_Sql.Location = new System.Drawing.Point(0, 0);
            this.TextBox_Sql.Margin = new System.Windows.Forms.Padding(0);
            this.TextBox_Sql.MaxLength = 32767;
            this.TextBox_Sql.MinimumSize = new System.Drawing.Size(28, 28);
            this.TextBox_Sql.MouseBack = null;
            this.TextBox_Sql.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_Sql.Multiline = true;
            this.TextBox_Sql.Name = "TextBox_Sql";
            this.TextBox_Sql.NormlBack = null;
            this.TextBox_Sql.Padding = new System.Windows.Forms.Padding(5);
            this.TextBox_Sql.ReadOnly = false;
            this.TextBox_Sql.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBox_Sql.Size = new System.Drawing.Size(770, 356);
            // 
            // 
            // 
            this.TextBox_Sql.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Sql.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Sql.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.TextBox_Sql.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.TextBox_Sql.SkinTxt.Multiline = true;
            this.TextBox_Sql.SkinTxt.Name = "BaseText";
            this.TextBox_Sql.SkinTxt.Size = new System.Drawing.Size(760, 346);
            this.TextBox_Sql.SkinTxt.TabIndex = 0;
            this.TextBox_Sql.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_Sql.SkinTxt.WaterText = "1.选择Excel 2.选择模板 3.点击生成";
            this.TextBox_Sql.TabIndex = 0;
            this.TextBox_Sql.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBox_Sql.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_Sql.WaterText = "1.选择Excel 2.选择模板 3.点击生成";
            this.TextBox_Sql.WordWrap = true;
            // 
            // TabPage_SqlTemplate
            // 
            this.TabPage_SqlTemplate.BackColor = System.Drawing.Color.White;
            this.TabPage_SqlTemplate.Controls.Add(this.skinSplitContainer1);
            this.TabPage_SqlTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPage_SqlTemplate.Location = new System.Drawing.Point(0, 36);
            this.TabPage_SqlTemplate.Name = "TabPage_SqlTemplate";
            this.TabPage_SqlTemplate.Size = new System.Drawing.Size(770, 395);
            this.TabPage_SqlTemplate.TabIndex = 1;
            this.TabPage_SqlTemplate.TabItemImage = null;
            this.TabPage_SqlTemplate.Text = "模版配置";
            // 
            // skinSplitContainer1
            // 
            this.skinSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.skinSplitContainer1.Name = "skinSplitContainer1";
            this.skinSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // skinSplitContainer1.Panel1
            // 
            this.skinSplitContainer1.Panel1.Controls.Add(this.Button_AddSqlTempLate);
            this.skinSplitContainer1.Panel1.Controls.Add(this.Button_SeachTemplate);
            this.skinSplitContainer1.Panel1.Controls.Add(this.TextBox_SqlTemplateName);
            // 
            // skinSplitContainer1.Panel2
            // 
            this.skinSplitContainer1.Panel2.Controls.Add(this.DataGridView_SqlTempLate);
            this.skinSplitContainer1.Size = new System.Drawing.Size(770, 395);
            this.skinSplitContainer1.SplitterDistance = 35;
            this.skinSplitContainer1.TabIndex = 0;
            // 
            // Button_AddSqlTempLate
            // 
            this.Button_AddSqlTempLate.BackColor = System.Drawing.Color.Transparent;
            this.Button_AddSqlTempLate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Button_AddSqlTempLate.DownBack = null;
            this.Button_AddSqlTempLate.Location = new System.Drawing.Point(273, 7);
            this.Button_AddSqlTempLate.MouseBack = null;
            this.Button_AddSqlTempLate.Name = "Button_AddSqlTempLate";
            this.Button_AddSqlTempLate.NormlBack = null;
            this.Button_AddSqlTempLate.Size = new System.Drawing.Size(75, 23);
            this.Button_AddSqlTempLate.TabIndex = 1;
            this.Button_AddSqlTempLate.Text = "新增";
            this.Button_AddSqlTempLate.UseVisualStyleBackColor = true;
            this.Button_AddSqlTempLate.Click += new System.EventHandler(this.Button_AddSqlTempLate_Click);
            // 
            // Button_SeachTemplate
            // 
            this.Button_SeachTemplate.BackColor = System.Drawing.Color.Transparent;
            this.Button_SeachTemplate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Button_SeachTemplate.DownBack = null;
            this.Button_SeachTemplate.Location = new System.Drawing.Point(192, 7);
            this.Button_SeachTemplate.MouseBack = null;
            this.Button_SeachTemplate.Name = "Button_SeachTemplate";
            this.Button_SeachTemplate.NormlBack = null;
            this.Button_SeachTemplate.Size = new System.Drawing.Size(75, 23);
            this.Button_SeachTemplate.TabIndex = 1;
            this.Button_SeachTemplate.Text = "搜索";
            this.Button_SeachTemplate.UseVisualStyleBackColor = true;
            this.Button_SeachTemplate.Click += new System.EventHandler(this.Button_SeachTemplate_Click);
            // 
            // TextBox_SqlTemplateName
            // 
            this.TextBox_SqlTemplateName.BackColor = System.Drawing.Color.Transparent;
            this.TextBox_SqlTemplateName.DownBack = null;
            this.TextBox_SqlTemplateName.Icon = null;
            this.TextBox_SqlTemplateName.IconIsButton = false;
            this.TextBox_SqlTemplateName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_SqlTemplateName.IsPasswordChat = '\0';
            this.TextBox_SqlTemplateName.IsSystemPasswordChar = false;
            this.TextBox_SqlTemplateName.Lines = new string[0];
            this.TextBox_SqlTemplateName.Location = new System.Drawing.Point(4, 4);
            this.TextBox_SqlTemplateName.Margin = new System.Windows.Forms.Padding(0);
            this.TextBox_SqlTemplateName.MaxLength = 32767;
            this.TextBox_SqlTemplateName.MinimumSize = new System.Drawing.Size(28, 28);
            this.TextBox_SqlTemplateName.MouseBack = null;
            this.TextBox_SqlTemplateName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.TextBox_SqlTemplateName.Multiline = false;
            this.TextBox_SqlTemplateName.Name = "TextBox_SqlTemplateName";
            this.TextBox_SqlTemplateName.NormlBack = null;
            this.TextBox_SqlTemplateName.Padding = new System.Windows.Forms.Padding(5);
            this.TextBox_SqlTemplateName.ReadOnly = false;
            this.TextBox_SqlTemplateName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBox_SqlTemplateName.Size = new System.Drawing.Size(185, 28);
            // 
            // 
            // 
            this.TextBox_SqlTemplateName.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_SqlTemplateName.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_SqlTemplateName.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.TextBox_SqlTemplateName.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.TextBox_SqlTemplateName.SkinTxt.Name = "BaseText";
            this.TextBox_SqlTemplateName.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.TextBox_SqlTemplateName.SkinTxt.TabIndex = 0;
            this.TextBox_SqlTemplateName.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_SqlTemplateName.SkinTxt.WaterText = "模板名字";
            this.TextBox_SqlTemplateName.TabIndex = 0;
            this.TextBox_SqlTemplateName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBox_SqlTemplateName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.TextBox_SqlTemplateName.WaterText = "模板名字";
            this.TextBox_SqlTemplateName.WordWrap = true;
            // 
            // DataGridView_SqlTempLate
            // 
            this.DataGridView_SqlTempLate.AllowUserToAddRows = false;
            this.DataGridView_SqlTempLate.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.DataGridView_SqlTempLate.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView_SqlTempLate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView_SqlTempLate.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DataGridView_SqlTempLate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridView_SqlTempLate.ColumnFont = null;
            this.DataGridView_SqlTempLate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_SqlTempLate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView_SqlTempLate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView_SqlTempLate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.TempName});
            this.DataGridView_SqlTempLate.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_SqlTempLate.ContextMenuStrip = this.skinContextMenuStrip;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView_SqlTempLate.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridView_SqlTempLate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView_SqlTempLate.EnableHeadersVisualStyles = false;
            this.DataGridView_SqlTempLate.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.DataGridView_SqlTempLate.HeadFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataGridView_SqlTempLate.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_SqlTempLate.LineNumber = false;
            this.DataGridView_SqlTempLate.Location = new System.Drawing.Point(0, 0);
            this.DataGridView_SqlTempLate.MultiSelect = false;
            this.DataGridView_SqlTempLate.Name = "DataGridView_SqlTempLate";
            this.DataGridView_SqlTempLate.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.DataGridView_SqlTempLate.RowHeadersVisible = false;
            this.DataGridView_SqlTempLate.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridView_SqlTempLate.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridView_SqlTempLate.RowTemplate.Height = 23;
            this.DataGridView_SqlTempLate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView_SqlTempLate.Size = new System.Drawing.Size(770, 356);
            this.DataGridView_SqlTempLate.TabIndex = 0;
            this.DataGridView_SqlTempLate.TitleBack = null;
            this.DataGridView_SqlTempLate.TitleBackColorBegin = System.Drawing.Color.White;
            this.DataGridView_SqlTempLate.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            this.DataGridView_SqlTempLate.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_SqlTempLate_CellMouseDoubleClick);
            this.DataGridView_SqlTempLate.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_SqlTempLate_CellMouseDown);
            // 
            // Id
            // 
            this.Id.HeaderText = "编号";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // TempName
            // 
            this.TempName.HeaderText = "标签";
            this.TempName.Name = "TempName";
            this.TempName.ReadOnly = true;
            // 
            // skinContextMenuStrip
            // 
            this.skinContextMenuStrip.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStrip.Back = System.Drawing.Color.White;
            this.skinContextMenuStrip.BackRadius = 4;
            this.skinContextMenuStrip.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinContextMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinContextMenuStrip.Fore = System.Drawing.Color.Black;
            this.skinContextMenuStrip.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStrip.ItemAnamorphosis = true;
            this.skinContextMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip.ItemBorderShow = true;
            this.skinContextMenuStrip.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip.ItemRadius = 4;
            this.skinContextMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.skinContextMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinContextMenuStrip.Name = "skinContextMenuStrip1";
            this.skinContextMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinContextMenuStrip.Size = new System.Drawing.Size(99, 48);
            this.skinContextMenuStrip.SkinAllColor = true;
            this.skinContextMenuStrip.TitleAnamorphosis = true;
            this.skinContextMenuStrip.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.skinContextMenuStrip.TitleRadius = 4;
            this.skinContextMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "excelwork";
            this.openFileDialog1.Filter = "Excel文件|*.xls;*.xlsx";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(786, 469);
            this.Controls.Add(this.Tab_Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowDrawIcon = false;
            this.Text = "大哥专用 by: Sample";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Tab_Menu.ResumeLayout(false);
            this.TabPage_Excel.ResumeLayout(false);
            this.skinSplitContainer2.Panel1.ResumeLayout(false);
            this.skinSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer2)).EndInit();
            this.skinSplitContainer2.ResumeLayout(false);
            this.TabPage_SqlTemplate.ResumeLayout(false);
            this.skinSplitContainer1.Panel1.ResumeLayout(false);
            this.skinSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinSplitContainer1)).EndInit();
            this.skinSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_SqlTempLate)).EndInit();
            this.skinContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinTabControl Tab_Menu;
        private CCWin.SkinControl.SkinTabPage TabPage_Excel;
        private CCWin.SkinControl.SkinTabPage TabPage_SqlTemplate;
        private CCWin.SkinControl.SkinSplitContainer skinSplitContainer1;
        private CCWin.SkinControl.SkinTextBox TextBox_SqlTemplateName;
        private CCWin.SkinControl.SkinButton Button_SeachTemplate;
        private CCWin.SkinControl.SkinDataGridView DataGridView_SqlTempLate;
        private CCWin.SkinControl.SkinButton Button_AddSqlTempLate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn TempName;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private CCWin.SkinControl.SkinSplitContainer skinSplitContainer2;
        private CCWin.SkinControl.SkinTextBox TextBox_File;
        private CCWin.SkinControl.SkinTextBox TextBox_Sql;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private CCWin.SkinControl.SkinComboBox ComboBox_TempName;
        private CCWin.SkinControl.SkinButton Button_Builde;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
