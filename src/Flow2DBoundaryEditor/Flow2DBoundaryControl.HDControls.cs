/*
 * Keeps the HD section of the boundary editor in step with the grid row that is selected. It
 * rebuilds the point type and connected source combos when they drop down, and it writes values
 * from text boxes and the dfs0 file dialog into the boundary whose Id matches the row's colGuid
 * cell. It also shows or hides the controls for each boundary kind. Every path branches on
 * _domain2DType, using _m21FMBoundaryList and getFMBoundary for FM and _m21BoundaryList and
 * getBoundary otherwise. The visibility helpers overwrite each other's settings, so the order they
 * run in decides what ends up visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.UndoRedoManager;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS;
using LANNOLOR.Generic.DfsSelection.Constraints;
using LANNOLOR.Generic.DfsSelection.GUI;
using LANNOLOR.Flooding.GUI.Properties;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region Event Handlers

        /// <summary>
        /// Chooses which HD point type list the combo offers. The longer list, which ends with the
        /// connected type, is used only when some other boundary is a DischargeCell boundary, because only
        /// then is there a source to connect to. For the non-FM domain, that other boundary must
        /// also have a Type1 HD source. The current row's own boundary is excluded by its guid.
        /// With no current row, the shorter list is always returned.
        /// </summary>
        private SortedList<int, string> getCboHdBoundaryTypeDataSourceList()
        {
            // Both domain branches overwrite this, so null is never returned.
            SortedList<int, string> hdBoundaryPointTypeList = null;
            if (this._domain2DType == Domain2DType.Domain2DTypeFM)
            {
                var hasSourceToConnect = false;
                var currentRow = dgv.CurrentRow;
                if (currentRow != null && currentRow.Index > -1)
                {
                    // The current row's guid is read from the colGuid cell, so that cell must hold
                    // a value or ToString throws.
                    var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
                    foreach (var boundary in _m21FMBoundaryList.Values)
                    {
                        // The comparison is by Id against the row's guid, so the current boundary
                        // never counts as its own connectable source.
                        if (boundary.Id != guid && boundary.BndType == Boundary2DType.DischargeCell)
                        {
                            hasSourceToConnect = true;
                            break;
                        }
                    }
                }
            
                if (hasSourceToConnect)
                {
                    hdBoundaryPointTypeList = _boundaryHDPointFMTypeList;
                }
                else
                {
                    hdBoundaryPointTypeList = _boundaryHDPointFMTypeListWithoutConnected;
                }
            }
            else
            {
                var hasSourceToConnect = false;
                var currentRow = dgv.CurrentRow;
                if (currentRow != null && currentRow.Index > -1)
                {
                    var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
                    foreach (var boundary in _m21BoundaryList.Values)
                    {
                        if (boundary.Id != guid && boundary.BndType == Boundary2DType.DischargeCell && boundary.HDSource.SourceType == BndSourceType.Type1)
                        {
                            hasSourceToConnect = true;
                            break;
                        }
                    }
                }

                if (hasSourceToConnect)
                {
                    hdBoundaryPointTypeList = _boundaryHDPointTypeList;
                }
                else
                {
                    hdBoundaryPointTypeList = _boundaryHDPointTypeListWithoutConnected;
                }
            }

            return hdBoundaryPointTypeList;
        }

        /// <summary>
        /// The data source is rebuilt each time the list opens, because other boundaries may have
        /// changed type since the last time. The previous selected index is restored by position
        /// only, where the new list still has it, so it assumes both lists begin with the same
        /// entries in the same order.
        /// </summary>
        private void cboHdBoundaryType_DropDown(object sender, EventArgs e)
        {
            var currentRow = dgv.CurrentRow;
            if (currentRow != null && currentRow.Index > -1)
            {
                var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
                // The combo position is cast straight to the enum, so the items of cboBoundaryType
                // must be in the same order as the Boundary2DType values.
                var boundaryType = (Boundary2DType)cboBoundaryType.SelectedIndex;
                // Only these two types have a point type list that depends on the other
                // boundaries; for any other type the combo keeps its current data source.
                if ((boundaryType == Boundary2DType.DischargeCell || boundaryType == Boundary2DType.NetSource))
                {
                    // The index is captured first because replacing the data source changes the
                    // selection.
                    int cboSelectedIndex = cboHdBoundaryType.SelectedIndex;

                    setCboHdBoundaryTypeDataSource(getCboHdBoundaryTypeDataSourceList());

                    // Example: with old index 3 and a rebuilt list of three items, 3 < 3 fails and
                    // the combo keeps the selection the new binding gave it.
                    if (cboSelectedIndex < cboHdBoundaryType.Items.Count)
                        cboHdBoundaryType.SelectedIndex = cboSelectedIndex;
                }
            }
        }
        private void cboHdBoundaryType_DropDownClosed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The connected sources are refilled on every open so the list reflects the current
        /// boundaries. The old index is then restored by position where the list still reaches it,
        /// which can point at a different name if the list changed.
        /// </summary>
        private void pcboConnectedSource_DropDown(object sender, EventArgs e)
        {
            int cboSelectedIndex = pcboConnectedSource.SelectedIndex;
            fillWithPcboConnectedSource();
            if (cboSelectedIndex < pcboConnectedSource.Items.Count)
                pcboConnectedSource.SelectedIndex = cboSelectedIndex;
        }

        /// <summary>
        /// Lists every DischargeCell boundary other than the current one, compared by name, as a
        /// candidate connected source. The non-FM domain also requires a Type1 HD source, which
        /// matches the rule in getCboHdBoundaryTypeDataSourceList. Keys run 0, 1, 2 and so on in
        /// the order the boundaries are enumerated.
        /// </summary>
        private void fillWithPcboConnectedSource()
        {
            var currentRow = dgv.CurrentRow;
            // With no row selected the combo keeps whatever list it had before.
            if (currentRow == null || currentRow.Index == -1) // nothing selected
                return;
            var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
            if (this._domain2DType == Domain2DType.Domain2DTypeFM)
            {
                var connectedSourceDataSource = new SortedList<int, string>();
                var index = 0;
                foreach (var boundary in _m21FMBoundaryList.Values)
                {
                    // The current boundary is excluded by Name, not by Id, so any other boundary
                    // that shares its name is left out as well. getFMBoundary is called again on
                    // every pass of the loop.
                    if (boundary.BndType == Boundary2DType.DischargeCell &&
                        getFMBoundary(guid).Name != boundary.Name)
                    {
                        // The key only advances when an item is added, so the keys stay dense.
                        // Example: among boundaries A (Constant), B (DischargeCell) and C
                        // (DischargeCell), B gets key 0 and C gets key 1.
                        connectedSourceDataSource.Add(index, boundary.Name);
                        index++;
                    }
                }
                // The member names refer to properties of the objects from Choice.GetChoices and
                // are set before DataSource, so the binding uses them at once.
                pcboConnectedSource.DisplayMember = "Name";
                pcboConnectedSource.ValueMember = "Value";
                pcboConnectedSource.DataSource = Choice.GetChoices(connectedSourceDataSource);
            }
            else
            {
                var connectedSourceDataSource = new SortedList<int, string>();
                var index = 0;
                foreach (var boundary in _m21BoundaryList.Values)
                {
                    // The Type1 test matches the non-FM rule for offering the connected type, so
                    // the candidates here agree with that choice.
                    if (boundary.BndType == Boundary2DType.DischargeCell &&
                        getBoundary(guid).Name != boundary.Name &&
                        boundary.HDSource.SourceType == BndSourceType.Type1)
                    {
                        connectedSourceDataSource.Add(index, boundary.Name);
                        index++;
                    }
                }
                pcboConnectedSource.DisplayMember = "Name";
                pcboConnectedSource.ValueMember = "Value";
                pcboConnectedSource.DataSource = Choice.GetChoices(connectedSourceDataSource);
            }
        }

        /// <summary>
        /// The link is stored as the combo's displayed text, which is a boundary name rather than a
        /// key, so it follows the name and not the position in the list.
        /// </summary>
        private void pcboConnectedSource_DropDownClosed(object sender, EventArgs e)
        {
            var currentRow = dgv.CurrentRow;
            if (currentRow == null || currentRow.Index == -1) // nothing selected
                return;
            var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
            if (this._domain2DType == Domain2DType.Domain2DTypeFM)
            {
                // The list's change handler is detached around the write so that the control does
                // not react to an edit it made itself; it is attached again straight after.
                _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                getFMBoundary(guid).HDSource.ConnectedSource = pcboConnectedSource.Text;
                _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
            }
            else
            {
                _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                getBoundary(guid).HDSource.ConnectedSource = pcboConnectedSource.Text;
                _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
            }
              
        }

        /// <summary>
        /// The combo is enabled when the domain holds at least two boundaries of any type. Example:
        /// two Constant boundaries give a Count of 2, so the combo is enabled even though
        /// fillWithPcboConnectedSource would list nothing.
        /// </summary>
        private void enableConnectedSourceControl()
        {
            var currentRow = dgv.CurrentRow;
            if (currentRow == null || currentRow.Index == -1) // nothing selected
                return;
            var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();
            if (this._domain2DType == Domain2DType.Domain2DTypeFM)
            {
                if (_m21FMBoundaryList.Count < 2)
                {
                    pcboConnectedSource.Enabled = false;
                }
                else
                {
                    pcboConnectedSource.Enabled = true;
                }
            }
            else
            {
                if (_m21BoundaryList.Count < 2)
                {
                    pcboConnectedSource.Enabled = false;
                }
                else
                {
                    pcboConnectedSource.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Resolves the HD source of the boundary with this guid from whichever list matches the
        /// current domain.
        /// </summary>
        private IM2DHDSource getHDSource(string guid)
        {
            IM2DHDSource source;
            if (this._domain2DType == Domain2DType.Domain2DTypeFM)
            {
                source = getFMBoundary(guid).HDSource;
            }
            else
            {
                source = getBoundary(guid).HDSource;
            }
            return source;
        }

        private void pSourceConstValue_Validating(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            //validate the input
            if (textBox.Text.Trim() == String.Empty)
            {
                // Blank or whitespace-only input is rejected; setting Cancel keeps the focus in
                // the box until the value is fixed.
                _errorProvider.SetError(textBox, Resources.VALUE_IS_EMPTY);
                e.Cancel = true;
                return;
            }
            double value = 0.0;
            // Double.TryParse uses the current culture, so the accepted decimal separator follows
            // the user's locale.
            if (!Double.TryParse(textBox.Text, out value))
            {
                _errorProvider.SetError(textBox, Resources.INVALID_FLOAT);
                e.Cancel = true;
                return;
            }
            //update m21BoundaryList
            var row = this.dgv.CurrentRow;
            // A value that parses but has no selected row passes validation and is not stored
            // anywhere.
            if (row == null || row.Index == -1) // nothing selected
                return;
            var guid = this.dgv[this.dgv.Columns["colGuid"].Index, row.Index].Value.ToString();
            double val;
            // This parse repeats the check above and cannot fail at this point, so val always
            // holds the number.
            if (Double.TryParse(textBox.Text, out val))
            {
                if (this._domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                    // The target field is chosen by comparing the sender's Name with the three
                    // known boxes; a box with any other name is validated but nothing is stored.
                    if (textBox.Name == pDischargeValue.Name)
                    {
                        getFMBoundary(guid).HDSource.DischargeConstValue = val;
                    }
                    else if (textBox.Name == pVelocityValue.Name)
                    {
                        getFMBoundary(guid).HDSource.VelocityConstValue = val;
                    }
                    else if (textBox.Name == pDirectionValue.Name)
                    {
                        getFMBoundary(guid).HDSource.DirectionConstValue = val;
                    }
                    _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
                }
                else
                {
                    _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                    if (textBox.Name == pDischargeValue.Name)
                    {
                        getBoundary(guid).HDSource.DischargeConstValue = val;
                    }
                    else if (textBox.Name == pVelocityValue.Name)
                    {
                        getBoundary(guid).HDSource.VelocityConstValue = val;
                    }
                    else if (textBox.Name == pDirectionValue.Name)
                    {
                        getBoundary(guid).HDSource.DirectionConstValue = val;
                    }
                    _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
                }
            }
        }

        /// <summary>
        /// Builds the item requests for the dfs0 dialog in a fixed order: discharge, then first
        /// velocity, then direction or second velocity. btnSourceFile_Click reads ItemNumbers by
        /// position in this same order. Example: Type0 gives three requests, Type1 gives only the
        /// discharge request, and Type2 gives the two velocity and direction requests; any other
        /// type gives none.
        /// </summary>
        private Constraints fillWithSourceConstraints(BndSourceType type)
        {
            var constraints = new Constraints();

            //Add dataitem constraints
            if (type == BndSourceType.Type0 || type == BndSourceType.Type1)
            {
                ItemConstraints itemConstraints1 = constraints.AddItemRequest();
                itemConstraints1.MultiEumType = new Collection<eumItem>() {
                        eumItem.eumIDischarge,
                        eumItem.eumIFlow
                    };
                itemConstraints1.SelectionDescr = "Discharge";
            }
            if (type == BndSourceType.Type0 || type == BndSourceType.Type2)
            {
                ItemConstraints itemConstraints2 = constraints.AddItemRequest();
                itemConstraints2.MultiEumType = new Collection<eumItem>() {
                    eumItem.eumIVelocity,  
                    eumItem.eumIFlowVelocity           
                };
                // FM uses two velocity components, so the second request is u-velocity and the
                // third is v-velocity. Non-FM uses Velocity together with a Direction item.
                if (this._domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    itemConstraints2.SelectionDescr = "u-velocity";
                }
                else
                {
                    itemConstraints2.SelectionDescr = "Velocity";
                }

            }
            if (type == BndSourceType.Type0 || type == BndSourceType.Type2)
            {
                if (this._domain2DType == Domain2DType.Domain2DTypeFM)
                {
                    ItemConstraints itemConstraints3 = constraints.AddItemRequest();
                    itemConstraints3.MultiEumType = new Collection<eumItem>() {
                        eumItem.eumIVelocity,  
                        eumItem.eumIFlowVelocity           
                    };
                    itemConstraints3.SelectionDescr = "v-velocity";
                }
                else
                {
                    ItemConstraints itemConstraints3 = constraints.AddItemRequest();
                    itemConstraints3.EumItemType = eumItem.eumIDirection;
                    itemConstraints3.SelectionDescr = "Direction";
                }
            }

            return constraints;
        }

        private void btnSourceFile_Click(object sender, EventArgs e)
        {
            var currentRow = dgv.CurrentRow;
            if (currentRow == null || currentRow.Index == -1) // nothing selected
                return;
            var guid = dgv[dgv.Columns["colGuid"].Index, currentRow.Index].Value.ToString();

            //Check item type of file
            Constraints constraints = fillWithSourceConstraints((BndSourceType)cboHdBoundaryType.SelectedIndex);

            using (var dlg = new SelectDfsFileDialog(constraints) { DefaultExt = "dfs0", Filter = Resources.DFS0_FILE_FILTER })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // ItemNumbers from the dialog are 1-based, so each is reduced by one to index
                    // this ItemInfo list.
                    IList<IDfsDynamicItemInfo> iteminfos = DfsFileFactory.DfsGenericOpen(dlg.FileName).ItemInfo;
                    if (this._domain2DType == Domain2DType.Domain2DTypeFM)
                    {
                        _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                        // The sender is taken to be a Button; the handler is shared by the three
                        // browse buttons and branches on which one was clicked.
                        if ((sender as Button).Name == pbtnDischarge.Name)
                        {
                            ptxtDischarge.Text = dlg.FileName;
                            // All three buttons write the same FilePath field, so the last file
                            // chosen through any of them becomes the boundary's single source
                            // file.
                            getFMBoundary(guid).HDSource.FilePath = ptxtDischarge.Text;
                        }
                        else if ((sender as Button).Name == pbtnVelocity.Name)
                        {
                            ptxtVelocity.Text = dlg.FileName;
                            getFMBoundary(guid).HDSource.FilePath = ptxtVelocity.Text;
                        }
                        else if ((sender as Button).Name == pbtnDirection.Name)
                        {
                            ptxtDirection.Text = dlg.FileName;
                            getFMBoundary(guid).HDSource.FilePath = ptxtDirection.Text;
                        }
                        _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;

                        // The handler has already been attached again here, unlike during the path
                        // writes above. The item number writes run with undo recording disabled
                        // between Begin and End.
                        _floodingManager.UndoManager.BeginDisableUndoRecord();
                        if ((sender as Button).Name == pbtnDischarge.Name)
                        {
                            // Example: if the user picked item 2 as the discharge item,
                            // ItemNumbers[0] is 2 and iteminfos[1] is read. For Type0 the next two
                            // picks fill velocity and direction in the order of the constraints.
                            IDfsDynamicItemInfo info = iteminfos[dlg.ItemNumbers[0] - 1];
                            ptxtItemDischarge.Text = info.Name;
                            getFMBoundary(guid).HDSource.DisItemNo = info.ItemNumber;
                            if (cboHdBoundaryType.SelectedIndex == 0)
                            {
                                info = iteminfos[dlg.ItemNumbers[1] - 1];
                                ptxtItemVelocity.Text = info.Name;
                                getFMBoundary(guid).HDSource.VelItemNo = info.ItemNumber;
                                info = iteminfos[dlg.ItemNumbers[2] - 1];
                                ptxtItemDirection.Text = info.Name;
                                getFMBoundary(guid).HDSource.DirItemNo = info.ItemNumber;
                            }
                        }
                        else if ((sender as Button).Name == pbtnVelocity.Name)
                        {
                            // The velocity button sets item numbers only for Type2, whose two
                            // requests map to velocity and direction. The direction button sets
                            // the path alone and no item numbers.
                            if (cboHdBoundaryType.SelectedIndex == 2)
                            {
                                IDfsDynamicItemInfo info = iteminfos[dlg.ItemNumbers[0] - 1];
                                ptxtItemVelocity.Text = info.Name;
                                getFMBoundary(guid).HDSource.VelItemNo = info.ItemNumber;
                                info = iteminfos[dlg.ItemNumbers[1] - 1];
                                ptxtItemDirection.Text = info.Name;
                                getFMBoundary(guid).HDSource.DirItemNo = info.ItemNumber;
                            }
                        }
                        _floodingManager.UndoManager.EndDisableUndoRecord();

                    }
                    else
                    {
                        // The non-FM branch repeats the FM steps against _m21BoundaryList and
                        // getBoundary.
                        _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                        if ((sender as Button).Name == pbtnDischarge.Name)
                        {
                            ptxtDischarge.Text = dlg.FileName;
                            getBoundary(guid).HDSource.FilePath = ptxtDischarge.Text;
                        }
                        else if ((sender as Button).Name == pbtnVelocity.Name)
                        {
                            ptxtVelocity.Text = dlg.FileName;
                            getBoundary(guid).HDSource.FilePath = ptxtVelocity.Text;
                        }
                        else if ((sender as Button).Name == pbtnDirection.Name)
                        {
                            ptxtDirection.Text = dlg.FileName;
                            getBoundary(guid).HDSource.FilePath = ptxtDirection.Text;
                        }
                        _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;

                        // As in the FM branch, only the item number writes are made with undo
                        // recording disabled.
                        _floodingManager.UndoManager.BeginDisableUndoRecord();
                        if ((sender as Button).Name == pbtnDischarge.Name)
                        {
                            IDfsDynamicItemInfo info = iteminfos[dlg.ItemNumbers[0] - 1];
                            ptxtItemDischarge.Text = info.Name;
                            getBoundary(guid).HDSource.DisItemNo = info.ItemNumber;
                            if (cboHdBoundaryType.SelectedIndex == 0)
                            {
                                info = iteminfos[dlg.ItemNumbers[1] - 1];
                                ptxtItemVelocity.Text = info.Name;
                                getBoundary(guid).HDSource.VelItemNo = info.ItemNumber;
                                info = iteminfos[dlg.ItemNumbers[2] - 1];
                                ptxtItemDirection.Text = info.Name;
                                getBoundary(guid).HDSource.DirItemNo = info.ItemNumber;
                            }
                        }
                        else if ((sender as Button).Name == pbtnVelocity.Name)
                        {
                            // The velocity items are set only for source type index 2, which has
                            // the two-item layout that ItemNumbers[0] and [1] index.
                            if (cboHdBoundaryType.SelectedIndex == 2)
                            {
                                IDfsDynamicItemInfo info = iteminfos[dlg.ItemNumbers[0] - 1];
                                ptxtItemVelocity.Text = info.Name;
                                getBoundary(guid).HDSource.VelItemNo = info.ItemNumber;
                                info = iteminfos[dlg.ItemNumbers[1] - 1];
                                ptxtItemDirection.Text = info.Name;
                                getBoundary(guid).HDSource.DirItemNo = info.ItemNumber;
                            }
                        }
                        _floodingManager.UndoManager.EndDisableUndoRecord();
                    }
                }
            }
        }

        #endregion

        #region Controls Update

        /// <summary>
        /// Constant shows only the constant value box, Dfs0 shows the file, item and interpolation
        /// controls, and Dfs2DGenericData also shows the order combo. Any other format leaves the
        /// visibility as it was, apart from the non-FM override at the end.
        /// </summary>
        private void switchWaterLevelControls(FormatType type)
        {
            if (type == FormatType.Constant)
            {
                this.lblFilename.Visible = this.txtFilename.Visible = this.btnFilename.Visible = false;
                btnItem.Visible = lblItem.Visible = txtItem.Visible = false;
                lblInterpolationType.Visible = cboInterpolationType.Visible = false;
                lblConstantValue.Visible = txtConstantValue.Visible = true;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = false;
            }
            else if (type == FormatType.Dfs0)
            {
                this.lblFilename.Visible = this.txtFilename.Visible = this.btnFilename.Visible = true;
                btnItem.Visible = lblItem.Visible = txtItem.Visible = true;
                lblInterpolationType.Visible = cboInterpolationType.Visible = true;
                lblConstantValue.Visible = txtConstantValue.Visible = false;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = false;

            }
            else if (type == FormatType.Dfs2DGenericData)
            {
                this.lblFilename.Visible = this.txtFilename.Visible = this.btnFilename.Visible = true;
                btnItem.Visible = lblItem.Visible = txtItem.Visible = true;
                lblInterpolationType.Visible = cboInterpolationType.Visible = true;
                lblConstantValue.Visible = txtConstantValue.Visible = false;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = true; // order
            }
            // Outside FM, interpolation and order are hidden whatever the format, which overrides
            // the Dfs0 and Dfs2D settings above.
            if (_domain2DType != Domain2DType.Domain2DTypeFM)
            {
                lblInterpolationType.Visible = cboInterpolationType.Visible = false;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = false; // order
            }
        }

        /// <summary>
        /// The reference box is shown only for ReferenceQH and hidden for Constant; any other value
        /// leaves it unchanged.
        /// </summary>
        private void switchQHControls(QHRelationType type)
        {
            if (type == QHRelationType.Constant)
            {
                QHlblRef.Visible = QHtxtRef.Visible = false;
            }
            else if (type == QHRelationType.ReferenceQH)
            {
                QHlblRef.Visible = QHtxtRef.Visible = true;
            }
        }

        /// <summary>
        /// Flag b shows or hides the file, item, constant and soft start controls, and the order
        /// combo takes the opposite state. The domain test then overrides b for interpolation and
        /// soft start, so in FM they stay visible even when b is false.
        /// </summary>
        private void enableHDDischargeControls(bool b)
        {
            this.lblFilename.Visible = this.txtFilename.Visible = this.btnFilename.Visible = b;
            btnItem.Visible = lblItem.Visible = txtItem.Visible = b;
            lblInterpolationType.Visible = cboInterpolationType.Visible = b;
            lblConstantValue.Visible = txtConstantValue.Visible = b;
            grpSoftStart.Visible = b;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                lblInterpolationType.Visible = cboInterpolationType.Visible = grpSoftStart.Visible = true;
            }
            else
            {
                lblInterpolationType.Visible = cboInterpolationType.Visible = grpSoftStart.Visible = false;
            }

        }

        private void enableHDPointControls(bool b)
        {
            // The validator is detached before it is attached again, so repeated calls leave a
            // single subscription on each box. Without the removal, every call would add one more
            // and the value would be validated and stored several times.
            this.pDischargeValue.Validating -= this.pSourceConstValue_Validating;
            this.pVelocityValue.Validating -= this.pSourceConstValue_Validating;
            this.pDirectionValue.Validating -= this.pSourceConstValue_Validating;
            this.plblDischarge.Visible = this.pcboHDSource.Visible = this.ptxtDischarge.Visible = this.pbtnDischarge.Visible = this.plblItemDischarge.Visible = this.ptxtItemDischarge.Visible = b;
            this.plblVelocity.Visible = this.ptxtVelocity.Visible = this.pbtnVelocity.Visible = this.plblItemVelocity.Visible = this.ptxtItemVelocity.Visible = b;
            this.plblDirection.Visible = this.ptxtDirection.Visible = this.pbtnDirection.Visible = this.plblItemDirection.Visible = this.ptxtItemDirection.Visible = b;
            plblConnectedSource.Visible = pcboConnectedSource.Visible = b;
            this.lblHDSourceFormat.Visible = b;
            this.pDischargeValue.Visible = this.pVelocityValue.Visible = this.pDirectionValue.Visible = b;
            // Soft start and the order combo take the opposite state of the point controls.
            grpSoftStart.Visible = !b;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
            this.pDischargeValue.Validating += new System.ComponentModel.CancelEventHandler(this.pSourceConstValue_Validating);
            this.pVelocityValue.Validating += new System.ComponentModel.CancelEventHandler(this.pSourceConstValue_Validating);
            this.pDirectionValue.Validating += new System.ComponentModel.CancelEventHandler(this.pSourceConstValue_Validating);
        }

        private void enableHDWaterLevelControls(bool b)
        {
            // The discharge helper runs first and this method then overwrites its soft start,
            // order and interpolation settings. In the end the domain alone decides those three,
            // and b only affects the file, item and constant controls set by that helper.
            enableHDDischargeControls(b);
            grpSoftStart.Visible = b;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = b; // order
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                lblInterpolationType.Visible = cboInterpolationType.Visible = true;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = true; // order
                grpSoftStart.Visible = true;
            }
            else
            {
                lblInterpolationType.Visible = cboInterpolationType.Visible = false;
                lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = false; // order
                grpSoftStart.Visible = false;
            }
        }

        private void enableHDQHControls(bool b)
        {
            // Soft start is then forced by the domain, so in FM it stays visible even when b is
            // false.
            this.navQH.Visible = QHlblRef.Visible = QHtxtRef.Visible = dgvQH.Visible = b;
            grpSoftStart.Visible = b;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                grpSoftStart.Visible = true;
            }
            else
            {
                grpSoftStart.Visible = false;
            }
        }

        private void enableHDClosed(bool b)
        {
            // Soft start is hidden for every value of b.
            grpSoftStart.Visible = false;
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
        }

        private void enableHDEvaporation(bool b)
        {
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
        }
        private void enableHDRainfall(bool b)
        {
            lblWaterLevelOrder.Visible = cboWaterLevelOrder.Visible = !b;
        }

        /// <summary>
        /// Each helper gets the same b, and the last one to write a control decides its state. Soft
        /// start ends hidden by enableHDClosed, the order combo ends as !b from enableHDRainfall,
        /// and interpolation is hidden by the line after them. Example: with b false the order
        /// combo stays visible.
        /// </summary>
        private void enableHDControls(bool b)
        {
            // Layout is suspended so the many visibility changes below cause one layout pass on
            // ResumeLayout.
            this.SuspendLayout();
            enableHDDischargeControls(b);
            enableHDPointControls(b);
            enableHDWaterLevelControls(b);
            enableHDQHControls(b);
            enableHDClosed(b);
            enableHDEvaporation(b);
            enableHDRainfall(b);
            lblInterpolationType.Visible = cboInterpolationType.Visible = false;
            this.ResumeLayout();
        }
        
        private void fillCellItems(DataGridViewComboBoxCell cell, SortedList<int, string> list)
        {
            // A null cell, or a null or empty list, returns before Clear, so the cell keeps its
            // old items.
            if (cell == null) return;

            if ((list == null) || (list.Count == 0)) return;

            cell.Items.Clear();

            foreach (var name in list.Values)
            {
                cell.Items.Add(name);
            }

            // The whole list is kept in the cell's Tag, because the items added above are only the
            // names without their keys.
            cell.Tag = list;
        }

        private void fillColHDTypeItems(Boundary2DType type, DataGridViewComboBoxCell cell)
        {
            if (type == Boundary2DType.Constant)
            {
                fillCellItems(cell, _boundaryHDDischargeTypeList);
            }
            else if (type == Boundary2DType.DischargeCell || type == Boundary2DType.NetSource)
            {
                // This list depends on dgv.CurrentRow and not on the row that owns the cell, so a
                // cell filled while another row is current gets the list for that other row.
                fillCellItems(cell, getCboHdBoundaryTypeDataSourceList());
            }
            else if (type == Boundary2DType.WaterLevelTimeSeries)
            {
                fillCellItems(cell, _boundaryHDWaterLevelTypeList);
            }
            else if (type == Boundary2DType.QHRelation)
            {
                fillCellItems(cell, _boundaryHDQHTypeList);
            }
            else if (type == Boundary2DType.Gate)
            {
                // Any other boundary type leaves the cell's items unchanged.
                fillCellItems(cell, _boundaryHDClosedTypeList);
            }
        }

        private void setCboHdBoundaryTypeDataSource(SortedList<int, string> dataSourceList)
        {
            // The display and value members are set before DataSource, and they must match the
            // properties of the objects from Choice.GetChoices.
            cboHdBoundaryType.DisplayMember = "Name";
            cboHdBoundaryType.ValueMember = "Value";
            cboHdBoundaryType.DataSource = Choice.GetChoices(dataSourceList);
        }

        #endregion

    }
}
