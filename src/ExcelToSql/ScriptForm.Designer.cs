namespace SqlBuilder
{
    partial class ScriptForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.TextBox_Script = new CCWin.SkinControl.SkinTextBox();
            this.Button_SaveScript = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // TextBox_Script
            // 
            this.TextBox_Script.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Script.Multiline = true;
            this.TextBox_Script.Name = "TextBox_Script";
            this.TextBox_Script.Padding = new System.Windows.Forms.Padding(5);
            this.TextBox_Script.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Script.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Script.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.TextBox_Script.TabIndex = 0;
            // 
            // Button_SaveScript
            // 
            this.Button_SaveScript.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Button_SaveScript.Name = "Button_SaveScript";
            this.Button_SaveScript.Size = new System.Drawing.Size(75, 28);
            this.Button_SaveScript.TabIndex = 1;
            this.Button_SaveScript.Text = "保存";
            this.Button_SaveScript.Click += new System.EventHandler(this.Button_SaveScript_Click);
            // 
            // ScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.TextBox_Script);
            this.Controls.Add(this.Button_SaveScript);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "脚本";
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinTextBox TextBox_Script;
        private CCWin.SkinControl.SkinButton Button_SaveScript;
    }
}
