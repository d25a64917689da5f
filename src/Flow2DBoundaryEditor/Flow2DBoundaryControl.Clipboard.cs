/*
 * Keeps a boundary grid in step with changes to the boundary list, and lets the user copy and
 * paste grid cells as tab-separated text. Model change events arrive through
 * OnBoundaryDataChanged, which rebuilds, appends, removes or refreshes grid rows and the detail
 * editors of the selected boundary. Ctrl+C puts the selection on the clipboard as plain text.
 * Ctrl+V splits the clipboard text into rows and cells with ClipBoardValues, starts at the cell
 * found by GetStartCell, and writes each value through PasteSetCellValue inside one undo
 * transaction. During the paste, data-changed events and the grid's own handlers are detached so
 * the individual writes do not trigger them.
 */
namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using LANNOLOR.Flooding.Interface;
    using LANNOLOR.Flooding.Interface.DataModule;
    using LANNOLOR.Flooding.GUI.EditorTemplates;
    using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
    using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;

    using LANNOLOR.Generic.DfsSelection.Constraints;

    using LANNOLOR.Flooding.GUI.Properties;

    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        /// <summary>
        /// Applies a model change to the grid. It reacts only when the sender is a boundary list;
        /// events from any other sender are ignored.
        /// </summary>
        private void OnBoundaryDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (sender is IM21BoundaryList)
            {
                switch (e.Action)
                {
                    case FloodingDataChangedAction.Fill:
                        filldgv();
                        break;

                    case FloodingDataChangedAction.Add:
                        IM21Boundary addedBoundary = (IM21Boundary)e.AffectedInstanceInfo.Instance;
                        filldgvOneRow(addedBoundary);
                        break;

                    case FloodingDataChangedAction.Remove:
                        // Rows are matched by boundary Id, not by position. A boundary with no row
                        // (index -1) is skipped, but the empty-grid check below still runs.
                        int rowIndex = FindRowIndex(((IM21Boundary)e.AffectedInstanceInfo.Instance).Id);
                        if (rowIndex != -1)
                        {
                            dgv.Rows.RemoveAt(rowIndex);
                        }
                        if (dgv.Rows.Count == 0)
                        {
                            // With the last row gone there is no boundary left to edit, so the
                            // detail controls are disabled.
                            enableAllControls(false);
                        }
                        break;

                    case FloodingDataChangedAction.Edit:
                        AffectedInstanceInfo boundaryInfo = e.AffectedInstanceInfo;
                        // Only plain property edits are handled here; an edit that carries a
                        // nested action is ignored.
                        if (boundaryInfo.Details.Action == FloodingDataChangedAction.None)
                        {
                            IM21Boundary item = (IM21Boundary)boundaryInfo.Instance;
                            int index = FindRowIndex(item.Id);
                            // A boundary with no row in the grid leaves the editors untouched.
                            if (index == -1)
                            {
                                break;
                            }

                            // The row is selected first so that the detail controls below show the
                            // edited boundary before one of them is overwritten with the new
                            // value.
                            dgvSelectRow(index);

                            switch (boundaryInfo.Details.Name)
                            {
                                case "Name":
                                    txtID.Text = item.Name;
                                    setTxtID();
                                    break;

                                case "BndType":
                                    cboBoundaryType.SelectedIndex = (int)item.BndType;
                                    // The handler is called directly because setting SelectedIndex
                                    // in code may not fire it, and the dependent controls must
                                    // still follow the new type.
                                    cboBoundaryType_SelectedIndexChanged(null, null);
                                    break;

                                case "Format2":
                                    cboHdBoundaryType.SelectedIndex = (int)item.Format2;
                                    cboHdBoundaryType_SelectedIndexChanged(null, null);
                                    break;

                                // Format2 and Format3 both drive the same combo box, so whichever
                                // one changed decides the selection shown.
                                case "Format3":
                                    cboHdBoundaryType.SelectedIndex = (int)item.Format3;
                                    cboHdBoundaryType_SelectedIndexChanged(null, null);
                                    break;

                                case "ConstValue":
                                    txtConstantValue.Text = item.ConstValue.ToString();
                                    setTxtConstantValue();
                                    break;

                                // A new file path also refreshes the item name shown, because the
                                // item is looked up in that file using the boundary's ItemNo.
                                case "FilePath":
                                    txtFilename.Text = item.FilePath;
                                    txtItem.Text = getDfsItemName(item.FilePath, item.ItemNo);
                                    setFileName(txtFilename.Text, item.ItemNo);
                                    break;

                                case "FromX":
                                    txtFromX.Text = item.FromX.ToString();
                                    setTxtFromTo(txtFromX);
                                    break;

                                case "FromY":
                                    txtFromY.Text = item.FromY.ToString();
                                    setTxtFromTo(txtFromY);
                                    break;

                                case "ToX":
                                // End-point edits fall through and update no control here.
                                case "ToY":
                                    break;

                                case "QHRelation":
                                    OnQHRelationDataChanged(item, boundaryInfo.Details.AffectedInstanceInfo);
                                    break;
                            }
                        }
                        break;

                    case FloodingDataChangedAction.BeginTransaction:
                    case FloodingDataChangedAction.EndTransaction:
                    default:
                        break;
                }
            }
        }

        private void focusDgvSelectRow(DataGridView dgv)
        {
            // A null or empty grid has no row to reload.
            if (dgv == null)
            {
                return;
            }
            if (dgv.RowCount == 0)
            {
                return;
            }

            // Reloads the first selected row, else the current row; with neither, nothing is refreshed.
            if (dgv.SelectedRows.Count == 0 && dgv.CurrentRow == null)
            {
                return;
            }

            int index = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Index : dgv.CurrentRow.Index;
            dgvSelectRow(index);
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Control on its own matches here; Ctrl+Shift+C or Ctrl+Alt+V does nothing.
                if (e.Modifiers == Keys.Control)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            CopyToClipboard();
                            break;

                        case Keys.V:
                            // Data-changed events and the grid's own value and selection handlers
                            // are detached during the paste so that per-cell writes do not echo
                            // back into the model or reselect rows. They are reattached
                            // afterwards, and the current selection is refreshed once at the end.
                            // A failed paste reattaches them all the same, without the refresh.
                            // Each is left subscribed once, even if the paste reattached it.
                            EnableDataChangedEvent(false);
                            dgv.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dgv_CellValueChanged);
                            dgv.SelectionChanged -= new System.EventHandler(dgv_SelectionChanged);
                            try
                            {
                                PasteClipboardValue();
                            }
                            finally
                            {
                                dgv.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(dgv_CellValueChanged);
                                dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgv_CellValueChanged);
                                dgv.SelectionChanged -= new System.EventHandler(dgv_SelectionChanged);
                                dgv.SelectionChanged += new System.EventHandler(dgv_SelectionChanged);
                                EnableDataChangedEvent(true);
                            }
                            focusDgvSelectRow(dgv);
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from copy or paste ends up here, including one raised after the
                // handlers were reattached. It is shown as a warning with the exception message
                // appended.
                MessageBox.Show(Resources.EditorDbGrid_Copy_paste_operation_failed + exception.Message, Resources.EditorDbGrid_Copy_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CopyToClipboard()
        {
            try
            {
                //do nothing if there is no content for copy
                if (dgv.SelectedCells.Count == 0)
                {
                    // An empty selection gives a warning and leaves the clipboard unchanged.
                    MessageBox.Show(Resources.EditorDbGrid_There_is_no_content_selected_for_copy,
                                    Resources.EditorDbGrid_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DataObject d = dgv.GetClipboardContent();
                if (d != null)
                {
                    // Mono copies the hidden colGuid too; the paste would shift by it.
                    string text = dgv.CopiedText(d);
                    // The grid's content is replaced with one Unicode text format, so the
                    // clipboard holds only the text that the paste reads back.
                    d = new DataObject(DataFormats.UnicodeText, text);
                    // With copy set to false the data need not outlive the application. A busy
                    // clipboard is retried up to 5 times, 100 ms apart.
                    Clipboard.SetDataObject(d, false, 5, 100);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(Resources.EditorDbGrid_Copy_paste_operation_failed + exception.Message, Resources.EditorDbGrid_Copy_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //USE first selected cell as cell for paste
        private void PasteClipboardValue()
        {
            //make sure mesh is created
            if (!isMeshGenerated())
            {
                // Pasting is refused until a mesh exists.
                MessageBox.Show(Resources.MESH_GENERATE_MESSAGE);
                return;
            }

            if (dgv.SelectedCells.Count == 0)
            {
                MessageBox.Show(Resources.EditorDbGrid_Please_select_a_start_cell_to_paste_from,
                                Resources.EditorDbGrid_Paste, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            List<PasteFailureInfo> pasteFailureInfos = new List<PasteFailureInfo>();
            // Pasting starts at the topmost selected row and the leftmost selected column by
            // display order, even when these come from different cells.
            DataGridViewCell startCell = GetStartCell(dgv);
            if(startCell == null){return;}
            int iRowIndex = startCell.RowIndex;
            Dictionary<int, Dictionary<int, string>> dicClipboardValue;
            // All cell writes share one undo transaction, so the whole paste can be undone in one
            // step.
            using (var transaction = _floodingManager.UndoManager.CreateTransaction(null))
            {
                dicClipboardValue = ClipBoardValues(Clipboard.GetText());
                foreach (var rowIndex in dicClipboardValue.Keys)
                {
                    var iColumnIndex = startCell.ColumnIndex;

                    // Rows are appended one at a time as the paste runs past the end. For example,
                    // three clipboard lines pasted from the last row give two new rows.
                    if (iRowIndex == dgv.RowCount)
                    {
                        addOneRecord();
                    }

                    //Ignore first row for _domain2DType = 4 (DFSU 3D Sigma z Layer)
                    //Since it is Top layer which cannot be edited
                    if(_domain2DType == Domain2DType.Domain2DTypeFM && (iRowIndex == 0)){iRowIndex++;continue;}
                    foreach (var columnIndex in dicClipboardValue[rowIndex].Keys)
                    {
                        if (iColumnIndex >= 0 && iColumnIndex < dgv.Columns.Count)
                        {
                            var myValue = dicClipboardValue[rowIndex][columnIndex];
                            var originalValue = dgv[iColumnIndex, iRowIndex].Value as string;
                            // A value equal to the cell's current text is not written, so
                            // unchanged cells create no record update.
                            if (originalValue != myValue)
                            {
                                if (iColumnIndex == dgv.Columns["colGuid"].Index)
                                {
                                    // Do not paste cell value into the Guid column
                                }
                                else if (iColumnIndex == dgv.Columns["colID"].Index)
                                {
                                    // A pasted identifier is applied only if it is unique;
                                    // otherwise the cell is left unchanged, listed as refused, and
                                    // the paste carries on.
                                    if (isUniqueIdEx(myValue))
                                    {
                                        // The model record is updated only after the cell accepted
                                        // the value.
                                        if (PasteSetCellValue(dgv, iRowIndex, iColumnIndex, myValue))
                                        {
                                            updateRecordByCellValue(this.dgv, iRowIndex, iColumnIndex, true);
                                        }
                                    }
                                    else
                                    {
                                        // The refusal is logged with the row's current identifier,
                                        // the column header, the rejected value and the reason.
                                        pasteFailureInfos.Add(new PasteFailureInfo(dgv["colID", iRowIndex].Value as string, dgv.Columns[iColumnIndex].HeaderText, myValue, Resources.NOT_UNIQUE_ID));
                                    }
                                }
                                else if (PasteSetCellValue(dgv, iRowIndex, iColumnIndex, myValue))
                                {
                                    updateRecordByCellValue(this.dgv, iRowIndex, iColumnIndex, true);
                                }
                                else
                                {
                                    // Any other value that the cell rejects is listed as a failed
                                    // write. The paste goes on with the next cell.
                                    pasteFailureInfos.Add(new PasteFailureInfo(dgv["colID", iRowIndex].Value as string, dgv.Columns[iColumnIndex].HeaderText, myValue, Resources.EditorDbGrid_PasteClipboardValue_Error));
                                }
                            }
                        }
                        // Moves to the next visible, non-frozen column by grid order, so hidden
                        // columns are skipped. Past the last such column the rest of the line is
                        // dropped.
                        var nextColumn = dgv.Columns.NextVisibleColumn(dgv.Columns[iColumnIndex]);
                        // When the line holds more values than remain to the right of the start
                        // cell, the extra values are lost.
                        if (nextColumn == null)
                        {
                            break;
                        }
                        iColumnIndex = nextColumn.Index;
                    }
                    // The target row advances once per clipboard line, including a line whose
                    // cells were all skipped.
                    iRowIndex++;
                }

                // The end notification goes to whichever boundary list matches the domain type. It
                // is sent before the transaction is disposed.
                if(_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.PushTransactionEndNotification("Transaction");
                }
                else
                {
                    _m21BoundaryList.PushTransactionEndNotification("Transaction");
                }
            }

            if (pasteFailureInfos.Count > 0)
            {
                // One summary reports how many cells were refused; it does not list them
                // individually.
                MessageBox.Show(this, String.Format(Resources.EditorDbGrid_PasteClipboardValue_Error, pasteFailureInfos.Count), Resources.EditorDbGrid_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes one pasted string into a cell and reports whether it was accepted. Several cases
        /// return true without writing anything: a null value, a button column, or a column type
        /// not handled below. Any exception, for example from a missing colConstant column, counts
        /// as a refusal.
        /// </summary>
        public static bool PasteSetCellValue(DataGridView dgv, int row, int col, string myValue)
        {
            try
            {
                if (myValue == null)
                {
                    return true;
                }

                if (dgv.Columns[col] is DataGridViewButtonColumn)
                {
                    return true;
                }

                if (dgv.Columns[col] is DataGridViewComboBoxColumn)
                {
                    // A combo cell accepts only a display value found in the SortedList stored in
                    // the cell's Tag. A cell without such a list refuses every value.
                    if (dgv[col,row].Tag != null && dgv[col, row].Tag is SortedList<int, string> && ((SortedList<int, string>)dgv[col, row].Tag).ContainsValue(myValue))
                    {
                        dgv[col, row].Value = myValue;
                        return true;
                    }
                    return false;
                }

                if (dgv.Columns[col] is DataGridViewDatetimeColumn)
                {
                    try
                    {
                        // A date that DateTime.Parse rejects, which depends on the current
                        // culture, refuses the cell.
                        dgv[col, row].Value = DateTime.Parse(myValue);
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (dgv.Columns[col] is DataGridViewTextBoxColumn)
                {
                    double dummy;
                    // The constant column accepts only numbers; other input is refused.
                    if (col == dgv.Columns["colConstant"].Index)
                    {
                        // Parsing uses the current culture, so "1,5" and "1.5" may be judged
                        // differently. The original string is stored, not the parsed number.
                        if (!Double.TryParse(myValue, out dummy))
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

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Picks the smallest selected row index and, separately, the selected column with the
        /// smallest DisplayIndex. For example, selected cells at (row 3, display 1) and (row 1,
        /// display 4) give row 1 and the column shown at display 1. Returns null when nothing is
        /// selected.
        /// </summary>
        public static DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
            {
                return null;
            }
            // These start values are always replaced by the first selected cell, because every row
            // index and display index is at most these maxima.
            int minRow = dgView.Rows.Count - 1;
            int displayIndex = dgView.Columns.Count - 1;
            int column = dgView.Columns.Count - 1;
            foreach (DataGridViewCell cell in dgView.SelectedCells)
            {
                if (cell.RowIndex < minRow)
                {
                    minRow = cell.RowIndex;
                }
                // When display indexes tie, the later cell in the enumeration wins. This makes no
                // difference because such cells share a column.
                if (!(dgView.Columns[cell.ColumnIndex].DisplayIndex > displayIndex))
                {
                    displayIndex = dgView.Columns[cell.ColumnIndex].DisplayIndex;
                    column = cell.ColumnIndex;
                }
            }
            return dgView[column, minRow];
        }

        /// <summary>
        /// Turns clipboard text into a dictionary keyed by line number, each holding cells keyed by
        /// tab position. For example, "1\t2\r\n3\r\n" becomes {0: {0: "1", 1: "2"}, 1: {0: "3"}}.
        /// An empty string gives an empty dictionary.
        /// </summary>
        public static Dictionary<Int32, Dictionary<Int32, string>> ClipBoardValues(String clipboardValue)
        {
            Dictionary<Int32, Dictionary<Int32, String>> dicValue = new Dictionary<Int32, Dictionary<Int32, String>>();

            //Rows end with "\r\n", or with "\n" in Mono's grid copy and in text copied from other programs under Linux.
            //I believe, the clipboard always addes last rowend meaning that there is always an empty row at the end.
            var coll = new List<string>(clipboardValue.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None));
            // "\r\n" is listed before "\n", so a Windows line ending is split as a whole and no
            // stray "\r" is left on the cells.
            if (coll.Count > 0)
            {
                var lastLine = coll[coll.Count - 1];
                // Only one trailing empty line is removed. A blank line in the middle stays as a
                // row with a single empty cell, which is pasted as an empty value.
                if (string.IsNullOrEmpty(lastLine))
                {
                    coll.RemoveAt(coll.Count - 1);
                }

                for (Int32 iRow = 0; iRow <= coll.Count - 1; iRow++)
                {
                    dicValue[iRow] = new Dictionary<Int32, String>();
                    // Tabs are not unescaped or quoted, so a value containing a tab is split
                    // across cells.
                    String[] myStrings = coll[iRow].Split('\t');

                    if (myStrings.Length == 0)
                    {
                        dicValue[iRow][0] = String.Empty; 
                        continue;
                    }

                    for (Int32 iCell = 0; iCell <= myStrings.Length - 1; iCell++)
                    {
                        dicValue[iRow][iCell] = myStrings[iCell];
                    }
                }
            }

            return dicValue;
        }

        /// <summary>
        /// Releases the designer's components only on an explicit dispose, not during finalization,
        /// and then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
