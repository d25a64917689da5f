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
        private readonly IFloodingDataContainer _container;
        private readonly IFloodingManager _manager;
        private readonly TabControl tabControl;

        /// <param name="domainFilePath">The program's optional domain file (see DomainFile), or null.</param>
        public MainForm(IFloodingDataContainer container, IFloodingManager manager, string domainFilePath = null)
        {
            _container = container;
            _manager = manager;
            Text = "2D flood model setup";
            ClientSize = new Size(1100, 720);
            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            Controls.Add(tabControl);

            var domainFile = new DomainFile(domainFilePath, container.MdfContainer.MeshDefinition);
            var domainView = new MeshGridDefinitionView();
            domainView.FloodingManager = manager;
            domainView.FloodingDataContainer = container;
            domainView.ProjectFilePath = domainFilePath;
            domainView.ApplyGridExtent += (sender, e) => domainFile.ApplyExtent(e.Data, container.GridContainer.GridDefinition);
            AddTab("Domain", domainView);
            // Mono validates every box of the window on close and keeps it open when one refuses
            // its text (such as an empty file path); the window closes all the same.
            FormClosing += (sender, e) => e.Cancel = false;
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
