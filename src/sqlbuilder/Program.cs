using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace sqlbuilder
{
	public static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// As Windows does for an unhandled error in a window's handler: show it and go on.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			Application.Run(CreateForm());
		}

		// Unregistered: valid is false, days is the day of the evaluation period.
		public static Form1 CreateForm()
		{
			Mutex mutex = new Mutex(false, "SQL Script Builder");
			Form1 f1 = new Form1(false, EvalDay(), mutex);
			Application.Idle += new EventHandler(f1.MemberIdle);
			return f1;
		}

		// The first start is recorded once in the current user's registry.
		public static int EvalDay()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\SQL Script Builder");
			string first = (string)key.GetValue("FirstRun");
			if (first == null)
			{
				first = DateTime.Today.ToString("yyyy-MM-dd");
				key.SetValue("FirstRun", first);
			}
			key.Close();
			return (DateTime.Today - DateTime.Parse(first)).Days + 1;
		}
	}
}
