/*
 * Script view; callers set ScriptType and SaveEncoding.
 */
using System.Windows.Forms;

namespace sqlbuilder
{
	public partial class Form2 : Form
	{
		public int ScriptType;
		public int SaveEncoding;

		public Form2()
		{
			InitializeComponent();
		}
	}
}
