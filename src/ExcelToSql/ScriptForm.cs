/*
 * Edits one row's script text in a dialog. Saving passes the constructor's row index, boxed as
 * object, together with the current text to SaveScriptEvent. With no handler attached, pressing
 * Save does nothing.
 */
using System;

namespace SqlBuilder
{
    public partial class ScriptForm : CCWin.Skin_Metro
    {
        public event Func<object, string, bool> SaveScriptEvent;

        private int _rowIndex;

        public ScriptForm(int rowIndex, string script)
        {
            InitializeComponent();
            this._rowIndex = rowIndex;
            this.TextBox_Script.Text = script;
        }

        private void Button_SaveScript_Click(object sender, EventArgs e)
        {
            // The dialog closes only when the owner accepts the script.
            if (this.SaveScriptEvent != null && this.SaveScriptEvent(this._rowIndex, this.TextBox_Script.Text))
            {
                this.Close();
            }
        }
    }
}
