using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI
{
    /// <summary>
    /// The main window: one tab per editor, all on the same model.
    /// </summary>
    public class MainForm : Form
    {
        private readonly IFloodingDataContainer _container;
        private readonly IFloodingManager _manager;
        private readonly TabControl tabControl;

        public MainForm(IFloodingDataContainer container, IFloodingManager manager)
        {
            _container = container;
            _manager = manager;
            Text = "2D flood model setup";
            ClientSize = new Size(1100, 720);
            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            Controls.Add(tabControl);
        }

        /// <summary>Adds a tab that the editor fills.</summary>
        private void AddTab(string title, Control editor)
        {
            var page = new TabPage(title) { Name = title };
            editor.Dock = DockStyle.Fill;
            page.Controls.Add(editor);
            tabControl.TabPages.Add(page);
        }
    }
}
