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
            var container = new FloodingDataContainer();
            var manager = new FloodingManager(container);
            Application.Run(new MainForm(container, manager, args.Length > 0 ? args[0] : null));
        }
    }
}
