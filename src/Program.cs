using System;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;

namespace LANNOLOR.Flooding.GUI
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As .NET does, an error in an event (such as no program here to open a file with) is
            // shown and the program goes on; Mono would end it.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            var container = new FloodingDataContainer();
            var manager = new FloodingManager(container);
            Application.Run(new MainForm(container, manager, args.Length > 0 ? args[0] : null));
        }
    }
}
