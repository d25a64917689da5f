/*
 * Drives an EditorGrid over a fresh list of locations by clicking its toolbar buttons, editing
 * cells and sending Ctrl+C and Ctrl+V, then checks that the model and the shown view agree. The
 * constructor builds a new list, grid and shown form for each test, and Dispose closes the form.
 * Results are read from the model through _list and from the cells through Shown, so a failing
 * assertion tells which side fell out of step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The grid editor on a list of locations, as the maps editors use it.
    /// </summary>
    public class LocationGridTests : IDisposable
    {
        /// <summary>
        /// Tests write to this list directly to set up rows, and read it back to check the grid's
        /// edits.
        /// </summary>
        private readonly SimpleList<ILocation2D> _list = Location2D.NewList();
        private readonly EditorGrid _grid;
        private readonly DataGridView _view;
        private readonly Form _form;

        public LocationGridTests()
        {
            // The grid reaches _list only through the provider, which pairs it with a new, empty
            // container.
            _grid = new EditorGrid { DataProvider = new LocationGridDataProvider(new FloodingDataContainer(), _list) };
            _form = UI.Show(_grid);
            // The inner view is found by its control name, and it is where cell values, error
            // texts and the current cell are read and set.
            _view = UI.Find<DataGridView>(_grid, "dataGridView");
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Each press of the toolbar Add button appends one item to _list, so Add(2) gives two
        /// rows.
        /// </summary>
        private void Add(int count)
        {
            for (int i = 0; i < count; i++)
                UI.Click(_grid, "toolStrip", "tsBtnAdd");
        }

        /// <summary>
        /// The cast expects the column to hold a boxed double, so a cell holding anything else
        /// throws instead of comparing unequal.
        /// </summary>
        private double Shown(int row, string column)
        {
            return (double)_view[column, row].Value;
        }

        [Fact]
        public void AddAppendsARow()
        {
            Add(2);

            Assert.Equal(2, _list.Count);
            Assert.Equal(2, _view.RowCount);
            // New items get distinct ids and names, by the same naming rule that ModelTests checks
            // on NewList.
            Assert.NotEqual(_list[0].Id, _list[1].Id);
            Assert.NotEqual(_list[0].Name, _list[1].Name);
        }

        [Fact]
        public void EditXAndYAndRefuseANonNumber()
        {
            Add(1);

            // EditCell returns whether the grid took the text. The refused "abc" leaves Y at -3
            // and puts an error text on the cell.
            Assert.True(UI.EditCell(_view, 0, "X", "12.5"));
            Assert.True(UI.EditCell(_view, 0, "Y", "-3"));
            Assert.False(UI.EditCell(_view, 0, "Y", "abc"));

            Assert.Equal("The input value must be a floating number", _view["Y", 0].ErrorText);
            Assert.Equal(12.5, _list[0].X);
            Assert.Equal(-3, _list[0].Y);
        }

        [Fact]
        public void DeleteShowsTheRemainingRows()
        {
            Add(3);
            // The X values 1, 2 and 3 label the rows, so deletes and moves can be followed by
            // value.
            for (int i = 0; i < 3; i++)
                _list[i].X = i + 1;
            Assert.Equal(1, Shown(0, "X"));

            // Delete acts on the row of the current cell. Here that is row 0, so X=1 goes and 2
            // and 3 move up to rows 0 and 1.
            _view.CurrentCell = _view["X", 0];
            UI.Click(_grid, "toolStrip", "tsBtnDelete");

            Assert.Equal(new double[] { 2, 3 }, _list.Select(l => l.X));
            Assert.Equal(2, _view.RowCount);
            Assert.Equal(2, Shown(0, "X"));
            Assert.Equal(3, Shown(1, "X"));
        }

        [Fact]
        public void MoveUpAndDown()
        {
            Add(3);
            for (int i = 0; i < 3; i++)
                _list[i].X = i + 1;

            // Up on row 2 swaps it with row 1, so 1,2,3 becomes 1,3,2. Down on row 0 then swaps
            // rows 0 and 1, which gives 3,1,2.
            _view.CurrentCell = _view["X", 2];
            UI.Click(_grid, "toolStrip", "tsBtnUp");
            Assert.Equal(new double[] { 1, 3, 2 }, _list.Select(l => l.X));
            Assert.Equal(3, Shown(1, "X"));

            _view.CurrentCell = _view["X", 0];
            UI.Click(_grid, "toolStrip", "tsBtnDown");
            Assert.Equal(new double[] { 3, 1, 2 }, _list.Select(l => l.X));
            Assert.Equal(3, Shown(0, "X"));
            Assert.Equal(1, Shown(1, "X"));
        }

        [Fact]
        public void CopyAndPasteATwoColumnBlock()
        {
            Add(1);
            _list[0].X = 1.5;
            _list[0].Y = 2.5;
            // Only the X and Y cells of row 0 are selected, so the copy is one tab-separated line
            // holding 1.5 and 2.5.
            _view.ClearSelection();
            _view["X", 0].Selected = true;
            _view["Y", 0].Selected = true;
            UI.CtrlKey(_view, Keys.C);
            Assert.Equal("1.5\t2.5", Clipboard.GetText().Trim());

            // Pasting below the last row appends a row for the block; a value past the last
            // column is dropped.
            Clipboard.SetText("7\t8\t99\r\n9\t10");
            _view.ClearSelection();
            _view.CurrentCell = _view["X", 0];
            UI.CtrlKey(_view, Keys.V);

            Assert.Equal(2, _list.Count);
            Assert.Equal(new double[] { 7, 9 }, _list.Select(l => l.X));
            Assert.Equal(new double[] { 8, 10 }, _list.Select(l => l.Y));
            Assert.Equal(10, Shown(1, "Y"));
        }

        [Fact]
        public void PasteOfABadValueIsListedInTheReport()
        {
            Add(1);
            Clipboard.SetText("abc\t4");
            _view.CurrentCell = _view["X", 0];
            // This is set inside the report handler. If no report opens it stays null, and the
            // final assertion throws.
            ListViewItem reported = null;

            // The two handlers answer the windows the paste opens: a question, answered with its
            // Yes button, and then a report whose listView is read before the report is closed.
            UI.Answering(() => UI.CtrlKey(_view, Keys.V),
                question => question.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(),
                report =>
                {
                    reported = UI.Find<ListView>(report, "listView").Items.Cast<ListViewItem>().Single();
                    report.Close();
                });

            // A report row holds the item name, the column, the refused text and the message. The
            // bad X keeps its default of 0, while the good Y of 4 from the same line is still
            // pasted.
            Assert.Equal(new[] { "Location 1", "X", "abc", "The input value must be a floating number" },
                reported.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(0, _list[0].X);
            Assert.Equal(4, _list[0].Y);
        }
    }
}
