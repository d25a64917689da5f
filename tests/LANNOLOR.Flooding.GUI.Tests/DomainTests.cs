/*
 * Tests the main window's Domain tab against a real MainForm built from a domain file that the
 * constructor writes into a fresh temp folder. Each test drives controls found by name through the
 * UI helper and then reads the shared FloodingDataContainer to check what the tab stored. The Grid
 * property and the ChooseDomainType, Edit and Type helpers give the tests one way to reach the
 * grid definition, switch the domain type, follow an Edit button to the file it opens, and type
 * into a box. xUnit makes a new instance for each test, so every test gets its own folder,
 * container and form, and Dispose removes them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Domain" tab of the main window, started with a domain file.
    /// </summary>
    public class DomainTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own folder, so files written by one test
        /// never show up in another.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "domain-" + Guid.NewGuid().ToString("N"));
        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly MainForm _form;
        private readonly TabPage _tab;

        public DomainTests()
        {
            Directory.CreateDirectory(_folder);
            string domainFile = Path.Combine(_folder, "dom.txt");
            // The file has an outline, two named polygons (Harbour and Island, which the mesh
            // tests expect as the local polygon rows), and topography and pipes point lists; the
            // Apply test relies on the pipes points' extent.
            File.WriteAllLines(domainFile, new[]
            {
                "outline", "0 0", "100 0", "100 60", "60 60", "60 100", "0 100",
                "polygon Harbour", "10 10", "30 10", "30 30", "10 30",
                "polygon Island", "70 10", "90 10", "90 30", "70 30",
                "topography", "10 20", "90 80", "pipes", "100 200", "400 450", "250 -5"
            });
            _form = new MainForm(_container, new FloodingManager(_container), domainFile);
            _form.Show();
            // Pumps the message loop once so the form finishes its layout and handlers before the
            // tab is looked up.
            Application.DoEvents();
            _tab = UI.Find<TabPage>(_form, "Domain");
        }

        public void Dispose()
        {
            // The form is closed before the folder is deleted, which is also where the mesh, grid
            // and opened files written during the test are kept.
            _form.Close();
            Directory.Delete(_folder, true);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            // Depth first, in pre-order: each control comes before its own children, down to any
            // depth.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        private T Find<T>(string name) where T : Control
        {
            return UI.Find<T>(_tab, name);
        }

        private IGridDefinition Grid
        {
            get { return _container.GridContainer.GridDefinition; }
        }

        private void ChooseDomainType(int type)
        {
            // SelectedValue is the domain type number that later shows up in Domain2DType;
            // DoEvents lets the tab switch its panels before the test looks at them.
            Find<ComboBox>("cmbBoxDomainType").SelectedValue = type;
            Application.DoEvents();
        }

        /// <summary>Clicks an Edit button and gives the file handed to the system to open, as a stand-in
        /// xdg-open first on the PATH writes it down.</summary>
        private string Edit(string button)
        {
            // opened is the file the script writes to; PATH is saved so it can be put back even if
            // the click throws.
            string opened = Path.Combine(_folder, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            // Deleting any earlier result makes the wait below stop only on the path this click
            // writes.
            File.Delete(opened);
            // The script writes its first argument, the path the program asks the system to open,
            // into the opened file.
            File.WriteAllText(Path.Combine(_folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(_folder, "xdg-open")).WaitForExit();
            // Putting the folder first on PATH makes the program run this script ahead of any
            // xdg-open installed on the machine.
            Environment.SetEnvironmentVariable("PATH", _folder + ":" + path);
            try
            {
                Find<Button>(button).PerformClick();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The script may run after the click returns, so this waits up to 100 × 50 ms = 5 s
            // for its output.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                System.Threading.Thread.Sleep(50);
            return File.ReadAllText(opened).Trim();
        }

        private void Type(string box, string text)
        {
            // The box name is the assertion message, so a failure shows which box refused the
            // text.
            Assert.True(UI.Type(Find<TextBox>(box), text), box);
        }

        [Fact]
        public void DomainTypeSwitchesThePanelsAndTheModel()
        {
            // The default grid path comes from the domain file: dom.txt in the folder gives
            // dom_Flooding/dom.dfs2 next to it.
            Assert.Equal(Path.Combine(_folder, "dom_Flooding", "dom.dfs2"), Find<TextBox>("textBoxFileName").Text);

            // Type 3 shows the fine grid file and the coarse/fine ratio boxes.
            ChooseDomainType(3);
            Assert.Equal(3, _container.Domain2DType);
            Assert.True(Find<TextBox>("textBoxFineGridFile").Visible);
            Assert.True(Find<TextBox>("textBoxCoarseFindRatio").Visible);

            // Type 4 swaps the grid panel for the mesh panel and sets a mesh path built the same
            // way, ending in dom.mesh.
            ChooseDomainType(4);
            Assert.Equal(4, _container.Domain2DType);
            Assert.True(Find<UserControl>("meshDetail").Visible);
            Assert.False(Find<UserControl>("gridDetail").Visible);
            Assert.Equal(Path.Combine(_folder, "dom_Flooding", "dom.mesh"), _container.M21FMContainer.MeshFilePath);
        }

        [Fact]
        public void TypedPathIsStoredAndAnInvalidOneRefused()
        {
            var box = Find<TextBox>("textBoxFileName");
            string path = Path.Combine(_folder, "a.dfs2");
            Assert.True(UI.Type(box, path));
            Assert.Equal(path, _container.M21Container.GridFilePath);

            // A relative path is refused: the error provider takes the message and the model keeps
            // the earlier absolute path.
            Assert.False(UI.Type(box, "relative/b.dfs2"));
            // The error provider is a private field, so it is read by reflection from the tab's
            // first child, which is taken to be the MeshGridDefinitionView.
            var errors = (ErrorProvider)typeof(MeshGridDefinitionView).GetField("_errorProvider", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(_tab.Controls[0]);
            // The message is stored with its {0} placeholder left unfilled.
            Assert.Equal("{0}: File path is invalid!", errors.GetError(box));
            Assert.Equal(path, _container.M21Container.GridFilePath);
        }

        [Fact]
        public void BrowseStoresTheChosenMeshPath()
        {
            ChooseDomainType(4);
            string path = Path.Combine(_folder, "chosen.mesh");

            // UI.Answering runs the click and hands the modal save dialog to the second lambda,
            // which fills it in and closes it.
            UI.Answering(() => Find<Button>("btnBrowser").PerformClick(), dialog =>
            {
                // Mono's dialog names no control: the file name box holds the default name.
                Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == "dom").Text = path;
                Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });

            Assert.Equal(path, _container.M21FMContainer.MeshFilePath);
            Assert.Equal(path, Find<TextBox>("textBoxFileName").Text);
        }

        [Fact]
        public void DefineAndGenerateGrids()
        {
            // Lower-left Y is not typed here; the expected 10 × 10 cells below come from 100 / 10
            // columns and 50 / 5 rows.
            Type("textBoxLowerLeftX", "0");
            Type("textBoxUpperRightX", "100");
            Type("textBoxUpperRightY", "50");
            Type("textBoxCellSizeX", "10");
            Type("textBoxCellSizeY", "5");
            Type("textBoxRotation", "30");
            Type("textBoxRelativeLandValue", "2");
            Find<RadioButton>("radioBtnSpecifiedElevation").PerformClick();
            Type("textBoxAbsLandValue", "7.5");
            Type("textBoxBoundaryWidth", "2");
            // 1.5 is refused by the boundary width box, which the assertion further down shows by
            // the stored width staying 2.
            Assert.False(UI.Type(Find<TextBox>("textBoxBoundaryWidth"), "1.5"));
            Type("textBoxIndent", "0.5");
            Find<Button>("btnGenerateGrid").PerformClick();

            Assert.Equal("100", Find<TextBox>("textBoxTotalCells").Text);
            var grid = (GridTopoData)_container.GridContainer.GridTopoData;
            // The Y cell size is checked through Dy, and the rotation typed above is checked
            // through Orientation.
            Assert.Equal(new object[] { 10, 10, 5.0, 30.0 }, new object[] { grid.XCount, grid.YCount, grid.Dy, grid.Orientation });
            Assert.Equal(new object[] { 2.0, (int)Elevation.SpecifiedElevation, 7.5, 2, 0.5 },
                new object[] { Grid.LandValueRelative, Grid.LandValueOption, Grid.LandValue, Grid.BoundaryWidth, Grid.Indent });

            // Type 3 uses the coarse cell size and ratio: 100 / 20 = 5 coarse columns, refined by
            // 4, gives the 20 fine columns checked below.
            ChooseDomainType(3);
            Type("textBoxCoarseCellSize", "20");
            Type("textBoxCoarseFindRatio", "4");
            Find<Button>("btnGenerateGrid").PerformClick();
            Assert.Equal("15", Find<TextBox>("textBoxTotalCells").Text);
            Assert.Equal(20, ((GridTopoData)_container.GridContainer.GridTopoData).Fine.XCount);

            // A zero coarse cell size makes generation fail: the message box is answered with OK,
            // the topology is cleared and the total shows 0.
            Type("textBoxCoarseCellSize", "0");
            string shown = null;
            UI.Answering(() => Find<Button>("btnGenerateGrid").PerformClick(), box =>
            {
                shown = UI.MessageText(box);
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal("Invalid grid definition!", shown);
            Assert.Null(_container.GridContainer.GridTopoData);
            Assert.Equal("0", Find<TextBox>("textBoxTotalCells").Text);

            // A definition given anew shows its own elevation option.
            Find<GridDetail>("gridDetail").GridDef = new GridDefinition(() => false);
            Assert.True(Find<RadioButton>("radioBtnDEMPlusValue").Checked);
            Assert.True(Find<TextBox>("textBoxRelativeLandValue").Enabled);
        }

        [Fact]
        public void EditCreatesZeroBathymetriesAndKeepsAnExistingCoarseOne()
        {
            // Extent 40 × 20 from the origin: the coarse file is 4 × 2 cells of 10 and the fine
            // file 8 × 4 cells of 5, all zero.
            Grid.UpperRightEasting = 40;
            Grid.UpperRightNorthing = 20;
            ChooseDomainType(3);
            string coarse = _container.M21Container.GridFilePath, fine = _container.M21Container.FineGridFilePath;

            Assert.Equal(coarse, Edit("btnEdit"));
            string[] lines = File.ReadAllLines(coarse);
            Assert.Equal(new[] { "items 1", "10 Bathymetry", "grid 4 2 0 0 10 10 0", "0 0 0 0", "0 0 0 0" }, lines);

            // Overwriting the coarse file checks that editing the fine grid leaves an existing
            // coarse file as it is.
            File.WriteAllText(coarse, "edited");
            Assert.Equal(fine, Edit("btnFineGridEdit"));
            Assert.Equal("edited", File.ReadAllText(coarse));
            lines = File.ReadAllLines(fine);
            Assert.Equal("grid 8 4 0 0 5 5 0", lines[2]);
            Assert.Equal(4, lines.Skip(3).Count(l => l == "0 0 0 0 0 0 0 0"));
        }

        [Fact]
        public void MeshParametersAndTheLocalPolygonTable()
        {
            ChooseDomainType(4);
            // The three boxes write straight into these parameters as their text changes; no Leave
            // or Apply is needed.
            var parameters = _container.MdfContainer.MeshDefinition.TriangulationParems;
            Find<TextBox>("textBoxMaxElemArea").Text = "12.5";
            Find<TextBox>("textBoxMinAngle").Text = "25";
            Find<TextBox>("textBoxMaxNumNodes").Text = "500";
            Assert.Equal(new object[] { 12.5, 25.0, 500 }, new object[] { parameters.MaximumElemArea, parameters.MinimumAngle, parameters.MaxNumNodes });

            var table = Find<DataGridView>("dgvLocalPolygons");
            var polygons = _container.MdfContainer.MeshDefinition.PolygonIdentifiers;
            // Cell 2 holds the polygon name; the rows follow the order of the polygons in the
            // domain file.
            Assert.Equal(new[] { "Harbour", "Island" }, table.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            // Column 0 is the use-local-settings check box of the second row, Island.
            table[0, 1].Value = true;
            Assert.True(UI.EditCell(table, 1, "nameColumn", "Rock"));
            // Choosing "Exclude from mesh" stores mesh type 1 and makes column 4 of that row
            // read-only.
            Assert.True(UI.EditCell(table, 1, "optionsColumn", "Exclude from mesh"));
            Assert.True(UI.EditCell(table, 0, "maxAreaColumn", "4"));
            IPolygonIdentifier island = polygons[1];
            Assert.Equal(new object[] { true, "Rock", 1, "Exclude from mesh" },
                new object[] { island.UseLocalSetting, island.Name, island.MeshType, table[3, 1].FormattedValue });
            Assert.True(table[4, 1].ReadOnly);
            Assert.Equal(4, polygons[0].LocalMaximumArea);

            // The delete button acts on the current cell's row, here row 0, Harbour, which leaves
            // only the renamed Rock.
            table.CurrentCell = table[2, 0];
            UI.Click(_tab, "toolStrip1", "toolStripBtnDelete");
            Assert.Equal(new[] { "Rock" }, polygons.Select(p => p.Name));
            Assert.Equal(1, table.RowCount);
            UI.Click(_tab, "toolStrip1", "toolStripBtnClear");
            Assert.Equal(0, polygons.Count);
            Assert.Equal(0, table.RowCount);
        }

        [Fact]
        public void GenerateMeshStoresTheSmoothedMeshAndEditWritesIt()
        {
            ChooseDomainType(4);
            var definition = _container.MdfContainer.MeshDefinition;
            Find<TextBox>("textBoxMaxElemArea").Text = "50";
            definition.PolygonIdentifiers[1].UseLocalSetting = true;
            definition.PolygonIdentifiers[1].MeshType = 1;

            // Generation runs in the background; the loop waits up to 200 × 50 ms = 10 s, pumping
            // events, until the topology is stored.
            Find<Button>("btnGenerateMesh").PerformClick();
            var nodes = Find<TextBox>("textBoxStatNumNodes");
            for (int i = 0; i < 200 && _container.MdfContainer.MeshTopoData == null; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            var mesh = (MeshTopoData)_container.MdfContainer.MeshTopoData;
            // A second run of the generator on the same definition is taken as the unsmoothed
            // mesh; the stored one has the same node count but at least one moved node.
            var unsmoothed = (MeshTopoData)new MeshGenerator().GenerateMesh(definition);
            Assert.Equal(mesh.Nodes.Count.ToString(), nodes.Text);
            Assert.Equal(mesh.Elements.Count.ToString(), Find<TextBox>("textBoxStatNumElems").Text);
            Assert.Equal(unsmoothed.Nodes.Count, mesh.Nodes.Count);
            Assert.Contains(mesh.Nodes.Zip(unsmoothed.Nodes, (a, b) => a.X != b.X || a.Y != b.Y), moved => moved);

            Assert.Equal(_container.M21FMContainer.MeshFilePath, Edit("btnEdit"));
            // The first line of the written mesh file is the node count followed by LOCAL.
            Assert.Equal(mesh.Nodes.Count + " LOCAL", File.ReadLines(_container.M21FMContainer.MeshFilePath).First());
        }

        /// <summary>Counts 42 nodes and 64 elements while it works, then fails.</summary>
        private class FailingGenerator : IMeshGenerator
        {
            public IMeshTopoData GenerateMesh(IMeshDefinition def)
            {
                System.Threading.Thread.Sleep(1500);
                throw new InvalidOperationException("The outline crosses itself");
            }

            public int GetNumberOfPointsDynamic() { return 42; }

            public int GetNumberOfElementsDynamic() { return 64; }
        }

        [Fact]
        public void GenerateMeshShowsLiveCountsAndAFailureEndsWithNoMesh()
        {
            ChooseDomainType(4);
            // A mesh is stored first so that the loop below can wait for the failed run to clear
            // it back to null.
            _container.MdfContainer.MeshTopoData = new MeshGenerator().GenerateMesh(_container.MdfContainer.MeshDefinition);
            Descendants(_tab).OfType<MeshDetail>().Single().MeshGenerator = new FailingGenerator();
            var nodes = Find<TextBox>("textBoxStatNumNodes");
            string live = null, message = null;

            UI.Answering(() =>
            {
                Find<Button>("btnGenerateMesh").PerformClick();
                // Waits up to 5 s, longer than the generator's 1.5 s sleep; the element count is
                // taken once, at the first pass where the node box shows 42.
                for (int i = 0; i < 100 && _container.MdfContainer.MeshTopoData != null; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                    live = live ?? (nodes.Text == "42" ? Find<TextBox>("textBoxStatNumElems").Text : null);
                }
            }, box =>
            {
                // The error message box is read and closed, after which the test checks that no
                // mesh is left and the node count reads 0.
                message = UI.MessageText(box);
                box.Close();
            });

            Assert.Equal("64", live);
            Assert.Equal("The outline crosses itself", message);
            Assert.Null(_container.MdfContainer.MeshTopoData);
            Assert.Equal("0", nodes.Text);
        }

        [Fact]
        public void ApplyWritesTheExtentOfTheChosenDataSet()
        {
            // The expected extent is the bounds of the pipes points: x from 100 to 400, y from -5
            // to 450.
            Find<ComboBox>("cmbBoxDataOption").SelectedValue = 2;
            Find<Button>("btnApply").PerformClick();

            Assert.Equal(new[] { 100.0, -5, 400, 450 }, new[] { Grid.Easting, Grid.Northing, Grid.UpperRightEasting, Grid.UpperRightNorthing });
            Assert.Equal("400", Find<TextBox>("textBoxUpperRightX").Text);
        }
    }
}
