/*
 * Edits the list of 2D discharge result records held by the data container's M21FM result spec. A
 * grid shows every record and a side panel shows the current one, and both are kept in step with
 * the list. Data moves three ways. The FloodingDataContainer setter loads the list and fills the
 * grid. Grid edits, side panel validations and pastes write into the model. ListDataChanged
 * notifications raised elsewhere update the grid and the panel. Write paths detach the handler
 * that would echo their own change back (ListDataChanged around model writes, CellValueChanged and
 * SelectionChanged around grid writes) and reattach it afterwards. Grid rows line up with list
 * indices, so row.Index is used directly as the list index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.Utility;
using System.Diagnostics;
using LANNOLOR.Flooding.GUI.Properties;
using SD = System.Drawing;
using DGV = System.Windows.Forms.DataGridView;
using DGVC = System.Windows.Forms.DataGridViewCell;
using DGVP = System.Windows.Forms.DataGridViewPaintParts;
using CD = System.Collections.Generic;

namespace LANNOLOR.Flooding.GUI.Result2DDischargeEditor
{
    public partial class Result2DDischargeControl : FloodingContainerControl
    {
        /// <summary>
        /// Format shared by both date pickers and by the start and end cell text that the pickers
        /// write. Grid text in this form has to parse back with DateTime.Parse when a row is
        /// reloaded.
        /// </summary>
        public const string MHydroDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Marks invalid side panel text boxes. It is cleared at the start of each text box
        /// validation and whenever the grid selection moves to a row.
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Balloon shown on the grid's editing control while a cell value is rejected. It is
        /// switched on in dgv_CellValidating and removed in dgv_CellEndEdit and on selection
        /// change.
        /// </summary>
        private ToolTip _errorTooltip;
        /// <summary>
        /// Period texts keyed by period value. They feed the side combo box, the items and Tag of
        /// every grid period cell, and text-to-index lookups. A position in this list is cast
        /// straight to PeriodType, so keys are expected to run 0, 1, 2 in PeriodType order.
        /// </summary>
        private SortedList<int, string> _periodTypeList;
        /// <summary>
        /// Only its undo manager is used, by addOneRecord and by paste. It must be set before
        /// either runs.
        /// </summary>
        private IFloodingManager _floodingManager;
        private IFloodingDataContainer _floodingDataContainer;
        /// <summary>
        /// Holds Result2DDischargeList. Entry i of that list is the record shown in grid row i.
        /// </summary>
        private IM21FMResultSpec _m21ResultSpec;

        /// <summary>
        /// Write-only. The control keeps the manager but never hands it back.
        /// </summary>
        public IFloodingManager FloodingManager
        {
            set { _floodingManager = value; }
        }

        /// <summary>
        /// All loading happens in this setter: it checks the container, builds the period lists,
        /// subscribes to list changes and fills the grid. Assigning it again reloads everything.
        /// </summary>
        public IFloodingDataContainer FloodingDataContainer
        {
            set
            {
                // The field is assigned before the null check, so a null value is stored and then
                // the exception is thrown.
                _floodingDataContainer = value;
                if (_floodingDataContainer == null)
                {
                    throw new InvalidDataException("FloodingDataContainer should not be null.");
                }

                //PeriodType combo
                _periodTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IResult2DFMDischarge).Name + "Period");
                //Use this three notation to avoid the property value and method conflicts.
                this.cboPeriod.DisplayMember = "Name";
                // DisplayMember and ValueMember are set before DataSource, so binding uses them
                // from the start. Name and Value are the members of the Choice items.
                this.cboPeriod.ValueMember = "Value";
                // Binding can raise SelectedIndexChanged. With no current grid row,
                // cboPeriod_SelectedIndexChanged only toggles the date pickers and returns.
                this.cboPeriod.DataSource = Choice.GetChoices(_periodTypeList);

                // The result spec and its list are both required. A missing one stops loading with
                // InvalidDataException before any grid work.
                _m21ResultSpec = _floodingDataContainer.M21FMContainer.ResultSpec;
                if (_m21ResultSpec == null)
                {
                    throw new InvalidDataException("M21ResultSpec should not be null.");
                }

                if (_m21ResultSpec.Result2DDischargeList == null)
                {
                    throw new InvalidDataException("Result2DDischargeList should not be null.");
                }

                // Removing before adding keeps exactly one subscription when the setter runs more
                // than once. Removing a handler that is not attached does nothing.
                _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
                _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

                // The grid is filled first, so enableOtherControls can decide from the list count.
                // The groups end enabled only when at least one record exists.
                filldgv();
                enableOtherControls();
            }
        }

        #region Constructors
        public Result2DDischargeControl()
        {
            InitializeComponent();
            dgv.MakeClickedRowCurrent();

            _errorProvider = new ErrorProvider();
            // Created once here. disableErrorToolTip and enableErrorToolTip return early if it is
            // missing.
            createErrorToolTip();

            // The custom format makes the pickers show the time down to seconds, in the same form
            // written into the grid's start and end cells.
            this.dateTimeStart.Format = DateTimePickerFormat.Custom;
            this.dateTimeStart.CustomFormat = MHydroDateTimeFormat;

            this.dateTimeEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimeEnd.CustomFormat = MHydroDateTimeFormat;

            // The panel stays disabled until data is loaded and dgvSelectRow finds a row.
            enableAllControls(false);

            // KeyDown is wired in code, not by the designer. It carries the Ctrl+C and Ctrl+V
            // handling.
            dgv.KeyDown += dgv_KeyDown;
        }
        #endregion

        /// <summary>
        /// Rebuilds every row from the model list in list order, then selects row 0.
        /// CellValueChanged and SelectionChanged are detached so that clearing and adding rows
        /// neither writes back into the model nor reloads the panel from a half-built grid.
        /// </summary>
        private void filldgv()
        {
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.Rows.Clear();

            for (int index = 0; index < _m21ResultSpec.Result2DDischargeList.Count; index++)
            {
                IResult2DFMDischarge discharge = _m21ResultSpec.Result2DDischargeList[index];

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv);
                // The hidden Guid column holds the record Id. FindRowIndex uses it to map model
                // notifications back to rows.
                row.Cells[dgv.Columns["GuidColumn"].Index].Value = discharge.Id;
                row.Cells[dgv.Columns["IDColumn"].Index].Value = discharge.Name;
                row.Cells[dgv.Columns["FileNameColumn"].Index].Value = discharge.FilePath;

                // Each combo cell gets its own copy of the period texts, and its Tag gets the list
                // that PasteSetCellValue checks against. The selected item is the one at the
                // position equal to the numeric period value. For example, a period of value 1
                // shows the second text of _periodTypeList.
                DataGridViewComboBoxCell cell = row.Cells[dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cell, _periodTypeList);
                row.Cells[dgv.Columns["PeriodColumn"].Index].Value = cell.Items[(int)discharge.Period];

                // Dates are stored here as DateTime values, while the picker Leave handlers store
                // formatted strings. Both forms are read back through ToString and DateTime.Parse.
                row.Cells[dgv.Columns["StartColumn"].Index].Value = discharge.StartTime;
                row.Cells[dgv.Columns["EndColumn"].Index].Value = discharge.EndTime;
                row.Cells[dgv.Columns["FrequencyColumn"].Index].Value = discharge.Frequency;

                dgv.Rows.Add(row);
                // Called after Add because it does nothing while row.Index is -1, that is, before
                // the row belongs to the grid.
                enableDgvPeriodTimeControlsColor(row);
            }

            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;

            // On an empty list dgvSelectRow does nothing, so the panel keeps its previous enabled
            // state.
            dgvSelectRow(0);
        }

        /// <summary>
        /// Enables the panel, moves the current cell to the Id cell of the row, and loads the panel
        /// for that row. rowIndex must be a valid row when the grid has rows.
        /// </summary>
        private void dgvSelectRow(int rowIndex)
        {
            if (dgv.Rows.Count > 0)
            {
                enableAllControls(true);

                // Setting CurrentCell raises SelectionChanged. The handler is detached so the
                // panel is loaded once, by the explicit call below.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[dgv.Columns["IDColumn"].Index];
                dgv.SelectionChanged += dgv_SelectionChanged;

                updateControlsByRow(rowIndex);
            }
        }

        /// <summary>
        /// Copies one record into the side panel. The Id, file name and frequency come from the
        /// model, the period sets the combo and picker enablement, the dates come from the grid
        /// cells, and the coordinates come from the record's two locations.
        /// </summary>
        private void updateControlsByRow(int row)
        {
            if (row < 0)
            {
                return;
            }

            // Out-of-range indices give null here, so a row with no matching list entry leaves the
            // panel unchanged.
            IResult2DFMDischarge discharge = getDischarge(row);
            if (discharge == null)
            {
                return;
            }

            // A null name shows as an empty box rather than keeping the previous row's text.
            txtID.Text = string.Empty;
            if (discharge.Name != null)
            {
                txtID.Text = discharge.Name;
            }

            txtFileName.Text = discharge.FilePath;

            // Detached so that loading the combo does not write the period back to the model or
            // reload the dates from it.
            cboPeriod.SelectedIndexChanged -= this.cboPeriod_SelectedIndexChanged;
            cboPeriod.SelectedIndex = (int)discharge.Period;
            // Constant disables both pickers. Any other index enables them.
            enableDateTimeControls(cboPeriod.SelectedIndex);

            // Start and end are loaded for every period, disabled ones too, so that a period
            // changed later in the grid finds this row's dates in them. They are read back from the
            // grid cell text, which can hold either a DateTime or a string in
            // MHydroDateTimeFormat, so ToString and Parse must round-trip in the current culture.
            dateTimeStart.Value = DateTime.Parse(dgv[dgv.Columns["StartColumn"].Index, row].Value.ToString());
            dateTimeEnd.Value = DateTime.Parse(dgv[dgv.Columns["EndColumn"].Index, row].Value.ToString());
            cboPeriod.SelectedIndexChanged += this.cboPeriod_SelectedIndexChanged;

            // Written in the current culture, which is the culture int.TryParse uses when the box
            // is validated.
            txtFrequency.Text = discharge.Frequency.ToString();

            // The coordinate boxes are filled only when the record has exactly two locations, the
            // first as From and the second as To. Otherwise they keep the values of the previously
            // shown row.
            if (discharge.LocationList.Count == 2)
            {
                txtFromX.Text = discharge.LocationList[0].X.ToString();
                txtFromY.Text = discharge.LocationList[0].Y.ToString();
                txtToX.Text = discharge.LocationList[1].X.ToString();
                txtToY.Text = discharge.LocationList[1].Y.ToString();
            }
        }

        /// <summary>
        /// Picks a target .dfs2 path for the current row through a save dialog, so a file that does
        /// not exist yet can be named. Cancel leaves the text box, model and grid unchanged.
        /// </summary>
        private void btnFilename_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            SaveFileDialog saveAsDialog = new SaveFileDialog();
            // The extension is appended when the user types a name without one.
            saveAsDialog.DefaultExt = "dfs2";
            saveAsDialog.FileName = txtFileName.Text;
            saveAsDialog.Filter = @"Dfs2 Files (*.dfs2)|*.dfs2";

            DialogResult dialogResult = saveAsDialog.ShowDialog(this);
            if (dialogResult != DialogResult.OK)
            {
                // The dialog is disposed on both the cancel path and the accept path.
                saveAsDialog.Dispose();
                return;
            }

            txtFileName.Text = saveAsDialog.FileName;
            saveAsDialog.Dispose();
            setFileName(txtFileName.Text);
        }

        /// <summary>
        /// Writes a path to the current row's model entry and to its grid cell. Each write is
        /// wrapped in detaching the handler that would react to it, so neither change comes back
        /// through the event handlers.
        /// </summary>
        private void setFileName(string filename)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            _m21ResultSpec.Result2DDischargeList[row.Index].FilePath = filename;
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.Rows[dgv.CurrentRow.Index].Cells["FileNameColumn"].Value = filename;
            dgv.CellValueChanged += dgv_CellValueChanged;
        }

        /// <summary>
        /// Opens the file named in the side panel only if it exists on disk. Otherwise the click
        /// does nothing and shows no message.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFileName.Text))
            {
                return;
            }

            Utility.SystemFile.Open(txtFileName.Text);
        }

        /// <summary>
        /// Bounds-checked access to the model list. It gives null instead of throwing for -1 or for
        /// an index at or past Count.
        /// </summary>
        private IResult2DFMDischarge getDischarge(int index)
        {
            if (index < 0 || index >= _m21ResultSpec.Result2DDischargeList.Count)
            {
                return null;
            }

            return _m21ResultSpec.Result2DDischargeList[index];
        }

        // Fill cell items
        private void fillCellItems(DataGridViewComboBoxCell cell, SortedList<int, string> list)
        {
            if (cell == null)
            {
                return;
            }

            if (list == null || list.Count == 0)
            {
                return;
            }

            cell.Items.Clear();
            foreach (string item in list.Values)
            {
                cell.Items.Add(item);
            }

            cell.Tag = list;
        }

        //enable others
        private void enableOtherControls()
        {
            if (_m21ResultSpec.Result2DDischargeList.Count == 0)
            {
                grpGeneral.Enabled = false;
                grpPeriod.Enabled = false;
                grpLocation.Enabled = false;
            }
            else
            {
                grpGeneral.Enabled = true;
                grpPeriod.Enabled = true;
                grpLocation.Enabled = true;
            }
        }

        /// <summary>
        /// Compares a combo index with the numeric value of PeriodType.Constant. Only that value
        /// disables the pickers, and any other index, including -1, enables them.
        /// </summary>
        private void enableDateTimeControls(int index)
        {
            if (index == (int)PeriodType.Constant)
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

        /// <summary>
        /// Applies a period picked in the side combo to the current record. It writes Period to the
        /// model, reloads both pickers from the record's dates, then updates the grid's period
        /// cell, the start and end cells' read-only state and colour, and the start and end cell
        /// values. It is also called directly with null arguments from
        /// OnResult2DDischargeDataChanged.
        /// </summary>
        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableDateTimeControls(cboPeriod.SelectedIndex);

            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            //Although the DataGridViewComboboxCell contains the display value and not clonable, the ValueActuallyChanged value is not the way I expected and is awkward to hanlde ValueActuallyChanged: True/False,set False after this ane there ValueActuallyChanged is always true but not selected.
            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            // The combo position is cast to PeriodType, relying on combo order matching the
            // numeric period values.
            _m21ResultSpec.Result2DDischargeList[row.Index].Period = (PeriodType) cboPeriod.SelectedIndex;

            // The dates are read back from the model after Period is set, so the pickers show what
            // the record holds now.
            dateTimeStart.Value = DateTime.Parse(_m21ResultSpec.Result2DDischargeList[row.Index].StartTime.ToString());
            dateTimeEnd.Value = DateTime.Parse(_m21ResultSpec.Result2DDischargeList[row.Index].EndTime.ToString());

            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

            // Items[SelectedIndex] picks the same text as the combo because both were filled from
            // _periodTypeList in the same order.
            DataGridViewComboBoxCell cell = row.Cells[dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;

            dgv.CellValueChanged -= dgv_CellValueChanged;
            row.Cells[dgv.Columns["PeriodColumn"].Index].Value = cell.Items[cboPeriod.SelectedIndex];
            // Runs after the period cell is set because it decides from that cell's text.
            enableDgvPeriodTimeControlsColor(row);

            row.Cells[dgv.Columns["StartColumn"].Index].Value = _m21ResultSpec.Result2DDischargeList[row.Index].StartTime;
            row.Cells[dgv.Columns["EndColumn"].Index].Value = _m21ResultSpec.Result2DDischargeList[row.Index].EndTime;
            dgv.CellValueChanged += dgv_CellValueChanged;
        }

        /// <summary>
        /// Makes a row's start and end cells read-only and light grey when its period cell shows
        /// the Constant text, and editable otherwise. A new DataGridViewCellStyle has an empty
        /// BackColor, so assigning it lets the cells inherit the grid's normal colour again.
        /// </summary>
        private void enableDgvPeriodTimeControlsColor(DataGridViewRow row)
        {
            // Rows not yet added to the grid have Index -1 and are skipped.
            if (row.Index != -1 && row.Index < dgv.RowCount)
            {
                if (row.Cells[dgv.Columns["PeriodColumn"].Index].Value.ToString() == _periodTypeList[(int)PeriodType.Constant])
                {
                    dgv[dgv.Columns["StartColumn"].Index, row.Index].ReadOnly = true;
                    dgv[dgv.Columns["EndColumn"].Index, row.Index].ReadOnly = true;
                    dgv[dgv.Columns["StartColumn"].Index, row.Index].Style.BackColor = SD.Color.LightGray;
                    dgv[dgv.Columns["EndColumn"].Index, row.Index].Style.BackColor = SD.Color.LightGray;
                }
                else
                {
                    dgv[dgv.Columns["StartColumn"].Index, row.Index].ReadOnly = false;
                    dgv[dgv.Columns["EndColumn"].Index, row.Index].ReadOnly = false;
                    DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
                    dgv[dgv.Columns["StartColumn"].Index, row.Index].Style.BackColor = defaultStyle.BackColor;
                    dgv[dgv.Columns["EndColumn"].Index, row.Index].Style.BackColor = defaultStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Commits the start picker to the model and the grid when focus leaves it, not on every
        /// value change. The grid cell receives text in MHydroDateTimeFormat. It is also called
        /// directly after a model notification.
        /// </summary>
        private void dateTimeStart_Leave(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            _m21ResultSpec.Result2DDischargeList[row.Index].StartTime = dateTimeStart.Value;
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

            // SelectionChanged is detached too, so the grid write cannot trigger a panel reload
            // that would reset the picker.
            dgv.SelectionChanged -= dgv_SelectionChanged;

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.Rows[row.Index].Cells["StartColumn"].Value = dateTimeStart.Value.ToString(MHydroDateTimeFormat);
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;
        }

        private void dateTimeEnd_Leave(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            _m21ResultSpec.Result2DDischargeList[row.Index].EndTime = dateTimeEnd.Value;
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

            dgv.SelectionChanged -= dgv_SelectionChanged;

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.Rows[row.Index].Cells["EndColumn"].Value = dateTimeEnd.Value.ToString(MHydroDateTimeFormat);
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;
        }

        //add record
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged -= dgv_CellValueChanged;
            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            int newRowIndex = addOneRecord();
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;
            dgvSelectRow(newRowIndex);
        }

        /// <summary>
        /// Creates a model record through AddNew, gives it defaults, appends a matching grid row
        /// and returns that row's index. The defaults are an empty path, the Constant period and
        /// the current time for both start and end, and the name and frequency stay as AddNew left
        /// them.
        /// </summary>
        private int addOneRecord()
        {
            IResult2DFMDischarge discharge = this._m21ResultSpec.Result2DDischargeList.AddNew();
                //add new disharge            

            _floodingManager.UndoManager.BeginDisableUndoRecord();
            discharge.FilePath = string.Empty;
            discharge.Period = PeriodType.Constant;
            discharge.StartTime = DateTime.Now;
            discharge.EndTime = DateTime.Now;
            _floodingManager.UndoManager.EndDisableUndoRecord();

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgv);
            row.Cells[dgv.Columns["GuidColumn"].Index].Value = discharge.Id;
            row.Cells[dgv.Columns["IDColumn"].Index].Value = discharge.Name;
            row.Cells[dgv.Columns["FileNameColumn"].Index].Value = discharge.FilePath;

            DataGridViewComboBoxCell cell = row.Cells[dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cell, _periodTypeList);
            row.Cells[dgv.Columns["PeriodColumn"].Index].Value = cell.Items[(int)discharge.Period];

            row.Cells[dgv.Columns["StartColumn"].Index].Value = discharge.StartTime;
            row.Cells[dgv.Columns["EndColumn"].Index].Value = discharge.EndTime;
            row.Cells[dgv.Columns["FrequencyColumn"].Index].Value = discharge.Frequency;

            // Rows.Add returns the new row's index, which the caller selects. The colour call
            // needs the row already in the grid.
            int newRowIndex = dgv.Rows.Add(row);
            enableDgvPeriodTimeControlsColor(row);
            return newRowIndex;
        }

        //delete record
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = dgv.CurrentRow;
            if (currentRow != null && currentRow.Index > -1)
            {
                IResult2DFMDischarge discharge = _m21ResultSpec.Result2DDischargeList[currentRow.Index];
                if (discharge != null)
                {
                    _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
                    _m21ResultSpec.Result2DDischargeList.Remove(discharge);
                    _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    // SelectionChanged stays attached here, so removing the row can reload the
                    // panel for whichever row becomes current.
                    dgv.Rows.Remove(currentRow);
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
            }

            // Deleting the last record disables the panel groups.
            enableOtherControls();
            selectRowAfterDelete();
        }

        /// <summary>
        /// After a removal, reselects and reloads the row that holds the first selected cell,
        /// falling back to row 0. An empty grid leaves everything as is.
        /// </summary>
        private void selectRowAfterDelete()
        {
            if (dgv.Rows.Count > 0)
            {
                int newSelRow = 0; //0 default
                if (dgv.SelectedCells.Count > 0)
                {
                    newSelRow = dgv.SelectedCells[0].RowIndex;
                }

                dgvSelectRow(newSelRow);
            }
        }

        /// <summary>
        /// A single chained assignment sets all three groups to the same state.
        /// </summary>
        private void enableAllControls(bool enable)
        {
            grpGeneral.Enabled = grpPeriod.Enabled = grpLocation.Enabled = enable;
        }

        //Dgv 
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = dgv.CurrentRow;
            if (currentRow != null && currentRow.Index > -1)
            {
                toolStripButtonDelete.Enabled = true;
            }
            else
            {
                toolStripButtonDelete.Enabled = false;
            }

            if (dgv.CurrentRow != null && dgv.CurrentRow.Index > -1)
            {
                _errorProvider.Clear();
                disableErrorToolTip();
                updateControlsByRow(dgv.CurrentRow.Index);
            }
        }

        // Dgv Cell Content click
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            if (e.ColumnIndex == dgv.Columns["BrowseColumn"].Index)
            {
                SaveFileDialog saveAsDialog = new SaveFileDialog();
                saveAsDialog.DefaultExt = "dfs2";
                // The side text box holds the current row's path, so it seeds the dialog when it
                // is not empty.
                if (!String.IsNullOrEmpty(txtFileName.Text))
                {
                    saveAsDialog.FileName = txtFileName.Text;
                }
                saveAsDialog.Filter = @"Dfs2 Files (*.dfs2)|*.dfs2";

                DialogResult dialogResult = saveAsDialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    txtFileName.Text = saveAsDialog.FileName;
                        //also set the File text box.

                    _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
                    _m21ResultSpec.Result2DDischargeList[e.RowIndex].FilePath = saveAsDialog.FileName;
                    _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    dgv.Rows[dgv.CurrentRow.Index].Cells["FileNameColumn"].Value = saveAsDialog.FileName;
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
                saveAsDialog.Dispose();
            }
        }

        // Dgv CellValue changed
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                updateRecordByCellValue(dgv, e.RowIndex, e.ColumnIndex);
            }
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;
        }

        /// <summary>
        /// Applies one grid cell to the model and mirrors it into the matching side panel control,
        /// chosen by column. It is shared by cell editing and by paste.
        /// </summary>
        private void updateRecordByCellValue(DataGridView dgv, int row, int col)
        {
            if (col == dgv.Columns["IDColumn"].Index)
            {
                txtID.Text = dgv[col, row].Value.ToString();
                _m21ResultSpec.Result2DDischargeList[row].Name = txtID.Text;
            }
            else if (col == dgv.Columns["FileNameColumn"].Index)
            {
                txtFileName.Text = dgv[col, row].Value.ToString();
                _m21ResultSpec.Result2DDischargeList[row].FilePath = txtFileName.Text;
            }
            else if (col == dgv.Columns["PeriodColumn"].Index)
            {
                // The combo handler is detached so setting the index does not reload the dates
                // from the model. The period is written to the model directly below.
                cboPeriod.SelectedIndexChanged -= new EventHandler(this.cboPeriod_SelectedIndexChanged);
                cboPeriod.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _periodTypeList);
                enableDateTimeControls(cboPeriod.SelectedIndex);
                _m21ResultSpec.Result2DDischargeList[row].Period = (PeriodType)cboPeriod.SelectedIndex;

                enableDgvPeriodTimeControlsColor(dgv.Rows[row]);
                cboPeriod.SelectedIndexChanged += new EventHandler(this.cboPeriod_SelectedIndexChanged);
            }
            else if (col == dgv.Columns["StartColumn"].Index)
            {
                try
                {
                    // Text that does not parse, for example "abc", or a date outside the picker's
                    // range, throws. The cell is then reset to the model's StartTime and the model
                    // is left as it was.
                    dateTimeStart.Value = DateTime.Parse(dgv[col, row].Value.ToString());
                    _m21ResultSpec.Result2DDischargeList[row].StartTime = dateTimeStart.Value;
                }
                catch (Exception)
                {
                    dgv[col, row].Value = _m21ResultSpec.Result2DDischargeList[row].StartTime;
                }
            }
            else if (col == dgv.Columns["EndColumn"].Index)
            {
                try
                {
                    dateTimeEnd.Value = DateTime.Parse(dgv[col, row].Value.ToString());
                    _m21ResultSpec.Result2DDischargeList[row].EndTime = dateTimeEnd.Value;
                }
                catch (Exception)
                {
                    dgv[col, row].Value = _m21ResultSpec.Result2DDischargeList[row].EndTime;
                }
            }
            else if (col == dgv.Columns["FrequencyColumn"].Index)
            {
                int frequency;
                // Non-integer text, for example "12a", is ignored: the cell keeps it, and the
                // model and the side box keep the old frequency.
                if (int.TryParse(dgv[col, row].Value.ToString(), out frequency))
                {
                    txtFrequency.Text = dgv[col, row].Value.ToString();
                    _m21ResultSpec.Result2DDischargeList[row].Frequency = frequency;
                }
            }
        }

        /// <summary>
        /// Probes keys 0 through Count-1 of the list and returns the first key whose text equals s,
        /// with a case-sensitive comparison. For example, s = "B" in {0: "A", 1: "B"} gives 1, and
        /// text that matches nothing gives -1.
        /// </summary>
        private int getTypeIndex(string s, SortedList<int, string> TypeList)
        {
            for (int index = 0; index < TypeList.Count; index++)
            {
                if (s.Equals(TypeList[index]))
                {
                    return index;
                }
            }

            return -1;
        }

        // Dgv CellBeginEdit
        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono starts an edit on Ctrl+C and Ctrl+V; the grid copies and pastes instead.
            if (ModifierKeys == Keys.Control)
            {
                // A cancelled edit never attaches the validating handler.
                e.Cancel = true;
                return;
            }
            // dgv_CellValidating is attached per edit and removed in dgv_CellEndEdit, so it checks
            // only edits begun in the grid. Programmatic cell writes and pastes do not go through
            // it.
            dgv.CellValidating += new DataGridViewCellValidatingEventHandler(dgv_CellValidating);
        }

        // Dgv CellValidating (validate when the cell edit mode is ending)
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgv.IsCurrentCellEdited())
                return;

            if (dgv.EditingControl == null)
                return;

            // The type comparison is exact, so only plain text box columns are checked and any
            // derived column type is skipped.
            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
                return;

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            // The first time a cell is validated, its padding is saved in Tag and 18 pixels are
            // reserved on the right for the error icon drawn in dgv_CellPainting. A non-null Tag
            // means this was already done.
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new System.Windows.Forms.Padding(0, 0, 18, 0);
            }

            if (e.ColumnIndex == dgv.Columns["IDColumn"].Index)
            {
                // The Id is trimmed first, so a value made only of spaces counts as empty.
                string id = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(id))
                {
                    cell.ErrorText = Resources.ID_IS_EMPTY;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }

                if (!isUniqueID(id))
                {
                    cell.ErrorText = Resources.NOT_UNIQUE_ID;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
            }

            if (e.ColumnIndex == dgv.Columns["FrequencyColumn"].Index)
            {
                int frequency = 0;
                // For example, "3.5" is refused and "-2" is accepted.
                if (!int.TryParse(e.FormattedValue.ToString(), out frequency))
                {
                    cell.ErrorText = Resources.INVALID_INTEGER;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
            }
        }

        // Dgv CellEndEdit(validate ending, reset the cell error)
        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgv.CellValidating -= new DataGridViewCellValidatingEventHandler(dgv_CellValidating);
            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;
            disableErrorToolTip();
        }

        // Dgv CellPainting (add error mark)
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!dgv.IsCurrentCellDirty || String.IsNullOrEmpty(e.ErrorText))
                return;

            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
                return;

            e.Paint(e.ClipBounds, DGVP.Background | DGVP.Border | DGVP.ContentBackground | DGVP.ContentForeground |
                DGVP.Focus | DGVP.SelectionBackground);
            GraphicsContainer container = e.Graphics.BeginContainer();
            e.Graphics.TranslateTransform(18, 0);
            e.Paint(dgv.ClientRectangle, DGVP.ErrorIcon);
            e.Graphics.EndContainer(container);
            e.Handled = true;
        }

        /// <summary>
        /// Checks an Id against the Id cells of every row except the current one, so a row keeping
        /// its own Id passes. The comparison is exact and case-sensitive. For example, with rows
        /// "A" and "B" and row 1 current, "A" gives false. An empty grid or no current row gives
        /// true.
        /// </summary>
        private bool isUniqueID(string id)
        {
            if (dgv.RowCount == 0)
            {
                return true;
            }

            if (dgv.CurrentRow == null)
            {
                return true;
            }

            if (dgv.CurrentRow.Index == -1)
            {
                return true;
            }

            for (int index = 0; index < dgv.RowCount; index++)
            {
                if (index != dgv.CurrentRow.Index)
                {
                    string value = dgv.Rows[index].Cells[dgv.Columns["IDColumn"].Index].Value.ToString();
                    if (value == id)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// This one without comparing itself.
        /// </summary>
        /// <param name="id"> Id to be compared.</param>
        /// <returns></returns>
        private bool isUniqueIdEx(string id)
        {
            if (dgv.RowCount == 0)
            {
                return true;
            }

            for (int index = 0; index < dgv.RowCount; index++)
            {
                string value = dgv.Rows[index].Cells[dgv.Columns["IDColumn"].Index].Value.ToString();
                if (value == id)
                {
                    return false;
                }
            }

            return true;
        }

        //ID
        private void setTxtID()
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
            _m21ResultSpec.Result2DDischargeList[row.Index].Name = txtID.Text;
            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.Rows[row.Index].Cells["IDColumn"].Value = txtID.Text;
            dgv.CellValueChanged += dgv_CellValueChanged;
        }

        // ID validate
        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();
            if (String.IsNullOrEmpty(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.ID_IS_EMPTY);
                return;
            }
            if (!isUniqueID(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.NOT_UNIQUE_ID);
                return;
            }
            setTxtID();
        }

        //frequency
        private void setTxtFrequency()
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
            {
                return;
            }

            int frequency = 0;
            if (int.TryParse(txtFrequency.Text, out frequency))
            {
                _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
                _m21ResultSpec.Result2DDischargeList[row.Index].Frequency = frequency;
                _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;

                // SelectionChanged is detached as well as CellValueChanged, so the grid write
                // cannot reload the panel while the box is being committed.
                dgv.SelectionChanged -= dgv_SelectionChanged;

                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[row.Index].Cells["FrequencyColumn"].Value = txtFrequency.Text;
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        /// <summary>
        /// Blank text after trimming reports VALUE_IS_EMPTY and non-integer text reports
        /// INVALID_INTEGER; either keeps focus in the box. For example, "10" is committed and "ten"
        /// is refused.
        /// </summary>
        private void txtFrequency_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();
            if ((sender as TextBox).Text.Trim() == string.Empty)
            {
                _errorProvider.SetError(sender as TextBox, Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }
            int result = 0;
            if (!int.TryParse((sender as TextBox).Text, out result))
            {
                _errorProvider.SetError(sender as TextBox, Resources.INVALID_INTEGER);
                e.Cancel = true;
                return;
            }

            setTxtFrequency();
        }

        //From to
        private void setTxtFromTo(object sender)
        {
            // Detached before every check, and reattached at the end on every path.
            _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;

            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                double result = 0;
                if (double.TryParse((sender as TextBox).Text, out result))
                {
                    if (_m21ResultSpec.Result2DDischargeList[row.Index].LocationList.Count == 2)
                    {
                        if ((sender as TextBox).Name == txtFromX.Name)
                        {
                            _m21ResultSpec.Result2DDischargeList[row.Index].LocationList[0].X = Convert.ToDouble(txtFromX.Text);
                        }

                        if ((sender as TextBox).Name == txtFromY.Name)
                        {
                            _m21ResultSpec.Result2DDischargeList[row.Index].LocationList[0].Y = Convert.ToDouble(txtFromY.Text);
                        }

                        if ((sender as TextBox).Name == txtToX.Name)
                        {
                            _m21ResultSpec.Result2DDischargeList[row.Index].LocationList[1].X = Convert.ToDouble(txtToX.Text);
                        }

                        if ((sender as TextBox).Name == txtToY.Name)
                        {
                            _m21ResultSpec.Result2DDischargeList[row.Index].LocationList[1].Y = Convert.ToDouble(txtToY.Text);
                        }
                    }
                }
            }

            _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;
        }

        /// <summary>
        /// Shared by all four coordinate boxes. Blank text or text that is not a double keeps focus
        /// with an error mark. For example, "1.5e3" is accepted as 1500.
        /// </summary>
        private void txtFromTo_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();
            if ((sender as TextBox).Text.Trim() == string.Empty)
            {
                _errorProvider.SetError(sender as TextBox, Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }
            double result = 0;
            if (!double.TryParse((sender as TextBox).Text, out result))
            {
                _errorProvider.SetError(sender as TextBox, Resources.INVALID_FLOAT);
                e.Cancel = true;
                return;
            }

            setTxtFromTo(sender);
        }

        #region ToolTip
        /// <summary>
        /// The balloon opens with no delay and closes after 5 seconds, titled with the data error
        /// text.
        /// </summary>
        private void createErrorToolTip()
        {
            _errorTooltip = new ToolTip { InitialDelay = 0, AutoPopDelay = 5000, ReshowDelay = 0, 
                IsBalloon = true, ToolTipTitle = Resources.DATA_ERROR, ToolTipIcon = ToolTipIcon.Error };
        }

        /// <summary>
        /// Removes the text from every control and switches the balloon off until
        /// enableErrorToolTip runs again.
        /// </summary>
        private void disableErrorToolTip()
        {
            if (_errorTooltip == null)
            {
                return;
            }

            _errorTooltip.RemoveAll();
            _errorTooltip.Active = false;
        }

        private void enableErrorToolTip(Control control, string caption)
        {
            if (_errorTooltip == null)
            {
                return;
            }

            _errorTooltip.Active = true;
            _errorTooltip.SetToolTip(control, caption);
        }
        #endregion
        #region Helper functions

        /// <summary>
        /// Linear search of the hidden Guid column for a record Id. A null or empty Id, or one not
        /// in the grid, gives -1.
        /// </summary>
        private int FindRowIndex(string guid)
        {
            if (String.IsNullOrEmpty(guid))
            {
                return -1;
            }

            for (int index = 0; index < dgv.RowCount; index++)
            {
                if (((string)dgv[dgv.Columns["GuidColumn"].Index, index].Value) == guid)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Finds a location by Id in the current grid row's record, not in the record that raised a
        /// notification. The caller selects that record's row first. Gives -1 with no current row
        /// or no match.
        /// </summary>
        private int getLocationIndex(string id)
        {
            if (dgv.CurrentRow == null)
            {
                return -1;
            }

            if (dgv.CurrentRow.Index == -1)
            {
                return -1;
            }

            for (int index = 0; index < _m21ResultSpec.Result2DDischargeList[dgv.CurrentRow.Index].LocationList.Count;
                index++)
            {
                ILocation2D location2D = _m21ResultSpec.Result2DDischargeList[dgv.CurrentRow.Index].LocationList[index];
                if (location2D.Id == id)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Appends a row for a record added elsewhere, builds it the same way filldgv does, and
        /// then selects it, which also enables the panel.
        /// </summary>
        private void filldgvOneRow(IResult2DFMDischarge discharge)
        {
            if (discharge == null)
            {
                return;
            }

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;

            int rowIndex = -1;
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgv);
            row.Cells[dgv.Columns["GuidColumn"].Index].Value = discharge.Id;
            row.Cells[dgv.Columns["IDColumn"].Index].Value = discharge.Name;
            row.Cells[dgv.Columns["FileNameColumn"].Index].Value = discharge.FilePath;

            DataGridViewComboBoxCell cell = row.Cells[dgv.Columns["PeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(cell, _periodTypeList);
            row.Cells[dgv.Columns["PeriodColumn"].Index].Value = cell.Items[(int)discharge.Period];

            row.Cells[dgv.Columns["StartColumn"].Index].Value = discharge.StartTime;
            row.Cells[dgv.Columns["EndColumn"].Index].Value = discharge.EndTime;
            row.Cells[dgv.Columns["FrequencyColumn"].Index].Value = discharge.Frequency;

            rowIndex = dgv.Rows.Add(row);
            enableDgvPeriodTimeControlsColor(row);

            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;

            dgvSelectRow(rowIndex);
        }
        #endregion

        #region Listening event
        #region Locations event
        // for the changes to the locationLists,just handle the X,Y changed(not consider the location count changing)
        private void OnLocationDataChanged(IResult2DFMDischarge discharge, AffectedInstanceInfo locationListInfo)
        {
            switch (locationListInfo.Details.Action)
            {
                case FloodingDataChangedAction.NameChanged:
                    {
                        AffectedInstanceInfo info = locationListInfo.Details.AffectedInstanceInfo;
                        ILocation2D location = (ILocation2D)info.Instance;
                        switch (info.Details.Action)
                        {
                            case FloodingDataChangedAction.PropertyChanged:
                                switch (info.Details.Name)
                                {
                                    case "Name":
                                        break;
                                    case "X":
                                        if (getLocationIndex(location.Id) == 0)
                                        {
                                            txtFromX.Text = discharge.LocationList[0].X.ToString();
                                        }
                                        else if (getLocationIndex(location.Id) == 1)
                                        {
                                            txtToX.Text = discharge.LocationList[1].X.ToString();
                                        }
                                        break;
                                    case "Y":
                                        if (getLocationIndex(location.Id) == 0)
                                        {
                                            txtFromY.Text = discharge.LocationList[0].Y.ToString();
                                        }
                                        else if (getLocationIndex(location.Id) == 1)
                                        {
                                            txtToY.Text = discharge.LocationList[1].Y.ToString();
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    break;
            }
        }
        #endregion

    #region msvw data

       /// <summary>
       /// Keeps the grid and panel in step with list changes made outside this control. Senders
       /// that are not a discharge list are ignored. Clearing and reordering rebuild the grid, an
       /// addition appends a row, and a removal drops the row found by Id. A property change
       /// selects the affected row and pushes the new value through the same methods the side panel
       /// uses.
       /// </summary>
       private void OnResult2DDischargeDataChanged(object sender, FloodingDataChangedEventArgs e)
           // this can be triggered by the bookmark,simulation controls
        {
            if (!(sender is ISimpleList<IResult2DFMDischarge>))
            {
                return;
            }

            switch (e.Action)
            {
                case FloodingDataChangedAction.ListCleared:
                // A move made in another view reorders the rows as well.
                case FloodingDataChangedAction.MoveUp:
                case FloodingDataChangedAction.MoveDown:
                    // filldgv ends by selecting row 0, so the panel shows the first record after a
                    // rebuild.
                    filldgv();
                    break;
                case FloodingDataChangedAction.InstanceAdded:
                    {
                        IResult2DFMDischarge discharge = (IResult2DFMDischarge)e.AffectedInstanceInfo.Instance;
                        filldgvOneRow(discharge);
                    }
                    break;
                case FloodingDataChangedAction.InstanceRemoved:
                    {
                        // The row is found by Id, not by position.
                        int rowIndex = FindRowIndex(((IResult2DFMDischarge)e.AffectedInstanceInfo.Instance).Id);
                        if (rowIndex != -1)
                        {
                            // SelectionChanged is still attached, so the removal itself can reload
                            // the panel before selectRowAfterDelete runs.
                            dgv.Rows.RemoveAt(rowIndex);
                        }
                        enableOtherControls();
                        // Mono tells the selection change while the row is still there.
                        selectRowAfterDelete();
                    }
                    break;
                case (FloodingDataChangedAction.NameChanged):
                    {
                        AffectedInstanceInfo info = e.AffectedInstanceInfo;

                        if (info.Details.Action == FloodingDataChangedAction.PropertyChanged)
                        {
                            IResult2DFMDischarge discharge = (IResult2DFMDischarge) info.Instance;
                            int index = FindRowIndex(discharge.Id);
                            if (index == -1)
                            {
                                break;
                            }
                            // Selecting the row makes it current, which is the row setTxtID,
                            // setTxtFrequency and the other setters below write to.
                            dgvSelectRow(index);

                            switch (info.Details.Name)
                            {
                                case "Name":
                                    txtID.Text = discharge.Name;
                                    // Writes the name, already in the model, back to the model
                                    // with ListDataChanged detached, and to the grid cell.
                                    setTxtID();
                                    break;
                                case "Frequency":
                                    // The current culture here matches the default culture
                                    // int.TryParse uses in setTxtFrequency.
                                    txtFrequency.Text = discharge.Frequency.ToString(CultureInfo.CurrentCulture);
                                    setTxtFrequency();
                                    break;
                                case "FilePath":
                                    txtFileName.Text = discharge.FilePath;
                                    setFileName(txtFileName.Text);
                                    break;
                                case "Period":
                                    // The combo handler is attached here. If the index changes,
                                    // setting it already runs the handler, and the explicit call
                                    // runs it a second time. If the index is unchanged, only the
                                    // explicit call runs.
                                    cboPeriod.SelectedIndex = (int)discharge.Period;
                                    cboPeriod_SelectedIndexChanged(null, null);
                                    break;
                                case "StartTime":
                                    // The picker's Leave handler is called directly to push the
                                    // new value into the grid cell.
                                    dateTimeStart.Value = discharge.StartTime;
                                    dateTimeStart_Leave(null, null);
                                    break;
                                case "EndTime":
                                    dateTimeEnd.Value = discharge.EndTime;
                                    dateTimeEnd_Leave(null,null);
                                    break;
                                case "LocationList":
                                    OnLocationDataChanged(discharge, info.Details.AffectedInstanceInfo);
                                    break;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Re-selects the first selected row, else the current row, after a paste so the side
        /// panels reflect the pasted values.
        /// </summary>
        private void focusDgvSelectRow(DGV dgv)
        {
            if (dgv == null)
            {
                return;
            }

            if (dgv.RowCount == 0)
            {
                return;
            }

            if (dgv.SelectedRows.Count == 0 && dgv.CurrentRow == null)
            {
                return;
            }

            // For example, with no whole row selected, the current row is reloaded.
            int index = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Index : dgv.CurrentRow.Index;
            dgvSelectRow(index);
        }

        #region Copy and Paste in the dgview
        /// <summary>
        /// Handles Ctrl+C and Ctrl+V when Ctrl is the only modifier, so Ctrl+Shift+V is ignored.
        /// Any exception from either operation is shown as a warning and not rethrown.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // copy or paste control
                if (e.Modifiers == Keys.Control)
                {
                    // Mono starts editing the current cell on Ctrl+C or Ctrl+V and hands it the
                    // key; that edit is dropped and the grid keeps the focus.
                    if (dgv.IsCurrentCellInEditMode && dgv.CancelEdit())
                        dgv.Focus();
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            {
                                CopyToClipboard();
                            }
                            break;
                        case Keys.V:
                            {
                                // All three handlers are detached for the paste, because pasted
                                // values reach the model through updateRecordByCellValue instead.
                                // The finally block restores them even if the paste throws.
                                _m21ResultSpec.Result2DDischargeList.ListDataChanged -= OnResult2DDischargeDataChanged;
                                    //Suppress the callback for the result2DDischarge
                                dgv.CellValueChanged -= dgv_CellValueChanged;
                                dgv.SelectionChanged -= dgv_SelectionChanged;

                                try
                                {
                                    PasteClipboardValue();
                                }
                                finally
                                {
                                    dgv.CellValueChanged += dgv_CellValueChanged;
                                    dgv.SelectionChanged += dgv_SelectionChanged;
                                    _m21ResultSpec.Result2DDischargeList.ListDataChanged += OnResult2DDischargeDataChanged;
                                }

                                // The panel is refreshed only after the handlers are back in
                                // place.
                                focusDgvSelectRow(dgv);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.EditorDbGrid_Copy_paste_operation_failed + ex.Message,
                    Resources.EditorDbGrid_Copy_Paste,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the selected cells as text and warns when nothing is selected.
        /// </summary>
        private void CopyToClipboard()
        {
            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Resources.EditorDbGrid_There_is_no_content_selected_for_copy,
                    Resources.EditorDbGrid_Paste,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataObject copyObject = dgv.GetClipboardContent();
            if (copyObject != null)
            {
                // Mono copies the hidden GuidColumn as well; it is taken out.
                string text = dgv.CopiedText(copyObject);
                copyObject.SetData(DataFormats.Text, text);
                copyObject.SetData(DataFormats.UnicodeText, text);
                // The data is not kept on the clipboard after the application exits. Setting it is
                // tried up to 5 times, 100 milliseconds apart.
                Clipboard.SetDataObject(copyObject, false, 5, 100);
            }
        }

        /// <summary>
        /// Pastes clipboard text starting at the top-left selected cell. Each clipboard line goes
        /// to the next grid row, and each tab-separated value goes to the next visible column to
        /// the right. Missing rows are appended as needed, all writes share one undo transaction,
        /// and cells that cannot be set are counted and reported at the end.
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Resources.EditorDbGrid_Please_select_a_start_cell_to_paste_from,
                    Resources.EditorDbGrid_Paste,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            List<PasteFailureInfo> badCells = new List<PasteFailureInfo>();
            DataGridViewCell startCell = GetStartCell(dgv);
            if (startCell==null)
            {
                return;
            }

            // Advances once per clipboard line, whatever happens to that line's cells.
            int currRow = startCell.RowIndex;
            using (_floodingManager.UndoManager.CreateTransaction())
            {
                Dictionary<int, Dictionary<int, string>> clipBoardValues = ClipBoardValues(Clipboard.GetText());
                foreach (int iRow in clipBoardValues.Keys)
                {
                    int currColumn = startCell.ColumnIndex;
                    // At most one record is added per line. For example, three lines pasted from
                    // row 4 of a five-row grid fill row 4 and then add rows 5 and 6.
                    if (currRow == dgv.RowCount)
                    {
                        addOneRecord();
                    }
                    foreach (int iCol in clipBoardValues[iRow].Keys)
                    {
                        if (currColumn >= 0 && currColumn < dgv.Columns.Count)
                        {
                            string strClipBoardValue = clipBoardValues[iRow][iCol];
                            // Only string values compare equal. Cells holding a DateTime or an int
                            // give null here, so they are rewritten even when the text matches.
                            string strBeforValue = dgv[currColumn, currRow].Value as string;
                            if (strBeforValue != strClipBoardValue)
                            {
                                if (currColumn != dgv.Columns["GuidColumn"].Index)
                                {
                                    if (currColumn == dgv.Columns["IDColumn"].Index)
                                    {
                                        // A pasted Id must not equal the Id of any row. A failed
                                        // set is also reported as NOT_UNIQUE_ID.
                                        if (isUniqueIdEx(strClipBoardValue)&& PasteSetCellValue(dgv, currRow, currColumn, strClipBoardValue))
                                        {
                                            updateRecordByCellValue(dgv, currRow, currColumn);
                                        }
                                        else
                                        {
                                            // Each failure records the row's Id, the column
                                            // header, the pasted text and the reason. Only the
                                            // count reaches the message box.
                                            badCells.Add(new PasteFailureInfo(dgv["IDColumn", currRow].Value as string, dgv.Columns[currColumn].HeaderText, strClipBoardValue, Resources.NOT_UNIQUE_ID));
                                        }
                                    }
                                    else if(PasteSetCellValue(dgv, currRow, currColumn, strClipBoardValue))
                                    {
                                        // The model is updated explicitly because CellValueChanged
                                        // is detached during paste.
                                        updateRecordByCellValue(dgv, currRow, currColumn);
                                    }
                                    else
                                    {
                                        badCells.Add(new PasteFailureInfo(dgv["IDColumn", currRow].Value as string, dgv.Columns[currColumn].HeaderText, strClipBoardValue, Resources.EditorDbGrid_PasteClipboardValue_Error));
                                    }
                                }
                            }
                        }
                        // Advances to the next visible, non-frozen column. When there is none, the
                        // rest of the line is dropped.
                        DataGridViewColumn dgvcol = dgv.Columns.NextVisibleColumn(dgv.Columns[currColumn]);
                        if (dgvcol == null)
                            break;
                        currColumn = dgvcol.Index;
                    }
                    currRow++;
                }
                // The end-of-transaction notification is pushed before the undo transaction is
                // disposed.
                _m21ResultSpec.Result2DDischargeList.PushTransactionEndNotification("Transaction");
            }
            // Only the number of failed cells is formatted into the message.
            if (badCells.Count > 0)
            {
                MessageBox.Show(this,
                    string.Format(Resources.EditorDbGrid_PasteClipboardValue_Error, badCells.Count),
                    Resources.EditorDbGrid_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets a cell from pasted text and reports success. A null value and button columns are
        /// no-ops that count as success. A combo value must be one of the texts in the cell's Tag
        /// list. A date must parse. A non-integer frequency is refused.
        /// </summary>
        public static bool PasteSetCellValue(DataGridView dgv, int row, int col, string myValue)
        {
            try
            {
                if (myValue == null)
                {
                    return true;
                }

                // A button cell is never written, and a null value writes nothing; both count as
                // success.
                if (dgv.Columns[col] is DataGridViewButtonColumn) return true;
                if (dgv.Columns[col] is DataGridViewComboBoxColumn)
                {
                    // The Tag list comes from fillCellItems. The pasted text must equal one of its
                    // values exactly, case included.
                    if (dgv[col, row].Tag != null && dgv[col, row].Tag is CD.SortedList<int, string>)
                    {
                        CD.SortedList<int, string> dataValues = dgv[col, row].Tag as CD.SortedList<int, string>;
                    
                        if (dataValues.ContainsValue(myValue))
                        {
                            dgv[col, row].Value = myValue;
                            return true;
                        }
                    }
                    
                    return false;
                }

                // On a successful parse, control continues to the text box check below, which
                // applies only if this column is also a DataGridViewTextBoxColumn.
                if (dgv.Columns[col] is DataGridViewDatetimeColumn)
                {
                    try
                    {
                        dgv[col, row].Value = DateTime.Parse(myValue);
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (dgv.Columns[col] is DataGridViewTextBoxColumn)
                {
                    // A frequency is stored as text only if it parses as an integer. For example,
                    // "12" is stored and "1.2" is refused.
                    if (col == dgv.Columns["FrequencyColumn"].Index)
                    {
                        int result;
                        if (!int.TryParse(myValue, out result))
                        {
                            return false;
                        }
                        dgv[col, row].Value = myValue;
                    }
                    else
                    {
                        dgv[col, row].Value = myValue;
                    }
                }
            }
            catch (Exception)
            {
                // Any other exception while setting the value counts as a failure and is not
                // rethrown.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the smallest row index and the left-most column by display order among all
        /// selected cells; the two may come from different cells. For example, cells at (row 3,
        /// display 2) and (row 1, display 5) give row 1 in the column displayed second. Gives null
        /// with no selection.
        /// </summary>
        public static DGVC GetStartCell(DGV dgView)
        {
            if (dgView.SelectedCells.Count == 0) return null;

            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;
            int dispIndex = dgView.Columns.Count - 1;
            foreach (DGVC dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex) rowIndex = dgvCell.RowIndex;
                if (dgView.Columns[dgvCell.ColumnIndex].DisplayIndex <= dispIndex)
                {
                    dispIndex = dgView.Columns[dgvCell.ColumnIndex].DisplayIndex;
                    colIndex = dgvCell.ColumnIndex;
                }
            }
            return dgView[colIndex, rowIndex];
        }

        /// <summary>
        /// Splits clipboard text into rows by CRLF or LF and into cells by tab. A single trailing empty
        /// line, as left by a final CRLF, is dropped. For example, "a\tb\r\nc\r\n" gives {0: {0:
        /// "a", 1: "b"}, 1: {0: "c"}}.
        /// </summary>
        public static CD.Dictionary<int, CD.Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            CD.Dictionary<int, CD.Dictionary<int, string>> copyValues = new Dictionary<int, Dictionary<int, string>>();
            // An empty clipboard gives one empty line, which is dropped below, so the result is
            // empty and the paste changes nothing.
            var lines = new List<string>(clipboardValue.Split(new string[] {"\r\n", "\n"}, StringSplitOptions.None));
            if (lines.Count > 0)
            {
                string lastLine = lines[lines.Count - 1];
                // Only one trailing empty line is dropped. For example, "a\n\n" keeps a second row
                // holding one empty value.
                if (String.IsNullOrEmpty(lastLine))
                {
                    lines.RemoveAt(lines.Count - 1);
                }
                for (int row = 0; row <= lines.Count - 1; row++)
                {
                    copyValues[row] = new Dictionary<int, string>();
                    // A line without tabs gives a single value at column 0.
                    string[] values = lines[row].Split(new char[] {'\t'});
                    if (values.Length == 0)
                    {
                        copyValues[row][0] = string.Empty;
                    }
                    else
                    {
                        for (int col = 0; col <= values.Length - 1; col++)
                        {
                            copyValues[row][col] = values[col];
                        }
                    }
                }
            }
            return copyValues;
        }
        #endregion
    }
}
