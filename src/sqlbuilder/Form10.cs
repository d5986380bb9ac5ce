/*
 * Builds foreign-key ALTER TABLE statements from rows the user sets up in a dialog. On load it
 * queries each table in tableslist for its primary-key columns and for all its columns, and stores
 * both lists in TablesInfo, which every Form11 row receives. The rows are Form11 instances hosted
 * in panel1 and named MyFrame0, MyFrame1 and so on. numFK counts them, so adding, deleting the
 * last row and file loading can find the last row and place the next one 60 pixels lower. Rows can
 * be saved to and reloaded from a semicolon-separated .fks file, checked for gaps and duplicates,
 * and finally turned into SQL text appended to f1.FKSQL and f1.FKSQL2 in the dialect chosen by
 * f1.toolStripComboBox1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace sqlbuilder
{
    public class Form10 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed in by the constructor. This form reads its langset texts, its Opt flags and its
        /// toolbar choices, and appends the generated SQL to its FKSQL and FKSQL2 strings.
        /// </summary>
        private Form1 f1;
        /// <summary>
        /// Table names offered in each row's first combo. On load, a name holding '.' is split into
        /// database and table parts.
        /// </summary>
        private string[] tableslist;
        /// <summary>
        /// Table 0 "PKs" holds (TableName, PKColumn) pairs and table 1 "Columns" holds (TableName,
        /// Column) pairs. Both are filled in Form10_Load and handed to every new Form11.
        /// </summary>
        private System.Data.DataSet TablesInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Clear;
        private System.Windows.Forms.Button SelAll;
        private System.Windows.Forms.Button DesAll;
        private System.Windows.Forms.Button Analyse;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button SaveAll;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Done;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Opened and closed around each GetSchema call in Form10_Load, so it must be closed when
        /// the form loads, since OdbcConnection.Open throws on a connection that is already open.
        /// </summary>
        private OdbcConnection m_Cnn;
        /// <summary>
        /// Passed to f1.GetPKList when f1.Opt.useado is set, and written into the second header
        /// line of saved files.
        /// </summary>
        private string DSN;
        /// <summary>
        /// Number of rows in panel1. Row names run from MyFrame0 to MyFrame(numFK-1), so the
        /// highest suffix always marks the last row added.
        /// </summary>
        public Int32 numFK;
        /// <summary>
        /// This class only lowers it, in Clear_Click, when a ticked row is removed.
        /// </summary>
        public Int32 nbselect;
        /// <summary>
        /// Set to true in Clear_Click when a row is removed; this class never reads it.
        /// </summary>
        public Boolean AskSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Add;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls first, then stores the arguments. If anything throws, the partly
        /// built form is disposed and the exception is rethrown, so the caller gets no half-made
        /// dialog.
        /// </summary>
        public Form10(Form1 f, string[] tbl,OdbcConnection Cnn,string m_DSN)
        {
            //
            // Required for Windows Form Designer support
            //

            try
            {
                InitializeComponent();

                f1 = f;
                tableslist = tbl;
                m_Cnn=Cnn;
                DSN = m_DSN;
            }

            catch
            {
                this.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Counts rows whose checkbox is both ticked and enabled, so rows disabled by a failed file
        /// load are never counted, even when ticked. Every control in panel1 is cast to Form11, so
        /// panel1 must hold nothing else.
        /// </summary>
        public Int32 GetNumSelected()
        {
            Int32 nb;
            nb = 0;
            Form11 f;
            foreach (Control control in panel1.Controls)
            {
                f = (Form11)control;
                if (f.checkBox1.Checked == true && f.checkBox1.Enabled == true)
                {
                    nb = nb + 1;
                }
            }

            return nb;
        }
        /// <summary>
        /// True when every enabled row, or only every ticked one, has all four combos set. Otherwise
        /// MsgSelFKNotSet is shown and the answer is false.
        /// </summary>
        private Boolean AllRowsSet(Boolean tickedOnly)
        {
            Form11 f;
            foreach (Control control in panel1.Controls)
            {
                f = (Form11)control;
                // With tickedOnly false the Checked test always passes, so every enabled row is
                // checked. Disabled rows are skipped either way, and the message appears once, for
                // the first incomplete row in control order.
                if ((f.checkBox1.Checked == true || !tickedOnly) && f.checkBox1.Enabled == true &&
                    (f.comboBox1.SelectedIndex == -1 || f.comboBox2.SelectedIndex == -1 || f.comboBox3.SelectedIndex == -1 || f.comboBox4.SelectedIndex == -1))
                {
                    MessageBox.Show(f1.langset.MsgSelFKNotSet, "SQL Script Builder", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Counts rows whose checkbox is enabled, ticked or not. SaveAll_Click uses this count
        /// because it writes unticked rows as well.
        /// </summary>
        public Int32 GetNumEnabled()
        {
            Int32 nb;
            nb = 0;
            Form11 f;
            foreach (Control control in panel1.Controls)
            {
                f = (Form11)control;
                if (f.checkBox1.Enabled == true)
                {
                    nb = nb + 1;
                }
            }

            return nb;
        }
        
        /// <summary>
        /// Returns the MD5 hash of the UTF-8 bytes of original as lowercase hex. The 16 hash bytes
        /// become 32 characters, with each byte padded to two digits by "x2", so the byte 10 gives
        /// "0a". Done_Click uses this to replace a constraint name when checkBox1 is ticked.
        /// </summary>
        public String EncodeMD5(string original)
        {
            Int32 i;
            String md5_value;
            Byte[] byte_original;
            Byte[] byte_hashed_value;

            UTF8Encoding utf8_encoding = new UTF8Encoding();
            MD5CryptoServiceProvider cryptographic_service_provider = new MD5CryptoServiceProvider();

            byte_original = utf8_encoding.GetBytes(original);
            byte_hashed_value = cryptographic_service_provider.ComputeHash(byte_original);

            md5_value = "";
            for (i = 0; i < byte_hashed_value.Length; i++)
            {
                md5_value += byte_hashed_value[i].ToString("x2");
            }

            return md5_value;
        }
        

        /// <summary>
        /// Disposes the designer container only on explicit disposal. The base class is disposed in
        /// both branches, and the finally makes sure it runs even if the container throws.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            if( disposing )
            {
                try
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }

        /// <summary>
        /// Designer layout. Add and LoadButton start disabled and are enabled only by Form10_Load
        /// once primary keys are found. Cancel and Done carry DialogResult values, so when the form
        /// is shown modally either button closes it, and Done closes it even when Done_Click
        /// returns early.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form10));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Clear = new System.Windows.Forms.Button();
            this.SelAll = new System.Windows.Forms.Button();
            this.DesAll = new System.Windows.Forms.Button();
            this.Analyse = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.SaveAll = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.Done = new System.Windows.Forms.Button();
            this.TablesInfo = new System.Data.DataSet();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Add = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TablesInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(18, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(622, 225);
            this.panel1.TabIndex = 0;
            // 
            // Add
            // 
            this.Add.Enabled = false;
            this.Add.Location = new System.Drawing.Point(18, 361);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(120, 28);
            this.Add.TabIndex = 1;
            this.Add.Text = "Add Foreign key";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // TablesInfo
            // 
            this.TablesInfo.DataSetName = "TablesInfo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(20, 279);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 65);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Loading source tables info...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 16);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(289, 21);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Foreign key";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(284, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Must link to";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Primary key";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Location = new System.Drawing.Point(341, 279);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 64);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(158, 13);
            this.checkBox2.MaximumSize = new System.Drawing.Size(130, 0);
            this.checkBox2.MinimumSize = new System.Drawing.Size(0, 45);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(130, 45);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Drop same existing foreign key";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(9, 27);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(133, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Encrypt Foreign Key Id";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Clear
            // 
            this.Clear.Location = new System.Drawing.Point(143, 361);
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(120, 28);
            this.Clear.TabIndex = 7;
            this.Clear.Text = "Delete last";
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // SelAll
            // 
            this.SelAll.Location = new System.Drawing.Point(269, 361);
            this.SelAll.Name = "SelAll";
            this.SelAll.Size = new System.Drawing.Size(120, 28);
            this.SelAll.TabIndex = 8;
            this.SelAll.Text = "Select All";
            this.SelAll.UseVisualStyleBackColor = true;
            this.SelAll.Click += new System.EventHandler(this.SelAll_Click);
            // 
            // DesAll
            // 
            this.DesAll.Location = new System.Drawing.Point(395, 361);
            this.DesAll.Name = "DesAll";
            this.DesAll.Size = new System.Drawing.Size(120, 28);
            this.DesAll.TabIndex = 9;
            this.DesAll.Text = "Desellect All";
            this.DesAll.UseVisualStyleBackColor = true;
            this.DesAll.Click += new System.EventHandler(this.DesAll_Click);
            // 
            // Analyse
            // 
            this.Analyse.Location = new System.Drawing.Point(522, 361);
            this.Analyse.Name = "Analyse";
            this.Analyse.Size = new System.Drawing.Size(120, 28);
            this.Analyse.TabIndex = 10;
            this.Analyse.Text = "Analyse selected";
            this.Analyse.UseVisualStyleBackColor = true;
            this.Analyse.Click += new System.EventHandler(this.Analyse_Click);
            // 
            // LoadButton
            // 
            this.LoadButton.Enabled = false;
            this.LoadButton.Location = new System.Drawing.Point(18, 395);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(120, 28);
            this.LoadButton.TabIndex = 11;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(143, 395);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(120, 28);
            this.Save.TabIndex = 12;
            this.Save.Text = "Save Selected";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // SaveAll
            // 
            this.SaveAll.Location = new System.Drawing.Point(270, 395);
            this.SaveAll.Name = "SaveAll";
            this.SaveAll.Size = new System.Drawing.Size(120, 28);
            this.SaveAll.TabIndex = 13;
            this.SaveAll.Text = "Save All";
            this.SaveAll.UseVisualStyleBackColor = true;
            this.SaveAll.Click += new System.EventHandler(this.SaveAll_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(396, 395);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(120, 28);
            this.Cancel.TabIndex = 14;
            this.Cancel.Text = "Cancel All";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Done
            // 
            this.Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Done.Location = new System.Drawing.Point(522, 395);
            this.Done.Name = "Done";
            this.Done.Size = new System.Drawing.Size(120, 28);
            this.Done.TabIndex = 15;
            this.Done.Text = "Continue";
            this.Done.UseVisualStyleBackColor = true;
            this.Done.Click += new System.EventHandler(this.Done_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "ForeignKeySet.fks";
            this.saveFileDialog1.Filter = "Foreign Key Selection File|*.fks";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "ForeignKeySet.fks";
            this.openFileDialog1.Filter = "Foreign Key Selection File|*.fks";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(130, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 17);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(473, 24);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 18);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // Form10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 443);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Done);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.SaveAll);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.Analyse);
            this.Controls.Add(this.DesAll);
            this.Controls.Add(this.SelAll);
            this.Controls.Add(this.Clear);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Add);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form10";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Foreign Keys";
            this.Load += new System.EventHandler(this.Form10_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TablesInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        /// <summary>
        /// Adds one row to panel1 after two gates: f1.vl must be true, and the current last row,
        /// MyFrame(numFK-1), must have all four combos set. A row is added only if at least one
        /// primary key was loaded.
        /// </summary>
        private void Add_Click(object sender, System.EventArgs e)
        {
            Form11 f, f2;
            Int32 i;

            f = null;
            f2 = null;

            if (f1.vl == false)
            {
                MessageBox.Show(f1.langset.MsgNotAvailTrial, "SQL Script Builder", MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
            }
            else
            {

                if (numFK > 0)
                {
                    foreach (Control control in panel1.Controls)
                    {
                        f2 = (Form11)control;
                        // Only the last row added is checked here, so earlier rows can still be
                        // incomplete when a new one is added.
                        if (f2.Name.Equals("MyFrame" + Convert.ToString(numFK - 1)))
                        {
                            if (f2.comboBox1.SelectedIndex == -1 || f2.comboBox2.SelectedIndex == -1 ||
                                f2.comboBox3.SelectedIndex == -1 || f2.comboBox4.SelectedIndex == -1)
                            {
                                MessageBox.Show(f1.langset.MsgLastNotCorr, "SQL Script Builder", MessageBoxButtons.OK,
                                   MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }

                // Add starts disabled and is enabled only after Form10_Load has built TablesInfo
                // and found rows in it, so Tables[0] exists whenever this runs.
                if (TablesInfo.Tables[0].Rows.Count > 0)
                {
                    f = new Form11(TablesInfo);
                    f.Name = "MyFrame" + Convert.ToString(numFK);
                    for (i = 0; i < tableslist.Length; i++)
                    {
                        f.comboBox1.Items.Add(tableslist[i]);
                    }
                    f.TopLevel = false;
                    f.Parent = panel1;

                    // Rows are stacked 60 pixels apart. The current scroll offset is subtracted
                    // because child locations in a scrolled AutoScroll panel are relative to the
                    // visible area. With numFK 3 and the panel scrolled by 50, the row goes at y =
                    // 3*60+10-50 = 140.
                    f.Location = new System.Drawing.Point(10, numFK * 60 + 10 - panel1.VerticalScroll.Value);
                    f.Show();
                    // Starts the new row on the first entry of tableslist, after Show has run.
                    f.comboBox1.SelectedIndex = 0;
                    // numFK rises only after the row is named, so the names stay consecutive from
                    // MyFrame0.
                    numFK = numFK + 1;
                }
            }
        }

        /// <summary>
        /// Removes the row named MyFrame(numFK-1), the last one added, and lowers numFK so that the
        /// next Add reuses that name. Nothing happens when there are no rows.
        /// </summary>
        private void Clear_Click(object sender, System.EventArgs e)
        {
            Form11 f;

            f = null;

            if (numFK > 0)
            {
                foreach (Control control in panel1.Controls)
                {
                    f = (Form11)control;
                    if (f.Name.Equals("MyFrame" + Convert.ToString(numFK - 1)))
                    {
                        if (f.checkBox1.Checked == true)
                        {
                            // nbselect is lowered only if the removed row was ticked.
                            nbselect = nbselect - 1;
                        }
                        panel1.Controls.Remove(f);
                        numFK = numFK - 1;
                        AskSave = true;
                    }
                }

            }
        }

        /// <summary>
        /// Sets the captions from f1.langset, then builds TablesInfo and fills it one table at a
        /// time, advancing progressBar1 once for each entry in tableslist. Add and Load are enabled
        /// only when at least one primary key was found.
        /// </summary>
        private void Form10_Load(object sender, System.EventArgs e)
        {
            Int32 i;
            String[] parts, pkList;
            String db, tb;
            String[] restrictions;
            Int32 j;
            DataTable dt = null;
            parts = null;
            db = null;
            tb = null;
            String[] adoList = null;

            this.Text = f1.langset.FKWindowCaption;
            Add.Text = f1.langset.FKWindowAdd;
            Clear.Text = f1.langset.FKWindowDelLast;
            Save.Text = f1.langset.FKWindowSaveSel;
            SaveAll.Text = f1.langset.FKWindowSaveAll;
            Analyse.Text = f1.langset.FKWindowAnalyse;
            checkBox1.Text = f1.langset.FKWindowEncrypt;
            checkBox2.Text = f1.langset.FKWindowDrop;
            LoadButton.Text = f1.langset.BtnLoad;
            SelAll.Text = f1.langset.BtnSelAll;
            DesAll.Text = f1.langset.BtnDesAll;
            Cancel.Text = f1.langset.BtnCancel;
            Done.Text = f1.langset.BtnDone;
            label7.Text = f1.langset.MsgLoadSrcInfo;
            
                // Order matters here. Add_Click tests Tables[0], and the loops below write by
                // index, so "PKs" must be added first and "Columns" second.
                TablesInfo.Tables.Clear();
                TablesInfo.Tables.Add("PKs");
                TablesInfo.Tables[0].Columns.Add("TableName");
                TablesInfo.Tables[0].Columns.Add("PKColumn");
                TablesInfo.Tables.Add("Columns");
                TablesInfo.Tables[1].Columns.Add("TableName");
                TablesInfo.Tables[1].Columns.Add("Column");

                progressBar1.Maximum = tableslist.Length;

                for (i = 0; i < tableslist.Length; i++)
                {
                    // A name such as "sales.orders" gives db "sales" and tb "orders", and the
                    // column lookup is restricted by both. A name without '.' gives db "" and is
                    // restricted by table only. The ODBC Columns restrictions run catalog, schema,
                    // table, column, so db fills the schema slot.
                    if (tableslist[i].Contains("."))
                    {
                        parts = tableslist[i].Split('.');
                        // If the part after the first dot is a text-file extension, as in
                        // "data.csv", loading stops at once. label7 shows the error, TablesInfo
                        // keeps only what earlier entries added, and Add stays disabled.
                        if (parts[1] == "csv" || parts[1] == "asc" || parts[1] == "tab" || parts[1] == "txt")
                        {
                            MessageBox.Show("Cannot import primary keys from text file.", "SQL Script Builder", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
                            label7.Text = f1.langset.MsgErrLoadSrcInfo;
                            return;
                        }
                        db = parts[0];
                        tb = parts[1];
                        restrictions = new String[4] { null, db, tb, null };
                    }
                    else
                    {
                        db = "";
                        tb = tableslist[i];
                        restrictions = new String[4] { null, null, tb, null };
                    }
                    adoList = null;
                    pkList = f1.GetPKList2(m_Cnn, db, tb);
                    // With f1.Opt.useado set, a second lookup through DSN also runs and the longer
                    // of the two lists is kept. When both lists are the same length, the list from
                    // GetPKList2 stays.
                    if (f1.Opt.useado == true)
                    {
                        adoList = f1.GetPKList(DSN, db, tb);
                        if (adoList.Length > pkList.Length)
                        {
                            pkList = adoList;
                        }
                    }
                    for (j = 0; j < pkList.Length; j++)
                    {
                        TablesInfo.Tables[0].Rows.Add(tableslist[i], pkList[j]);
                    }

                    // The connection is opened only for GetSchema and closed right after, once for
                    // each table.
                    m_Cnn.Open();
                    dt = m_Cnn.GetSchema("Columns", restrictions);
                    m_Cnn.Close();
                    for (j = 0; j < dt.Rows.Count; j++)
                    {
                        // ItemArray[3] is the fourth field of the ODBC Columns schema row, which
                        // holds the column name.
                        TablesInfo.Tables[1].Rows.Add(tableslist[i], dt.Rows[j].ItemArray[3].ToString());
                    }

                    progressBar1.Value = progressBar1.Value + 1;
                }
                progressBar1.Value = progressBar1.Maximum;
           
            // Success depends on primary keys alone. A source that has columns but no primary key
            // leaves Add and Load disabled.
            if (TablesInfo.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(f1.langset.MsgNoPrimFound, "SQL Script Builder", MessageBoxButtons.OK,
                      MessageBoxIcon.Asterisk);
                label7.Text = f1.langset.MsgFailGetInfo;
            }
            else
            {
                Add.Enabled = true;
                LoadButton.Enabled = true;
                Add.Focus();
                label7.Text = f1.langset.MsgInfoRetr;
            }

        }

        /// <summary>
        /// Writes the ticked, enabled rows to a .fks file the user picks. Three guards run before
        /// the dialog opens: no rows, no selected rows, or a selected row with a gap each stop the
        /// save with a message.
        /// </summary>
        private void Save_Click(object sender, System.EventArgs e)
        {
            Form11 f;
            StreamWriter outs;
            String lastsave;
            f = null;
            lastsave = null;

            if (numFK == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKToSave, "SQL Script Builder", MessageBoxButtons.OK,
                       MessageBoxIcon.Hand);
                return;
            }

            if (GetNumSelected() == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKSel, "SQL Script Builder", MessageBoxButtons.OK,
                       MessageBoxIcon.Hand);
                return;
            }

            // Every row written must have all four combos set, so a selected row with an empty
            // combo stops the save before the file is made.
            if (!AllRowsSet(true))
            {
                return;
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // File.Create overwrites an existing file. Both header lines start with "//",
                // which LoadButton_Click skips when reading.
                outs = new StreamWriter(File.Create(saveFileDialog1.FileName),System.Text.Encoding.Default);
                DateTime dt = DateTime.Now;

                outs.WriteLine("//Foreign Key Set File created on " + dt);
                outs.WriteLine("//From source : " + DSN);


                foreach (Control control in panel1.Controls)
                {
                    f = (Form11)control;
                    if (f.checkBox1.Enabled == true && f.checkBox1.Checked == true)
                    {
                        // A row keeps the time it was first saved, or the time read from a loaded
                        // file. Only a row with an empty label3 gets the current time, which is
                        // then also shown in the row.
                        if (f.label3.Text == "")
                        {
                            f.label2.Text = "Saved on :";
                            lastsave = DateTime.Now.ToString();
                            f.label3.Text = lastsave;
                        }
                        else
                        {
                            lastsave = f.label3.Text;
                        }
                        // The line layout is FK table;FK column;PK table;PK column;1;saved-on; and
                        // the trailing ';' gives a seventh, empty field on Split. For the line to
                        // load back, the saved-on text must not contain ';' or "//".
                        outs.WriteLine(f.comboBox1.SelectedItem.ToString() + ";" + f.comboBox2.SelectedItem.ToString()
                         + ";" + f.comboBox3.SelectedItem.ToString() + ";" + f.comboBox4.SelectedItem.ToString() + ";1;" + lastsave + ";");
                    }
                }

                outs.Close();
            }

        }

        /// <summary>
        /// Replaces all rows with those read from a .fks file. Each row is rebuilt by matching the
        /// stored names against the combo lists. A name that is not found blanks that combo,
        /// disables the row's checkbox and puts a message in its label1, so counting, saving,
        /// analysing and Done_Click all skip that row.
        /// </summary>
        private void LoadButton_Click(object sender, System.EventArgs e)
        {
            Form11 f;
            String[] fields;
            Boolean er;
            Int32 i;
            String message;
            String[] lines=null;
           
            fields = null;
            f = null;
            message = null;
            er = false;

            // Cancelling the dialog keeps the rows and their counter.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Old rows are removed and numFK is reset before reading, so the new names start
                // again at MyFrame0. nbselect is not changed here.
                panel1.Controls.Clear();
                numFK = 0;
                // Read with Encoding.Default, the same encoding the save methods write with.
                lines = File.ReadAllLines(openFileDialog1.FileName, System.Text.Encoding.Default);

                for (i=0;i<lines.Length;i++)
                {
                    // A line holding "//" anywhere is skipped as a comment, and a line without ';'
                    // is ignored. Other lines are split into fields: 0 FK table, 1 FK column, 2 PK
                    // table, 3 PK column, 4 selected flag, 5 saved-on text. A line with fewer than
                    // six fields makes fields[5] throw.
                    if (!lines[i].Contains("//") && lines[i].Contains(";") )
                    {
                        Int32 j;

                        fields = lines[i].Split(';');
                        f = new Form11(TablesInfo);
                        f.Name = "MyFrame" + Convert.ToString(numFK);
                        for (j = 0; j < tableslist.Length; j++)
                        {
                            f.comboBox1.Items.Add(tableslist[j]);
                        }
                        f.label2.Text = "Saved on :";
                        f.label3.Text = fields[5];
                        f.TopLevel = false;
                        f.Parent = panel1;

                        // Placed the same way as in Add_Click, 60 pixels per row, adjusted by the
                        // current scroll offset.
                        f.Location = new System.Drawing.Point(10, numFK * 60 + 10 - panel1.VerticalScroll.Value);
                        f.Show();
                        numFK = numFK + 1;
                        message = "";
                        er = false;
                        // Selecting index 0 first is what fills comboBox2 through Form11's own
                        // handling. The lookup of fields[1] that follows depends on that list being
                        // filled.
                        f.comboBox1.SelectedIndex = 0;

                        // Only the first failure sets message, in the order FK table, FK field, PK
                        // table, PK field. For example, if fields[0] is found but fields[1] is
                        // not, message becomes "FK Field x not found.  ", and the PK checks below
                        // keep that text even if they also fail.
                        if (f.comboBox1.Items.IndexOf(fields[0]) != -1)
                        {
                            f.comboBox1.SelectedIndex = f.comboBox1.Items.IndexOf(fields[0]);
                            if (f.comboBox2.Items.IndexOf(fields[1]) != -1)
                            {
                                f.comboBox2.SelectedIndex = f.comboBox2.Items.IndexOf(fields[1]);
                            }
                            else
                            {
                                f.comboBox2.SelectedIndex = -1;
                                f.comboBox2.Text = "-- Select Field --";
                                message = "FK Field " + fields[1] + " not found.  ";
                                er = true;
                            }
                        }
                        else
                        {
                            f.comboBox1.Text = "-- Select Table --";
                            f.comboBox2.Items.Clear();
                            f.comboBox2.SelectedIndex = -1;
                            f.comboBox2.Text = "-- Select Field --";
                            if (!er)
                            {
                                message = "FK Table " + fields[0] + " not found.";
                            }
                            er = true;
                        }

                        // This method adds nothing to comboBox3, so the lookup matches against
                        // whatever items the new Form11 already holds.
                        if (f.comboBox3.Items.IndexOf(fields[2]) != -1)
                        {
                            f.comboBox3.SelectedIndex = f.comboBox3.Items.IndexOf(fields[2]);
                            // comboBox4 is searched only after comboBox3 has been set, in the same
                            // order as comboBox1 and then comboBox2.
                            if (f.comboBox4.Items.IndexOf(fields[3]) != -1)
                            {
                                f.comboBox4.SelectedIndex = f.comboBox4.Items.IndexOf(fields[3]);
                            }
                            else
                            {
                                f.comboBox4.SelectedIndex = -1;
                                f.comboBox4.Text = "-- Select Field --";
                                if (!er)
                                {
                                    message = "PK Field " + fields[3] + " not found.";
                                }
                                er = true;
                            }
                        }
                        else
                        {
                            f.comboBox3.SelectedIndex = -1;
                            f.comboBox3.Text = "-- Select Table --";
                            f.comboBox4.SelectedIndex = -1;
                            f.comboBox4.Text = "-- Select Field --";
                            if (!er)
                            {
                                message = "PK Table " + fields[2] + " not found.";
                            }
                            er = true;
                        }

                        // Only the exact text "1" ticks the row. SaveAll_Click writes "0" for
                        // unticked rows.
                        if (fields[4] == "1")
                        {
                            f.checkBox1.Checked = true;
                        }
                        else
                        {
                            f.checkBox1.Checked = false;
                        }
                        if (er == true)
                        {
                            // A disabled checkbox keeps the row out of every count and out of
                            // SelAll and DesAll, while its stored tick stays as it was.
                            f.checkBox1.Enabled = false;
                            f.label1.Text = message;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Ticks every enabled row and counts them. The message appears when there are no rows or
        /// when every row is disabled; disabled rows are left unchanged.
        /// </summary>
        private void SelAll_Click(object sender, System.EventArgs e)
        {
            Form11 f;
            Int32 nb;
            f = null;
            nb = 0;

            if (numFK > 0)
            {
                foreach (Control control in panel1.Controls)
                {
                    f = (Form11)control;
                    if (f.checkBox1.Enabled == true)
                    {
                        f.checkBox1.Checked = true;
                        nb = nb + 1;
                    }
                }
            }

            if (nb == 0 || numFK == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKToSel, "SQL Script Builder", MessageBoxButtons.OK,
       MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Works like Save_Click but writes every enabled row, with field 4 set to 1 for ticked
        /// rows and 0 for unticked ones, so LoadButton_Click can restore the ticks. Disabled rows
        /// are left out of the file.
        /// </summary>
        private void SaveAll_Click(object sender, System.EventArgs e)
        {
            Form11 f;
            StreamWriter outs;
            String lastsave;
            f = null;
            lastsave = null;

            if (numFK == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKToSave, "SQL Script Builder", MessageBoxButtons.OK,
                       MessageBoxIcon.Hand);
                return;
            }

            // Rows exist but all are disabled, for example after a load in which no line matched.
            // The same message as for no rows is shown.
            if (GetNumEnabled() == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKToSave, "SQL Script Builder", MessageBoxButtons.OK,
                       MessageBoxIcon.Hand);
                return;
            }

            // As in Save_Click, an enabled row with an empty combo stops the save before the file
            // is made.
            if (!AllRowsSet(false))
            {
                return;
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                outs = new StreamWriter(File.Create(saveFileDialog1.FileName), System.Text.Encoding.Default);
                DateTime dt = DateTime.Now;

                outs.WriteLine("//Foreign Key Set File created on " + dt);
                outs.WriteLine("//From source : " + DSN);

                foreach (Control control in panel1.Controls)
                {
                    f = (Form11)control;
                    if (f.checkBox1.Enabled == true)
                    {
                        // The saved-on time is handled as in Save_Click, but here unticked enabled
                        // rows are stamped as well.
                        if (f.label3.Text == "")
                        {
                            f.label2.Text = "Saved on :";
                            lastsave = DateTime.Now.ToString();
                            f.label3.Text = lastsave;
                        }
                        else
                        {
                            lastsave = f.label3.Text;
                        }
                        if (f.checkBox1.Checked == true)
                        {
                            outs.WriteLine(f.comboBox1.SelectedItem.ToString() + ";" + f.comboBox2.SelectedItem.ToString()
                             + ";" + f.comboBox3.SelectedItem.ToString() + ";" + f.comboBox4.SelectedItem.ToString() + ";1;" + lastsave + ";");
                        }
                        else
                        {
                            outs.WriteLine(f.comboBox1.SelectedItem.ToString() + ";" + f.comboBox2.SelectedItem.ToString()
                             + ";" + f.comboBox3.SelectedItem.ToString() + ";" + f.comboBox4.SelectedItem.ToString() + ";0;" + lastsave + ";");
                        }
                    }
                }

                outs.Close();
            }
        }

        /// <summary>
        /// Unticks every enabled row. Disabled rows keep their state, and no message is shown when
        /// nothing changes.
        /// </summary>
        private void DesAll_Click(object sender, System.EventArgs e)
        {
            Form11 f;
            f = null;

            if (numFK > 0)
            {
                foreach (Control control in panel1.Controls)
                {
                    f = (Form11)control;
                    if (f.checkBox1.Enabled == true)
                    {
                        f.checkBox1.Checked = false;
                    }
                }
            }


        }

        /// <summary>
        /// Checks the ticked, enabled rows in two steps. First each of them must have all four
        /// combos set. Then, when more than one is selected, every pair is compared for identical
        /// table and column choices.
        /// </summary>
        private void Analyse_Click(object sender, System.EventArgs e)
        {

            Form11 f, f2, f3;
            Int32 count, count2;
            f = null;
            f2 = null;
            f3 = null;

            if (numFK == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKToAnn, "SQL Script Builder", MessageBoxButtons.OK,
                     MessageBoxIcon.Hand);
                return;
            }

            if (GetNumSelected() == 0)
            {
                MessageBox.Show(f1.langset.MsgNoFKSel, "SQL Script Builder", MessageBoxButtons.OK,
                     MessageBoxIcon.Hand);
                return;
            }

            // Same test as AllRowsSet(true), but the message here uses the Asterisk icon.
            foreach (Control control in panel1.Controls)
            {
                f3 = (Form11)control;
                if (f3.checkBox1.Checked == true && f3.checkBox1.Enabled == true)
                {
                    if (f3.comboBox1.SelectedIndex == -1 || f3.comboBox2.SelectedIndex == -1 || f3.comboBox3.SelectedIndex == -1 || f3.comboBox4.SelectedIndex == -1)
                    {
                        MessageBox.Show(f1.langset.MsgSelFKNotSet, "SQL Script Builder", MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }


            // This message is shown once the gap check passes, before the duplicate check runs.
            MessageBox.Show(f1.langset.MsgNoProblFound, "SQL Script Builder", MessageBoxButtons.OK,
     MessageBoxIcon.Asterisk);

            Boolean found;
            found = false;
            count = 0;
            count2 = 0;

            // With one selected row there is nothing to compare, so neither duplicate message
            // appears.
            if (GetNumSelected() > 1)
            {
                foreach (Control control in panel1.Controls)
                {
                    f2 = (Form11)control;
                    count2 = 0;
                    if (f2.checkBox1.Checked == true && f2.checkBox1.Enabled == true)
                    {
                        foreach (Control control2 in panel1.Controls)
                        {
                            f = (Form11)control2;
                            if (f.checkBox1.Checked == true && f.checkBox1.Enabled == true)
                            {
                                // count and count2 are the positions of the outer and inner rows
                                // among all panel1 controls, ticked or not, so a row is never
                                // compared with itself. Two rows match only if all four selected
                                // texts are equal. With rows A, B and C where A and C match, found
                                // is set at (0,2) and again at (2,0).
                                if (count != count2 && f2.comboBox1.SelectedItem.ToString() == f.comboBox1.SelectedItem.ToString()
                                && f2.comboBox2.SelectedItem.ToString() == f.comboBox2.SelectedItem.ToString() &&
                                f2.comboBox3.SelectedItem.ToString() == f.comboBox3.SelectedItem.ToString()
                                && f2.comboBox4.SelectedItem.ToString() == f.comboBox4.SelectedItem.ToString())
                                {
                                    found = true;
                                }
                            }
                            count2 = count2 + 1;
                        }
                    }
                    count = count + 1;
                }
                if (found == true)
                {
                    MessageBox.Show(f1.langset.MsgAmtFKDupl, "SQL Script Builder", MessageBoxButtons.OK,
     MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(f1.langset.MsgNoDuplFound, "SQL Script Builder", MessageBoxButtons.OK,
     MessageBoxIcon.Asterisk);
                }


            }

        }

        /// <summary>
        /// Turns each ticked, enabled row into an ADD CONSTRAINT statement appended to f1.FKSQL,
        /// plus a matching drop statement appended to f1.FKSQL2 when checkBox2 is ticked. Text is
        /// appended, so anything already in both strings is kept. With no selected row nothing is
        /// added.
        /// </summary>
        private void Done_Click(object sender, System.EventArgs e)
        {

            Form11 f,f2 ;
            f2 = null;
            f = null;
            String[] pkParts,fkParts;
            String fkTable,pkTable;
            String constraintName;

            fkTable = null;
            pkParts = null;
            constraintName = null;
            pkTable = null;
            fkParts = null;


            if (GetNumSelected() == 0)
            {
                return;
            }

            // Every ticked and enabled row must have all four combos set. One incomplete row stops
            // the whole build, because the loop below reads SelectedItem on each of those rows.
            if (!AllRowsSet(true))
            {
                return;
            }

            // Statements are made for the ticked and enabled rows only.
            foreach (Control control in panel1.Controls)
            {
                f2 = (Form11)control;
                if (f2.checkBox1.Checked == false || f2.checkBox1.Enabled == false)
                {
                    continue;
                }

                // Only the part after the first '.' is kept, so "sales.orders" gives "orders". Any
                // schema prefix comes from f1.toolStripTextBox1 instead.
                if (f2.comboBox1.SelectedItem.ToString().Contains("."))
                {
                    fkParts = f2.comboBox1.SelectedItem.ToString().Split('.');
                    fkTable = fkParts[1];
                }
                else
                {
                    fkTable = f2.comboBox1.SelectedItem.ToString();
                }

                if (f2.comboBox3.SelectedItem.ToString().Contains("."))
                {
                    pkParts = f2.comboBox3.SelectedItem.ToString().Split('.');
                    pkTable = pkParts[1];
                }
                else
                {
                    pkTable = f2.comboBox3.SelectedItem.ToString();
                }
                
                String fieldfk = f2.comboBox2.SelectedItem.ToString();
                String fieldpk = f2.comboBox4.SelectedItem.ToString();

                // '$' is removed from both table names, while column names keep theirs.
                fkTable = fkTable.Replace("$", "");
                pkTable = pkTable.Replace("$", "");

                // With f1.Opt.replace set, spaces become underscores in all four names before the
                // constraint name is built, so that name uses the replaced forms too.
                if (f1.Opt.replace == true)
                {
                    fkTable = fkTable.Replace(" ", "_");
                    pkTable = pkTable.Replace(" ", "_");
                    fieldfk = fieldfk.Replace(" ", "_");
                    fieldpk = fieldpk.Replace(" ", "_");
                }

                // For example, FK orders.cust_id pointing to customers.id gives
                // FK_SSB_orders_cust_id_customers_id. For dialect indexes other than 2 and 3,
                // toolbar text other than "Schema/Database" is inserted after FK_SSB_.
                constraintName = "FK_SSB_" + fkTable + "_" + fieldfk + "_" + pkTable + "_" + fieldpk;
                if (f1.toolStripComboBox1.SelectedIndex != 2 && f1.toolStripComboBox1.SelectedIndex != 3 &&
                     f1.toolStripTextBox1.Text != "Schema/Database")
                {
                    constraintName = "FK_SSB_" + f1.toolStripTextBox1.Text + "_" + fkTable + "_" + fieldfk + "_"
                        + pkTable + "_" + fieldpk;
                }

                // Hashing happens before the length cap below, so for indexes 2 and 3 the cap cuts
                // the 32-character hex.
                if (checkBox1.Checked == true)
                {
                    constraintName = EncodeMD5(constraintName);
                }

                // Indexes 2 and 3 cap the name at 20 characters, so
                // FK_SSB_orders_cust_id_customers_id, which is 34 characters, becomes
                // FK_SSB_orders_cust_i.
                if (f1.toolStripComboBox1.SelectedIndex == 2 || f1.toolStripComboBox1.SelectedIndex == 3)
                {
                    if (constraintName.Length > 20)
                    {
                        constraintName = constraintName.Substring(0, 20);
                    }
                }
                
                // Index 0 quotes names with backticks. A schema prefix is joined as schema`.`table
                // inside the outer backticks, which gives `schema`.`table`. Statements end with
                // ';'.
                if (f1.toolStripComboBox1.SelectedIndex == 0)
                {
                    if (f1.toolStripTextBox1.Text != "Schema/Database")
                    {
                        fkTable = f1.toolStripTextBox1.Text + "`.`" + fkTable;
                        pkTable = f1.toolStripTextBox1.Text + "`.`" + pkTable;
                    }
                    if (checkBox2.Checked == true)
                    {
                        f1.FKSQL2 = f1.FKSQL2 + "ALTER TABLE `" + fkTable + "` DROP FOREIGN KEY " + constraintName + ";\r\n";
                    }
                    f1.FKSQL = f1.FKSQL + "ALTER TABLE `" + fkTable + "` ";
                    f1.FKSQL = f1.FKSQL + "ADD CONSTRAINT " + constraintName + " FOREIGN KEY (" + fieldfk + ") ";
                    f1.FKSQL = f1.FKSQL + "REFERENCES `" + pkTable + "`(" + fieldpk + ");\r\n";
                }
                // Index 1 uses square brackets the same way, giving [schema].[table], and ends
                // each statement, including the drop, with a Go line instead of ';'.
                if (f1.toolStripComboBox1.SelectedIndex == 1)
                {
                    if (f1.toolStripTextBox1.Text != "Schema/Database")
                    {
                        fkTable = f1.toolStripTextBox1.Text + "].[" + fkTable;
                        pkTable = f1.toolStripTextBox1.Text + "].[" + pkTable;
                    }
                    if (checkBox2.Checked == true)
                    {
                        f1.FKSQL2 = f1.FKSQL2 + "ALTER TABLE [" + fkTable + "] DROP CONSTRAINT " + constraintName + "\r\nGo\r\n";
                    }
                    f1.FKSQL = f1.FKSQL + "ALTER TABLE [" + fkTable + "]\r\n";
                    f1.FKSQL = f1.FKSQL + "ADD CONSTRAINT " + constraintName + " FOREIGN KEY (" + fieldfk + ") ";
                    f1.FKSQL = f1.FKSQL + "REFERENCES [" + pkTable + "](" + fieldpk + ")\r\n";
                    f1.FKSQL = f1.FKSQL + "Go\r\n";
                }
                // Index 4 leaves names unquoted, prefixes "schema." directly and adds MATCH FULL
                // to the reference.
                if (f1.toolStripComboBox1.SelectedIndex == 4)
                {
                    if (f1.toolStripTextBox1.Text != "Schema/Database")
                    {
                        fkTable = f1.toolStripTextBox1.Text + "." + fkTable;
                        pkTable = f1.toolStripTextBox1.Text + "." + pkTable;
                    }
                    if (checkBox2.Checked == true)
                    {
                        f1.FKSQL2 = f1.FKSQL2 + "ALTER TABLE " + fkTable + " DROP CONSTRAINT " + constraintName + ";\r\n";
                    }
                    f1.FKSQL = f1.FKSQL + "ALTER TABLE " + fkTable + " ";
                    f1.FKSQL = f1.FKSQL + "ADD CONSTRAINT " + constraintName + " FOREIGN KEY (" + fieldfk + ") ";
                    f1.FKSQL = f1.FKSQL + "REFERENCES " + pkTable + " (" + fieldpk + ") MATCH FULL;\r\n";
                    
                }
                // Index 2 uppercases both table names and never adds a schema prefix; column names
                // keep their case.
                if (f1.toolStripComboBox1.SelectedIndex == 2)
                {
                    fkTable = fkTable.ToUpper();
                    pkTable = pkTable.ToUpper();
                    if (checkBox2.Checked == true)
                    {
                        f1.FKSQL2 = f1.FKSQL2 + "ALTER TABLE " + fkTable + " DROP CONSTRAINT " + constraintName + ";\r\n";
                    }
                    f1.FKSQL = f1.FKSQL + "ALTER TABLE " + fkTable + " ";
                    f1.FKSQL = f1.FKSQL + "ADD CONSTRAINT " + constraintName + " FOREIGN KEY (" + fieldfk + ") ";
                    f1.FKSQL = f1.FKSQL + "REFERENCES " + pkTable + " (" + fieldpk + ");\r\n";
                }
                // Index 3 matches index 2 but keeps the case of the table names. An index that
                // none of these five blocks handles adds no statement for the row.
                if (f1.toolStripComboBox1.SelectedIndex == 3)
                {
                    if (checkBox2.Checked == true)
                    {
                        f1.FKSQL2 = f1.FKSQL2 + "ALTER TABLE " + fkTable + " DROP CONSTRAINT " + constraintName + ";\r\n";
                    }
                    f1.FKSQL = f1.FKSQL + "ALTER TABLE " + fkTable + " ";
                    f1.FKSQL = f1.FKSQL + "ADD CONSTRAINT " + constraintName + " FOREIGN KEY (" + fieldfk + ") ";
                    f1.FKSQL = f1.FKSQL + "REFERENCES " + pkTable + " (" + fieldpk + ");\r\n";
                }
            }
            

        }
    }
}
