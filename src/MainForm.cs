/*
 * Builds the main window as a tab control filling the form, then adds one editor tab per part of
 * the model, with tabs shown in the order they are added. Every editor works on the same
 * container. The control-style editors also get the manager through properties. The grid and mesh
 * editors instead get a data provider made from the container and one result list, taken from
 * either the grid or the mesh result spec. The domain tab's grid-extent requests are passed on to
 * a DomainFile made from the optional path.
 */
using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI
{
    /// <summary>
    /// The main window: one tab per editor, all on the same model.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Filled by AddTab, so the tabs keep the order in which AddTab is called.
        /// </summary>
        private readonly TabControl tabControl;

        /// <param name="domainFilePath">The program's optional domain file (see DomainFile), or null.</param>
        public MainForm(IFloodingDataContainer container, IFloodingManager manager, string domainFilePath = null)
        {
            Text = "2D flood model setup";
            ClientSize = new Size(1100, 720);
            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            Controls.Add(tabControl);
            // Made before the domain view so the ApplyGridExtent handler below can capture it;
            // domainFilePath may be null, the same value the view gets as ProjectFilePath.
            var domainFile = new DomainFile(domainFilePath, container.MdfContainer.MeshDefinition);
            var domainView = new MeshGridDefinitionView();
            domainView.FloodingManager = manager;
            domainView.FloodingDataContainer = container;
            domainView.ProjectFilePath = domainFilePath;
            // The grid definition is looked up on the container each time the event fires, not
            // once here, so the handler uses whatever the container holds at that moment.
            domainView.ApplyGridExtent += (sender, e) => domainFile.ApplyExtent(e.Data, container.GridContainer.GridDefinition);
            AddTab("Domain", domainView);
            // Mono validates every box of every tab on closing, disabled ones too, and a box that
            // refuses its text (an empty Id of an empty list) would keep the window open.
            FormClosing += (sender, e) => e.Cancel = false;

            // The control-style editors take the manager and the container through properties, and
            // both are set before the tab is added.
            var boundaries = new LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor.Flow2DBoundaryControl();
            boundaries.FloodingManager = manager;
            boundaries.FloodingDataContainer = container;
            AddTab("Boundaries", boundaries);

            var maps = new LANNOLOR.Flooding.GUI.Result2DMapsEditor.Result2DMapsControl();
            maps.FloodingManager = manager;
            maps.FloodingDataContainer = container;
            AddTab("Result maps", maps);
            // For grid-model maps the provider wraps the grid container's map list; the next tab
            // does the same over the flexible-mesh map list.
            AddTab("Maps (grid)", new LANNOLOR.Flooding.GUI.Result2DMapsEditor.Result2DMapsEditor
            {
                DataProvider = new LANNOLOR.Flooding.GUI.Result2DMapsEditor.Result2DMapsDataProvider(container, container.M21Container.ResultSpec.Result2DMapList)
            });
            AddTab("Maps (mesh)", new LANNOLOR.Flooding.GUI.Result2DFMMapsEditor.Result2DFMMapsEditor
            {
                DataProvider = new LANNOLOR.Flooding.GUI.Result2DFMMapsEditor.Result2DFMMapsDataProvider(container, container.M21FMContainer.ResultSpec.Result2DMapList)
            });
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
            // Discharge output has a mesh editor only, since the grid result spec holds no
            // discharge list.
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
            // The title is also used as the Name, so a page can be looked up by its title through
            // the TabPages key indexer.
            var page = new TabPage(title) { Name = title };
            editor.Dock = DockStyle.Fill;
            page.Controls.Add(editor);
            tabControl.TabPages.Add(page);
        }
    }
}
