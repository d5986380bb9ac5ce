/*
 * Base class for the ExcelToSql UI tests. The constructor points SqlBuilderService's private
 * _fileName at a deleted temp XML file and starts a 50 ms timer whose ticks handle the top modal
 * form. The helpers find controls by name, call private handlers through reflection, read grids as
 * text, pump messages while waiting and seed templates. Tests run one at a time because they share
 * that file and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SqlBuilder;
using SqlBuilder.Code;
using SqlBuilder.Model;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelToSql.Tests
{
    // Each test starts with an empty store; message boxes are answered (Answer) and their texts kept in Msgs;
    // the modal dialog on top is handed to the queued steps, each called on every tick until it returns true.
    public abstract class UiTest : IDisposable
    {
        protected List<string> Msgs = new List<string>();
        protected DialogResult Answer = DialogResult.OK;
        Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Fixed when the test object is built, so a dialog the steps never close is closed once 60
        /// seconds of the test have passed.
        /// </summary>
        DateTime deadline = DateTime.Now.AddSeconds(60);
        /// <summary>
        /// Set while a posted step runs, so that a slow step is never started a second time in
        /// parallel.
        /// </summary>
        bool busy;

        protected UiTest()
        {
            string store = Path.Combine(Path.GetTempPath(), "ExcelToSql.Tests.xml");
            File.Delete(store);
            // The reflection needs the static field to be named exactly _fileName; a rename makes
            // GetField return null and this line throw.
            typeof(SqlBuilderService).GetField("_fileName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, store);
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            // The last visible entry of OpenForms is taken as the form on top.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (top == null || !top.Modal)
                return;
            if (top.GetType().Name == "MessageBoxForm")
            {
                // Reads the message box form's private msgbox_text field by name to record the
                // shown text.
                Msgs.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                // Setting DialogResult on a modal form closes it with that answer.
                top.DialogResult = Answer;
            }
            else if (DateTime.Now > deadline)
                top.Close();
            else if (steps.Count > 0 && !busy)
            {
                // Run outside the tick, so that the boxes a step opens are answered meanwhile.
                busy = true;
                top.BeginInvoke(new MethodInvoker(() =>
                {
                    // A step that returns false stays at the head of the queue and is tried again
                    // on a later tick.
                    if (steps.Peek()(top))
                        steps.Dequeue();
                    busy = false;
                }));
            }
        }

        protected void Steps(params Func<Form, bool>[] s)
        {
            foreach (Func<Form, bool> step in s)
                steps.Enqueue(step);
        }

        protected static void Until(Func<bool> cond)
        {
            // Gives up after 20 seconds without an error, so the assertion that follows is what
            // fails.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!cond() && DateTime.Now < end)
            {
                // DoEvents lets timer ticks and posted invokes run while waiting.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Get<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. A name that is not found makes the [0] throw.
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found. An exception raised inside the handler
            // arrives wrapped in TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // Ctrl+S in the template dialog.
        protected static bool Save(Form edit)
        {
            Call(edit, "EditSqlTempLate_KeyDown", edit, new KeyEventArgs(Keys.Control | Keys.S));
            return true;
        }

        protected static DataGridView Grid(Form f)
        {
            // On MainForm the template list; on any other form, the edit dialog's map grid.
            return Get<DataGridView>(f, f is MainForm ? "DataGridView_SqlTempLate" : "DataG_SqlMap");
        }

        protected static string Rows(DataGridView grid, params string[] columns)
        {
            // Cells are joined with commas and rows with semicolons, so two rows give "1,A;2,B",
            // and a null cell adds nothing between its commas.
            return string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", columns.Select(c => r.Cells[c].Value))));
        }

        protected MainForm Open(int tab = 0)
        {
            MainForm main = new MainForm();
            main.Show();
            Get<TabControl>(main, "Tab_Menu").SelectedIndex = tab;
            int count = SqlBuilderService.QueryTempLates("").Count;
            // Waits until the grid lists every stored template, so a test starts from a filled
            // list.
            Until(() => Grid(main).Rows.Count == count);
            Application.DoEvents();
            return main;
        }

        protected static string Seed(string name, string template, params string[] maps)
        {
            // An empty id makes Save store a new template.
            MTempAllInfo info = new MTempAllInfo { SQLTemplate = new MSQLTemplate { id = "", name = name, template = template }, SQLMap = new List<MSQLMap>() };
            // maps is read in triples of placeholder, column index and script, so its length must
            // be a multiple of three.
            for (int i = 0; i < maps.Length; i += 3)
                info.SQLMap.Add(new MSQLMap { template = maps[i], excelIndex = maps[i + 1], script = maps[i + 2] });
            // Returns the id that Save assigns: "1" for the first template in an empty store, then
            // "2".
            return SqlBuilderService.Save(info);
        }

        public void Dispose()
        {
            timer.Dispose();
            // Copied with ToList because disposing forms changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Application.DoEvents();
        }
    }
}
