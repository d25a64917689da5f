/*
 * Drives the "Result time series" tab of a MainForm built over a fresh FloodingDataContainer. It
 * adds outputs with the toolbar, types into boxes and grid cells, pastes blocks and answers
 * dialogs, then checks that the model list, the dgv rows and the detail boxes agree. Outputs reads
 * whichever container list Domain2DType picks at the moment it is read, so each theory exercises
 * both lists through the same control. Some tests change things in the other editor tabs and check
 * that this control follows when its tab is selected again. xUnit creates a new instance for each
 * test, so each test gets its own form and container, and Dispose releases the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Result time series" tab of the main window, on the grid model (1) and the mesh (4).
    /// </summary>
    public class TimeSeriesControlTests : IDisposable
    {
        /// <summary>
        /// Shared by the form, its manager and Outputs, so the control's edits and the asserts see
        /// the same lists.
        /// </summary>
        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly MainForm _form;
        private readonly Result2DTimeSeriesControl _control;
        private readonly DataGridView _dgv;

        public TimeSeriesControlTests()
        {
            // The form is shown before any lookup; Tab selects the tab and returns its first
            // control, and dgv is searched for inside that control.
            _form = new MainForm(_container, new FloodingManager(_container));
            _form.Show();
            _control = UI.Tab<Result2DTimeSeriesControl>(_form, "Result time series");
            _dgv = UI.Find<DataGridView>(_control, "dgv");
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Read anew on each use: 4 reads the mesh container's list, cast to the common interface,
        /// and any other value reads the grid container's list. After Add(1, 1) followed by Add(4,
        /// 1), Outputs therefore holds only the one mesh output.
        /// </summary>
        private IResult2DTimeSeries[] Outputs
        {
            get
            {
                return _container.Domain2DType == 4
                    ? _container.M21FMContainer.ResultSpec.Result2DTimeSeriesList.ToArray<IResult2DTimeSeries>()
                    : _container.M21Container.ResultSpec.Result2DTimeSeriesList.ToArray();
            }
        }

        private T Find<T>(string name) where T : Control
        {
            return UI.Find<T>(_control, name);
        }

        /// <summary>
        /// The domain is set before the clicks, so the control adds to that domain's list; each
        /// click adds one output named after its position, "Time series 1", "Time series 2" and so
        /// on.
        /// </summary>
        private void Add(int domain, int count)
        {
            _container.Domain2DType = domain;
            for (int i = 0; i < count; i++)
                UI.Click(_control, "toolStripTS", "toolStripButtonAdd");
        }

        /// <summary>Types into the box and leaves it; false when the box refused the text.</summary>
        private bool Type(string box, string text)
        {
            Find<TextBox>(box).Text = text;
            return UI.Leave(Find<TextBox>(box));
        }

        /// <summary>
        /// Moving the current cell is how these tests change the current output; DoEvents lets
        /// pending messages be handled before the boxes are read.
        /// </summary>
        private void Select(int row)
        {
            _dgv.CurrentCell = _dgv["TSIdColumn", row];
            Application.DoEvents();
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void AddAndDeleteOutputs(int domain)
        {
            // Two adds give "Time series 1" and "Time series 2", and the box shows the second one,
            // the one added last.
            Add(domain, 2);
            Assert.Equal(2, _dgv.RowCount);
            Assert.Equal("Time series 2", Find<TextBox>("txtID").Text);

            Select(0);
            // After row 0 is deleted, the remaining output must be the only row and must also fill
            // the box.
            UI.Click(_control, "toolStripTS", "toolStripButtonDelete");

            Assert.Equal("Time series 2", Outputs.Single().Name);
            Assert.Equal(1, _dgv.RowCount);
            Assert.Equal("Time series 2", _dgv["TSIdColumn", 0].Value);
            Assert.Equal("Time series 2", Find<TextBox>("txtID").Text);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void RenameInTheBoxOrTheGridRefusesEmptyAndDuplicateIds(int domain)
        {
            Add(domain, 2);

            // An empty Id and the Id held by the other output are both refused, so Type returns
            // false; "Gauge" is accepted for the current output, which is row 1.
            Assert.False(Type("txtID", ""));
            Assert.False(Type("txtID", "Time series 1"));
            Assert.True(Type("txtID", "Gauge"));
            Assert.Equal("Gauge", Outputs[1].Name);
            Assert.Equal("Gauge", _dgv["TSIdColumn", 1].Value);

            // The grid applies the same rules: a blank Id and a duplicate of "Gauge" make EndEdit
            // return false. CancelEdit discards the refused text so that the next EditCell starts
            // from a committed cell.
            Assert.False(UI.EditCell(_dgv, 0, "TSIdColumn", " "));
            _dgv.CancelEdit();
            Assert.False(UI.EditCell(_dgv, 0, "TSIdColumn", "Gauge"));
            _dgv.CancelEdit();
            Assert.True(UI.EditCell(_dgv, 0, "TSIdColumn", "Bridge"));
            Assert.Equal(new[] { "Bridge", "Gauge" }, Outputs.Select(o => o.Name));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void BrowseSetsTheOutputFile(int domain)
        {
            Add(domain, 1);

            // Answering clicks Browse while a timer fills the save dialog with the path and
            // presses Save. The path must then reach the output, the file box and the file name
            // column.
            UI.Answering(() => Find<Button>("btnFilename").PerformClick(), UI.SaveAs("/tmp/gauges.dfs0"));

            Assert.Equal("/tmp/gauges.dfs0", Outputs[0].FilePath);
            Assert.Equal("/tmp/gauges.dfs0", Find<TextBox>("txtFileName").Text);
            Assert.Equal("/tmp/gauges.dfs0", _dgv["TSFileNameColumn", 0].Value);
        }

        [Fact]
        public void InterpolationAndTreatmentShowAgainAfterTheGridModel()
        {
            // With the grid model these controls are hidden; after a mesh output is added they
            // show again.
            Add(1, 1);
            Assert.False(Find<ComboBox>("cboType").Visible);
            Assert.False(_dgv.Columns["TSTreatmentColumn"].Visible);

            Add(4, 1);
            Assert.True(Find<ComboBox>("cboType").Visible);
            Assert.True(_dgv.Columns["TSTreatmentColumn"].Visible);
            // Index 1 of each combo gives the values asserted below: InterpolatedValues and
            // AllElements.
            Find<ComboBox>("cboType").SelectedIndex = 1;
            Find<ComboBox>("cboTreatment").SelectedIndex = 1;

            // Read from the mesh list, which holds the one output the combos changed.
            var output = _container.M21FMContainer.ResultSpec.Result2DTimeSeriesList[0];
            Assert.Equal(InterpolationOption.InterpolatedValues, output.InterpolationOption);
            Assert.Equal(FloodDryTreatment.AllElements, output.FloodDryTreatment);
            Assert.Equal("All elements", _dgv["TSTreatmentColumn", 0].Value);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void PeriodWithStartAndEnd(int domain)
        {
            Add(domain, 2);
            var start = Find<DateTimePicker>("dateTimeStart");
            var end = Find<DateTimePicker>("dateTimeEnd");
            // With the default period, the start picker is disabled and the start cell of row 1 is
            // read-only.
            Assert.False(start.Enabled);
            Assert.True(_dgv["TSStartColumn", 1].ReadOnly);

            // Index 1 gives only the current output, row 1, the user-defined period. Row 0 keeps
            // its period, so its start cell stays LightGray while row 1's has no back color set.
            Find<ComboBox>("cboPeriod").SelectedIndex = 1;
            Assert.True(start.Enabled);
            Assert.False(_dgv["TSStartColumn", 1].ReadOnly);
            Assert.Equal(Color.LightGray, _dgv["TSStartColumn", 0].Style.BackColor);
            Assert.Equal(Color.Empty, _dgv["TSStartColumn", 1].Style.BackColor);
            start.Value = new DateTime(2020, 1, 2, 3, 4, 5);
            // Leave commits the picker's value to the output, as moving focus away would. The row
            // then shows the start formatted as "2020-01-02 03:04:05".
            UI.Leave(start);
            end.Value = new DateTime(2020, 2, 1);
            UI.Leave(end);

            Assert.Equal(PeriodType.UserDefined, Outputs[1].Period);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Outputs[1].StartTime);
            Assert.Equal(new DateTime(2020, 2, 1), Outputs[1].EndTime);
            Assert.Equal("User-defined period", _dgv["TSPeriodColumn", 1].Value);
            Assert.Equal("2020-01-02 03:04:05", _dgv["TSStartColumn", 1].Value);
        }

        [Fact]
        public void StartAndEndOfAUserDefinedRowAreTypedInTheGrid()
        {
            Add(1, 2);
            Find<ComboBox>("cboPeriod").SelectedIndex = 1;

            // The end typed into row 1's cell is parsed to 2021-03-04 05:06:07, and the end picker
            // of that current output shows the same value. Row 0 still has the default period, so
            // BeginEdit on its start cell is refused and returns false.
            Assert.True(UI.EditCell(_dgv, 1, "TSEndColumn", "2021-03-04 05:06:07"));
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), Outputs[1].EndTime);
            Assert.Equal(Outputs[1].EndTime, Find<DateTimePicker>("dateTimeEnd").Value);
            _dgv.CurrentCell = _dgv["TSStartColumn", 0];
            Assert.False(_dgv.BeginEdit(true));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void FrequencyRefusesEmptyAndNonIntegers(int domain)
        {
            Add(domain, 1);

            // Only integer text is accepted: whitespace and "2.5" are refused, and "6" is stored
            // as 6. In the grid, "x" is refused, while "12" is stored and echoed back into the
            // box.
            Assert.False(Type("txtFrequency", " "));
            Assert.False(Type("txtFrequency", "2.5"));
            Assert.True(Type("txtFrequency", "6"));
            Assert.Equal(6, Outputs[0].Frequency);

            Assert.False(UI.EditCell(_dgv, 0, "TSFrequencyColumn", "x"));
            _dgv.CancelEdit();
            Assert.True(UI.EditCell(_dgv, 0, "TSFrequencyColumn", "12"));
            Assert.Equal(12, Outputs[0].Frequency);
            Assert.Equal("12", Find<TextBox>("txtFrequency").Text);
        }

        /// <summary>
        /// Each domain has its own check box: toggling chk_water_level on the grid model gives the
        /// items {4}, and toggling chkU on the mesh gives {1, 5}.
        /// </summary>
        [Theory]
        [InlineData(1, "chk_water_level", new[] { 4 })]
        [InlineData(4, "chkU", new[] { 1, 5 })]
        public void OutputItems(int domain, string box, int[] items)
        {
            Add(domain, 2);
            var check = Find<CheckBox>(box);
            // Whatever state the box starts in, toggling it changes only the current output, row
            // 1. Selecting row 0 must bring back the box's earlier state and show that row 0 does
            // not have the same items.
            bool shown = check.Checked;
            check.Checked = !shown;
            Assert.Equal(items, Outputs[1].ItemTypes);

            Select(0);
            Assert.Equal(shown, check.Checked);
            Assert.NotEqual(items, Outputs[0].ItemTypes);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void LocationsAddDeleteAndEditRefusingNonNumbers(int domain)
        {
            Add(domain, 1);
            var grid = Find<DataGridView>("dgvLocation");
            // Two clicks add two locations to the only output, which is the current one.
            UI.Click(_control, "toolStripLocation", "toolStripButtonLocationAdd");
            UI.Click(_control, "toolStripLocation", "toolStripButtonLocationAdd");

            Assert.True(UI.EditCell(grid, 1, "LocXColumn", "12.5"));
            Assert.True(UI.EditCell(grid, 1, "LocYColumn", "-3"));
            // "abc" is not a number and is refused; CancelEdit discards it before row 0 is
            // deleted.
            Assert.False(UI.EditCell(grid, 1, "LocYColumn", "abc"));
            grid.CancelEdit();

            // Deleting row 0 leaves the edited location, (12.5, -3), as the only one.
            grid.CurrentCell = grid["LocXColumn", 0];
            UI.Click(_control, "toolStripLocation", "toolStripButtonLocationDelete");

            var location = Outputs[0].LocationList.Single();
            Assert.Equal(12.5, location.X);
            Assert.Equal(-3, location.Y);
            Assert.Equal(1, grid.RowCount);
        }

        [Fact]
        public void AfterALocationEditCancelledWithEscapeThePanelFollowsTheOutput()
        {
            Add(1, 2);
            Select(0);
            var grid = Find<DataGridView>("dgvLocation");
            UI.Click(_control, "toolStripLocation", "toolStripButtonLocationAdd");
            // As Mono's Escape: the edit is cancelled without CellEndEdit.
            grid.CurrentCell = grid["LocXColumn", 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "abc";
            grid.CancelEdit();

            // Even after that cancelled edit, selecting row 1 must refresh the box to its Id and
            // show its location list, which is empty.
            Select(1);
            Assert.Equal("Time series 2", Find<TextBox>("txtID").Text);
            Assert.Equal(0, grid.RowCount);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void CopyAndPasteRows(int domain)
        {
            Add(domain, 2);
            // Set directly on the model, so that the copied row carries a path and a frequency as
            // well as its Id.
            Outputs[0].FilePath = "c:\\a.dfs0";
            Outputs[0].Frequency = 3;
            _dgv.ClearSelection();
            _dgv.Rows[0].Selected = true;
            // Ctrl+C with the whole of row 0 selected copies all of that row's cells.
            UI.CtrlKey(_dgv, Keys.C);

            _dgv.ClearSelection();
            _dgv.Rows[1].Selected = true;
            // The taken Id is refused with a warning.
            UI.Answering(() => UI.CtrlKey(_dgv, Keys.V), box => box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick());
            // After No is answered, row 1 keeps "Time series 2", but the path and frequency from
            // row 0 still land on it.
            Assert.Equal(new[] { "Time series 1", "Time series 2" }, Outputs.Select(o => o.Name));
            Assert.Equal("c:\\a.dfs0", Outputs[1].FilePath);
            Assert.Equal(3, Outputs[1].Frequency);

            // A block longer than the grid adds outputs.
            Clipboard.SetText("A\tc:\\b.dfs0\r\nB\tc:\\c.dfs0\r\n");
            _dgv.ClearSelection();
            // The paste starts at row 1's Id cell. Its first line renames row 1 to A with file b;
            // the second line falls past the last row, so it adds a third output, B, with file c.
            _dgv["TSIdColumn", 1].Selected = true;
            UI.CtrlKey(_dgv, Keys.V);

            Assert.Equal(new[] { "Time series 1", "A", "B" }, Outputs.Select(o => o.Name));
            Assert.Equal("c:\\c.dfs0", Outputs[2].FilePath);
            Assert.Equal("c:\\c.dfs0", _dgv["TSFileNameColumn", 2].Value);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void AnOutputRemovedElsewhereLeavesItsRow(int domain)
        {
            // Three outputs with row 0 current; the current output is then removed from the model
            // itself rather than through the grid.
            Add(domain, 3);
            Select(0);

            var removed = Outputs[0];
            if (domain == 4)
                _container.M21FMContainer.ResultSpec.Result2DTimeSeriesList.Remove((IResult2DFMTimeSeries)removed);
            else
                _container.M21Container.ResultSpec.Result2DTimeSeriesList.Remove(removed);
            // Gives the control a pass of the message loop before the rows are read.
            Application.DoEvents();

            // Only the removed output's row disappears, and the box must show the Id of whichever
            // row is now current.
            Assert.Equal(new[] { "Time series 2", "Time series 3" }, Enumerable.Range(0, _dgv.RowCount).Select(i => _dgv["TSIdColumn", i].Value));
            Assert.Equal((string)_dgv.CurrentRow.Cells["TSIdColumn"].Value, Find<TextBox>("txtID").Text);
        }

        [Fact]
        public void AfterASwitchToTheMeshAGridOutputAddedElsewhereStaysOff()
        {
            // One grid output and then one mesh output, so the mesh is the current domain when the
            // grid editor adds another grid output.
            Add(1, 1);
            Add(4, 1);

            // The grid editor is found through its own tab and its add button clicked; selecting
            // this tab again must still show only the mesh output.
            UI.Click(UI.Find<Control>(UI.Tab<Control>(_form, "Time series (grid)"), "editorGrid"), "toolStrip", "tsBtnAdd");
            UI.Tab<Control>(_form, "Result time series");

            Assert.Equal(1, _dgv.RowCount);
            Assert.Equal("Time series 1", Find<TextBox>("txtID").Text);
        }

        [Fact]
        public void ALocationMovedInTheMeshEditorMovesHere()
        {
            // A mesh output with one location, whose X is edited to 42 in the mesh tab's location
            // grid; the change must show here once this tab is selected again.
            Add(4, 1);
            UI.Click(_control, "toolStripLocation", "toolStripButtonLocationAdd");

            var locations = UI.Find<Control>(UI.Tab<Control>(_form, "Time series (mesh)"), "locationGrid");
            Assert.True(UI.EditCell(UI.Find<DataGridView>(locations, "dataGridView"), 0, "X", "42"));
            UI.Tab<Control>(_form, "Result time series");

            Assert.Equal(42.0, Find<DataGridView>("dgvLocation")["LocXColumn", 0].Value);
        }

        [Fact]
        public void AnOutputMovedInTheGridEditorMovesHere()
        {
            // Moving row 1 up in the grid editor swaps the two outputs. Row 0 here must then be
            // bound to "Time series 2", so the 9 typed goes to index 0, while index 1 keeps the
            // default frequency 1.
            Add(1, 2);
            var grid = UI.Find<Control>(UI.Tab<Control>(_form, "Time series (grid)"), "editorGrid");
            var view = UI.Find<DataGridView>(grid, "dataGridView");
            view.CurrentCell = view["Name", 1];
            UI.Click(grid, "toolStrip", "tsBtnUp");
            UI.Tab<Control>(_form, "Result time series");

            Select(0);
            Assert.True(Type("txtFrequency", "9"));
            Assert.Equal("Time series 2", _dgv["TSIdColumn", 0].Value);
            Assert.Equal(9, Outputs[0].Frequency);
            Assert.Equal(1, Outputs[1].Frequency);
        }
    }
}
