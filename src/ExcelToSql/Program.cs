/*
 * Entry point that runs MainForm on a single-threaded apartment UI thread.
 */
using System;
using System.Windows.Forms;

namespace SqlBuilder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
