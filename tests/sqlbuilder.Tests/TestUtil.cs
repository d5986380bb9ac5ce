using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using sqlbuilder;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace sqlbuilder.Tests
{
	// Shared by the sqlbuilder tests: the main window as Program.Main makes it, and a user's answers to its dialogs.
	public static class TestUtil
	{
		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		// Mono's Application.StartupPath is the folder of argv[0], the test host's: make it the program's folder here.
		static TestUtil()
		{
			mono_runtime_set_main_args(1, new string[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlbuilder.exe") });
		}

		public static string Dir { get { return Application.StartupPath; } }
		public static string OptionsFile { get { return Path.Combine(Dir, "options.dat"); } }

		// Unregistered, as Program.Main creates it; shown, loaded.
		public static Form1 Start()
		{
			Form1 f = Program.CreateForm();
			f.FormClosed += delegate { Application.Idle -= f.MemberIdle; };
			f.Show();
			Pump();
			return f;
		}

		public static void Pump()
		{
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		// A private field: Form1's controls, or the parts of Mono's dialogs.
		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (fi != null)
					return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		// Runs act on the next shown form that match accepts (gives up after 10 s). It watches from
		// Application.Idle, not a Timer: under Mono, Form1.MemberIdle keeps the queue busy and starves timers.
		public static void Next(Predicate<Form> match, Action<Form> act)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			EventHandler watch = null;
			watch = delegate
			{
				Form found = null;
				foreach (Form f in Application.OpenForms)
				{
					if (f.Visible && match(f))
						found = f;
				}
				if (found != null || DateTime.Now > end)
					Application.Idle -= watch;
				if (found != null)
					act(found);
			};
			Application.Idle += watch;
		}

		public static void Next<T>(Action<T> act) where T : Form
		{
			Next(delegate (Form f) { return f is T; }, delegate (Form f) { act((T)f); });
		}

		// Mono's MessageBox is a Form (MessageBox+MessageBoxForm) that keeps its text in msgbox_text.
		public static void Message(DialogResult answer, Action<string> seen)
		{
			Next(delegate (Form f) { return f.GetType().Name == "MessageBoxForm"; }, delegate (Form f)
			{
				seen(Field<string>(f, "msgbox_text"));
				f.DialogResult = answer;
			});
		}

		// Mono's common dialogs (FontDialog, SaveFileDialog, ...) show a CommonDialog+DialogForm.
		public static bool IsDialog(Form f)
		{
			return f.GetType().Name == "DialogForm";
		}

		// Selects the node at path below "ODBC System Sources", listing tables on the way as a double-click does.
		public static TreeNode Select(Form1 f, params string[] path)
		{
			TreeView tv = TestUtil.Field<TreeView>(f, "treeView1");
			TreeNode n = tv.Nodes[0];
			foreach (string p in path)
			{
				TreeNode next = null;
				foreach (TreeNode c in n.Nodes)
				{
					if (c.Text == p)
						next = c;
				}
				n = next;
				tv.SelectedNode = n;
				if (n.Level == 1)
					f.ListTables();
				else if (n.ImageIndex == 2)
					f.ListSchemaTables();
			}
			return n;
		}

		public static void DoubleClick(Form1 f)
		{
			typeof(Form1).GetMethod("treeView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
		}
	}
}
