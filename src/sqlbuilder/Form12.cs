/*
 * About box showing the given version and evaluation day in its labels.
 */
using System;
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form12 : System.Windows.Forms.Form
	{
		public Form12(string version, int days)
		{
			InitializeComponent();
			label2.Text = "Version " + version;
			label3.Text = "Day " + Convert.ToString(days) + " of evaluation period.";
		}
	}
}
