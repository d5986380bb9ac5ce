/*
 * Fills cascading pick lists from the tablesInfo DataSet: picking a table in comboBox1 lists its
 * columns in comboBox2, and picking a table in comboBox3 lists its key columns from "PKs" in
 * comboBox4.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form11 : Form
	{
		private DataSet TablesInfo;

		public Form11(DataSet tablesInfo)
		{
			InitializeComponent();
			TablesInfo = tablesInfo;
			// "PKs" has one row per key column, so a table name can repeat; Contains keeps each
			// name once.
			foreach (DataRow r in TablesInfo.Tables["PKs"].Rows)
			{
				if (!comboBox3.Items.Contains(r["TableName"].ToString()))
					comboBox3.Items.Add(r["TableName"].ToString());
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing first stops columns of earlier selections from piling up.
			comboBox2.Items.Clear();
			foreach (DataRow r in TablesInfo.Tables["Columns"].Rows)
			{
				if (r["TableName"].ToString() == Convert.ToString(comboBox1.SelectedItem))
					comboBox2.Items.Add(r["Column"].ToString());
			}
		}

		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			comboBox4.Items.Clear();
			foreach (DataRow r in TablesInfo.Tables["PKs"].Rows)
			{
				if (r["TableName"].ToString() == Convert.ToString(comboBox3.SelectedItem))
					comboBox4.Items.Add(r["PKColumn"].ToString());
			}
		}
	}
}
