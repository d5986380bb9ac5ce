namespace sqlbuilder
{
	partial class Form1
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.oDBCAddSystemSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oDBCAdministrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moreOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.listTablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateSQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.accessMDBFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.excelCSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mSXMLFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControl1 = new MdiTabControl.TabControl();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.Passwords = new System.Data.DataSet();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.connectionToolStripMenuItem,
				this.optionsToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.saveToolStripMenuItem,
				this.toolStripSeparator8,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Text = "File";
			this.saveToolStripMenuItem.Text = "Save As...";
			this.saveToolStripMenuItem.ToolTipText = "Save the script of the current tab";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// connectionToolStripMenuItem
			// 
			this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.refreshSourcesToolStripMenuItem,
				this.toolStripSeparator1,
				this.oDBCAddSystemSourcesToolStripMenuItem,
				this.oDBCAdministrationToolStripMenuItem});
			this.connectionToolStripMenuItem.Text = "Connection";
			this.refreshSourcesToolStripMenuItem.Text = "Refresh sources";
			this.refreshSourcesToolStripMenuItem.Click += new System.EventHandler(this.refreshSourcesToolStripMenuItem_Click);
			this.oDBCAddSystemSourcesToolStripMenuItem.Text = "Add ODBC system source";
			this.oDBCAddSystemSourcesToolStripMenuItem.Click += new System.EventHandler(this.oDBCAddSystemSourcesToolStripMenuItem_Click);
			this.oDBCAdministrationToolStripMenuItem.Text = "ODBC administration";
			this.oDBCAdministrationToolStripMenuItem.Click += new System.EventHandler(this.oDBCAdministrationToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.loginToolStripMenuItem,
				this.fontToolStripMenuItem,
				this.languageToolStripMenuItem,
				this.moreOptionsToolStripMenuItem});
			this.optionsToolStripMenuItem.Text = "Options";
			this.loginToolStripMenuItem.Text = "Login";
			this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
			this.fontToolStripMenuItem.Text = "Font";
			this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.englishToolStripMenuItem,
				this.frenchToolStripMenuItem});
			this.languageToolStripMenuItem.Text = "Language";
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			this.frenchToolStripMenuItem.Text = "French";
			this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
			this.moreOptionsToolStripMenuItem.Text = "More options";
			this.moreOptionsToolStripMenuItem.Click += new System.EventHandler(this.moreOptionsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.helpToolStripMenuItem1,
				this.checkForUpdateToolStripMenuItem,
				this.toolStripSeparator2,
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem1.Text = "Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			this.checkForUpdateToolStripMenuItem.Text = "Check for update";
			this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.listTablesToolStripMenuItem,
				this.generateSQLToolStripMenuItem,
				this.exportToFileToolStripMenuItem,
				this.configureToolStripMenuItem,
				this.passwordToolStripMenuItem,
				this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.listTablesToolStripMenuItem.Text = "List tables";
			this.listTablesToolStripMenuItem.Click += new System.EventHandler(this.listTablesToolStripMenuItem_Click);
			this.generateSQLToolStripMenuItem.Text = "Generate SQL";
			this.generateSQLToolStripMenuItem.Click += new System.EventHandler(this.generateSQLToolStripMenuItem_Click);
			this.exportToFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.accessMDBFileToolStripMenuItem,
				this.excelCSVFileToolStripMenuItem,
				this.mSXMLFileToolStripMenuItem});
			this.exportToFileToolStripMenuItem.Text = "Export to file";
			this.accessMDBFileToolStripMenuItem.Text = "Access MDB file";
			this.accessMDBFileToolStripMenuItem.Click += new System.EventHandler(this.accessMDBFileToolStripMenuItem_Click);
			this.excelCSVFileToolStripMenuItem.Text = "Excel CSV file";
			this.excelCSVFileToolStripMenuItem.Click += new System.EventHandler(this.excelCSVFileToolStripMenuItem_Click);
			this.mSXMLFileToolStripMenuItem.Text = "MS XML file";
			this.mSXMLFileToolStripMenuItem.Click += new System.EventHandler(this.mSXMLFileToolStripMenuItem_Click);
			this.configureToolStripMenuItem.Text = "Configure";
			this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
			this.passwordToolStripMenuItem.Text = "Password";
			this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton2,
				this.toolStripButton3,
				this.toolStripButton4,
				this.toolStripSeparator4,
				this.toolStripButton5,
				this.toolStripSeparator5,
				this.toolStripComboBox1,
				this.toolStripSeparator6,
				this.toolStripComboBox2,
				this.toolStripSeparator7,
				this.toolStripTextBox1});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStripButton2.Text = "Add source";
			this.toolStripButton2.ToolTipText = "Add ODBC system source";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			this.toolStripButton3.Text = "Configure";
			this.toolStripButton3.ToolTipText = "Configure source";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			this.toolStripButton4.Text = "Delete";
			this.toolStripButton4.ToolTipText = "Delete source";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			this.toolStripButton5.Text = "Generate SQL";
			this.toolStripButton5.ToolTipText = "Generate SQL";
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox1.Items.AddRange(new object[] {
				"MySQL",
				"MS SQL Server",
				"Oracle",
				"Pervasive",
				"PostgreSQL"});
			this.toolStripComboBox1.Size = new System.Drawing.Size(130, 25);
			this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
			this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox2.Items.AddRange(new object[] {
				"Table and data",
				"Table only",
				"Data only"});
			this.toolStripComboBox2.Size = new System.Drawing.Size(150, 25);
			this.toolStripTextBox1.AutoSize = false;
			this.toolStripTextBox1.Size = new System.Drawing.Size(150, 25);
			this.toolStripTextBox1.Text = "Schema/Database";
			this.toolStripTextBox1.ToolTipText = "Target schema/database";
			// Mono raises Click on the hosted TextBox only
			this.toolStripTextBox1.TextBox.Click += new System.EventHandler(this.toolStripTextBox1_Click);
			this.toolStripTextBox1.Leave += new System.EventHandler(this.toolStripTextBox1_Leave);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.toolStripProgressBar1});
			this.statusStrip1.Name = "statusStrip1";
			this.toolStripStatusLabel1.Text = "Ready";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.treeView1);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1000, 650);
			this.splitContainer1.SplitterDistance = 250;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Name = "treeView1";
			this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1: blank placeholders for the node images 0-4
			// 
			this.imageList1.Images.AddRange(new System.Drawing.Image[] {
				new System.Drawing.Bitmap(16, 16),
				new System.Drawing.Bitmap(16, 16),
				new System.Drawing.Bitmap(16, 16),
				new System.Drawing.Bitmap(16, 16),
				new System.Drawing.Bitmap(16, 16)});
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.panel1);
			this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
			this.splitContainer2.Panel2.Controls.Add(this.checkBox1);
			this.splitContainer2.Panel2.Controls.Add(this.checkBox2);
			this.splitContainer2.Panel2.Controls.Add(this.checkBox3);
			this.splitContainer2.Panel2.Controls.Add(this.button1);
			this.splitContainer2.Panel2.Controls.Add(this.button2);
			this.splitContainer2.Panel2.Controls.Add(this.richTextBox1);
			this.splitContainer2.Size = new System.Drawing.Size(746, 650);
			this.splitContainer2.SplitterDistance = 440;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel1_Scroll);
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(6, 6);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Text = "Drop table";
			this.checkBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseClick);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(120, 6);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Text = "Debug Mode (Only 5 Rows)";
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(370, 6);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Text = "Write directly to file";
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button1.Location = new System.Drawing.Point(560, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(85, 23);
			this.button1.Text = "Clear";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button2.Location = new System.Drawing.Point(652, 3);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 23);
			this.button2.Text = "Save log";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.richTextBox1.Location = new System.Drawing.Point(0, 30);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(746, 176);
			this.richTextBox1.Text = "";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
			// 
			// saveFileDialog2
			// 
			this.saveFileDialog2.DefaultExt = "mdb";
			this.saveFileDialog2.Filter = "Access database (*.mdb)|*.mdb";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 720);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "SQL Script Builder";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
