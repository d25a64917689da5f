/*
 * Keeps a grid of boundaries, the detail controls beside it and the boundary model objects in
 * step, and also drives a map preview and the point-source panel. When a grid cell is edited, the
 * row's GUID cell is used to look up the boundary object, the new value is written into it, and
 * the matching side control is updated. When the current row or the selection changes, the side
 * controls are refreshed and listeners are notified. Every path branches on _domain2DType, which
 * picks FM boundaries or the other boundary model. Event handlers are detached around changes made
 * by code, so that setting a value does not run the same handler again. initMap must run before
 * displayMap, because displayMap fills the layers that initMap creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Generic.MikeZero.DFS;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.DesktopEdition;
using Vertex = ThinkGeo.MapSuite.Core.Vertex;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region --- dgv ---
        /// <summary>
        /// Edits to a grid cell enter here. In FM mode there is one exception: a type edit on row 0
        /// is reverted to InternalClosedBou and nothing else happens. Every other edit is passed to
        /// updateRecordByCellValue.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                // The test uses the current row's index rather than e.RowIndex, so it assumes the
                // edited cell is in the current row.
                if ((dgv.CurrentRow.Index == 0) && (e.ColumnIndex == dgv.Columns["colBndType"].Index))
                {
                    // Both handlers are detached so that the value written below does not fire
                    // this handler again. It also keeps the selection handler from refreshing the
                    // side controls in the middle of the revert.
                    dgv.SelectionChanged -= dgv_SelectionChanged;
                    dgv.CellValueChanged -= dgv_CellValueChanged;
                    dgv.CurrentRow.Cells[dgv.Columns["colBndType"].Index].Value = (int)Boundary2DType.InternalClosedBou;
                    dgv.CellValueChanged += dgv_CellValueChanged;
                    dgv.SelectionChanged += dgv_SelectionChanged;
                    return;
                }
            }
            // The model update runs between EnableDataChangedEvent(false) and
            // EnableDataChangedEvent(true), so the data-changed switch is turned back on however
            // the update branches.
            EnableDataChangedEvent(false);
            DataGridViewRow row = dgv.CurrentRow;
            if (row != null && row.Index > -1)
                updateRecordByCellValue(dgv, e.RowIndex, e.ColumnIndex, false);
            EnableDataChangedEvent(true);
        }
        /// <summary>
        /// Dispatches on the edited column. It finds the boundary through the row's colGuid text
        /// and writes the cell value both to the model and to the matching side control. The
        /// colGuid cell must hold a value, because ToString is called on it directly. fromPaste
        /// only changes the handling of the HD-type column.
        /// </summary>
        private void updateRecordByCellValue(DataGridView dgv, int row, int col, bool fromPaste)
        {
            string boundnaryGuid = dgv[dgv.Columns["colGuid"].Index, row].Value.ToString();
            // ID edits are also passed to syncConnectedSource with the boundary GUID and the new
            // text, before the boundary's Name is changed.
            if (col == dgv.Columns["colID"].Index)
            {
                txtID.Text = dgv[col, row].Value.ToString();
                syncConnectedSource(boundnaryGuid, txtID.Text);
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    getFMBoundary(boundnaryGuid).Name = txtID.Text;
                else
                    getBoundary(boundnaryGuid).Name = txtID.Text;
            }
            else if (col == dgv.Columns["colBndType"].Index)
            {
                // The combo's handler is detached so that setting SelectedIndex does not run the
                // combo's own update path. The index is the integer value of Boundary2DType, so
                // the combo items must be in enum order.
                cboBoundaryType.SelectedIndexChanged -= cboBoundaryType_SelectedIndexChanged;
                Boundary2DType bndType = getBndType(dgv[dgv.Columns["colBndType"].Index, row].Value.ToString());
                cboBoundaryType.SelectedIndex = (int)bndType;
                cboBoundaryType.SelectedIndexChanged += cboBoundaryType_SelectedIndexChanged;
                // The model type is read back from the combo index, which at this point equals
                // bndType.
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    getFMBoundary(boundnaryGuid).BndType = (Boundary2DType)cboBoundaryType.SelectedIndex;
                else
                    getBoundary(boundnaryGuid).BndType = (Boundary2DType)cboBoundaryType.SelectedIndex;
                enableControls();
                // A new boundary type brings a different list of HD sub-types. The cell's items
                // are rebuilt for bndType, and the cell value is then set to the item at the index
                // returned for the boundary. That index must lie inside cell.Items, or the indexer
                // throws.
                DataGridViewComboBoxCell cell = dgv.Rows[row].Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                fillColHDTypeItems(bndType, cell);
                int id = 0;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    id = getHdBndTypeCellValueFM(getFMBoundary(boundnaryGuid));
                else
                    id = getHdBndTypeCellValue(getBoundary(boundnaryGuid));
                dgv.Rows[row].Cells[dgv.Columns["colHDType"].Index].Value = cell.Items[id];
                enableClosedColumnControls(dgv.Rows[row]);
            }
            else if (col == dgv.Columns["colHDType"].Index)
            {
                // The HD sub-type cell is turned into an index (hdType) within the option list for
                // the row's boundary type. That list is read from the cell's Tag.
                cboHdBoundaryType.SelectedIndexChanged -= cboHdBoundaryType_SelectedIndexChanged;
                Boundary2DType bndType = getBndType(dgv[dgv.Columns["colBndType"].Index, row].Value.ToString());
                int hdType = getHDBndType(bndType, dgv[dgv.Columns["colHDType"].Index, row].Value.ToString());
                // The Tag must hold a SortedList<int, string>. With `as`, any other Tag gives
                // null, and slist.Count further down would then throw.
                SortedList<int, string> slist = dgv[dgv.Columns["colHDType"].Index, row].Tag as SortedList<int, string>;
                // For pasted values, the combo's data source and the cell's item list have not yet
                // been built for this boundary type, so they are rebuilt here. The cell list is
                // only rebuilt when hdType falls inside slist.
                if (fromPaste)
                {
                    fillCboHDTypeItemsDataSource(bndType);
                    // Its own pair attaches the handler again.
                    cboHdBoundaryType.SelectedIndexChanged -= cboHdBoundaryType_SelectedIndexChanged;
                    DataGridViewComboBoxCell cell = dgv[dgv.Columns["colHDType"].Index, row] as DataGridViewComboBoxCell;
                    if (hdType < slist.Count)
                        fillColHDTypeItems(bndType, cell);
                }
                // The combo index is changed only when hdType is inside the list. If it is not,
                // the combo keeps its previous selection, and that previous index is what gets
                // written to the model below.
                if (hdType < slist.Count)
                {
                    setCboHdBoundaryTypeDataSource(slist);
                    cboHdBoundaryType.SelectedIndex = hdType;
                }
                cboHdBoundaryType.SelectedIndexChanged += cboHdBoundaryType_SelectedIndexChanged;
                // Which model field takes the combo index depends on BndType. Wq sets Format2, UQ
                // sets Format3, QH sets QHRelation.QHType, Sper and WLCPQ set HDSource.SourceType,
                // and in FM mode only InternalClosedBou sets ClosedType. For example, a UQ
                // boundary with index 1 gets Format3 = (FormatType)1. Any other type writes
                // nothing.
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    IM21FMBoundary fmBoundary = getFMBoundary(boundnaryGuid);
                    if (fmBoundary.BndType == Boundary2DType.Wq)
                        fmBoundary.Format2 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    else if (fmBoundary.BndType == Boundary2DType.UQ)
                        fmBoundary.Format3 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    else if (fmBoundary.BndType == Boundary2DType.QH)
                        fmBoundary.QHRelation.QHType = (QHRelationType)cboHdBoundaryType.SelectedIndex;
                    else if (fmBoundary.BndType == Boundary2DType.Sper || fmBoundary.BndType == Boundary2DType.WLCPQ)
                        fmBoundary.HDSource.SourceType = (BndSourceType)cboHdBoundaryType.SelectedIndex;
                    else if (fmBoundary.BndType == Boundary2DType.InternalClosedBou)
                        fmBoundary.ClosedType = (FMClosedType)cboHdBoundaryType.SelectedIndex;
                }
                else
                {
                    // The non-FM model has no closed-type branch, so InternalClosedBou writes
                    // nothing here.
                    IM21Boundary boundary = getBoundary(boundnaryGuid);
                    if (boundary.BndType == Boundary2DType.Wq)
                        boundary.Format2 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    else if (boundary.BndType == Boundary2DType.UQ)
                        boundary.Format3 = (FormatType)cboHdBoundaryType.SelectedIndex;
                    else if (boundary.BndType == Boundary2DType.QH)
                        boundary.QHRelation.QHType = (QHRelationType)cboHdBoundaryType.SelectedIndex;
                    else if (boundary.BndType == Boundary2DType.Sper || boundary.BndType == Boundary2DType.WLCPQ)
                        boundary.HDSource.SourceType = (BndSourceType)cboHdBoundaryType.SelectedIndex;
                }
                enableControls();
                enableClosedColumnControls(dgv.Rows[row]);
            }
            else if (col == dgv.Columns["colConstant"].Index)
            {
                double constant;
                // If the text does not parse as a double, neither the model nor txtConstantValue
                // changes. Parsing follows the current culture.
                if (double.TryParse(dgv[col, row].Value.ToString(), out constant))
                {
                    txtConstantValue.Text = constant.ToString();
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                        getFMBoundary(boundnaryGuid).ConstValue = constant;
                    else
                        getBoundary(boundnaryGuid).ConstValue = constant;
                }
            }
            else if (col == dgv.Columns["colFileName"].Index)
            {
                txtFilename.Text = dgv[col, row].Value.ToString();
                // A new file resets the item choice: the item text is cleared and ItemNo is set
                // back to 1, so an item number from the old file is not kept.
                txtItem.Text = string.Empty;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    getFMBoundary(boundnaryGuid).FilePath = txtFilename.Text;
                    getFMBoundary(boundnaryGuid).ItemNo = 1;
                }
                else
                {
                    getBoundary(boundnaryGuid).FilePath = txtFilename.Text;
                    getBoundary(boundnaryGuid).ItemNo = 1;
                }
            }
        }

        /// <summary>
        /// Falls back to the last row recorded by dgv_CurrentCellChanged when the grid has no
        /// current row.
        /// </summary>
        public int CurrentRowIndex
        {
            get
            {
                if (dgv.CurrentRow == null)
                    return _currentRowIndex;
                else
                    return dgv.CurrentRow.Index;
            }
        }

        /// <summary>
        /// Reacts only when the current row really changes: it ignores -1 and the row already
        /// recorded. _currentRowIndex is updated before listeners run, so CurrentRowIndex already
        /// returns the new row inside their handlers.
        /// </summary>
        private void dgv_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentCellAddress.Y == -1 || dgv.CurrentCellAddress.Y == _currentRowIndex)
                return;
            _currentRowIndex = dgv.CurrentCellAddress.Y;
            if (_gridCurrentRowChanged != null)
            {
                string boundnaryGuid = dgv[dgv.Columns["colGuid"].Index, _currentRowIndex].Value.ToString();
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    IM21FMBoundary fmBoundary = getFMBoundary(boundnaryGuid);
                    // In FM mode, row 0 raises no event. This matches how row 0 is treated in
                    // dgv_CellValueChanged.
                    if (_currentRowIndex != 0)
                        this._gridCurrentRowChanged(this, new DataEventArgs<object>(fmBoundary));
                }
                else
                {
                    IM21Boundary boundary = getBoundary(boundnaryGuid);
                    this._gridCurrentRowChanged(this, new DataEventArgs<object>(boundary));
                }
                // The error provider and error tooltip are cleared only when a row-changed
                // listener is attached, because this step sits inside the null check.
                _errorProvider.Clear();
                disableErrorToolTip();
            }
        }

        /// <summary>
        /// In non-FM mode, enables the delete button only when a row is current; in FM mode the
        /// button is left as it is. When a row is current, the side controls are refreshed from it
        /// and _gridSelectionChanged is raised with the model object, except for FM row 0.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (_domain2DType != Domain2DType.Domain2DTypeFM)
            {
                DataGridViewRow row = dgv.CurrentRow;
                if (row != null && row.Index > -1)
                    toolStripButtonDelete.Enabled = true;
                else
                    toolStripButtonDelete.Enabled = false;
            }
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index > -1)
            {
                updateControlsByRow(dgv.CurrentRow.Index);
                if (_gridSelectionChanged != null)
                {
                    string boundnaryGuid = dgv[dgv.Columns["colGuid"].Index, dgv.CurrentRow.Index].Value.ToString();
                    if (_domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        IM21FMBoundary fmBoundary = getFMBoundary(boundnaryGuid);
                        if (dgv.CurrentRow.Index != 0)
                            this._gridSelectionChanged(this, new DataEventArgs<object>(fmBoundary));
                    }
                    else
                    {
                        IM21Boundary boundary = getBoundary(boundnaryGuid);
                        this._gridSelectionChanged(this, new DataEventArgs<object>(boundary));
                    }
                }
                // This clearing is outside the listener check, so unlike dgv_CurrentCellChanged it
                // runs whenever a row is current.
                _errorProvider.Clear();
                disableErrorToolTip();
            }
        }

        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //do nothing - just to prevent unneeded data error messages
        }
        #endregion

        #region --- map control ---
        /// <summary>
        /// Sets up map navigation in meters and creates two in-memory layers, each in its own
        /// overlay: mesh periphery rings in blue at width 2, and the edited boundary in red at
        /// width 4. Both styles cover zoom levels 1 through 20.
        /// </summary>
        private void initMap()
        {
            winformsMap.Left = grpLocation.Left;
            winformsMap.Top = grpLocation.Top;
            winformsMap.Width = grpLocation.Height;
            winformsMap.Height = grpLocation.Height;
            winformsMap.MapUnit = GeographyUnit.Meter;
            winformsMap.ExtentOverlay.DoubleLeftClickMode = MapDoubleLeftClickMode.CenterAtWithoutAnimation;
            winformsMap.ExtentOverlay.DoubleRightClickMode = MapDoubleRightClickMode.ZoomOutWithoutAnimation;
            winformsMap.ExtentOverlay.PanMode = MapPanMode.ClickOnePoint;
            winformsMap.ExtentOverlay.MouseWheelMode = MapMouseWheelMode.ClickToZoomOutWheelToZoomInWithoutAnimation;
            winformsMap.ZoomLevelSnapping = ZoomLevelSnappingMode.FullInOut;

            _meshLayer = new InMemoryFeatureLayer();
            _meshOverlay = new LayerOverlay();
            _meshOverlay.Layers.Add(_meshLayer);
            winformsMap.Overlays.Add(_meshOverlay);
            LineStyle meshLineStyle = new LineStyle(new GeoPen(GeoColor.FromArgb(255, 0, 0, 255), 2f));
            _meshLayer.ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
            _meshLayer.ZoomLevelSet.ZoomLevel01.DefaultLineStyle = meshLineStyle;

            _polygonLayer = new InMemoryFeatureLayer();
            _polygonOverlay = new LayerOverlay();
            _polygonOverlay.Layers.Add(_polygonLayer);
            winformsMap.Overlays.Add(_polygonOverlay);
            LineStyle boundaryLineStyle = new LineStyle(new GeoPen(GeoColor.FromArgb(255, 255, 0, 0), 4f));
            _polygonLayer.ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
            _polygonLayer.ZoomLevelSet.ZoomLevel01.DefaultLineStyle = boundaryLineStyle;
        }

        /// <summary>
        /// Does nothing when the map is hidden or there are no points. When mesh periphery data
        /// exists, it first rebuilds the mesh rings and resets the extent around them. It then
        /// replaces the red layer's feature with a line through the given points and redraws.
        /// </summary>
        private void displayMap(List<Vertex> points)
        {
            if (!winformsMap.Visible)
                return;
            if (points == null)
                return;
            if (points.Count == 0)
                return;

            if (_floodingDataContainer.MdfContainer != null && _floodingDataContainer.MdfContainer.MeshTopoData != null
                && _floodingDataContainer.MdfContainer.MeshTopoData.MeshDomainPeripheryNodes != null)
            {
                // The mesh layer is cleared before refilling, so repeated calls do not pile up
                // duplicate rings.
                _meshLayer.InternalFeatures.Clear();
                List<List<IMeshNode>> meshDomainPeripheryNodes = _floodingDataContainer.MdfContainer.MeshTopoData.MeshDomainPeripheryNodes;
                foreach (List<IMeshNode> meshDomainPeripheryNode in meshDomainPeripheryNodes)
                {
                    // Rings with fewer than three nodes cannot enclose an area and are skipped.
                    if (meshDomainPeripheryNode.Count < 3)
                        continue;
                    LineShape lineShape = new LineShape();
                    for (int i = 0; i < meshDomainPeripheryNode.Count; i++)
                    {
                        IMeshNode meshnode = meshDomainPeripheryNode[i];
                        lineShape.Vertices.Add(new Vertex(meshnode.X, meshnode.Y));
                        // After the last node, the first node is appended again so the ring is
                        // drawn closed. A ring with nodes A, B and C becomes the line A-B-C-A.
                        if (i == meshDomainPeripheryNode.Count - 1)
                            lineShape.Vertices.Add(new Vertex(meshDomainPeripheryNode[0].X, meshDomainPeripheryNode[0].Y));
                    }
                    Feature meshDomainPeripheryFeature = new Feature(lineShape);
                    _meshLayer.InternalFeatures.Add(meshDomainPeripheryFeature);
                }

                // The layer is opened only long enough to read its bounding box, and closed right
                // after.
                _meshLayer.Open();
                RectangleShape rectangleShape = _meshLayer.GetBoundingBox();
                PointShape center = rectangleShape.GetCenterPoint();
                _meshLayer.Close();

                winformsMap.CurrentExtent = rectangleShape;
                // The view becomes a square centred near the rings. The half-side is 1.15 times
                // the larger half-extent, and the centre moves by a tenth of the unscaled
                // half-side on both axes. For a 200 by 100 box: x = 100 and y = 50, so r = 100, dr
                // = 10, r becomes 115, and the view is 230 by 230 around (cx + 10, cy + 10).
                double x = rectangleShape.Width / 2.0;
                double y = rectangleShape.Height / 2.0;
                double r = Math.Max(y, x);
                double dr = r * 0.1;
                r *= 1.15;
                center.X += dr;
                center.Y += dr;
                // RectangleShape takes upper-left then lower-right, so the larger Y value comes
                // second.
                winformsMap.CurrentExtent = new RectangleShape(center.X - r, center.Y + r, center.X + r, center.Y - r);
                winformsMap.CenterAt(center);
            }
            // The boundary line keeps the points in the order given and is not closed, unlike the
            // mesh rings.
            LineShape boundaryLine = new LineShape();
            for (var i = 0; i < points.Count; i++)
                boundaryLine.Vertices.Add(points[i]);
            _polygonLayer.InternalFeatures.Clear();
            Feature surfaceFeature = new Feature(boundaryLine);
            _polygonLayer.InternalFeatures.Add(surfaceFeature);

            winformsMap.Refresh();
        }

        /// <summary>
        /// Copies node X and Y values, in order, into map vertices. A null or empty array returns
        /// null, which displayMap treats as nothing to draw.
        /// </summary>
        private List<Vertex> MeshNodeToLocation(IMeshNode[] nodes)
        {
            if (nodes == null)
                return null;
            if (nodes.Length == 0)
                return null;

            List<Vertex> updated = new List<Vertex>();
            for (int i = 0; i < nodes.Length; i++)
            {
                updated.Add(new Vertex(nodes[i].X, nodes[i].Y));
            }

            return updated;
        }
        #endregion

        #region controls
        /// <summary>
        /// Constant shows only the constant value box. DfsFile shows the file name, item and
        /// interpolation controls, with interpolation shown only in FM mode. Other format values
        /// leave the visibility unchanged.
        /// </summary>
        private void switchDischargeControls(FormatType type)
        {
            if (type == FormatType.Constant)  //constant
            {
                lblFilename.Visible = txtFilename.Visible = btnFilename.Visible = false;
                btnItem.Visible = lblItem.Visible = txtItem.Visible = false;
                lblInterpolationType.Visible = cboInterpolationType.Visible = false;
                lblConstantValue.Visible = txtConstantValue.Visible = true;
            }
            else if (type == FormatType.DfsFile)  //file
            {
                lblFilename.Visible = txtFilename.Visible = btnFilename.Visible = true;
                btnItem.Visible = lblItem.Visible = txtItem.Visible = true;
                lblInterpolationType.Visible = cboInterpolationType.Visible = true;
                if (_domain2DType != Domain2DType.Domain2DTypeFM)
                {
                    lblInterpolationType.Visible = cboInterpolationType.Visible = false;
                }
                lblConstantValue.Visible = txtConstantValue.Visible = false;
            }
        }

        /// <summary>
        /// In constant mode, the velocity and direction labels use one resource pair in FM mode and
        /// another pair otherwise. In file mode, all three value labels show the same resource, and
        /// the FM/non-FM pair moves to the item labels. Other formats leave the labels unchanged.
        /// </summary>
        private void setPointSourceLabelText(FormatType hdSourceFormat)
        {
            if (hdSourceFormat == FormatType.Constant)  //constant
            {
                plblDischarge.Text = Resources.SOURCE_BOUNDARY_D1;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    plblVelocity.Text = Resources.SOURCE_BOUNDARY_U1;
                    plblDirection.Text = Resources.SOURCE_BOUNDARY_V1;
                }
                else
                {
                    plblVelocity.Text = Resources.SOURCE_BOUNDARY_U2;
                    plblDirection.Text = Resources.SOURCE_BOUNDARY_V2;
                }
            }
            else if (hdSourceFormat == FormatType.DfsFile)  //file
            {
                plblDischarge.Text = Resources.SOURCE_BOUNDARY_D2;
                plblVelocity.Text = Resources.SOURCE_BOUNDARY_D2;
                plblDirection.Text = Resources.SOURCE_BOUNDARY_D2;
                if (_domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    plblItemVelocity.Text = Resources.SOURCE_BOUNDARY_U1;
                    plblItemDirection.Text = Resources.SOURCE_BOUNDARY_V1;
                }
                else
                {
                    plblItemVelocity.Text = Resources.SOURCE_BOUNDARY_U2;
                    plblItemDirection.Text = Resources.SOURCE_BOUNDARY_V2;
                }
            }
        }

        /// <summary>
        /// Sets which point-source controls are visible for a source type and format. The
        /// validation handler is detached while boxes are shown and hidden, and attached again at
        /// the end, so the attach and detach counts stay equal.
        /// </summary>
        private void switchPointSourceControls(BndSourceType type, IM2DHDSource hdSource)
        {
            pDischargeValue.Validating -= pSourceConstValue_Validating;
            pVelocityValue.Validating -= pSourceConstValue_Validating;
            pDirectionValue.Validating -= pSourceConstValue_Validating;
            // Layout is suspended so that the many visibility changes produce one relayout at
            // ResumeLayout.
            SuspendLayout();
            // Every call starts from a common state: HD point controls disabled, soft-start and
            // water-level order hidden, the format selector and connected-source row shown, and
            // labels set for the format. Each type branch then narrows this state. A type other
            // than these three keeps only the common state.
            enableHDPointControls(false);

            grpSoftStart.Visible = false;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = false;
            lblHDSourceFormat.Visible = true;
            pcboHDSource.Visible = true;
            setPointSourceLabelText(hdSource.Format);
            plblConnectedSource.Visible = pcboConnectedSource.Visible = true;

            // For Qhex, constant format shows the three value boxes. File format shows the full
            // discharge file row, but only the item rows for velocity and direction, because all
            // three read from the one file path. A format that is neither constant nor file
            // changes nothing further here.
            if (type == BndSourceType.Qhex)
            {
                if (hdSource.Format == FormatType.Constant)
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = false;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = plblItemVelocity.Visible = ptxtItemVelocity.Visible = false;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = plblItemDirection.Visible = ptxtItemDirection.Visible = false;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = false;

                    plblDischarge.Visible = plblVelocity.Visible = plblDirection.Visible = true;
                    pDischargeValue.Visible = pVelocityValue.Visible = pDirectionValue.Visible = true;
                }
                else if (hdSource.Format == FormatType.DfsFile)
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = true;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = false;
                    plblItemVelocity.Visible = ptxtItemVelocity.Visible = true;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = false;
                    plblItemDirection.Visible = ptxtItemDirection.Visible = true;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = false;

                    pDischargeValue.Visible = pVelocityValue.Visible = pDirectionValue.Visible = false;
                }
            }
            else if (type == BndSourceType.LowRe)
            {
                if (hdSource.Format == FormatType.Constant)
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = false;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = plblItemVelocity.Visible = ptxtItemVelocity.Visible = false;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = plblItemDirection.Visible = ptxtItemDirection.Visible = false;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = false;

                    plblDischarge.Visible = pDischargeValue.Visible = true;
                    pVelocityValue.Visible = pDirectionValue.Visible = false;
                }
                else
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = true;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = plblItemVelocity.Visible = ptxtItemVelocity.Visible = false;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = plblItemDirection.Visible = ptxtItemDirection.Visible = false;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = false;

                    pDischargeValue.Visible = pVelocityValue.Visible = pDirectionValue.Visible = false;
                }
            }
            else if (type == BndSourceType.Qvv)
            {
                if (hdSource.Format == FormatType.Constant)
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = false;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = plblItemVelocity.Visible = ptxtItemVelocity.Visible = false;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = plblItemDirection.Visible = ptxtItemDirection.Visible = false;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = true;

                    pDischargeValue.Visible = false;
                    plblVelocity.Visible = plblDirection.Visible = true;
                    pVelocityValue.Visible = pDirectionValue.Visible = true;
                }
                else
                {
                    plblDischarge.Visible = ptxtDischarge.Visible = pbtnDischarge.Visible = plblItemDischarge.Visible = ptxtItemDischarge.Visible = false;
                    plblVelocity.Visible = ptxtVelocity.Visible = pbtnVelocity.Visible = plblItemVelocity.Visible = ptxtItemVelocity.Visible = true;
                    plblDirection.Visible = ptxtDirection.Visible = pbtnDirection.Visible = false;
                    plblItemDirection.Visible = ptxtItemDirection.Visible = true;
                    plblConnectedSource.Visible = pcboConnectedSource.Visible = true;

                    pDischargeValue.Visible = pVelocityValue.Visible = pDirectionValue.Visible = false;
                }

                // Called only for Qvv, the one type that keeps the connected-source row visible.
                enableConnectedSourceControl();
            }
            ResumeLayout();

            pDischargeValue.Validating += pSourceConstValue_Validating;
            pVelocityValue.Validating += pSourceConstValue_Validating;
            pDirectionValue.Validating += pSourceConstValue_Validating;
        }

        /// <summary>
        /// Fills the point-source controls that switchPointSourceControls made visible for the same
        /// type and format. The format combo is selected by the enum's integer value. In file mode,
        /// each item text comes from getDfsItemName, using the shared file path and that quantity's
        /// item number.
        /// </summary>
        private void setValueOfPointSourceControls(BndSourceType type, IM2DHDSource hdSource)
        {
            pcboHDSource.SelectedIndex = (int)hdSource.Format;
            if (type == BndSourceType.Qhex)
            {
                if (hdSource.Format == FormatType.Constant)
                {
                    pDischargeValue.Text = hdSource.DischargeConstValue.ToString();
                    pVelocityValue.Text = hdSource.VelocityConstValue.ToString();
                    pDirectionValue.Text = hdSource.DirectionConstValue.ToString();
                }
                else if (hdSource.Format == FormatType.DfsFile)
                {
                    ptxtDischarge.Text = hdSource.FilePath;
                    ptxtVelocity.Text = hdSource.FilePath;
                    ptxtDirection.Text = hdSource.FilePath;

                    ptxtItemDischarge.Text = getDfsItemName(hdSource.FilePath, hdSource.DisItemNo);
                    ptxtItemVelocity.Text = getDfsItemName(hdSource.FilePath, hdSource.VelItemNo);
                    ptxtItemDirection.Text = getDfsItemName(hdSource.FilePath, hdSource.DirItemNo);
                }
            }
            else if (type == BndSourceType.LowRe)   //q(t)
            {
                if (hdSource.Format == FormatType.Constant)
                    pDischargeValue.Text = hdSource.DischargeConstValue.ToString();
                else if (hdSource.Format == FormatType.DfsFile)
                {
                    ptxtDischarge.Text = hdSource.FilePath;
                    ptxtVelocity.Text = hdSource.FilePath;

                    ptxtItemDischarge.Text = getDfsItemName(hdSource.FilePath, hdSource.DisItemNo);
                }
            }
            else if (type == BndSourceType.Qvv)   //qvv
            {
                // The connected-source list is refilled before anything is selected in it. An
                // empty ConnectedSource clears the selection, and any other value is selected by
                // matching its text.
                fillWithPcboConnectedSource();
                if (string.IsNullOrEmpty(hdSource.ConnectedSource))
                    pcboConnectedSource.SelectedIndex = -1;
                else
                    pcboConnectedSource.Text = hdSource.ConnectedSource;

                if (hdSource.Format == FormatType.Constant)
                {
                    pVelocityValue.Text = hdSource.VelocityConstValue.ToString();
                    pDirectionValue.Text = hdSource.DirectionConstValue.ToString();
                }
                else if (hdSource.Format == FormatType.DfsFile)
                {
                    ptxtVelocity.Text = hdSource.FilePath;
                    ptxtDirection.Text = hdSource.FilePath;

                    ptxtItemVelocity.Text = getDfsItemName(hdSource.FilePath, hdSource.VelItemNo);
                    ptxtItemDirection.Text = getDfsItemName(hdSource.FilePath, hdSource.DirItemNo);
                }
            }
        }
        #endregion
    }
}
