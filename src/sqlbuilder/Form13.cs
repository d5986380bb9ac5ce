/*
 * Subset dialog whose captions come from f1.langset and whose row bounds default to the whole
 * table.
 */
using System;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form13 : Form
	{
		public Form13(Form1 f1, int rows)
		{
			InitializeComponent();
			this.Text = f1.langset.SubsetWindowCaption;
			radioButton1.Text = f1.langset.SubsetWindowAllData;
			radioButton2.Text = f1.langset.SubsetWindowDataSubset;
			label1.Text = f1.langset.SubsetWindowFrom;
			label2.Text = f1.langset.SubsetWindowTo;
			button2.Text = f1.langset.BtnCancel;
			label3.Text = "Rows : " + Convert.ToString(rows);
			// Presetting To with the row count, with From already "1", makes the default range
			// cover every row.
			textBox2.Text = Convert.ToString(rows);
		}
	}
}
