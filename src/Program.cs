/*
 * Runs schema.sql from the program folder against the database, then opens the ribbon main window
 * on the UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace miriTia
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            cSystemLib.sQlExec(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            Application.EnableVisualStyles();
            Application.Run(new FrmRibbonMain());
        }
    }
}
