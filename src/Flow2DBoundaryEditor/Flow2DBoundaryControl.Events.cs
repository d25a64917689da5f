/*
 * Handles the boundary editor's user input and keeps the boundary list models and the grid `dgv`
 * in step. There are two domain kinds. An FM domain works with `_m21FMBoundaryList` and
 * `IM21FMBoundary`; any other domain works with `_m21BoundaryList` and `IM21Boundary`. Handlers
 * read the current row's hidden `colGuid` cell, look up the boundary, and write the changed
 * property with the list's `BoundaryDataChanged` handler detached, so the control does not receive
 * notifications for its own edit. Row adds and deletes also detach the grid's `SelectionChanged`
 * and `CellValueChanged` handlers while the grid changes. The other helpers turn combo display
 * strings back into enum indices and decide, from the boundary type, which groups, map and cells
 * are visible or editable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.Interface;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region hydro dynamic form event handler
        /// <summary>
        /// The combo's selected index is cast straight to `FormatType`, so the combo items must be
        /// in the enum's order. After the format is written, the source is fetched again for the
        /// same guid and the point-source controls are switched and refilled for the source type
        /// currently chosen in `cboHdBoundaryType`.
        /// </summary>
        private void pcboHDSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, for example while the combo is being
            // cleared or refilled; returning here keeps -1 from being cast to an enum.
            if (this.pcboHDSource.SelectedIndex == -1)
                return;

            //get the selected row
            DataGridViewRow row = this.dgv.CurrentRow;
            if (row != null)
            {
                if (row.Index > -1)
                {
                    // `colGuid` holds the boundary `Id` written by `addOneRecord`. The cell must
                    // hold a value, because calling `ToString` on a null `Value` throws.
                    string guid = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
                    FormatType formatType = (FormatType)((ComboBox)sender).SelectedIndex;

                    // Only the list that matches the domain is touched. Its change handler is
                    // removed before the write and added back after it, so any
                    // `BoundaryDataChanged` raised by the write is not delivered to this control.
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        //unsubscribe event
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        IM21FMBoundary fmBoundary = this.getFMBoundary(guid);
                        fmBoundary.HDSource.Format = formatType;
                        // subscribe event
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged; 
                    }
                    else
                    {
                        //unsubscribe event
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        IM21Boundary boundary = this.getBoundary(guid);
                        boundary.HDSource.Format = formatType;
                        // subscribe event
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                    }

                    IM2DHDSource hdSource = this.getHDSource(guid);
                    this.switchPointSourceControls((BndSourceType)this.cboHdBoundaryType.SelectedIndex, hdSource);
                    this.setValueOfPointSourceControls((BndSourceType)this.cboHdBoundaryType.SelectedIndex, hdSource);
                }
            }
        }

        /// <summary>
        /// Only FM boundaries carry an interpolation type, so for other domains this handler
        /// changes nothing. The selected index is cast to `FMInterpolationType`, so the combo order
        /// must follow that enum.
        /// </summary>
        private void cboInterpolationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboInterpolationType.SelectedIndex == -1)
                return;

            //get the selected row
            DataGridViewRow row = this.dgv.CurrentRow;
            if (row != null)
            {
                if (row.Index > -1)
                {
                    string guid = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        //unsubscribe event
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        IM21FMBoundary fmBoundary = this.getFMBoundary(guid);
                        fmBoundary.InterpolationType = (FMInterpolationType)this.cboInterpolationType.SelectedIndex;
                        // subscribe event
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged; 
                    }
                }
            }
        }

        /// <summary>
        /// Works like the interpolation-type handler: FM only, with the selected index cast to
        /// `FMInterpolationOrder`. The list's change handler is detached around the write.
        /// </summary>
        private void cboWaterLevelOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboWaterLevelOrder.SelectedIndex == -1)
                return;

            //get the selected row
            DataGridViewRow row = this.dgv.CurrentRow;
            if (row != null)
            {
                if (row.Index > -1)
                {
                    string guid = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        //unsubscribe event
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        IM21FMBoundary fmBoundary = this.getFMBoundary(guid);
                        fmBoundary.InterpolationOrder = (FMInterpolationOrder)this.cboWaterLevelOrder.SelectedIndex;
                        // subscribe event
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                    }
                }
            }
        }
        #endregion

        #region private helper methods
        /// <summary>
        /// Any exception from the list's guid indexer becomes null. Callers get null instead of an
        /// exception for a guid the list cannot resolve.
        /// </summary>
        private IM21Boundary getBoundary(string guid)
        {
            try
            {
                return _m21BoundaryList[guid];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The FM counterpart of `getBoundary`: a lookup failure of any kind returns null.
        /// </summary>
        private IM21FMBoundary getFMBoundary(string guid)
        {
            try
            {
                return _m21FMBoundaryList[guid];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a display string back to a boundary type by its position in `_boundaryTypeList`, so
        /// that list must be in `Boundary2DType` order. When no entry matches, the result is
        /// `Discharge`. The loop does not stop at a match, so a string listed twice gives the last
        /// index. For example, a string found only at position 2 returns `(Boundary2DType)2`.
        /// </summary>
        private Boundary2DType getBndType(string bndTypeString)
        {
            Boundary2DType type = Boundary2DType.Discharge;
            for (int i = 0; i < _boundaryTypeList.Count; i++)
            {
                if (_boundaryTypeList[i] == bndTypeString)
                {
                    type = (Boundary2DType)i;
                }
            }
            return type;
        }

        /// <summary>
        /// Returns the position of an HD type label inside the label list that belongs to the
        /// boundary type. It returns -1 when the type has no list (for example `Rainfall` or
        /// `Evaporation`) or when no label matches.
        /// </summary>
        private int getHDBndType(Boundary2DType bndType, string hdBndTypeString)
        {
            int type = -1;
            SortedList<int, string> hdTypeList = null;
            if (bndType == Boundary2DType.Discharge)
            {
                hdTypeList = _boundaryHDDischargeTypeList;
            }
            else if (bndType == Boundary2DType.DischargeCell || bndType == Boundary2DType.NetSource)
            {
                // `DischargeCell` and `NetSource` share one list, taken from the data source of
                // `cboHdBoundaryType` instead of a stored field.
                hdTypeList = this.getCboHdBoundaryTypeDataSourceList();
            }
            else if (bndType == Boundary2DType.WaterLevel)
            {
                hdTypeList = _boundaryHDWaterLevelTypeList;
            }
            else if (bndType == Boundary2DType.QhRelation)
            {
                hdTypeList = _boundaryHDQHTypeList;
            }
            else if (bndType == Boundary2DType.Closed)
            {
                hdTypeList = _boundaryHDClosedTypeList;
            }

            // `hdTypeList[i]` on a `SortedList<int, string>` looks up the key `i`, not the
            // position. The keys must therefore run 0 to Count-1, or the lookup throws
            // `KeyNotFoundException`.
            if (hdTypeList != null)
            {
                for (int i = 0; i < hdTypeList.Count; i++)
                {
                    if (hdTypeList[i] == hdBndTypeString)
                    {
                        type = i;
                    }
                }
            }

            return type;
        }

        /// <summary>
        /// The three groups are enabled or disabled, while the map, `navQH` and `dgvQH` are shown
        /// or hidden instead. Suspend and resume batch the changes into one layout pass.
        /// </summary>
        private void enableAllControls(bool enable)
        {
            this.SuspendLayout();

            this.grpBoundary.Enabled = enable;
            this.grpHDBoundary.Enabled = enable;
            this.grpLocation.Enabled = enable;
            this.winformsMap.Visible = enable;
            this.navQH.Visible = enable;
            this.dgvQH.Visible = enable;

            this.ResumeLayout();
        }

        /// <summary>
        /// Stacks alternative control sets onto shared slots, so whichever set is visible appears
        /// in the same place. Many positions come from controls placed earlier in this method, so
        /// the order of the statements matters.
        /// </summary>
        private void initControlsPosition()
        {
            this.SuspendLayout();

            //dynamic-HD, point source, Q(t) file
            // 705 in the designer's units; Mono's font scales them, so it follows the soft start box.
            this.grpHDBoundary.Width = this.grpSoftStart.Right + 12;
            // The constant-value label and box take the file-name slot. The box uses the width of
            // `cboHdBoundaryType` rather than that of `txtFilename`.
            this.lblConstantValue.Left = this.lblFilename.Left;
            this.lblConstantValue.Top = this.lblFilename.Top;
            this.lblConstantValue.Width = this.lblFilename.Width;
            this.txtConstantValue.Left = this.txtFilename.Left;
            this.txtConstantValue.Top = this.txtFilename.Top;
            this.txtConstantValue.Width = this.cboHdBoundaryType.Width;

            //dynamic-HD, water level
            //fm
            this.lblWaterLevelOrder.Left = 277;
            // Only the left positions are fixed numbers here. The tops follow the
            // interpolation-type controls, so the order controls share that row.
            this.lblWaterLevelOrder.Top = this.lblInterpolationType.Top;
            this.cboWaterLevelOrder.Left = 320;
            this.cboWaterLevelOrder.Top = this.cboInterpolationType.Top;

            //Value vs Time
            this.dgvQH.Left = 249;
            // The QH value grid is placed directly below its navigator, so `navQH` must already
            // have its final `Top` and `Height`.
            this.dgvQH.Top = this.navQH.Top + this.navQH.Height;
            this.dgvQH.Width = 230;

            //dynamic-HD, QH
            this.QHlblRef.Left = 14;
            // The QH reference box sits 2 pixels above the label's top, which lines it up with the
            // label on the file-name row.
            this.QHlblRef.Top = this.lblFilename.Top;
            this.QHtxtRef.Left = 111;
            this.QHtxtRef.Top = this.lblFilename.Top - 2;

            //dynamic-HD-timeseries
            //first row
            this.plblDischarge.Left = 232;
            // Each row is built left to right: label, text box, button, item label, item text box,
            // with a 4-pixel gap between them. Text boxes sit 2 pixels and buttons 3 pixels above
            // the label's top. For example, if `plblDischarge` is 60 wide, `ptxtDischarge.Left` is
            // 232 + 60 + 4 = 296.
            this.plblDischarge.Top = this.lblType.Top;
            this.ptxtDischarge.Left = this.plblDischarge.Left + this.plblDischarge.Width + 4;
            this.ptxtDischarge.Top = this.plblDischarge.Top - 2;
            this.pbtnDischarge.Left = this.ptxtDischarge.Left + this.ptxtDischarge.Width + 4;
            this.pbtnDischarge.Top = this.plblDischarge.Top - 3;
            this.plblItemDischarge.Left = this.pbtnDischarge.Left + this.pbtnDischarge.Width + 4;
            this.plblItemDischarge.Top = this.plblDischarge.Top;
            this.ptxtItemDischarge.Left = this.plblItemDischarge.Left + this.plblItemDischarge.Width + 4;
            this.ptxtItemDischarge.Top = this.plblDischarge.Top - 2;
            //second row
            this.plblVelocity.Left = 232;
            this.plblVelocity.Top = this.lblFilename.Top;
            // The second-row text box is placed from the first-row label, not from `plblVelocity`.
            // All three rows' text boxes then share one column even if the labels differ in width.
            this.ptxtVelocity.Left = this.plblDischarge.Left + this.plblDischarge.Width + 4;
            this.ptxtVelocity.Top = this.plblVelocity.Top - 2;
            this.pbtnVelocity.Left = this.ptxtVelocity.Left + this.ptxtVelocity.Width + 4;
            this.pbtnVelocity.Top = this.plblVelocity.Top - 3;
            this.plblItemVelocity.Left = this.pbtnVelocity.Left + this.pbtnVelocity.Width + 4;
            this.plblItemVelocity.Top = this.plblVelocity.Top;
            // The item text box also uses the first row's item label, so the item boxes line up
            // across the three rows.
            this.ptxtItemVelocity.Left = this.plblItemDischarge.Left + this.plblItemDischarge.Width + 4;
            this.ptxtItemVelocity.Top = this.plblVelocity.Top - 2;
            //third row
            this.plblDirection.Left = 232;
            this.plblDirection.Top = this.lblInterpolationType.Top;
            // The third row follows the same first-row anchors as the second row for its text box
            // and item text box.
            this.ptxtDirection.Left = this.plblDischarge.Left + this.plblDischarge.Width + 4;
            this.ptxtDirection.Top = this.plblDirection.Top - 2;
            this.pbtnDirection.Left = this.ptxtDirection.Left + this.ptxtDirection.Width + 4;
            this.pbtnDirection.Top = this.plblDirection.Top - 3;
            this.plblItemDirection.Left = this.pbtnDirection.Left + this.pbtnDirection.Width + 4;
            this.plblItemDirection.Top = this.plblDirection.Top;
            this.ptxtItemDirection.Left = this.plblItemDischarge.Left + this.plblItemDischarge.Width + 4;
            this.ptxtItemDirection.Top = this.plblDirection.Top - 2;
            // The chained assignment gives all three item boxes the width of `txtItem`. It runs
            // after the boxes are placed, so it does not affect the `Left` values computed above.
            this.ptxtItemDischarge.Width = this.ptxtItemVelocity.Width = this.ptxtItemDirection.Width = this.txtItem.Width;

            //net source
            this.pcboHDSource.Left = this.cboHdBoundaryType.Left;
            this.pcboHDSource.Top = this.txtFilename.Top;
            this.lblHDSourceFormat.Left = this.lblFilename.Left;
            this.lblHDSourceFormat.Top = this.lblFilename.Top;
            this.pDischargeValue.Left = this.ptxtDischarge.Left;
            this.pDischargeValue.Top = this.ptxtDischarge.Top;
            this.pVelocityValue.Left = this.ptxtVelocity.Left;
            this.pVelocityValue.Top = this.ptxtVelocity.Top;
            this.pDirectionValue.Left = this.ptxtDirection.Left;
            this.pDirectionValue.Top = this.ptxtDirection.Top;

            //closed hydrodynamic type
            this.plblConnectedSource.Left = 232;
            // The connected-source combo for closed boundaries occupies the first timeseries row's
            // label position, 3 pixels above the label top.
            this.plblConnectedSource.Top = this.lblType.Top;
            this.pcboConnectedSource.Left = this.plblConnectedSource.Left + this.plblConnectedSource.Width + 4;
            this.pcboConnectedSource.Top = this.plblConnectedSource.Top - 3;

            this.ResumeLayout();
        }

        private void initControlVisibility()
        {
            this.SuspendLayout();

            // Every HD control is hidden first, leaving no type-specific set visible until a row
            // is selected.
            enableHDControls(false);
            enableHDWaterLevelControls(true);
            enableHDWaterLevelControls(false);

            this.ResumeLayout();
        }

        /// <summary>
        /// The boundary type is read from `cboBoundaryType`'s index, not from the grid row, so that
        /// combo must already show the current row's type. Two decisions follow: how the location
        /// is shown (map or coordinate group), and which HD control set is enabled.
        /// </summary>
        private void enableControls()
        {
            this.SuspendLayout();

            //get the selected row
            DataGridViewRow row = this.dgv.CurrentRow;
            if (row != null)
            {
                if (row.Index > -1)
                {
                    string guid = dgv[dgv.Columns["colGuid"].Index, row.Index].Value.ToString();

                    Boundary2DType bndType = (Boundary2DType)this.cboBoundaryType.SelectedIndex;
                    //enable or disable controls
                    this.grpBoundary.Enabled = true;
                    // For line-type boundaries, an FM domain edits the location on the map. Other
                    // domains use the From/To coordinate fields instead.
                    if (bndType == Boundary2DType.Discharge ||
                        bndType == Boundary2DType.WaterLevel ||
                        bndType == Boundary2DType.QhRelation)
                    {
                        if (_domain2DType == Domain2DType.Domain2DTypeFM)
                        {
                            this.winformsMap.Visible = true;
                            this.grpLocation.Visible = false;
                        }
                        else
                        {
                            this.winformsMap.Visible = false;
                            this.grpLocation.Visible = true;
                            this.lblFrom.Text = Properties.Resources.LABEL_FROM;
                            this.lblTo.Visible = this.txtToX.Visible = this.txtToY.Visible = true;
                        }
                    }
                    else if (bndType == Boundary2DType.DischargeCell)
                    {
                        // A discharge cell is a single point, so the label is switched to the
                        // location wording and the To fields are hidden.
                        this.winformsMap.Visible = false;
                        this.grpLocation.Visible = true;
                        this.lblFrom.Text = Properties.Resources.LABEL_LOCATION;
                        this.lblTo.Visible = this.txtToX.Visible = this.txtToY.Visible = false;
                    }
                    else if (bndType == Boundary2DType.Rainfall ||
                        bndType == Boundary2DType.Evaporation)
                    {
                        this.winformsMap.Visible = false;
                        this.grpLocation.Visible = false;
                    }
                    else if (bndType == Boundary2DType.NetSource)
                    {
                        this.winformsMap.Visible = true;
                        this.grpLocation.Visible = false;
                    }
                    else if (bndType == Boundary2DType.Closed)
                    {
                        this.winformsMap.Visible = false;
                        this.grpLocation.Visible = false;
                    }

                    //enable the hydrodynamic controls of the boundary type
                    if (bndType == Boundary2DType.Discharge)
                    {
                        enableHDControls(false);
                        enableHDDischargeControls(true);
                    }
                    else if (bndType == Boundary2DType.DischargeCell ||
                            bndType == Boundary2DType.NetSource)
                    {
                        enableHDControls(false);
                        enableHDPointControls(true);
                    }
                    else if (bndType == Boundary2DType.WaterLevel)
                    {
                        enableHDControls(false);
                        enableHDWaterLevelControls(true);
                    }
                    else if (bndType == Boundary2DType.QhRelation)
                    {
                        enableHDControls(false);
                        enableHDQHControls(true);
                    }
                    else if (bndType == Boundary2DType.Closed)
                    {
                        // The closed boundary in the first row is locked: its boundary group is
                        // disabled and only the closed-type controls are shown. This matches the
                        // delete handler refusing FM row 0 and `enableClosedColumnControls`
                        // locking that row's ID and type cells.
                        if (row.Index == 0)
                        {
                            this.grpBoundary.Enabled = false;
                            this.enableHDControls(false);
                            this.enableHDClosed(true);
                        }
                        else
                        {
                            //enable all
                            this.grpBoundary.Enabled = true;
                            this.enableHDControls(true);
                            this.enableHDClosed(true);
                        }

                    }
                    else if (bndType == Boundary2DType.Evaporation)
                    {
                        enableHDControls(false);
                        enableHDEvaporation(true);
                    }
                    else if (bndType == Boundary2DType.Rainfall)
                    {
                        enableHDControls(false);
                        enableHDRainfall(true);
                    }
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Sets each cell's `ReadOnly` flag and gray color to show which fields apply to the row's
        /// boundary type and HD type. It does nothing for a row that has no index yet.
        /// </summary>
        private void enableClosedColumnControls(DataGridViewRow row)
        {
            if (row.Index != -1)
            {
                // The boundary-type cell must hold a value, because `ToString` is called on it
                // directly.
                string bndType = dgv[dgv.Columns["colBndType"].Index, row.Index].Value.ToString();
                Boundary2DType type = this.getBndType(bndType);
                // `Convert.ToString` turns a null HD-type value into an empty string.
                // `getHDBndType` then returns -1, which the `WaterLevel` and `Discharge` branches
                // below treat like any non-zero index.
                string hdType = Convert.ToString(dgv[dgv.Columns["colHDType"].Index, row.Index].Value);
                int iHDType = this.getHDBndType(type, hdType);
                // A new `DataGridViewCellStyle` has an empty `BackColor`. Assigning it to a cell
                // drops the gray and lets the cell inherit the column or grid color again.
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                if (type == Boundary2DType.Closed)
                {
                    // In the first row, a closed boundary's ID and type cannot be edited and the
                    // ID is grayed. In other rows, both are editable.
                    if (row.Index == 0)
                    {
                        //id
                        dgv[dgv.Columns["colID"].Index, row.Index].ReadOnly = true;
                        dgv[dgv.Columns["colID"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                        //bndtype
                        dgv[dgv.Columns["colBndType"].Index, row.Index].ReadOnly = true;
                        
                    }
                    else
                    {
                        //id
                        dgv[dgv.Columns["colID"].Index, row.Index].ReadOnly = false;
                        dgv[dgv.Columns["colID"].Index, row.Index].Style.BackColor = style.BackColor;
                        //bndtype
                        dgv[dgv.Columns["colBndType"].Index, row.Index].ReadOnly = false;
                    }

                    //costantValue
                    dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = true;
                    //fileName
                    dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = true;
                    // gray color
                    dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                    dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                }
                else
                {
                    //id
                    dgv[dgv.Columns["colID"].Index, row.Index].ReadOnly = false;
                    //bndtype
                    dgv[dgv.Columns["colBndType"].Index, row.Index].ReadOnly = false;
                    dgv[dgv.Columns["colID"].Index, row.Index].Style.BackColor = style.BackColor;

                    // For water level and discharge, HD index 0 makes only the constant cell
                    // editable. Any other index, including -1, makes only the file-name cell
                    // editable. For example, a discharge row with index 1 gets a gray constant
                    // cell and an editable file name.
                    if (type == Boundary2DType.WaterLevel)
                    {
                        if (iHDType == 0)
                        {
                            //constant value
                            dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = false;
                            dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = style.BackColor;
                            //filename
                            dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = true;
                            dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            //constant value
                            dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = true;
                            dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                            //filename
                            dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = false;
                            dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = style.BackColor;
                        }

                    }
                    else if (type == Boundary2DType.Discharge)
                    {
                        if (iHDType == 0)
                        {
                            //constant value
                            dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = false;
                            dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = style.BackColor;
                            //filename
                            dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = true;
                            dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            //constant value
                            dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = true;
                            dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                            //filename
                            dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = false;
                            dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = style.BackColor;
                        }

                    }
                    else
                    {
                        //constant value
                        dgv[dgv.Columns["colConstant"].Index, row.Index].ReadOnly = true;
                        //filename
                        dgv[dgv.Columns["colFileName"].Index, row.Index].ReadOnly = true;
                        // gray color
                        dgv[dgv.Columns["colConstant"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                        dgv[dgv.Columns["colFileName"].Index, row.Index].Style.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// An FM domain checks the mesh and any other domain checks the grid. A null anywhere in
        /// the chain gives false. An FM domain with no mesh data returns false without checking the
        /// grid.
        /// </summary>
        private bool isMeshGenerated()
        {
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                if (_floodingDataContainer != null && _floodingDataContainer.MdfContainer != null && _floodingDataContainer.MdfContainer.MeshTopoData != null)
                {
                    return !this._floodingDataContainer.MdfContainer.MeshTopoData.IsEmpty;
                }
            }
            else if (_floodingDataContainer != null && _floodingDataContainer.GridContainer != null && _floodingDataContainer.GridContainer.GridTopoData != null)
            {
                return !_floodingDataContainer.GridContainer.GridTopoData.IsEmpty;
            }
            return false;
        }

        #endregion

        #region control event handler

        /// <summary>
        /// Adding needs a generated mesh or grid. Otherwise only a message is shown and nothing is
        /// created.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            if (!this.isMeshGenerated())
            {
                MessageBox.Show(Properties.Resources.MESH_GENERATE_MESSAGE);
                return;
            }

            // Removing a newly created `EventHandler` works because delegate equality compares
            // target and method. The grid handlers and the list's change handler stay detached
            // while the row is built and added, so they do not run on a partly built row.
            dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
            dgv.CellValueChanged -= dgv_CellValueChanged;
            //start upstream changed only
            EnableDataChangedEvent(false);
            int rowIndex = this.addOneRecord();
            EnableDataChangedEvent(true);
            //end upstream changed only
            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);

            // Selection happens after every handler is attached again, so the selection handling
            // runs once for the finished row. The bounds check skips the `Selected` flag when the
            // add returned -1.
            this.dgvSelectRow(rowIndex);
            if (rowIndex > -1 && rowIndex < dgv.Rows.Count)
            {
                dgv.Rows[rowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Attaches or detaches the list handler that matches the domain. A true call leaves the
        /// handler subscribed once, however the calls nest.
        /// </summary>
        private void EnableDataChangedEvent(bool bEnable)
        {
            // Detaching has no effect when the handler is not attached. Attaching removes first so
            // the handler is never added twice.
            if (!bEnable)
            {
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    //unsubscribe event
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged; 
                }
                else
                {
                    //unsubscribe event
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged; 
                }
            }
            else
            {
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged; 
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged; 
                }
            }
        }

        /// <summary>
        /// Looks for the first two neighbouring periphery nodes that both have `Attribute` 1, and
        /// uses them as the boundary's location. Both nodes are then stamped with the boundary's
        /// `BndCode`, so a later call picks a different pair unless that code is 1. Rings with
        /// fewer than 3 nodes are skipped, and the search stops after the first ring that yields a
        /// pair. If no pair exists, `Location` stays as created. For example, attributes [1, 5, 1,
        /// 1] give the nodes at positions 2 and 3. The mesh data is not null-checked, so a caller
        /// must make sure it exists, as the add button does through `isMeshGenerated`.
        /// </summary>
        private void addFMBoundaryDefaultLocation(IM21FMBoundary boundary)
        {
            if (!_floodingDataContainer.MdfContainer.MeshTopoData.IsEmpty)
            {
                List<IMeshNode> candidateLocation;
                foreach (var peripheryNodes in _floodingDataContainer.MdfContainer.MeshTopoData.MeshDomainPeripheryNodes)
                {
                    if (peripheryNodes.Count >= 3)
                    {
                        bool pairFound=false;
                        int i;
                        // The loop stops at Count - 2 because each test reads peripheryNodes[i + 1]. The
                        // pair formed by the last node and the first node is never tried.
                        for (i = 0; i < peripheryNodes.Count - 1; i++)
                        {
                            if (peripheryNodes[i].Attribute == 1 && peripheryNodes[i + 1].Attribute == 1)
                            {
                                candidateLocation = new List<IMeshNode>();
                                candidateLocation.Add(peripheryNodes[i]);
                                candidateLocation.Add(peripheryNodes[i + 1]);
                                boundary.Location = candidateLocation.ToArray();
                                peripheryNodes[i].Attribute = boundary.BndCode;
                                peripheryNodes[i + 1].Attribute = boundary.BndCode;
                                pairFound = true;
                                break;
                            }
                        }

                        if (pairFound)
                        {
                            //exit loop
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a boundary in the model and appends a grid row that mirrors it. It returns the
        /// new row's index from `Rows.Add`.
        /// </summary>
        private int addOneRecord()
        {
            int index = -1;
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                //create one FM-Boundary
                IM21FMBoundary newFMBoundary = _m21FMBoundaryList.CreateItemObj();
                //set a default location
                //undo redo for adding is different with the setting of location, the later undo/redo will disrupt the order of states. and there is no operation data for setting the location operation.
                _floodingManager.UndoManager.BeginDisableUndoRecord();
                addFMBoundaryDefaultLocation(newFMBoundary);
                _floodingManager.UndoManager.EndDisableUndoRecord();

                //add a new boundary
                _m21FMBoundaryList.AddBoundary(newFMBoundary);

                //add one record to boundary table
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dgv);

                //no displayed field, guid
                row.Cells[dgv.Columns["colGuid"].Index].Value = newFMBoundary.Id;
                row.Cells[dgv.Columns["colID"].Index].Value = newFMBoundary.Name;

                //for ColBndType
                DataGridViewComboBoxCell boundaryType = (DataGridViewComboBoxCell)row.Cells[dgv.Columns["colBndType"].Index];
                // A combo cell's items are filled before its value is set, because a value missing
                // from `Items` raises a `DataError` when the grid shows the cell. The value is the
                // label at the enum's index, so `_boundaryTypeList` must follow `Boundary2DType`
                // order.
                fillCellItems(boundaryType, _boundaryTypeList);
                row.Cells[dgv.Columns["colBndType"].Index].Value = boundaryType.Items[(int)newFMBoundary.BndType];

                //for ColHDType
                DataGridViewComboBoxCell colHDType = (DataGridViewComboBoxCell)row.Cells[dgv.Columns["colHDType"].Index];
                // The HD-type items depend on the boundary type, and the default label is taken
                // from the property that matches that type.
                this.fillColHDTypeItems(newFMBoundary.BndType, colHDType);
                //set the default value
                if (newFMBoundary.BndType == Boundary2DType.Discharge)
                {
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newFMBoundary.Format2];
                }
                else if (newFMBoundary.BndType == Boundary2DType.WaterLevel)
                {
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newFMBoundary.Format3];
                }
                else if (newFMBoundary.BndType == Boundary2DType.QhRelation)
                {
                    //********warning: the order is not equal, later the QHType must be the same order
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newFMBoundary.QHRelation.QHType];
                }
                else if (newFMBoundary.BndType == Boundary2DType.DischargeCell || newFMBoundary.BndType == Boundary2DType.NetSource)
                {
                    //--by default, constant
                    if ((int)newFMBoundary.HDSource.SourceType < colHDType.Items.Count)
                    {
                        row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newFMBoundary.HDSource.SourceType];
                    }
                }
                else if (newFMBoundary.BndType == Boundary2DType.Closed)
                {
                    //--by default, normal
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newFMBoundary.ClosedType];
                }

                //ConstValue
                row.Cells[dgv.Columns["colConstant"].Index].Value = newFMBoundary.ConstValue;

                // The row has index -1 until it belongs to the grid, and
                // `enableClosedColumnControls` does nothing for -1. That is why it runs only after
                // `Rows.Add`; the connected-source control is refreshed after each add and each
                // delete.
                index = dgv.Rows.Add(row);
                this.enableClosedColumnControls(row);
                this.enableConnectedSourceControl();
            }
            else
            {
                //create one Boundary
                IM21Boundary newBoundary = _m21BoundaryList.AddNew();

                //add one record to boundary table
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dgv);

                //no displayed field, guid
                row.Cells[dgv.Columns["colGuid"].Index].Value = newBoundary.Id;
                row.Cells[dgv.Columns["colID"].Index].Value = newBoundary.Name;

                //for ColBndType
                DataGridViewComboBoxCell boundaryType = (DataGridViewComboBoxCell)row.Cells[dgv.Columns["colBndType"].Index];
                fillCellItems(boundaryType, _boundaryTypeList);
                row.Cells[dgv.Columns["colBndType"].Index].Value = boundaryType.Items[(int)newBoundary.BndType];

                //for ColHDType
                DataGridViewComboBoxCell colHDType = (DataGridViewComboBoxCell)row.Cells[dgv.Columns["colHDType"].Index];
                this.fillColHDTypeItems(newBoundary.BndType, colHDType);
                //set the default value
                if (newBoundary.BndType == Boundary2DType.Discharge)
                {
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newBoundary.Format2];
                }
                else if (newBoundary.BndType == Boundary2DType.WaterLevel)
                {
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newBoundary.Format3];
                }
                else if (newBoundary.BndType == Boundary2DType.QhRelation)
                {
                    //********warning: the order is not equal, later the QHType must be the same order
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newBoundary.QHRelation.QHType];
                }
                else if (newBoundary.BndType == Boundary2DType.DischargeCell || newBoundary.BndType == Boundary2DType.NetSource)
                {
                    //--by default, constant
                    row.Cells[dgv.Columns["colHDType"].Index].Value = colHDType.Items[(int)newBoundary.HDSource.SourceType];
                }

                //ConstValue
                row.Cells[dgv.Columns["colConstant"].Index].Value = newBoundary.ConstValue;

                index = dgv.Rows.Add(row);
                this.enableClosedColumnControls(row);
                this.enableConnectedSourceControl();
            }
            return index;
        }

        /// <summary>
        /// Removes the current row's boundary from the model and then removes the row from the
        /// grid, each with the related handlers detached.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            //get the selected row
            DataGridViewRow row = this.dgv.CurrentRow;
            if (row != null && row.Index > -1)
            {
                int colIndex = dgv.Columns["colGuid"].Index;
                string guid = dgv[colIndex, row.Index].Value.ToString();
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    //ignore the first row
                    if (row.Index == 0)
                    {
                        return;
                    }

                    //unsubscribe event
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    // The model is changed first, with the list's change handler detached, so the
                    // control is not notified of its own removal.
                    _m21FMBoundaryList.RemoveBoundary(guid);
                    // subscribe event
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;

                    dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    // The grid handlers are detached while the row is removed, so removing it does
                    // not trigger selection or cell-value handling.
                    dgv.Rows.Remove(row);
                    dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
                else
                {
                    //unsubscribe event
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    _m21BoundaryList.RemoveBoundary(guid);
                    // subscribe event
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged; 

                    dgv.SelectionChanged -= new EventHandler(dgv_SelectionChanged);
                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    dgv.Rows.Remove(row);
                    dgv.SelectionChanged += new EventHandler(dgv_SelectionChanged);
                    dgv.CellValueChanged += dgv_CellValueChanged;
                }
                this.enableConnectedSourceControl();

                // Once the last row is gone, all editing groups are disabled and the map and QH
                // controls are hidden.
                if (dgv.Rows.Count == 0)
                    enableAllControls(false);

                //select other row
                selectRowAfterDelete();
            }
        }

        /// <summary>
        /// Selects the row of the first selected cell after a delete, or row 0 if no cell is
        /// selected. When the grid is empty, nothing is selected.
        /// </summary>
        private void selectRowAfterDelete()
        {
            if (dgv.Rows.Count > 0)
            {
                int rowIndex = dgv.SelectedCells.Count > 0 ? dgv.SelectedCells[0].RowIndex : 0;
                this.dgvSelectRow(rowIndex);
            }
        }

        #endregion
    }
}
