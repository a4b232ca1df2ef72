/*
 * Test helpers that drive the WinForms application against a database rebuilt for every test. Db
 * points the application's connection string at a fresh file when it is first used. Reset drops
 * the listed tables, reruns schema.sql and clears the login flag and the log of shown windows, and
 * Rows and Value read results back. Ui finds controls by name, types, presses keys and clicks,
 * answers modal windows from a polling timer and logs in through the main window. Tests run one at
 * a time because the database, login flag and Shown log are static and shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using miriTia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace miriTia.Tests
{
    // One SQLite file for the whole run; each test starts from the seeded rows.
    public static class Db
    {
        /// <summary>
        /// Runs once, before the first use of Db, so the run starts without the previous run's
        /// file; File.Delete does not throw when the file is absent.
        /// </summary>
        static Db()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.db");
            File.Delete(file);
            cSystemLib.strOLEDBconn = "Provider=SQLOLEDB;Data Source=" + file;
        }

        public static void Reset()
        {
            // IF EXISTS lets the first reset succeed on an empty file before schema.sql creates
            // the tables.
            foreach (string table in "tblStore tblGoods tblPrice tblUnit tblGoodsGrp tblStockInfo tblTransaction tblLabelPrn STK_GL tblUser tblSysVar".Split(' '))
            {
                cSystemLib.sQlExec("DROP TABLE IF EXISTS " + table);
            }
            cSystemLib.sQlExec(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            // State from the previous test would otherwise carry over: a set login flag, or window
            // names still in Shown.
            FrmLogIn._accessed = false;
            Ui.Shown.Clear();
        }

        public static DataTable Rows(string sql, params object[] values)
        {
            return cSystemLib.GetTable(sql, values);
        }

        public static double Value(string sql, params object[] values)
        {
            // Takes the first column of the first row only, so a query returning no rows throws.
            return cSystemLib.ObjCdbl(Rows(sql, values).Rows[0][0]);
        }
    }

    // Drives the forms as a user does; modal windows are answered by a timer.
    public static class Ui
    {
        public static readonly List<string> Shown = new List<string>();

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested containers too; Single throws when no control or more than one
            // control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Type(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        public static void Key(Control parent, string name, Keys key)
        {
            // OnKeyDown is protected, so reflection calls it directly and the control's KeyDown
            // handlers run without focus or a real key message.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Control>(parent, name), new object[] { new KeyEventArgs(key) });
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        // Types into a grid cell as a user does: edit mode, text, end of edit.
        public static void Edit(DataGridViewCell cell, string text)
        {
            cell.DataGridView.CurrentCell = cell;
            // BeginEdit returns false for a read-only cell, which fails the test here instead of
            // setting text that would be ignored.
            Assert.True(cell.DataGridView.BeginEdit(true));
            cell.DataGridView.EditingControl.Text = text;
            cell.DataGridView.EndEdit();
        }

        // Every modal window that opens is recorded by its type and closed, unless answer handles it;
        // the windows are disposed with the returned answerer.
        public static IDisposable Answer(Func<Form, bool> answer = null)
        {
            return new Answerer(answer);
        }

        private class Answerer : IDisposable
        {
            /// <summary>
            /// Each modal form is handled once even though the timer ticks many times while it is
            /// open; the set also owns the forms for Dispose.
            /// </summary>
            private readonly HashSet<Form> seen = new HashSet<Form>();
            /// <summary>
            /// A Forms timer ticks on the UI thread only while messages are pumped, for example
            /// inside ShowDialog's loop or Wait's DoEvents.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Answerer(Func<Form, bool> answer)
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || !seen.Add(form)) continue;
                        Shown.Add(form.GetType().Name);
                        // The answer is queued on the form's message queue and runs after this
                        // tick returns.
                        form.BeginInvoke((Action)delegate
                        {
                            // An answer returning false means the window was not handled, so it is
                            // closed.
                            if (answer == null || !answer(form)) form.Close();
                        });
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // The timer is stopped first so no new window is recorded while the seen ones are
                // disposed.
                timer.Dispose();
                foreach (Form form in seen) form.Dispose();
            }
        }

        // Answers FrmGetDates with the given range.
        public static IDisposable Dates(DateTime from, DateTime to)
        {
            // Every modal window gets this answer, so one without dtpFrom makes Find throw.
            // Returning true leaves closing to btnOK.
            return Answer(form =>
            {
                Find<DateTimePicker>(form, "dtpFrom").Value = from;
                Find<DateTimePicker>(form, "dtpTo").Value = to;
                Click(form, "btnOK");
                return true;
            });
        }

        public static void Wait(Func<bool> done, int steps = 200)
        {
            // With the default 200 steps this gives up after about two seconds without failing, so
            // callers must check the condition themselves.
            for (int i = 0; i < steps && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Runs the action under another culture, as on a machine set to that language.
        public static void InCulture(string name, Action action)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            // The previous culture comes back even if the action throws; only CurrentCulture
            // changes, not CurrentUICulture.
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        // The main window with the user logged in.
        public static FrmRibbonMain Main()
        {
            FrmRibbonMain main = new FrmRibbonMain();
            main.Show();
            Type(main, "txtPassword", "");
            Click(main, "btnLogIn");
            Control ribbon = Find<Control>(main, "ribbon");
            // Logs in with an empty password; Wait does not fail if the ribbon never becomes
            // enabled.
            Wait(() => ribbon.Enabled);
            return main;
        }

        // Clicks a ribbon item: its button, or its entry in a drop-down.
        public static void Ribbon(FrmRibbonMain main, string item)
        {
            TabControl ribbon = Find<TabControl>(main, "ribbon");
            foreach (Button button in Buttons(ribbon))
            {
                // Selects each button's tab before testing it, assuming the button sits four
                // levels below its TabPage; otherwise the cast throws.
                ribbon.SelectedTab = (TabPage)button.Parent.Parent.Parent.Parent;
                if (button.Name == item)
                {
                    button.PerformClick();
                    return;
                }
                if (button.ContextMenuStrip != null && button.ContextMenuStrip.Items.ContainsKey(item))
                {
                    button.ContextMenuStrip.Items[item].PerformClick();
                    return;
                }
            }
            // Reached when no button name or drop-down item key matches; buttons are checked
            // depth-first and the first match wins.
            throw new ArgumentException(item);
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button button in Buttons(child)) yield return button;
            }
        }

        public static T Child<T>(FrmRibbonMain main) where T : Form
        {
            // Throws when no child window of type T is open.
            return main.MdiChildren.OfType<T>().Last();
        }
    }
}
