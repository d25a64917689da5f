/*
 * Drives the main window through the UI helper to check that discharges can be added, renamed,
 * given a file, period, frequency and coordinates, copied, pasted and moved from either discharge
 * tab. The constructor builds a data container and a form over it, shows the form, selects the
 * "Result discharge" tab and looks up both tab pages and the result tab's grid. Each test then
 * edits through toolbar buttons, text boxes, pickers or grid cells, and asserts both on the
 * container's discharge list and on the controls that show it. xUnit builds a fresh instance for
 * every fact, so each test starts from an empty list and a new form, which Dispose closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The two discharge tabs of the main window, on the flexible-mesh discharge list.
    /// </summary>
    public class DischargeTests : IDisposable
    {
        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly ISimpleList<IResult2DFMDischarge> _list;
        private readonly MainForm _form;
        private readonly TabPage _control;
        private readonly TabPage _editor;
        private readonly DataGridView _dgv;

        public DischargeTests()
        {
            // The list is read straight from the container so that the tests can check what the
            // controls wrote into the model, independently of what the grids display.
            _list = _container.M21FMContainer.ResultSpec.Result2DDischargeList;
            _form = new MainForm(_container, new FloodingManager(_container));
            _form.Show();
            // The result tab is selected before its controls are looked up; the editor tab is only
            // brought forward later, by ShowEditor.
            UI.Tab<Control>(_form, "Result discharge");
            _control = UI.Find<TabPage>(_form, "Result discharge");
            _editor = UI.Find<TabPage>(_form, "Discharge");
            _dgv = UI.Find<DataGridView>(_control, "dgv");
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T In<T>(TabPage tab, string name) where T : Control
        {
            return UI.Find<T>(tab, name);
        }

        /// <summary>
        /// Clicks the result tab's add button once per count; the tests expect new discharges to be
        /// named "Discharge 1", "Discharge 2" and so on, in the order added.
        /// </summary>
        private void Add(int count)
        {
            for (int i = 0; i < count; i++)
                UI.Click(_control, "toolStrip", "toolStripButtonAdd");
        }

        private DataGridView ShowEditor()
        {
            // Switches the tab control to the editor page and lets pending window messages run, so
            // the page has reacted to being shown before its grid is fetched.
            UI.Find<TabControl>(_form, "tabControl").SelectedTab = _editor;
            Application.DoEvents();
            return In<DataGridView>(_editor, "dataGridView");
        }

        /// <summary>
        /// Takes a snapshot of the discharge names in list order, which the tests compare against
        /// the rows of either grid.
        /// </summary>
        private string[] Names()
        {
            return _list.Select(d => d.Name).ToArray();
        }

        [Fact]
        public void AddAndDeleteDischargeLines()
        {
            // Each new discharge gets two locations, "From" and "To", and the last one added is
            // the one the detail boxes show.
            Add(3);
            Assert.Equal(new[] { "Discharge 1", "Discharge 2", "Discharge 3" }, Names());
            Assert.Equal(new[] { "From", "To" }, _list[2].LocationList.Select(l => l.Name));
            Assert.Equal("Discharge 3", In<TextBox>(_control, "txtID").Text);

            // Makes the second row, "Discharge 2", current before deleting, so the delete removes
            // it and leaves "Discharge 1" and "Discharge 3".
            _dgv.CurrentCell = _dgv["IDColumn", 1];
            UI.Click(_control, "toolStrip", "toolStripButtonDelete");

            Assert.Equal(new[] { "Discharge 1", "Discharge 3" }, Names());
            Assert.Equal(Names(), _dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["IDColumn"].Value));
            // Whichever row is current after the delete, the ID box must show that row's
            // discharge.
            Assert.Equal(_list[_dgv.CurrentRow.Index].Name, In<TextBox>(_control, "txtID").Text);
        }

        [Fact]
        public void RenameInTheIdBoxAndTheGridRefusesEmptyAndDuplicateNames()
        {
            Add(2);
            var txtID = In<TextBox>(_control, "txtID");
            // UI.Type returns false when the box refuses the text: here an empty name and the name
            // of the other discharge. "Upstream" is accepted and renames the second discharge,
            // which is current after the adds.
            Assert.False(UI.Type(txtID, ""));
            Assert.False(UI.Type(txtID, "Discharge 1"));
            Assert.True(UI.Type(txtID, "Upstream"));
            Assert.Equal("Upstream", _list[1].Name);
            Assert.Equal("Upstream", _dgv["IDColumn", 1].Value);

            // The grid refuses both a duplicate and a blank name in row 0. CancelEdit drops the
            // refused text so that the next edit starts clean.
            Assert.False(UI.EditCell(_dgv, 0, "IDColumn", "Upstream"));
            Assert.False(UI.EditCell(_dgv, 0, "IDColumn", " "));
            _dgv.CancelEdit();
            Assert.True(UI.EditCell(_dgv, 0, "IDColumn", "Downstream"));
            Assert.Equal(new[] { "Downstream", "Upstream" }, Names());
            // Editing row 0 in the grid makes it current, so the shared ID box now shows its new
            // name.
            Assert.Equal("Downstream", txtID.Text);
        }

        [Fact]
        public void BrowseSetsTheOutputFile()
        {
            Add(1);
            // A unique temporary path is used, and the file itself is never created by the test.
            string path = Path.Combine(Path.GetTempPath(), "discharge-" + Guid.NewGuid() + ".dfs2");

            // The Browse click runs inside UI.Answering, with UI.SaveAs(path) as the reply to the
            // dialog it opens. The chosen path must then reach the model, the grid cell and the
            // file-name box.
            UI.Answering(() => In<Button>(_control, "btnFilename").PerformClick(), UI.SaveAs(path));

            Assert.Equal(path, _list[0].FilePath);
            Assert.Equal(path, _dgv["FileNameColumn", 0].Value);
            Assert.Equal(path, In<TextBox>(_control, "txtFileName").Text);
        }

        [Fact]
        public void UserDefinedPeriodUnlocksStartAndEnd()
        {
            Add(1);
            var start = In<DateTimePicker>(_control, "dateTimeStart");
            var end = In<DateTimePicker>(_control, "dateTimeEnd");
            // In the default period the start picker is disabled and the grid's date cells are
            // read-only.
            Assert.False(start.Enabled);
            Assert.True(_dgv["StartColumn", 0].ReadOnly);

            // On this tab, combo index 1 maps to PeriodType.UserDefined, which the grid shows as
            // "User-defined period".
            In<ComboBox>(_control, "cboPeriod").SelectedIndex = 1;
            Assert.Equal(PeriodType.UserDefined, _list[0].Period);
            Assert.Equal("User-defined period", _dgv["PeriodColumn", 0].Value);
            Assert.True(start.Enabled);
            Assert.False(_dgv["EndColumn", 0].ReadOnly);

            // Setting a picker's Value is not enough on its own; raising OnLeave commits it to the
            // model. The grid then formats the start as "2020-01-02 03:04:05".
            start.Value = new DateTime(2020, 1, 2, 3, 4, 5);
            UI.Raise(start, "OnLeave", EventArgs.Empty);
            end.Value = new DateTime(2020, 1, 3);
            UI.Raise(end, "OnLeave", EventArgs.Empty);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), _list[0].StartTime);
            Assert.Equal(new DateTime(2020, 1, 3), _list[0].EndTime);
            Assert.Equal("2020-01-02 03:04:05", _dgv["StartColumn", 0].Value);
        }

        [Fact]
        public void FrequencyMustBeAnInteger()
        {
            Add(1);
            var txtFrequency = In<TextBox>(_control, "txtFrequency");
            // A blank and the non-integer "2.5" are refused and "6" is accepted. The grid likewise
            // refuses "x", and an accepted grid edit of 12 is written back into the text box as
            // "12".
            Assert.False(UI.Type(txtFrequency, " "));
            Assert.False(UI.Type(txtFrequency, "2.5"));
            Assert.True(UI.Type(txtFrequency, "6"));
            Assert.Equal(6, _list[0].Frequency);

            Assert.False(UI.EditCell(_dgv, 0, "FrequencyColumn", "x"));
            _dgv.CancelEdit();
            Assert.True(UI.EditCell(_dgv, 0, "FrequencyColumn", "12"));
            Assert.Equal(12, _list[0].Frequency);
            Assert.Equal("12", txtFrequency.Text);
        }

        [Fact]
        public void FromAndToCoordinatesMustBeNumbers()
        {
            Add(1);
            // The "From" box maps to LocationList[0] and the "To" box to LocationList[1]. Decimals
            // and negative numbers are accepted, letters are not.
            Assert.False(UI.Type(In<TextBox>(_control, "txtFromX"), "abc"));
            Assert.True(UI.Type(In<TextBox>(_control, "txtFromX"), "12.5"));
            Assert.True(UI.Type(In<TextBox>(_control, "txtToY"), "-3"));

            Assert.Equal(12.5, _list[0].LocationList[0].X);
            Assert.Equal(-3, _list[0].LocationList[1].Y);
        }

        [Fact]
        public void CopyARowAndPasteItTwiceOverTheFirstRow()
        {
            Add(1);
            In<ComboBox>(_control, "cboPeriod").SelectedIndex = 1;
            _list[0].FilePath = "a.dfs2";
            _list[0].Frequency = 3;
            _dgv.ClearSelection();
            _dgv.Rows[0].Selected = true;
            UI.CtrlKey(_dgv, Keys.C);
            // The row header's empty cell, then what the grid shows.
            string line = Clipboard.GetText().TrimEnd('\r', '\n');
            // The copied row begins with the ID followed by the file path, so a pasted line
            // carries those values in the same column order.
            Assert.StartsWith("\tDischarge 1\ta.dfs2\t", line);

            // Mono starts editing the current cell on Ctrl+V and hands it the key first.
            Clipboard.SetText(line.Replace("Discharge 1", "Upstream") + "\r\n" + line.Replace("Discharge 1", "Downstream"));
            // The two lines are the copied row with only the name changed, so every other value in
            // them matches the original discharge.
            _dgv.BeginEdit(true);
            _dgv.EditingControl.Text = Clipboard.GetText();
            // The first line overwrites row 0. After the paste, the grid must also have left edit
            // mode.
            UI.CtrlKey(_dgv, Keys.V);

            // The second line lands below the last row and appends a discharge for it.
            Assert.False(_dgv.IsCurrentCellInEditMode);
            Assert.Equal(new[] { "Upstream", "Downstream" }, Names());
            Assert.Equal("a.dfs2", _list[1].FilePath);
            Assert.Equal(PeriodType.UserDefined, _list[1].Period);
            Assert.Equal(3, _list[1].Frequency);
            Assert.Equal("Upstream", _dgv["IDColumn", 0].Value);
        }

        [Fact]
        public void EditorAddsDeletesAndMovesRows()
        {
            // The editor's add button adds to the same list, with the same numbering.
            var grid = ShowEditor();
            for (int i = 0; i < 3; i++)
                UI.Click(_editor, "toolStrip", "tsBtnAdd");
            Assert.Equal(new[] { "Discharge 1", "Discharge 2", "Discharge 3" }, Names());

            // Up on row 2 turns [1, 2, 3] into [1, 3, 2], and Down on row 0 then gives [3, 1, 2].
            // Deleting row 1 finally removes "Discharge 1", leaving [3, 2].
            grid.CurrentCell = grid["Name", 2];
            UI.Click(_editor, "toolStrip", "tsBtnUp");
            Assert.Equal(new[] { "Discharge 1", "Discharge 3", "Discharge 2" }, Names());
            grid.CurrentCell = grid["Name", 0];
            UI.Click(_editor, "toolStrip", "tsBtnDown");
            Assert.Equal(new[] { "Discharge 3", "Discharge 1", "Discharge 2" }, Names());
            grid.CurrentCell = grid["Name", 1];
            UI.Click(_editor, "toolStrip", "tsBtnDelete");

            Assert.Equal(new[] { "Discharge 3", "Discharge 2" }, Names());
            Assert.Equal(Names(), Enumerable.Range(0, grid.RowCount).Select(r => (string)grid["Name", r].Value));
            // Both grids must list the same names in the same order after moves made from the
            // editor.
            Assert.Equal(Names(), _dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["IDColumn"].Value));
        }

        [Fact]
        public void EditorEditsInTheGridAndTheBoxes()
        {
            var grid = ShowEditor();
            UI.Click(_editor, "toolStrip", "tsBtnAdd");

            // In the editor grid, "LocationList_X1" is the X of the second location,
            // LocationList[1].X.
            Assert.True(UI.EditCell(grid, 0, "Name", "Upstream"));
            Assert.True(UI.EditCell(grid, 0, "LocationList_X1", "7.5"));
            // The period cell is edited by its display text. Its return value is not checked; the
            // formatted value is checked instead.
            UI.EditCell(grid, 0, "Period", "User-defined period");
            Assert.Equal("User-defined period", grid["Period", 0].FormattedValue);
            Assert.False(UI.EditCell(grid, 0, "Frequency", "x"));
            grid.CancelEdit();
            Assert.True(UI.Type(In<TextBox>(_editor, "txtFromY"), "4"));
            Assert.True(UI.Type(In<TextBox>(_editor, "txtFrequency"), "5"));

            var discharge = _list[0];
            Assert.Equal("Upstream", discharge.Name);
            Assert.Equal(7.5, discharge.LocationList[1].X);
            Assert.Equal(4, discharge.LocationList[0].Y);
            Assert.Equal(PeriodType.UserDefined, discharge.Period);
            Assert.Equal(5, discharge.Frequency);
            // The editor grid's frequency cell holds the integer 5, not text.
            Assert.Equal(5, grid["Frequency", 0].Value);
            Assert.Equal("Upstream", In<TextBox>(_editor, "txtID").Text);
        }

        [Fact]
        public void EditorDateBoxesAreEnabledOnlyForTheIntervalPeriod()
        {
            ShowEditor();
            UI.Click(_editor, "toolStrip", "tsBtnAdd");
            var cboPeriod = In<ComboBox>(_editor, "cboPeriod");
            var start = In<DateTimePicker>(_editor, "dateTimeStart");
            // Index 1 in this combo is PeriodType.Interval, unlike the result tab, where index 1
            // is UserDefined.
            Assert.False(start.Enabled);

            // A pick of the user's: Mono tells the index change before the commit.
            cboPeriod.SelectedIndex = 1;
            // The commit event is raised by hand after the index change, so the editor handles it
            // the way it would handle a user's pick.
            UI.Raise(cboPeriod, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(PeriodType.Interval, _list[0].Period);
            Assert.True(start.Enabled);
            Assert.True(In<DateTimePicker>(_editor, "dateTimeEnd").Enabled);

            // Changing the model directly must also disable the pickers, without any combo event
            // being raised.
            _list[0].Period = PeriodType.WholeSimulation;
            Assert.False(start.Enabled);
        }

        [Fact]
        public void ChangesInOneTabShowInTheOther()
        {
            Add(2);
            var grid = ShowEditor();

            // Both discharges were added from the result tab, so its boxes show the second one.
            // Its "To" X of 8 appears in the editor grid's row 1 as the double 8.0.
            Assert.True(UI.Type(In<TextBox>(_control, "txtToX"), "8"));
            Assert.Equal(8.0, grid["LocationList_X1", 1].Value);
            // Editing row 0 in the editor makes "Discharge 1" the one shown on the result tab,
            // with the new "From" Y of "2".
            Assert.True(UI.EditCell(grid, 0, "LocationList_Y0", "2"));
            Assert.Equal("Discharge 1", In<TextBox>(_control, "txtID").Text);
            Assert.Equal("2", In<TextBox>(_control, "txtFromY").Text);

            grid.CurrentCell = grid["Name", 0];
            // Deleting row 0 from the editor leaves "Discharge 2" first in the result grid, and
            // its boxes show its earlier "To" X of "8".
            UI.Click(_editor, "toolStrip", "tsBtnDelete");
            Assert.Equal("Discharge 2", _dgv["IDColumn", 0].Value);
            Assert.Equal("Discharge 2", In<TextBox>(_control, "txtID").Text);
            Assert.Equal("8", In<TextBox>(_control, "txtToX").Text);
        }
    }
}
