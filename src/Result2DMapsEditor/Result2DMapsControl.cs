/*
 * A WinForms user control that edits the list of 2D result-map definitions, with one grid row per
 * map and a panel of group boxes that mirrors the current row. Setting FloodingDataContainer loads
 * the four choice lists, subscribes to domain-type changes and, through InvokeDomain2DType, binds
 * either the FM map list or the plain map list before filling the grid. Edits made in the panel,
 * in grid cells or by pasting are written to the model item at the same index as the grid row and
 * copied into the other view. The matching grid or model handler is detached around each write so
 * that the write does not echo back. Model notifications raised while this control is subscribed
 * rebuild the grid, append or remove one row, or push a single changed property into the panel.
 * FloodingDataContainer must be set before any edit, and FloodingManager before adding or pasting,
 * because those paths use its UndoManager.
 */
namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections;

    using LANNOLOR.Flooding.GUI.Utility;

    using LANNOLOR.Flooding.Interface;
    using LANNOLOR.Flooding.Interface.DataModule;
    using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
    using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
    using Flow2DBoundaryEditor;


    public partial class Result2DMapsControl : FloodingContainerControl
    {
        #region Private Fields
        /// <summary>
        /// Format for both date pickers. Also used for the text written into the Start and End
        /// cells after a picker edit, so the grid and pickers show the same layout.
        /// </summary>
        public const string MHydroDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Marks txtID or txtFrequency with an error icon when their Validating check fails. It is
        /// cleared at the start of each validation and whenever the grid selection changes.
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Balloon shown over the grid's editing control when a cell fails dgv_CellValidating. It
        /// is deactivated again in dgv_CellEndEdit.
        /// </summary>
        private ToolTip _errorTooltip;

        /// <summary>
        /// Display strings keyed by int. getTypeIndex reads them by key 0..Count-1, and combo
        /// indexes are cast straight to the model enums, so key i must be the text for enum value
        /// i.
        /// </summary>
        private SortedList<int, string> _contentTypeList;
        private SortedList<int, string> _treatmentTypeList;
        private SortedList<int, string> _extentTypeList;
        private SortedList<int, string> _periodTypeList;

        /// <summary>
        /// Only its UndoManager is used, in addOneRecord and PasteClipboardValue. It must therefore
        /// be set before a row is added or pasted.
        /// </summary>
        private IFloodingManager _floodingManager;
        private IFloodingDataContainer _floodingDataContainer;

        /// <summary>
        /// Only one of the two lists is followed at a time, chosen by _domain2DType. Every handler
        /// assumes that grid row i shows list item i.
        /// </summary>
        private LANNOLOR.Flooding.Interface.DataModule.ISimpleList<IResult2DFMMap> _fmMapList;
        private LANNOLOR.Flooding.Interface.DataModule.ISimpleList<IResult2DMap> _mapList;
        /// <summary>
        /// Starts as Domain2DXY, so the plain map list branch is taken until InvokeDomain2DType
        /// reads the container's real value.
        /// </summary>
        private int _domain2DType = (int)DomainMapType.Domain2DXY;
        /// <summary>
        /// Raised while setItems ticks checkboxes. Without it, the first box set would fire
        /// chkItems_CheckedChanged while the other boxes are still cleared, and the model's item
        /// list would be overwritten with that single item.
        /// </summary>
        private bool _settingItems;
        #endregion
        #region Editor Presenter


        /// <summary>
        /// The presenter behind this System.Windows.Forms.UserControl.
        /// </summary>
        ///
        public IFloodingManager FloodingManager
        {
            // Write-only; the control never hands the manager back out.
            set { _floodingManager = value; }
        }
        /// <summary>
        /// The flooding data container.
        /// </summary>
        ///
        public IFloodingDataContainer FloodingDataContainer
        {
            // The steps run in this order: store, reject null, load the combo choice lists,
            // (re)subscribe, then bind and fill. filldgv needs the choice lists already loaded to
            // fill each row's combo cells.
            set
            {
                _floodingDataContainer = value;

                //make sure the _floodingDataContainer is not null;
                if (_floodingDataContainer == null)
                    throw new InvalidDataException("FloodingDataContainer should not be null.");

                // Must run before InvokeDomain2DType, because filldgv reads _contentTypeList and
                // the other lists to fill cell items.
                fillWithComboBoxDataSource();

                // Removing before adding keeps exactly one subscription if the setter runs again
                // for the same container. Removing a handler that is not attached does nothing.
                _floodingDataContainer.Domain2DTypeChanged -= new EventHandler<FloodingDataChangedEventArgs>(OnDomain2DTypeChanged);
                _floodingDataContainer.Domain2DTypeChanged += new EventHandler<FloodingDataChangedEventArgs>(OnDomain2DTypeChanged);

                // Picks the map list for the current domain type and fills the grid from it.
                this.InvokeDomain2DType();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the OnDomain2DTypeChanged event of the FloodingDataContainer
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FloodingDataChangedEventArgs"/> instance containing the event data.</param>
        private void OnDomain2DTypeChanged(object sender, FloodingDataChangedEventArgs e)
        {
            // A domain-type switch swaps the bound list and rebuilds every row, so the grid never
            // mixes items from both lists.
            this.InvokeDomain2DType();
        }
        #endregion


        public Result2DMapsControl()
        {
            this.InitializeComponent();
            this.dgv.MakeClickedRowCurrent();

            // The error provider and tooltip are created once here and reused by every validation
            // handler.
            _errorProvider = new ErrorProvider();
            createErrorToolTip();

            // The custom format makes the pickers show seconds, matching the text the Leave
            // handlers write into the grid.
            this.dateTimeStart.Format = DateTimePickerFormat.Custom;
            this.dateTimeStart.CustomFormat = MHydroDateTimeFormat;
            this.dateTimeEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimeEnd.CustomFormat = MHydroDateTimeFormat;

            // KeyDown is wired here rather than in the designer file. It drives Ctrl+C and Ctrl+V
            // on the grid.
            dgv.KeyDown += new KeyEventHandler(dgv_KeyDown);
        }



        /// <summary>
        /// Reads the container's domain type, detaches from both lists, then attaches only to the
        /// list for that type and refills the grid. Items are read from M21FMContainer for
        /// Domain2DXYZ and from M21Container otherwise.
        /// </summary>
        void InvokeDomain2DType()
        {
            _domain2DType = _floodingDataContainer.Domain2DType;

            // The grid shows the list of one domain type, so the other list is no longer followed.
            if (_mapList != null)
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            if (_fmMapList != null)
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);

            // Domain2DXYZ binds the FM list. Every other value binds the plain list.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList = _floodingDataContainer.M21FMContainer.ResultSpec.Result2DMapList;
                // The detach just above already ran if this list was followed before. Removing
                // again before adding still guarantees a single subscription.
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList = _floodingDataContainer.M21Container.ResultSpec.Result2DMapList;
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }

            // The grid is rebuilt from the newly bound list, and row 0 is selected if there is
            // one.
            this.filldgv();
        }

        /// <summary>
        /// The four lookup keys are built from the IResult2DFMMap type name plus a suffix. Both
        /// domain types therefore share the same content, treatment, extent and period choices.
        /// </summary>
        private void fillWithComboBoxDataSource()
        {
            _contentTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IResult2DFMMap).Name + "Content");
            _treatmentTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IResult2DFMMap).Name + "FloodDryTreatment");
            _extentTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IResult2DFMMap).Name + "Extent");
            _periodTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IResult2DFMMap).Name + "Period");

            // Name and Value are the property names on the objects Choice.GetChoices returns, used
            // for display text and selected value.
            this.cboType.DisplayMember = "Name";
            this.cboType.ValueMember = "Value";
            this.cboType.DataSource = Choice.GetChoices(_contentTypeList);

            this.cboTreatment.DisplayMember = "Name";
            this.cboTreatment.ValueMember = "Value";
            this.cboTreatment.DataSource = Choice.GetChoices(_treatmentTypeList);

            this.cboExtent.DisplayMember = "Name";
            this.cboExtent.ValueMember = "Value";
            this.cboExtent.DataSource = Choice.GetChoices(_extentTypeList);

            this.cboPeriod.DisplayMember = "Name";
            this.cboPeriod.ValueMember = "Value";
            this.cboPeriod.DataSource = Choice.GetChoices(_periodTypeList);
        }

        //fill the GRID
        private void filldgv()
        {
            // Handlers are detached while rows are cleared and added. This keeps a rebuild from
            // writing cells back into the model or loading the panel from half-built rows.
            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);

            // Clearing drops all rows, so every row below is created in list order, and row i
            // matches list item i.
            this.dgv.Rows.Clear();

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                for (int i = 0; i < _fmMapList.Count; i++)
                {
                    IResult2DFMMap result2dfmmap = _fmMapList[i];

                    var row = new DataGridViewRow();
                    row.CreateCells(this.dgv);

                    // The hidden Guid cell carries the item Id. FindRowIndex uses it to map model
                    // notifications back to a row.
                    row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = result2dfmmap.Id;
                    row.Cells[this.dgv.Columns["IdColumn"].Index].Value = result2dfmmap.Name;
                    row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = result2dfmmap.FilePath;

                    // A combo cell's value has to be one of its Items, so the items are filled
                    // first. The enum is then used as an index, e.g. Content 1 selects the second
                    // string.
                    var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cell, _contentTypeList);
                    row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)result2dfmmap.Content];

                    var cellTreatment = row.Cells[this.dgv.Columns["TreatmentColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cellTreatment, _treatmentTypeList);
                    row.Cells[this.dgv.Columns["TreatmentColumn"].Index].Value = cellTreatment.Items[(int)result2dfmmap.FloodDryTreatment];

                    var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cellExtent, _extentTypeList);
                    row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)result2dfmmap.Extent];

                    var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cellPeriod, _periodTypeList);
                    row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)result2dfmmap.Period];

                    row.Cells[this.dgv.Columns["StartColumn"].Index].Value = result2dfmmap.StartTime;
                    row.Cells[this.dgv.Columns["EndColumn"].Index].Value = result2dfmmap.EndTime;
                    row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = result2dfmmap.Frequency;

                    this.dgv.Rows.Add(row);

                    // Greys and locks Start and End when this row's period is Hydrograph.
                    this.enableDgvPeriodTimeControlsColor(row);
                }
            }
            else
            {
                // Plain maps have no flood/dry treatment, so the Treatment cell is left empty.
                // enableAllControls hides that column for this domain type.
                for (int i = 0; i < _mapList.Count; i++)
                {
                    IResult2DMap result2dmap = _mapList[i];

                    var row = new DataGridViewRow();
                    row.CreateCells(this.dgv);

                    row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = result2dmap.Id;
                    row.Cells[this.dgv.Columns["IdColumn"].Index].Value = result2dmap.Name;
                    row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = result2dmap.FilePath;

                    var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cell, _contentTypeList);
                    row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)result2dmap.Content];

                    var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cellExtent, _extentTypeList);
                    row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)result2dmap.Extent];

                    var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(cellPeriod, _periodTypeList);
                    row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)result2dmap.Period];

                    row.Cells[this.dgv.Columns["StartColumn"].Index].Value = result2dmap.StartTime;
                    row.Cells[this.dgv.Columns["EndColumn"].Index].Value = result2dmap.EndTime;
                    row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = result2dmap.Frequency;

                    this.dgv.Rows.Add(row);

                    this.enableDgvPeriodTimeControlsColor(row);
                }
            }

            // Handlers are reattached only after every row exists, so later user edits reach the
            // model again.
            this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);

            // Start and End colours are applied again to every row now that all rows are in the
            // grid.
            foreach (DataGridViewRow row in this.dgv.Rows)
            {
                enableDgvPeriodTimeControlsColor(row);
            }

            // With an empty list, dgvSelectRow only disables the group boxes and leaves the panel
            // as it was.
            dgvSelectRow(0);
        }

        /// <summary>
        /// Appends one row for an item the model reported as added. Grid order matches list order
        /// only while the model adds at the end.
        /// </summary>
        private void filldgvOneRowFM(IResult2DFMMap item)
        {
            if (item == null)
                return;

            // Detached for the same reason as in filldgv: adding the row must not write back to
            // the model or reload the panel early.
            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);

            var row = new DataGridViewRow();
            row.CreateCells(this.dgv);

            row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = item.Id;
            row.Cells[this.dgv.Columns["IdColumn"].Index].Value = item.Name;
            row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = item.FilePath;

            var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cell, _contentTypeList);
            row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)item.Content];

            var cellTreatment = row.Cells[this.dgv.Columns["TreatmentColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cellTreatment, _treatmentTypeList);
            row.Cells[this.dgv.Columns["TreatmentColumn"].Index].Value = cellTreatment.Items[(int)item.FloodDryTreatment];

            var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cellExtent, _extentTypeList);
            row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)item.Extent];

            var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cellPeriod, _periodTypeList);
            row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)item.Period];

            row.Cells[this.dgv.Columns["StartColumn"].Index].Value = item.StartTime;
            row.Cells[this.dgv.Columns["EndColumn"].Index].Value = item.EndTime;
            row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = item.Frequency;

            // Rows.Add returns the new row's index, which is then selected so the panel shows the
            // added item.
            int rowIndex = this.dgv.Rows.Add(row);

            this.enableDgvPeriodTimeControlsColor(row);

            this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);

            dgvSelectRow(rowIndex);
        }
        /// <summary>
        /// Same as filldgvOneRowFM but for plain maps, which have no Treatment cell to fill.
        /// </summary>
        private void filldgvOneRow(IResult2DMap item)
        {
            if (item == null)
                return;

            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);

            var row = new DataGridViewRow();
            row.CreateCells(this.dgv);

            row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = item.Id;
            row.Cells[this.dgv.Columns["IdColumn"].Index].Value = item.Name;
            row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = item.FilePath;

            var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cell, _contentTypeList);
            row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)item.Content];

            var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cellExtent, _extentTypeList);
            row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)item.Extent];

            var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cellPeriod, _periodTypeList);
            row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)item.Period];

            row.Cells[this.dgv.Columns["StartColumn"].Index].Value = item.StartTime;
            row.Cells[this.dgv.Columns["EndColumn"].Index].Value = item.EndTime;
            row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = item.Frequency;

            int rowIndex = this.dgv.Rows.Add(row);

            this.enableDgvPeriodTimeControlsColor(row);

            this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);

            dgvSelectRow(rowIndex);
        }

        /// <summary>
        /// Select the row in the GRID and fill the edit area with the data of the row
        /// </summary>
        /// <param name="rowIndex"></param>
        private void dgvSelectRow(int rowIndex)
        {
            // Group boxes are enabled or disabled first, from whether the bound list is empty, so
            // the panel state is right even when there is no row to select.
            this.enableAllControls();

            if (dgv.Rows.Count > 0)
            {
                // Setting CurrentCell would raise SelectionChanged. It is detached so the panel is
                // loaded once, by the explicit updateControlsByRow call below.
                this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                // The Id column is targeted because it is visible. Setting CurrentCell also makes
                // this row the current row that every panel handler writes to.
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[this.dgv.Columns["IdColumn"].Index];
                this.enableDgvPeriodTimeControlsColor(dgv.Rows[rowIndex]);

                this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);

                this.updateControlsByRow(rowIndex);
            }
        }

        #region UpdateControlsFromData
        /// <summary>
        /// Update all controls with the data in the dgv at the specified row
        /// </summary>
        /// <param name="row"></param>
        private void updateControlsByRow(int row)
        {
            // Copies grid row values into the panel. Each combo's SelectedIndexChanged is detached
            // while its index is set, so loading a row never writes back to the model.
            txtID.Text = string.Empty;
            if (dgv[this.dgv.Columns["IdColumn"].Index, row].Value != null)
                txtID.Text = dgv[this.dgv.Columns["IdColumn"].Index, row].Value.ToString();

            // When the cell is null, the file name box keeps the previous row's text.
            if (dgv[this.dgv.Columns["FileNameColumn"].Index, row].Value != null)
                txtFileName.Text = dgv[this.dgv.Columns["FileNameColumn"].Index, row].Value.ToString();

            this.cboType.SelectedIndexChanged -= new EventHandler(cboType_SelectedIndexChanged);
            // The Type cell must hold a value, because ToString is called on it directly.
            string s = dgv[this.dgv.Columns["TypeColumn"].Index, row].Value.ToString();
            // The cell text is mapped back to a list index. When no entry matches, -1 clears the
            // combo selection.
            cboType.SelectedIndex = getTypeIndex(s, _contentTypeList);
            this.cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);

            // The treatment combo is loaded only for the FM domain, the only one with that
            // property.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                this.cboTreatment.SelectedIndexChanged -= new EventHandler(cboTreatment_SelectedIndexChanged);
                string t = dgv[this.dgv.Columns["TreatmentColumn"].Index, row].Value.ToString();
                cboTreatment.SelectedIndex = getTypeIndex(t, _treatmentTypeList);
                this.cboTreatment.SelectedIndexChanged += new EventHandler(cboTreatment_SelectedIndexChanged);
            }

            this.cboExtent.SelectedIndexChanged -= new EventHandler(cboExtent_SelectedIndexChanged);
            string c = dgv[this.dgv.Columns["ExtendDefColumn"].Index, row].Value.ToString();
            // The extent index is set before enableExtentTypeControls runs, because that method
            // ends by enabling btnExtent from cboExtent.SelectedIndex.
            cboExtent.SelectedIndex = getTypeIndex(c, _extentTypeList);
            enableExtentTypeControls(cboType.SelectedIndex);
            this.cboExtent.SelectedIndexChanged += new EventHandler(cboExtent_SelectedIndexChanged);


            this.cboPeriod.SelectedIndexChanged -= new EventHandler(cboPeriod_SelectedIndexChanged);
            string p = dgv[this.dgv.Columns["PeriodColumn"].Index, row].Value.ToString();
            cboPeriod.SelectedIndex = getTypeIndex(p, _periodTypeList);
            // The pickers are disabled when the period is Hydrograph and enabled for any other
            // index, including -1.
            enableDateTimeControls(cboPeriod.SelectedIndex);
            // The date pickers are filled for every period, disabled ones too, so that a period
            // changed later in the grid finds this row's dates in them.
            dateTimeStart.Value = DateTime.Parse(dgv[this.dgv.Columns["StartColumn"].Index, row].Value.ToString());
            // The cell values go through ToString and DateTime.Parse, because a cell holds a
            // DateTime after filling but a formatted string after a picker edit.
            dateTimeEnd.Value = DateTime.Parse(dgv[this.dgv.Columns["EndColumn"].Index, row].Value.ToString());
            this.cboPeriod.SelectedIndexChanged += new EventHandler(cboPeriod_SelectedIndexChanged);

            // Frequency is shown as the cell's text, whether the cell holds an int or a pasted
            // string.
            txtFrequency.Text = dgv[this.dgv.Columns["FrequencyColumn"].Index, row].Value.ToString();

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                // Item checkboxes come from the model, not the grid, because no visible grid
                // column holds the item list.
                setItems(_fmMapList[row].ItemTypes);
            }
            else
            {
                setItems(_mapList[row].ItemTypes);
            }
        }

        /// <summary>
        /// aim to get the index using the value of paramater
        /// </summary>
        /// <param name="s">value of paramater</param>
        /// <returns>return the index found in the _typeList</returns>
        private int getTypeIndex(string s, SortedList<int, string> TypeList)
        {
            // TypeList[i] is a lookup by key i, not by position. The search is therefore only
            // correct when keys run 0..Count-1; a missing key throws. Matching is ordinal and
            // case-sensitive, e.g. with keys 0 "A" and 1 "B", "B" gives 1 and "b" gives -1.
            for (int i = 0; i < TypeList.Count; i++)
            {
                if (s.Equals(TypeList[i]))
                    return i;
            }

            return -1;
        }

        private void enableAllControls()
        {
            // The three group boxes are enabled only when the bound list has at least one item, so
            // an empty list cannot be edited through the panel.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                if (_fmMapList.Count == 0)
                    this.grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = false;
                else
                    this.grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = true;
            }
            else
            {
                if (_mapList.Count == 0)
                    this.grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = false;
                else
                    this.grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = true;

                // Plain maps hide both the treatment controls and the Treatment column. For the FM
                // domain, enableExtentTypeControls makes them visible again.
                this.lblTreatment.Visible = cboTreatment.Visible = false;
                this.dgv.Columns[this.dgv.Columns["TreatmentColumn"].Index].Visible = false;
            }
            // Must run after the Enabled flags are set, because enableItemsControls only adjusts
            // the item boxes when grpItems is enabled.
            this.enableItemsControls();
        }

        private void enableDgvPeriodTimeControlsColor(DataGridViewRow row)
        {
            // A row not yet added to the grid has index -1. Callers therefore run this only after
            // Rows.Add.
            if (row.Index != -1)
            {
                // Compares the Period cell text with the Hydrograph entry of the period list. A
                // matching row gets read-only grey Start and End cells; any other period makes
                // them editable.
                if (row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value.ToString() == _periodTypeList[(int)PeriodType.Hydrograph])
                {
                    dgv[this.dgv.Columns["StartColumn"].Index, row.Index].ReadOnly = true;
                    dgv[this.dgv.Columns["EndColumn"].Index, row.Index].ReadOnly = true;

                    dgv[this.dgv.Columns["StartColumn"].Index, row.Index].Style.BackColor = Color.LightGray;
                    dgv[this.dgv.Columns["EndColumn"].Index, row.Index].Style.BackColor = Color.LightGray;
                }
                else
                {
                    dgv[this.dgv.Columns["StartColumn"].Index, row.Index].ReadOnly = false;
                    dgv[this.dgv.Columns["EndColumn"].Index, row.Index].ReadOnly = false;

                    // A new cell style has an empty BackColor, so assigning it removes the grey
                    // and the cell falls back to the inherited colour.
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    dgv[this.dgv.Columns["StartColumn"].Index, row.Index].Style.BackColor = style.BackColor;
                    dgv[this.dgv.Columns["EndColumn"].Index, row.Index].Style.BackColor = style.BackColor;
                }
            }
        }

        private void enableDateTimeControls(int index)
        {
            // The pickers are disabled only for the Hydrograph period. The other periods, and -1,
            // leave both dates editable.
            if (index == (int)PeriodType.Hydrograph)
            {
                this.dateTimeStart.Enabled = false;
                this.dateTimeEnd.Enabled = false;
            }
            else
            {
                this.dateTimeStart.Enabled = true;
                this.dateTimeEnd.Enabled = true;
            }
        }

        private void fillCellItems(DataGridViewComboBoxCell cell, SortedList<int, string> list)
        {
            if (cell == null)
                return;

            // A null cell or an empty list leaves the cell's existing items untouched.
            if (list == null || list.Count == 0)
                return;

            cell.Items.Clear();
            foreach (string s in list.Values)
                cell.Items.Add(s);

            // The list is kept in Tag so PasteSetCellValue can accept only pasted text that is one
            // of these choices.
            cell.Tag = list;
        }

        #endregion

        #region Event Handler for events sent by the General GroupBox
        private void btnFilename_Click(object sender, EventArgs e)
        {
            // Without a current row there is no model item to receive the file name.
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            var saveFileDialog = new SaveFileDialog();
            // The dialog opens on the current file name.
            saveFileDialog.FileName = txtFileName.Text;

            // The FM domain offers .dfsu files and the plain domain .dfs2 files. DefaultExt is
            // added when the user types a name without an extension.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                saveFileDialog.DefaultExt = "dfsu";
                saveFileDialog.Filter = "Dfsu Files (*.dfsu)|*.dfsu";
            }
            else
            {
                saveFileDialog.DefaultExt = "dfs2";
                saveFileDialog.Filter = "Dfs2 Files (*.dfs2)|*.dfs2";
            }

            DialogResult result = saveFileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog.FileName;
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    // The model notification is detached so this write does not come back as a
                    // ListDataChange and reload the row.
                    _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                    _fmMapList[currentRow.Index].FilePath = saveFileDialog.FileName;
                    _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                    _mapList[currentRow.Index].FilePath = saveFileDialog.FileName;
                    _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }
                // The grid notification is detached too, so writing the cell does not call
                // updateRecordByCellValue a second time for the same value.
                this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                this.dgv.Rows[this.dgv.CurrentRow.Index].Cells["FileNameColumn"].Value = saveFileDialog.FileName;
                this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);

            }
            saveFileDialog.Dispose();
        }


        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only an existing file is passed on. An empty or missing path does nothing.
            if (File.Exists(txtFileName.Text))
                Utility.SystemFile.Open(txtFileName.Text);
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every panel handler acts on the grid's current row. It also runs with null arguments
            // from the model-change handlers after dgvSelectRow has made the changed row current.
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                var map = _fmMapList[currentRow.Index];
                // The combo index is cast straight to ContentType. The choice list must therefore
                // list the content types in enum order.
                map.Content = (ContentType)cboType.SelectedIndex;
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                var map = _mapList[currentRow.Index];
                map.Content = (ContentType)cboType.SelectedIndex;
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }

            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            var cell = currentRow.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
            // The grid cell gets the item text at the same index, keeping the Type cell's value
            // within its Items.
            currentRow.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[cboType.SelectedIndex];
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);

            // Content decides which period, frequency and treatment controls stay visible.
            enableExtentTypeControls(cboType.SelectedIndex);
        }

        /// <summary>
        /// Everything is first made visible and editable, then hidden again for the domain and
        /// content type. This way no state from the previously shown row survives. Column ReadOnly
        /// flags apply to every row in the grid, not only the current one.
        /// </summary>
        private void enableExtentTypeControls(int index)
        {
            this.lblTreatment.Visible = cboTreatment.Visible = true;
            this.lblFrequency.Visible = txtFrequency.Visible = true;
            this.lblPeriod.Visible = cboPeriod.Visible = true;
            this.lblStart.Visible = dateTimeStart.Visible = lblEnd.Visible = dateTimeEnd.Visible = true;

            this.TreatmentColumn.ReadOnly = FrequencyColumn.ReadOnly = PeriodColumn.ReadOnly = false;
            this.TreatmentColumn.Visible = true;

            // Plain maps never show flood/dry treatment.
            if (_domain2DType != (int)DomainMapType.Domain2DXYZ)
            {
                this.lblTreatment.Visible = cboTreatment.Visible = false;
                this.TreatmentColumn.Visible = false;
            }


            // For Maximum content, the FM domain hides treatment and frequency but keeps the
            // period. The plain domain hides the period, both dates and frequency, and locks those
            // columns.
            if (index == (int)ContentType.Maximum)
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    this.lblTreatment.Visible = cboTreatment.Visible = false;
                    this.lblFrequency.Visible = txtFrequency.Visible = false;

                    TreatmentColumn.ReadOnly = FrequencyColumn.ReadOnly = true;
                }
                else
                {
                    this.lblPeriod.Visible = cboPeriod.Visible = false;
                    this.lblStart.Visible = dateTimeStart.Visible = lblEnd.Visible = dateTimeEnd.Visible = false;
                    this.lblFrequency.Visible = txtFrequency.Visible = false;

                    PeriodColumn.ReadOnly = FrequencyColumn.ReadOnly = true;
                    StartColumn.ReadOnly = EndColumn.ReadOnly = true;
                }

                // Greys the current row's Start, End and Frequency cells. For the FM domain, the
                // period colouring then runs again, so Start and End go back to default unless the
                // period is Hydrograph.
                setStatisticsRelatedColumnColor(false);
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    enableDgvPeriodTimeControlsColor(this.dgv.CurrentRow);
                }
            }
            else
            {
                // Other content types clear the grey from Start, End and Frequency. The Hydrograph
                // grey is then reapplied where it applies.
                setStatisticsRelatedColumnColor(true);
                enableDgvPeriodTimeControlsColor(this.dgv.CurrentRow);
            }

            // Uses the extent already selected in cboExtent, so it must be set before this method
            // is called.
            enableExtentControl(cboExtent.SelectedIndex);
        }

        private void setStatisticsRelatedColumnColor(bool isDefault)
        {
            // Only the current row's three cells are recoloured; other rows keep their colours.
            if (this.dgv.CurrentRow != null && dgv.CurrentRow.Index > -1)
            {
                if (isDefault)
                {
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    dgv[this.dgv.Columns["StartColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = style.BackColor;
                    dgv[this.dgv.Columns["EndColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = style.BackColor;
                    dgv[this.dgv.Columns["FrequencyColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = style.BackColor;
                }
                else
                {
                    dgv[this.dgv.Columns["StartColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = Color.LightGray;
                    dgv[this.dgv.Columns["EndColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = Color.LightGray;
                    dgv[this.dgv.Columns["FrequencyColumn"].Index, dgv.CurrentRow.Index].Style.BackColor = Color.LightGray;
                }
            }
        }

        private void cboTreatment_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            // Only the FM model has a FloodDryTreatment property. The grid cell below is updated
            // in either domain.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                var map = _fmMapList[currentRow.Index];
                map.FloodDryTreatment = (FloodDryTreatment)cboTreatment.SelectedIndex;
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }


            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            var cell = currentRow.Cells[this.dgv.Columns["TreatmentColumn"].Index] as DataGridViewComboBoxCell;
            currentRow.Cells[this.dgv.Columns["TreatmentColumn"].Index].Value = cell.Items[cboTreatment.SelectedIndex];
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                var map = _fmMapList[currentRow.Index];
                // The period is stored before the pickers are reloaded, so the dates shown below
                // are read after the change.
                map.Period = (PeriodType)cboPeriod.SelectedIndex;
                enableDateTimeControls(cboPeriod.SelectedIndex);
                // The model time goes through ToString and Parse under the current culture.
                // Default ToString drops fractions of a second, so the picker shows whole seconds.
                dateTimeStart.Value = DateTime.Parse(_fmMapList[currentRow.Index].StartTime.ToString());
                dateTimeEnd.Value = DateTime.Parse(_fmMapList[currentRow.Index].EndTime.ToString());
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                var map = _mapList[currentRow.Index];
                map.Period = (PeriodType)cboPeriod.SelectedIndex;
                enableDateTimeControls(cboPeriod.SelectedIndex);
                dateTimeStart.Value = DateTime.Parse(_mapList[currentRow.Index].StartTime.ToString());
                dateTimeEnd.Value = DateTime.Parse(_mapList[currentRow.Index].EndTime.ToString());
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }

            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            var cell = currentRow.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
            currentRow.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cell.Items[cboPeriod.SelectedIndex];
            // The row is recoloured after its Period cell changes, because the colouring reads
            // that cell's text.
            enableDgvPeriodTimeControlsColor(currentRow);
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                // The Start and End cells are rewritten from the model so the grid matches the
                // pickers after the period switch.
                currentRow.Cells[this.dgv.Columns["StartColumn"].Index].Value = _fmMapList[currentRow.Index].StartTime;
                currentRow.Cells[this.dgv.Columns["EndColumn"].Index].Value = _fmMapList[currentRow.Index].EndTime;
            }
            else
            {
                currentRow.Cells[this.dgv.Columns["StartColumn"].Index].Value = _mapList[currentRow.Index].StartTime;
                currentRow.Cells[this.dgv.Columns["EndColumn"].Index].Value = _mapList[currentRow.Index].EndTime;
            }
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        /// <summary>
        /// Commits the picker value when focus leaves, so one model write is made per visit rather
        /// than one per spin.
        /// </summary>
        private void dateTimeStart_Leave(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                _fmMapList[currentRow.Index].StartTime = dateTimeStart.Value;
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                _mapList[currentRow.Index].StartTime = dateTimeStart.Value;
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }
            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            // The cell gets formatted text, not a DateTime. Readers of Start and End therefore
            // parse the cell's text.
            this.dgv.Rows[currentRow.Index].Cells["StartColumn"].Value = dateTimeStart.Value.ToString(MHydroDateTimeFormat);
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        private void dateTimeEnd_Leave(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                _fmMapList[currentRow.Index].EndTime = dateTimeEnd.Value;
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                _mapList[currentRow.Index].EndTime = dateTimeEnd.Value;
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }
            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            // Same as the Start cell: the End cell stores the picker value as text in
            // MHydroDateTimeFormat.
            this.dgv.Rows[currentRow.Index].Cells["EndColumn"].Value = dateTimeEnd.Value.ToString(MHydroDateTimeFormat);
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        /// <summary>
        /// Store the selected extent and enable BtnExtent for a user defined extent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboExtent_SelectedIndexChanged(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                // The combo index is cast straight to ExtentOption, so the extent choices must be
                // in enum order.
                _fmMapList[currentRow.Index].Extent = (ExtentOption)cboExtent.SelectedIndex;
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                _mapList[currentRow.Index].Extent = (ExtentOption)cboExtent.SelectedIndex;
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }
            // The coordinates button follows the new extent before the grid cell is updated.
            enableExtentControl(cboExtent.SelectedIndex);

            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
            var cell = currentRow.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
            currentRow.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cell.Items[cboExtent.SelectedIndex];
            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        private void enableExtentControl(int index)
        {
            // Only the UserDefined extent enables the coordinates button. Every other index,
            // including -1, disables it.
            this.btnExtent.Enabled = false;
            if (index == (int)ExtentOption.UserDefined)
                this.btnExtent.Enabled = true;
        }

        /// <summary>
        /// Opens the coordinate editor as a modeless window owned by this control. It receives both
        /// lists, the domain type, the row index and the current item's LocationList.
        /// </summary>
        private void btnExtent_Click(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            // The LocationList comes from whichever list matches the domain type. The form still
            // receives both list references.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {


                new Result2DMapsAreaForm(_floodingDataContainer, _domain2DType, _fmMapList, _mapList, this.dgv.CurrentRow.Index, _fmMapList[currentRow.Index].LocationList)
                {
                    StartPosition = FormStartPosition.CenterParent

                }.Show(this);

            }
            else
            {

                new Result2DMapsAreaForm(_floodingDataContainer, _domain2DType, _fmMapList, _mapList, this.dgv.CurrentRow.Index, _mapList[currentRow.Index].LocationList)
                {
                    StartPosition = FormStartPosition.CenterParent

                }.Show(this);
            }
        }
        #endregion

        #region Event Handler for the events of the Items GroupBox
        /// <summary>
        /// Adds a record while both grid and model handlers are detached. Otherwise AddNew's
        /// ListDataAdd notification would make filldgvOneRow append a second row for the same item.
        /// </summary>
        private void toolStripBtnAdd_Click(object sender, EventArgs e)
        {
            this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
            this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);

            EnableDataChangedEvent(false);

            int index = addOneRecord();

            EnableDataChangedEvent(true);

            this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);

            // Selects the new row and loads it into the panel, with handlers attached again.
            dgvSelectRow(index);
        }

        /// <summary>
        /// Detaches or attaches the model notification of the bound list only. Calls must pair
        /// false then true, because a second true call adds a second subscription.
        /// </summary>
        private void EnableDataChangedEvent(bool bEnable)
        {
            if (bEnable == false)
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }
            }
            else
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }
            }
        }

        /// <summary>
        /// Adds a model item and builds its grid row directly. It returns the new row index, and
        /// PasteClipboardValue also uses it to grow the grid.
        /// </summary>
        private int addOneRecord()
        {
            int index = -1;

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                var newItem = _fmMapList.AddNew();

                // Defaults are set between BeginDisableUndoRecord and EndDisableUndoRecord, after
                // AddNew has created the item.
                _floodingManager.UndoManager.BeginDisableUndoRecord();
                newItem.FilePath = string.Empty;
                // Start and end both get the same current local time, so a new map's time period
                // starts out empty.
                newItem.StartTime = newItem.EndTime = DateTime.Now;

                // New FM maps start with three output items: surface, x velocity and y velocity.
                // New plain maps start with no items set here.
                newItem.ItemTypes.Add((int)Result2DFMMapItemCategory.Surface);
                newItem.ItemTypes.Add((int)Result2DFMMapItemCategory.VelocityX);
                newItem.ItemTypes.Add((int)Result2DFMMapItemCategory.VelocityY);
                _floodingManager.UndoManager.EndDisableUndoRecord();


                var row = new DataGridViewRow();
                row.CreateCells(this.dgv);

                row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = newItem.Id;
                row.Cells[this.dgv.Columns["IdColumn"].Index].Value = newItem.Name;
                row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = newItem.FilePath;

                var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cell, _contentTypeList);
                row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)newItem.Content];

                var cellTreatment = row.Cells[this.dgv.Columns["TreatmentColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cellTreatment, _treatmentTypeList);
                row.Cells[this.dgv.Columns["TreatmentColumn"].Index].Value = cellTreatment.Items[(int)newItem.FloodDryTreatment];

                var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cellExtent, _extentTypeList);
                row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)newItem.Extent];

                var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cellPeriod, _periodTypeList);
                row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)newItem.Period];

                row.Cells[this.dgv.Columns["StartColumn"].Index].Value = newItem.StartTime;
                row.Cells[this.dgv.Columns["EndColumn"].Index].Value = newItem.EndTime;
                row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = newItem.Frequency;

                // The returned index is used to select the new row, and by paste to keep writing
                // into it.
                index = this.dgv.Rows.Add(row);

                this.enableDgvPeriodTimeControlsColor(row);

            }
            else
            {
                var newItem = _mapList.AddNew();
                _floodingManager.UndoManager.BeginDisableUndoRecord();
                newItem.FilePath = string.Empty;
                newItem.StartTime = newItem.EndTime = DateTime.Now;
                _floodingManager.UndoManager.EndDisableUndoRecord();

                var row = new DataGridViewRow();
                row.CreateCells(this.dgv);

                row.Cells[this.dgv.Columns["GuidColumn"].Index].Value = newItem.Id;
                row.Cells[this.dgv.Columns["IdColumn"].Index].Value = newItem.Name;
                row.Cells[this.dgv.Columns["FileNameColumn"].Index].Value = newItem.FilePath;

                var cell = row.Cells[this.dgv.Columns["TypeColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cell, _contentTypeList);
                row.Cells[this.dgv.Columns["TypeColumn"].Index].Value = cell.Items[(int)newItem.Content];

                var cellExtent = row.Cells[this.dgv.Columns["ExtendDefColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cellExtent, _extentTypeList);
                row.Cells[this.dgv.Columns["ExtendDefColumn"].Index].Value = cellExtent.Items[(int)newItem.Extent];

                var cellPeriod = row.Cells[this.dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cellPeriod, _periodTypeList);
                row.Cells[this.dgv.Columns["PeriodColumn"].Index].Value = cellPeriod.Items[(int)newItem.Period];

                row.Cells[this.dgv.Columns["StartColumn"].Index].Value = newItem.StartTime;
                row.Cells[this.dgv.Columns["EndColumn"].Index].Value = newItem.EndTime;

                row.Cells[this.dgv.Columns["FrequencyColumn"].Index].Value = newItem.Frequency;

                index = this.dgv.Rows.Add(row);

                this.enableDgvPeriodTimeControlsColor(row);
            }
            return index;
        }

        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            // The model item is removed by the current row's index, which relies on grid row i
            // matching list item i.
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                var item = _fmMapList[currentRow.Index];
                _fmMapList.Remove(item);
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                var item = _mapList[currentRow.Index];
                _mapList.Remove(item);
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }
            // Mono raises SelectionChanged on the next row while the row is being removed.
            this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
            this.dgv.Rows.Remove(currentRow);
            this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);

            // Controls are re-enabled first, so deleting the last item disables the panel before
            // any reselection.
            enableAllControls();
            selectRowAfterDelete();
        }

        /// <summary>
        /// After delete the current selected row, a new current row is need
        /// </summary>
        private void selectRowAfterDelete()
        {
            // Does nothing on an empty grid. Otherwise it reselects the row of the first selected
            // cell, or row 0 when nothing is selected, and loads it into the panel.
            if (this.dgv.Rows.Count > 0)
            {
                int curIndex = dgv.SelectedCells.Count > 0 ? dgv.SelectedCells[0].RowIndex : 0;

                dgvSelectRow(curIndex);
            }
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            var row = this.dgv.CurrentRow;

            // Delete is available only while a real row is current.
            if (row != null && row.Index > -1)
                toolStripBtnDelete.Enabled = true;
            else
                toolStripBtnDelete.Enabled = false;


            if (this.dgv.CurrentRow != null && this.dgv.CurrentRow.Index > -1)
            {
                // Errors shown for the previous row are cleared before the new row's values are
                // loaded.
                this._errorProvider.Clear();
                this.disableErrorToolTip();
                updateControlsByRow(this.dgv.CurrentRow.Index);
            }

        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex == -1)
                return;

            // Only the Browse button column opens the save dialog. It acts on the clicked row,
            // which need not be the current row.
            if (e.ColumnIndex == this.dgv.Columns["BrowseColumn"].Index)
            {
                var saveFileDialog = new SaveFileDialog();

                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    saveFileDialog.DefaultExt = "dfsu";
                    saveFileDialog.Filter = "Dfsu files (*.dfsu)|*.dfsu";
                }
                else
                {
                    saveFileDialog.DefaultExt = "dfs2";
                    saveFileDialog.Filter = "Dfs2 files (*.dfs2)|*.dfs2";
                }

                // The FileName cell must hold a value. Rows are always filled with the item's
                // FilePath, and new records get an empty string.
                string fileName = dgv[this.dgv.Columns["FileNameColumn"].Index, e.RowIndex].Value.ToString();
                if (!string.IsNullOrEmpty(fileName))
                {
                    saveFileDialog.FileName = fileName;
                }
                DialogResult result = saveFileDialog.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    //also set the File text box.
                    txtFileName.Text = saveFileDialog.FileName;
                    if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                    {
                        _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                        _fmMapList[e.RowIndex].FilePath = saveFileDialog.FileName;
                        _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                    }
                    else
                    {
                        _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                        _mapList[e.RowIndex].FilePath = saveFileDialog.FileName;
                        _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                    }
                    this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                    this.dgv[this.dgv.Columns["FileNameColumn"].Index, e.RowIndex].Value = saveFileDialog.FileName;
                    this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
                }
                saveFileDialog.Dispose();

            }
        }

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Model notifications are detached so writing the cell's value into the model does not
            // come back and reload the grid.
            EnableDataChangedEvent(false);

            var row = this.dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                // The edited cell's own row index is used. The current row is only checked to
                // exist.
                this.updateRecordByCellValue(this.dgv, e.RowIndex, e.ColumnIndex);
            }

            EnableDataChangedEvent(true);
        }

        /// <summary>
        /// Routes one grid cell change to the matching model property and panel control, chosen by
        /// column. It is used both after a grid edit and after each pasted cell.
        /// </summary>
        private void updateRecordByCellValue(DataGridView dgv, int row, int col)
        {
            if (col == this.dgv.Columns["IdColumn"].Index)
            {
                // The Id cell becomes the item's Name, and the panel's Id box follows it.
                txtID.Text = dgv[col, row].Value.ToString();
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].Name = txtID.Text;
                }
                else
                {
                    _mapList[row].Name = txtID.Text;
                }
            }
            else if (col == this.dgv.Columns["FileNameColumn"].Index)
            {
                txtFileName.Text = dgv[col, row].Value.ToString();
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].FilePath = txtFileName.Text;
                }
                else
                {
                    _mapList[row].FilePath = txtFileName.Text;
                }
            }
            else if (col == this.dgv.Columns["TypeColumn"].Index)
            {
                // The combo's handler is detached while its index is set, because it would
                // otherwise write the model and the cell again.
                this.cboType.SelectedIndexChanged -= new EventHandler(cboType_SelectedIndexChanged);
                cboType.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _contentTypeList);
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].Content = (ContentType)cboType.SelectedIndex;
                }
                else
                {
                    _mapList[row].Content = (ContentType)cboType.SelectedIndex;
                }
                // Content decides which panel controls and grid columns are shown, so visibility
                // follows the edited Type cell.
                enableExtentTypeControls(cboType.SelectedIndex);
                this.cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
            }
            else if (col == this.dgv.Columns["TreatmentColumn"].Index)
            {
                this.cboTreatment.SelectedIndexChanged -= new EventHandler(cboTreatment_SelectedIndexChanged);
                cboTreatment.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _treatmentTypeList);
                // Only the FM model stores a treatment. For plain maps only the panel combo
                // changes.
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].FloodDryTreatment = (FloodDryTreatment)cboTreatment.SelectedIndex;
                }
                this.cboTreatment.SelectedIndexChanged += new EventHandler(cboTreatment_SelectedIndexChanged);
            }
            else if (col == this.dgv.Columns["ExtendDefColumn"].Index)
            {
                this.cboExtent.SelectedIndexChanged -= new EventHandler(cboExtent_SelectedIndexChanged);
                cboExtent.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _extentTypeList);

                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].Extent = (ExtentOption)cboExtent.SelectedIndex;
                }
                else
                {
                    _mapList[row].Extent = (ExtentOption)cboExtent.SelectedIndex;
                }
                this.cboExtent.SelectedIndexChanged += new EventHandler(cboExtent_SelectedIndexChanged);
            }
            else if (col == this.dgv.Columns["PeriodColumn"].Index)
            {
                this.cboPeriod.SelectedIndexChanged -= new EventHandler(cboPeriod_SelectedIndexChanged);

                cboPeriod.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _periodTypeList);
                // The pickers follow the new period, and the row is recoloured once the model has
                // the new period.
                enableDateTimeControls(cboPeriod.SelectedIndex);

                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList[row].Period = (PeriodType)cboPeriod.SelectedIndex;
                }
                else
                {
                    _mapList[row].Period = (PeriodType)cboPeriod.SelectedIndex;
                }
                enableDgvPeriodTimeControlsColor(dgv.Rows[row]);

                this.cboPeriod.SelectedIndexChanged += new EventHandler(cboPeriod_SelectedIndexChanged);
            }
            else if (col == this.dgv.Columns["StartColumn"].Index)
            {
                // A date that DateTime.Parse or the picker rejects is caught here, so the model
                // keeps its previous start time and the cell shows it again.
                try
                {
                    // The cell text is parsed into the picker first. The model then takes the
                    // picker's value, so both always agree.
                    dateTimeStart.Value = DateTime.Parse(dgv[col, row].Value.ToString());

                    if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                    {
                        _fmMapList[row].StartTime = dateTimeStart.Value;
                    }
                    else
                    {
                        _mapList[row].StartTime = dateTimeStart.Value;
                    }
                }
                catch (Exception)
                {
                    // The model's previous start time is written back into the cell, replacing the
                    // rejected text.
                    dgv[col, row].Value = _domain2DType == (int)DomainMapType.Domain2DXYZ ? _fmMapList[row].StartTime : _mapList[row].StartTime;
                }
            }
            else if (col == this.dgv.Columns["EndColumn"].Index)
            {
                try
                {
                    dateTimeEnd.Value = DateTime.Parse(dgv[col, row].Value.ToString());

                    if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                    {
                        _fmMapList[row].EndTime = dateTimeEnd.Value;
                    }
                    else
                    {
                        _mapList[row].EndTime = dateTimeEnd.Value;
                    }
                }
                catch (Exception)
                {
                    // A rejected end time is handled the same way: the cell shows the model's end
                    // time again.
                    dgv[col, row].Value = _domain2DType == (int)DomainMapType.Domain2DXYZ ? _fmMapList[row].EndTime : _mapList[row].EndTime;
                }
            }
            else if (col == this.dgv.Columns["FrequencyColumn"].Index)
            {
                int n;
                // Only integer text is stored. "12" sets Frequency to 12, while "1.5" leaves the
                // model unchanged and the cell keeps the typed text.
                if (int.TryParse(dgv[col, row].Value.ToString(), out n))
                {
                    txtFrequency.Text = dgv[col, row].Value.ToString();

                    if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                    {
                        _fmMapList[row].Frequency = n;
                    }
                    else
                    {
                        _mapList[row].Frequency = n;
                    }
                }
            }
        }

        private void enableCell(int row, int col)
        {
            if (dgv[col, row].Value.ToString() == "0")
            {
                int index = this.dgv.Columns["X0Column"].Index;
                dgv[index, row].Style.BackColor = Color.LightGray;
                dgv[index, row].ReadOnly = true;

                index = this.dgv.Columns["Y0Column"].Index;
                dgv[index, row].Style.BackColor = Color.LightGray;
                dgv[index, row].ReadOnly = true;

                index = this.dgv.Columns["WidthColumn"].Index;
                dgv[index, row].Style.BackColor = Color.LightGray;
                dgv[index, row].ReadOnly = true;

                index = this.dgv.Columns["HeightColumn"].Index;
                dgv[index, row].Style.BackColor = Color.LightGray;
                dgv[index, row].ReadOnly = true;

                dgv.Refresh();

            }
            else
            {
                int index = this.dgv.Columns["X0Column"].Index;
                dgv[index, row].Style.BackColor = Color.White;
                dgv[index, row].ReadOnly = false;

                index = this.dgv.Columns["Y0Column"].Index;
                dgv[index, row].Style.BackColor = Color.White;
                dgv[index, row].ReadOnly = false;

                index = this.dgv.Columns["WidthColumn"].Index;
                dgv[index, row].Style.BackColor = Color.White;
                dgv[index, row].ReadOnly = false;

                index = this.dgv.Columns["HeightColumn"].Index;
                dgv[index, row].Style.BackColor = Color.White;
                dgv[index, row].ReadOnly = false;

                dgv.Refresh();
            }
        }

        /// <summary>
        /// Show the item group boxes that belong to the current domain type
        /// </summary>
        private void enableItemsControls()
        {
            // Item boxes are adjusted only while grpItems is enabled, so an empty list leaves
            // their visibility as it was.
            if (this.grpItems.Enabled)
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    this.grpItemsBasic.Visible = grpItemsAdditional.Visible = true;
                    this.grpItemsNonFm.Visible = false;
                }
                else
                {
                    // The plain-domain box is moved onto the basic box's position, so it takes the
                    // place of the two hidden FM boxes.
                    this.grpItemsNonFm.Visible = true;
                    this.grpItemsNonFm.Left = this.grpItemsBasic.Left;
                    this.grpItemsNonFm.Top = this.grpItemsBasic.Top;

                    this.grpItemsBasic.Visible = grpItemsAdditional.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shared by every item checkbox. Any tick rebuilds the full item list from all boxes and
        /// passes it to the current item's ItemTypes.Assign.
        /// </summary>
        private void chkItems_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while setItems is restoring boxes, so loading a row does not overwrite the
            // model.
            if (_settingItems)
                return;

            var currentRow = this.dgv.CurrentRow;
            if (currentRow == null || currentRow.Index <= -1)
                return;

            // The list holds every ticked box of the current domain, not just the one that
            // changed.
            IList<int> ItemList = getItems();

            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                var map = _fmMapList[currentRow.Index];
                map.ItemTypes.Assign(ItemList);
                _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
            }
            else
            {
                _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                var map = _mapList[currentRow.Index];
                map.ItemTypes.Assign(ItemList);
                _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
            }
        }

        private void setItems(ISimpleValueList<int> itemList)
        {
            // All boxes are cleared, then one is ticked for each matching value. Values with no
            // box are ignored, and a repeated value simply ticks the same box again.
            this._settingItems = true;
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                chkSurface.Checked = chkStill.Checked = chkTotal.Checked = chkU.Checked = chkV.Checked = false;
                chkPFlux.Checked = chkQFlux.Checked = chkSpeed.Checked = chkDirection.Checked = false;
                chkEddy.Checked = chkCfl.Checked = chkElement.Checked = false;

                for (int i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i] == (int)Result2DFMMapItemCategory.Surface)
                        chkSurface.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.StillWaterDepth)
                        chkStill.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.TotalWaterDepth)
                        chkTotal.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.VelocityX)
                        chkU.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.VelocityY)
                        chkV.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.PFlux)
                        chkPFlux.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.QFlux)
                        chkQFlux.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.Speed)
                        chkSpeed.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.Direction)
                        chkDirection.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.EddyViscosity)
                        chkEddy.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.CFL)
                        chkCfl.Checked = true;
                    else if (itemList[i] == (int)Result2DFMMapItemCategory.Element)
                        chkElement.Checked = true;
                }
            }
            else
            {
                // The plain domain uses its own set of checkboxes, mapped one by one to
                // Result2DMapItemCategory values.
                chk_total.Checked = chk_pflux.Checked = chk_qflux.Checked = chk_water_level.Checked = false;
                chk_u.Checked = chk_v.Checked = chk_still.Checked = chk_shear_x.Checked = false;
                chk_shear_y.Checked = chk_shear_size.Checked = chk_speed.Checked = false;
                chk_direction.Checked = chk_froude.Checked = false;

                for (int i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i] == (int)Result2DMapItemCategory.TotalMaxWaterDepth)
                        chk_total.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.TotalPFlux)
                        chk_pflux.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.TotalQFlux)
                        chk_qflux.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.WaterLevel)
                        chk_water_level.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.Maesaure)
                        chk_u.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxStillWaterDepth)
                        chk_v.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxWaterDepthByQ)
                        chk_still.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxWaterDepthByPQ)
                        chk_shear_x.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxWaterDepthByTimes)
                        chk_shear_y.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxPFlux)
                        chk_shear_size.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxQFlux)
                        chk_speed.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxPFluxDividedByQFlux)
                        chk_direction.Checked = true;
                    else if (itemList[i] == (int)Result2DMapItemCategory.MaxTimes)
                        chk_froude.Checked = true;
                }
            }
            // Cleared only after every box is set, so the CheckedChanged events raised above have
            // all been ignored.
            this._settingItems = false;
        }

        /// <summary>
        /// Builds the item list in a fixed order set by this code, not in click order. For example,
        /// ticking U velocity then Surface elevation gives Surface, then VelocityX.
        /// </summary>
        private IList<int> getItems()
        {
            IList<int> ItemList = new List<int>();
            if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
            {
                if (chkSurface.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.Surface);

                if (chkStill.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.StillWaterDepth);

                if (chkTotal.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.TotalWaterDepth);

                if (chkU.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.VelocityX);

                if (chkV.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.VelocityY);

                if (chkPFlux.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.PFlux);

                if (chkQFlux.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.QFlux);

                if (chkSpeed.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.Speed);

                if (chkDirection.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.Direction);

                if (chkEddy.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.EddyViscosity);

                if (chkCfl.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.CFL);

                if (chkElement.Checked)
                    ItemList.Add((int)Result2DFMMapItemCategory.Element);
            }
            else
            {
                if (chk_total.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.TotalMaxWaterDepth);

                if (chk_pflux.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.TotalPFlux);

                if (chk_qflux.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.TotalQFlux);

                if (chk_water_level.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.WaterLevel);

                if (chk_u.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.Maesaure);

                if (chk_v.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxStillWaterDepth);

                if (chk_still.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxWaterDepthByQ);

                if (chk_shear_x.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxWaterDepthByPQ);

                if (chk_shear_y.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxWaterDepthByTimes);

                if (chk_shear_size.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxPFlux);

                if (chk_speed.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxQFlux);

                if (chk_direction.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxPFluxDividedByQFlux);

                if (chk_froude.Checked)
                    ItemList.Add((int)Result2DMapItemCategory.MaxTimes);
            }

            return ItemList;
        }

        #endregion

        #region Error Process and Validating events
        /// <summary>
        /// check whether input id is unique or not
        /// </summary>
        /// <param name="id">input id</param>
        /// <returns></returns>
        private bool isUniqueID(string id)
        {
            // An empty grid, or no current row, counts any Id as unique.
            if (this.dgv.RowCount == 0)
                return true;

            if (dgv.CurrentRow == null)
                return true;

            if (dgv.CurrentRow.Index == -1)
                return true;

            // Every row except the current one is compared, so a row keeps its own Id without a
            // conflict. The comparison is ordinal, so "A" and "a" are different Ids.
            for (int i = 0; i < this.dgv.RowCount; i++)
            {
                if (i != dgv.CurrentRow.Index)
                {
                    string theId = this.dgv.Rows[i].Cells[this.dgv.Columns["IdColumn"].Index].Value.ToString();
                    if (theId == id)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// check whether input id is unique or not
        /// </summary>
        /// <param name="id">input id</param>
        /// <returns></returns>
        private bool isUniqueIdEx(string id)
        {
            // Unlike isUniqueID, the current row is compared too. Paste may write into a row other
            // than the current one.
            if (this.dgv.RowCount == 0)
                return true;

            for (int i = 0; i < this.dgv.RowCount; i++)
            {
                string theId = this.dgv.Rows[i].Cells[this.dgv.Columns["IdColumn"].Index].Value.ToString();
                if (theId == id)
                    return false;
            }

            return true;
        }

        //send  textbox data to GRID and Class
        private void setTxtID()
        {
            // Copies the panel's Id into the current item's Name and the grid's Id cell, with both
            // notifications detached to avoid an echo.
            var currentRow = this.dgv.CurrentRow;
            if (currentRow != null && currentRow.Index > -1)
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                    _fmMapList[currentRow.Index].Name = txtID.Text;
                    _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                    _mapList[currentRow.Index].Name = txtID.Text;
                    _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }
                this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                this.dgv.Rows[currentRow.Index].Cells["IdColumn"].Value = txtID.Text;
                this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            }
        }

        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            // Earlier errors are cleared, so only this check's result is shown.
            this._errorProvider.Clear();

            if (string.IsNullOrEmpty(txtID.Text))
            {
                // Cancelling Validating keeps focus in the Id box until the text is non-empty and
                // unique.
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Properties.Resources.ID_IS_EMPTY);
                return;
            }

            if (!isUniqueID(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Properties.Resources.NOT_UNIQUE_ID);
                return;
            }

            // The Id is committed only after both checks pass.
            setTxtID(); //finally
        }

        private void setTxtFrequency()
        {
            var currentRow = this.dgv.CurrentRow;
            int frequency = 0;
            // Non-integer text does nothing, leaving the model and grid at their previous
            // frequency.
            if (currentRow != null && currentRow.Index > -1 && int.TryParse(txtFrequency.Text, out frequency))
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                    _fmMapList[currentRow.Index].Frequency = frequency;
                    _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                    _mapList[currentRow.Index].Frequency = frequency;
                    _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }

                // SelectionChanged is detached too, so writing the cell cannot reload the panel
                // while the text box still has focus.
                this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                this.dgv.Rows[currentRow.Index].Cells["FrequencyColumn"].Value = txtFrequency.Text;
                this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
                this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);

            }
        }

        private void txtFrequency_Validating(object sender, CancelEventArgs e)
        {
            this._errorProvider.Clear();

            // Whitespace-only text is reported as empty.
            if ((sender as TextBox).Text.Trim() == string.Empty)
            {
                _errorProvider.SetError(sender as TextBox, Properties.Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }

            int n = 0;
            // int.TryParse allows leading and trailing spaces by default, so " 12 " passes and
            // becomes 12.
            if (!int.TryParse((sender as TextBox).Text, out n))
            {
                _errorProvider.SetError(sender as TextBox, Properties.Resources.INVALID_INTEGER);
                e.Cancel = true;
                return;
            }

            setTxtFrequency(); //finally
        }

        /// <summary>
        /// Validate the ID and Frequency column of Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!this.dgv.IsCurrentCellEdited())
                return;

            if (this.dgv.EditingControl == null)
                return;

            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
                return;

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            // The first validation stores the cell's original padding in Tag. It then adds 18
            // pixels on the right, where dgv_CellPainting draws the error icon shifted by the same
            // 18 pixels.
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new Padding(0, 0, 18, 0);
            }

            //Column ID

            if (e.ColumnIndex == this.dgv.Columns["IdColumn"].Index)
            {
                // Ids are trimmed before checking, so "  " counts as empty.
                string str = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(str))
                {
                    cell.ErrorText = Properties.Resources.ID_IS_EMPTY;
                    enableErrorToolTip(this.dgv.EditingControl, cell.ErrorText);
                    // Cancelling keeps the editor open until the Id is non-empty and not used by
                    // another row.
                    e.Cancel = true;
                    return;
                }
                if (!isUniqueID(str))
                {
                    cell.ErrorText = Properties.Resources.NOT_UNIQUE_ID;
                    enableErrorToolTip(this.dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }

            }

            //Column Frequency

            if (e.ColumnIndex == this.dgv.Columns["FrequencyColumn"].Index)
            {
                string str = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(str))
                {
                    cell.ErrorText = Properties.Resources.VALUE_IS_EMPTY;
                    enableErrorToolTip(this.dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
                int n = 0;
                // Frequency must parse as an int; "3.5" is rejected and the editor stays open.
                if (!int.TryParse(e.FormattedValue.ToString(), out n))
                {
                    cell.ErrorText = Properties.Resources.INVALID_FLOAT;
                    enableErrorToolTip(this.dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Starts an edit only when Ctrl is not the sole modifier, then attaches cell validation
        /// for the length of this edit.
        /// </summary>
        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono starts an edit on Ctrl+C and Ctrl+V; the grid copies and pastes instead.
            if (ModifierKeys == Keys.Control)
            {
                e.Cancel = true;
                return;
            }

            // Paired with the detach in dgv_CellEndEdit, so validation runs only for cells
            // actually being edited.
            this.dgv.CellValidating += new DataGridViewCellValidatingEventHandler(dgv_CellValidating);
        }

        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Validation is detached and the error text and tooltip cleared, so the next edit
            // starts with no leftover error.
            this.dgv.CellValidating -= new DataGridViewCellValidatingEventHandler(dgv_CellValidating);

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;

            disableErrorToolTip();
        }

        /// <summary>
        /// Custom painting happens only for a dirty current text cell that has error text. Every
        /// other cell uses the grid's default painting.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!this.dgv.IsCurrentCellDirty)
                return;

            if (string.IsNullOrEmpty(e.ErrorText))
                return;

            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
                return;

            // First paints every normal part except the error icon, inside the cell's clip bounds.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background
                                  | DataGridViewPaintParts.Border
                                  | DataGridViewPaintParts.ContentBackground
                                  | DataGridViewPaintParts.ContentForeground
                                  | DataGridViewPaintParts.Focus
                                  | DataGridViewPaintParts.SelectionBackground);

            // The icon is drawn inside a graphics container moved 18 pixels right, into the extra
            // padding. Ending the container undoes the move for later painting.
            GraphicsContainer stackedImage = e.Graphics.BeginContainer();
            e.Graphics.TranslateTransform(18, 0);
            e.Paint(dgv.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
            e.Graphics.EndContainer(stackedImage);

            // Marking the event handled stops the grid from painting the cell again over this
            // drawing.
            e.Handled = true;
        }

        private void createErrorToolTip()
        {
            // Shows at once with an error icon and title, and hides after 5000 ms, i.e. five
            // seconds.
            _errorTooltip = new ToolTip()
            {
                InitialDelay = 0,
                AutoPopDelay = 5000,
                ReshowDelay = 0,
                IsBalloon = true,
                ToolTipTitle = Properties.Resources.DATA_ERROR,
                ToolTipIcon = ToolTipIcon.Error
            };
        }

        /// <summary>
        /// Removes all tooltip texts and deactivates the tooltip, so no balloon stays after an edit
        /// ends.
        /// </summary>
        private void disableErrorToolTip()
        {
            if (_errorTooltip != null)
            {
                _errorTooltip.RemoveAll();
                _errorTooltip.Active = false;
            }
        }
        /// <summary>
        /// Reactivates the tooltip before attaching the message, because disableErrorToolTip leaves
        /// it inactive.
        /// </summary>
        private void enableErrorToolTip(Control control, string caption)
        {
            if (_errorTooltip != null)
            {
                _errorTooltip.Active = true;
                _errorTooltip.SetToolTip(control, caption);
            }
        }
        #endregion

        #region Copy and Paste functions
        /// <summary>
        /// Writes a file name into the current item and the grid's FileName cell, with both
        /// notifications detached. The model-change handlers use it to mirror a FilePath change.
        /// </summary>
        private void setFileName(string filename)
        {
            var currentRow = this.dgv.CurrentRow;
            if (currentRow != null && currentRow.Index > -1)
            {
                if (_domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    _fmMapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                    _fmMapList[currentRow.Index].FilePath = filename;
                    _fmMapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnFMMapsDataChanged);
                }
                else
                {
                    _mapList.ListDataChanged -= new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                    _mapList[currentRow.Index].FilePath = filename;
                    _mapList.ListDataChanged += new EventHandler<FloodingDataChangedEventArgs>(this.OnMapsDataChanged);
                }
                this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                this.dgv.Rows[currentRow.Index].Cells["FileNameColumn"].Value = filename;
                this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            }
        }
        /// <summary>
        /// Linear search of the hidden Guid cells. It returns -1 for a null or empty Id or when no
        /// row matches. The cast requires each Guid cell to hold a string or null.
        /// </summary>
        private int FindRowIndex(string guid)
        {
            if (string.IsNullOrEmpty(guid))
                return -1;

            for (int i = 0; i < this.dgv.RowCount; i++)
            {
                if ((string)this.dgv[this.dgv.Columns["GuidColumn"].Index, i].Value == guid)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Handles FM list changes made while this control is subscribed; its own writes detach it
        /// first. New lists and moves rebuild every row, adds append one row, removes drop the row
        /// found by Id, and property changes update one field.
        /// </summary>
        private void OnFMMapsDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (sender is LANNOLOR.Flooding.Interface.DataModule.ISimpleList<IResult2DFMMap>)
            {
                switch (e.Action)
                {
                    case FloodingDataChangedAction.ListDataNew:
                    case FloodingDataChangedAction.MoveUp:
                    case FloodingDataChangedAction.MoveDown:
                        { this.filldgv(); } break;
                    case FloodingDataChangedAction.ListDataAdd:
                        {
                            IResult2DFMMap item = (IResult2DFMMap)e.AffectedInstanceInfo.Instance;
                            this.filldgvOneRowFM(item);
                        } break;
                    case FloodingDataChangedAction.ListDataRemove:
                        {
                            // The row is found by the removed item's Id, because its list index is
                            // no longer valid once removed.
                            int index = this.FindRowIndex(((IHasId)e.AffectedInstanceInfo.Instance).Id);
                            if (index != -1)
                            {
                                this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                                this.dgv.Rows.RemoveAt(index);
                                this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
                                selectRowAfterDelete();
                            }

                            // Runs even when no row matched, so the panel is disabled if the list
                            // is now empty.
                            enableAllControls();
                        } break;
                    case FloodingDataChangedAction.ListDataChange:
                        {
                            var info = e.AffectedInstanceInfo;
                            if (info.Details.Action == FloodingDataChangedAction.InstanceDataChange)
                            {
                                var item = (IResult2DFMMap)info.Instance;
                                int index = this.FindRowIndex(item.Id);
                                // A change to an item with no row is ignored.
                                if (index == -1) return;

                                // Making the changed item's row current is needed, because the
                                // panel handlers called below all act on the grid's current row.
                                this.dgvSelectRow(index);

                                switch (info.Details.Name)
                                {
                                    case "Name":
                                        txtID.Text = item.Name;
                                        setTxtID();
                                        break;
                                    case "FilePath":
                                        txtFileName.Text = item.FilePath;
                                        setFileName(txtFileName.Text);
                                        break;
                                    case "Content":
                                        // The combo is set and its handler called explicitly.
                                        // SelectedIndexChanged does not fire when the index is
                                        // already the same, and the handler is what updates the
                                        // grid cell and visibility.
                                        cboType.SelectedIndex = (int)item.Content;
                                        cboType_SelectedIndexChanged(null, null);
                                        break;
                                    case "Extent":
                                        cboExtent.SelectedIndex = (int)item.Extent;
                                        cboExtent_SelectedIndexChanged(null, null);
                                        break;
                                    case "Period":
                                        cboPeriod.SelectedIndex = (int)item.Period;
                                        cboPeriod_SelectedIndexChanged(null, null);
                                        break;
                                    case "StartTime":
                                        dateTimeStart.Value = item.StartTime;
                                        dateTimeStart_Leave(null, null);
                                        break;
                                    case "EndTime":
                                        dateTimeEnd.Value = item.EndTime;
                                        dateTimeEnd_Leave(null, null);
                                        break;
                                    case "FloodDryTreatment":
                                        cboTreatment.SelectedIndex = (int)item.FloodDryTreatment;
                                        cboTreatment_SelectedIndexChanged(null, null);
                                        break;
                                    case "Frequency":
                                        // Written with the current culture so setTxtFrequency's
                                        // int.TryParse, which also uses the current culture, reads
                                        // it back.
                                        txtFrequency.Text = item.Frequency.ToString(CultureInfo.CurrentCulture);
                                        setTxtFrequency();
                                        break;
                                    case "ItemTypes":
                                        // Item changes only refresh the checkboxes. setItems
                                        // raises _settingItems, so nothing is written back.
                                        this.setItems(item.ItemTypes);
                                        break;
                                }
                            }
                        } break;
                }
            }
        }

        /// <summary>
        /// The same as OnFMMapsDataChanged but for plain maps, which have no FloodDryTreatment
        /// case.
        /// </summary>
        private void OnMapsDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (sender is LANNOLOR.Flooding.Interface.DataModule.ISimpleList<IResult2DMap>)
            {
                switch (e.Action)
                {
                    case FloodingDataChangedAction.ListDataNew:
                    case FloodingDataChangedAction.MoveUp:
                    case FloodingDataChangedAction.MoveDown:
                        { this.filldgv(); } break;
                    case FloodingDataChangedAction.ListDataAdd:
                        {
                            IResult2DMap item = (IResult2DMap)e.AffectedInstanceInfo.Instance;
                            this.filldgvOneRow(item);
                        } break;
                    case FloodingDataChangedAction.ListDataRemove:
                        {
                            // The removed row is found by the Id from the notification, because
                            // the model no longer holds the item at that index.
                            int index = this.FindRowIndex(((IHasId)e.AffectedInstanceInfo.Instance).Id);
                            if (index != -1)
                            {
                                this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                                this.dgv.Rows.RemoveAt(index);
                                this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
                                selectRowAfterDelete();
                            }

                            enableAllControls();
                        } break;
                    case FloodingDataChangedAction.ListDataChange:
                        {
                            var info = e.AffectedInstanceInfo;
                            if (info.Details.Action == FloodingDataChangedAction.InstanceDataChange)
                            {
                                var item = (IResult2DMap)info.Instance;
                                int index = this.FindRowIndex(item.Id);
                                if (index == -1) return;

                                // Selecting the row loads the whole item into the panel before the
                                // changed field is pushed again.
                                this.dgvSelectRow(index);

                                switch (info.Details.Name)
                                {
                                    case "Name":
                                        txtID.Text = item.Name;
                                        setTxtID();
                                        break;
                                    case "FilePath":
                                        txtFileName.Text = item.FilePath;
                                        setFileName(txtFileName.Text);
                                        break;
                                    case "Content":
                                        cboType.SelectedIndex = (int)item.Content;
                                        cboType_SelectedIndexChanged(null, null);
                                        break;
                                    case "Extent":
                                        cboExtent.SelectedIndex = (int)item.Extent;
                                        cboExtent_SelectedIndexChanged(null, null);
                                        break;
                                    case "Period":
                                        cboPeriod.SelectedIndex = (int)item.Period;
                                        cboPeriod_SelectedIndexChanged(null, null);
                                        break;
                                    case "StartTime":
                                        dateTimeStart.Value = item.StartTime;
                                        dateTimeStart_Leave(null, null);
                                        break;
                                    case "EndTime":
                                        dateTimeEnd.Value = item.EndTime;
                                        dateTimeEnd_Leave(null, null);
                                        break;
                                    case "Frequency":
                                        txtFrequency.Text = item.Frequency.ToString(CultureInfo.CurrentCulture);
                                        setTxtFrequency();
                                        break;
                                    case "ItemTypes":
                                        this.setItems(item.ItemTypes);
                                        break;
                                }
                            }
                        } break;
                }
            }
        }

        /// <summary>
        /// After a paste, loads the first selected row, else the current row, into the panel. It
        /// does nothing for a null or empty grid.
        /// </summary>
        private void focusDgvSelectRow(DataGridView dgv)
        {
            // Stops at a null or empty grid, or when there is neither a selected row nor a current
            // row.
            if (dgv == null)
                return;

            if (dgv.RowCount == 0)
                return;

            if (dgv.SelectedRows.Count == 0 && dgv.CurrentRow == null)
                return;

            // A selected full row takes priority, because a paste can leave a selection away from
            // the current cell.
            int rowIndex = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Index : dgv.CurrentRow.Index;
            this.dgvSelectRow(rowIndex);
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from copying or pasting is shown as a warning box instead of leaving
            // the key handler.
            try
            {
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            {
                                this.CopyToClipboard();
                                break;
                            }
                        case Keys.V:
                            {
                                // Paste writes cells and model items directly. All notifications
                                // are detached, so each pasted cell is applied once, by
                                // PasteClipboardValue itself.
                                this.EnableDataChangedEvent(false);
                                this.dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                                this.dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);

                                try
                                {
                                    this.PasteClipboardValue();
                                }
                                finally
                                {
                                    // The finally block reattaches the handlers even if the paste
                                    // throws, so the grid keeps working after a failed paste.
                                    this.dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
                                    this.dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
                                    this.EnableDataChangedEvent(true);
                                }

                                // Once the handlers are back, the panel is reloaded from the first
                                // selected row so it shows the pasted values.
                                focusDgvSelectRow(dgv);
                            } break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.EditorDbGrid_Copy_paste_operation_failed + ex.Message, Properties.Resources.EditorDbGrid_Copy_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copy the data in the cells to Clipboard
        /// </summary>
        private void CopyToClipboard()
        {
            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Properties.Resources.EditorDbGrid_There_is_no_content_selected_for_copy, Properties.Resources.EditorDbGrid_Paste,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DataObject dataObj = this.dgv.GetClipboardContent();
                // SetDataObject with copy false does not keep the data after the program exits. It
                // retries up to 5 times, 100 ms apart, if the clipboard is busy.
                if (dataObj != null)
                    Clipboard.SetDataObject(this.dgv.CopiedText(dataObj), false, 5, 100);
            }
        }

        /// <summary>
        /// Paste the value in Clipboard to cells
        /// </summary>
        private void PasteClipboardValue()
        {
            // Clipboard rows go to consecutive grid rows from the selection's top-left cell, and
            // tab-separated values go to successive visible columns. A new record is added when
            // the paste runs past the last row. Failed cells are counted and reported once.
            if (this.dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Properties.Resources.EditorDbGrid_Please_select_a_start_cell_to_paste_from, Properties.Resources.EditorDbGrid_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<PasteFailureInfo> pasteFailureList = new List<PasteFailureInfo>();

            // The start cell takes the top row and the leftmost displayed column of the selection,
            // even when no selected cell sits exactly there.
            DataGridViewCell StartCell = GetStartCell(this.dgv);

            if (StartCell == null)
            {
                return;
            }

            int iRowIndex = StartCell.RowIndex;

            // All pasted writes go into a single undo transaction.
            using (var undo = _floodingManager.UndoManager.CreateTransaction(null))
            {
                // Example: the text "a\tb\r\nc\td\r\n" pasted at row 2, Id column, sets row 2 to
                // Id a and File name b, and row 3 to c and d.
                Dictionary<int, Dictionary<int, string>> dicRow = ClipBoardValues(Clipboard.GetText());

                foreach (int iKeyRow in dicRow.Keys)
                {
                    int iColStart = StartCell.ColumnIndex;

                    // The grid is grown one record at a time, only when the paste has reached
                    // exactly the row after the last. In the example, a 3-row grid gets a new
                    // record before row 3 is written.
                    if (iRowIndex == this.dgv.RowCount)
                        this.addOneRecord();

                    foreach (int iKeyCol in dicRow[iKeyRow].Keys)
                    {
                        if (iColStart < this.dgv.Columns.Count && iColStart >= 0)
                        {
                            string cellClipboardValueText = dicRow[iKeyRow][iKeyCol];

                            // Cells holding a DateTime read as null here, so they never match and
                            // are always rewritten.
                            string cellValueText = (this.dgv[iColStart, iRowIndex].Value as string);
                            if (cellValueText == cellClipboardValueText)
                            { }
                            else
                            {
                                // The hidden Guid column is never overwritten, because
                                // FindRowIndex relies on it.
                                if (iColStart == this.dgv.Columns["GuidColumn"].Index)
                                {
                                }
                                else if (iColStart == this.dgv.Columns["IdColumn"].Index)
                                {
                                    // A pasted Id must not already appear in any row, including
                                    // the target row.
                                    if (this.isUniqueIdEx(cellClipboardValueText) && PasteSetCellValue(this.dgv, iRowIndex, iColStart, cellClipboardValueText))
                                    {
                                        this.updateRecordByCellValue(this.dgv, iRowIndex, iColStart);
                                    }
                                    else
                                        pasteFailureList.Add(new PasteFailureInfo(this.dgv["IdColumn", iRowIndex].Value as string, this.dgv.Columns[iColStart].HeaderText, cellClipboardValueText, Properties.Resources.NOT_UNIQUE_ID));
                                }
                                else
                                {
                                    // After a cell accepts a value, updateRecordByCellValue copies
                                    // it into the model and panel just as a grid edit would.
                                    if (PasteSetCellValue(this.dgv, iRowIndex, iColStart, cellClipboardValueText))
                                        this.updateRecordByCellValue(this.dgv, iRowIndex, iColStart);                                    
                                    else
                                        pasteFailureList.Add(new PasteFailureInfo(this.dgv["IdColumn", iRowIndex].Value as string, this.dgv.Columns[iColStart].HeaderText, cellClipboardValueText, Properties.Resources.EditorDbGrid_PasteClipboardValue_Error));
                                }
                            }
                        }
                        // Moves to the next visible, non-frozen column by display order, so hidden
                        // columns take no clipboard value. Past the last column the rest of the
                        // line is dropped.
                        var cell = this.dgv.Columns.NextVisibleColumn(this.dgv.Columns[iColStart]);
                        if (cell == null)
                            break;
                        iColStart = cell.Index;
                    }

                    iRowIndex++;
                }

                // After all rows are written, the active list gets a single end-of-transaction
                // notification.
                if (this._domain2DType == (int)DomainMapType.Domain2DXYZ)
                {
                    this._fmMapList.PushTransactionEndNotification("Transaction");
                }
                else
                {
                    this._mapList.PushTransactionEndNotification("Transaction");
                }

            }

            if (pasteFailureList.Count > 0)
            {
                // Only the number of failures is reported. Cells that failed keep their previous
                // values.
                MessageBox.Show(this, string.Format(Properties.Resources.EditorDbGrid_PasteClipboardValue_Error, pasteFailureList.Count),
                                Properties.Resources.EditorDbGrid_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Paste value to the specified cell
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="myValue"></param>
        /// <returns></returns>
        public static bool PasteSetCellValue(DataGridView dgv, int row, int col, string myValue)
        {
            // Writes one pasted string into a cell. It returns false when the column rejects it,
            // and any exception also counts as a failure.
            try
            {
                // A null value and button columns are treated as success without changing
                // anything.
                if (myValue == null)
                {
                    return true;
                }

                if (dgv.Columns[col] is DataGridViewButtonColumn)
                {
                    return true;
                }

                //ComboBoxColumn
                if (dgv.Columns[col] is DataGridViewComboBoxColumn)
                {
                    // Combo cells accept only text that is exactly one of the choices stored in
                    // Tag by fillCellItems. Anything else fails.
                    if (dgv[col, row].Tag != null
                        && dgv[col, row].Tag as SortedList<int, string> != null
                        && (dgv[col, row].Tag as SortedList<int, string>).ContainsValue(myValue))
                    {
                        dgv[col, row].Value = myValue;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                //DateTimeColumn
                if (dgv.Columns[col] is DataGridViewDatetimeColumn)
                {
                    try
                    {
                        // Date columns store the parsed DateTime. Text that does not parse is
                        // reported as a failure.
                        dgv[col, row].Value = DateTime.Parse(myValue);
                    }
                    catch
                    {
                        return false;
                    }
                }

                //TextBoxColumn
                if (dgv.Columns[col] is DataGridViewTextBoxColumn)
                {
                    int n;
                    // The Frequency text must be a whole number. "10" is stored as text, while
                    // "ten" fails. Other text columns take any string.
                    if (col == dgv.Columns["FrequencyColumn"].Index)
                    {
                        if (!int.TryParse(myValue, out n))
                            return false;
                        dgv[col, row].Value = myValue;
                    }
                    else
                        dgv[col, row].Value = myValue;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// get the start cell
        /// </summary>
        /// <param name="dgView"></param>
        /// <returns></returns>
        public static DataGridViewCell GetStartCell(DataGridView dgView)
        {
            // Returns null when nothing is selected. It otherwise finds the smallest row index and
            // the column with the smallest display index among the selected cells.
            if (dgView.SelectedCells.Count == 0) return null;

            // Starting from the last row and last display position lets any selected cell lower
            // both values. For example, cells at (row 3, display 5) and (row 1, display 2) give
            // row 1 and the display-2 column.
            int indexRowStart = dgView.Rows.Count - 1;
            int indexColStart = dgView.Columns.Count - 1;
            int indexDisplayStart = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < indexRowStart)
                {
                    indexRowStart = dgvCell.RowIndex;
                }
                if (dgView.Columns[dgvCell.ColumnIndex].DisplayIndex <= indexDisplayStart)
                {
                    indexDisplayStart = dgView.Columns[dgvCell.ColumnIndex].DisplayIndex;
                    indexColStart = dgvCell.ColumnIndex;
                }
            }

            return dgView[indexColStart, indexRowStart];
        }

        /// <summary>
        /// Analyze the string in Clipboard to a Dictionary
        /// </summary>
        /// <param name="clipboardValue"></param>
        /// <returns></returns>
        public static Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            Dictionary<int, Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();

            String[] lines = clipboardValue.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);

            if (lines.Length > 0)
            {
                // A trailing newline leaves an empty last line, which is dropped, so it does not
                // paste a blank row. An empty string therefore gives no lines at all.
                String lastLine = lines[lines.Length - 1];
                if (String.IsNullOrEmpty(lastLine))
                {
                    Array.Resize<String>(ref lines, lines.Length - 1);
                }

                for (int i = 0; i <= lines.Length - 1; i++)
                {
                    copyValues[i] = new Dictionary<int, string>();

                    // Every line gets its own column map. An empty line in the middle yields one
                    // empty value for the first column.
                    String[] values = lines[i].Split('\t');
                    if (values.Length == 0)
                    {
                        copyValues[i][0] = (string.Empty);
                    }
                    else
                    {

                        for (int j = 0; j <= values.Length - 1; j++)
                        {
                            copyValues[i][j] = (values[j]);
                        }
                    }
                }
            }
            return copyValues;
        }
        #endregion
    }
}
