using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// Shows controls on a form under Xvfb and acts on them as a user would.
    /// </summary>
    internal static class UI
    {
        public static Form Show(Control control)
        {
            var form = new Form { Width = 1200, Height = 800 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string toolStrip, string item)
        {
            Find<ToolStrip>(root, toolStrip).Items[item].PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types text into a grid cell and ends the edit; false when the grid refused it.</summary>
        public static bool EditCell(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            bool ended = grid.EndEdit();
            Application.DoEvents();
            return ended;
        }

        /// <summary>Sends a key with Ctrl to the grid, as a user's Ctrl+C or Ctrl+V.</summary>
        public static void CtrlKey(DataGridView grid, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | key) });
            Application.DoEvents();
        }

        /// <summary>Shows the main window's tab and gives the editor on it.</summary>
        public static T Tab<T>(Form mainForm, string title) where T : Control
        {
            var tabs = Find<TabControl>(mainForm, "tabControl");
            tabs.SelectedTab = tabs.TabPages[title];
            Application.DoEvents();
            return (T)tabs.SelectedTab.Controls[0];
        }

        /// <summary>Calls a control's protected On... method, as the user's action would.</summary>
        public static T Raise<T>(Control control, string method, T args) where T : EventArgs
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(T) }, null)
                .Invoke(control, new object[] { args });
            Application.DoEvents();
            return args;
        }

        /// <summary>Validates the control as when the focus leaves it; false when it refused its text.</summary>
        public static bool Validate(Control control)
        {
            return !Raise(control, "OnValidating", new CancelEventArgs()).Cancel;
        }

        /// <summary>Leaves the control as a user moving on would; false when it refused its text.</summary>
        public static bool Leave(Control control)
        {
            Raise(control, "OnLeave", EventArgs.Empty);
            if (!Validate(control))
                return false;
            Raise(control, "OnValidated", EventArgs.Empty);
            return true;
        }

        /// <summary>Types text into a box and leaves it, as Tab does; false when the box refused it.</summary>
        public static bool Type(Control box, string text)
        {
            box.Text = text;
            return Leave(box);
        }

        /// <summary>The message of a shown MessageBox (Mono's form draws it itself).</summary>
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>Answers a save-file dialog with the path.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
        }

        /// <summary>Runs answer on each modal form shown while act runs, in the order they open.</summary>
        public static void Answering(Action act, params Action<Form>[] answers)
        {
            int next = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null || next >= answers.Length)
                    return;
                answers[next++](dialog);
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.Equal(answers.Length, next);
        }
    }

    /// <summary>
    /// The main window, started as Program does with a domain file (a 1000 by 600 outline and its
    /// topography) in a folder of the test's own.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        protected readonly string _folder = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
        protected readonly FloodingDataContainer _container = new FloodingDataContainer();
        protected readonly MainForm _form;

        protected MainWindowTest()
        {
            Directory.CreateDirectory(_folder);
            string domainFile = Path.Combine(_folder, "dom.txt");
            File.WriteAllLines(domainFile, new[] { "outline", "0 0", "1000 0", "1000 600", "0 600", "topography", "0 0", "1000 600" });
            _form = new MainForm(_container, new FloodingManager(_container), domainFile);
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Close();
            Directory.Delete(_folder, true);
        }
    }
}
