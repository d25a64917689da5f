/*
 * Edits the 2D result time-series outputs of a domain, held in one of two lists. When the data
 * container reports the Flexible domain type, the list holds IResult2DFMTimeSeries records; for
 * any other type it holds IResult2DTimeSeries records. The main grid shows one row per record in
 * list order, so grid row i and list item i are the same record. Selecting a row loads the detail
 * panel: id, file, type, treatment, period, start, end, frequency, item checkboxes and the
 * location grid. Edits in the panel or the grid are written to the model and mirrored to the other
 * view, with the model's ListDataChanged handler and the grid's own handlers detached around each
 * write so the change does not echo back. Changes made elsewhere arrive through
 * OnFMTimeSeriesDataChanged or OnTimeSeriesDataChanged. FloodingManager must be set before rows
 * are added or pasted, and FloodingDataContainer must be set before the control shows anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor
{
    public partial class Result2DTimeSeriesControl : FloodingContainerControl
    {
        /// <summary>
        /// Custom format for both date pickers and for the text written into the start and end grid
        /// cells when a picker loses focus. It uses a four-digit year, a 24-hour clock and seconds,
        /// and contains no culture-dependent month names, so DateTime.Parse can read it back.
        /// </summary>
        public const string MHydroDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Values compared with IFloodingDataContainer.Domain2DType. Only Flexible selects the FM
        /// list and the FM-only inputs. Every other value, Default included, takes the non-FM
        /// branch throughout the class.
        /// </summary>
        private static class Domain2DTypeHelper
        {
            public const int Default = 1;
            public const int Flexible = 4;
        }

        /// <summary>
        /// Item codes stored as plain ints in an FM record's ItemTypes. setItems and getItems map
        /// each checkbox in the basic and additional groups to exactly one of these numbers, so
        /// changing a value changes what is read from and written to saved records. Numbers missing
        /// from the sequence are not offered here.
        /// </summary>
        private enum Result2DFMOption
        {
            Surface = 1,
            StillWaterDepth = 2,
            TotalWaterDepth = 3,
            VelocityX = 4,
            VelocityY = 5,
            FluxX = 6,
            FluxY = 7,
            CurrentSpeed = 8,
            CurrentDirection = 9,
            EddyViscosity = 16,
            CFL = 17,
            ElementArea = 19
        }

        /// <summary>
        /// Item codes for non-FM records, mapped to the chk_ checkboxes. The same numbers mean
        /// different items in the two enums: for example, 4 is VelocityX for FM but WaterLevel
        /// here. The current domain type therefore decides how a stored ItemTypes list is read.
        /// </summary>
        private enum Result2DOption
        {
            TotalWaterDepth = 1,
            FluxX = 2,
            FluxY = 3,
            WaterLevel = 4,
            VelocityX = 5,
            VelocityY = 6,
            StillWaterDepth = 7,
            ShearStressX = 8,
            ShearStressY = 9,
            ShearStressSize = 10,
            CurrentSpeed = 11,
            CurrentDirection = 12,
            FroudeNumber = 13
        }

        /// <summary>
        /// Starts at Default, so until a container is set every branch behaves as non-FM.
        /// InvokeDomain2DType rewrites it from the container on every domain-type change.
        /// </summary>
        private int _domain2DType = Domain2DTypeHelper.Default;
        /// <summary>
        /// Shows the red error marker next to txtID and txtFrequency when their Validating handlers
        /// reject the text. It is cleared at the start of each validation and when the grid
        /// selection moves.
        /// </summary>
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Balloon tooltip used for errors in grid cells being edited, attached to the editing
        /// control rather than to the cell.
        /// </summary>
        private ToolTip _errorTooltip;

        /// <summary>
        /// Caption lists read from the container by key. fillCellItems adds Values in key order,
        /// while getTypeIndex and enableDgvPeriodTimeControlsColor index them by key starting at 0.
        /// The keys must therefore run 0, 1, 2, … without gaps, so that a caption's position, its
        /// key and the enum value cast from a combo index all agree.
        /// </summary>
        private SortedList<int, string> _interpolationTypeList;
        private SortedList<int, string> _treatmentTypeList;
        private SortedList<int, string> _periodTypeList;
        /// <summary>
        /// Only its UndoManager is used: in addOneRecord, to keep default assignments out of undo
        /// recording, and in PasteClipboardValue, to group a paste into one transaction.
        /// </summary>
        private IFloodingManager _floodingManager;
        private IFloodingDataContainer _floodingDataContainer;
        /// <summary>
        /// Only the list matching _domain2DType is read. The other one is null until its type has
        /// been current once, and after a type switch it can still point at an earlier list.
        /// </summary>
        private ISimpleList<IResult2DFMTimeSeries> _fmTimeSeriesList;
        private ISimpleList<IResult2DTimeSeries> _timeSeriesList;
        /// <summary>
        /// True while setItems is writing checkbox states. Each assignment raises CheckedChanged,
        /// and without this guard chkItems_CheckedChanged would write a half-cleared item list back
        /// into the record.
        /// </summary>
        private bool _settingItems;

        /// <summary>
        /// Builds the designer controls, then sets up the error display and picker formats. Nothing
        /// is bound to data until FloodingDataContainer is assigned.
        /// </summary>
        public Result2DTimeSeriesControl()
        {
            InitializeComponent();
            dgv.MakeClickedRowCurrent();
            dgvLocation.MakeClickedRowCurrent();

            _errorProvider = new ErrorProvider();
            createErrorToolTip();

            // The pickers use the same custom format as the grid cells, so a value typed in one
            // place displays the same way in the other.
            dateTimeStart.Format = DateTimePickerFormat.Custom;
            dateTimeStart.CustomFormat = MHydroDateTimeFormat;

            dateTimeEnd.Format = DateTimePickerFormat.Custom;
            dateTimeEnd.CustomFormat = MHydroDateTimeFormat;

            // KeyDown is attached here rather than in the designer file. It handles Ctrl+C and
            // Ctrl+V for the main grid; see dgv_KeyDown.
            dgv.KeyDown += dgv_KeyDown;
        }

        /// <summary>
        /// Write-only. It must be set before the add button or a paste is used, because both call
        /// its UndoManager without a null check.
        /// </summary>
        public IFloodingManager FloodingManager
        {
            set { _floodingManager = value; }
        }

        /// <summary>
        /// Assigning the container loads the whole control. The caption lists are filled first
        /// because InvokeDomain2DType ends in filldgv, which needs them for the combo cells.
        /// </summary>
        public IFloodingDataContainer FloodingDataContainer
        {
            set
            {
                _floodingDataContainer = value;
                // The field is already assigned when this throws, so after a null assignment the
                // control keeps null as its container.
                if (_floodingDataContainer == null)
                {
                    throw new InvalidDataException("FloodingDataContainer should not be null.");
                }

                // Setting each combo's DataSource selects its first item and raises
                // SelectedIndexChanged. The handlers return early because the grid has no current
                // row yet.
                fillWithComboBoxDataSource();

                // Removing before adding keeps exactly one subscription when the same container is
                // assigned more than once.
                _floodingDataContainer.Domain2DTypeChanged -= OnDomain2DTypeChanged;
                _floodingDataContainer.Domain2DTypeChanged += OnDomain2DTypeChanged;

                InvokeDomain2DType();
            }
        }

        /// <summary>
        /// Raised by the container when its domain type changes. The grid is rebound to the list of
        /// the new type.
        /// </summary>
        private void OnDomain2DTypeChanged(object sender, FloodingDataChangedEventArgs e)
        {
            InvokeDomain2DType();
        }

        /// <summary>
        /// Re-reads the domain type and binds to the matching result list. A list from the previous
        /// type keeps its subscription, but its handler acts only while its type is the current one.
        /// </summary>
        private void InvokeDomain2DType()
        {
            _domain2DType = _floodingDataContainer.Domain2DType;

            // The container exposes one result list for the Flexible type and another for all
            // other types. Only the list for the current type is fetched and subscribed.
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                _fmTimeSeriesList = _floodingDataContainer.M21FMContainer.ResultSpec.Result2DTimeSeriesList;
                // Remove-then-add again, so switching back and forth between types never stacks
                // handlers on the same list.
                _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
            }
            else
            {
                _timeSeriesList = _floodingDataContainer.M21Container.ResultSpec.Result2DTimeSeriesList;
                _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
            }

            // Rebuilt even when the type did not change, so the grid is reloaded from the list
            // each time this runs.
            filldgv();
        }

        /// <summary>
        /// Loads the three caption lists and binds the panel combo boxes to them. Both modes use
        /// the lookups keyed by the FM interface name plus a suffix, so FM and non-FM records share
        /// the same period captions.
        /// </summary>
        private void fillWithComboBoxDataSource()
        {
            _interpolationTypeList =
                _floodingDataContainer.GetDomainValueStrings(typeof (IResult2DFMTimeSeries).Name +
                                                             "InterpolationOption");
            _treatmentTypeList = _floodingDataContainer.GetDomainValueStrings(typeof (IResult2DFMTimeSeries).Name +
                                                                              "FloodDryTreatment");
            _periodTypeList =
                _floodingDataContainer.GetDomainValueStrings(typeof (IResult2DFMTimeSeries).Name +
                                                             "Period");

            // The combos show each choice's Name and carry its Value. The handlers, however, use
            // SelectedIndex as the enum value, which relies on the choices keeping the key order
            // of the caption list.
            cboType.DisplayMember = "Name";
            cboType.ValueMember = "Value";
            cboType.DataSource = Choice.GetChoices(_interpolationTypeList);

            cboTreatment.DisplayMember = "Name";
            cboTreatment.ValueMember = "Value";
            cboTreatment.DataSource = Choice.GetChoices(_treatmentTypeList);

            cboPeriod.DisplayMember = "Name";
            cboPeriod.ValueMember = "Value";
            cboPeriod.DataSource = Choice.GetChoices(_periodTypeList);
        }

        /// <summary>
        /// Clears and rebuilds every grid row from the bound list, then selects the first row.
        /// CellValueChanged and SelectionChanged are detached during the build, so filling cells
        /// neither writes back into the model nor reloads the panel once per row.
        /// </summary>
        private void filldgv()
        {
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.Rows.Clear();

            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                for (int i = 0; i < _fmTimeSeriesList.Count; i++)
                {
                    IResult2DFMTimeSeries tsItem = _fmTimeSeriesList[i];

                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgv);

                    // The hidden guid cell holds the record's Id. FindRowIndex matches model
                    // notifications to rows by this value, not by position.
                    row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
                    row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
                    row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

                    DataGridViewComboBoxCell tsTypeCell = row.Cells[dgv.Columns["TSTypeColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(tsTypeCell, _interpolationTypeList);

                    // The enum value is used as the item position. For example,
                    // InterpolationOption 1 picks the second caption, so the caption order must
                    // follow the enum order.
                    row.Cells[dgv.Columns["TSTypeColumn"].Index].Value = tsTypeCell.Items[(int)tsItem.InterpolationOption];

                    DataGridViewComboBoxCell tsTreatmentCell = row.Cells[dgv.Columns["TSTreatmentColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(tsTreatmentCell, _treatmentTypeList);

                    row.Cells[dgv.Columns["TSTreatmentColumn"].Index].Value = tsTreatmentCell.Items[(int)tsItem.FloodDryTreatment];

                    DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(tsPeroidCell, _periodTypeList);

                    row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

                    // The cells receive DateTime values here, whereas the pickers' Leave handlers
                    // write formatted strings. Later reads therefore go through ToString and Parse
                    // to accept either form.
                    row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
                    row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
                    row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;

                    dgv.Rows.Add(row);

                    enableDgvPeriodTimeControlsColor(row);
                }
            }
            else
            {
                for (int i = 0; i < _timeSeriesList.Count; i++)
                {
                    IResult2DTimeSeries tsItem = _timeSeriesList[i];

                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(dgv);

                    row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
                    row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
                    row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

                    DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
                    fillCellItems(tsPeroidCell, _periodTypeList);

                    row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

                    row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
                    row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
                    row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;

                    dgv.Rows.Add(row);

                    enableDgvPeriodTimeControlsColor(row);
                }
            }

            // The handlers are reattached before shading and selection, and dgvSelectRow detaches
            // SelectionChanged again around its own CurrentCell change.
            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;

            // Every row's period shading is applied again once the whole grid has been built.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                enableDgvPeriodTimeControlsColor(row);
            }

            // With an empty grid this only runs enableAllControls, which disables the detail
            // groups; the row selection inside is skipped because Count is 0.
            dgvSelectRow(0);
        }

        /// <summary>
        /// Appends one row for an FM record added through the model and selects it. A null record
        /// does nothing. Because the row goes at the end, it stays aligned with the list only when
        /// the record was appended to the list.
        /// </summary>
        private void filldgvOneRowFM(IResult2DFMTimeSeries tsItem)
        {
            if (tsItem == null)
            {
                return;
            }

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgv);

            row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
            row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
            row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

            DataGridViewComboBoxCell tsTypeCell = row.Cells[dgv.Columns["TSTypeColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(tsTypeCell, _interpolationTypeList);

            row.Cells[dgv.Columns["TSTypeColumn"].Index].Value = tsTypeCell.Items[(int)tsItem.InterpolationOption];

            DataGridViewComboBoxCell tsTreatmentCell = row.Cells[dgv.Columns["TSTreatmentColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(tsTreatmentCell, _treatmentTypeList);

            row.Cells[dgv.Columns["TSTreatmentColumn"].Index].Value = tsTreatmentCell.Items[(int)tsItem.FloodDryTreatment];

            DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(tsPeroidCell, _periodTypeList);

            row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

            row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
            row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
            row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;

            // Rows.Add returns the new row's index, which is used to select it after the handlers
            // are restored.
            int idx = dgv.Rows.Add(row);

            enableDgvPeriodTimeControlsColor(row);

            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;

            dgvSelectRow(idx);
        }

        /// <summary>
        /// Non-FM version of the single-row append. The type and treatment cells stay empty because
        /// those columns are hidden in this mode.
        /// </summary>
        private void filldgvOneRow(IResult2DTimeSeries tsItem)
        {
            if (tsItem == null)
            {
                return;
            }

            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;

            var row = new DataGridViewRow();
            row.CreateCells(dgv);

            row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
            row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
            row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

            DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
            fillCellItems(tsPeroidCell, _periodTypeList);

            row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

            row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
            row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
            row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;

            int idx = dgv.Rows.Add(row);

            enableDgvPeriodTimeControlsColor(row);

            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;

            dgvSelectRow(idx);
        }

        /// <summary>
        /// Makes rowIndex current and loads the panel from it. enableAllControls runs first so that
        /// an empty list disables the detail groups even though no row is loaded.
        /// </summary>
        private void dgvSelectRow(int rowIndex)
        {
            enableAllControls();

            if (dgv.Rows.Count > 0)
            {
                // SelectionChanged is detached because setting CurrentCell raises it, and the
                // panel is loaded explicitly just below. Leaving it attached would load the panel
                // twice.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[dgv.Columns["TSIdColumn"].Index];
                dgv.SelectionChanged += dgv_SelectionChanged;
                updateControlsByRow(rowIndex);

                splitContainer.Panel1.Focus();
            }
        }

        /// <summary>
        /// Copies grid row row into the detail panel. Each combo's SelectedIndexChanged is detached
        /// while it is set, so displaying a row never writes the displayed value back into the
        /// record.
        /// </summary>
        private void updateControlsByRow(int row)
        {
            txtID.Text = string.Empty;
            if (dgv[dgv.Columns["TSIdColumn"].Index, row].Value != null)
            {
                txtID.Text = dgv[dgv.Columns["TSIdColumn"].Index, row].Value.ToString();
            }

            if (dgv[dgv.Columns["TSFileNameColumn"].Index, row].Value != null)
            {
                txtFileName.Text = dgv[dgv.Columns["TSFileNameColumn"].Index, row].Value.ToString();
            }

            // Type and treatment exist only on FM records, so their cells are read only in FM
            // mode.
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                cboType.SelectedIndexChanged -= cboType_SelectedIndexChanged;
                string strType = dgv[dgv.Columns["TSTypeColumn"].Index, row].Value.ToString();
                cboType.SelectedIndex = getTypeIndex(strType, _interpolationTypeList);
                cboType.SelectedIndexChanged += cboType_SelectedIndexChanged;

                cboTreatment.SelectedIndexChanged -= cboTreatment_SelectedIndexChanged;
                string strTreatment = dgv[dgv.Columns["TSTreatmentColumn"].Index, row].Value.ToString();
                cboTreatment.SelectedIndex = getTypeIndex(strTreatment, _treatmentTypeList);
                cboTreatment.SelectedIndexChanged += cboTreatment_SelectedIndexChanged;
            }

            // getTypeIndex returns -1 for a caption not in the list, which leaves the period combo
            // with nothing selected.
            cboPeriod.SelectedIndexChanged -= cboPeriod_SelectedIndexChanged;
            string strPeriod = dgv[dgv.Columns["TSPeriodColumn"].Index, row].Value.ToString();
            // The period handler stays detached until after the pickers are loaded, because that
            // handler reloads them from the model.
            cboPeriod.SelectedIndex = getTypeIndex(strPeriod, _periodTypeList);

            enableDateTimeControls(cboPeriod.SelectedIndex);

            // Start and end are loaded from the grid cells on every row, disabled pickers too, so
            // that a period changed later in the grid finds this row's dates in them.
            // The cell may hold a DateTime or a string formatted with MHydroDateTimeFormat.
            // Both ToString forms parse back under the current culture.
            dateTimeStart.Value = DateTime.Parse(dgv[dgv.Columns["TSStartColumn"].Index, row].Value.ToString());
            dateTimeEnd.Value = DateTime.Parse(dgv[dgv.Columns["TSEndColumn"].Index, row].Value.ToString());

            cboPeriod.SelectedIndexChanged += cboPeriod_SelectedIndexChanged;

            txtFrequency.Text = dgv[dgv.Columns["TSFrequencyColumn"].Index, row].Value.ToString();

            // Items and locations are not stored in the grid, so they are read from the list item
            // at the same index as the row.
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                setItems(_fmTimeSeriesList[row].ItemTypes);
                fillDgvLocation(_fmTimeSeriesList[row].LocationList);
            }
            else
            {
                setItems(_timeSeriesList[row].ItemTypes);
                fillDgvLocation(_timeSeriesList[row].LocationList);
            }
        }

        /// <summary>
        /// The first period caption (index 0) disables both pickers. Every other index enables
        /// them, including -1 when no period matches.
        /// </summary>
        private void enableDateTimeControls(int index)
        {
            if (index == 0)
            {
                dateTimeStart.Enabled = false;
                dateTimeEnd.Enabled = false;
            }
            else
            {
                dateTimeStart.Enabled = true;
                dateTimeEnd.Enabled = true;
            }
        }

        /// <summary>
        /// Replaces a combo cell's choices with the list's captions in key order and keeps the list
        /// in Tag. PasteSetCellValue reads Tag to accept only known captions. A null cell or an
        /// empty list leaves the cell as it was.
        /// </summary>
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

            // Each combo cell gets its own item list instead of one list on the column, so the
            // captions are copied into every row.
            cell.Items.Clear();
            foreach (string caption in list.Values)
            {
                cell.Items.Add(caption);
            }

            // Tag is also checked by dgv_CellValidating, but only for text box columns, so this
            // use does not collide with the padding stored there.
            cell.Tag = list;
        }

        /// <summary>
        /// Lets the user pick a target file name for the current row with a save dialog that offers
        /// the dfs0 extension, then writes it to the record and to the grid cell.
        /// </summary>
        private void btnFilename_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                var saveFile = new SaveFileDialog();
                // DefaultExt appends the extension when the user types a name without one.
                saveFile.DefaultExt = "dfs0";
                saveFile.FileName = txtFileName.Text;
                saveFile.Filter = @"Dfs0 Files (*.dfs0)|*.dfs0";
                DialogResult ret = saveFile.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    txtFileName.Text = saveFile.FileName;

                    // The model's listener is detached around the write so the FilePath
                    // notification does not come back through OnFMTimeSeriesDataChanged and
                    // reselect the row.
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                        _fmTimeSeriesList[row.Index].FilePath = saveFile.FileName;
                        _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                    }
                    else
                    {
                        _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                        _timeSeriesList[row.Index].FilePath = saveFile.FileName;
                        _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                    }

                    // CellValueChanged is detached so updateRecordByCellValue does not write the
                    // same path into the record a second time.
                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    dgv.Rows[dgv.CurrentRow.Index].Cells["TSFileNameColumn"].Value = saveFile.FileName;
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
                saveFile.Dispose();
            }
        }

        /// <summary>
        /// Opens the file named in the read-only file box through the shared file-opening helper.
        /// Nothing happens if the file does not exist yet.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (File.Exists(txtFileName.Text))
            {
                Utility.SystemFile.Open(txtFileName.Text);
            }
        }

        /// <summary>
        /// Writes the chosen interpolation option to the current FM record and mirrors the caption
        /// into the row's type cell. In non-FM mode only the hidden cell is updated.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                // The combo index is cast straight to InterpolationOption, so combo position and
                // enum value must match.
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].InterpolationOption =
                        (InterpolationOption)cboType.SelectedIndex;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }

                dgv.CellValueChanged -= dgv_CellValueChanged;
                DataGridViewComboBoxCell cell =
                    row.Cells[dgv.Columns["TSTypeColumn"].Index] as DataGridViewComboBoxCell;
                // The cell receives the caption at the same index from its own item list, which
                // fillCellItems filled from the same caption list as the combo.
                row.Cells[dgv.Columns["TSTypeColumn"].Index].Value = cell.Items[cboType.SelectedIndex];
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Same pattern as cboType_SelectedIndexChanged, for the flood-and-dry treatment of FM
        /// records.
        /// </summary>
        private void cboTreatment_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].FloodDryTreatment =
                        (FloodDryTreatment)cboTreatment.SelectedIndex;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }

                dgv.CellValueChanged -= dgv_CellValueChanged;
                DataGridViewComboBoxCell cell =
                    row.Cells[dgv.Columns["TSTreatmentColumn"].Index] as DataGridViewComboBoxCell;
                row.Cells[dgv.Columns["TSTreatmentColumn"].Index].Value = cell.Items[cboTreatment.SelectedIndex];
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Writes the period to the current record, reloads the pickers from the record's stored
        /// times and refreshes the row's start, end and shading. The model handler also calls it
        /// directly, with null arguments, which it does not use.
        /// </summary>
        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    // The period index is cast to PeriodType. Index 0 (the first caption) disables
                    // the pickers and makes the start and end cells read-only.
                    _fmTimeSeriesList[row.Index].Period = (PeriodType)cboPeriod.SelectedIndex;

                    enableDateTimeControls(cboPeriod.SelectedIndex);

                    // The pickers are reloaded from the record so they show its stored times and
                    // not values left over from another row.
                    dateTimeStart.Value =
                        DateTime.Parse(_fmTimeSeriesList[row.Index].StartTime.ToString());
                    dateTimeEnd.Value = DateTime.Parse(_fmTimeSeriesList[row.Index].EndTime.ToString());
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].Period = (PeriodType)cboPeriod.SelectedIndex;

                    enableDateTimeControls(cboPeriod.SelectedIndex);

                    dateTimeStart.Value =
                        DateTime.Parse(_timeSeriesList[row.Index].StartTime.ToString());
                    dateTimeEnd.Value = DateTime.Parse(_timeSeriesList[row.Index].EndTime.ToString());
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                enableDateTimeControls(cboPeriod.SelectedIndex);

                dgv.CellValueChanged -= dgv_CellValueChanged;
                DataGridViewComboBoxCell cell =
                    row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
                row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = cell.Items[cboPeriod.SelectedIndex];
                enableDgvPeriodTimeControlsColor(row);

                // The start and end cells get the record's DateTime values again, overwriting any
                // formatted string written by a picker.
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    row.Cells[dgv.Columns["TSStartColumn"].Index].Value =
                        _fmTimeSeriesList[row.Index].StartTime;
                    row.Cells[dgv.Columns["TSEndColumn"].Index].Value = _fmTimeSeriesList[row.Index].EndTime;
                }
                else
                {
                    row.Cells[dgv.Columns["TSStartColumn"].Index].Value =
                        _timeSeriesList[row.Index].StartTime;
                    row.Cells[dgv.Columns["TSEndColumn"].Index].Value = _timeSeriesList[row.Index].EndTime;
                }

                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Commits the start picker when it loses focus, not on every value change. The record gets
        /// the DateTime; the grid cell gets the text in MHydroDateTimeFormat.
        /// </summary>
        private void dateTimeStart_Leave(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].StartTime = dateTimeStart.Value;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].StartTime = dateTimeStart.Value;
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                dgv.CellValueChanged -= dgv_CellValueChanged;
                // CellValueChanged is detached so updateRecordByCellValue does not parse this
                // string back and store the same time again.
                dgv.Rows[row.Index].Cells["TSStartColumn"].Value = dateTimeStart.Value.ToString(MHydroDateTimeFormat);
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// End-time counterpart of dateTimeStart_Leave, with the same detach order for the model
        /// listener and the grid handler.
        /// </summary>
        private void dateTimeEnd_Leave(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].EndTime = dateTimeEnd.Value;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].EndTime = dateTimeEnd.Value;
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }
                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[row.Index].Cells["TSEndColumn"].Value = dateTimeEnd.Value.ToString(MHydroDateTimeFormat);
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Makes a row's start and end cells read-only and light grey when its period is the first
        /// caption, and editable with the default background otherwise. A row not yet in the grid
        /// (Index -1) is skipped.
        /// </summary>
        private void enableDgvPeriodTimeControlsColor(DataGridViewRow row)
        {
            if (row.Index != -1)
            {
                // Mono's new cells share one style object; each gets its own before it is coloured.
                dgv[dgv.Columns["TSStartColumn"].Index, row.Index].Style = new DataGridViewCellStyle(dgv[dgv.Columns["TSStartColumn"].Index, row.Index].Style);
                dgv[dgv.Columns["TSEndColumn"].Index, row.Index].Style = new DataGridViewCellStyle(dgv[dgv.Columns["TSEndColumn"].Index, row.Index].Style);

                // The comparison is with the caption under key 0, the same entry that
                // enableDateTimeControls treats as index 0.
                if (row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value.ToString() ==
                    _periodTypeList[0])
                {
                    dgv[dgv.Columns["TSStartColumn"].Index, row.Index].ReadOnly = true;
                    dgv[dgv.Columns["TSEndColumn"].Index, row.Index].ReadOnly = true;

                    dgv[dgv.Columns["TSStartColumn"].Index, row.Index].Style.BackColor = Color.LightGray;
                    dgv[dgv.Columns["TSEndColumn"].Index, row.Index].Style.BackColor = Color.LightGray;
                }
                else
                {
                    dgv[dgv.Columns["TSStartColumn"].Index, row.Index].ReadOnly = false;
                    dgv[dgv.Columns["TSEndColumn"].Index, row.Index].ReadOnly = false;

                    // A fresh DataGridViewCellStyle has an empty BackColor. Assigning it clears
                    // the grey so the cell inherits its colour from the row and grid again.
                    DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                    dgv[dgv.Columns["TSStartColumn"].Index, row.Index].Style.BackColor = cellStyle.BackColor;
                    dgv[dgv.Columns["TSEndColumn"].Index, row.Index].Style.BackColor = cellStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Empties the given location list and reloads the location grid from it, so the grid shows
        /// the new record's empty list.
        /// </summary>
        private void clearDgvLocationPoints(ISimpleList<ILocation2D> locationList)
        {
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                locationList.Clear();

                fillDgvLocation(locationList);
            }
            else
            {
                locationList.Clear();

                fillDgvLocation(locationList);
            }
        }

        /// <summary>
        /// Adds a record and its row, then selects it. The grid handlers and the model listener are
        /// detached while adding, so the model's AddObject notification does not append a second
        /// row through filldgvOneRow.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged -= dgv_CellValueChanged;

            // The model listener is detached here, around addOneRecord, because addOneRecord
            // itself does not detach it.
            EnableDataChangedEvent(false);
            int index = addOneRecord();
            EnableDataChangedEvent(true);

            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;

            // Selects the new row and loads the panel; with the handlers back on, later edits are
            // written through.
            dgvSelectRow(index);
        }

        /// <summary>
        /// Detaches (false) or reattaches (true) the current list's model listener. Calls must come
        /// in false/true pairs, because a true without a preceding false adds a second subscription
        /// and every notification is then handled twice.
        /// </summary>
        private void EnableDataChangedEvent(bool bEnable)
        {
            if (bEnable == false)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                }
            }
            else
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }
            }
        }

        /// <summary>
        /// Appends a record to the current list with defaults and adds its grid row, returning the
        /// row index. The caller must have detached the model listener and the grid handlers, as
        /// toolStripButtonAdd_Click and dgv_KeyDown do.
        /// </summary>
        private int addOneRecord()
        {
            int index = -1;
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                IResult2DFMTimeSeries tsItem = _fmTimeSeriesList.AddNew();

                // The defaults are set between BeginDisableUndoRecord and EndDisableUndoRecord, so
                // the undo manager does not record them as separate changes.
                _floodingManager.UndoManager.BeginDisableUndoRecord();
                tsItem.FilePath = string.Empty;
                tsItem.StartTime = tsItem.EndTime = DateTime.Now;

                // A new FM record starts with three items: surface elevation and both velocity
                // components (codes 1, 4 and 5). A non-FM record starts with no items.
                tsItem.ItemTypes.Add((int)Result2DFMOption.Surface);
                tsItem.ItemTypes.Add((int)Result2DFMOption.VelocityX);
                tsItem.ItemTypes.Add((int)Result2DFMOption.VelocityY);
                clearDgvLocationPoints(tsItem.LocationList);

                _floodingManager.UndoManager.EndDisableUndoRecord();

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv);

                row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
                row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
                row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

                DataGridViewComboBoxCell tsTypeCell = row.Cells[dgv.Columns["TSTypeColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(tsTypeCell, _interpolationTypeList);

                row.Cells[dgv.Columns["TSTypeColumn"].Index].Value = tsTypeCell.Items[(int)tsItem.InterpolationOption];

                DataGridViewComboBoxCell tsTreatmentCell = row.Cells[dgv.Columns["TSTreatmentColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(tsTreatmentCell, _treatmentTypeList);

                row.Cells[dgv.Columns["TSTreatmentColumn"].Index].Value = tsTreatmentCell.Items[(int)tsItem.FloodDryTreatment];

                DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(tsPeroidCell, _periodTypeList);

                row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

                row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
                row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
                row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;
                // The row is added at the end, which matches AddNew appending the record to the
                // end of the list.
                index = dgv.Rows.Add(row);
                enableDgvPeriodTimeControlsColor(row);
            }
            else
            {
                // Non-FM branch: the same defaults apart from the item list, and no type or
                // treatment cells.
                IResult2DTimeSeries tsItem = _timeSeriesList.AddNew();

                _floodingManager.UndoManager.BeginDisableUndoRecord();
                tsItem.FilePath = string.Empty;
                tsItem.StartTime = tsItem.EndTime = DateTime.Now;
                clearDgvLocationPoints(tsItem.LocationList);
                _floodingManager.UndoManager.EndDisableUndoRecord();

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgv);

                row.Cells[dgv.Columns["TSGuidColumn"].Index].Value = tsItem.Id;
                row.Cells[dgv.Columns["TSIdColumn"].Index].Value = tsItem.Name;
                row.Cells[dgv.Columns["TSFileNameColumn"].Index].Value = tsItem.FilePath;

                DataGridViewComboBoxCell tsPeroidCell = row.Cells[dgv.Columns["TSPeriodColumn"].Index] as DataGridViewComboBoxCell;
                fillCellItems(tsPeroidCell, _periodTypeList);

                row.Cells[dgv.Columns["TSPeriodColumn"].Index].Value = tsPeroidCell.Items[(int)tsItem.Period];

                row.Cells[dgv.Columns["TSStartColumn"].Index].Value = tsItem.StartTime;
                row.Cells[dgv.Columns["TSEndColumn"].Index].Value = tsItem.EndTime;
                row.Cells[dgv.Columns["TSFrequencyColumn"].Index].Value = tsItem.Frequency;
                index = dgv.Rows.Add(row);
                enableDgvPeriodTimeControlsColor(row);
            }

            return index;
        }

        /// <summary>
        /// Removes the current row's record from the model and then the row itself, then reselects.
        /// The model listener is off during Remove, so the DeleteObject notification does not
        /// remove a second row.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    IResult2DFMTimeSeries currentResult2DFMTimeSeries = _fmTimeSeriesList[row.Index];
                    // The record is found by row index and removed by reference.
                    _fmTimeSeriesList.Remove(currentResult2DFMTimeSeries);
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    IResult2DTimeSeries currentResult2DTimeSeries = _timeSeriesList[row.Index];
                    _timeSeriesList.Remove(currentResult2DTimeSeries);
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                // SelectionChanged is detached while the row goes, because the panel is reloaded
                // once, after the enabled state is updated.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.Rows.Remove(row);
                dgv.SelectionChanged += dgv_SelectionChanged;

                enableAllControls();
                selectRowAfterDelete();
            }
        }

        /// <summary>
        /// Selects a row after a removal and loads it. With an empty grid it does nothing;
        /// enableAllControls has already disabled the detail groups by then.
        /// </summary>
        private void selectRowAfterDelete()
        {
            if (dgv.Rows.Count > 0)
            {
                // The row of the first selected cell wins; if no cell is selected, row 0 is used.
                var row = dgv.SelectedCells.Count > 0 ? dgv.SelectedCells[0].RowIndex : 0;
                dgvSelectRow(row);
            }
        }

        /// <summary>
        /// Enables the detail groups only when the bound list has records. The type and treatment
        /// inputs and grid columns exist only for FM records, so they show only in FM mode.
        /// </summary>
        private void enableAllControls()
        {
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                if (_fmTimeSeriesList.Count == 0)
                {
                    dgvLocation.Rows.Clear();
                    grpItems.Enabled = dgvLocation.Enabled = false;
                    grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = grpLocation.Enabled = false;
                }
                else
                {
                    grpItems.Enabled = dgvLocation.Enabled = true;
                    grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = grpLocation.Enabled = true;
                }
            }
            else
            {
                if (_timeSeriesList.Count == 0)
                {
                    dgvLocation.Rows.Clear();
                    grpItems.Enabled = dgvLocation.Enabled = false;
                    grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = grpLocation.Enabled = false;
                }
                else
                {
                    grpItems.Enabled = dgvLocation.Enabled = true;
                    grpGeneral.Enabled = grpPeriod.Enabled = grpItems.Enabled = grpLocation.Enabled = true;
                }
            }

            // The type and treatment inputs and their grid columns are shown in FM mode and hidden
            // in every other mode.
            bool flexible = _domain2DType == Domain2DTypeHelper.Flexible;
            lblType.Visible =
                cboType.Visible =
                lblTreatment.Visible = cboTreatment.Visible = flexible;
            dgv.Columns[dgv.Columns["TSTypeColumn"].Index].Visible = flexible;
            dgv.Columns[dgv.Columns["TSTreatmentColumn"].Index].Visible = flexible;

            // Must run after grpItems.Enabled is set, because it changes item-group visibility
            // only while the group is enabled.
            enableItemsControls();
        }

        /// <summary>
        /// Enables Delete only while a row is current. On a real row it clears old error markers
        /// and tooltips and loads the panel from that row.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                toolStripButtonDelete.Enabled = true;
            }
            else
            {
                toolStripButtonDelete.Enabled = false;
            }

            // Errors from the previous row are cleared first so they do not stay on the panel
            // after the row changes.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index > -1)
            {
                _errorProvider.Clear();
                disableErrorToolTip();

                updateControlsByRow(dgv.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Opens the save dialog when a browse-button cell is clicked, starting from the row's
        /// current file name. Clicks on header cells (row -1) and in other columns are ignored.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            // TSBrowseColumn is a button column, so CellContentClick fires only when the button
            // itself is clicked.
            if (e.ColumnIndex == dgv.Columns["TSBrowseColumn"].Index)
            {
                var saveFile = new SaveFileDialog();
                saveFile.DefaultExt = "dfs0";
                saveFile.Filter = @"Dfs0 files (*.dfs0)|*.dfs0";

                // An empty file cell leaves the dialog's FileName blank.
                var strFileName = dgv[dgv.Columns["TSFileNameColumn"].Index, e.RowIndex].Value.ToString();
                if (!string.IsNullOrEmpty(strFileName))
                {
                    saveFile.FileName = strFileName;
                }

                DialogResult ret = saveFile.ShowDialog(this);
                if (ret == DialogResult.OK)
                {
                    //also set the File text box.
                    txtFileName.Text = saveFile.FileName;
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                        _fmTimeSeriesList[e.RowIndex].FilePath = saveFile.FileName;
                        _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                    }
                    else
                    {
                        _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                        _timeSeriesList[e.RowIndex].FilePath = saveFile.FileName;
                        _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                    }

                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    dgv[dgv.Columns["TSFileNameColumn"].Index, e.RowIndex].Value = saveFile.FileName;
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
                saveFile.Dispose();
            }
        }

        /// <summary>
        /// Handles a user edit of a main-grid cell. The model listener is off for the write, so the
        /// record's change notification is not handled again. The write goes to e.RowIndex, but
        /// only while some row is current.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            EnableDataChangedEvent(false);
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                // EnableDataChangedEvent(true) follows unconditionally, so the detach and reattach
                // always come as a pair.
                updateRecordByCellValue(dgv, e.RowIndex, e.ColumnIndex);
            }
            EnableDataChangedEvent(true);
        }

        /// <summary>
        /// Applies the value of one grid cell to the panel control and the record it belongs to,
        /// dispatched by column. It is used for user edits and for each pasted cell. The dgv
        /// parameter shadows the field; both callers pass the same grid.
        /// </summary>
        private void updateRecordByCellValue(DataGridView dgv, int row, int col)
        {
            if (col == dgv.Columns["TSIdColumn"].Index)
            {
                txtID.Text = dgv[col, row].Value.ToString();

                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList[row].Name = txtID.Text;
                }
                else
                {
                    _timeSeriesList[row].Name = txtID.Text;
                }
            }
            else if (col == dgv.Columns["TSFileNameColumn"].Index)
            {
                txtFileName.Text = dgv[col, row].Value.ToString();

                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList[row].FilePath = txtFileName.Text;
                }
                else
                {
                    _timeSeriesList[row].FilePath = txtFileName.Text;
                }
            }
            else if (col == dgv.Columns["TSTypeColumn"].Index)
            {
                // The caption is turned back into an index with getTypeIndex. The combo's handler
                // is detached so it does not write the cell it is reading.
                cboType.SelectedIndexChanged -= cboType_SelectedIndexChanged;
                cboType.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _interpolationTypeList);
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList[row].InterpolationOption = (InterpolationOption)cboType.SelectedIndex;
                }
                cboType.SelectedIndexChanged += cboType_SelectedIndexChanged;
            }
            else if (col == dgv.Columns["TSTreatmentColumn"].Index)
            {
                cboTreatment.SelectedIndexChanged -= cboTreatment_SelectedIndexChanged;
                cboTreatment.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _treatmentTypeList);
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList[row].FloodDryTreatment = (FloodDryTreatment)cboTreatment.SelectedIndex;
                }
                cboTreatment.SelectedIndexChanged += cboTreatment_SelectedIndexChanged;
            }
            else if (col == dgv.Columns["TSPeriodColumn"].Index)
            {
                // The period handler is detached so setting the combo does not reload the pickers
                // and the start and end cells from the model.
                cboPeriod.SelectedIndexChanged -= cboPeriod_SelectedIndexChanged;
                cboPeriod.SelectedIndex = getTypeIndex(dgv[col, row].Value.ToString(), _periodTypeList);

                enableDateTimeControls(cboPeriod.SelectedIndex);

                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList[row].Period = (PeriodType)cboPeriod.SelectedIndex;
                }
                else
                {
                    _timeSeriesList[row].Period = (PeriodType)cboPeriod.SelectedIndex;
                }

                // Shading and read-only state follow the new period at once; the start and end
                // values themselves are left unchanged.
                enableDgvPeriodTimeControlsColor(dgv.Rows[row]);

                cboPeriod.SelectedIndexChanged += cboPeriod_SelectedIndexChanged;
            }
            else if (col == dgv.Columns["TSStartColumn"].Index)
            {
                // A start value that does not parse or that the picker refuses is ignored, so the
                // model and picker keep their previous time, and the cell shows it again.
                try
                {
                    dateTimeStart.Value = DateTime.Parse(dgv[col, row].Value.ToString());
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList[row].StartTime = dateTimeStart.Value;
                    }
                    else
                    {
                        _timeSeriesList[row].StartTime = dateTimeStart.Value;
                    }
                }
                catch (Exception)
                {
                    dgv[col, row].Value = _domain2DType == Domain2DTypeHelper.Flexible ? _fmTimeSeriesList[row].StartTime : _timeSeriesList[row].StartTime;
                }
            }
            else if (col == dgv.Columns["TSEndColumn"].Index)
            {
                // Same rule as for the start column: text that cannot be parsed, or that the
                // picker refuses, puts the record's end time back into the cell.
                try
                {
                    dateTimeEnd.Value = DateTime.Parse(dgv[col, row].Value.ToString());
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList[row].EndTime = dateTimeEnd.Value;
                    }
                    else
                    {
                        _timeSeriesList[row].EndTime = dateTimeEnd.Value;
                    }
                }
                catch (Exception)
                {
                    dgv[col, row].Value = _domain2DType == Domain2DTypeHelper.Flexible ? _fmTimeSeriesList[row].EndTime : _timeSeriesList[row].EndTime;
                }
            }
            else if (col == dgv.Columns["TSFrequencyColumn"].Index)
            {
                // Only integer text is stored. Other text leaves the record and the frequency box
                // unchanged.
                int iFrequency;
                if (int.TryParse(dgv[col, row].Value.ToString(), out iFrequency))
                {
                    txtFrequency.Text = dgv[col, row].Value.ToString();
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList[row].Frequency = iFrequency;
                    }
                    else
                    {
                        _timeSeriesList[row].Frequency = iFrequency;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the position of caption s in TypeList, looking up keys 0 to Count-1, or -1 if it
        /// is not there. For example, with captions {0:"A", 1:"B"}, "B" gives 1 and "C" gives -1.
        /// The comparison is exact and case-sensitive.
        /// </summary>
        private int getTypeIndex(string s, SortedList<int, string> TypeList)
        {
            for (int i = 0; i < TypeList.Count; i++)
            {
                // TypeList[i] is a key lookup, not a position, which is why the keys must run from
                // 0 without gaps.
                if (s.Equals(TypeList[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds a location to the current record and appends its row to the location grid. Without
        /// a current time-series row nothing is added.
        /// </summary>
        private void toolStripButtonLocationAdd_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index > -1)
            {
                ILocation2D location = null;
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    // The model listener is detached while the location is created, so the
                    // LocationList notification does not refresh the same row again.
                    location = _fmTimeSeriesList[dgv.CurrentRow.Index].LocationList.AddNew();
                    fillDgvLocationOneRow(location);
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    location = _timeSeriesList[dgv.CurrentRow.Index].LocationList.AddNew();
                    fillDgvLocationOneRow(location);
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }
            }
        }

        /// <summary>
        /// Removes the current location of the current record from the model and from the location
        /// grid. Both grids must have a current row.
        /// </summary>
        private void toolStripButtonLocationDelete_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                DataGridViewRow lrow = dgvLocation.CurrentRow;
                if (lrow != null && lrow.Index > -1)
                {
                    if (_domain2DType == Domain2DTypeHelper.Flexible)
                    {
                        _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                        // The location is found by its row index, which relies on the location
                        // grid keeping the same order as the record's location list.
                        ILocation2D lLocation2D = _fmTimeSeriesList[row.Index].LocationList[lrow.Index];
                        _fmTimeSeriesList[row.Index].LocationList.Remove(lLocation2D);
                        _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                    }
                    else
                    {
                        _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                        ILocation2D lLocation2D = _timeSeriesList[row.Index].LocationList[lrow.Index];
                        _timeSeriesList[row.Index].LocationList.Remove(lLocation2D);
                        _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                    }

                    dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;
                    dgvLocation.Rows.Remove(lrow);
                    dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;
                }
            }
        }

        /// <summary>
        /// Writes an edited location cell (name, X or Y) into the current record's location list.
        /// Both lists' listeners are detached regardless of mode, since either list may be null
        /// before its type has been shown.
        /// </summary>
        private void dgvLocation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Each non-null list was subscribed when it was bound, so removing and re-adding here
            // leaves one subscription on it.
            if (_fmTimeSeriesList != null)
            {
                _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
            }

            if (_timeSeriesList != null)
            {
                _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
            }

            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                DataGridViewRow lrow = dgvLocation.CurrentRow;
                if (lrow != null && lrow.Index > -1)
                {
                    if (e.ColumnIndex == dgvLocation.Columns["LocNameColumn"].Index)
                    {
                        var strName = dgvLocation[e.ColumnIndex, e.RowIndex].Value.ToString();
                        if (_domain2DType == Domain2DTypeHelper.Flexible)
                        {
                            _fmTimeSeriesList[row.Index].LocationList[lrow.Index].Name = strName;
                        }
                        else
                        {
                            _timeSeriesList[row.Index].LocationList[lrow.Index].Name = strName;
                        }
                    }
                    else if (e.ColumnIndex == dgvLocation.Columns["LocXColumn"].Index)
                    {
                        double x;
                        var strX = dgvLocation[e.ColumnIndex, e.RowIndex].Value.ToString();
                        // X and Y are parsed with the current culture. Text that does not parse
                        // leaves the coordinate in the model unchanged.
                        if (double.TryParse(strX, out x))
                        {
                            if (_domain2DType == Domain2DTypeHelper.Flexible)
                            {
                                _fmTimeSeriesList[row.Index].LocationList[lrow.Index].X = x;
                            }
                            else
                            {
                                _timeSeriesList[row.Index].LocationList[lrow.Index].X = x;
                            }
                        }
                    }
                    else if (e.ColumnIndex == dgvLocation.Columns["LocYColumn"].Index)
                    {
                        double y;
                        var strY = dgvLocation[e.ColumnIndex, e.RowIndex].Value.ToString();
                        if (double.TryParse(strY, out y))
                        {
                            if (_domain2DType == Domain2DTypeHelper.Flexible)
                            {
                                _fmTimeSeriesList[row.Index].LocationList[lrow.Index].Y = y;
                            }
                            else
                            {
                                _timeSeriesList[row.Index].LocationList[lrow.Index].Y = y;
                            }
                        }
                    }
                }
            }

            // Reattached in the reverse order of detaching; the order does not matter as long as
            // each -= has its +=.
            if (_timeSeriesList != null)
            {
                _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
            }

            if (_fmTimeSeriesList != null)
            {
                _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
            }
        }

        /// <summary>
        /// Rebuilds the location grid from a location list, with CellValueChanged detached so
        /// filling cells does not write back into the model.
        /// </summary>
        private void fillDgvLocation(ISimpleList<ILocation2D> locationList)
        {
            dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;
            dgvLocation.Rows.Clear();

            for (int i = 0; i < locationList.Count; i++)
            {
                ILocation2D location = locationList[i];

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvLocation);

                // The hidden guid cell holds the location's Id, which updateDgvLocationOneRow uses
                // to find the row when the model reports a change.
                row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value = location.Id;
                row.Cells[dgvLocation.Columns["LocNameColumn"].Index].Value = location.Name;
                row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
                row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;

                dgvLocation.Rows.Add(row);
            }

            dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;
        }

        /// <summary>
        /// Appends one location row without rebuilding the grid, with the same guard on
        /// CellValueChanged.
        /// </summary>
        private void fillDgvLocationOneRow(ILocation2D location)
        {
            dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;

            var row = new DataGridViewRow();
            row.CreateCells(dgvLocation);

            row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value = location.Id;
            row.Cells[dgvLocation.Columns["LocNameColumn"].Index].Value = location.Name;
            row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
            row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;

            dgvLocation.Rows.Add(row);

            dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;
        }

        /// <summary>
        /// Refreshes the name, X and Y of the row whose hidden guid equals location.Id. Only the
        /// first match is updated, and nothing changes if no row matches.
        /// </summary>
        private void updateDgvLocationOneRow(ILocation2D location)
        {
            dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;

            foreach (DataGridViewRow row in dgvLocation.Rows)
            {
                // The guid cell is compared through ToString, so a row whose guid cell is empty
                // cannot be compared.
                if (row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value.ToString() == location.Id)
                {
                    row.Cells[dgvLocation.Columns["LocNameColumn"].Index].Value = location.Name;
                    row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
                    row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;
                    break;
                }
            }

            dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;
        }

        /// <summary>
        /// Shows the FM item groups or the non-FM group according to the domain type. While
        /// grpItems is disabled, visibility is left as it was.
        /// </summary>
        private void enableItemsControls()
        {
            if (grpItems.Enabled)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    grpItemsBasic.Visible = grpItemsAdditional.Visible = true;
                    grpItemsNonFm.Visible = false;
                }
                else
                {
                    grpItemsNonFm.Visible = true;
                    // The non-FM group is moved onto the basic group's position, because in the
                    // designer both occupy nearly the same area.
                    grpItemsNonFm.Left = grpItemsBasic.Left;
                    grpItemsNonFm.Top = grpItemsBasic.Top;
                    grpItemsBasic.Visible = grpItemsAdditional.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shared by every item checkbox in all three groups. Each change rebuilds the full item
        /// list from the checkboxes and replaces the record's list with it, rather than adding or
        /// removing one code.
        /// </summary>
        private void chkItems_CheckedChanged(object sender, EventArgs e)
        {
            if (_settingItems)
            {
                return;
            }

            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                IList<int> items = getItems();

                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    // Assign replaces the whole ItemTypes content with the list from getItems.
                    _fmTimeSeriesList[row.Index].ItemTypes.Assign(items);
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].ItemTypes.Assign(items);
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }
            }
        }

        /// <summary>
        /// Sets the checkboxes of the current mode from an item-code list. All boxes are cleared
        /// first, then one box is ticked per known code; unknown codes are ignored and repeated
        /// codes tick the same box again.
        /// </summary>
        private void setItems(ISimpleValueList<int> itemList)
        {
            // Raised first so that the clearing and ticking below is not written back by
            // chkItems_CheckedChanged.
            _settingItems = true;

            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                chkSurface.Checked = chkStill.Checked = chkTotal.Checked = chkU.Checked = chkV.Checked = false;
                chkPFlux.Checked = chkQFlux.Checked = chkSpeed.Checked = chkDirection.Checked = false;
                chkEddy.Checked = chkCfl.Checked = chkElement.Checked = false;

                // Each code is checked against the FM enum; see getItems for the reverse mapping,
                // which must use the same pairs.
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i] == (int)Result2DFMOption.Surface)
                    {
                        chkSurface.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.StillWaterDepth)
                    {
                        chkStill.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.TotalWaterDepth)
                    {
                        chkTotal.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.VelocityX)
                    {
                        chkU.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.VelocityY)
                    {
                        chkV.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.FluxX)
                    {
                        chkPFlux.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.FluxY)
                    {
                        chkQFlux.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.CurrentSpeed)
                    {
                        chkSpeed.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.CurrentDirection)
                    {
                        chkDirection.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.EddyViscosity)
                    {
                        chkEddy.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.CFL)
                    {
                        chkCfl.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DFMOption.ElementArea)
                    {
                        chkElement.Checked = true;
                    }
                }
            }
            else
            {
                // Non-FM branch: the chk_ boxes are cleared and then ticked from Result2DOption
                // codes.
                chk_total.Checked = chk_pflux.Checked = chk_qflux.Checked = chk_water_level.Checked = false;
                chk_u.Checked = chk_v.Checked = chk_still.Checked = chk_shear_x.Checked = false;
                chk_shear_y.Checked = chk_shear_size.Checked = chk_speed.Checked = false;
                chk_direction.Checked = chk_froude.Checked = false;
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (itemList[i] == (int)Result2DOption.TotalWaterDepth)
                    {
                        chk_total.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.FluxX)
                    {
                        chk_pflux.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.FluxY)
                    {
                        chk_qflux.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.WaterLevel)
                    {
                        chk_water_level.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.VelocityX)
                    {
                        chk_u.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.VelocityY)
                    {
                        chk_v.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.StillWaterDepth)
                    {
                        chk_still.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.ShearStressX)
                    {
                        chk_shear_x.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.ShearStressY)
                    {
                        chk_shear_y.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.ShearStressSize)
                    {
                        chk_shear_size.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.CurrentSpeed)
                    {
                        chk_speed.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.CurrentDirection)
                    {
                        chk_direction.Checked = true;
                    }
                    else if (itemList[i] == (int)Result2DOption.FroudeNumber)
                    {
                        chk_froude.Checked = true;
                    }
                }
            }

            // Lowered only after all boxes are set, so user clicks are written again from here on.
            _settingItems = false;
        }

        /// <summary>
        /// Builds the item-code list from the current mode's checkboxes. The order follows the
        /// checkboxes, not the stored order: for example, with U velocity and surface elevation
        /// ticked in FM mode the result is [1, 4].
        /// </summary>
        private IList<int> getItems()
        {
            IList<int> items = new List<int>();
            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                if (chkSurface.Checked)
                {
                    items.Add((int)Result2DFMOption.Surface);
                }
                if (chkStill.Checked)
                {
                    items.Add((int)Result2DFMOption.StillWaterDepth);
                }
                if (chkTotal.Checked)
                {
                    items.Add((int)Result2DFMOption.TotalWaterDepth);
                }
                if (chkU.Checked)
                {
                    items.Add((int)Result2DFMOption.VelocityX);
                }
                if (chkV.Checked)
                {
                    items.Add((int)Result2DFMOption.VelocityY);
                }
                if (chkPFlux.Checked)
                {
                    items.Add((int)Result2DFMOption.FluxX);
                }
                if (chkQFlux.Checked)
                {
                    items.Add((int)Result2DFMOption.FluxY);
                }
                if (chkSpeed.Checked)
                {
                    items.Add((int)Result2DFMOption.CurrentSpeed);
                }
                if (chkDirection.Checked)
                {
                    items.Add((int)Result2DFMOption.CurrentDirection);
                }
                if (chkEddy.Checked)
                {
                    items.Add((int)Result2DFMOption.EddyViscosity);
                }
                if (chkCfl.Checked)
                {
                    items.Add((int)Result2DFMOption.CFL);
                }
                if (chkElement.Checked)
                {
                    items.Add((int)Result2DFMOption.ElementArea);
                }
            }
            else
            {
                if (chk_total.Checked)
                {
                    items.Add((int)Result2DOption.TotalWaterDepth);
                }
                if (chk_pflux.Checked)
                {
                    items.Add((int)Result2DOption.FluxX);
                }
                if (chk_qflux.Checked)
                {
                    items.Add((int)Result2DOption.FluxY);
                }
                if (chk_water_level.Checked)
                {
                    items.Add((int)Result2DOption.WaterLevel);
                }
                if (chk_u.Checked)
                {
                    items.Add((int)Result2DOption.VelocityX);
                }
                if (chk_v.Checked)
                {
                    items.Add((int)Result2DOption.VelocityY);
                }
                if (chk_still.Checked)
                {
                    items.Add((int)Result2DOption.StillWaterDepth);
                }
                if (chk_shear_x.Checked)
                {
                    items.Add((int)Result2DOption.ShearStressX);
                }
                if (chk_shear_y.Checked)
                {
                    items.Add((int)Result2DOption.ShearStressY);
                }
                if (chk_shear_size.Checked)
                {
                    items.Add((int)Result2DOption.ShearStressSize);
                }
                if (chk_speed.Checked)
                {
                    items.Add((int)Result2DOption.CurrentSpeed);
                }
                if (chk_direction.Checked)
                {
                    items.Add((int)Result2DOption.CurrentDirection);
                }
                if (chk_froude.Checked)
                {
                    items.Add((int)Result2DOption.FroudeNumber);
                }
            }

            return items;
        }

        /// <summary>
        /// Checks whether id is unused by every row except the current one, which is the row being
        /// edited. With no rows or no current row, any id counts as unique. The comparison is exact
        /// and case-sensitive.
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

            // The current row is skipped so that keeping a row's own id is not reported as a
            // duplicate.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (i != dgv.CurrentRow.Index)
                {
                    string s = dgv.Rows[i].Cells[dgv.Columns["TSIdColumn"].Index].Value.ToString();
                    if (s == id)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks id against every row, the target row included. Paste calls it only when the
        /// pasted text differs from the target cell, so a row's own id never blocks the paste.
        /// </summary>
        private bool isUniqueIdEx(string id)
        {
            if (dgv.RowCount == 0)
            {
                return true;
            }

            for (int i = 0; i < dgv.RowCount; i++)
            {
                var rowId = dgv.Rows[i].Cells[dgv.Columns["TSIdColumn"].Index].Value.ToString();
                if (rowId == id)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the id box into the current record's Name and into the row's id cell, with the
        /// model listener and CellValueChanged detached around the two writes.
        /// </summary>
        private void setTxtID()
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].Name = txtID.Text;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].Name = txtID.Text;
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[row.Index].Cells["TSIdColumn"].Value = txtID.Text;
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Validates the id box before the new value is committed. Cancelling keeps focus in the
        /// box and shows the error marker; valid text goes through setTxtID.
        /// </summary>
        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();

            // Mono validates the boxes when the window closes, even with no output to show.
            if (dgv.CurrentRow == null)
            {
                return;
            }

            // The box text is tested as typed, without trimming.
            if (string.IsNullOrEmpty(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.ID_IS_EMPTY);
                return;
            }

            // The uniqueness check skips the current row, so an unchanged id passes.
            if (!isUniqueID(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.NOT_UNIQUE_ID);
                return;
            }

            setTxtID();
        }

        /// <summary>
        /// Writes the frequency box to the current record and its grid cell, but only when a row is
        /// current and the text is an integer.
        /// </summary>
        private void setTxtFrequency()
        {
            DataGridViewRow row = dgv.CurrentRow;

            // TryParse uses the current culture and integer style: " 12 " is accepted, "1.5" is
            // not.
            if (row != null && row.Index > -1 &&
               int.TryParse(txtFrequency.Text, out var value))
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].Frequency = value;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].Frequency = value;
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                // SelectionChanged is detached as well as CellValueChanged, so changing the cell
                // cannot reload the panel during the write.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[row.Index].Cells["TSFrequencyColumn"].Value = txtFrequency.Text;
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        /// <summary>
        /// Rejects an empty, whitespace-only or non-integer frequency with an error marker and a
        /// cancel; otherwise commits through setTxtFrequency.
        /// </summary>
        private void txtFrequency_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();

            if (dgv.CurrentRow == null)
            {
                return;
            }

            var tb = sender as TextBox;

            // Whitespace-only text counts as empty here, unlike the id box.
            if (tb != null && tb.Text.Trim() == string.Empty)
            {
                _errorProvider.SetError(sender as TextBox, Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }

            // tb is null only if the sender is not a TextBox, and then TryParse of null fails and
            // the edit is rejected.
            if (!int.TryParse(tb?.Text, out _))
            {
                _errorProvider.SetError(sender as TextBox, Resources.INVALID_INTEGER);
                e.Cancel = true;
                return;
            }

            setTxtFrequency();
        }

        /// <summary>
        /// Cancels edits started with Ctrl held; otherwise attaches cell validation for the
        /// duration of this edit.
        /// </summary>
        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono starts an edit on Ctrl+C and Ctrl+V; the grid copies and pastes instead.
            if (ModifierKeys == Keys.Control)
            {
                e.Cancel = true;
                return;
            }

            // This subscription is removed again in dgv_CellEndEdit.
            dgv.CellValidating += new DataGridViewCellValidatingEventHandler(dgv_CellValidating);
        }

        /// <summary>
        /// Detaches the per-edit validation and clears the cell's error text and the error tooltip
        /// once the edit is over, whether or not it was accepted.
        /// </summary>
        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgv.CellValidating -= new DataGridViewCellValidatingEventHandler(dgv_CellValidating);

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;

            disableErrorToolTip();
        }

        /// <summary>
        /// Validates id and frequency text while a cell is being edited. A rejected value sets the
        /// cell's error text, shows the balloon on the editor and cancels, keeping the user in the
        /// cell.
        /// </summary>
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgv.IsCurrentCellEdited())
            {
                return;
            }

            if (dgv.EditingControl == null)
            {
                return;
            }

            // Only plain text box columns are checked; combo, button and date columns are left to
            // their own editors.
            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
            {
                return;
            }

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            // On the first validation of a cell, its original padding is kept in Tag and 18 px of
            // right padding is added. That space holds the error icon, which the painting handler
            // draws 18 px to the right. Since Tag is then non-null, the padding is added only
            // once.
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new Padding(0, 0, 18, 0);
            }

            // The id is trimmed before both checks, so "  " counts as empty and " A " is compared
            // as "A".
            if (e.ColumnIndex == dgv.Columns["TSIdColumn"].Index)
            {
                string strID = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(strID))
                {
                    cell.ErrorText = Resources.ID_IS_EMPTY;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
                if (!isUniqueID(strID))
                {
                    cell.ErrorText = Resources.NOT_UNIQUE_ID;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
            }

            // Frequency is checked for emptiness after trimming, then parsed as an integer.
            if (e.ColumnIndex == dgv.Columns["TSFrequencyColumn"].Index)
            {
                string strFrequency = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(strFrequency))
                {
                    cell.ErrorText = Resources.VALUE_IS_EMPTY;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }

                int iFrequency = 0;
                // The untrimmed text is parsed, which still accepts surrounding spaces because
                // integer parsing allows them.
                if (!int.TryParse(e.FormattedValue.ToString(), out iFrequency))
                {
                    cell.ErrorText = Resources.INVALID_INTEGER;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// While the current cell is dirty, repaints text-box cells that carry error text so the
        /// error icon sits 18 px further right, in the padding added during validation. Other cells
        /// paint normally.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dgv.IsCurrentCellDirty && !string.IsNullOrEmpty(e.ErrorText))
            {
                if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn))
                {
                    return;
                }

                // First pass: everything except the error icon.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ErrorIcon);

                // The shift is done inside a graphics container so it does not carry over to cells
                // painted later.
                var state = e.Graphics.BeginContainer();
                e.Graphics.TranslateTransform(18, 0);
                e.Paint(dgv.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
                e.Graphics.EndContainer(state);

                e.Handled = true;
            }
        }

        /// <summary>
        /// While a location cell is edited, the main grid's value and selection handlers are
        /// detached, so no record is written and the panel is not reloaded. They are restored in
        /// dgvLocation_CellEndEdit.
        /// </summary>
        private void dgvLocation_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgvLocation.CellValidating += dgvLocation_CellValidating;
        }

        private void dgvLocation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Same cleanup as dgv_CellEndEdit: the per-edit validation is detached and the error
            // text and tooltip are cleared.
            dgvLocation.CellValidating -= dgvLocation_CellValidating;

            DataGridViewCell cell = dgvLocation[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;
            disableErrorToolTip();

            // Taken off first: on Return Mono ends the edit once here and once through ControlRemoved.
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;
        }

        /// <summary>
        /// Mono's Escape cancels the edit through CancelEdit, which raises no CellEndEdit. The editor
        /// leaves the grid however the edit ends, so the edit is ended here as well.
        /// </summary>
        private void dgvLocation_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Mono also takes the editor off once while an edit begins.
            if (dgvLocation.IsCurrentCellInEditMode || !(e.Control is IDataGridViewEditingControl)) return;
            dgvLocation_CellEndEdit(sender, new DataGridViewCellEventArgs(dgvLocation.CurrentCellAddress.X, dgvLocation.CurrentCellAddress.Y));
        }

        /// <summary>
        /// Validates X and Y while they are edited: empty text and text that does not parse as a
        /// double under the current culture are rejected with error text, a balloon and a cancel.
        /// </summary>
        private void dgvLocation_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A cell that was entered but not changed is not checked.
            if (!dgvLocation.IsCurrentCellDirty)
            {
                return;
            }

            if (dgvLocation.EditingControl == null)
            {
                return;
            }

            DataGridViewCell cell = dgvLocation[e.ColumnIndex, e.RowIndex];
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new Padding(0, 0, 18, 0);
            }

            // The name column is hidden, so only the two coordinate columns can be edited and need
            // checking.
            if (e.ColumnIndex == dgvLocation.Columns["LocXColumn"].Index ||
                e.ColumnIndex == dgvLocation.Columns["LocYColumn"].Index)
            {
                string strCoordinate = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(strCoordinate))
                {
                    cell.ErrorText = Resources.VALUE_IS_EMPTY;
                    enableErrorToolTip(dgvLocation.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }

                double coordinate = 0;
                if (!double.TryParse(e.FormattedValue.ToString(), out coordinate))
                {
                    cell.ErrorText = Resources.INVALID_FLOAT;
                    enableErrorToolTip(dgvLocation.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Location-grid version of the error-icon painting. Unlike dgv_CellPainting it does not
        /// check the column type, since every column here is a text box column.
        /// </summary>
        private void dgvLocation_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dgvLocation.IsCurrentCellDirty && !string.IsNullOrEmpty(e.ErrorText))
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ErrorIcon);

                var state = e.Graphics.BeginContainer();
                e.Graphics.TranslateTransform(18, 0);
                e.Paint(dgvLocation.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
                e.Graphics.EndContainer(state);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Creates the balloon tooltip used for cell errors, with the error icon and a title from
        /// resources.
        /// </summary>
        private void createErrorToolTip()
        {
            _errorTooltip = new ToolTip();
            _errorTooltip.InitialDelay = 0;
            // Zero initial and reshow delays show the balloon as soon as it is set; AutoPopDelay
            // hides it after 5000 ms, that is 5 s.
            _errorTooltip.AutoPopDelay = 5000;
            _errorTooltip.ReshowDelay = 0;
            _errorTooltip.IsBalloon = true;
            _errorTooltip.ToolTipTitle = Resources.DATA_ERROR;
            _errorTooltip.ToolTipIcon = ToolTipIcon.Error;
        }

        /// <summary>
        /// RemoveAll detaches the text from every control, and deactivating stops the tooltip until
        /// enableErrorToolTip activates it again.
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
        /// Activates the tooltip and attaches the message to the given control, usually the grid's
        /// editing control.
        /// </summary>
        private void enableErrorToolTip(Control control, string caption)
        {
            if (_errorTooltip != null)
            {
                _errorTooltip.Active = true;
                _errorTooltip.SetToolTip(control, caption);
            }
        }

        /// <summary>
        /// Writes a file path to the current record and to its file cell; the model handler calls
        /// it for FilePath changes.
        /// </summary>
        private void setFileName(string filename)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.ListDataChanged -= OnFMTimeSeriesDataChanged;
                    _fmTimeSeriesList[row.Index].FilePath = filename;
                    _fmTimeSeriesList.ListDataChanged += OnFMTimeSeriesDataChanged;
                }
                else
                {
                    _timeSeriesList.ListDataChanged -= OnTimeSeriesDataChanged;
                    _timeSeriesList[row.Index].FilePath = filename;
                    _timeSeriesList.ListDataChanged += OnTimeSeriesDataChanged;
                }

                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[dgv.CurrentRow.Index].Cells["TSFileNameColumn"].Value = filename;
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose hidden guid equals guid, or -1. A null or empty
        /// guid returns -1 without scanning.
        /// </summary>
        private int FindRowIndex(string guid)
        {
            if (string.IsNullOrEmpty(guid))
            {
                return -1;
            }

            for (int i = 0; i < dgv.RowCount; i++)
            {
                // The cell value is cast to string, so a row whose guid cell holds another type
                // would throw here.
                if ((string)dgv[dgv.Columns["TSGuidColumn"].Index, i].Value == guid)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the position of the location with the given Id in the current record's location
        /// list, or -1 when there is no current row or no match.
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

            if (_domain2DType == Domain2DTypeHelper.Flexible)
            {
                for (int i = 0; i < _fmTimeSeriesList[dgv.CurrentRow.Index].LocationList.Count; i++)
                {
                    ILocation2D location = _fmTimeSeriesList[dgv.CurrentRow.Index].LocationList[i];
                    if (location.Id == id)
                    {
                        return i;
                    }
                }
            }
            else
            {
                for (int i = 0; i < _timeSeriesList[dgv.CurrentRow.Index].LocationList.Count; i++)
                {
                    ILocation2D location = _timeSeriesList[dgv.CurrentRow.Index].LocationList[i];
                    if (location.Id == id)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Unwraps a nested change report: the location list reports ModifyObject, whose inner info
        /// holds the changed location and its property name. Only changes to Name, X or Y refresh
        /// that location's row; additions and removals are not handled here.
        /// </summary>
        private void OnLocationDataChanged(AffectedInstanceInfo locationListInfo)
        {
            if (locationListInfo.Details.Action == FloodingDataChangedAction.ModifyObject)
            {
                // The inner info's Instance is cast to ILocation2D, which holds for reports that
                // come from a location list.
                AffectedInstanceInfo locationInfo = locationListInfo.Details.AffectedInstanceInfo;
                var location = (ILocation2D)locationInfo.Instance;
                // Only a plain property Modify is handled, so the switch reads the property name.
                if (locationInfo.Details.Action == FloodingDataChangedAction.Modify)
                {
                    switch (locationInfo.Details.Name)
                    {
                        case "Name":
                        case "X":
                        case "Y":
                            updateDgvLocationOneRow(location);
                            break;
                    }
                }
            }
        }

        private void OnFMTimeSeriesDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            // Only notifications raised by the FM result list itself, while it is shown, are
            // handled; events bubbling up from other senders are ignored.
            if (!(sender is ISimpleList<IResult2DFMTimeSeries>) || _domain2DType != Domain2DTypeHelper.Flexible)
            {
                return;
            }

            switch (e.Action)
            {
                // A move made elsewhere refills too, so that grid row i stays list item i.
                case FloodingDataChangedAction.Initialize:
                case FloodingDataChangedAction.MoveUp:
                case FloodingDataChangedAction.MoveDown:
                    filldgv();
                    break;
                // An added record gets one appended row. This path runs only for additions made
                // outside this control, because the control's own add detaches this listener.
                case FloodingDataChangedAction.AddObject:
                    var addedFMTimeSeries = (IResult2DFMTimeSeries)e.AffectedInstanceInfo.Instance;
                    filldgvOneRowFM(addedFMTimeSeries);
                    break;
                // The row is found by guid, not by index, because the record has already left the
                // list. The enabled state and selection are refreshed even if no row matched.
                case FloodingDataChangedAction.DeleteObject:
                    int deleteIndex = FindRowIndex(((IResult2DFMTimeSeries)e.AffectedInstanceInfo.Instance).Id);
                    if (deleteIndex != -1)
                    {
                        dgv.SelectionChanged -= dgv_SelectionChanged;
                        dgv.Rows.RemoveAt(deleteIndex);
                        dgv.SelectionChanged += dgv_SelectionChanged;
                    }
                    enableAllControls();
                    selectRowAfterDelete();
                    break;
                // A property change first selects the record's row, then updates the matching
                // panel control and writes it through the same helpers the user's edits use. Those
                // helpers detach this listener, so the write does not loop back here.
                case FloodingDataChangedAction.ModifyObject:
                    AffectedInstanceInfo FMInstanceInfo = e.AffectedInstanceInfo;
                    if (FMInstanceInfo.Details.Action == FloodingDataChangedAction.Modify)
                    {
                        var currentResult2DFMTimeSeries = (IResult2DFMTimeSeries)FMInstanceInfo.Instance;
                        int index = FindRowIndex(currentResult2DFMTimeSeries.Id);
                        if (index == -1)
                        {
                            return;
                        }

                        // Selecting loads the whole panel from the grid row, so the changed
                        // property is applied next, over the row's older cell value.
                        dgvSelectRow(index);

                        // Property names the model reports; names not listed here are ignored.
                        switch (FMInstanceInfo.Details.Name)
                        {
                            case "Name":
                                txtID.Text = currentResult2DFMTimeSeries.Name;
                                setTxtID();
                                break;
                            case "Frequency":
                                txtFrequency.Text = currentResult2DFMTimeSeries.Frequency.ToString(CultureInfo.CurrentCulture);
                                setTxtFrequency();
                                break;
                            case "FilePath":
                                txtFileName.Text = currentResult2DFMTimeSeries.FilePath;
                                setFileName(txtFileName.Text);
                                break;
                            case "Period":
                                // Setting SelectedIndex raises the handler only when the index
                                // actually changes; the direct call covers the case where it was
                                // already this value.
                                cboPeriod.SelectedIndex = (int)currentResult2DFMTimeSeries.Period;
                                cboPeriod_SelectedIndexChanged(null, null);
                                break;
                            case "StartTime":
                                // Leave handlers do the write-through, so they are called directly
                                // after the picker is set.
                                dateTimeStart.Value = currentResult2DFMTimeSeries.StartTime;
                                dateTimeStart_Leave(null, null);
                                break;
                            case "EndTime":
                                dateTimeEnd.Value = currentResult2DFMTimeSeries.EndTime;
                                dateTimeEnd_Leave(null, null);
                                break;
                            case "FloodDryTreatment":
                                cboTreatment.SelectedIndex = (int)currentResult2DFMTimeSeries.FloodDryTreatment;
                                cboTreatment_SelectedIndexChanged(null, null);
                                break;
                            case "InterpolationOption":
                                cboType.SelectedIndex = (int)currentResult2DFMTimeSeries.InterpolationOption;
                                cboType_SelectedIndexChanged(null, null);
                                break;
                            // Only the checkboxes are updated; ItemTypes is not stored in the
                            // grid.
                            case "ItemTypes":
                                setItems(currentResult2DFMTimeSeries.ItemTypes);
                                break;
                            // Changes inside the record's location list are passed on for the row
                            // refresh.
                            case "LocationList":
                                OnLocationDataChanged(FMInstanceInfo.Details.AffectedInstanceInfo);
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Non-FM counterpart of OnFMTimeSeriesDataChanged. It returns early for any sender that is
        /// not the non-FM list and whenever the current type is Flexible.
        /// </summary>
        private void OnTimeSeriesDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (!(sender is ISimpleList<IResult2DTimeSeries>) || _domain2DType == Domain2DTypeHelper.Flexible)
            {
                return;
            }

            switch (e.Action)
            {
                // A move made elsewhere refills too, so that grid row i stays list item i.
                case FloodingDataChangedAction.Initialize:
                case FloodingDataChangedAction.MoveUp:
                case FloodingDataChangedAction.MoveDown:
                    filldgv();
                    break;
                // Appends one row for a record added elsewhere, like the FM case.
                case FloodingDataChangedAction.AddObject:
                    var addedTimeSeries = (IResult2DTimeSeries)e.AffectedInstanceInfo.Instance;
                    filldgvOneRow(addedTimeSeries);
                    break;
                // Removes the row with the deleted record's guid, if one matches, then refreshes
                // the enabled state and the selection.
                case FloodingDataChangedAction.DeleteObject:
                    int deleteIndex = FindRowIndex(((IResult2DTimeSeries)e.AffectedInstanceInfo.Instance).Id);
                    if (deleteIndex != -1)
                    {
                        dgv.SelectionChanged -= dgv_SelectionChanged;
                        dgv.Rows.RemoveAt(deleteIndex);
                        dgv.SelectionChanged += dgv_SelectionChanged;
                    }
                    enableAllControls();
                    selectRowAfterDelete();
                    break;
                case FloodingDataChangedAction.ModifyObject:
                    AffectedInstanceInfo instanceInfo = e.AffectedInstanceInfo;
                    if (instanceInfo.Details.Action == FloodingDataChangedAction.Modify)
                    {
                        var currentResult2DTimeSeries = (IResult2DTimeSeries)instanceInfo.Instance;
                        int index = FindRowIndex(currentResult2DTimeSeries.Id);
                        if (index == -1)
                        {
                            return;
                        }
                        // The row is selected before the property is applied, as in the FM
                        // handler. Non-FM records have no treatment or interpolation cases.
                        dgvSelectRow(index);
                        switch (instanceInfo.Details.Name)
                        {
                            case "Name":
                                txtID.Text = currentResult2DTimeSeries.Name;
                                setTxtID();
                                break;
                            case "Frequency":
                                txtFrequency.Text = currentResult2DTimeSeries.Frequency.ToString(CultureInfo.CurrentCulture);
                                setTxtFrequency();
                                break;
                            case "FilePath":
                                txtFileName.Text = currentResult2DTimeSeries.FilePath;
                                setFileName(txtFileName.Text);
                                break;
                            case "Period":
                                cboPeriod.SelectedIndex = (int)currentResult2DTimeSeries.Period;
                                cboPeriod_SelectedIndexChanged(null, null);
                                break;
                            case "StartTime":
                                dateTimeStart.Value = currentResult2DTimeSeries.StartTime;
                                dateTimeStart_Leave(null, null);
                                break;
                            case "EndTime":
                                dateTimeEnd.Value = currentResult2DTimeSeries.EndTime;
                                dateTimeEnd_Leave(null, null);
                                break;
                            case "ItemTypes":
                                setItems(currentResult2DTimeSeries.ItemTypes);
                                break;
                            case "LocationList":
                                OnLocationDataChanged(instanceInfo.Details.AffectedInstanceInfo);
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Reloads the detail panel from the first selected full row, else from the current row.
        /// </summary>
        private void focusDgvSelectRow(DataGridView dgv)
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
            // A full-row selection wins over the current cell's row when both exist.
            int row = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Index : dgv.CurrentRow.Index;
            dgvSelectRow(row);
        }

        /// <summary>
        /// Handles Ctrl+C and Ctrl+V on the main grid. Modifiers must be exactly Control, so
        /// combinations with Shift or Alt fall through. Any exception from copy or paste is shown
        /// in a message box and not passed on.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            CopyToClipboard();
                            break;
                        case Keys.V:
                            // Everything that could react to pasted cells is detached, so the
                            // values reach the records only through the explicit
                            // updateRecordByCellValue calls inside the paste.
                            EnableDataChangedEvent(false);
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
                                EnableDataChangedEvent(true);
                            }
                            // The panel is reloaded after the handlers are back, so it shows the
                            // pasted values of the selected row.
                            focusDgvSelectRow(dgv);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to a resource prefix.
                MessageBox.Show(Resources.EditorDbGrid_Copy_paste_operation_failed + ex.Message, Resources.EditorDbGrid_Copy_Paste, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies the selected cells as text. With nothing selected it shows a warning instead.
        /// </summary>
        private void CopyToClipboard()
        {
            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Resources.EditorDbGrid_There_is_no_content_selected_for_copy,
                    Resources.EditorDbGrid_Paste, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // GetClipboardContent returns null when there is nothing copyable, and then the
            // clipboard is left alone.
            DataObject dataObj = dgv.GetClipboardContent();
            if (dataObj != null)
            {
                // Mono copies the hidden columns inside the selection too, which paste steps over.
                dataObj = new DataObject(dgv.CopiedText(dataObj));

                // false means the data is not kept on the clipboard after the program exits;
                // setting is retried up to 5 times, 100 ms apart, if the clipboard is busy.
                Clipboard.SetDataObject(dataObj, false, 5, 100);
            }
        }

        /// <summary>
        /// Pastes tab-separated clipboard text into the grid, one line per row and one field per
        /// visible column, starting at the top-left selected cell. Records are added when the paste
        /// runs past the last row, and cells that are refused are counted and reported at the end.
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Resources.EditorDbGrid_Please_select_a_start_cell_to_paste_from,
                    Resources.EditorDbGrid_Paste, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var failedpasteCells = new List<PasteFailureInfo>();

            // The start cell is the topmost selected row combined with the leftmost selected
            // column in display order; see GetStartCell.
            DataGridViewCell startCell = GetStartCell(dgv);
            if (startCell == null)
            {
                return;
            }

            // iRow moves down one row per clipboard line; iCol starts again from the start column
            // on each line.
            int iRow = startCell.RowIndex;

            // The whole paste runs in one undo transaction, so one undo reverts every pasted cell
            // and every added record.
            using (var transaction = _floodingManager.UndoManager.CreateTransaction(null))
            {
                // Lines and fields are numbered from 0; see ClipBoardValues.
                var clipboardValues = ClipBoardValues(Clipboard.GetText());
                foreach (int r in clipboardValues.Keys)
                {
                    var iCol = startCell.ColumnIndex;
                    // When the paste reaches the row after the last one, a record is appended;
                    // each further line appends one more.
                    if (iRow == dgv.RowCount)
                    {
                        addOneRecord();
                    }

                    foreach (int c in clipboardValues[r].Keys)
                    {
                        if (iCol >= 0 && iCol < dgv.Columns.Count)
                        {
                            var clipboardValue = clipboardValues[r][c];
                            // Cells holding non-string values, such as DateTime or int, read as
                            // null here, so they are compared as different and rewritten.
                            var cellValue = dgv[iCol, iRow].Value as string;
                            if (cellValue != clipboardValue)
                            {
                                // The hidden guid cell is never written, even if a paste lands on
                                // it.
                                if (iCol != dgv.Columns["TSGuidColumn"].Index)
                                {
                                    if (iCol == dgv.Columns["TSIdColumn"].Index)
                                    {
                                        // The pasted id is checked against every row, so an id
                                        // that repeats within the same paste is refused once the
                                        // first copy is in.
                                        if (isUniqueIdEx(clipboardValue))
                                        {
                                            // Only a cell that was actually written goes on to
                                            // update its record.
                                            if (PasteSetCellValue(dgv, iRow, iCol, clipboardValue))
                                            {
                                                updateRecordByCellValue(dgv, iRow, iCol);
                                            }
                                        }
                                        else
                                        {
                                            // A duplicate id is recorded with the target row's
                                            // current id, the column header, the pasted text and
                                            // the reason.
                                            failedpasteCells.Add(new PasteFailureInfo(dgv["TSIdColumn", iRow].Value as string, dgv.Columns[iCol].HeaderText, clipboardValue, Resources.NOT_UNIQUE_ID));
                                        }
                                    }
                                    else
                                    {
                                        if (PasteSetCellValue(dgv, iRow, iCol, clipboardValue))
                                        {
                                            updateRecordByCellValue(dgv, iRow, iCol);
                                        }
                                        else
                                        {
                                            failedpasteCells.Add(new PasteFailureInfo(dgv["TSIdColumn", iRow].Value as string, dgv.Columns[iCol].HeaderText, clipboardValue, Resources.EditorDbGrid_PasteClipboardValue_Error));
                                        }
                                    }
                                }
                            }
                        }

                        // Paste moves to the next visible, non-frozen column by display order, so
                        // hidden columns such as the guid are stepped over. When there is no next
                        // column, the rest of the line is dropped.
                        DataGridViewColumn dgvColumn = dgv.Columns.NextVisibleColumn(dgv.Columns[iCol]);
                        if (dgvColumn == null)
                        {
                            break;
                        }
                        iCol = dgvColumn.Index;
                    }
                    // Rows advance even when some cells in the line failed.
                    iRow++;
                }
                // One end notification for the current list marks the end of the pasted changes.
                if (_domain2DType == Domain2DTypeHelper.Flexible)
                {
                    _fmTimeSeriesList.PushTransactionEndNotification("Transaction");
                }
                else
                {
                    _timeSeriesList.PushTransactionEndNotification("Transaction");
                }
            }

            // Only the number of failures appears in the message.
            if (failedpasteCells.Count > 0)
            {
                MessageBox.Show(this, string.Format(Resources.EditorDbGrid_PasteClipboardValue_Error, failedpasteCells.Count),
                         Resources.EditorDbGrid_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes one pasted string into a cell if the column accepts it and returns whether the
        /// cell counts as accepted. Any exception is turned into false.
        /// </summary>
        public static bool PasteSetCellValue(DataGridView dgv, int row, int col, string myValue)
        {
            try
            {
                // Null and button columns return true without writing anything, so the caller
                // still updates the record from the unchanged cell.
                if (myValue == null)
                {
                    return true;
                }

                if (dgv.Columns[col] is DataGridViewButtonColumn)
                {
                    return true;
                }
                // Combo cells accept only a caption found in the list stored in the cell's Tag by
                // fillCellItems; a caption typed differently, even only in case, is refused.
                if (dgv.Columns[col] is DataGridViewComboBoxColumn)
                {
                    if (dgv[col, row].Tag != null && dgv[col, row].Tag is SortedList<int, string> &&
                       (dgv[col, row].Tag as SortedList<int, string>).ContainsValue(myValue))
                    {
                        dgv[col, row].Value = myValue;
                        return true;
                    }
                    return false;
                }
                // Date cells get the DateTime parsed with the current culture; text that does not
                // parse is refused.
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
                // Text columns accept any string apart from the frequency column, which takes only
                // integer text; the value is stored as text, not as a number.
                if (dgv.Columns[col] is DataGridViewTextBoxColumn)
                {
                    // A non-integer frequency is refused.
                    if (col == dgv.Columns["TSFrequencyColumn"].Index)
                    {
                        int iValue;
                        if (!int.TryParse(myValue, out iValue))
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
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the cell to start a paste from: the smallest selected row index and the selected
        /// column with the lowest DisplayIndex, taken separately. For example, with cells selected
        /// at (row 3, display 2) and (row 1, display 4), the start is row 1 in the column shown
        /// second. That cell need not be selected itself.
        /// </summary>
        public static DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
            {
                return null;
            }

            // The search starts from the last row and column, so any selected cell lowers them.
            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;
            int colDisplayIndex = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                {
                    rowIndex = dgvCell.RowIndex;
                }
                // With <=, a later selected cell in a column with the same display index replaces
                // the earlier one.
                if (dgView.Columns[dgvCell.ColumnIndex].DisplayIndex <= colDisplayIndex)
                {
                    colDisplayIndex = dgView.Columns[dgvCell.ColumnIndex].DisplayIndex;
                    colIndex = dgvCell.ColumnIndex;
                }
            }
            return dgView[colIndex, rowIndex];
        }

        /// <summary>
        /// Parses clipboard text into line number, then field number, then text, both numbered from
        /// 0. For example, "a\tb\r\nc\r\n" gives {0: {0: "a", 1: "b"}, 1: {0: "c"}}.
        /// </summary>
        public static Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            var copyValues = new Dictionary<int, Dictionary<int, string>>();

            // Lines are split on "\r\n" or on the bare "\n" of Mono's grid copy and of text copied
            // from other programs under Linux.
            var lines = new List<string>(clipboardValue.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));

            // A copy normally ends with a line break, which leaves one empty last line; it is
            // dropped so no empty row is pasted. For empty text the only line is dropped and the
            // result is empty.
            if (lines.Count > 0)
            {
                var lastLine = lines[lines.Count - 1];
                if (string.IsNullOrEmpty(lastLine))
                {
                    lines.RemoveAt(lines.Count - 1);
                }
            }

            // Interior empty lines are kept as a single empty field, which pastes an empty string
            // into the start column of that row.
            for (int j = 0; j <= lines.Count - 1; j++)
            {
                copyValues[j] = new Dictionary<int, string>();

                // Fields are split on tabs only, so a field containing a tab cannot be pasted as
                // one value.
                var values = lines[j].Split('\t');
                if (values.Length == 0)
                {
                    copyValues[j][0] = string.Empty;
                    continue;
                }

                for (int k = 0; k <= values.Length - 1; k++)
                {
                    copyValues[j][k] = values[k];
                }
            }

            return copyValues;
        }
    }
}
