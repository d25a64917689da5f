/*
 * Tests copy and paste in the grids of five tabs of the main window, plus the checks on typed and
 * pasted start dates. The Grids table gives, for each tab, the control names that Open uses to
 * show the tab and add rows; Model and Shown then read back the container's items and the grid's
 * cell values, so each test can compare what was stored with what is shown. Paste puts text on the
 * clipboard, sets the current cell and sends Ctrl+V to the grid, while Press sends real keys
 * through xdotool and pumps events afterwards. _tab and _grid are set by Open, so every test must
 * call it first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// Copy, paste and typed dates in the grids of the main window's tabs.
    /// </summary>
    public class GridPasteTests : MainWindowTest
    {
        // The tab's tool strip, its add button, its grid and the grid's name column.
        private static readonly Dictionary<string, string[]> Grids = new Dictionary<string, string[]>
        {
            { "Boundaries", new[] { "toolStripBoundary", "toolStripButtonAdd", "dgv", "colID" } },
            { "Result maps", new[] { "toolStrip", "toolStripBtnAdd", "dgv", "IdColumn" } },
            { "Maps (grid)", new[] { "toolStrip", "tsBtnAdd", "dataGridView", "Name" } },
            { "Result time series", new[] { "toolStripTS", "toolStripButtonAdd", "dgv", "TSIdColumn" } },
            { "Result discharge", new[] { "toolStrip", "toolStripButtonAdd", "dgv", "IDColumn" } },
        };

        private Control _tab;
        private DataGridView _grid;

        /// <summary>Shows the tab with rows added through its add button (boundaries on a generated grid).</summary>
        private void Open(string tab, int rows)
        {
            // The Boundaries grid only takes rows once a grid has been generated, so the extent is
            // applied and the grid generated on the Domain tab first.
            if (tab == "Boundaries")
            {
                var domain = UI.Tab<Control>(_form, "Domain");
                UI.Find<Button>(domain, "btnApply").PerformClick();
                UI.Find<Button>(domain, "btnGenerateGrid").PerformClick();
            }
            _tab = UI.Tab<Control>(_form, tab);
            _grid = UI.Find<DataGridView>(_tab, Grids[tab][2]);
            for (int i = 0; i < rows; i++)
                UI.Click(_tab, Grids[tab][0], Grids[tab][1]);
        }

        /// <summary>The tab's items in the model, as objects.</summary>
        private object[] Model(string tab)
        {
            var spec = _container.M21Container.ResultSpec;
            switch (tab)
            {
                // Default covers both map tabs, which share Result2DMapList.
                case "Boundaries": return _container.M21Container.Boundaries.Values.ToArray<object>();
                case "Result time series": return spec.Result2DTimeSeriesList.ToArray<object>();
                case "Result discharge": return _container.M21FMContainer.ResultSpec.Result2DDischargeList.ToArray<object>();
                default: return spec.Result2DMapList.ToArray<object>();
            }
        }

        private object[] Model(string tab, string property)
        {
            // Reads the named public property of each item by reflection, so one helper serves the
            // tabs' different item types.
            return Model(tab).Select(item => item.GetType().GetProperty(property).GetValue(item)).ToArray();
        }

        private object[] Shown(string column)
        {
            return _grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[column].Value).ToArray();
        }

        private void SelectRows(params int[] rows)
        {
            _grid.ClearSelection();
            foreach (int row in rows)
                _grid.Rows[row].Selected = true;
        }

        private void Paste(string text, int row, string column)
        {
            Clipboard.SetText(text);
            _grid.CurrentCell = _grid[column, row];
            // UI.CtrlKey sends the key to the grid directly, without the X server that Press goes
            // through.
            UI.CtrlKey(_grid, Keys.V);
        }

        /// <summary>Presses the keys on the X server, as a user does, and lets the program take them.</summary>
        private void Press(string keys)
        {
            _form.Activate();
            _grid.Focus();
            // Focus must be on the grid for the keys to reach it; the loop then pumps events for
            // about 1 s (20 × 50 ms) so the paste is done before the asserts.
            Process.Start("xdotool", "key " + keys).WaitForExit();
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        [Theory]
        [InlineData("Boundaries")]
        [InlineData("Result maps")]
        [InlineData("Maps (grid)")]
        [InlineData("Result time series")]
        [InlineData("Result discharge")]
        public void RowsEndingInLineFeedsArePastedOneRowEach(string tab)
        {
            // Trace over 4 rows: "Upper\nLower\n" fills rows 2 and 3 and its trailing line feed
            // adds no row; the copy of rows 2–3, renamed, fills rows 0–1 with Top and Bottom; the
            // copy of row 3, renamed, puts Single in row 2, giving Top, Bottom, Single, Lower.
            Open(tab, 4);
            string nameColumn = Grids[tab][3];
            // Text copied from another program under Linux.
            Paste("Upper\nLower\n", 2, nameColumn);
            // The grid's own copy of a block of rows, then of one row.
            SelectRows(2, 3);
            UI.CtrlKey(_grid, Keys.C);
            Clipboard.SetText(Clipboard.GetText().Replace("Upper", "Top").Replace("Lower", "Bottom"));
            SelectRows(0);
            UI.CtrlKey(_grid, Keys.V);
            SelectRows(3);
            UI.CtrlKey(_grid, Keys.C);
            Clipboard.SetText(Clipboard.GetText().Replace("Lower", "Single"));
            SelectRows(2);
            UI.CtrlKey(_grid, Keys.V);

            var expected = new object[] { "Top", "Bottom", "Single", "Lower" };
            Assert.Equal(expected, Shown(nameColumn));
            Assert.Equal(expected, Model(tab, "Name"));
        }

        [Theory]
        [InlineData("Result discharge")]
        [InlineData("Result maps")]
        public void CtrlVOnTheGridPastesRowsIntoIt(string tab)
        {
            Open(tab, 1);
            // The two lines go into a grid with one row, so the paste adds the second row; the tab
            // splits each line into a name and a file name.
            Clipboard.SetText("Upper\ta.dfs2\nLower\tb.dfs2\n");
            _grid.CurrentCell = _grid[Grids[tab][3], 0];
            Press("ctrl+v");

            Assert.Equal(new object[] { "Upper", "Lower" }, Model(tab, "Name"));
            Assert.Equal(new object[] { "a.dfs2", "b.dfs2" }, Shown("FileNameColumn"));
        }

        [Theory]
        [InlineData("Result maps", "FrequencyColumn")]
        [InlineData("Result time series", "TSFrequencyColumn")]
        [InlineData("Result discharge", "FrequencyColumn")]
        public void ValuesPastTheLastColumnAreDropped(string tab, string frequencyColumn)
        {
            Open(tab, 1);
            // Only the 6 lands in the frequency cell; the model's Frequency is the int 6 and the
            // cell still shows "6".
            Paste("6\t7\tx", 0, frequencyColumn);

            Assert.Equal(6, Model(tab, "Frequency")[0]);
            Assert.Equal("6", _grid[frequencyColumn, 0].Value);
        }

        [Theory]
        [InlineData("Result maps", "IdColumn", "FrequencyColumn")]
        [InlineData("Result time series", "TSIdColumn", "TSFrequencyColumn")]
        [InlineData("Result discharge", "IDColumn", "FrequencyColumn")]
        public void RefusedCellsAreWarnedOf(string tab, string idColumn, string frequencyColumn)
        {
            Open(tab, 2);
            var shown = new List<string>();
            Action<Form> answer = box =>
            {
                shown.Add(UI.MessageText(box));
                box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick();
            };

            // A taken Id, a frequency that is not a whole number.
            UI.Answering(() => Paste((string)_grid[idColumn, 0].Value, 1, idColumn), answer);
            UI.Answering(() => Paste("2.5", 1, frequencyColumn), answer);

            Assert.All(shown, text => Assert.StartsWith("Copy/paste operation failed", text));
            // Both rows keep their default frequency of 1 after the two refused pastes.
            Assert.Equal(new object[] { 1, 1 }, Model(tab, "Frequency"));
            Assert.Equal("1", _grid[frequencyColumn, 1].FormattedValue);
        }

        [Theory]
        [InlineData("Result maps", "FrequencyColumn")]
        [InlineData("Result time series", "TSFrequencyColumn")]
        [InlineData("Result discharge", "FrequencyColumn")]
        public void AfterAPasteIntoCellsThePanelShowsTheCurrentRow(string tab, string frequencyColumn)
        {
            Open(tab, 2);
            // The two lines fill the frequency of rows 0 and 1; the panel shows row 0, the current
            // row, and leaving its box does not overwrite row 1's 4.
            Paste("3\n4", 0, frequencyColumn);

            var box = UI.Find<TextBox>(_tab, "txtFrequency");
            Assert.Equal("3", box.Text);
            Assert.True(UI.Leave(box));
            Assert.Equal(new object[] { 3, 4 }, Model(tab, "Frequency"));
        }

        [Fact]
        public void TheEditorGridPastesNoDateIntoTheGreyStartOfAWholeSimulation()
        {
            Open("Maps (grid)", 1);
            object start = Model("Maps (grid)", "StartTime")[0];
            // The start cell is read-only here, so the paste raises a question; answering No
            // leaves the model's start time unchanged.
            Assert.True(_grid["StartTime", 0].ReadOnly);

            UI.Answering(() => Paste("2020-01-02 03:04:05", 0, "StartTime"),
                question => question.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick());

            Assert.Equal(start, Model("Maps (grid)", "StartTime")[0]);
        }

        [Theory]
        [InlineData("Result maps", "StartColumn", "IdColumn")]
        [InlineData("Result time series", "TSStartColumn", "TSIdColumn")]
        [InlineData("Result discharge", "StartColumn", "IDColumn")]
        public void AStartThePickerRefusesIsNotKeptInTheCell(string tab, string startColumn, string idColumn)
        {
            Open(tab, 2);
            object output = Model(tab)[0];
            // Period is set through reflection because the three tabs' item types differ;
            // user-defined makes the start cell editable.
            output.GetType().GetProperty("Period").SetValue(output, PeriodType.UserDefined);
            Application.DoEvents();

            // The Start picker of the panel takes no date before 1753.
            Assert.True(UI.EditCell(_grid, 0, startColumn, "1700-01-01 00:00:00"));
            // Moving to row 1 and back refreshes row 0 from the model, whose year the cell must
            // then show instead of 1700.
            _grid.CurrentCell = _grid[idColumn, 1];
            _grid.CurrentCell = _grid[idColumn, 0];

            Assert.Equal(((DateTime)Model(tab, "StartTime")[0]).Year, ((DateTime)_grid[startColumn, 0].Value).Year);
        }

        [Fact]
        public void TheEditorGridRefusesAStartThePickerCannotShow()
        {
            Open("Maps (grid)", 2);
            IResult2DMap map = _container.M21Container.ResultSpec.Result2DMapList[0];
            map.Period = PeriodType.UserDefined;
            DateTime start = map.StartTime;

            // The Start picker of the panel takes no date before 1753.
            Assert.False(UI.EditCell(_grid, 0, "StartTime", "1700-01-01 00:00:00"));
            _grid.CancelEdit();
            _grid.CurrentCell = _grid["Name", 1];

            Assert.Equal(start, map.StartTime);
        }
    }
}
