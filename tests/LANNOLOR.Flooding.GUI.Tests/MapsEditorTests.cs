/*
 * Runs the same checks on the "Maps (grid)" and "Maps (mesh)" tabs, each an editor whose grid and
 * boxes edit the container's M21 or M21FM map list, and then tries some standalone editor controls
 * and the item dialog. Open selects a tab, keeps its editor and grid, and adds maps through the
 * toolbar. Find, Select, Pick and Type look up controls under that editor. Maps returns a copy of
 * the editor's own list, with mesh maps cast to IResult2DMap, so one assertion covers both tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.Result2DMapsEditor;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Generic.MikeZero;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The "Maps (grid)" and "Maps (mesh)" tabs of the main window: the same jobs on both models.
    /// </summary>
    public class MapsEditorTests : IDisposable
    {
        private const string GridTab = "Maps (grid)";
        private const string MeshTab = "Maps (mesh)";

        private readonly FloodingDataContainer _container = new FloodingDataContainer();
        private readonly MainForm _main;
        /// <summary>
        /// Open sets this field, and it is null until then, so Find, Select and Maps need Open to
        /// have run first.
        /// </summary>
        private Control _editor;
        private DataGridView _grid;

        public MapsEditorTests()
        {
            _main = new MainForm(_container, new FloodingManager(_container));
            _main.Show();
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        /// <summary>Shows the tab with maps added through its grid.</summary>
        private void Open(string tab, int maps)
        {
            _editor = UI.Tab<Control>(_main, tab);
            _grid = UI.Find<DataGridView>(_editor, "dataGridView");
            for (int i = 0; i < maps; i++)
                UI.Click(_editor, "toolStrip", "tsBtnAdd");
        }

        private List<IResult2DMap> Maps
        {
            get
            {
                // The editor's type decides which list is read. ToList copies the maps as they are
                // at the moment of reading.
                return _editor is Result2DMapsEditor.Result2DMapsEditor
                    ? _container.M21Container.ResultSpec.Result2DMapList.ToList()
                    : _container.M21FMContainer.ResultSpec.Result2DMapList.Cast<IResult2DMap>().ToList();
            }
        }

        private T Find<T>(string name) where T : Control
        {
            return UI.Find<T>(_editor, name);
        }

        private void Select(int row)
        {
            _grid.CurrentCell = _grid["Name", row];
            Application.DoEvents();
        }

        /// <summary>Picks an entry of a combo box as a user does; Mono tells the change before the commit.</summary>
        private void Pick(string combo, int index)
        {
            var box = Find<ComboBox>(combo);
            // The index is set first and the commit event is raised after it, so handlers that
            // read SelectedIndex see the new entry.
            box.SelectedIndex = index;
            UI.Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>Types into a text box and leaves it; false when it refused the text.</summary>
        private bool Type(string box, string text)
        {
            var textBox = Find<TextBox>(box);
            // The selected text is replaced as typing does, and Validate runs the box's check,
            // which decides whether the text reaches the map.
            textBox.SelectAll();
            textBox.SelectedText = text;
            return UI.Validate(textBox);
        }

        [Theory]
        [InlineData(GridTab)]
        [InlineData(MeshTab)]
        public void AddMoveAndDeleteMaps(string tab)
        {
            // The domain type is set to match the tab, so the Result maps tab shows the same list.
            _container.Domain2DType = tab == GridTab ? 1 : 4;
            Open(tab, 3);
            Assert.Equal(new[] { "Map 1", "Map 2", "Map 3" }, Maps.Select(m => m.Name));

            // Up on row 2 gives Map 1, Map 3, Map 2. Deleting row 0 then leaves Map 3, Map 2, and
            // the Result maps grid lists the same order.
            Select(2);
            UI.Click(_editor, "toolStrip", "tsBtnUp");
            Select(0);
            UI.Click(_editor, "toolStrip", "tsBtnDelete");
            Assert.Equal(new[] { "Map 3", "Map 2" }, Maps.Select(m => m.Name));
            Assert.Equal("Map 3", _grid["Name", 0].Value);
            var control = UI.Find<DataGridView>(UI.Tab<Control>(_main, "Result maps"), "dgv");
            Assert.Equal(new[] { "Map 3", "Map 2" }, control.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IdColumn"].Value));

            // The tab follows a removal of its current row.
            UI.Tab<Control>(_main, tab);
            // After the earlier delete, row 0 (Map 3) is current, so this delete leaves only Map
            // 2.
            UI.Click(_editor, "toolStrip", "tsBtnDelete");
            Assert.Equal(new[] { "Map 2" }, control.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IdColumn"].Value));
        }

        [Fact]
        public void NewGridMapsStartWithTheTwoPointsOfTheirArea()
        {
            Open(GridTab, 1);
            // A map added on the Result maps tab also starts with two locations, the same as one
            // added on this tab.
            UI.Click(UI.Tab<Control>(_main, "Result maps"), "toolStrip", "toolStripBtnAdd");
            Assert.Equal(new[] { 2, 2 }, _container.M21Container.ResultSpec.Result2DMapList.Select(m => m.LocationList.Count));
        }

        [Theory]
        [InlineData(GridTab)]
        [InlineData(MeshTab)]
        public void EditInTheGridAndInTheBoxesAbove(string tab)
        {
            Open(tab, 2);
            // A name typed in the grid shows in txtID. txtID then refuses the other map's name,
            // Map 2, and takes South.
            Assert.True(UI.EditCell(_grid, 0, "Name", "North"));
            Assert.Equal("North", Find<TextBox>("txtID").Text);

            Assert.False(Type("txtID", "Map 2"));
            Assert.True(Type("txtID", "South"));
            Assert.False(Type("txtFrequency", "2.5"));
            Assert.True(Type("txtFrequency", "30"));
            Assert.True(UI.EditCell(_grid, 0, "Content", "Maximum"));
            Pick("cboExtent", 1);

            Assert.Equal("South", Maps[0].Name);
            Assert.Equal(30, Maps[0].Frequency);
            Assert.Equal(ContentType.Maximum, Maps[0].Content);
            Assert.Equal(ExtentOption.UserDefined, Maps[0].Extent);
            Assert.Equal("South", _grid["Name", 0].Value);
            Assert.Equal("Maximum", Find<ComboBox>("cboType").Text);
            // Enum values show as display text: "Maximum" in cboType and "User-defined area" in
            // the Extent cell.
            Assert.Equal("User-defined area", _grid["Extent", 0].Value);
        }

        [Theory]
        [InlineData(GridTab)]
        [InlineData(MeshTab)]
        public void DateBoxesAreOpenOnlyForAUserDefinedPeriod(string tab)
        {
            Open(tab, 1);
            var start = Find<DateTimePicker>("dateTimeStart");
            Assert.False(start.Enabled);
            // The StartTime cell's ReadOnly flag changes together with the picker's Enabled state,
            // and both follow the period.
            Assert.True(_grid["StartTime", 0].ReadOnly);

            Pick("cboPeriod", 1);
            Assert.Equal(PeriodType.UserDefined, Maps[0].Period);
            Assert.True(start.Enabled);
            Assert.False(_grid["StartTime", 0].ReadOnly);

            Pick("cboPeriod", 0);
            Assert.False(start.Enabled);
        }

        [Theory]
        [InlineData(GridTab, "chk_froude", 13)]
        [InlineData(MeshTab, "chkElement", 19)]
        public void TickedBoxesAreTheMapsOutputItems(string tab, string box, int code)
        {
            Open(tab, 2);
            Select(1);
            // Ticking the box on row 1 writes only that map's item list. Back on row 0 the box is
            // clear again, because the boxes are reloaded for each row.
            Find<CheckBox>(box).Checked = true;
            Assert.Equal(new[] { code }, Maps[1].ItemTypes);

            Select(0);
            Assert.False(Find<CheckBox>(box).Checked);
        }

        [Theory]
        [InlineData(GridTab)]
        [InlineData(MeshTab)]
        public void EditTheCoordinatesOfAUserDefinedExtent(string tab)
        {
            Open(tab, 1);
            // A mesh map starts without points, so one is added to give the dialog a row 0. A grid
            // map already has two.
            if (tab == MeshTab)
                Maps[0].LocationList.AddNew();
            var button = Find<Button>("btnExtent");
            Assert.False(button.Enabled);
            Pick("cboExtent", 1);
            Assert.True(button.Enabled);

            // The handler edits X of row 0 while the dialog is open and then closes it, and the
            // new value is in the model once the call returns.
            UI.Answering(button.PerformClick, dialog =>
            {
                Assert.Equal("Edit coordinates", dialog.Text);
                Assert.True(UI.EditCell(UI.Find<DataGridView>(dialog, "dataGridView"), 0, "X", "12.5"));
                dialog.Close();
            });
            Assert.Equal(12.5, Maps[0].LocationList[0].X);
        }

        [Fact]
        public void EditorCheckBoxAndRadioButtonWriteTheirValueToTheBoundField()
        {
            Open(GridTab, 1);
            var grid = Find<EditorGrid>("editorGrid");
            // Both controls are bound to Frequency of the current row. The check box writes its
            // CheckValue of 10 and the radio button writes 20, after which the check box is
            // unchecked, and clicking it again writes 10.
            var check = new EditorCheckBox { BindPropertyField = "Frequency", CheckValue = 10, UnCheckValue = 0, Grid = grid };
            var radio = new EditorRadioButton { BindPropertyField = "Frequency", CheckValue = 20, Grid = grid };

            UI.Raise(check, "OnClick", EventArgs.Empty);
            Assert.Equal(10, Maps[0].Frequency);
            UI.Raise(radio, "OnClick", EventArgs.Empty);
            Assert.Equal(20, Maps[0].Frequency);
            Assert.False(check.Checked);
            UI.Raise(check, "OnClick", EventArgs.Empty);
            Assert.Equal(10, Maps[0].Frequency);

            // Left at their defaults, checked writes 1 and unchecked 0.
            var plain = new EditorCheckBox { BindPropertyField = "Frequency", Grid = grid };
            UI.Raise(plain, "OnClick", EventArgs.Empty);
            Assert.Equal(1, Maps[0].Frequency);
            UI.Raise(plain, "OnClick", EventArgs.Empty);
            Assert.Equal(0, Maps[0].Frequency);
        }

        [Fact]
        public void AnEditorLabelShowsTheNumberOfItsRow()
        {
            Open(GridTab, 2);
            Maps[1].Frequency = 4;
            // The label is bound to Frequency and shows the selected row's value, here 4 from
            // Maps[1].
            var label = new EditorLabel { BindPropertyField = "Frequency", Parent = _editor, Grid = Find<EditorGrid>("editorGrid") };
            Select(1);
            Assert.Equal("4", label.Text);
        }

        [Fact]
        public void AnEditorComboBoxWithNoGridOpensItsList()
        {
            // The test passes if opening the list raises no exception when no Grid is set.
            UI.Raise(new EditorComboBox(), "OnDropDown", EventArgs.Empty);
        }

        [Fact]
        public void ItemFormTicksTheGivenItemsAndOkRewritesTheList()
        {
            // On OK the list is rewritten from the ticked boxes. 100078 stays, the other two given
            // codes drop out, and ticking current speed adds 100242.
            var items = new List<eumItem> { (eumItem)100078, (eumItem)110027, (eumItem)1 };
            var result = DialogResult.None;
            using (var form = new Result2DItemForm(items, false))
            {
                UI.Answering(() => result = form.ShowDialog(), dialog =>
                {
                    Assert.True(UI.Find<CheckBox>(dialog, "checkBoxSurfaceElevation").Checked);
                    Assert.False(UI.Find<CheckBox>(dialog, "checkBoxCourantNumber").Enabled);
                    UI.Find<CheckBox>(dialog, "checkBoxCurrentSpeed").Checked = true;
                    UI.Find<Button>(dialog, "btnOK").PerformClick();
                });
            }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { 100078, 100242 }, items.Select(item => (int)item));
        }
    }
}
