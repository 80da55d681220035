using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ERP.Win.SystemProfile1;
using Mono.Data.Sqlite;
using StandInServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemProfile1.Tests
{
    /// <summary>A fresh data file, the program as its start joins it, and its windows' parts.</summary>
    public static class Ui
    {
        /// <summary>Points the server at a new data file holding these rows: category, key, value, Fsystem, FReadonly.</summary>
        public static void Data(params object[][] rows)
        {
            SystemProfileFacade1.DataFile = Path.Combine(Path.GetTempPath(), "sp-" + Guid.NewGuid().ToString("N") + ".db");
            foreach (object[] row in rows)
            {
                Sql("insert into T_SystemProfile (FCategory,FKey,FValue,Fsystem,FReadonly,FLevel,Fdate) values ('" + row[0] + "','" + row[1] + "','" + row[2] + "'," + row[3] + "," + row[4] + ",1,'12/01/2026')");
            }
        }

        public static void Sql(string sql)
        {
            Assert.Equal("", new SystemProfileFacade1().execSqlString(new System.Collections.Hashtable { { "Sql", sql } }));
        }

        /// <summary>A column of the data file's rows, in the order of their keys.</summary>
        public static List<string> Stored(string column)
        {
            List<string> values = new List<string>();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + SystemProfileFacade1.DataFile))
            {
                c.Open();
                SqliteDataReader r = new SqliteCommand("select " + column + " from T_SystemProfile order by FKey", c).ExecuteReader();
                while (r.Read())
                {
                    values.Add(Convert.ToString(r.GetValue(0)));
                }
            }
            return values;
        }

        public static frmMain Start()
        {
            frmMain main = Program.CreateMainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static void Click(Form form, string item)
        {
            Item(form, item).PerformClick();
        }

        public static ToolStripItem Item(Form form, string name)
        {
            return form.Controls.OfType<ToolStrip>().Select(t => t.Items[name]).Single(i => i != null);
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static DataGridView Grid(Control parent)
        {
            return parent.Controls.OfType<DataGridView>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Grid).First(g => g != null);
        }

        /// <summary>The list's keys, in the grid's order.</summary>
        public static List<string> Listed(frmMain main)
        {
            return Grid(main).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FKey"].Value.ToString()).ToList();
        }

        public static void Select(frmMain main, string key)
        {
            DataGridView grid = Grid(main);
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["FKey"].Value.ToString() == key).Cells[1];
        }
    }

    /// <summary>
    /// Answers the modal windows that open while it lives: each message box is recorded in Messages and
    /// answered with the next queued answer (OK when the next step is no answer); the other steps act on
    /// the topmost window of their type.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<object> steps;
        private readonly Timer timer = new Timer();
        private readonly DateTime deadline = DateTime.Now.AddSeconds(20);
        private bool busy;

        public Dialogs(params object[] steps)
        {
            this.steps = new Queue<object>(steps);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public static object On<T>(Action<T> act) where T : Form
        {
            return new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f));
        }

        public bool Done
        {
            get { return steps.Count == 0 && !busy; }
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && f.Modal);
            if (top == null)
            {
                return;
            }
            if (top.GetType().Name == "MessageBoxForm")
            {
                if (top.DialogResult == DialogResult.None)
                {
                    Messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                    top.DialogResult = steps.Count > 0 && steps.Peek() is DialogResult ? (DialogResult)steps.Dequeue() : DialogResult.OK;
                }
            }
            else if (!busy && steps.Count > 0 && steps.Peek() is KeyValuePair<Type, Action<Form>> && ((KeyValuePair<Type, Action<Form>>)steps.Peek()).Key == top.GetType())
            {
                // Run after this tick: a timer does not tick again while its tick handler runs a modal loop.
                Action<Form> act = ((KeyValuePair<Type, Action<Form>>)steps.Dequeue()).Value;
                busy = true;
                top.BeginInvoke((MethodInvoker)delegate
                {
                    act(top);
                    busy = false;
                });
            }
            else if (DateTime.Now > deadline)
            {
                top.DialogResult = DialogResult.Cancel;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }
    }
}
