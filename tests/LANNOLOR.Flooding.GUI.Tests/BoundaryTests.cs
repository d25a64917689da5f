/*
 * Drives the boundary editor of the main window through its controls and checks the grid or mesh
 * boundary lists of the data container against what the table and the side panel show. Each test
 * first calls Open, which sets up the Domain tab, optionally generates the grid or mesh, and then
 * stores the Boundaries tab's control and its table in the fields that the other helpers read. The
 * helpers add boundaries through the toolstrip, select rows, pick combo indexes, paste clipboard
 * text and write small item files. Pick and Answered supply the replies to the file dialog and the
 * message boxes that a step opens, so no test waits on user input.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Generic.DfsSelection.GUI;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Boundaries" tab of the main window, on a grid or a mesh generated in the "Domain" tab.
    /// </summary>
    public class BoundaryTests : MainWindowTest
    {
        private Flow2DBoundaryControl _control;
        private DataGridView _dgv;

        private IM21BoundaryList Grid
        {
            // Read through the container on every use rather than kept, so each read sees the list
            // that the container holds at that moment.
            get { return _container.M21Container.Boundaries; }
        }

        private IM21FMBoundaryList Mesh
        {
            get { return _container.M21FMContainer.Boundaries; }
        }

        /// <summary>Generates the grid (or the mesh) in the "Domain" tab, then shows the "Boundaries" tab.</summary>
        private void Open(bool mesh, bool generate = true)
        {
            var domain = UI.Tab<Control>(_form, "Domain");
            if (mesh)
            {
                // Domain type 4 is the value these tests use for a mesh, and 1 is used for a grid
                // elsewhere; a grid Open leaves the domain type as it is.
                UI.Find<ComboBox>(domain, "cmbBoxDomainType").SelectedValue = 4;
                UI.Find<TextBox>(domain, "textBoxMaxElemArea").Text = "20000";
            }
            // With generate false, nothing is generated; a mesh still gets its domain type and
            // element area set.
            if (generate && mesh)
            {
                UI.Find<Button>(domain, "btnGenerateMesh").PerformClick();
                // Polls at most 200 times with 50 ms sleeps (about 10 seconds) until the node
                // count box is filled, pumping messages on each pass; the loop ends quietly if the
                // box stays empty.
                for (int i = 0; i < 200 && UI.Find<TextBox>(domain, "textBoxStatNumNodes").Text == ""; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            else if (generate)
            {
                // For a grid, Apply is clicked before Generate, so the grid is generated from the
                // settings that were just applied.
                UI.Find<Button>(domain, "btnApply").PerformClick();
                UI.Find<Button>(domain, "btnGenerateGrid").PerformClick();
            }
            // Both fields are refetched on every Open, so a second Open in the same test (as in
            // the Add/Delete test) works on fresh controls.
            _control = UI.Tab<Flow2DBoundaryControl>(_form, "Boundaries");
            _dgv = Find<DataGridView>("dgv");
        }

        private T Find<T>(string name) where T : Control
        {
            return UI.Find<T>(_control, name);
        }

        private void Add(int count)
        {
            for (int i = 0; i < count; i++)
                UI.Click(_control, "toolStripBoundary", "toolStripButtonAdd");
        }

        private void Select(int row)
        {
            // Moving the current cell to the row's Id column changes the current row; DoEvents
            // then runs the messages this posts before the test goes on.
            _dgv.CurrentCell = _dgv["colID", row];
            Application.DoEvents();
        }

        private string[] Names()
        {
            // Casts each Id cell to string, so a row whose Id is not a string makes the cast
            // throw.
            return _dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colID"].Value).ToArray();
        }

        private void Choose(string combo, int index)
        {
            Find<ComboBox>(combo).SelectedIndex = index;
            Application.DoEvents();
        }

        private string WriteFile(string name, params string[] items)
        {
            string path = Path.Combine(_folder, name);
            // Writes a header "items N", one line per item and one fixed data line. For example,
            // ("q.dfs0", "3 Inflow", "1 Level", "4 Outflow") gives five lines.
            File.WriteAllLines(path, new[] { "items " + items.Length }.Concat(items).Concat(new[] { "2020-01-01T00:00:00 1 2 3" }));
            return path;
        }

        /// <summary>Answers the file dialog with the file and, for each item request, the nth fitting item.</summary>
        private static Action<Form> Pick(string path, params int[] items)
        {
            // The dialog's FileName setter refills its item boxes from the file, so the indexes
            // below count only the items that fit each request. The OK click is accepted only if
            // the file exists and every box has a selection.
            return form =>
            {
                var dialog = (SelectDfsFileDialog)form;
                dialog.FileName = path;
                for (int i = 0; i < items.Length; i++)
                    UI.Find<ComboBox>(dialog, "itemBox" + i).SelectedIndex = items[i];
                UI.Find<Button>(dialog, "okButton").PerformClick();
            };
        }

        private void ClickNavigator(int button)
        {
            // Buttons are taken by position from the navigator's first child. The QH tests use 0
            // to add a row, 1 to delete the current row, 2 to move it up and 3 to move it down.
            Find<DataNavigator>("navQH").Controls[0].Controls.OfType<Button>().ElementAt(button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void GridModelListsTheBoundariesAndShowsTheSelectedOne()
        {
            // No grid is generated here; the boundaries are created straight in the model with
            // AddNew rather than through the toolstrip.
            Open(false, false);
            Grid.AddNew();
            IM21Boundary second = Grid.AddNew();
            second.FromX = 120;
            second.ToY = 450;
            object reported = null, current = null;
            _control.GridSelectionChanged += (s, e) => reported = e.Data;
            _control.GridCurrentRowChanged += (s, e) => current = e.Data;
            Select(0);
            Select(1);

            // The second boundary keeps the default type, shown as Discharge, and its coordinates
            // set in the model appear in the panel. Both events are expected to carry that
            // boundary itself.
            Assert.Equal(new[] { "Boundary 1", "Boundary 2" }, Names());
            Assert.Equal("Boundary 2", Find<TextBox>("txtID").Text);
            Assert.Equal("Discharge", Find<ComboBox>("cboBoundaryType").Text);
            Assert.Equal(new[] { "120", "450" }, new[] { Find<TextBox>("txtFromX").Text, Find<TextBox>("txtToY").Text });
            Assert.Same(second, reported);
            Assert.Same(second, current);
        }

        [Fact]
        public void MeshModelMapShowsTheMeshOutlineAndTheSelectedBoundary()
        {
            Open(true);
            Add(1);

            // A mesh list starts with its Closed boundary, so the first added boundary is named
            // "Boundary 2".
            Assert.Equal(new[] { "Closed", "Boundary 2" }, Names());
            IM21FMBoundary added = Mesh.Values.Last();
            var map = Find<WinformsMap>("winformsMap");
            Assert.True(map.Visible);
            // Overlay 0 holds the mesh outline, which is expected to span x from 0 to 1000.
            // Overlay 1 holds the selected boundary's line, whose vertices follow its nodes.
            var outline = (LineShape)map.Overlays[0].Layers[0].InternalFeatures.Single().Shape;
            Assert.Equal(new[] { 0.0, 1000 }, new[] { outline.Vertices.Min(v => v.X), outline.Vertices.Max(v => v.X) });
            var line = (LineShape)map.Overlays[1].Layers[0].InternalFeatures.Single().Shape;
            Assert.Equal(added.Location.Select(n => n.X), line.Vertices.Select(v => v.X));
            Assert.Equal(2, added.Location.Length);
            // Each of the new boundary's two nodes is expected to carry the boundary's code as its
            // attribute.
            Assert.All(added.Location, n => Assert.Equal(added.BndCode, n.Attribute));

            Select(0);
            // The Closed boundary has no line of its own to show, and the map is hidden while it
            // is selected.
            Assert.False(map.Visible);
            Assert.Equal("Closed", Find<ComboBox>("cboBoundaryType").Text);
            // The panels are laid out again after a change of boundary.
            Assert.Equal(_control.ClientSize, _control.Controls.OfType<SplitContainer>().Single().Size);
        }

        [Fact]
        public void AddNeedsAGeneratedGridAndDeleteRemovesTheCurrentBoundary()
        {
            Open(false, false);
            string shown = null;
            // Without a generated grid, Add shows a message and creates nothing. The message box
            // is answered with OK so the test does not block.
            UI.Answering(() => Add(1), box =>
            {
                shown = UI.MessageText(box);
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.Equal("Generating Mesh ...", shown);
            Assert.Equal(0, Grid.Count);

            // The second Open generates the grid. Deleting the middle of three boundaries leaves
            // "Boundary 1" and "Boundary 3", so the remaining names are not renumbered.
            Open(false);
            Add(3);
            Select(1);
            UI.Click(_control, "toolStripBoundary", "toolStripButtonDelete");

            Assert.Equal(new[] { "Boundary 1", "Boundary 3" }, Grid.Values.Select(b => b.Name));
            Assert.Equal(new[] { "Boundary 1", "Boundary 3" }, Names());
        }

        [Fact]
        public void MeshModelKeepsItsClosedBoundaryAndFreesTheNodesOfADeletedOne()
        {
            Open(true);
            Add(2);
            IMeshNode[] nodes = Mesh.Values.ElementAt(1).Location;
            Select(0);
            // The Delete button is disabled while the Closed row is current.
            Assert.False(_control.Controls.Find("toolStripBoundary", true).Cast<ToolStrip>().Single().Items["toolStripButtonDelete"].Enabled);

            Select(1);
            UI.Click(_control, "toolStripBoundary", "toolStripButtonDelete");
            Assert.Equal(new[] { "Closed", "Boundary 3" }, Names());
            // Deleting the boundary sets each of its nodes' attributes back to 1.
            Assert.All(nodes, n => Assert.Equal(1, n.Attribute));

            // A new boundary takes the freed edge, with a code of its own.
            Add(1);
            Assert.Equal(nodes, Mesh.Values.Last().Location);
            Assert.Equal(4, Mesh.Values.Last().BndCode);
        }

        [Fact]
        public void RenameInTheIdBoxOrInTheGridRefusesEmptyAndDuplicateIds()
        {
            Open(false);
            Add(2);
            var box = Find<TextBox>("txtID");
            // "Upstream" is expected to reach both the model and the table; an empty Id and the Id
            // of the other boundary are expected to be refused.
            Assert.True(UI.Type(box, "Upstream"));
            Assert.Equal("Upstream", Grid.Values.Last().Name);
            Assert.Equal("Upstream", _dgv["colID", 1].Value);
            Assert.False(UI.Type(box, ""));
            Assert.False(UI.Type(box, "Boundary 1"));

            Assert.True(UI.EditCell(_dgv, 0, "colID", "Downstream"));
            Assert.Equal("Downstream", Grid.Values.First().Name);
            Assert.False(UI.EditCell(_dgv, 0, "colID", "Upstream"));
            // CancelEdit drops each refused text from the edited cell, so the next edit starts
            // from the stored name.
            _dgv.CancelEdit();
            Assert.False(UI.EditCell(_dgv, 0, "colID", " "));
            _dgv.CancelEdit();
            Assert.Equal(new[] { "Downstream", "Upstream" }, Grid.Values.Select(b => b.Name));
        }

        [Fact]
        public void TypeAndSubTypeChangeInTheCombosAndInTheGrid()
        {
            Open(false);
            Add(1);
            // Passing an enum value as the index assumes that the combo lists the types in enum
            // order. Sub-type index 1 is expected to map to FormatType.DfsFile, which the table
            // shows as "Time series".
            Choose("cboBoundaryType", (int)Boundary2DType.WaterLevel);
            Choose("cboHdBoundaryType", 1);
            IM21Boundary boundary = Grid.Values.Single();
            Assert.Equal(new object[] { Boundary2DType.WaterLevel, FormatType.DfsFile }, new object[] { boundary.BndType, boundary.Format3 });
            Assert.Equal(new[] { "Water level", "Time series" }, new[] { _dgv["colBndType", 0].Value, _dgv["colHDType", 0].Value });

            Assert.True(UI.EditCell(_dgv, 0, "colBndType", "Q-h relation"));
            Assert.True(UI.EditCell(_dgv, 0, "colHDType", "Relative to reference level"));
            // Editing the table's two type columns changes the model, the panel combo and the
            // visible controls; the Q-h relation shows the reference level box.
            Assert.Equal(new object[] { Boundary2DType.QHRelation, QHRelationType.ReferenceQH }, new object[] { boundary.BndType, boundary.QHRelation.QHType });
            Assert.Equal("Q-h relation", Find<ComboBox>("cboBoundaryType").Text);
            Assert.True(Find<TextBox>("QHtxtRef").Visible);
        }

        [Fact]
        public void ConstantValueAndTimeSeriesFileWithItem()
        {
            Open(true);
            Add(1);
            IM21FMBoundary boundary = Mesh.Values.Last();
            Assert.True(UI.Type(Find<TextBox>("txtConstantValue"), "12.5"));
            Assert.False(UI.Type(Find<TextBox>("txtConstantValue"), "x"));
            // Edits that are not numbers are refused, so the last number accepted, 7.25 from the
            // table, stays in the model.
            Assert.True(UI.EditCell(_dgv, 1, "colConstant", "7.25"));
            Assert.False(UI.EditCell(_dgv, 1, "colConstant", "abc"));
            _dgv.CancelEdit();
            Assert.Equal(7.25, boundary.ConstValue);

            Choose("cboHdBoundaryType", 1);
            string file = WriteFile("q.dfs0", "3 Inflow", "1 Level", "4 Outflow");
            UI.Answering(() => Find<Button>("btnFilename").PerformClick(), Pick(file, 1));

            // Index 1 among the fitting items must be Outflow, the third line, with item number 3,
            // so Level is expected not to be offered for this request.
            Assert.Equal(new object[] { FormatType.DfsFile, file, 3 }, new object[] { boundary.Format2, boundary.FilePath, boundary.ItemNo });
            Assert.Equal("Outflow", Find<TextBox>("txtItem").Text);
            Assert.Equal(file, _dgv["colFileName", 1].Value);
            // Leaving the row and coming back is expected to show the same item name, read back
            // for the stored item number.
            Select(0);
            Select(1);
            Assert.Equal("Outflow", Find<TextBox>("txtItem").Text);
        }

        [Fact]
        public void MeshModelSoftStartAndInterpolation()
        {
            Open(true);
            Add(1);
            Choose("cboBoundaryType", (int)Boundary2DType.WaterLevel);
            Choose("cboHdBoundaryType", 2);
            Assert.True(UI.Type(Find<TextBox>("txtTimeInterval"), "3600"));
            Assert.True(UI.Type(Find<TextBox>("txtRefValue"), "-1.5"));
            // A negative interval is refused, and 3600 stays.
            Assert.False(UI.Type(Find<TextBox>("txtTimeInterval"), "-1"));
            Choose("cboInterpolationType", 1);
            Choose("cboWaterLevelOrder", 1);

            IM21FMBoundary boundary = Mesh.Values.Last();
            // Index 1 of each combo is expected to map to PiecewiseCubic and SecondOrder.
            Assert.Equal(new object[] { 3600.0, -1.5, FMInterpolationType.PiecewiseCubic, FMInterpolationOrder.SecondOrder },
                new object[] { boundary.SoftStart.TimeInterval, boundary.SoftStart.ReferenceValue, boundary.InterpolationType, boundary.InterpolationOrder });
        }

        [Fact]
        public void GridModelCoordinates()
        {
            Open(false);
            Add(2);
            Assert.True(UI.Type(Find<TextBox>("txtFromX"), "10"));
            Assert.True(UI.Type(Find<TextBox>("txtToY"), "590"));
            // An empty coordinate is refused.
            Assert.False(UI.Type(Find<TextBox>("txtFromY"), ""));
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);
            // For a point source, the From-Y box is expected to edit SourceY, and the To-X box is
            // hidden.
            Assert.True(UI.Type(Find<TextBox>("txtFromY"), "300"));

            IM21Boundary boundary = Grid.Values.Last();
            Assert.Equal(new[] { 10.0, 590, 300 }, new[] { boundary.FromX, boundary.ToY, boundary.SourceY });
            Assert.False(Find<TextBox>("txtToX").Visible);
        }

        [Fact]
        public void QhTableRowsValuesAndReferenceLevel()
        {
            Open(false);
            Add(1);
            Choose("cboBoundaryType", (int)Boundary2DType.QHRelation);
            Choose("cboHdBoundaryType", 1);
            // Three clicks on the add button give three rows; each value a row is not given stays
            // 0.
            ClickNavigator(0);
            ClickNavigator(0);
            ClickNavigator(0);
            var table = Find<DataGridView>("dgvQH");
            Assert.True(UI.EditCell(table, 0, "HColumn", "1.5"));
            Assert.True(UI.EditCell(table, 1, "QColumn", "20"));
            // Text that is not a number is refused in the table, and the next edit of that cell
            // still goes through.
            Assert.False(UI.EditCell(table, 2, "HColumn", "high"));
            Assert.True(UI.EditCell(table, 2, "HColumn", "0"));
            Assert.True(UI.Type(Find<TextBox>("QHtxtRef"), "0.5"));

            IM2DHDQHCurve curve = Grid.Values.Single().QHRelation;
            string first = curve.QHList[0].Id;
            table.CurrentCell = table["HColumn", 0];
            // Moving row 0 down and back up returns the order to how it was; the Ids are compared
            // to show the entry itself moved.
            ClickNavigator(3);
            Assert.Equal(first, curve.QHList[1].Id);
            ClickNavigator(2);
            Assert.Equal(first, curve.QHList[0].Id);
            table.CurrentCell = table["HColumn", 2];
            // Deleting the third row (H 0, Q 0) leaves H [1.5, 0] and Q [0, 20], because row 1's H
            // and row 0's Q were never set.
            ClickNavigator(1);

            Assert.Equal(new[] { 1.5, 0 }, curve.QHList.Select(v => v.H));
            Assert.Equal(new[] { 0.0, 20 }, curve.QHList.Select(v => v.Q));
            Assert.Equal(2, table.RowCount);
            Assert.Equal(0.5, curve.ReferenceValue);

            // A value set in the model shows in the table.
            curve.QHList[1].H = 4;
            // The table is expected to show the new model value without any refresh call.
            Assert.Equal(4.0, table["HColumn", 1].Value);
        }

        [Fact]
        public void QhNavigatorAddsOneRowAfterAnEditCancelledWithEscapeAndAfterOneEndedWithReturn()
        {
            Open(false);
            Add(1);
            Choose("cboBoundaryType", (int)Boundary2DType.QHRelation);
            Choose("cboHdBoundaryType", 1);
            ClickNavigator(0);
            var table = Find<DataGridView>("dgvQH");
            // As Mono's Escape: the edit is cancelled without CellEndEdit.
            table.CurrentCell = table["HColumn", 0];
            table.BeginEdit(true);
            table.EditingControl.Text = "7";
            table.CancelEdit();

            // After the cancelled edit, one add click must give exactly one new row, and the add
            // after a committed edit must give a third entry.
            ClickNavigator(0);
            Assert.Equal(2, table.RowCount);
            Assert.True(UI.EditCell(table, 0, "HColumn", "7"));
            ClickNavigator(0);
            Assert.Equal(3, Grid.Values.Single().QHRelation.QHList.Count);
        }

        [Fact]
        public void PointSourceConstantsFilesAndConnectedSource()
        {
            Open(true);
            Add(2);
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);
            Select(1);
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);
            // After Add(2), the newly added row is current, so the first Choose retypes Boundary
            // 3. Boundary 2 is retyped after Select(1), and the panel then edits Boundary 2.
            IM21FMBoundary first = Mesh.Values.ElementAt(1), second = Mesh.Values.Last();
            Assert.True(UI.Type(Find<TextBox>("pDischargeValue"), "2"));
            Assert.True(UI.Type(Find<TextBox>("pDirectionValue"), "45"));
            Assert.Equal(new[] { 2.0, 45 }, new[] { first.HDSource.DischargeConstValue, first.HDSource.DirectionConstValue });

            Choose("pcboHDSource", 1);
            string file = WriteFile("src.dfs0", "3 Q", "6 U", "6 V");
            // The file offers Q, U and V. The third request takes index 1 of its fitting items, so
            // V (item 3) is picked over U, giving item numbers 1, 2 and 3.
            UI.Answering(() => Find<Button>("pbtnDischarge").PerformClick(), Pick(file, 0, 0, 1));
            Assert.Equal(new object[] { FormatType.DfsFile, file, 1, 2, 3 }, new object[] { first.HDSource.Format, first.HDSource.FilePath,
                first.HDSource.DisItemNo, first.HDSource.VelItemNo, first.HDSource.DirItemNo });
            Assert.Equal(new[] { "Q", "U", "V" }, new[] { Find<TextBox>("ptxtItemDischarge").Text, Find<TextBox>("ptxtItemVelocity").Text, Find<TextBox>("ptxtItemDirection").Text });

            Select(2);
            Choose("cboHdBoundaryType", (int)BndSourceType.Qvv);
            var connected = Find<ComboBox>("pcboConnectedSource");
            // The connected-source list is opened and closed around the choice, so it is expected
            // to be filled on opening; index 0 is Boundary 2, the only other point source.
            UI.Raise(connected, "OnDropDown", EventArgs.Empty);
            connected.SelectedIndex = 0;
            UI.Raise(connected, "OnDropDownClosed", EventArgs.Empty);
            Assert.Equal("Boundary 2", second.HDSource.ConnectedSource);

            // Renaming the source renames it where it is connected.
            Select(1);
            Assert.True(UI.Type(Find<TextBox>("txtID"), "Pump"));
            Assert.Equal("Pump", second.HDSource.ConnectedSource);

            // Once the source is retyped, both lists of the connected boundary open shorter.
            Choose("cboBoundaryType", (int)Boundary2DType.Discharge);
            Select(2);
            UI.Raise(Find<ComboBox>("cboHdBoundaryType"), "OnDropDown", EventArgs.Empty);
            UI.Raise(connected, "OnDropDown", EventArgs.Empty);
            // Once Boundary 2 is a plain Discharge boundary, no point source is left to connect
            // to, so the list opens empty.
            Assert.Equal(0, connected.Items.Count);
            Select(1);
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);

            // The table is refilled after a switch of model, with the connected source listed.
            UI.Find<ComboBox>(UI.Tab<Control>(_form, "Domain"), "cmbBoxDomainType").SelectedValue = 1;
            // Switching the domain type to 1 and back to 4 refills the table, which must now list
            // the renamed source "Pump".
            UI.Find<ComboBox>(UI.Tab<Control>(_form, "Domain"), "cmbBoxDomainType").SelectedValue = 4;
            UI.Tab<Control>(_form, "Boundaries");
            Assert.Equal(new[] { "Closed", "Pump", "Boundary 3" }, Names());
        }

        [Fact]
        public void CopyRowsAndPasteABlock()
        {
            Open(false);
            Add(2);
            Choose("cboBoundaryType", (int)Boundary2DType.WaterLevel);
            Assert.True(UI.EditCell(_dgv, 1, "colConstant", "2.5"));
            _dgv.ClearSelection();
            _dgv.Rows[1].Selected = true;
            UI.CtrlKey(_dgv, Keys.C);
            // The row header's empty cell, then what the grid shows.
            string line = Clipboard.GetText().TrimEnd('\r', '\n');
            // The copied row starts with a tab for the header cell and ends with a tab after the
            // constant.
            Assert.Equal("\tBoundary 2\tWater level\tConstant\t2.5\t", line);

            // Pasted from the first row on: a taken Id is skipped with a warning, the last line appends a boundary.
            Clipboard.SetText(line + "\r\n" + line.Replace("Boundary 2", "Down") + "\r\n" + line.Replace("Boundary 2", "Up"));
            _dgv.ClearSelection();
            _dgv.Rows[0].Selected = true;
            // Row 0 still takes the pasted type and constant while its taken Id is skipped, so all
            // three boundaries end up as water level 2.5.
            Answered(() => UI.CtrlKey(_dgv, Keys.V));

            Assert.Equal(new[] { "Boundary 1", "Down", "Up" }, Grid.Values.Select(b => b.Name));
            Assert.All(Grid.Values, b => Assert.Equal(new object[] { Boundary2DType.WaterLevel, 2.5 }, new object[] { b.BndType, b.ConstValue }));
            Assert.Equal(new[] { "Boundary 1", "Down", "Up" }, Names());
        }

        [Fact]
        public void SubTypePickedInTheGridIsTheRowTypesOwn()
        {
            Open(false);
            Add(1);
            Choose("cboBoundaryType", (int)Boundary2DType.WaterLevel);
            // Row 0 is a water level boundary, so the table accepts that type's sub-types and the
            // panel combo follows the table.
            Assert.True(UI.EditCell(_dgv, 0, "colHDType", "Time series"));
            Assert.Equal("Time series", Find<ComboBox>("cboHdBoundaryType").Text);
            Assert.True(UI.EditCell(_dgv, 0, "colHDType", "Varying along boundary"));

            Assert.Equal(FormatType.Dfs2DGenericData, Grid.Values.Single().Format3);
            Assert.Equal("Varying along boundary", Find<ComboBox>("cboHdBoundaryType").Text);
        }

        [Fact]
        public void RainfallRowKeepsTheTableWholeOnAReload()
        {
            Open(false);
            Add(2);
            Select(0);
            Choose("cboBoundaryType", (int)Boundary2DType.Rainfall);
            var kind = UI.Find<ComboBox>(UI.Tab<Control>(_form, "Domain"), "cmbBoxDomainType");
            // Switching to the mesh type and back to the grid type reloads the table. The rows and
            // their editing must survive while row 0 is a rainfall boundary.
            kind.SelectedValue = 4;
            kind.SelectedValue = 1;
            UI.Tab<Control>(_form, "Boundaries");

            Assert.Equal(new[] { "Boundary 1", "Boundary 2" }, Names());
            Assert.True(UI.EditCell(_dgv, 1, "colID", "Down"));
            Assert.Equal("Down", Grid.Values.Last().Name);
        }

        [Fact]
        public void TypeChangeInTheGridAndAPastedSubTypeLeaveTheHandlersSubscribedOnce()
        {
            Open(false);
            Add(1);
            Assert.True(UI.EditCell(_dgv, 0, "colBndType", "Point source"));
            Clipboard.SetText("Discharge");
            _dgv.ClearSelection();
            _dgv.CurrentCell = _dgv["colHDType", 0];
            UI.CtrlKey(_dgv, Keys.V);
            // A pasted "Discharge" in the sub-type column of a point source is expected to set
            // BndSourceType.LowRe.
            Assert.Equal(BndSourceType.LowRe, Grid.Values.Single().HDSource.SourceType);
            Add(1);

            Assert.Equal(new[] { "Boundary 1", "Boundary 2" }, Names());
            // The sub-type combo's handlers, where Mono's ComboBox keeps them.
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            // Events is a non-public property of Component, and the event key is a non-public
            // static field of ComboBox, hence the flags. Exactly one delegate must remain after
            // the retype and the paste.
            var combo = Find<ComboBox>("cboHdBoundaryType");
            var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", hidden).GetValue(combo);
            Assert.Single(events[typeof(ComboBox).GetField("SelectedIndexChangedEvent", hidden).GetValue(null)].GetInvocationList());
        }

        [Fact]
        public void FailedPasteLeavesTheTableListening()
        {
            Open(false);
            Add(2);
            // Row 1 becomes a LowRe point source. Row 0 becomes a Qvv point source and is then
            // retyped to Discharge, and row 1 is then retyped as well, so no point source is left.
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);
            Choose("cboHdBoundaryType", (int)BndSourceType.LowRe);
            Select(0);
            Choose("cboBoundaryType", (int)Boundary2DType.DischargeCell);
            Choose("cboHdBoundaryType", (int)BndSourceType.Qvv);
            Choose("cboBoundaryType", (int)Boundary2DType.Discharge);
            Select(1);
            Choose("cboBoundaryType", (int)Boundary2DType.Discharge);
            // A point source connected to no source left fails the paste with its message.
            Clipboard.SetText("Point source");
            _dgv.ClearSelection();
            _dgv.CurrentCell = _dgv["colBndType", 0];
            string shown = null;
            UI.Answering(() => UI.CtrlKey(_dgv, Keys.V), box =>
            {
                shown = UI.MessageText(box);
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.StartsWith("Copy/paste operation failed", shown);

            // After the failed paste, a table edit must still reach the model.
            Assert.True(UI.EditCell(_dgv, 1, "colConstant", "3"));
            Assert.Equal(3.0, Grid.Values.Last().ConstValue);
        }

        [Fact]
        public void SwitchToAFileSubTypeShowsTheBoundarysOwnFile()
        {
            Open(false);
            Add(2);
            string own = WriteFile("h.dfs0", "1 Sea level");
            // The first boundary's file is set straight in the model, while the second picks
            // q.dfs0 through the dialog.
            Grid.Values.First().FilePath = own;
            Select(1);
            Choose("cboHdBoundaryType", (int)FormatType.DfsFile);
            UI.Answering(() => Find<Button>("btnFilename").PerformClick(), Pick(WriteFile("q.dfs0", "3 Inflow"), 0));
            Assert.Equal("Inflow", Find<TextBox>("txtItem").Text);
            Select(0);
            Choose("cboHdBoundaryType", (int)FormatType.DfsFile);

            // Switching the first boundary to a file sub-type must show its own file and item
            // name, not what the second boundary picked.
            Assert.Equal(new[] { own, "Sea level" }, new[] { Find<TextBox>("txtFilename").Text, Find<TextBox>("txtItem").Text });
        }

        private void Paste(int row, string column, string text)
        {
            Clipboard.SetText(text);
            _dgv.ClearSelection();
            // The selection is cleared before the current cell is set, so the paste starts at that
            // cell.
            _dgv.CurrentCell = _dgv[column, row];
            UI.CtrlKey(_dgv, Keys.V);
        }

        /// <summary>Runs act, answering the one message box it shows; gives the box's text.</summary>
        private static string Answered(Action act)
        {
            string shown = null;
            UI.Answering(act, box =>
            {
                shown = UI.MessageText(box);
                // Clicks the box's first button, whatever its text.
                box.Controls.OfType<Button>().First().PerformClick();
            });
            return shown;
        }

        [Fact]
        public void BlockPasteAfterAPastedPointSourceSubTypeAppendsOneRowPerBoundary()
        {
            Open(false);
            Add(1);
            Assert.True(UI.EditCell(_dgv, 0, "colBndType", "Point source"));
            Paste(0, "colHDType", "Discharge");
            // A trailing newline adds no third row; the two lines rename the existing row and
            // append one more.
            Paste(0, "colID", "PA\nPB\n");

            Assert.Equal(new[] { "PA", "PB" }, Grid.Values.Select(b => b.Name));
            Assert.Equal(new[] { "PA", "PB" }, Names());
        }

        [Fact]
        public void PastedLineWiderThanTheTableDropsItsRest()
        {
            Open(false);
            Add(1);
            // Pasted from the constant column, the first two values fill the constant and the file
            // columns, and "extra" has no column left.
            Paste(0, "colConstant", "5\tfileA.dfs0\textra");

            Assert.Equal(new object[] { 5.0, "fileA.dfs0" }, new object[] { Grid.Values.Single().ConstValue, Grid.Values.Single().FilePath });
        }

        [Fact]
        public void RefusedPastedValuesShowTheWarning()
        {
            Open(false);
            Add(2);
            // A taken Id, a Type and an HD type not in the row's list, a constant that is not a number.
            Assert.All(new[] { "colID", "colBndType", "colHDType", "colConstant" },
                column => Assert.StartsWith("Copy/paste operation failed", Answered(() => Paste(1, column, "Boundary 1"))));
            // Pasting "Boundary 1" into each column of row 1 fails each time, and no name changes.
            Assert.Equal(new[] { "Boundary 1", "Boundary 2" }, Names());
        }

        [Fact]
        public void PanelShowsTheCurrentRowAfterAPasteIntoCells()
        {
            Open(false);
            Add(2);
            Paste(0, "colID", "Down\nUp\n");

            Assert.Equal(new[] { "Down", "Up" }, Names());
            // After pasting two Ids from row 0, the current row stays row 0, and the panel shows
            // its new name.
            Assert.Equal("Down", Find<TextBox>("txtID").Text);
        }

        [Fact]
        public void SwitchToConstantShowsTheBoundarysOwnConstant()
        {
            Open(false);
            Add(2);
            // Only the second boundary is switched to a file sub-type; its constant of 7.25 is set
            // in the model and differs from the 4.5 typed for the first boundary.
            Choose("cboHdBoundaryType", (int)FormatType.DfsFile);
            Grid.Values.Last().ConstValue = 7.25;
            Select(0);
            Assert.True(UI.Type(Find<TextBox>("txtConstantValue"), "4.5"));
            Select(1);
            Choose("cboHdBoundaryType", (int)FormatType.Constant);

            Assert.Equal("7.25", Find<TextBox>("txtConstantValue").Text);
            // Leaving the box without a change keeps 7.25 rather than writing another value.
            Assert.True(UI.Leave(Find<TextBox>("txtConstantValue")));
            Assert.Equal(7.25, Grid.Values.Last().ConstValue);
        }
    }
}
