/*
 * Lets the user edit the boundary selected in the main grid: pick a dfs file and item, edit the
 * Q-H table, and commit the ID, coordinate and constant-value text boxes. Each handler finds the
 * boundary through the hidden colGuid cell of dgv's current row. It then writes to either the FM
 * boundary list or the classic boundary list, depending on _domain2DType. Around each model write,
 * the list's BoundaryDataChanged handler is detached and reattached, so this control's own handler
 * does not run for edits it makes itself. Grid cell writes likewise detach dgv or dgvQH events.
 * The Q-H grid mirrors the boundary's QHList by row index, so both must keep the same order.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Generic.DfsSelection.Constraints;
using LANNOLOR.Generic.DfsSelection.GUI;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS;
using Constraints = LANNOLOR.Generic.DfsSelection.Constraints.Constraints;

#endregion

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        /// <summary>
        /// Chooses the item list shown in the HD boundary type combo for a boundary type; a type
        /// not matched here leaves the combo's data source as it was. For Level and Flux,
        /// SelectedIndexChanged is detached while the new source is bound, because rebinding can
        /// change the selected index and would otherwise run
        /// cboHdBoundaryType_SelectedIndexChanged.
        /// </summary>
        private void fillCboHDTypeItemsDataSource(Boundary2DType type)
        {
            if (type == Boundary2DType.Constant)
            {
                setCboHdBoundaryTypeDataSource(_boundaryHDDischargeTypeList);
            }
            else if (type == Boundary2DType.Level || type == Boundary2DType.Flux)
            {
                cboHdBoundaryType.SelectedIndexChanged -= cboHdBoundaryType_SelectedIndexChanged;
                setCboHdBoundaryTypeDataSource(getCboHdBoundaryTypeDataSourceList());
                cboHdBoundaryType.SelectedIndexChanged += cboHdBoundaryType_SelectedIndexChanged;
            }
            else if (type == Boundary2DType.H)
            {
                setCboHdBoundaryTypeDataSource(_boundaryHDWaterLevelTypeList);
            }
            else if (type == Boundary2DType.HQ)
            {
                setCboHdBoundaryTypeDataSource(_boundaryHDQHTypeList);
            }
            else if (type == Boundary2DType.Closed)
            {
                setCboHdBoundaryTypeDataSource(_boundaryHDClosedTypeList);
            }
        }

        #region Button events                                                   

        #region Button Filename                                                 

        /// <summary>
        /// Builds a constraint set with one item request that accepts either of two EUM item types.
        /// btnFilename_Click passes it to SelectDfsFileDialog.
        /// </summary>
        private Constraints fillWithConstraints(eumItem item1, eumItem item2)
        {
            var constraints = new Constraints();
            var ic = constraints.AddItemRequest();
            var c = new Collection<eumItem>();
            c.Add(item1);
            c.Add(item2);
            ic.MultiEumType = c;
            ic.SelectionDescr = "item";
            return constraints;
        }

        /// <summary>
        /// Returns the name of item itemNo, counted from 1, in a dfs file. Example: itemNo 2 reads
        /// ItemInfo[1]. Returns empty when itemNo is below 1, the file does not exist, or the
        /// item's name is null or empty.
        /// </summary>
        private string getDfsItemName(string filename, int itemNo)
        {
            if (itemNo < 1)
                return string.Empty;

            if (File.Exists(filename))
            {
                IDfsFile dfs = DfsFileFactory.DfsGenericOpen(filename);
                IList<IDfsDynamicItemInfo> itemInfos = dfs.ItemInfo;
                IDfsDynamicItemInfo dfsDynamicItemInfo = itemInfos[itemNo - 1];
                if (!string.IsNullOrEmpty(dfsDynamicItemInfo.Name))
                {
                    return dfsDynamicItemInfo.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens the dfs file dialog for the current row's boundary, preset with its stored file
        /// path and item number. On OK, it writes the chosen file and item back to the model, the
        /// text boxes and the grid. Nothing happens when there is no current row.
        /// </summary>
        private void btnFilename_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null || row.Index == -1)
                return;

            // The colGuid cell holds the key used by getFMBoundary and getBoundary. The colID cell
            // holds the boundary's editable name (see setTxtID), so lookups always go through the
            // guid.
            string uniqueId = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
            var constraints = new Constraints();

            Boundary2DType type;
            int itemNo = 0;
            string filepath = string.Empty;
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                IM21FMBoundary bnd = getFMBoundary(uniqueId);
                type = bnd.BndType;
                itemNo = bnd.ItemNo;
                filepath = bnd.FilePath;
            }
            else
            {
                IM21Boundary bnd = getBoundary(uniqueId);
                type = bnd.BndType;
                itemNo = bnd.ItemNo;
                filepath = bnd.FilePath;
            }
            // Constant boundaries limit the selection to discharge or source-discharge items. H
            // boundaries limit it to water depth or level only when combo index 1 or 2 is
            // selected. Every other case keeps an empty Constraints.
            if (type == Boundary2DType.Constant)
                constraints = fillWithConstraints(eumItem.eumIDischarge, eumItem.eumISourceDischarge);
            else if (type == Boundary2DType.H)
            {
                if (cboHdBoundaryType.SelectedIndex == 1 || cboHdBoundaryType.SelectedIndex == 2)
                    constraints = fillWithConstraints(eumItem.eumIWaterDepth, eumItem.eumIWaterLevel);
            }

            var dlg = new SelectDfsFileDialog(constraints);

            // Combo index 1 sets a dfs0 extension and filter, and index 2 sets dfs1. Any other
            // index keeps the dialog's own defaults.
            if (cboHdBoundaryType.SelectedIndex == 1)
            {
                dlg.DefaultExt = "dfs0";
                dlg.Filter = Resources.DFS0_FILE_FILTER;
            }
            else if (cboHdBoundaryType.SelectedIndex == 2)
            {
                dlg.DefaultExt = "dfs1";
                dlg.Filter = Resources.DFS1_FILE_FILTER;
            }

            // The dialog takes and returns a single-element array; element 0 is the 1-based item
            // number stored on the boundary.
            dlg.ItemNumbers = new[] { itemNo };
            dlg.FileName = filepath ?? string.Empty;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFilename.Text = dlg.FileName;
                // The chosen item number is turned into the item's name for display. The name is
                // empty if the item has none.
                txtItem.Text = getDfsItemName(dlg.FileName, dlg.ItemNumbers[0]);

                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    // FilePath is written with the change handler detached. ItemNo is then written
                    // with the handler attached but with undo recording suspended, so that change
                    // is not recorded by the undo manager.
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    getFMBoundary(uniqueId).FilePath = txtFilename.Text;
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;

                    _floodingManager.UndoManager.BeginDisableUndoRecord();
                    getFMBoundary(uniqueId).ItemNo = dlg.ItemNumbers[0];
                    _floodingManager.UndoManager.EndDisableUndoRecord();
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    getBoundary(uniqueId).FilePath = txtFilename.Text;
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;

                    _floodingManager.UndoManager.BeginDisableUndoRecord();
                    getBoundary(uniqueId).ItemNo = dlg.ItemNumbers[0];
                    _floodingManager.UndoManager.EndDisableUndoRecord();
                }
                // Both grid events are detached while the colFileName cell is updated, so this
                // display update does not re-enter dgv_CellValueChanged or dgv_SelectionChanged.
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;
                row.Cells[dgv.Columns["colFileName"].Index].Value = txtFilename.Text;
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        #endregion Button Filename                                              

        #region Button Item                                                     

        /// <summary>
        /// Hands the file path to Utility.SystemFile.Open when the file exists; otherwise the click
        /// does nothing.
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(txtFilename.Text))
            {
                Utility.SystemFile.Open(txtFilename.Text);
            }
        }

        #endregion                                                              

        #endregion Button events                                                

        #region Navigator events                                                

        #region Navigator QH                                                    

        /// <summary>
        /// Rebuilds dgvQH from the curve, one row per QHList entry in list order. Grid row i
        /// therefore shows QHList[i], and the navigator and cell handlers rely on this when they
        /// index the list by grid row.
        /// </summary>
        private void fillQHDataGridView(IM2DHDQHCurve hq)
        {
            dgvQH.Rows.Clear();

            for (int i = 0; i < hq.QHList.Count; i++)
            {
                var row = new DataGridViewRow();
                row.CreateCells(dgvQH);
                row.Cells[dgvQH.Columns["IdColumn"].Index].Value = hq.QHList[i].Id;
                row.Cells[dgvQH.Columns["HColumn"].Index].Value = hq.QHList[i].H;
                row.Cells[dgvQH.Columns["QColumn"].Index].Value = hq.QHList[i].Q;
                dgvQH.Rows.Add(row);
            }
        }

        /// <summary>
        /// Setting Handled first stops the navigator from running its own default action for any
        /// button. Append and Remove do nothing here. Custom buttons are dispatched on their Tag
        /// string: "1" insert, "2" remove, "3" move up, "4" move down.
        /// </summary>
        private void navQH_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            e.Handled = true;
            DataGridViewRow rowTable = dgv.CurrentRow;
            if (rowTable == null || rowTable.Index == -1)
                return;

            string uniqueId = dgv[dgv.Columns["colGuid"].Index, rowTable.Index].Value.ToString();

            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                return;
            }

            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                return;
            }

            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                //insert
                if (e.Button.Tag.ToString() == "1")
                {
                    // Insert adds an entry through QHList.AddNew and appends a grid row with its
                    // Id, H and Q. dgvQH.CellValueChanged is detached while that row is added, so
                    // filling its cells does not write back into the model.
                    IM2DHDQHCurve hq = null;
                    IQHValue newHQ = null;
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        hq = getFMBoundary(uniqueId).QHRelation;
                        newHQ = hq.QHList.AddNew();
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                    else
                    {
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        hq = getBoundary(uniqueId).QHRelation;
                        newHQ = hq.QHList.AddNew();
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    }
                    dgvQH.CellValueChanged -= dgvQH_CellValueChanged;
                    var row = new DataGridViewRow();
                    row.CreateCells(dgvQH);
                    row.Cells[dgvQH.Columns["IdColumn"].Index].Value = newHQ.Id;
                    row.Cells[dgvQH.Columns["HColumn"].Index].Value = newHQ.H;
                    row.Cells[dgvQH.Columns["QColumn"].Index].Value = newHQ.Q;
                    dgvQH.Rows.Add(row);
                    dgvQH.CellValueChanged += dgvQH_CellValueChanged;
                }
                    //Remove
                else if (e.Button.Tag.ToString() == "2")
                {
                    // Remove deletes the QHList entry at the grid's current row index, then that
                    // grid row. The model is changed first, while CurrentRow still points at the
                    // row being removed.
                    if (dgvQH.CurrentRow != null && dgvQH.CurrentRow.Index != -1)
                    {
                        dgvQH.CellValueChanged -= dgvQH_CellValueChanged;
                        if (_domain2DType == Domain2DType.Domain2DTypeFM)
                        {
                            _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                            IM2DHDQHCurve hq = getFMBoundary(uniqueId).QHRelation;
                            hq.QHList.Remove(hq.QHList[dgvQH.CurrentRow.Index]);
                            _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                        }
                        else
                        {
                            _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                            IM2DHDQHCurve hq = getBoundary(uniqueId).QHRelation;
                            hq.QHList.Remove(hq.QHList[dgvQH.CurrentRow.Index]);
                            _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                        }

                        dgvQH.Rows.RemoveAt(dgvQH.CurrentRow.Index);
                        dgvQH.CellValueChanged += dgvQH_CellValueChanged;
                    }
                }
                    //Up                                                       
                else if (e.Button.Tag.ToString() == "3")
                {
                    // Move up is allowed only when the current row is not the first. Example: with
                    // row 3 current, QHList entry 3 moves to index 2, the grid is refilled from
                    // the list, and the current cell is set to row 2's H column, so the selection
                    // follows the moved entry.
                    if (dgvQH.CurrentRow != null && dgvQH.CurrentRow.Index > 0)
                    {
                        int newRowIndex = dgvQH.CurrentRow.Index - 1;
                        dgvQH.CellValueChanged -= dgvQH_CellValueChanged;
                        if (_domain2DType == Domain2DType.Domain2DTypeFM)
                        {
                            _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                            IM2DHDQHCurve hq = getFMBoundary(uniqueId).QHRelation;
                            hq.QHList.MoveUp(dgvQH.CurrentRow.Index);
                            _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                            fillQHDataGridView(getFMBoundary(uniqueId).QHRelation);
                        }
                        else
                        {
                            _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                            IM2DHDQHCurve hq = getBoundary(uniqueId).QHRelation;
                            hq.QHList.MoveUp(dgvQH.CurrentRow.Index);
                            _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                            fillQHDataGridView(getBoundary(uniqueId).QHRelation);
                        }
                        dgvQH.CellValueChanged += dgvQH_CellValueChanged;
                        // The refill clears all rows and loses the current cell, which is why the
                        // target index is saved before the move and reselected here.
                        dgvQH.CurrentCell = dgvQH.Rows[newRowIndex].Cells[dgvQH.Columns["HColumn"].Index];
                    }
                }
                    //Down                                                     
                else if (e.Button.Tag.ToString() == "4")
                {
                    // Move down is allowed only when the current row is not the last. Example:
                    // with 5 rows, current row 4 is rejected, while current row 2 moves to 3, and
                    // the grid is refilled and reselected as for move up.
                    if (dgvQH.CurrentRow != null && dgvQH.CurrentRow.Index < dgvQH.RowCount - 1)
                    {
                        int newRowIndex = dgvQH.CurrentRow.Index + 1;
                        dgvQH.CellValueChanged -= dgvQH_CellValueChanged;
                        if (_domain2DType == Domain2DType.Domain2DTypeFM)
                        {
                            _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                            IM2DHDQHCurve hq = getFMBoundary(uniqueId).QHRelation;
                            hq.QHList.MoveDown(dgvQH.CurrentRow.Index);
                            _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                            fillQHDataGridView(getFMBoundary(uniqueId).QHRelation);
                        }
                        else
                        {
                            _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                            IM2DHDQHCurve hq = getBoundary(uniqueId).QHRelation;
                            hq.QHList.MoveDown(dgvQH.CurrentRow.Index);
                            _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                            fillQHDataGridView(getBoundary(uniqueId).QHRelation);
                        }
                        dgvQH.CellValueChanged += dgvQH_CellValueChanged;
                        dgvQH.CurrentCell = dgvQH.Rows[newRowIndex].Cells[dgvQH.Columns["HColumn"].Index];
                    }
                }
            }
        }

        /// <summary>
        /// Writes an edited H or Q cell into the QHList entry at the current row's index. Text that
        /// does not parse as a number (using the current culture) leaves the model unchanged. An
        /// edit to any other column, such as IdColumn, writes nothing. The grid row itself is
        /// located through dgv's current row guid.
        /// </summary>
        private void dgvQH_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvQH.CurrentRow == null || dgvQH.CurrentRow.Index == -1)
                return;

            double val;
            if (double.TryParse(dgvQH[e.ColumnIndex, e.RowIndex].Value.ToString(), out val))
            {
                DataGridViewRow rowTable = dgv.CurrentRow;
                if (rowTable == null || rowTable.Index == -1)
                    return;

                string uniqueId = dgv[dgv.Columns["colGuid"].Index, rowTable.Index].Value.ToString();
                IM2DHDQHCurve hq = null;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    hq = getFMBoundary(uniqueId).QHRelation;
                    if (e.ColumnIndex == dgvQH.Columns["HColumn"].Index)
                    {
                        hq.QHList[dgvQH.CurrentRow.Index].H = val;
                    }
                    else if (e.ColumnIndex == dgvQH.Columns["QColumn"].Index)
                    {
                        hq.QHList[dgvQH.CurrentRow.Index].Q = val;
                    }
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    hq = getBoundary(uniqueId).QHRelation;
                    if (e.ColumnIndex == dgvQH.Columns["HColumn"].Index)
                    {
                        hq.QHList[dgvQH.CurrentRow.Index].H = val;
                    }
                    else if (e.ColumnIndex == dgvQH.Columns["QColumn"].Index)
                    {
                        hq.QHList[dgvQH.CurrentRow.Index].Q = val;
                    }
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                }
            }
        }

        #endregion Navigator QH                                                 

        #endregion Navigator events                                             

        #region Methods

        #region Set                                                             

        #region Set Txt ID                                                      

        /// <summary>
        /// Tells whether id differs from the colID value of every row except the current one, so a
        /// boundary keeping its own name counts as unique. Example: with rows A, B, C and B
        /// current, "B" is unique but "A" is not. An empty grid or a missing current row always
        /// counts as unique.
        /// </summary>
        private bool isUniqueID(string id)
        {
            if (dgv.RowCount == 0)
                return true;

            if (dgv.CurrentRow == null)
                return true;

            if (dgv.CurrentRow.Index == -1)
                return true;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (i != dgv.CurrentRow.Index)
                {
                    string oid = dgv.Rows[i].Cells[dgv.Columns["colID"].Index].Value.ToString();
                    if (oid == id)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check as isUniqueID, but it includes the current row. An id equal to any existing
        /// row's colID, the current row's included, is not unique.
        /// </summary>
        private bool isUniqueIdEx(string id)
        {
            if (dgv.RowCount == 0)
                return true;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                string oid = dgv.Rows[i].Cells[dgv.Columns["colID"].Index].Value.ToString();
                if (oid == id)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Renames references to a boundary. Every other Level or Flux boundary whose
        /// HDSource.ConnectedSource equals this boundary's current Name is switched to newName,
        /// with undo recording suspended for each change. The comparison reads the Name still
        /// stored in the model, so this must run before the boundary itself is renamed.
        /// </summary>
        private void syncConnectedSource(string guid, string newName)
        {
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                foreach (var fmBoundary in _m21FMBoundaryList.Values)
                {
                    if (fmBoundary.BndType == Boundary2DType.Level || fmBoundary.BndType == Boundary2DType.Flux)
                    {
                        if (fmBoundary.HDSource.ConnectedSource == getFMBoundary(guid).Name &&
                            guid != fmBoundary.Id)
                        {
                            _floodingManager.UndoManager.BeginDisableUndoRecord();
                            fmBoundary.HDSource.ConnectedSource = newName;
                            _floodingManager.UndoManager.EndDisableUndoRecord();
                        }
                    }
                }
            }
            else
            {
                foreach (var boundary in _m21BoundaryList.Values)
            {
                    if (boundary.BndType == Boundary2DType.Level || boundary.BndType == Boundary2DType.Flux)
                {
                        if (boundary.HDSource.ConnectedSource == getBoundary(guid).Name &&
                            guid != boundary.Id)
                        {
                            _floodingManager.UndoManager.BeginDisableUndoRecord();
                            boundary.HDSource.ConnectedSource = newName;
                            _floodingManager.UndoManager.EndDisableUndoRecord();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits txtID to the current boundary in three steps. First it updates connected sources
        /// while the old name is still in the model. Then it renames the boundary with the list
        /// handler detached. Last it writes the colID cell with the grid events detached. Swapping
        /// the first two steps would leave other boundaries pointing at the old name.
        /// </summary>
        private void setTxtID()
        {
            DataGridViewRow oldRow = dgv.CurrentRow;
            if (oldRow != null && oldRow.Index > -1)
            {
                string uniqueId = dgv[dgv.Columns["colGuid"].Index, oldRow.Index].Value.ToString();

                EnableDataChangedEvent(false);
                syncConnectedSource(uniqueId, txtID.Text);
                EnableDataChangedEvent(true);

                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    getFMBoundary(uniqueId).Name = txtID.Text;
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    getBoundary(uniqueId).Name = txtID.Text;
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                }
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;
                dgv.Rows[oldRow.Index].Cells["colID"].Value = txtID.Text;
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        /// <summary>
        /// An empty or duplicate ID cancels validation, which keeps focus in the box, and shows the
        /// matching error. A valid ID is committed through setTxtID. Clearing the error provider
        /// first removes any message from an earlier attempt.
        /// </summary>
        private void txtID_Validating(object sender, CancelEventArgs e)
        {
            _errorProvider.Clear();

            if (string.IsNullOrEmpty(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.ID_IS_EMPTY);
            }
            else if (!isUniqueID(txtID.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(sender as TextBox, Resources.NOT_UNIQUE_ID);
            }
            else
            {
                setTxtID();
            }
        }

        #endregion Set Txt ID                                                   

        #region Set Txt From To                                                 

        /// <summary>
        /// Stores the number typed in whichever coordinate box raised the event, telling the boxes
        /// apart by Name. FM boundaries and classic Level boundaries take only the From boxes, into
        /// SourceX and SourceY. Other classic types take From and To into FromX, FromY, ToX and
        /// ToY. Example: "12.5" in txtToX on an FM boundary writes nothing. Unparsable text is
        /// ignored, and the grid is not updated here.
        /// </summary>
        private void setTxtFromTo(object sender)
        {
            DataGridViewRow oldRow = dgv.CurrentRow;
            if (oldRow != null && oldRow.Index > -1)
            {
                string uniqueId = dgv[dgv.Columns["colGuid"].Index, oldRow.Index].Value.ToString();
                double val = 0;
                // sender is cast to TextBox, so only text boxes may call this.
                if (double.TryParse(((TextBox)sender).Text, out val))
                {
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        if (((TextBox)sender).Name == txtFromX.Name)
                        {
                            getFMBoundary(uniqueId).SourceX = val;
                        }
                        if (((TextBox)sender).Name == txtFromY.Name)
                        {
                            getFMBoundary(uniqueId).SourceY = val;
                        }
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                    else
                    {
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        IM21Boundary selectedBoundary = getBoundary(uniqueId);
                        if (selectedBoundary.BndType == Boundary2DType.Level)
                        {
                            if (((TextBox)sender).Name == txtFromX.Name)
                            {
                                selectedBoundary.SourceX = val;
                            }
                            if (((TextBox)sender).Name == txtFromY.Name)
                            {
                                selectedBoundary.SourceY = val;
                            }
                        }
                        else
                        {
                            if (((TextBox)sender).Name == txtFromX.Name)
                            {
                                selectedBoundary.FromX = val;
                            }
                            if (((TextBox)sender).Name == txtFromY.Name)
                            {
                                selectedBoundary.FromY = val;
                            }
                            if (((TextBox)sender).Name == txtToX.Name)
                            {
                                selectedBoundary.ToX = val;
                            }
                            if (((TextBox)sender).Name == txtToY.Name)
                            {
                                selectedBoundary.ToY = val;
                            }
                        }
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    }
                }
            }
        }

        #endregion Set Txt From To                                              

        #region Set Txt Constant                                                

        /// <summary>
        /// Parses txtConstantValue and, on success, writes it to the boundary's ConstValue and to
        /// the colConstant cell, with the list handler and grid events detached. The cell receives
        /// the parsed number, not the typed text. Unparsable text leaves both the model and the
        /// grid unchanged.
        /// </summary>
        private void setTxtConstantValue()
        {
            DataGridViewRow oldRow = dgv.CurrentRow;
            if (oldRow == null || oldRow.Index == -1)
                return;

            string uniqueId = dgv[dgv.Columns["colGuid"].Index, oldRow.Index].Value.ToString();

            double val;
            if (double.TryParse(txtConstantValue.Text, out val))
            {
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    getFMBoundary(uniqueId).ConstValue = val;
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    getBoundary(uniqueId).ConstValue = val;
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                }
                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;
                oldRow.Cells[dgv.Columns["colConstant"].Index].Value = val;
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        #endregion Set Txt Constant                                             

        #endregion Set                                                          

        #endregion Methods                                                      
    }
}
