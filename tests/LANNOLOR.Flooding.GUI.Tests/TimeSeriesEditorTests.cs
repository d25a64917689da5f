/*
 * Drives the two editor tabs of the main window, one for grid-model outputs and one for mesh
 * outputs, with each theory running once per tab. Open selects the tab, caches its editor, its
 * editorGrid and that grid's DataGridView in fields, and returns a function that re-reads the
 * tab's list whenever it is called. Open must therefore run before Add, Select or any use of those
 * fields. Tests act through toolbar buttons, cell edits, check boxes and pasting, then compare the
 * model list with the grid and the boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Time series (grid)" and "Time series (mesh)" tabs of the main window.
    /// </summary>
    public class TimeSeriesEditorTests : IDisposable
    {
        /// <summary>
        /// Used both to select the tab and, in Open, to choose which container list to read.
        /// </summary>
        private const string Grid = "Time series (grid)";
        private const string Mesh = "Time series (mesh)";

        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly MainForm _form;
        /// <summary>
        /// These three are set by Open and stay null until it runs.
        /// </summary>
        private EditorBase _editor;
        private EditorGrid _grid;
        private DataGridView _view;

        public TimeSeriesEditorTests()
        {
            _form = new MainForm(_container, new FloodingManager(_container));
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>Shows the tab; the outputs of its list, read when called.</summary>
        private Func<IResult2DTimeSeries[]> Open(string tab)
        {
            _editor = UI.Tab<EditorBase>(_form, tab);
            _grid = UI.Find<EditorGrid>(_editor, "editorGrid");
            _view = UI.Find<DataGridView>(_grid, "dataGridView");
            // Any title other than Grid reads the mesh list, cast to the common interface.
            if (tab == Grid)
                return () => _container.M21Container.ResultSpec.Result2DTimeSeriesList.ToArray();
            return () => _container.M21FMContainer.ResultSpec.Result2DTimeSeriesList.ToArray<IResult2DTimeSeries>();
        }

        /// <summary>
        /// Takes the grid to click on, so the same helper adds outputs to editorGrid or locations
        /// to locationGrid.
        /// </summary>
        private void Add(EditorGrid grid, int count)
        {
            for (int i = 0; i < count; i++)
                UI.Click(grid, "toolStrip", "tsBtnAdd");
        }

        private void Select(int row)
        {
            _view.CurrentCell = _view["Name", row];
            Application.DoEvents();
        }

        [Theory]
        [InlineData(Grid)]
        [InlineData(Mesh)]
        public void AddDeleteAndMoveRows(string tab)
        {
            var list = Open(tab);
            Add(_grid, 3);
            Assert.Equal(3, _view.RowCount);

            // Moving row 2 up swaps it with row 1, so 1, 2, 3 becomes 1, 3, 2. Deleting row 0 then
            // leaves 3, 2, with "Time series 3" shown in the box.
            Select(2);
            UI.Click(_grid, "toolStrip", "tsBtnUp");
            Assert.Equal(new[] { "Time series 1", "Time series 3", "Time series 2" }, list().Select(o => o.Name));
            Assert.Equal("Time series 3", _view["Name", 1].Value);

            Select(0);
            UI.Click(_grid, "toolStrip", "tsBtnDelete");
            Assert.Equal(new[] { "Time series 3", "Time series 2" }, list().Select(o => o.Name));
            Assert.Equal(2, _view.RowCount);
            Assert.Equal("Time series 3", UI.Find<TextBox>(_editor, "txtID").Text);
        }

        [Theory]
        [InlineData(Grid)]
        [InlineData(Mesh)]
        public void EditInTheGridAndTheBoxes(string tab)
        {
            var list = Open(tab);
            Add(_grid, 2);

            // Row 0 gets a frequency and a period through its cells; renaming it to "Time series
            // 2" is refused as a duplicate, and "Gauge" is accepted.
            Assert.True(UI.EditCell(_view, 0, "Frequency", "3"));
            Assert.True(UI.EditCell(_view, 0, "Period", "User-defined period"));
            Assert.False(UI.EditCell(_view, 0, "Name", "Time series 2"));
            _view.CancelEdit();
            Assert.True(UI.EditCell(_view, 0, "Name", "Gauge"));
            Select(1);
            var txtID = UI.Find<TextBox>(_editor, "txtID");
            txtID.Text = "Bridge";
            Assert.True(UI.Leave(txtID));
            // Index 1 of the period box, set with row 1 current, gives row 1 the user-defined
            // period, so both outputs now have it and the start picker is enabled.
            UI.Find<EditorComboBox>(_editor, "cboPeriod").SetValueCascaded(1);

            Assert.Equal(new[] { "Gauge", "Bridge" }, list().Select(o => o.Name));
            Assert.Equal(3, list()[0].Frequency);
            Assert.All(list(), o => Assert.Equal(PeriodType.UserDefined, o.Period));
            Assert.Equal("Bridge", _view["Name", 1].Value);
            Assert.Equal("User-defined period", _view["Period", 1].FormattedValue);
            Assert.True(UI.Find<DateTimePicker>(_editor, "dateTimeStart").Enabled);
        }

        [Theory]
        [InlineData(Grid, "chk_water_level", 4)]
        [InlineData(Mesh, "chkCfl", 17)]
        public void OutputItems(string tab, string box, int item)
        {
            var list = Open(tab);
            Add(_grid, 2);
            var check = UI.Find<CheckBox>(_editor, box);

            // Checking the box for row 1 gives that output the one item; the box then follows the
            // current row as it moves to 0 and back.
            Select(1);
            check.Checked = true;
            Assert.Equal(new[] { item }, list()[1].ItemTypes);
            Select(0);
            Assert.False(check.Checked);
            Select(1);
            Assert.True(check.Checked);
        }

        [Theory]
        [InlineData(Grid)]
        [InlineData(Mesh)]
        public void StartAndEndAreLockedForTheWholeSimulation(string tab)
        {
            var list = Open(tab);
            Add(_grid, 2);
            // Only output 0 is changed, directly on the model; Refresh repaints the grid so its
            // cell styles can be checked.
            list()[0].Period = PeriodType.UserDefined;
            _view.Refresh();

            // Row 1, with the default period, has a read-only start and a DarkGray end, and row 0
            // has neither.
            Assert.True(_view["StartTime", 1].ReadOnly);
            Assert.Equal(Color.DarkGray, _view["EndTime", 1].Style.BackColor);
            Assert.NotEqual(Color.DarkGray, _view["EndTime", 0].Style.BackColor);
            Assert.True(UI.Find<DateTimePicker>(_editor, "dateTimeStart").Enabled);
            // Selecting row 1 disables the start picker.
            Select(1);
            Assert.False(UI.Find<DateTimePicker>(_editor, "dateTimeStart").Enabled);

            // Row 0 accepts a start typed as a date only, which is stored as midnight.
            Assert.True(UI.EditCell(_view, 0, "StartTime", "2020-01-01"));
            Assert.Equal(new DateTime(2020, 1, 1), list()[0].StartTime);
        }

        [Theory]
        [InlineData(Grid)]
        [InlineData(Mesh)]
        public void LocationsOfTheCurrentRow(string tab)
        {
            var list = Open(tab);
            Add(_grid, 2);
            // A second EditorGrid that lists the locations of the current output; the two
            // locations are added while row 1 is current.
            var locations = UI.Find<EditorGrid>(_editor, "locationGrid");
            var view = UI.Find<DataGridView>(locations, "dataGridView");
            Select(1);
            Add(locations, 2);

            Assert.True(UI.EditCell(view, 0, "X", "5"));
            Assert.False(UI.EditCell(view, 0, "Y", "abc"));
            view.CancelEdit();
            view.CurrentCell = view["X", 1];
            UI.Click(locations, "toolStrip", "tsBtnDelete");

            // After row 1 is deleted, pasting two lines at X of row 0 writes (7, 8) over the first
            // location, replacing the 5, and adds (9, 10) as a second one.
            Clipboard.SetText("7\t8\r\n9\t10");
            view.ClearSelection();
            view.CurrentCell = view["X", 0];
            UI.CtrlKey(view, Keys.V);

            // Output 0 never had locations, and selecting it leaves the location grid empty.
            Assert.Empty(list()[0].LocationList);
            Assert.Equal(new double[] { 7, 9 }, list()[1].LocationList.Select(l => l.X));
            Assert.Equal(new double[] { 8, 10 }, list()[1].LocationList.Select(l => l.Y));
            Select(0);
            Assert.Equal(0, view.RowCount);
        }
    }
}
