/*
 * Tests the Result2DMapsControl on the main window's "Result maps" tab against a container whose
 * Domain2DType chooses the map list shown. Maps added without setting the type, or with 1, go to
 * the M21 list, and with 4 they go to the M21FM list. The tests drive the toolbar, the boxes above
 * the grid, the grid cells, the save dialog and the coordinates window. They then read the outcome
 * from Maps or FMMaps and from the grid cells. Each test starts on a new container and MainForm,
 * and Dispose closes any coordinates windows still open before disposing the main form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.Result2DMapsEditor;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Result maps" tab of the main window, on the grid model and on the flexible mesh.
    /// </summary>
    public class MapsControlTests : IDisposable
    {
        /// <summary>
        /// The main form and the manager share this container. Tests change Domain2DType and the
        /// map lists on it directly to check that the control follows.
        /// </summary>
        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly MainForm _main;
        private readonly Result2DMapsControl _control;
        private readonly DataGridView _grid;

        public MapsControlTests()
        {
            _main = new MainForm(_container, new FloodingManager(_container));
            _main.Show();
            // The control is taken from the tab by its caption, and the grid from the control by
            // the name "dgv".
            _control = UI.Tab<Result2DMapsControl>(_main, "Result maps");
            _grid = Find<DataGridView>("dgv");
        }

        public void Dispose()
        {
            // Coordinates windows a test opened are closed here by finding them among the open
            // forms. ToArray takes a copy first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (var form in Application.OpenForms.OfType<Result2DMapsAreaForm>().ToArray())
                form.Close();
            _main.Dispose();
        }

        /// <summary>
        /// These are the grid-model maps. A map added while the type is 4 lands in FMMaps instead,
        /// and leaves this list unchanged.
        /// </summary>
        private ISimpleList<IResult2DMap> Maps
        {
            get { return _container.M21Container.ResultSpec.Result2DMapList; }
        }

        private ISimpleList<IResult2DFMMap> FMMaps
        {
            get { return _container.M21FMContainer.ResultSpec.Result2DMapList; }
        }

        private T Find<T>(string name) where T : Control
        {
            return UI.Find<T>(_control, name);
        }

        private void Add(int count)
        {
            for (int i = 0; i < count; i++)
                UI.Click(_control, "toolStrip", "toolStripBtnAdd");
        }

        /// <summary>
        /// Setting the current cell moves the selection. DoEvents then processes pending messages,
        /// so the boxes above show the new row before the test reads them.
        /// </summary>
        private void Select(int row)
        {
            _grid.CurrentCell = _grid["IdColumn", row];
            Application.DoEvents();
        }

        /// <summary>
        /// The cells hold text, dates and enums, so they are compared through their ToString text,
        /// for example "2020-05-01 06:00:00" for a start time.
        /// </summary>
        private string Shown(int row, string column)
        {
            return _grid[column, row].Value.ToString();
        }

        /// <summary>Answers the save dialog with the path; returns the file type it offered.</summary>
        private static string SaveAs(Action open, string path)
        {
            string filter = null;
            UI.Answering(open, dialog =>
            {
                // The dialog's first combo box holds the offered file-type filter and the second
                // the file name. The path is typed into the second, and pressing Save stores it on
                // the map.
                var combos = dialog.Controls.OfType<ComboBox>().ToArray();
                filter = combos[0].Text;
                combos[1].Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            return filter;
        }

        /// <summary>
        /// With a user-defined extent, btnExtent opens a Result2DMapsAreaForm. Single fails if none
        /// or more than one is open, which is why Dispose closes them between tests.
        /// </summary>
        private Result2DMapsAreaForm OpenCoordinates()
        {
            Find<Button>("btnExtent").PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<Result2DMapsAreaForm>().Single();
        }

        [Fact]
        public void AddAndDeleteMapsOnBothDomainTypes()
        {
            // On the grid model new maps are named Map 1, Map 2 and start with two locations each,
            // and the ID box shows the last one added.
            Add(2);
            Assert.Equal(new[] { "Map 1", "Map 2" }, Maps.Select(m => m.Name));
            Assert.Equal(2, Maps[0].LocationList.Count);
            Assert.Equal("Map 2", Find<TextBox>("txtID").Text);

            // Deleting row 0 leaves only Map 2, which then becomes the row the ID box shows.
            Select(0);
            UI.Click(_control, "toolStrip", "toolStripBtnDelete");
            Assert.Equal(new[] { "Map 2" }, Maps.Select(m => m.Name));
            Assert.Equal(1, _grid.RowCount);
            Assert.Equal("Map 2", Find<TextBox>("txtID").Text);

            // Switching to 4 empties the grid, because the mesh list has no maps yet. The new mesh
            // map starts with item types 1, 4, 5 and no locations, and the treatment column shows,
            // while the grid list still holds its one map.
            _container.Domain2DType = 4;
            Assert.Equal(0, _grid.RowCount);
            Add(1);
            Assert.Equal("Map 1", FMMaps.Single().Name);
            Assert.Equal(new[] { 1, 4, 5 }, FMMaps[0].ItemTypes);
            Assert.Empty(FMMaps[0].LocationList);
            Assert.True(_grid.Columns["TreatmentColumn"].Visible);
            Assert.Equal(1, Maps.Count);
        }

        [Fact]
        public void RenameInTheIdBoxOrTheGridRefusesEmptyAndDuplicateIds()
        {
            Add(2);
            var id = Find<TextBox>("txtID");
            // The ID box refuses an empty name and "Map 1", which the other map already has, and
            // it takes "North", which then shows in grid row 1.
            id.Text = "";
            Assert.False(UI.Validate(id));
            id.Text = "Map 1";
            Assert.False(UI.Validate(id));
            id.Text = "North";
            Assert.True(UI.Validate(id));
            Assert.Equal("North", Maps[1].Name);
            Assert.Equal("North", Shown(1, "IdColumn"));

            // The grid's IdColumn applies the same rules. After each refused edit, CancelEdit
            // drops the pending text so the next edit starts clean, and the accepted "South" also
            // shows in the ID box.
            Assert.False(UI.EditCell(_grid, 0, "IdColumn", ""));
            _grid.CancelEdit();
            Assert.False(UI.EditCell(_grid, 0, "IdColumn", "North"));
            _grid.CancelEdit();
            Assert.True(UI.EditCell(_grid, 0, "IdColumn", "South"));
            Assert.Equal(new[] { "South", "North" }, Maps.Select(m => m.Name));
            Assert.Equal("South", id.Text);
        }

        [Fact]
        public void BrowseOffersTheFileTypeOfTheModel()
        {
            string folder = Path.GetTempPath();
            Add(1);
            // Both the grid's browse cell and btnFilename open the save dialog. It offers dfs2 on
            // the grid model and dfsu on the mesh, and the chosen path goes to FilePath and shows
            // in FileNameColumn.
            Assert.Equal("Dfs2 files (*.dfs2)", SaveAs(() => UI.Raise(_grid, "OnCellContentClick",
                new DataGridViewCellEventArgs(_grid.Columns["BrowseColumn"].Index, 0)), Path.Combine(folder, "grid.dfs2")));
            Assert.Equal(Path.Combine(folder, "grid.dfs2"), Maps[0].FilePath);

            _container.Domain2DType = 4;
            Add(1);
            Assert.Equal("Dfsu Files (*.dfsu)", SaveAs(() => Find<Button>("btnFilename").PerformClick(), Path.Combine(folder, "mesh.dfsu")));
            Assert.Equal(Path.Combine(folder, "mesh.dfsu"), FMMaps[0].FilePath);
            Assert.Equal(FMMaps[0].FilePath, Shown(0, "FileNameColumn"));
        }

        [Fact]
        public void ContentTreatmentExtentPeriodAndFrequencyOnTheMesh()
        {
            _container.Domain2DType = 4;
            Add(1);
            IResult2DFMMap map = FMMaps[0];

            // Index 1 of cboType sets Maximum content and hides the treatment box. Going back to
            // index 0 shows it again, so a treatment can be picked and shown in TreatmentColumn.
            Find<ComboBox>("cboType").SelectedIndex = 1;
            Assert.Equal(ContentType.Maximum, map.Content);
            Assert.False(Find<ComboBox>("cboTreatment").Visible);
            Find<ComboBox>("cboType").SelectedIndex = 0;
            Find<ComboBox>("cboTreatment").SelectedIndex = 1;
            Assert.Equal(FloodDryTreatment.AllElements, map.FloodDryTreatment);
            Assert.Equal("All elements", Shown(0, "TreatmentColumn"));

            Find<ComboBox>("cboExtent").SelectedIndex = 1;
            Assert.Equal(ExtentOption.UserDefined, map.Extent);
            Assert.True(Find<Button>("btnExtent").Enabled);

            // The start picker is enabled only after a user-defined period is chosen. Its value
            // reaches the map when the picker is left, so OnLeave is raised here.
            var start = Find<DateTimePicker>("dateTimeStart");
            Assert.False(start.Enabled);
            Find<ComboBox>("cboPeriod").SelectedIndex = 1;
            Assert.Equal(PeriodType.UserDefined, map.Period);
            Assert.True(start.Enabled);
            start.Value = new DateTime(2020, 5, 1, 6, 0, 0);
            UI.Raise(start, "OnLeave", EventArgs.Empty);
            Assert.Equal(start.Value, map.StartTime);
            Assert.Equal("2020-05-01 06:00:00", Shown(0, "StartColumn"));

            // A fractional frequency of 2.5 is refused, and 30 is accepted and stored on the map.
            var frequency = Find<TextBox>("txtFrequency");
            frequency.Text = "2.5";
            Assert.False(UI.Validate(frequency));
            frequency.Text = "30";
            Assert.True(UI.Validate(frequency));
            Assert.Equal(30, map.Frequency);
        }

        [Fact]
        public void TickedBoxesAreTheMapsOutputItems()
        {
            Add(1);
            // Ticking u and Froude on a grid map gives the item list 5, 13.
            Find<CheckBox>("chk_u").Checked = true;
            Find<CheckBox>("chk_froude").Checked = true;
            Assert.Equal(new[] { 5, 13 }, Maps[0].ItemTypes);

            _container.Domain2DType = 4;
            Add(1);
            // On the mesh, the starting list 1, 4, 5 loses 4 when chkU is cleared and gains 19
            // when chkElement is ticked.
            Assert.True(Find<CheckBox>("chkU").Checked);
            Find<CheckBox>("chkU").Checked = false;
            Find<CheckBox>("chkElement").Checked = true;
            Assert.Equal(new[] { 1, 5, 19 }, FMMaps[0].ItemTypes);
        }

        [Fact]
        public void EditTheCornersOfAGridMap()
        {
            Add(1);
            Maps[0].LocationList[0].X = 1;
            Maps[0].LocationList[1].X = 2;
            Find<ComboBox>("cboExtent").SelectedIndex = 1;
            var form = OpenCoordinates();
            var points = UI.Find<DataGridView>(form, "dgvLocation");
            // A grid map's area has its two corners. The window shows them, its Add button is
            // disabled, and edits go straight to LocationList, while the refused Y on row 0 stays
            // 0.
            Assert.Equal(new[] { 1.0, 2.0 }, Maps[0].LocationList.Select(p => p.X));
            Assert.Equal(2.0, points["LocXColumn", 1].Value);
            Assert.False(UI.Find<ToolStrip>(form, "toolStripLocation").Items["toolStripButtonLocationAdd"].Enabled);

            Assert.True(UI.EditCell(points, 1, "LocXColumn", "12.5"));
            Assert.True(UI.EditCell(points, 1, "LocYColumn", "-3"));
            Assert.False(UI.EditCell(points, 0, "LocYColumn", "abc"));
            Assert.Equal(12.5, Maps[0].LocationList[1].X);
            Assert.Equal(-3, Maps[0].LocationList[1].Y);
            Assert.Equal(0, Maps[0].LocationList[0].Y);
        }

        [Fact]
        public void AddAndRemovePointsOfAMeshMap()
        {
            _container.Domain2DType = 4;
            Add(1);
            Find<ComboBox>("cboExtent").SelectedIndex = 1;
            var form = OpenCoordinates();
            // A mesh map starts without points. Three are added and the third gets X=7, and after
            // row 0 is deleted that point sits at index 1 in both the list and the window.
            for (int i = 0; i < 3; i++)
                UI.Click(form, "toolStripLocation", "toolStripButtonLocationAdd");
            var points = UI.Find<DataGridView>(form, "dgvLocation");
            Assert.True(UI.EditCell(points, 2, "LocXColumn", "7"));

            points.CurrentCell = points["LocXColumn", 0];
            UI.Click(form, "toolStripLocation", "toolStripButtonLocationDelete");
            Assert.Equal(2, FMMaps[0].LocationList.Count);
            Assert.Equal(2, points.RowCount);
            Assert.Equal(7, FMMaps[0].LocationList[1].X);
        }

        [Fact]
        public void CopyARowAndPasteItBelowTheLast()
        {
            Add(1);
            Maps[0].FilePath = "a.dfs2";
            Maps[0].Frequency = 12;
            Maps[0].Period = PeriodType.UserDefined;
            Assert.Equal("a.dfs2", Shown(0, "FileNameColumn"));

            // Every visible cell of row 0 is copied, and the name in the copied text is changed to
            // "Copy". Pasting onto the ID cell of the second map brings over the name, path,
            // period and frequency.
            _grid.ClearSelection();
            foreach (DataGridViewColumn column in _grid.Columns)
                if (column.Visible) _grid[column.Index, 0].Selected = true;
            UI.CtrlKey(_grid, Keys.C);
            Clipboard.SetText(Clipboard.GetText().Replace("Map 1", "Copy"));

            Add(1);
            _grid.ClearSelection();
            _grid["IdColumn", 1].Selected = true;
            UI.CtrlKey(_grid, Keys.V);

            Assert.Equal(new[] { "Map 1", "Copy" }, Maps.Select(m => m.Name));
            Assert.Equal("a.dfs2", Maps[1].FilePath);
            Assert.Equal(PeriodType.UserDefined, Maps[1].Period);
            Assert.Equal(12, Maps[1].Frequency);
        }

        [Fact]
        public void EachRowGreysItsOwnStartAndEnd()
        {
            // Only map 0 gets a user-defined period. After moving to row 1 and back, row 0's start
            // cell is not grey while row 1's end cell is, so the greying follows each row's own
            // period.
            Add(2);
            Select(0);
            Find<ComboBox>("cboPeriod").SelectedIndex = 1;
            Select(1);
            Select(0);

            Assert.NotEqual(Color.LightGray, _grid["StartColumn", 0].Style.BackColor);
            Assert.Equal(Color.LightGray, _grid["EndColumn", 1].Style.BackColor);
        }

        [Fact]
        public void ChangesOfTheOtherModelsListLeaveTheGridAlone()
        {
            Add(1);
            _container.Domain2DType = 4;
            // With the mesh type shown, edits to the grid list leave the grid empty. Switching
            // back to 1 rebuilds the rows from Maps, which shows both the rename and the map added
            // in the meantime.
            Maps.AddNew();
            Maps[0].Name = "Renamed";

            Assert.Equal(0, _grid.RowCount);
            _container.Domain2DType = 1;
            Assert.Equal(new[] { "Renamed", "Map 2" }, Enumerable.Range(0, 2).Select(row => Shown(row, "IdColumn")));
        }

        [Fact]
        public void AClosedCoordinatesWindowNoLongerFollowsThePoints()
        {
            _container.Domain2DType = 4;
            Add(1);
            Find<ComboBox>("cboExtent").SelectedIndex = 1;
            UI.Find<Button>(OpenCoordinates(), "btnOK").PerformClick();

            var form = OpenCoordinates();
            // The first window, closed with OK, no longer follows the list. The second window
            // shows one row per point: one added through its toolbar and one added to the list
            // directly.
            UI.Click(form, "toolStripLocation", "toolStripButtonLocationAdd");
            FMMaps[0].LocationList.AddNew();

            Assert.Equal(2, UI.Find<DataGridView>(form, "dgvLocation").RowCount);
        }

        [Fact]
        public void ChangesMadeElsewhereShowInTheGridAndTheCoordinatesWindow()
        {
            Add(2);
            Find<ComboBox>("cboExtent").SelectedIndex = 1;
            var points = UI.Find<DataGridView>(OpenCoordinates(), "dgvLocation");

            // After Add(2) the current map is Map 2, so the check boxes and the coordinates window
            // follow Maps[1]. The rename of Maps[0] shows in grid row 0, item type 4 ticks
            // chk_water_level, and the new X shows in the window.
            Maps[0].Name = "West";
            Maps[1].ItemTypes.Assign(new[] { 4 });
            Maps[1].LocationList[0].X = 9;

            Assert.Equal("West", Shown(0, "IdColumn"));
            Assert.True(Find<CheckBox>("chk_water_level").Checked);
            Assert.Equal(9.0, points["LocXColumn", 0].Value);
        }
    }
}
