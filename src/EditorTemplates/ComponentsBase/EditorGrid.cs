/*
 * Shows the rows of an IEditorDataProvider in a virtual-mode DataGridView, with a toolbar to add,
 * delete and move rows. Setting DataProvider links the provider back to the grid and forwards its
 * raw-data changes as GridDataChanged. OnLoad then builds one column per field and sets the row
 * count. Cell values are read from the provider in CellValueNeeded and written back in
 * CellValuePushed, and typed or pasted text goes through the provider's UITextValueValidating
 * before it is stored. The current row index and the ids of the selected rows are kept in fields,
 * so RefreshGridOnRowChange and UpdateGridSelection can restore them after the provider's rows
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.EditorTemplates.Forms;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.Interface.DataModule;
using FieldInfo = LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes.FieldInfo;


namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    /// <summary>
    /// If DataProvider is still null when the control loads, no columns are built and bLoaded stays
    /// false, so later refresh and selection calls return early.
    /// </summary>
    public class EditorGrid : UserControl, IEditorGrid
    {
        #region Events

        /// <summary>
        /// Raised by RestoreData after the stored selection is dropped and the grid is refreshed.
        /// </summary>
        public event EventHandler RestoreViewData;
        public event EventHandler ClearViewData;
        /// <summary>
        /// With an empty provider, each refresh raises this with true; it is raised with false only
        /// when the grid goes from empty to filled.
        /// </summary>
        public event EventHandler<DataEventArgs<bool>> GridEmpty;
        /// <summary>
        /// Carries the indices of the selected rows in grid order, collected by
        /// dataGridView_SelectionChanged.
        /// </summary>
        public event EventHandler<DataEventArgs<List<int>>> GridSelectionChanged;
        /// <summary>
        /// Raised when the current cell moves to another row, and once after every refresh, even if
        /// the row stays the same.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> GridCurrentRowChanged;
        /// <summary>
        /// Raised only by UpdateGridCurrentRow, and only when its bforceRefreshUpParts argument is
        /// true.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> GridCurrentRowDataRefresh;
        /// <summary>
        /// Relays the provider's InMemRawDataChanged, passing on the provider's sender and
        /// arguments.
        /// </summary>
        public event EventHandler<FloodingDataChangedEventArgs> GridDataChanged;

        #endregion

        #region Public Properties

        /// <summary> Set Visible for toolstrip </summary>
        [Browsable(true), Category("Extension")]
        public bool TooBarVisible { set { toolStrip.Visible = value; } }

        public ToolTip ToolTip { get { return toolTip; } }

        public IEditorDataProvider DataProvider
        {
            get { return _dataProvider; }
            // The provider gets a back reference to this grid and has its change event hooked up;
            // a null value is stored without either step.
            set
            {
                _dataProvider = value;
                if (_dataProvider != null)
                {
                    _dataProvider.EditorGrid = this;
                    _dataProvider.InMemRawDataChanged += OnRawDataChanged;
                }
            }
        }
        private void OnRawDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (GridDataChanged != null) GridDataChanged(sender, e);
        }

        /// <summary>
        /// Falls back to the last known row when the grid has no current cell, for example before
        /// the first row is made current.
        /// </summary>
        public int CurrentRowIndex { get { return dataGridView.CurrentRow == null ? _currentRowIndex : dataGridView.CurrentRow.Index; } }

        #endregion

        #region Constructors

        public EditorGrid()
        {
            InitializeComponent();
            dataGridView.MakeClickedRowCurrent();
            // Balloon tooltip that appears at once and hides after 5000 ms; IsCellTextRefused
            // shows it and CellEndEdit clears it.
            _errorTooltip = new ToolTip { InitialDelay = 0, AutoPopDelay = 5000, ReshowDelay = 0, IsBalloon = true, ToolTipTitle = "Error", ToolTipIcon = ToolTipIcon.Error };
            _selectedMuids = new List<string>();
        }

        #endregion

        #region Private Members

        private ToolTip _errorTooltip;
        private IEditorDataProvider _dataProvider;
        /// <summary>
        /// Last row reported as current. It can become -1 when the provider empties, and
        /// RefreshGridOnRowChange turns it back into 0 once rows return.
        /// </summary>
        private int _currentRowIndex;
        /// <summary>
        /// Ids rather than indices, so the selection can be found again after rows are moved, added
        /// or removed.
        /// </summary>
        private List<string> _selectedMuids;
        protected bool bGridEmpty;
        /// <summary>
        /// Cell text when the edit began, read as a string; a value that is not a string gives
        /// null.
        /// </summary>
        private object _cellOriginalValue;
        /// <summary>
        /// Set once the columns are built; refresh and selection calls do nothing until then.
        /// </summary>
        private bool bLoaded;

        #endregion

        #region UI Events

        /// <summary>
        /// The bLoaded guard means a second OnLoad does not rebuild the columns.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!bLoaded)
            {
                if (DataProvider == null)
                {
                    // Without a provider the grid stays empty and bLoaded stays false.
                    dataGridView.RowCount = 0;
                    base.OnLoad(e);
                    return;
                }

                InitGridView();
                // In virtual mode the row count alone creates the rows; their values come from
                // CellValueNeeded.
                dataGridView.RowCount = DataProvider.Count;
                if (DataProvider.Count > 0)
                {
                    _currentRowIndex = 0;
                }
                dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                bLoaded = true;
            }
            base.OnLoad(e);
        }

        private void InitGridView()
        {
            dataGridView.AutoGenerateColumns = false;
            // With DoubleBuffered set to true, the events painting of this cell degenerates.
            Type dgvType = dataGridView.GetType();
            // DoubleBuffered is a protected property of Control, so it is reached through
            // reflection with the NonPublic flag.
            PropertyInfo pi = dgvType.GetProperty(
                "DoubleBuffered",
                BindingFlags.Instance |
                BindingFlags.NonPublic);
            pi.SetValue(dataGridView, true, null);

            ResetGridColumns();
        }

        private void ResetGridColumns()
        {
            // Rows are cleared before the columns, so no rows remain when the column set changes.
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();

            foreach (FieldInfo fieldInfo in DataProvider.FieldInfos.Values)
            {
                AddGridColumn(fieldInfo);
            }

            // The first column is sized to its content; AutoResizeColumn with only an index
            // measures all cells of that column.
            dataGridView.AutoResizeColumn(0);
        }

        private void AddGridColumn(FieldInfo fieldInfo)
        {
            // Exclusive fields get no column, so column indices do not follow the order of
            // FieldInfos; every handler finds the field through DataPropertyName instead.
            if (fieldInfo.IsExclusiveField) return;

            DataGridViewColumn col;

            var readOnly = fieldInfo.IsReadOnly;
            if (fieldInfo.IsDomain)
            {
                // Mono's combo cells map no DisplayMember to a ValueMember, so the cells hold the
                // domain names, and CellValueNeeded and CellValuePushed turn them into values.
                var comboCol = new DataGridViewComboBoxColumn { FlatStyle = FlatStyle.Flat, DataSource = DataProvider.GetDomainFieldStrings(fieldInfo.Field).ConvertAll(choice => choice.Name) };

                // A read-only domain column is drawn without its drop-down button.
                if (readOnly == true)
                    comboCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                col = comboCol;
            }
            else
            {
                if (fieldInfo.IsDynamicDropDown)
                {
                    // The choices are not known here; CellBeginEdit fills each cell's list from
                    // DynDropDownList when an edit starts.
                    col = new DataGridViewComboBoxColumn { FlatStyle = FlatStyle.Flat, CellTemplate = new DynamicComboBoxCell() };
                }
                else
                {
                    if (fieldInfo.DataType == typeof(DateTime))
                    {
                        col = new DataGridViewDatetimeColumn();
                    }
                    else
                    {
                        // Setting ValueType makes the grid parse typed text into the field's type;
                        // text that does not parse ends in dataGridView_DataError.
                        col = new DataGridViewTextBoxColumn { CellTemplate = { ValueType = fieldInfo.DataType } };
                    }
                }
            }

            // The column is added before its name and style are set.
            dataGridView.Columns.Add(col);
            col.Name = fieldInfo.Field;
            // DataPropertyName is the key that the value, edit and paste handlers use to look up
            // the field.
            col.DataPropertyName = fieldInfo.Field;
            string unitString = fieldInfo.UserUnitDescription;
            // For example, header "Depth" with unit text "[m]" gives "Depth [m]"; an empty unit
            // leaves just "Depth".
            col.HeaderText = string.IsNullOrEmpty(unitString) ? string.Format("{0}", fieldInfo.Header) : string.Format("{0} {1}", fieldInfo.Header, unitString);
            col.ToolTipText = string.Format("{0}", fieldInfo.Field);
            // Programmatic sort mode stops a header click from sorting, so grid row i stays
            // provider row i.
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            col.ReadOnly = readOnly;
            if (col.ReadOnly == true)
                col.DefaultCellStyle.ForeColor = SystemColors.ControlDark;
            // The Name column is frozen so it stays visible while the other columns scroll
            // sideways.
            if (col.DataPropertyName == "Name")
                col.Frozen = true;
            // Every column except domain columns is right-aligned.
            if (false == fieldInfo.IsDomain)
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Clears the stored ids first, so the refresh reselects no rows, and then tells listeners
        /// through RestoreViewData.
        /// </summary>
        private void RestoreData()
        {
            _selectedMuids.Clear();
            RefreshGridOnRowChange();
            //
            if (RestoreViewData != null) RestoreViewData(this, new EventArgs());
        }

        void IEditorGrid.RefreshGrid()
        {
            RefreshGridOnRowChange();
        }

        /// <summary>
        /// Brings the grid back in line with the provider after its rows change: row count, current
        /// row, selection, column widths and empty state.
        /// </summary>
        private void RefreshGridOnRowChange(bool resizeColumn = true)
        {
            // Before OnLoad the grid has no columns, and Mono refuses rows then; OnLoad sets them.
            if (false == bLoaded)
                return;
            // The handlers are detached so that changing the row count does not overwrite
            // _selectedMuids or _currentRowIndex through grid events.
            dataGridView.SelectionChanged -= dataGridView_SelectionChanged;
            dataGridView.CurrentCellChanged -= dataGridView_CurrentCellChanged;
            if (dataGridView.IsCurrentCellInEditMode)
            {
                // A pending edit is discarded before the rows are rebuilt.
                dataGridView.CancelEdit();
            }
            
            // For example, 50 grid rows against 25 provider rows gives 25 excess rows, which is
            // more than 20, so the count is reset to 0 and then set to 25; with 30 grid rows, the
            // 5 excess rows are trimmed by setting the count directly.
            int excessRows = dataGridView.RowCount - DataProvider.Count;
            if (excessRows > 20)
            {
                dataGridView.RowCount = 0;
                dataGridView.RowCount = DataProvider.Count;
            }
            else
            {
                dataGridView.RowCount = DataProvider.Count;
            }

            dataGridView.CurrentCellChanged += dataGridView_CurrentCellChanged;
            dataGridView.SelectionChanged += dataGridView_SelectionChanged;

            // The index is clamped to the last row: with 3 rows an index of 5 becomes 2, and with
            // 0 rows it becomes -1, which is then left unused.
            if (_currentRowIndex >= DataProvider.Count)
            {
                _currentRowIndex = DataProvider.Count - 1;
            }
            if (DataProvider.Count > 0)
            {
                if (_currentRowIndex == -1)
                    _currentRowIndex = 0;
                // False here, because GridCurrentRowChanged is raised just below instead of
                // GridCurrentRowDataRefresh.
                UpdateGridCurrentRow(_currentRowIndex, false);
            }

            if (GridCurrentRowChanged != null)
            {
                GridCurrentRowChanged(this, new DataEventArgs<int>(CurrentRowIndex));
            }

            if (resizeColumn)
            {
                try
                {
                    dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }
                catch (Exception )
                {
                    // Ignored: resizing may fail on items whose underlying objects are already disposed.
                }
            }
            // The repaint makes the visible cells ask for their values again through
            // CellValueNeeded.
            dataGridView.Refresh();

            // The stored ids are mapped to their new row indices and those rows are selected
            // again.
            UpdateSelectionInternals();

            if (DataProvider.Count == 0)
            {
                bGridEmpty = true;
                //
                if (GridEmpty != null)
                {
                    GridEmpty(this, new DataEventArgs<bool>(true));
                }
                // With no rows there is nothing to delete; the button is enabled again on the move
                // out of the empty state.
                tsBtnDelete.Enabled = false;
            }
            else
            {
                if (bGridEmpty)
                {
                    bGridEmpty = false;
                    //
                    if (GridEmpty != null)
                    {
                        GridEmpty(this, new DataEventArgs<bool>(false));
                    }
                    tsBtnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Ids the provider reports with a negative index are skipped. SelectionChanged is detached
        /// so that ClearSelection does not empty _selectedMuids in dataGridView_SelectionChanged.
        /// </summary>
        private void UpdateSelectionInternals()
        {
            List<int> indices = DataProvider.GetIndicesOf(_selectedMuids);
            dataGridView.SelectionChanged -= dataGridView_SelectionChanged;

            dataGridView.ClearSelection();

            if (indices != null)
            {
                for (int i = 0; i < indices.Count; ++i)
                {
                    int index = indices[i];
                    if (index >= 0)
                        dataGridView.Rows[indices[i]].Selected = true;
                }
            }

            dataGridView.SelectionChanged += dataGridView_SelectionChanged;
        }

        /// <summary>
        /// Makes the first visible cell of the given row current. An index of -1, or a grid with no
        /// visible column, leaves the current cell as it is.
        /// </summary>
        public void UpdateGridCurrentRow(int index, bool bforceRefreshUpParts = true)
        {
            dataGridView.SelectionChanged -= new EventHandler(dataGridView_SelectionChanged);

            int iVisibleColumn = GetFirstVisibleColumn();

            if (iVisibleColumn != -1)
            {
                if (index != -1)
                {
                    // Setting CurrentCell raises CurrentCellChanged, which is still attached, so
                    // _currentRowIndex and GridCurrentRowChanged follow; the selection change it
                    // causes is not handled, because SelectionChanged is detached above.
                    if (dataGridView.CurrentCellAddress.Y != index)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[index].Cells[iVisibleColumn];
                    } // else, no need to refresh since it's already updated
                }
            }

            dataGridView.SelectionChanged += new EventHandler(dataGridView_SelectionChanged);

            if (bforceRefreshUpParts)
            {
                if (GridCurrentRowDataRefresh != null)
                {
                    GridCurrentRowDataRefresh(this, new DataEventArgs<int>(index));
                }
            }
        }

        /// <summary>
        /// Searches by collection index, not by display order, and returns -1 when every column is
        /// hidden.
        /// </summary>
        private int GetFirstVisibleColumn()
        {
            for (int i = 0; i < dataGridView.Columns.Count; ++i)
            {
                if (dataGridView.Columns[i].Visible)
                    return i;
            }
            return -1;
        }

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            Point point = dataGridView.CurrentCellAddress;
            // Y is -1 when there is no current cell; the last row is kept then. A move to another
            // column of the same row raises nothing.
            if (point.Y != -1 && dataGridView.CurrentCellAddress.Y != _currentRowIndex)
            {
                _currentRowIndex = dataGridView.CurrentCellAddress.Y;
                //
                if (GridCurrentRowChanged != null)
                {
                    GridCurrentRowChanged(this, new DataEventArgs<int>(_currentRowIndex));
                }
            }
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            int iSelectedRowCount = dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            // No selected rows and no stored ids means nothing changed, so no event is raised; if
            // ids were stored, they are cleared and an empty list is reported.
            if (iSelectedRowCount == 0)
            {
                if (_selectedMuids.Count == 0)
                    return;
            }

            _selectedMuids.Clear();

            var indices = new List<int>();
            int row = dataGridView.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            while (row != -1)
            {
                indices.Add(row);
                // Stored as ids so that UpdateSelectionInternals can reselect the same rows after
                // they move.
                _selectedMuids.Add(DataProvider.GetId(row));
                row = dataGridView.Rows.GetNextRow(row, DataGridViewElementStates.Selected);
            }
            //
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, new DataEventArgs<List<int>>(indices));
            }
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (false == dataGridView.IsCurrentCellEdited()) return;
            // Unchanged text skips validation: if the cell held "12" at begin edit and still holds
            // "12", nothing is checked.
            if (Equals(_cellOriginalValue, e.FormattedValue)) return;

            // Cancelling keeps the cell in edit mode until the text is accepted or the edit is
            // dropped.
            e.Cancel = IsCellTextRefused(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Checks the text typed in the cell; a refused text gets its message on the cell.
        /// </summary>
        private bool IsCellTextRefused(int columnIndex, int rowIndex)
        {
            string message;
            var sPropertyName = dataGridView.Columns[columnIndex].DataPropertyName;
            // The typed text: Mono hands CellValidating the parsed value instead.
            var sValue = (string)dataGridView[columnIndex, rowIndex].EditedFormattedValue;
          
            var muid = DataProvider.GetId(CurrentRowIndex);
            // The provider returns false together with a message for text it refuses.
            if (false == _dataProvider.UITextValueValidating(muid, sPropertyName, sValue, out message))
            {
                var cell = dataGridView[columnIndex, rowIndex];
                cell.ErrorText = message;
                // The original padding is stored in Tag only once, so repeated refusals keep the
                // real original; CellEndEdit restores it.
                if (cell.Tag == null)
                {
                    cell.Tag = cell.Style.Padding;
                    // The 18 pixels of right padding leave room for the error icon that
                    // dataGridView_CellPainting moves 18 pixels to the right.
                    cell.Style.Padding = new Padding(0, 0, 18, 0);
                }
                _errorTooltip.Active = true;
                // Shown on the editing control because the cell stays in edit mode while the
                // text is refused.
                _errorTooltip.SetToolTip(dataGridView.EditingControl, cell.ErrorText);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hooks up validation for the length of this edit; CellEndEdit unhooks it.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono starts an edit on Ctrl+C and Ctrl+V; the grid copies and pastes instead.
            if (ModifierKeys == Keys.Control)
            {
                e.Cancel = true;
                return;
            }

            _cellOriginalValue = dataGridView.CurrentCell.Value as string;
            dataGridView.CellValidating += dataGridView_CellValidating;

            var fieldName = dataGridView.Columns[e.ColumnIndex].DataPropertyName;

            var fieldInfo = _dataProvider.FieldInfos[fieldName];
            if (fieldInfo.IsDynamicDropDown)
            {
                var comboBoxCell = (DataGridViewComboBoxCell)dataGridView[e.ColumnIndex, e.RowIndex];
                // The list is fetched again for each edit, from the provider's delegate, keyed by
                // field name.
                comboBoxCell.DataSource = _dataProvider.DynDropDownList.Invoke(fieldName);
            }

        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the text that the next edit is compared against.
            _cellOriginalValue = string.Empty;
            dataGridView.CellValidating -= dataGridView_CellValidating;
            if (DataProvider.Count == 0)
            {
                return;
            }
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            var cell = dataGridView[e.ColumnIndex, e.RowIndex];
            // An error text here was set by IsCellTextRefused, which also saved the padding in
            // Tag, so both are restored together and the error tooltip is cleared.
            if (cell.ErrorText != string.Empty)
            {
                cell.ErrorText = string.Empty;
                cell.Style.Padding = (Padding)cell.Tag;
                cell.Tag = null;
                _errorTooltip.RemoveAll();
                _errorTooltip.Active = false;
            }
        }

        /// <summary>
        /// Supplies each cell's value from the provider's DataRow; a missing row leaves the cell
        /// without a value.
        /// </summary>
        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = DataProvider.GetDataRow(e.RowIndex);
            if (row == null)
                return;

            var name = dataGridView.Columns[e.ColumnIndex].DataPropertyName;
            // Domain fields are stored as int and shown by name: a stored 2 is shown as whatever
            // name the provider gives for 2.
            e.Value = DataProvider.FieldInfos[name].IsDomain ? DataProvider.GetDomainNameFromValue(name, (int)row[name]) : row[name];

            string muid = (string)row["id"];
            var validationErrors = DataProvider.ValidationErrors;

            // The provider can lock a single cell even in a column that is not read-only.
            var readonly_ = DataProvider.CellReadOnly(e.RowIndex, name);

            Dictionary<string, string> rowErrors;
            var cell = dataGridView[e.ColumnIndex, e.RowIndex];
            cell.ReadOnly = readonly_;
            // A list without validation still gets its read-only cells.
            if (validationErrors != null && validationErrors.TryGetValue(muid, out rowErrors) && rowErrors.ContainsKey(name))
            {
                // A validation error takes precedence over the read-only gray, and its message
                // becomes the cell tooltip.
                cell.Style.BackColor = Color.Red;
                cell.ToolTipText = rowErrors[name];
            }
            else
            {
                // Read-only cells are shown in dark gray. Color.Empty falls back to the row or
                // alternating style. Mono's rows share one style object, so each cell gets its own.
                var backColor = readonly_ ? Color.DarkGray : Color.Empty;
                if (cell.Style.BackColor != backColor)
                    cell.Style = new DataGridViewCellStyle(cell.Style) { BackColor = backColor };
                cell.ToolTipText = null;
            }
        }

        /// <summary>
        /// Writes an edited cell value back to the provider row with the same index.
        /// </summary>
        void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = DataProvider.GetDataRow(e.RowIndex);
            if (row == null)
                return;

            var name = dataGridView.Columns[e.ColumnIndex].DataPropertyName;
            // The earlier value is read before the write and passed on to PropertyUpdate.
            object oldValue = row[name];

            // Domain cells hold names (see AddGridColumn); the provider turns a name into its value.
            if (DataProvider.FieldInfos[name].IsDomain)
                DataProvider.SetRowTextValue(row["Id"] as string, name, (string)e.Value);
            else
                PropertyUpdate(row["Id"] as string, name, e.Value, oldValue as string);
        }

        /// <summary>
        /// Stores the new value through the provider's SetRowValue, using the row id and field
        /// name.
        /// </summary>
        public void PropertyUpdate(string muid, string field, object newValue, string oldValue)
        {
            DataProvider.SetRowValue(muid, field, newValue);
        }

        /// <summary>
        /// Custom painting applies only to cells with error text while the current cell holds
        /// uncommitted changes; other cells paint normally.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (false == dataGridView.IsCurrentCellDirty || string.IsNullOrEmpty(e.ErrorText))
                return;

            dataGridView.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.DisplayedCells);

            // Everything except the error icon is drawn in place, then only the icon is drawn 18
            // pixels to the right, in the padding added by IsCellTextRefused.
            e.Paint(e.ClipBounds,
                DataGridViewPaintParts.All
                & ~DataGridViewPaintParts.ErrorIcon);

            // The container confines the translation to the icon; EndContainer restores the
            // earlier transform.
            GraphicsContainer container = e.Graphics.BeginContainer();

            e.Graphics.TranslateTransform(18, 0);
            e.Paint(this.ClientRectangle, DataGridViewPaintParts.ErrorIcon);

            e.Graphics.EndContainer(container);
            // Handled stops the grid from painting the cell a second time over this drawing.
            e.Handled = true;
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Sets the empty flag and raises GridEmpty each time, even if the flag was already set to
        /// that value.
        /// </summary>
        public void OnGridEmpty(bool bEmpty)
        {
            bGridEmpty = bEmpty;
            //
            if (GridEmpty != null)
            {
                GridEmpty(this, new DataEventArgs<bool>(bEmpty));
            }
        }

        #endregion

        #region ISelectableUserControl Members

        /// <summary>
        /// Replaces the stored selection with the given ids. With bUpdateCurrentRow set, the first
        /// id's row becomes current; with no ids, the current row stays as it is.
        /// </summary>
        public void UpdateGridSelection(List<string> muids, bool bUpdateCurrentRow = true)
        {
            if (false == bLoaded)
            {
                return;
            }
            _selectedMuids.Clear();

            int rowIndex = CurrentRowIndex;
            if (muids != null && muids.Count > 0)
            {
                foreach (var muid in muids)
                {
                    _selectedMuids.Add(muid);
                }
                // If the first id is unknown and GetIndexOf returns -1, UpdateGridCurrentRow
                // leaves the current cell where it is.
                rowIndex = DataProvider.GetIndexOf(muids[0]);
            }

            if (bUpdateCurrentRow)
            {
                UpdateGridCurrentRow(rowIndex, false);
            }
            UpdateSelectionInternals();
        }

        #endregion

        #region Special Key Event

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from delete, copy or paste is shown here, so a failed key action
            // does not leave the grid.
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // Delete removes the current row, not the selected cells.
                    tsBtnDelete_Click(this, null);
                }
                else if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            //copy,
                            CopyToClipboard();
                            break;
                        case Keys.V:
                            //paste,
                            PasteClipboardValue();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nothing is copied without selected cells; the copy leaves out header text, as set in
        /// InitializeComponent.
        /// </summary>
        private void CopyToClipboard()
        {
            if (dataGridView.SelectedCells.Count == 0)
                return;

            DataObject d = dataGridView.GetClipboardContent();
            if (d != null)
                Clipboard.SetDataObject(d, false, 5, 100);
        }

        /// <summary>
        /// Parses the content of the cell dataobject from the clipboard and copy the contents to the grid
        /// </summary>
        private void PasteClipboardValue()
        {
            if (dataGridView.SelectedCells.Count == 0)
            {
                return;
            }
            // find a valid cell - we are going to start from top-left of selection.
            var oStartCell = GetStartCell(dataGridView);
            if (oStartCell == null)
                return;

            // parse values from clipboard
            //
            var pasteFailureInfo = new List<PasteFailureInfo>();
            Dictionary<int, Dictionary<int, string>> oClipBoardValues = ClipBoardValues(Clipboard.GetText());
            int rowIndex = oStartCell.RowIndex;
            // Every write of the paste happens in one transaction of the provider's undo-redo
            // manager, which ends when the using block is left.
            using (DataProvider.UndoRedoManager.CreateTransaction())
            {
                foreach (int iRowIndex in oClipBoardValues.Keys)
                {
                    int columnIndex = oStartCell.ColumnIndex;
                    // A clipboard row past the last grid row adds a new row. For example, with 10
                    // rows and a paste of three lines starting at row 9, row 9 is overwritten and
                    // rows 10 and 11 are added.
                    if (rowIndex == DataProvider.Count)
                    {
                        // add a new row
                        string newId = null;
                        DataProvider.AddRow(ref newId);
                    }

                    // insert values into grid (we are only going to paste into cells that are not read-only)
                    string muid = DataProvider.GetId(rowIndex);
                    foreach (int iColumnIndex in oClipBoardValues[iRowIndex].Keys)
                    {
                        // Fetched for each cell: setting a value drops the cached rows.
                        DataRow row = DataProvider.GetDataRow(rowIndex);
                        string propertyName = dataGridView.Columns[columnIndex].DataPropertyName;
                        if (columnIndex < 0 || columnIndex >= dataGridView.Columns.Count)
                            continue;

                        string clipboardValue = oClipBoardValues[iRowIndex][iColumnIndex];
                        // The current value is compared as text, ignoring case; an equal clipboard
                        // value is skipped without a write.
                        string cellToPasteValue = row[propertyName].ToString();

                        // we make sure we are pasting insto a writable cell, if not we update
                        if (dataGridView.Columns[columnIndex].ReadOnly)
                        {
                            string header = DataProvider.FieldInfos[propertyName].Header;
                            // Cells in a read-only column are reported with the row id; values
                            // refused later are reported with the row Name.
                            pasteFailureInfo.Add(new PasteFailureInfo(muid, header, clipboardValue, Resources.EditorDbGrid_The_cell_to_paste_is_readonly));
                        }
                        else
                        {
                            if (DataProvider.FieldInfos[propertyName].IsDomain)
                            {
                                // Domain cells are compared by their shown name, because the
                                // clipboard holds names.
                                cellToPasteValue = DataProvider.GetDomainNameFromValue(propertyName, (int)row[propertyName]);
                            }
                            if (string.Compare(clipboardValue, cellToPasteValue, true, System.Globalization.CultureInfo.CurrentCulture) != 0)
                            {
                                // validate before setting the value :
                                string message = Resources.EditorDbGrid_The_cell_to_paste_is_readonly;
                                // Invalid values and cells their row locks are not written. Each one is
                                // collected with its message and shown in the report after the
                                // transaction closes.
                                if (!DataProvider.CellReadOnly(rowIndex, propertyName) && DataProvider.UITextValueValidating(muid, propertyName, clipboardValue, out message))
                                {
                                    DataProvider.SetRowTextValue(muid, propertyName, clipboardValue);
                                }
                                else
                                {
                                    object rowName = row["Name"];
                                    string headerName = DataProvider.FieldInfos[propertyName].Header;
                                    pasteFailureInfo.Add(new PasteFailureInfo((string)rowName, headerName, clipboardValue, message));
                                }
                            }
                        }
                        //  Can't paste into a set of cells that has no corresponding properties.
                        DataGridViewColumn endColumn = dataGridView.Columns.NextVisibleColumn(dataGridView.Columns[columnIndex]);
                        if (endColumn == null)
                            break;
                        columnIndex = endColumn.Index;
                    }
                    rowIndex += 1;
                }
                // Sent before the using block disposes the transaction.
                DataProvider.PushTransactionEndNotification("Paste");
            }
            // The user is asked whether to see the report only when at least one cell failed.
            if (pasteFailureInfo.Count > 0)
            {
                if (MessageBox.Show(this, string.Format(Resources.CELL_VALUE_FAILED_PASTED, pasteFailureInfo.Count), Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (PasteReportForm oReportForm = new PasteReportForm(pasteFailureInfo))
                        oReportForm.ShowDialog(this);
                }
            }

        }

        /// <summary>
        /// Finds the smallest row index and the leftmost display position among the selected cells.
        /// For example, selected cells at (row 3, display 2) and (row 5, display 1) give row 3 and
        /// the column shown at position 1.
        /// </summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
            {
                return null;
            }
            int iRow = dgView.Rows.Count - 1;
            int iCol = dgView.Columns.Count - 1;
            int iColIndex = dgView.Columns.Count - 1;
            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < iRow)
                    iRow = dgvCell.RowIndex;
                if (dgView.Columns[dgvCell.ColumnIndex].DisplayIndex <= iColIndex)
                {
                    iColIndex = dgView.Columns[dgvCell.ColumnIndex].DisplayIndex;
                    iCol = dgvCell.ColumnIndex;
                }
            }
            return dgView[iCol, iRow];
        }

        private Dictionary<int, Dictionary<int, string>> ClipBoardValues(string clipboardValue)
        {
            var oCBValue = new Dictionary<int, Dictionary<int, string>>();
            // Splits rows on "\r\n" or "\n" and cells on tab. For example, "a\tb\r\nc\td\r\n" gives
            // rows 0 and 1, each with cells 0 and 1. Text ending in a line break leaves an empty last
            // entry, and that entry is dropped.
            var oRows = new List<string>(clipboardValue.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            if (oRows.Count > 0)
            {
                string oLast = oRows[oRows.Count - 1];
                if (string.IsNullOrEmpty(oLast))
                {
                    oRows.RemoveAt(oRows.Count - 1);
                }
                for (int irow = 0; irow <= oRows.Count - 1; irow++)
                {
                    oCBValue[irow] = new Dictionary<int, string>();
                    // A line with no tab gives one cell holding the whole line, and an empty line
                    // gives one empty cell.
                    string[] oCells = oRows[irow].Split('\t');
                    if (oCells.Length == 0)
                    {
                        oCBValue[irow][0] = string.Empty;
                    }
                    else
                    {
                        for (int icol = 0; icol <= oCells.Length - 1; icol++)
                        {
                            oCBValue[irow][icol] = oCells[icol];
                        }
                    }
                }
            }
            return oCBValue;
        }

        #endregion

        #region Tool Strip Click

        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            string newId = null;
            // The id that AddRow hands back is not used here.
            DataProvider.AddRow(ref newId);
        }

        private void tsBtnDelete_Click(object sender, EventArgs e)
        {
            // Removes the row at _currentRowIndex through the provider, and only when the provider
            // returns a row for that index.
            DataRow row = DataProvider.GetDataRow(_currentRowIndex);
            if (row != null)
            {
                DataProvider.RemoveRow((string)row["Id"]);
            }
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Mono parses the typed text before it raises CellValidating, so a text that does not
            // parse ends here; it is refused with the same message.
            if (dataGridView.IsCurrentCellInEditMode && (e.Context & DataGridViewDataErrorContexts.Commit) != 0)
                IsCellTextRefused(e.ColumnIndex, e.RowIndex);
        }

        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            
        }

        private void tsBtnUp_Click(object sender, EventArgs e)
        {
            // The id is read before the move, so the selection follows the row to its new index.
            var moved = new List<string> { DataProvider.GetId(CurrentRowIndex) };
            DataProvider.MoveUp(CurrentRowIndex);
            // Selecting the moved row by id also makes it the current row.
            UpdateGridSelection(moved);
        }

        private void tsBtnDown_Click(object sender, EventArgs e)
        {
            var moved = new List<string> { DataProvider.GetId(CurrentRowIndex) };
            DataProvider.MoveDown(CurrentRowIndex);
            // As with moving up, the moved row is reselected and made current by its id.
            UpdateGridSelection(moved);
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton tsBtnAdd;
        private ToolStripButton tsBtnDelete;
        private ToolStripButton tsBtnUp;
        private ToolStripButton tsBtnDown;
        private DataGridView dataGridView;
        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the toolTip created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: VirtualMode makes the grid take its values from CellValueNeeded and
        /// CellValuePushed, and with AllowUserToAddRows off, new rows come only from the add button
        /// or from pasting past the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditorGrid));
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            this.toolStrip = new ToolStrip();
            this.tsBtnAdd = new ToolStripButton();
            this.tsBtnDelete = new ToolStripButton();
            this.tsBtnUp = new ToolStripButton();
            this.tsBtnDown = new ToolStripButton();
            this.dataGridView = new DataGridView();
            this.toolTip = new ToolTip(this.components);
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.tsBtnAdd,
            this.tsBtnDelete,
            this.tsBtnUp,
            this.tsBtnDown});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(398, 27);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsBtnAdd
            // 
            this.tsBtnAdd.AutoToolTip = false;
            this.tsBtnAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsBtnAdd.ImageTransparentColor = Color.Magenta;
            this.tsBtnAdd.Name = "tsBtnAdd";
            this.tsBtnAdd.Size = new Size(24, 24);
            this.tsBtnAdd.Text = "+";
            this.tsBtnAdd.Click += new EventHandler(this.tsBtnAdd_Click);
            // 
            // tsBtnDelete
            // 
            this.tsBtnDelete.AutoToolTip = false;
            this.tsBtnDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsBtnDelete.ImageTransparentColor = Color.Magenta;
            this.tsBtnDelete.Name = "tsBtnDelete";
            this.tsBtnDelete.Size = new Size(23, 24);
            this.tsBtnDelete.Text = "-";
            this.tsBtnDelete.Click += new EventHandler(this.tsBtnDelete_Click);
            // 
            // tsBtnUp
            // 
            this.tsBtnUp.AutoToolTip = false;
            this.tsBtnUp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsBtnUp.Font = new Font("Wingdings 3", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.tsBtnUp.ImageTransparentColor = Color.Magenta;
            this.tsBtnUp.Name = "tsBtnUp";
            this.tsBtnUp.Size = new Size(23, 24);
            this.tsBtnUp.Text = "h";
            this.tsBtnUp.Click += new EventHandler(this.tsBtnUp_Click);
            // 
            // tsBtnDown
            // 
            this.tsBtnDown.AutoToolTip = false;
            this.tsBtnDown.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsBtnDown.Font = new Font("Wingdings 3", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.tsBtnDown.ImageTransparentColor = Color.Magenta;
            this.tsBtnDown.Name = "tsBtnDown";
            this.tsBtnDown.Size = new Size(23, 24);
            this.tsBtnDown.Text = "i";
            this.tsBtnDown.Click += new EventHandler(this.tsBtnDown_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = SystemColors.Control;
            this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 27);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.Size = new Size(398, 305);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.TabStop = false;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.CurrentCellChanged += new EventHandler(this.dataGridView_CurrentCellChanged);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // toolTip
            // 
            this.toolTip.Popup += new PopupEventHandler(this.toolTip_Popup);
            // 
            // EditorGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStrip);
            this.Name = "EditorGrid";
            this.Size = new Size(398, 332);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
