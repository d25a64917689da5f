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

            var timeSeriesControl = new Result2DTimeSeriesEditor.Result2DTimeSeriesControl();
            timeSeriesControl.FloodingManager = manager;
            timeSeriesControl.FloodingDataContainer = container;
            AddTab("Result time series", timeSeriesControl);
            AddTab("Time series (grid)", new LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor.Result2DTimeSeriesEditor
            {
                DataProvider = new Result2DTimeSeriesEditor.Result2DTimeSeriesDataProvider(container, container.M21Container.ResultSpec.Result2DTimeSeriesList)
            });
            AddTab("Time series (mesh)", new LANNOLOR.Flooding.GUI.Result2DFMTimeSeriesEditor.Result2DFMTimeSeriesEditor
            {
                DataProvider = new Result2DFMTimeSeriesEditor.Result2DFMTimeSeriesDataProvider(container, container.M21FMContainer.ResultSpec.Result2DTimeSeriesList)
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
