/*
 * Table picker: checking a table in checkedListBox1 copies it into listBox1, unchecking removes
 * it, and Done closes with OK only when listBox1 holds at least one table.
 */
using System;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form8 : Form
	{
		private Form1 f1;
		public string DSN;

		public Form8(Form1 f)
		{
			InitializeComponent();
			f1 = f;
			label1.Text = f1.langset.SelectWindowAvailTbl;
			label2.Text = f1.langset.SelectWindowTablToProc;
			button1.Text = f1.langset.BtnSelAll;
			button2.Text = f1.langset.BtnDesAll;
			button3.Text = f1.langset.SelectWindowClear;
			button4.Text = f1.langset.BtnDone;
			button5.Text = f1.langset.BtnCancel;
		}

		/// <summary>
		/// ItemCheck fires before the state changes, so e.NewValue is read; Contains prevents
		/// duplicates.
		/// </summary>
		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			object item = checkedListBox1.Items[e.Index];
			if (e.NewValue == CheckState.Checked)
			{
				if (!listBox1.Items.Contains(item))
					listBox1.Items.Add(item);
			}
			else
			{
				listBox1.Items.Remove(item);
			}
		}

		/// <summary>
		/// Each changed item raises ItemCheck, so the handler fills listBox1.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBox1.Items.Count; i++)
				checkedListBox1.SetItemChecked(i, true);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBox1.Items.Count; i++)
				checkedListBox1.SetItemChecked(i, false);
		}

		/// <summary>
		/// Only listBox1 is emptied; the check marks stay.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			listBox1.Items.Clear();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			if (listBox1.Items.Count == 0)
			{
				MessageBox.Show(f1.langset.MsgAtLeastOne, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
