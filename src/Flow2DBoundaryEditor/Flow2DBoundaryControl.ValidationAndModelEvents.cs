/*
 * Checks typed input in the boundary text boxes and in two grids (the boundary list dgv and the
 * Q-H table dgvQH), writes accepted values into the boundary behind the current row, and pushes
 * model change notifications back into the controls. Boundaries come from an FM list or a standard
 * list, chosen by _domain2DType. Each model write here first detaches that list's change handler
 * and reattaches it afterwards, and each programmatic grid write detaches CellValueChanged, so the
 * control's own writes are not handled again as outside changes. Grid cell validation is attached
 * only between CellBeginEdit and CellEndEdit, and errors appear as a balloon tooltip plus an error
 * icon drawn in extra right padding. Model notifications arrive as nested AffectedInstanceInfo
 * chains and are walked one switch per level, down to a property name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.Interface.DataModule;
using File = System.IO.File;
using Path = System.IO.Path;


namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region Event Handlers

        /// <summary>
        /// Shared Validating handler for txtConstantValue and the coordinate boxes. Cancelling
        /// keeps focus in the box until its text is a non-empty number, and the error provider
        /// shows the reason. The accepted text is routed by comparing the sender's Name:
        /// txtConstantValue goes to setTxtConstantValue, and any other sender goes to
        /// setTxtFromTo(sender).
        /// </summary>
        private void txtFromTo_Validating(object sender, CancelEventArgs e)
        {
            // Clearing first removes an error left on another box, so only the box being validated
            // can show one.
            _errorProvider.Clear();
            if ((sender as TextBox).Text.Trim() == string.Empty)
            {
                _errorProvider.SetError((sender as TextBox), Properties.Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }

            double  value = 0;
            // Parsing uses the current culture and the default styles, which allow surrounding
            // spaces and exponents, so " 1e3 " is accepted as 1000.
            if (!double.TryParse((sender as TextBox).Text, out value))
            {
                _errorProvider.SetError((sender as TextBox), Properties.Resources.INVALID_FLOAT);
                e.Cancel = true;
                return;
            }

            if ((sender as TextBox).Name == txtConstantValue.Name)
                setTxtConstantValue();
            else
            setTxtFromTo(sender);
        }

        /// <summary>
        /// Writes the already validated text of txtRefValue, txtTimeInterval or QHtxtRef into the
        /// boundary of the current dgv row. The three sender checks are independent. The soft-start
        /// reference value and time interval are written only for FM domains, while the Q-H
        /// reference value goes to either an FM or a standard boundary. Text that fails to parse is
        /// skipped without any message.
        /// </summary>
        private void setTxtTimeInterval(object sender)
        {
            DataGridViewRow row = dgv.CurrentRow;
            // With no current row there is no boundary to write to, so nothing happens.
            if (row == null || row.Index == -1) return;
            // The hidden colGuid cell holds the key that getFMBoundary or getBoundary use to find
            // this row's boundary.
            string guid = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
            double value = 0;
            if ((sender as TextBox).Name == txtRefValue.Name)
            {
                if (double.TryParse(txtRefValue.Text, out value))
                {
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        // Detached around the property set, so the change raised by this write is
                        // not handled by OnFMBoundaryDataChanged and pushed back into the box
                        // being validated.
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        getFMBoundary(guid).SoftStart.ReferenceValue = value;
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                }
            }

            if ((sender as TextBox).Name == txtTimeInterval.Name)
            {
                if (double.TryParse(txtTimeInterval.Text, out value))
                {
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        getFMBoundary(guid).SoftStart.TimeInterval = value;
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                }
            }

            if ((sender as TextBox).Name == QHtxtRef.Name)
            {
                if (double.TryParse(QHtxtRef.Text, out value))
                {
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        getFMBoundary(guid).QHRelation.ReferenceValue = value;
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                    else
                    {
                        // Same detach and reattach around the write, for the standard (non-FM)
                        // list and its own handler.
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        getBoundary(guid).QHRelation.ReferenceValue = value;
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Validating handler for the soft-start and Q-H reference boxes. Like
        /// txtFromTo_Validating, it cancels on empty or non-numeric text. It also refuses a
        /// negative value, but only for txtTimeInterval: -0.5 there is rejected, while -0.5 in
        /// txtRefValue or QHtxtRef passes to setTxtTimeInterval.
        /// </summary>
        private void txtTimeInterval_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();
            if ((sender as TextBox).Text.Trim() == string.Empty)
            {
                _errorProvider.SetError((sender as TextBox), Properties.Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }

            double value = 0;
            if (!double.TryParse((sender as TextBox).Text, out value))
            {
                _errorProvider.SetError((sender as TextBox), Properties.Resources.INVALID_FLOAT);
                e.Cancel = true;
                return;
            }

            if ((value < 0) && ((sender as TextBox).Name == txtTimeInterval.Name))
            {
                _errorProvider.SetError((sender as TextBox), Properties.Resources.SHOULD_GREAT_THAN_ZERO);
                e.Cancel = true;
                return;
            }

            setTxtTimeInterval(sender);


        }

        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Mono starts an edit on Ctrl+C and Ctrl+V; the grid copies and pastes instead.
            if (ModifierKeys == Keys.Control)
            {
                e.Cancel = true;
                return;
            }
            // Cell validation runs only while an edit is open. This handler is removed again in
            // dgv_CellEndEdit, so selecting cells without editing them triggers no validation.
            dgv.CellValidating += dgv_CellValidating;
        }

		private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		    // Clearing ErrorText also ends the custom error painting in dgv_CellPainting, which
		    // needs non-empty error text.
		    dgv.CellValidating -= dgv_CellValidating;
            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;
            disableErrorToolTip();
        }

        /// <summary>
        /// Validates the ID and constant columns of the boundary grid while a text box cell is
        /// being edited. A failure sets the cell's ErrorText, shows the balloon on the editing
        /// control and cancels, which keeps the editor open until the value is fixed. Other column
        /// types return at once.
        /// </summary>
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
			if (!dgv.IsCurrentCellEdited()) return;
			if (dgv.EditingControl == null) return;
            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn)) return;

            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            // The first time a cell is validated, its original Padding is saved in Tag and 18
            // pixels of right padding are added to make room for the error icon. Because Tag is
            // then non-null, later validations of the same cell do not save the padding again or
            // stack more padding.
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new Padding(0, 0, 18, 0);
            }

            // The ID must be non-empty after trimming and must pass isUniqueID. The empty check
            // runs first, so "  " reports ID_IS_EMPTY rather than NOT_UNIQUE_ID.
            if (e.ColumnIndex == dgv.Columns[colID.Name].Index)
            {
                string id = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(id))
                {
                    cell.ErrorText = Properties.Resources.ID_IS_EMPTY;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
                if (!isUniqueID(id))
                {
                    cell.ErrorText = Properties.Resources.NOT_UNIQUE_ID;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }
            }
            // The constant column follows the same empty-then-number rules as the constant text
            // box.
            if (e.ColumnIndex == dgv.Columns[colConstant.Name].Index)
            {
                string sConstant = e.FormattedValue.ToString().Trim();
                if (string.IsNullOrEmpty(sConstant))
                {
                    cell.ErrorText = Properties.Resources.VALUE_IS_EMPTY;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                    return;
                }

                double constant = 0;
                if (!double.TryParse(e.FormattedValue.ToString(), out constant))
                {
                    cell.ErrorText = Properties.Resources.INVALID_FLOAT;
                    enableErrorToolTip(dgv.EditingControl, cell.ErrorText);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Takes over painting of a text box cell that has error text while the current cell is
        /// dirty. Everything except the error icon is painted first. The icon is then painted
        /// inside a graphics container that is shifted 18 pixels right, matching the padding added
        /// in dgv_CellValidating, and uses the whole grid as clip bounds. Ending the container
        /// restores the transform so later cells are not shifted. Handled stops the default
        /// painting from drawing the cell a second time.
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!dgv.IsCurrentCellDirty || string.IsNullOrEmpty(e.ErrorText)) return;
            if (dgv.Columns[e.ColumnIndex].GetType() != typeof(DataGridViewTextBoxColumn)) return;

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background |
                                  DataGridViewPaintParts.Border |
                                  DataGridViewPaintParts.ContentBackground |
                                  DataGridViewPaintParts.ContentForeground |
                                  DataGridViewPaintParts.Focus |
                                  DataGridViewPaintParts.SelectionBackground);
            GraphicsContainer container = e.Graphics.BeginContainer();
            e.Graphics.TranslateTransform(18, 0);
            e.Paint(dgv.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
            e.Graphics.EndContainer(container);
            e.Handled = true;
        }

        /// <summary>
        /// While a Q-H cell is being edited, the boundary grid's value and selection handlers and
        /// the Q-H navigator's button handler are detached, so those events go unhandled until
        /// dgvQH_CellEndEdit reattaches them.
        /// </summary>
        private void dgvQH_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            navQH.ButtonClick -= navQH_ButtonClick;
            dgvQH.CellValidating += dgvQH_CellValidating;
        }

        private void dgvQH_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This method can run twice for one edit. Removing a handler that is not attached does
            // nothing in C#, so a second pass is harmless.
            dgvQH.CellValidating -= dgvQH_CellValidating;
            DataGridViewCell cell = dgvQH[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;
            disableErrorToolTip();
            // Taken off first: on Return Mono ends the edit once here and once through ControlRemoved.
            dgv.CellValueChanged -= dgv_CellValueChanged;
            dgv.SelectionChanged -= dgv_SelectionChanged;
            navQH.ButtonClick -= navQH_ButtonClick;
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;
            navQH.ButtonClick += navQH_ButtonClick;
        }

        /// <summary>
        /// Mono's Escape cancels the edit through CancelEdit, which raises no CellEndEdit. The editor
        /// leaves the grid however the edit ends, so the edit is ended here as well.
        /// </summary>
        private void dgvQH_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Mono also takes the editor off once while an edit begins.
            if (dgvQH.IsCurrentCellInEditMode || !(e.Control is IDataGridViewEditingControl)) return;
            // CurrentCellAddress gives the column (X) and row (Y) of the cell whose editor just
            // left the grid.
            dgvQH_CellEndEdit(sender, new DataGridViewCellEventArgs(dgvQH.CurrentCellAddress.X, dgvQH.CurrentCellAddress.Y));
        }

        /// <summary>
        /// Validates every column of the Q-H table, with no column-type filter as the boundary grid
        /// has. Each cell must be a non-empty number, for example "12.5" but not "" or "abc". A
        /// failure keeps the editor open and shows the balloon. The same Tag and padding rule as in
        /// dgv_CellValidating applies.
        /// </summary>
        private void dgvQH_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!dgvQH.IsCurrentCellEdited()) return;
            if (dgvQH.EditingControl == null) return;
            
            DataGridViewCell cell = dgvQH[e.ColumnIndex, e.RowIndex];
            if (cell.Tag == null)
            {
                cell.Tag = cell.Style.Padding;
                cell.Style.Padding = new Padding(0, 0, 18, 0);
            }
            string value = e.FormattedValue.ToString().Trim();
            if (string.IsNullOrEmpty(value))
            {
                cell.ErrorText = Properties.Resources.VALUE_IS_EMPTY;
                enableErrorToolTip(dgvQH.EditingControl, cell.ErrorText);
                e.Cancel = true;
                return;
            }

            double qh = 0;
            if (!double.TryParse(e.FormattedValue.ToString(), out qh))
            {
                cell.ErrorText = Properties.Resources.INVALID_FLOAT;
                enableErrorToolTip(dgvQH.EditingControl, cell.ErrorText);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same error-icon painting as dgv_CellPainting, applied to every dirty Q-H cell that has
        /// error text, whatever its column type.
        /// </summary>
        private void dgvQH_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!dgvQH.IsCurrentCellDirty || string.IsNullOrEmpty(e.ErrorText)) return;

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background |
                                  DataGridViewPaintParts.Border |
                                  DataGridViewPaintParts.ContentBackground |
                                  DataGridViewPaintParts.ContentForeground |
                                  DataGridViewPaintParts.Focus |
                                  DataGridViewPaintParts.SelectionBackground);
            GraphicsContainer container = e.Graphics.BeginContainer();
            e.Graphics.TranslateTransform(18, 0);
            e.Paint(dgvQH.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
            e.Graphics.EndContainer(container);
            e.Handled = true;
        }

        #endregion Event Handlers

        #region Programmatically Error Tool Tip

        /// <summary>
        /// Builds the balloon used for grid cell errors. Zero initial and reshow delays show it at
        /// once, and AutoPopDelay hides it after 5000 ms.
        /// </summary>
        private void createErrorToolTip()
		{
            _errorTooltip = new ToolTip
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
        /// RemoveAll drops the caption from every control, and deactivating stops further display.
        /// Before createErrorToolTip has run, the field is null and this does nothing.
        /// </summary>
        private void disableErrorToolTip()
		{
			if (_errorTooltip == null) return;
			_errorTooltip.RemoveAll();
			_errorTooltip.Active = false;
		}

		/// <summary>
		/// The tooltip is activated before the caption is attached to the control, typically the
		/// grid's editing control. Before createErrorToolTip has run, this does nothing.
		/// </summary>
		private void enableErrorToolTip(Control control, string caption)
		{
			if (_errorTooltip == null) return;
			_errorTooltip.Active = true;
			_errorTooltip.SetToolTip(control, caption);
		}

		#endregion Programmatically Error Tool Tip

		#region Helper Methods

        /// <summary>
        /// Stores a file path and item number on the current row's boundary, then shows the path in
        /// the row's colFileName cell. Both writes are shielded: the model write from the list's
        /// change handler, and the cell write from dgv_CellValueChanged, so the displayed path is
        /// not written back into the model as a user edit. With no current row, nothing is stored.
        /// </summary>
        private void setFileName(string filename, int itemNo)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                string guid = dgv[dgv.Columns[colGuid.Name].Index, dgv.CurrentRow.Index].Value.ToString();
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    getFMBoundary(guid).FilePath = filename;
                    getFMBoundary(guid).ItemNo = itemNo;
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    getBoundary(guid).FilePath = filename;
                    getBoundary(guid).ItemNo = itemNo;
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                }
                
                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[dgv.CurrentRow.Index].Cells[colFileName.Name].Value = filename;
                dgv.CellValueChanged += dgv_CellValueChanged;
            }
        }

		/// <summary>
		/// Linear search of the boundary grid for the first row whose colGuid cell equals guid.
		/// Both sides are typed as string, so == compares text. A null or empty key, or no match,
		/// gives -1.
		/// </summary>
		private int FindRowIndex(string guid)
		{
            if (string.IsNullOrEmpty(guid))
                return -1;
			for (int j = 0; j < dgv.RowCount; j++)
			{
                if ((String)dgv[dgv.Columns[colGuid.Name].Index, j].Value == guid)
				{
				    return j;
				}
			}
			return -1;
		}

        /// <summary>
        /// Returns the position of the location with the given Id in the LocationList of the
        /// current row's boundary. For example, with Ids "a" and "b", "b" gives 1. The current row
        /// is used, not a boundary passed by the caller. FM domains, a missing current row or an Id
        /// that is not found all give -1.
        /// </summary>
        private int getLocationIndex(string id)
        {
            if (dgv.CurrentRow == null) return -1;
            if (dgv.CurrentRow.Index == -1) return -1;
            string guid = dgv[dgv.Columns[colGuid.Name].Index, dgv.CurrentRow.Index].Value.ToString();
            if (_domain2DType != Domain2DType.Domain2DTypeFM)
            {
                IM21Boundary boundary = getBoundary(guid);
                for (int i = 0; i < boundary.LocationList.Count; i++)
                {
                    ILocation2D location = boundary.LocationList[i];
                    if (location.Id == id)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Handles an FM location change nested two levels deep: an ItemChanged on the location
        /// list that wraps a Change to one location property. X and Y refresh the From boxes from
        /// the boundary's SourceX and SourceY, not from the location itself. Name and every other
        /// action are ignored.
        /// </summary>
        private void OnLocationDataChangedFM(IM21FMBoundary boundary, AffectedInstanceInfo locationListInfo)
        {
            if (locationListInfo.Details == null) return;

            if (locationListInfo.Details.Action != FloodingDataChangedAction.ItemChanged)
                return;
            AffectedInstanceInfo locationInfo = locationListInfo.Details.AffectedInstanceInfo;
            ILocation2D location = (ILocation2D)locationInfo.Instance;
            switch (locationInfo.Details.Action)
            {
                case FloodingDataChangedAction.Change:
                    switch (locationInfo.Details.Name)
                    {
                        case "Name":
                            break;
                        case "X":
                            txtFromX.Text = boundary.SourceX.ToString();
                            break;
                        case "Y":
                            txtFromY.Text = boundary.SourceY.ToString();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Same two-level walk for standard boundaries. A HorizontalPoint boundary shows SourceX
        /// and SourceY in the From boxes. Otherwise the changed location's list position picks the
        /// box: 0 fills the From box and 1 fills the To box. For example, when the second
        /// location's X changes, txtToX gets LocationList[1].X. Any other position, including -1,
        /// updates nothing.
        /// </summary>
        private void OnLocationDataChanged(IM21Boundary boundary, AffectedInstanceInfo locationListInfo)
        {
            if (locationListInfo.Details == null) return;

            if (locationListInfo.Details.Action != FloodingDataChangedAction.ItemChanged)
                return;
            AffectedInstanceInfo locationInfo = locationListInfo.Details.AffectedInstanceInfo;
            ILocation2D location = (ILocation2D)locationInfo.Instance;
            switch (locationInfo.Details.Action)
            {
                case FloodingDataChangedAction.Change:
                    switch (locationInfo.Details.Name)
                    {
                        case "Name":
                            break;
                        case "X":
                            if (boundary.BndType == Boundary2DType.HorizontalPoint)
                            {
                                txtFromX.Text = boundary.SourceX.ToString();
                                // This break leaves the "X" case, so the list-position lookup is
                                // skipped for point boundaries.
                                break;
                            }
                            if (getLocationIndex(location.Id) == 0)
                                txtFromX.Text = boundary.LocationList[0].X.ToString();
                            else if (getLocationIndex(location.Id) == 1)
                                txtToX.Text = boundary.LocationList[1].X.ToString();
                            break;
                        case "Y":
                            if (boundary.BndType == Boundary2DType.HorizontalPoint)
                            {
                                txtFromY.Text = boundary.SourceY.ToString();
                                break;
                            }
                            if (getLocationIndex(location.Id) == 0)
                                txtFromY.Text = boundary.LocationList[0].Y.ToString();
                            else if (getLocationIndex(location.Id) == 1)
                                txtToY.Text = boundary.LocationList[1].Y.ToString();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies one Q-H value into the row whose IdColumn text equals the value's Id, setting
        /// only the H cell or only the Q cell. The first match ends the search, and no match
        /// changes nothing. dgvQH_CellValueChanged is detached so this display update is not
        /// handled as a user edit.
        /// </summary>
        private void updateDgvQHRelationOneRow(IQHValue qhValue, bool isH)
        {
            dgvQH.CellValueChanged -= dgvQH_CellValueChanged;
            foreach (DataGridViewRow row in dgvQH.Rows)
            {
                if (row.Cells[dgvQH.Columns["IdColumn"].Index].Value.ToString() == qhValue.Id)
                {
                    if (isH)
                        row.Cells[dgvQH.Columns["HColumn"].Index].Value = qhValue.H;
                    else
                        row.Cells[dgvQH.Columns["QColumn"].Index].Value = qhValue.Q;
                    break;
                }
            }
            dgvQH.CellValueChanged += dgvQH_CellValueChanged;
        }

        /// <summary>
        /// The Q-H counterpart of FindRowIndex. It matches on IdColumn and returns the first
        /// matching row, or -1 for an empty key or no match.
        /// </summary>
        private int FindQHRowIndex(string guid)
        {
            if (string.IsNullOrEmpty(guid))
                return -1;
            for (int j = 0; j < dgvQH.RowCount; j++)
            {
                if ((String)dgvQH[dgvQH.Columns["IdColumn"].Index, j].Value == guid)
                {
                    return j;
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks four levels of a standard boundary's QH-relation notification. The walk goes from
        /// a Change to the "QHList" property, to an ItemChanged in that list, to a Change on one
        /// Q-H value, and finally to its H or Q property, which updates that single cell. Every
        /// other action or name at any level is ignored.
        /// </summary>
        private void OnQHRelationDataChanged(IM21Boundary boundary, AffectedInstanceInfo qhRelationInfo)
        {          
            switch (qhRelationInfo.Details.Action)
            {
                case FloodingDataChangedAction.Change:
                    switch (qhRelationInfo.Details.Name)
                    {
                        case "QHList":
                            AffectedInstanceInfo qhListInfo = qhRelationInfo.Details.AffectedInstanceInfo;
                            ISimpleList<IQHValue> qhList = (ISimpleList<IQHValue>)qhListInfo.Instance;
                            switch (qhListInfo.Details.Action)
                            {
                                case FloodingDataChangedAction.ItemChanged:
                                    AffectedInstanceInfo qhValueInfo = qhListInfo.Details.AffectedInstanceInfo;
                                    IQHValue qhValue = (IQHValue)qhValueInfo.Instance;
                                    switch (qhValueInfo.Details.Action)
                                    {
                                        case FloodingDataChangedAction.Change:
                                            switch (qhValueInfo.Details.Name)
                                            {
                                                case "Name":
                                                    break;
                                                case "H":
                                                    updateDgvQHRelationOneRow(qhValue, true);
                                                    break;
                                                case "Q":
                                                    updateDgvQHRelationOneRow(qhValue, false);
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The same four-level walk for FM boundaries, ending in the same single-cell update.
        /// </summary>
        private void OnQHRelationDataChangedFM(IM21FMBoundary boundary, AffectedInstanceInfo qhRelationInfo)
        {
            switch (qhRelationInfo.Details.Action)
            {
                case FloodingDataChangedAction.Change:
                    switch (qhRelationInfo.Details.Name)
                    {
                        case "QHList":
                            AffectedInstanceInfo qhListInfo = qhRelationInfo.Details.AffectedInstanceInfo;
                            ISimpleList<IQHValue> qhList = (ISimpleList<IQHValue>)qhListInfo.Instance;
                            switch (qhListInfo.Details.Action)
                            {
                                case FloodingDataChangedAction.ItemChanged:
                                    AffectedInstanceInfo qhValueInfo = qhListInfo.Details.AffectedInstanceInfo;
                                    IQHValue qhValue = (IQHValue)qhValueInfo.Instance;
                                    switch (qhValueInfo.Details.Action)
                                    {
                                        case FloodingDataChangedAction.Change:
                                            switch (qhValueInfo.Details.Name)
                                            {
                                                case "Name":
                                                    break;
                                                case "H":
                                                    updateDgvQHRelationOneRow(qhValue, true);
                                                    break;
                                                case "Q":
                                                    updateDgvQHRelationOneRow(qhValue, false);
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }  

        #endregion Helper Methods

		#region Model Events

        /// <summary>
        /// Model handler for the FM boundary list, acting only when the sender is the list itself.
        /// Clear rebuilds the grid, Add appends one row, and Remove deletes the matching row.
        /// ItemChanged with an inner Change selects the boundary's row and copies the changed
        /// property into its control, then calls that control's setter or change handler.
        /// Unrecognised property names do nothing.
        /// </summary>
        private void OnFMBoundaryDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
			if (sender is IM21FMBoundaryList)
			{
				switch (e.Action)
				{
					case FloodingDataChangedAction.Clear:
                        filldgv();
                        break;
					case FloodingDataChangedAction.Add:
                        IM21FMBoundary addedBoundary = (IM21FMBoundary)e.AffectedInstanceInfo.Instance;
                        filldgvOneRowFM(addedBoundary);
						return;
					case FloodingDataChangedAction.Remove:
                        // The removed boundary's Id is matched against the colGuid cells. If no
                        // row matches, the grid is left as it is.
                        int index = FindRowIndex(((IM21FMBoundary)e.AffectedInstanceInfo.Instance).Id);
                        if (index != -1)
						    dgv.Rows.RemoveAt(index);

						// When the last row is gone, enableAllControls(false) is called, as no row
						// remains to edit.
						if (dgv.Rows.Count == 0)
							enableAllControls(false);
						return;
					case FloodingDataChangedAction.ItemChanged:
						AffectedInstanceInfo m21FMBoundaryInfo = e.AffectedInstanceInfo;
						if (m21FMBoundaryInfo.Details.Action == FloodingDataChangedAction.Change)
						{
							IM21FMBoundary boundary = (IM21FMBoundary)m21FMBoundaryInfo.Instance;
							int rowIndex = FindRowIndex(boundary.Id);

							// A change to a boundary that has no row in the grid is ignored.
							if (rowIndex == -1) return;

							// The row is selected before any control is updated. setFileName,
							// reached below, finds its boundary through dgv.CurrentRow.
							dgvSelectRow(rowIndex);
        
							switch (m21FMBoundaryInfo.Details.Name){
								case "ClosedType":
									break;
								case "Name":
									txtID.Text = boundary.Name;
									setTxtID();
									break;
								case "BndType":
									// The enum value is cast straight to a combo index, so the
									// combo items must keep the enum's order: BndType value 2
									// selects item 2. The change handler is then called directly
									// with null sender and arguments, so it must not rely on
									// either.
									cboBoundaryType.SelectedIndex = (int) boundary.BndType;
									cboBoundaryType_SelectedIndexChanged(null, null);
									break;
								// Format2 and Format3 both drive cboHdBoundaryType, so whichever
								// changed last decides the selection.
								case "Format2":
									cboHdBoundaryType.SelectedIndex = (int) boundary.Format2;
									cboHdBoundaryType_SelectedIndexChanged(null, null);
									break;
								case "Format3":
									cboHdBoundaryType.SelectedIndex = (int) boundary.Format3;
									cboHdBoundaryType_SelectedIndexChanged(null, null);
									break;
								case "ConstValue":
									txtConstantValue.Text = boundary.ConstValue.ToString();
									setTxtConstantValue();
									break;
								case "FilePath":
									txtFilename.Text = boundary.FilePath;
                                    // The item label is looked up from the DFS file and item
                                    // number. setFileName then stores both on the boundary with
                                    // this handler detached.
                                    txtItem.Text = getDfsItemName(boundary.FilePath, boundary.ItemNo);
									setFileName(txtFilename.Text, boundary.ItemNo);
									break;
								case "InterpolationType":
									cboInterpolationType.SelectedIndex = (int) boundary.InterpolationType;
									cboInterpolationType_SelectedIndexChanged(null, null);
									break;
								case "InterpolationOrder":
									cboWaterLevelOrder.SelectedIndex = (int) boundary.InterpolationOrder;
									cboWaterLevelOrder_SelectedIndexChanged(null, null);
									break;
								case "SourceX":
									txtFromX.Text = boundary.SourceX.ToString();
									setTxtFromTo(txtFromX);
									break;
								case "SourceY":
									txtFromY.Text = boundary.SourceY.ToString();
									setTxtFromTo(txtFromY);
									break;
								case "QHRelation":
									// The nested notification inside the QHRelation change is
									// passed on, to be walked down to a single Q-H cell.
									OnQHRelationDataChangedFM(boundary, m21FMBoundaryInfo.Details.AffectedInstanceInfo);
									break;
							}
						}
						break;
				}
			}
        }

		#endregion Model Events

	}
}
