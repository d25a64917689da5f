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
            // Mono validates every box of every tab when the window closes; a box refusing its
            // text (such as an empty one of an empty list) must not keep the window open.
            FormClosing += (sender, e) => e.Cancel = false;

            var dischargeControl = new LANNOLOR.Flooding.GUI.Result2DDischargeEditor.Result2DDischargeControl();
            dischargeControl.FloodingManager = manager;
            dischargeControl.FloodingDataContainer = container;
            AddTab("Result discharge", dischargeControl);
            AddTab("Discharge", new LANNOLOR.Flooding.GUI.Result2DDischargeEditor.Result2DDischargeEditor
            {
                DataProvider = new LANNOLOR.Flooding.GUI.Result2DDischargeEditor.Result2DDischargeDataProvider(container, container.M21FMContainer.ResultSpec.Result2DDischargeList)
            });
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
