/*
 * Keeps a grid of boundaries, with one row per boundary, in step with the detail controls and with
 * the boundary objects behind them. Each boundary is looked up by the row's colGuid cell, through
 * getFMBoundary when _domain2DType is FM and through getBoundary otherwise. Data goes from model
 * to row in filldgvOneRow, and from the selected row to the detail controls through dgvSelectRow,
 * updateControlsByRow and updateControlByBoundaryType(true). Combo edits go back to the model
 * through the two SelectedIndexChanged handlers, which then rewrite the row's combo cells. Grid,
 * combo and boundary-list events are detached around every programmatic write, so one update does
 * not re-enter the handlers. The sub-type index maps to a different field per boundary type:
 * Format2 for flow, Format3 for water level, QHType for Q-H, HDSource.SourceType for wind and
 * pressure, and ClosedType for FM closed boundaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Generic.DfsSelection.Constraints;
using LANNOLOR.Generic.DfsSelection.GUI;
using ThinkGeo.MapSuite.Core;
using MapColor = ThinkGeo.MapSuite.Core.GeoColor;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region Private methods

        #region Initial and show controls

        /// <summary>
        /// Appends one grid row for the boundary, fills its combo cells, then makes it the current
        /// row. A null boundary does nothing. Combo values are picked from the cell's item list by
        /// casting the enum to int, so item order must follow enum order. For example, a boundary
        /// type whose integer value is 2 shows Items[2].
        /// </summary>
        private void filldgvOneRow(IM21Boundary boundary)
        {
            if (boundary == null)
            {
                return;
            }

            // Detached so that building and adding the row does not run the selection or value
            // handlers on a half-filled row. Both are reattached once the row is in the grid.
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged -= dgv_CellValueChanged;

            DataGridViewRow newRow = new DataGridViewRow();
            // CreateCells gives the row the grid's own cell types. colBndType and colHDType must
            // therefore be combo-box columns for the casts below to yield cells.
            newRow.CreateCells(dgv);

            newRow.Cells[dgv.Columns["colGuid"].Index].Value = boundary.Id;
            newRow.Cells[dgv.Columns["colID"].Index].Value = boundary.Name;

            DataGridViewComboBoxCell cbbTypeCell = newRow.Cells[dgv.Columns["colBndType"].Index] as DataGridViewComboBoxCell;
            // The type cell's list is filled before its value is set, because the value is taken
            // from that list by index. An enum value past the list's end throws
            // ArgumentOutOfRangeException.
            fillCellItems(cbbTypeCell, _boundaryTypeList);
            newRow.Cells[dgv.Columns["colBndType"].Index].Value = cbbTypeCell.Items[(int)boundary.BndType];

            DataGridViewComboBoxCell cbbColHDTypeCell = newRow.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
            // The HD sub-type list depends on the boundary type, so it is built for this
            // boundary's type before a sub-type index is picked from it.
            fillColHDTypeItems(boundary.BndType, cbbColHDTypeCell);
            if (boundary.BndType == Boundary2DType.Flow)
            {
                newRow.Cells[dgv.Columns["colHDType"].Index].Value = cbbColHDTypeCell.Items[(int)boundary.Format2];
            }
            else if (boundary.BndType == Boundary2DType.WaterLevel)
            {
                newRow.Cells[dgv.Columns["colHDType"].Index].Value = cbbColHDTypeCell.Items[(int)boundary.Format3];
            }
            else if (boundary.BndType == Boundary2DType.Q_H)
            {
                newRow.Cells[dgv.Columns["colHDType"].Index].Value = cbbColHDTypeCell.Items[(int)boundary.QHRelation.QHType];
            }
            else if (boundary.BndType == Boundary2DType.Wind || boundary.BndType == Boundary2DType.AtmosphericPressure)
            {
                // For wind and pressure, a source type beyond the cell's item list leaves the HD
                // cell unset instead of indexing past the end.
                if ((int)boundary.HDSource.SourceType < cbbColHDTypeCell.Items.Count)
                {
                    newRow.Cells[dgv.Columns["colHDType"].Index].Value = cbbColHDTypeCell.Items[(int)boundary.HDSource.SourceType];
                }
            }

            newRow.Cells[dgv.Columns["colConstant"].Index].Value = boundary.ConstValue;
            newRow.Cells[dgv.Columns["colFileName"].Index].Value = boundary.FilePath;

            // Add returns the new row's index, which is used to select the row at the end.
            int newRowIndex = dgv.Rows.Add(newRow);

            //Closed type column Domain FM
            enableClosedColumnControls(newRow);

            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;

            // Controls are first reset and then enabled by type. Because a row was just added,
            // Rows.Count is at least 1, so dgvSelectRow turns everything on again and loads the
            // detail controls for this row.
            enableAllControls(false);
            enableControls();
            dgvSelectRow(newRowIndex);
        }

        /// <summary>
        /// Makes the given row current by moving the current cell to its colID cell, then loads the
        /// detail controls for that row directly. An empty grid does nothing. rowIndex must be a
        /// valid row index, since only the row count is checked.
        /// </summary>
        private void dgvSelectRow(int rowIndex)
        {
            if (dgv.Rows.Count > 0)
            {
                enableAllControls(true);
                dgv.SelectionChanged -= dgv_SelectionChanged;
                // Setting CurrentCell changes the selection. With SelectionChanged detached,
                // updateControlsByRow runs once, from the next line, and not a second time through
                // the handler.
                dgv.CurrentCell = dgv.Rows[rowIndex].Cells[dgv.Columns["colID"].Index];
                dgv.SelectionChanged += dgv_SelectionChanged;
                updateControlsByRow(rowIndex);
            }
        }

        #endregion Initial and show controls

        /// <summary>
        /// Copies the row's ID and boundary type into the detail controls. A negative row, meaning
        /// no selection, is ignored. In an FM domain, row 0 cannot be deleted, as the note below
        /// says.
        /// </summary>
        private void updateControlsByRow(int row)
        {
            if (row < 0)
            {
                return;
            }

            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                // Delete enabling follows dgv.CurrentRow, not the row argument. The two normally
                // match when called from dgvSelectRow, which sets the current cell first.
                DataGridViewRow rowCurrent = dgv.CurrentRow;
                if (rowCurrent != null && rowCurrent.Index == 0)  //The selected Row is OpenSea,Cannot delete
                {
                    toolStripButtonDelete.Enabled = false;
                }
                else
                {
                    toolStripButtonDelete.Enabled = true;
                }
            }

            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                // The FM and non-FM branches run the same steps. The difference in source comes
                // later, inside updateControlByBoundaryType.
                string guid = dgv[dgv.Columns["colGuid"].Index, row].Value.ToString();

                txtID.Text = string.Empty;
                if (dgv[dgv.Columns["colID"].Index, row].Value != null)
                {
                    txtID.Text = dgv[dgv.Columns["colID"].Index, row].Value.ToString();
                }

                // The type is parsed back from the cell's displayed text by getBndType and applied
                // to the combo by its integer value. The combo's handler is detached so that this
                // load does not write the type back into the model.
                Boundary2DType bndType = getBndType(dgv[dgv.Columns["colBndType"].Index, row].FormattedValue.ToString());
                cboBoundaryType.SelectedIndexChanged -= cboBoundaryType_SelectedIndexChanged;
                cboBoundaryType.SelectedIndex = (int)bndType;
                // Loads everything else (sub-type, coordinates, values, map) from the boundary
                // object. The flag true means model to controls.
                updateControlByBoundaryType(true);
                cboBoundaryType.SelectedIndexChanged += cboBoundaryType_SelectedIndexChanged;
            }
            else
            {
                string guid = dgv[dgv.Columns["colGuid"].Index, row].Value.ToString();

                txtID.Text = string.Empty;
                if (dgv[dgv.Columns["colID"].Index, row].Value != null)
                {
                    txtID.Text = dgv[dgv.Columns["colID"].Index, row].Value.ToString();
                }

                Boundary2DType bndType = getBndType(dgv[dgv.Columns["colBndType"].Index, row].FormattedValue.ToString());
                cboBoundaryType.SelectedIndexChanged -= cboBoundaryType_SelectedIndexChanged;
                cboBoundaryType.SelectedIndex = (int)bndType;
                updateControlByBoundaryType(true);
                cboBoundaryType.SelectedIndexChanged += cboBoundaryType_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Synchronises the boundary type between the combo and the model for the current row, in
        /// the direction given by the flag. true copies boundary.BndType into cboBoundaryType;
        /// false writes the combo's type into the boundary. It then derives the sub-type from the
        /// model, rebuilds cboHdBoundaryType for that type, and fills the matching detail fields.
        /// Nothing happens when there is no current row.
        /// </summary>
        private void updateControlByBoundaryType(bool bFromDataToControl)
        {
            DataGridViewRow rowCurrent = dgv.CurrentRow;

            if (rowCurrent != null && rowCurrent.Index > -1)
            {
                string guid = dgv[dgv.Columns["colGuid"].Index, rowCurrent.Index].Value.ToString();
                // Starts from the combo's type. On the model-to-controls path it is replaced just
                // below by the boundary's stored type.
                Boundary2DType bndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);

                enableControls();

                int subType = 0;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    IM21FMBoundary boundary = getFMBoundary(guid);
                    if (bFromDataToControl)
                    {
                        // The combo's handler is not detached here. On the true path the caller,
                        // updateControlsByRow, has already detached it.
                        cboBoundaryType.SelectedIndex = (int)(boundary.BndType);
                        bndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);
                        if (bndType == Boundary2DType.Wind)
                        {
                            txtFromX.Text = getFMBoundary(guid).SourceX.ToString();
                            txtFromY.Text = getFMBoundary(guid).SourceY.ToString();
                        }
                    }
                    else
                    {
                        // The list's change event is detached around the write so that this
                        // control's own handler does not react to a change it made itself.
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        boundary.BndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }

                    // FM boundaries of these five types have mesh nodes, which are converted to
                    // vertices and drawn on the map. Wind, evaporation and rainfall boundaries are
                    // not drawn here.
                    if (bndType == Boundary2DType.Flow || bndType == Boundary2DType.WaterLevel || bndType == Boundary2DType.Q_H || bndType == Boundary2DType.AtmosphericPressure || bndType == Boundary2DType.ClosedBoundary)
                    {
                        IMeshNode[] pointList = boundary.Location;
                        List<Vertex> pointListV = MeshNodeToLocation(pointList);

                        displayMap(pointListV);
                    }

                    // The sub-type is read after any write-back, so it matches the type now in the
                    // model. Types not listed here leave subType at 0.
                    if (boundary.BndType == Boundary2DType.Flow)
                    {
                        subType = (int)boundary.Format2;
                    }
                    else if (boundary.BndType == Boundary2DType.WaterLevel)
                    {
                        subType = (int)boundary.Format3;
                    }
                    else if (boundary.BndType == Boundary2DType.Q_H)
                    {
                        subType = (int)boundary.QHRelation.QHType;
                    }
                    else if (boundary.BndType == Boundary2DType.Wind || boundary.BndType == Boundary2DType.AtmosphericPressure)
                    {
                        subType = (int)boundary.HDSource.SourceType;
                    }
                    else if (boundary.BndType == Boundary2DType.ClosedBoundary)
                    {
                        subType = (int)boundary.ClosedType;
                    }
                }
                else
                {
                    IM21Boundary boundary = getBoundary(guid);
                    if (bFromDataToControl)
                    {
                        cboBoundaryType.SelectedIndex = (int)(boundary.BndType);
                        bndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);

                        // All four coordinate boxes are hidden first. Flow, water level and Q-H
                        // then show the full from/to line, and wind shows only the from pair,
                        // filled with the source point. This happens only on the model-to-controls
                        // path.
                        txtFromX.Visible = txtFromY.Visible = txtToX.Visible = txtToY.Visible = false;
                        if (bndType == Boundary2DType.Flow || bndType == Boundary2DType.WaterLevel || bndType == Boundary2DType.Q_H)
                        {
                            txtFromX.Visible = txtFromY.Visible = txtToX.Visible = txtToY.Visible = true;
                            txtFromX.Text = boundary.FromX.ToString();
                            txtFromY.Text = boundary.FromY.ToString();
                            txtToX.Text = boundary.ToX.ToString();
                            txtToY.Text = boundary.ToY.ToString();
                        }
                        else if (bndType == Boundary2DType.Wind)
                        {
                            txtFromX.Visible = txtFromY.Visible = true;
                            txtFromX.Text = boundary.SourceX.ToString();
                            txtFromY.Text = boundary.SourceY.ToString();
                        }
                    }
                    else
                    {
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        boundary.BndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    }

                    if (boundary.BndType == Boundary2DType.Flow)
                    {
                        subType = (int)boundary.Format2;
                    }
                    else if (boundary.BndType == Boundary2DType.WaterLevel)
                    {
                        subType = (int)boundary.Format3;
                    }
                    else if (boundary.BndType == Boundary2DType.Q_H)
                    {
                        subType = (int)boundary.QHRelation.QHType;
                    }
                    else if (boundary.BndType == Boundary2DType.Wind || boundary.BndType == Boundary2DType.AtmosphericPressure)
                    {
                        subType = (int)boundary.HDSource.SourceType;
                    }

                    // For non-FM boundaries, only atmospheric pressure draws its location list on
                    // the map.
                    if (bndType == Boundary2DType.AtmosphericPressure)
                    {
                        List<Vertex> pointList = new List<Vertex>();
                        foreach (ILocation2D point in boundary.LocationList)
                            pointList.Add(new Vertex(point.X, point.Y));
                        displayMap(pointList);
                    }
                }

                // Detached for the whole rebuild. Setting the data source and SelectedIndex would
                // otherwise call updateControlByHDBoundaryType and write the sub-type back into
                // the model while it is still being loaded. It is reattached at the end.
                cboHdBoundaryType.SelectedIndexChanged -= cboHdBoundaryType_SelectedIndexChanged;

                SortedList<int, string> hdTypeList;
                DataGridViewComboBoxCell cboHDTypecell;
                IM2DHDSource source;

                // Each branch hides all HD groups, shows the one for this type, loads that type's
                // sub-type list, and selects subType in it. For example, a flow boundary with
                // Format2 equal to 1 selects index 1. switchDischargeControls then gets FormatType
                // 1, and the file name and item name are filled instead of the constant.
                if (bndType == Boundary2DType.Flow)
                {
                    enableHDControls(false);
                    enableHDDischargeControls(true);
                    setCboHdBoundaryTypeDataSource(_boundaryHDDischargeTypeList);
                    cboHdBoundaryType.SelectedIndex = subType;
                    switchDischargeControls((FormatType)cboHdBoundaryType.SelectedIndex);

                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        // Index 0 is the constant form and shows the constant value; any other
                        // index shows the data file and its item name. Soft-start values are shown
                        // only for FM boundaries.
                        if (cboHdBoundaryType.SelectedIndex == 0)
                        {
                            txtConstantValue.Text = getFMBoundary(guid).ConstValue.ToString();
                        }
                        else
                        {
                            txtFilename.Text = getFMBoundary(guid).FilePath;
                            txtItem.Text = getDfsItemName(getFMBoundary(guid).FilePath, getFMBoundary(guid).ItemNo);
                        }

                        txtTimeInterval.Text = getFMBoundary(guid).SoftStart.TimeInterval.ToString();
                        txtRefValue.Text = getFMBoundary(guid).SoftStart.ReferenceValue.ToString();

                        // The interpolation type applies only to sub-type 1, and its handler is
                        // detached so that loading it does not count as an edit.
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            cboInterpolationType.SelectedIndexChanged -= cboInterpolationType_SelectedIndexChanged;
                            cboInterpolationType.SelectedIndex = (int)getFMBoundary(guid).InterpolationType;
                            cboInterpolationType.SelectedIndexChanged += cboInterpolationType_SelectedIndexChanged;
                        }
                    }
                    else
                    {
                        if (cboHdBoundaryType.SelectedIndex == 0)
                        {
                            txtConstantValue.Text = getBoundary(guid).ConstValue.ToString();
                        }
                        else
                        {
                            txtFilename.Text = getBoundary(guid).FilePath;
                            txtItem.Text = getDfsItemName(getBoundary(guid).FilePath, getBoundary(guid).ItemNo);
                        }
                    }
                }
                else if (bndType == Boundary2DType.Wind || bndType == Boundary2DType.AtmosphericPressure)
                {
                    enableHDControls(false);
                    enableHDPointControls(true);
                    // The wind and pressure list is built by getCboHdBoundaryTypeDataSourceList.
                    // When the stored source type does not fit that list, the combo is emptied,
                    // and the row's HD cell loses its items and is blanked with grid events
                    // detached.
                    hdTypeList = getCboHdBoundaryTypeDataSourceList();
                    if (subType < hdTypeList.Count)
                    {
                        setCboHdBoundaryTypeDataSource(hdTypeList);
                        cboHdBoundaryType.SelectedIndex = subType;

                        cboHDTypecell = dgv.CurrentRow.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                        fillColHDTypeItems(bndType, cboHDTypecell);
                    }
                    else
                    {
                        cboHdBoundaryType.DataSource = null;
                        cboHdBoundaryType.SelectedIndex = -1;
                        cboHDTypecell = dgv.CurrentRow.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                        cboHDTypecell.Items.Clear();

                        dgv.SelectionChanged -= dgv_SelectionChanged;
                        dgv.CellValueChanged -= dgv_CellValueChanged;
                        cboHDTypecell.Value = string.Empty;
                        dgv.CellValueChanged += dgv_CellValueChanged;
                        dgv.SelectionChanged += dgv_SelectionChanged;
                    }

                    // The source object is fetched by guid, and the point-source controls are
                    // switched and filled for the selected source type.
                    source = getHDSource(guid);
                    switchPointSourceControls((BndSourceType)cboHdBoundaryType.SelectedIndex, source);
                    setValueOfPointSourceControls((BndSourceType)cboHdBoundaryType.SelectedIndex, source);
                }
                else if (bndType == Boundary2DType.WaterLevel)
                {
                    enableHDControls(false);
                    enableHDWaterLevelControls(true);
                    setCboHdBoundaryTypeDataSource(_boundaryHDWaterLevelTypeList);
                    cboHdBoundaryType.SelectedIndex = subType;

                    switchWaterLevelControls((FormatType)cboHdBoundaryType.SelectedIndex);

                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        if (cboHdBoundaryType.SelectedIndex == 0)
                        {
                            txtConstantValue.Text = getFMBoundary(guid).ConstValue.ToString();
                        }
                        else
                        {
                            txtFilename.Text = getFMBoundary(guid).FilePath;
                            txtItem.Text = getDfsItemName(getFMBoundary(guid).FilePath, getFMBoundary(guid).ItemNo);
                        }

                        txtTimeInterval.Text = getFMBoundary(guid).SoftStart.TimeInterval.ToString();
                        txtRefValue.Text = getFMBoundary(guid).SoftStart.ReferenceValue.ToString();

                        // One detach covers both sub-type 1 and sub-type 2. Sub-type 2 also loads
                        // the interpolation order.
                        cboInterpolationType.SelectedIndexChanged -= cboInterpolationType_SelectedIndexChanged;
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            cboInterpolationType.SelectedIndex = (int)getFMBoundary(guid).InterpolationType;
                        }
                        else if (cboHdBoundaryType.SelectedIndex == 2)
                        {
                            cboInterpolationType.SelectedIndex = (int)getFMBoundary(guid).InterpolationType;

                            // The order combo is wired to the interpolation handler, so that
                            // handler is detached from it while the stored order is loaded.
                            cboWaterLevelOrder.SelectedIndexChanged -= cboInterpolationType_SelectedIndexChanged;
                            cboWaterLevelOrder.SelectedIndex = (int)getFMBoundary(guid).InterpolationOrder;
                            cboWaterLevelOrder.SelectedIndexChanged += cboInterpolationType_SelectedIndexChanged;
                        }

                        cboInterpolationType.SelectedIndexChanged += cboInterpolationType_SelectedIndexChanged;
                    }
                    else
                    {
                        // Constant sub-type shows the value; otherwise the file path and the item
                        // name resolved from it are shown.
                        if (cboHdBoundaryType.SelectedIndex == (int)FormatType.Constant)
                        {
                            txtConstantValue.Text = getBoundary(guid).ConstValue.ToString();
                        }
                        else
                        {
                            txtFilename.Text = getBoundary(guid).FilePath;
                            txtItem.Text = getDfsItemName(getBoundary(guid).FilePath, getBoundary(guid).ItemNo);
                        }
                    }
                }
                else if (bndType == Boundary2DType.Q_H)
                {
                    enableHDControls(false);
                    enableHDQHControls(true);
                    setCboHdBoundaryTypeDataSource(_boundaryHDQHTypeList);
                    cboHdBoundaryType.SelectedIndex = subType;

                    switchQHControls((QHRelationType)cboHdBoundaryType.SelectedIndex);

                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        // The Q-H table is always filled from the stored relation. The reference
                        // value is shown only for sub-type 1.
                        fillQHDataGridView(getFMBoundary(guid).QHRelation);
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            QHtxtRef.Text = getFMBoundary(guid).QHRelation.ReferenceValue.ToString();
                        }

                        txtTimeInterval.Text = getFMBoundary(guid).SoftStart.TimeInterval.ToString();
                        txtRefValue.Text = getFMBoundary(guid).SoftStart.ReferenceValue.ToString();

                    }
                    else
                    {
                        fillQHDataGridView(getBoundary(guid).QHRelation);
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            QHtxtRef.Text = getBoundary(guid).QHRelation.ReferenceValue.ToString();
                        }
                    }
                }
                else if (bndType == Boundary2DType.ClosedBoundary)
                {
                    // Only FM boundaries carry a closed sub-type. For a non-FM closed boundary,
                    // subType stays 0.
                    enableHDControls(false);
                    enableHDClosed(true);
                    setCboHdBoundaryTypeDataSource(_boundaryHDClosedTypeList);
                    cboHdBoundaryType.SelectedIndex = subType;
                }
                else if (bndType == Boundary2DType.Evaporation)
                {
                    // Evaporation and rainfall only switch the visible groups, and the HD combo's
                    // list is left as it was.
                    enableHDControls(false);
                    enableHDEvaporation(true);
                }
                else if (bndType == Boundary2DType.Rainfall)
                {
                    enableHDControls(false);
                    enableHDRainfall(true);
                }

                cboHdBoundaryType.SelectedIndexChanged += cboHdBoundaryType_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Reacts to a sub-type change for the current row. It switches the visible detail controls
        /// for the boundary type held in cboBoundaryType, then writes the combo's index into the
        /// matching sub-type field of the model with the list event detached. Last, it refreshes
        /// the constant, file and item boxes from the model. The sub-type list itself is not
        /// rebuilt here.
        /// </summary>
        private void updateControlByHDBoundaryType()
        {
            DataGridViewRow rowCurrent = dgv.CurrentRow;

            if (rowCurrent != null && rowCurrent.Index > -1)
            {
                string guid = dgv[dgv.Columns["colGuid"].Index, rowCurrent.Index].Value.ToString();

                enableControls();

                // The type comes from the combo, not from the model. Callers keep the two equal by
                // writing the type first.
                Boundary2DType bndType = (Boundary2DType)(cboBoundaryType.SelectedIndex);

                if (bndType == Boundary2DType.Flow)
                {
                    switchDischargeControls((FormatType)cboHdBoundaryType.SelectedIndex);
                }
                else if (bndType == Boundary2DType.Wind || bndType == Boundary2DType.AtmosphericPressure)
                {
                    // For wind and pressure the source object is needed to switch the controls and
                    // to fill them for the new source type.
                    IM2DHDSource source = getHDSource(guid);
                    switchPointSourceControls((BndSourceType)cboHdBoundaryType.SelectedIndex, source);
                    setValueOfPointSourceControls((BndSourceType)cboHdBoundaryType.SelectedIndex, source);
                }
                else if (bndType == Boundary2DType.WaterLevel)
                {
                    switchWaterLevelControls((FormatType)cboHdBoundaryType.SelectedIndex);
                }
                else if (bndType == Boundary2DType.Q_H)
                {
                    // Q-H refills the relation table and soft-start fields because the visible
                    // fields depend on the relation type.
                    switchQHControls((QHRelationType)cboHdBoundaryType.SelectedIndex);

                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        fillQHDataGridView(getFMBoundary(guid).QHRelation);
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            QHtxtRef.Text = getFMBoundary(guid).QHRelation.ReferenceValue.ToString();
                        }
                        txtTimeInterval.Text = getFMBoundary(guid).SoftStart.TimeInterval.ToString();
                        txtRefValue.Text = getFMBoundary(guid).SoftStart.ReferenceValue.ToString();

                    }
                    else
                    {
                        fillQHDataGridView(getBoundary(guid).QHRelation);
                        if (cboHdBoundaryType.SelectedIndex == 1)
                        {
                            QHtxtRef.Text = getBoundary(guid).QHRelation.ReferenceValue.ToString();
                        }
                    }
                }

                // Writes the sub-type back according to the model's type. For example, for a
                // water-level boundary with index 2 selected, Format3 becomes (FormatType)2.
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    IM21FMBoundary boundary = getFMBoundary(guid);
                    if (boundary.BndType == Boundary2DType.Flow)
                    {
                        boundary.Format2 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.WaterLevel)
                    {
                        boundary.Format3 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.Q_H)
                    {
                        boundary.QHRelation.QHType = (QHRelationType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.Wind || boundary.BndType == Boundary2DType.AtmosphericPressure)
                    {
                        boundary.HDSource.SourceType = (BndSourceType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.ClosedBoundary)
                    {
                        // Only the FM boundary has a closed type. For the other boundary
                        // kind, a closed boundary's sub-type is not stored.
                        boundary.ClosedType = (FMClosedType)cboHdBoundaryType.SelectedIndex;
                    }
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    // These boxes are refreshed for every type, after the event has been
                    // reattached.
                    txtConstantValue.Text = boundary.ConstValue.ToString();
                    txtFilename.Text = boundary.FilePath;
                    txtItem.Text = getDfsItemName(boundary.FilePath, boundary.ItemNo);


                    if (bndType == Boundary2DType.Flow)
                    {
                        // Unlike the load in updateControlByBoundaryType, the interpolation
                        // handler stays attached while this index is set.
                        cboInterpolationType.SelectedIndex = (int)boundary.InterpolationType;
                    }
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    IM21Boundary boundary = getBoundary(guid);
                    if (boundary.BndType == Boundary2DType.Flow)
                    {
                        boundary.Format2 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.WaterLevel)
                    {
                        boundary.Format3 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.Q_H)
                    {
                        boundary.QHRelation.QHType = (QHRelationType)cboHdBoundaryType.SelectedIndex;
                    }
                    else if (boundary.BndType == Boundary2DType.Wind || boundary.BndType == Boundary2DType.AtmosphericPressure)
                    {
                        boundary.HDSource.SourceType = (BndSourceType)cboHdBoundaryType.SelectedIndex;
                    }
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    txtConstantValue.Text = boundary.ConstValue.ToString();
                    txtFilename.Text = boundary.FilePath;
                    txtItem.Text = getDfsItemName(boundary.FilePath, boundary.ItemNo);
                }
            }
        }

        /// <summary>
        /// Applies a boundary type chosen in the combo to the current row's boundary and to its
        /// grid cells. A cleared combo (-1) is ignored.
        /// </summary>
        private void cboBoundaryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBoundaryType.SelectedIndex == -1)
            {
                return;
            }

            // In an FM domain, row 0 must stay a closed boundary. The combo is set back without
            // raising its event, and nothing is written.
            if (_domain2DType == Domain2DType.Domain2DTypeFM && dgv.CurrentRow.Index == 0)
            {
                cboBoundaryType.SelectedIndexChanged -= cboBoundaryType_SelectedIndexChanged;
                cboBoundaryType.SelectedIndex = (int)Boundary2DType.ClosedBoundary;
                cboBoundaryType.SelectedIndexChanged += cboBoundaryType_SelectedIndexChanged;
                return;
            }

            // The model is written first, through updateControlByBoundaryType(false). That call
            // also rebuilds the HD combo for the new type and selects its stored sub-type, which
            // the cell update below then reads.
            DataGridViewRow rowCurrent = dgv.CurrentRow;

            if (rowCurrent != null && rowCurrent.Index > -1)
            {
                updateControlByBoundaryType(false);

                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;

                // Grid events are detached while the cells are rewritten, so these writes do not
                // reach dgv_CellValueChanged or dgv_SelectionChanged.
                DataGridViewComboBoxCell cbBndTypeCell = rowCurrent.Cells[dgv.Columns["colBndType"].Index] as DataGridViewComboBoxCell;
                fillCellItems(cbBndTypeCell, _boundaryTypeList);
                rowCurrent.Cells[dgv.Columns["colBndType"].Index].Value = cbBndTypeCell.Items[cboBoundaryType.SelectedIndex];

                DataGridViewComboBoxCell cbHDTypeCell = rowCurrent.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;

                // The range check uses the HD cell's existing item list, before it is refilled for
                // the new type. When the index does not fit, the cell keeps its old items and
                // value.
                if (-1 < cboHdBoundaryType.SelectedIndex && cboHdBoundaryType.SelectedIndex < cbHDTypeCell.Items.Count)
                {

                    fillColHDTypeItems((Boundary2DType)cboBoundaryType.SelectedIndex, cbHDTypeCell);
                    rowCurrent.Cells[dgv.Columns["colHDType"].Index].Value = cbHDTypeCell.Items[cboHdBoundaryType.SelectedIndex];
                }

                // Applied after both cells are set, so the row's closed-type state matches its
                // final type.
                enableClosedColumnControls(rowCurrent);
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        /// <summary>
        /// Applies a sub-type chosen in the HD combo to the current row's boundary, then refills
        /// the row's HD cell for the boundary's type and sets it to the same index. A cleared combo
        /// (-1) is ignored.
        /// </summary>
        private void cboHdBoundaryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHdBoundaryType.SelectedIndex == -1)
            {
                return;
            }

            DataGridViewRow rowCurrent = dgv.CurrentRow;
            if (rowCurrent != null && rowCurrent.Index > -1)
            {
                string guid = dgv[dgv.Columns["colGuid"].Index, rowCurrent.Index].Value.ToString();

                // Runs first so that the model holds the new sub-type before the cell is rebuilt
                // from it.
                updateControlByHDBoundaryType();

                dgv.SelectionChanged -= dgv_SelectionChanged;
                dgv.CellValueChanged -= dgv_CellValueChanged;

                DataGridViewComboBoxCell cbHDTypeCell = rowCurrent.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    IM21FMBoundary boundary = getFMBoundary(guid);
                    // The cell's item list is built from the model's boundary type, which
                    // updateControlByHDBoundaryType has left unchanged.
                    fillColHDTypeItems(boundary.BndType, cbHDTypeCell);
                }
                else
                {
                    IM21Boundary boundary = getBoundary(guid);
                    fillColHDTypeItems(boundary.BndType, cbHDTypeCell);
                }

                // The cell's value is set only when the combo index falls inside the refilled item
                // list.
                if (-1 < cboHdBoundaryType.SelectedIndex && cboHdBoundaryType.SelectedIndex < cbHDTypeCell.Items.Count)
                {
                    rowCurrent.Cells[dgv.Columns["colHDType"].Index].Value = cbHDTypeCell.Items[cboHdBoundaryType.SelectedIndex];
                }

                // Both grid events are reattached only after the row's closed-type state has been
                // applied.
                enableClosedColumnControls(rowCurrent);
                dgv.CellValueChanged += dgv_CellValueChanged;
                dgv.SelectionChanged += dgv_SelectionChanged;
            }
        }

        #endregion
    }
}
