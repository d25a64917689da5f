/*
 * Tests which row the grids of the main window act on after header clicks, column sorting, row
 * moves and date-picker edits. ClickHeader raises mouse down, up and click at the middle of a
 * header cell through UI.Raise, which stands in for a real click. The tests add rows through each
 * tab's tool strip, then check both the grid and the ResultSpec lists in the shared container, so
 * that a header click, a sort attempt or a move lands on the right item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// Which row the grids of the main window act on: a clicked row header, a sorted column, a
    /// moved row and the date pickers of the row shown.
    /// </summary>
    public class GridRowTests : MainWindowTest
    {
        /// <summary>Clicks a header of the grid: a row's (column -1) or a column's (row -1).</summary>
        private static void ClickHeader(DataGridView grid, int column, int row)
        {
            // With a -1 index the rectangle is that of a row or column header; the point is the
            // middle of that cell.
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            UI.Raise(grid, "OnMouseDown", click);
            UI.Raise(grid, "OnMouseUp", click);
            UI.Raise(grid, "OnMouseClick", click);
        }

        [Fact]
        public void ARowHeaderClickMakesThatRowCurrent()
        {
            var control = UI.Tab<Control>(_form, "Result time series");
            var outputs = UI.Find<DataGridView>(control, "dgv");
            var locations = UI.Find<DataGridView>(control, "dgvLocation");
            for (int i = 0; i < 3; i++)
                UI.Click(control, "toolStripTS", "toolStripButtonAdd");
            var list = _container.M21Container.ResultSpec.Result2DTimeSeriesList;

            // After three adds, clicking the first row header makes the panel show that row's Id.
            ClickHeader(outputs, -1, 0);
            Assert.Equal("Time series 1", UI.Find<TextBox>(control, "txtID").Text);
            UI.Click(control, "toolStripLocation", "toolStripButtonLocationAdd");
            UI.Click(control, "toolStripLocation", "toolStripButtonLocationAdd");
            string second = list[0].LocationList[1].Id;
            // A header click on the first location row makes the delete button remove that one and
            // keep the second.
            ClickHeader(locations, -1, 0);
            UI.Click(control, "toolStripLocation", "toolStripButtonLocationDelete");
            Assert.Equal(second, list[0].LocationList.Single().Id);

            // Clicking row 1's header and deleting removes "Time series 2" rather than whatever
            // row was current before.
            ClickHeader(outputs, -1, 1);
            UI.Click(control, "toolStripTS", "toolStripButtonDelete");
            Assert.Equal(new[] { "Time series 1", "Time series 3" }, list.Select(o => o.Name));
        }

        [Theory]
        [InlineData("Result maps", "toolStrip", "toolStripBtnAdd", "IdColumn")]
        [InlineData("Result time series", "toolStripTS", "toolStripButtonAdd", "TSIdColumn")]
        [InlineData("Result discharge", "toolStrip", "toolStripButtonAdd", "IDColumn")]
        public void AColumnHeaderClickKeepsTheRowsInListOrder(string tab, string toolStrip, string add, string name)
        {
            var control = UI.Tab<Control>(_form, tab);
            var grid = UI.Find<DataGridView>(control, "dgv");
            for (int i = 0; i < 3; i++)
                UI.Click(control, toolStrip, add);
            var names = Enumerable.Range(0, 3).Select(row => grid[name, row].Value).ToList();

            foreach (var column in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
            {
                // Two clicks on each visible header would give ascending and then descending order
                // in a sortable grid; SortedColumn stays null and the rows keep their list order.
                ClickHeader(grid, column.Index, -1);
                ClickHeader(grid, column.Index, -1);
                Assert.Null(grid.SortedColumn);
            }
            Assert.Equal(names, Enumerable.Range(0, 3).Select(row => grid[name, row].Value));
        }

        [Fact]
        public void AMovedRowIsRedrawnAndStaysCurrent()
        {
            var editor = UI.Tab<Control>(_form, "Time series (grid)");
            UI.Click(UI.Find<EditorGrid>(editor, "editorGrid"), "toolStrip", "tsBtnAdd");
            var grid = UI.Find<EditorGrid>(editor, "locationGrid");
            var view = UI.Find<DataGridView>(grid, "dataGridView");
            for (int i = 0; i < 3; i++)
                UI.Click(grid, "toolStrip", "tsBtnAdd");
            var locations = _container.M21Container.ResultSpec.Result2DTimeSeriesList[0].LocationList;
            // X is set to 1, 2 and 3 so the order of the rows can be read back after the moves.
            for (int i = 0; i < 3; i++)
                UI.EditCell(view, i, "X", (i + 1).ToString());

            // Moving the last row up twice takes it to the top: 1, 2, 3 becomes 3, 1, 2 in both
            // the list and the grid, and the current row follows it to row 0.
            view.CurrentCell = view["X", 2];
            UI.Click(grid, "toolStrip", "tsBtnUp");
            UI.Click(grid, "toolStrip", "tsBtnUp");

            Assert.Equal(new double[] { 3, 1, 2 }, locations.Select(l => l.X));
            Assert.Equal(new object[] { 3.0, 1.0, 2.0 }, Enumerable.Range(0, 3).Select(row => view["X", row].Value));
            Assert.Equal(0, view.CurrentCellAddress.Y);
        }

        [Theory]
        [InlineData("Result time series", "toolStripTS", "toolStripButtonAdd", "TSIdColumn", "TSPeriodColumn")]
        [InlineData("Result discharge", "toolStrip", "toolStripButtonAdd", "IDColumn", "PeriodColumn")]
        [InlineData("Result maps", "toolStrip", "toolStripBtnAdd", "IdColumn", "PeriodColumn")]
        public void TheDatePickersHoldTheShownRowsDates(string tab, string toolStrip, string add, string name, string period)
        {
            var control = UI.Tab<Control>(_form, tab);
            var grid = UI.Find<DataGridView>(control, "dgv");
            var start = UI.Find<DateTimePicker>(control, "dateTimeStart");
            var outputs = tab == "Result discharge" ? _container.M21FMContainer.ResultSpec.Result2DDischargeList.Cast<Result2DOutput>()
                : tab == "Result maps" ? _container.M21Container.ResultSpec.Result2DMapList.Cast<Result2DOutput>()
                : _container.M21Container.ResultSpec.Result2DTimeSeriesList.Cast<Result2DOutput>();
            UI.Click(control, toolStrip, add);
            var first = new DateTime(2020, 1, 1);
            // The first output's start is set in the model directly; the second output, current
            // after its add, then gets another period and a start of 4 January through the panel.
            outputs.First().StartTime = first;
            UI.Click(control, toolStrip, add);
            UI.Find<ComboBox>(control, "cboPeriod").SelectedIndex = 1;
            start.Value = new DateTime(2020, 1, 4);
            UI.Leave(start);

            // Going back to row 0 must load its own start date into the picker, disabled while
            // that row's period is not user-defined.
            grid.CurrentCell = grid[name, 0];
            Application.DoEvents();
            Assert.Equal(first, start.Value);
            Assert.False(start.Enabled);
            UI.EditCell(grid, 0, period, "User-defined period");
            Assert.True(start.Enabled);
            // Leaving the now enabled picker must not store the second row's 4 January into row 0.
            UI.Leave(start);
            Assert.Equal(first, outputs.First().StartTime);
        }
    }
}
