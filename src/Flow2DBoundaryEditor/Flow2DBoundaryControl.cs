/*
 * Edits the two-dimensional boundary conditions of a flooding model in a WinForms panel that pairs
 * a boundary grid with detail fields and a map. Setting FloodingDataContainer loads the lookup
 * lists for the combo boxes and subscribes to domain type changes. It then calls
 * InvokeDomain2DType, which picks either the FM boundary list or the other boundary list from the
 * container's Domain2DType and rebuilds the grid. Grid filling detaches the cell-change and
 * selection handlers while rows are written and reattaches them before a row is selected, so
 * loading data is not handled as a user edit. The value kept in _domain2DType decides which
 * boundary interface every later cast and lookup uses, and the class exposes
 * GridCurrentRowChanged, GridSelectionChanged and SyncWhenBoundarySelectChanged for code outside
 * the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.EditorTemplates;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.Utility;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {
        #region Fields
        /// <summary>
        /// Created in the constructor together with the error tooltip, before any container is
        /// bound.
        /// </summary>
        private ErrorProvider _errorProvider;
        private ToolTip _errorTooltip;

        /// <summary>
        /// Holds the container's Domain2DType once InvokeDomain2DType has run, and is compared with
        /// Domain2DType.Domain2DTypeFM to choose between the FM and non-FM boundary interfaces; the
        /// initial 1 applies only until a container is set.
        /// </summary>
        private int _domain2DType = 1;
        private IFloodingDataContainer _floodingDataContainer;
        /// <summary>
        /// Only one of these two lists is in use at a time, chosen by _domain2DType;
        /// InvokeDomain2DType refreshes the one that matches the current domain.
        /// </summary>
        private IM21FMBoundaryList _m21FMBoundaryList;
        private IM21BoundaryList _m21BoundaryList;
        private IFloodingManager _floodingManager;

        private ThinkGeo.MapSuite.DesktopEdition.LayerOverlay _meshOverlay;
        private ThinkGeo.MapSuite.DesktopEdition.LayerOverlay _polygonOverlay;
        private ThinkGeo.MapSuite.Core.InMemoryFeatureLayer _meshLayer;
        private ThinkGeo.MapSuite.Core.InMemoryFeatureLayer _polygonLayer;

        /// <summary>
        /// Lookup tables from GetDomainValueStrings, keyed by integer code; the grid picks a combo
        /// item by using an enum's integer value as a position in the cell's item list.
        /// </summary>
        private SortedList<int, string> _boundaryTypeList;
        private SortedList<int, string> _boundaryHDDischargeInterpolationList;
        private SortedList<int, string> _boundaryHDPointFMTypeList;
        private SortedList<int, string> _boundaryHDPointTypeList;
        /// <summary>
        /// Copies of the two source type lists without their last entry, built in
        /// setboundaryHDPointTypeList.
        /// </summary>
        private SortedList<int, string> _boundaryHDPointFMTypeListWithoutConnected;
        private SortedList<int, string> _boundaryHDPointTypeListWithoutConnected;
        private SortedList<int, string> _boundaryHDDischargeTypeList;
        private SortedList<int, string> _boundaryHDWaterLevelTypeList;
        private SortedList<int, string> _boundaryHDWaterLevelOrderTypeList;
        private SortedList<int, string> _boundaryHDQHTypeList;
        private SortedList<int, string> _boundaryHDClosedTypeList;

        private int _currentRowIndex = -1;

        private IContainer components;
        private GroupBox grpBoundary;
        private Label lblBoundaryType;
        private FloodingTextBox txtID;
        private Label lblID;
        private ComboBox cboBoundaryType;
        private GroupBox grpLocation;
        private GroupBox grpHDBoundary;
        private DataGridView dgv;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonDelete;
        private ToolStrip toolStripBoundary;
        private FloodingTextBox txtToY;
        private FloodingTextBox txtToX;
        private FloodingTextBox txtFromY;
        private FloodingTextBox txtFromX;
        private Label lblTo;
        private Label lblFrom;
        private Label lblLocationY;
        private Label lblLocationX;
        private Label lblType;
        private ComboBox cboHdBoundaryType;
        private GroupBox grpSoftStart;
        private FloodingTextBox txtRefValue;
        private FloodingTextBox txtTimeInterval;
        private Label lblRefValue;
        private Label lblTimeInterval;
        private Label label10;
        private Label lblInterpolationType;
        private ComboBox cboInterpolationType;
        private TextBox txtItem;
        private Label lblItem;
        private Button btnItem;
        private Button btnFilename;
        private TextBox txtFilename;
        private Label lblFilename;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ThinkGeo.MapSuite.DesktopEdition.WinformsMap winformsMap;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private FloodingTextBox txtConstantValue;
        private Label lblConstantValue;
        private DevExpress.XtraEditors.DataNavigator navQH;
        private Label QHlblRef;
        private FloodingTextBox QHtxtRef;
        private ComboBox pcboConnectedSource;
        private Label plblConnectedSource;
        private TextBox ptxtDirection;
        private Label plblDirection;
        private TextBox ptxtItemVelocity;
        private Label plblItemVelocity;
        private Button pbtnVelocity;
        private TextBox ptxtVelocity;
        private Label plblVelocity;
        private TextBox ptxtItemDischarge;
        private Label plblItemDischarge;
        private Button pbtnDischarge;
        private TextBox ptxtDischarge;
        private ComboBox pcboHDSource;
        private Label plblDischarge;
        private ComboBox cboWaterLevelOrder;
        private Label lblWaterLevelOrder;
        private DataGridView dgvQH;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private TextBox ptxtItemDirection;
        private Label plblItemDirection;
        private Button pbtnDirection;
        private DataGridViewTextBoxColumn IdColumn;
        private DataGridViewTextBoxColumn HColumn;
        private DataGridViewTextBoxColumn QColumn;
        private FloodingTextBox pDirectionValue;
        private FloodingTextBox pVelocityValue;
        private FloodingTextBox pDischargeValue;
        private Label lblHDSourceFormat;
        private DataGridViewTextBoxColumn colGuid;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewComboBoxColumn colBndType;
        private DataGridViewComboBoxColumn colHDType;
        private DataGridViewTextBoxColumn colConstant;
        private DataGridViewTextBoxColumn colFileName;
        #endregion Fields


        #region Constructors
        /// <summary>
        /// Builds the designer controls, creates the window handles, and sets up error display,
        /// layout, map and initial visibility. Only then are the event handlers attached, so none
        /// of them fire during setup. The three point-source constant boxes share one Validating
        /// handler and the three file buttons share one Click handler.
        /// </summary>
        public Flow2DBoundaryControl()
        {
            InitializeComponent();
            dgv.MakeClickedRowCurrent();
            dgvQH.MakeClickedRowCurrent();
            // Under Mono a text box shown before its parent has a window gets one outside the
            // control and is never drawn, so the windows are made first.
            CreateControl();

            _errorProvider = new ErrorProvider();
            createErrorToolTip();
            initControlsPosition();

            initMap();
            initControlVisibility();

            // dgv_SelectionChanged is not attached here; the first grid fill attaches it after its
            // rows are written.
            dgv.CellValueChanged += dgv_CellValueChanged;

            dgvQH.CellValueChanged += dgvQH_CellValueChanged;

            pDischargeValue.Validating += pSourceConstValue_Validating;
            pVelocityValue.Validating += pSourceConstValue_Validating;
            pDirectionValue.Validating += pSourceConstValue_Validating;

            pbtnDischarge.Click += btnSourceFile_Click;
            pbtnVelocity.Click += btnSourceFile_Click;
            pbtnDirection.Click += btnSourceFile_Click;

            pcboConnectedSource.DropDown += pcboConnectedSource_DropDown;
            pcboConnectedSource.DropDownClosed += pcboConnectedSource_DropDownClosed;

            cboHdBoundaryType.DropDown += cboHdBoundaryType_DropDown;

            dgv.KeyDown += dgv_KeyDown;
        }
        #endregion Constructors


        public IFloodingManager FloodingManager
        {
            set { _floodingManager = value; }
        }

        public IFloodingDataContainer FloodingDataContainer
        {
            // Detaches from the old container first so it no longer drives this control. The new
            // value is stored before the null check, so passing null leaves the field null and
            // throws InvalidDataException without refreshing any list or the grid. The handler is
            // removed before it is added so that setting the same container twice leaves one
            // subscription, and InvokeDomain2DType runs at once so the grid matches the container
            // without waiting for a change event.
            set
            {
                if (_floodingDataContainer != null)
                    _floodingDataContainer.Domain2DTypeChanged -= new EventHandler<FloodingDataChangedEventArgs>(OnDomain2DTypeChanged);
                _floodingDataContainer = value;

                if (_floodingDataContainer == null)
                    throw new InvalidDataException(Properties.Resources.FloodingDataContainer_is_null);

                fillWithComboBoxDataSource();

                _floodingDataContainer.Domain2DTypeChanged -= new EventHandler<FloodingDataChangedEventArgs>(OnDomain2DTypeChanged);
                _floodingDataContainer.Domain2DTypeChanged += new EventHandler<FloodingDataChangedEventArgs>(OnDomain2DTypeChanged);
                InvokeDomain2DType();
            }
        }

        /// <summary>
        /// Loads the lookup lists from the container by keys made of an interface name plus a
        /// suffix, e.g. typeof(IM21FMBoundary).Name + "Format2" gives "IM21FMBoundaryFormat2", and
        /// binds three combos to choices built from them. Most lists come from the FM interface
        /// whatever the active domain is; only the source type list also has a non-FM variant.
        /// </summary>
        private void fillWithComboBoxDataSource()
        {
            _boundaryHDDischargeInterpolationList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "InterpolationType");
            _boundaryHDDischargeTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "Format2");
            _boundaryHDWaterLevelTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "Format3");
            _boundaryHDWaterLevelOrderTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "InterpolationOrder");
            _boundaryHDPointFMTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "SourceType");
            _boundaryHDPointTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21Boundary).Name + "SourceType");

            // Needs both source type lists loaded by the lines above.
            setboundaryHDPointTypeList();

            _boundaryHDQHTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM2DHDQHCurve).Name + "QHType");

            _boundaryHDClosedTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "ClosedType");


            // cboHdBoundaryType gets only its member names here; this method assigns it no data
            // source.
            cboHdBoundaryType.DisplayMember = "Name";
            cboHdBoundaryType.ValueMember = "Value";

            // DisplayMember and ValueMember are set before DataSource so the list binds once with
            // the right members.
            cboInterpolationType.DisplayMember = "Name";
            cboInterpolationType.ValueMember = "Value";
            cboInterpolationType.DataSource = Choice.GetChoices(_boundaryHDDischargeInterpolationList);

            cboWaterLevelOrder.DisplayMember = "Name";
            cboWaterLevelOrder.ValueMember = "Value";
            cboWaterLevelOrder.DataSource = Choice.GetChoices(_boundaryHDWaterLevelOrderTypeList);

            pcboHDSource.DisplayMember = "Name";
            pcboHDSource.ValueMember = "Value";
            pcboHDSource.DataSource = Choice.GetChoices(_boundaryHDDischargeTypeList);
        }

        /// <summary>
        /// Builds copies holding every entry but the one with the largest key. The loop stops at
        /// Count - 1 and reads by position, and a SortedList keeps positions in key order. With
        /// keys 0, 1, 2 the copy holds 0 and 1; a one-entry or empty list gives an empty copy
        /// because the loop bound is 0 or -1.
        /// </summary>
        private void setboundaryHDPointTypeList()
        {
            _boundaryHDPointFMTypeListWithoutConnected = new SortedList<int, string>();
            for (var i = 0; i < _boundaryHDPointFMTypeList.Count - 1; i++)
            {
                _boundaryHDPointFMTypeListWithoutConnected.Add(_boundaryHDPointFMTypeList.Keys[i], _boundaryHDPointFMTypeList.Values[i]);
            }

            _boundaryHDPointTypeListWithoutConnected = new SortedList<int, string>();
            for (var i = 0; i < _boundaryHDPointTypeList.Count - 1; i++)
            {
                _boundaryHDPointTypeListWithoutConnected.Add(_boundaryHDPointTypeList.Keys[i], _boundaryHDPointTypeList.Values[i]);
            }
        }

        /// <summary>
        /// Finds the grid row of the given boundary by its Id and hands that row to dgvSelectRow.
        /// The argument is cast to the interface of the current domain, so an object of the other
        /// domain's type throws InvalidCastException, while null passes the cast and is ignored.
        /// When FindRowIndex returns -1 nothing is selected.
        /// </summary>
        public void SyncWhenBoundarySelectChanged(object boundaryObject)
        {
            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                IM21FMBoundary boundary = (IM21FMBoundary)boundaryObject;
                if (boundary != null)
                {
                    int rowIndex = this.FindRowIndex(boundary.Id);
                    if (rowIndex != -1)
                        dgvSelectRow(rowIndex);
                }
            }
            else
            {
                IM21Boundary boundary = (IM21Boundary)boundaryObject;
                if (boundary != null)
                {
                    int rowIndex = this.FindRowIndex(boundary.Id);
                    if (rowIndex != -1)
                        dgvSelectRow(rowIndex);
                }
            }
        }

        /// <summary>
        /// Backing delegate for GridCurrentRowChanged; add and remove replace it with a lock-free
        /// swap instead of taking a lock.
        /// </summary>
        private EventHandler<DataEventArgs<object>> _gridCurrentRowChanged;
        public event EventHandler<DataEventArgs<object>> GridCurrentRowChanged
        {
            // Reads the current delegate, builds the combined one and stores it only if the field
            // still holds what was read. If another thread changed the field in between,
            // CompareExchange returns the newer value and the loop retries with it, so no
            // subscription is lost.
            add
            {
                EventHandler<DataEventArgs<object>> handler;
                EventHandler<DataEventArgs<object>> localGridCurrentRowChanged = _gridCurrentRowChanged;
                do
                {
                    handler = localGridCurrentRowChanged;
                    EventHandler<DataEventArgs<object>> combine = (EventHandler<DataEventArgs<object>>)Delegate.Combine(handler, value);
                    localGridCurrentRowChanged = Interlocked.CompareExchange<EventHandler<DataEventArgs<object>>>(ref _gridCurrentRowChanged, combine, handler);
                }
                while ((object)localGridCurrentRowChanged != (object)handler);
            }
            // Same compare-and-swap loop as add but with Delegate.Remove; removing a handler that
            // is not subscribed leaves the delegate unchanged.
            remove
            {
                EventHandler<DataEventArgs<object>> handler;
                EventHandler<DataEventArgs<object>> localGridCurrentRowChanged = _gridCurrentRowChanged;
                do
                {
                    handler = localGridCurrentRowChanged;
                    EventHandler<DataEventArgs<object>> remove = (EventHandler<DataEventArgs<object>>)Delegate.Remove(handler, value);
                    localGridCurrentRowChanged = Interlocked.CompareExchange<EventHandler<DataEventArgs<object>>>(ref _gridCurrentRowChanged, remove, handler);
                }
                while ((object)localGridCurrentRowChanged != (object)handler);
            }
        }


        /// <summary>
        /// Same lock-free add and remove pattern as GridCurrentRowChanged, on its own backing
        /// field.
        /// </summary>
        private EventHandler<DataEventArgs<object>> _gridSelectionChanged;
        public event EventHandler<DataEventArgs<object>> GridSelectionChanged
        {
            add
            {
                EventHandler<DataEventArgs<object>> handler;
                EventHandler<DataEventArgs<object>> localGridSelectionChanged =
                    _gridSelectionChanged;
                do
                {
                    handler = localGridSelectionChanged;
                    EventHandler<DataEventArgs<object>> combine =
                        (EventHandler<DataEventArgs<object>>)Delegate.Combine(handler, value);
                    localGridSelectionChanged =
                        Interlocked.CompareExchange<EventHandler<DataEventArgs<object>>>(ref _gridSelectionChanged,
                            combine, handler);
                } while ((object)localGridSelectionChanged != (object)handler);
            }
            remove
            {
                EventHandler<DataEventArgs<object>> handler;
                EventHandler<DataEventArgs<object>> localGridSelectionChanged =
                    _gridSelectionChanged;
                do
                {
                    handler = localGridSelectionChanged;
                    EventHandler<DataEventArgs<object>> remove =
                        (EventHandler<DataEventArgs<object>>)Delegate.Remove(handler, value);
                    localGridSelectionChanged =
                        Interlocked.CompareExchange<EventHandler<DataEventArgs<object>>>(ref _gridSelectionChanged,
                            remove, handler);
                } while ((object)localGridSelectionChanged != (object)handler);
            }
        }


        /// <summary>
        /// Raised by the container when its 2D domain type changes; rebinds the boundary list and
        /// grid for the new type.
        /// </summary>
        private void OnDomain2DTypeChanged(object sender, FloodingDataChangedEventArgs e)
        {
            InvokeDomain2DType();
        }

        /// <summary>
        /// Reads the domain type. The FM type takes the FM boundary type list and FM boundaries,
        /// and any other value takes the non-FM ones. The -= before += on BoundaryDataChanged keeps
        /// a single subscription when this runs repeatedly for the same list.
        /// </summary>
        private void InvokeDomain2DType()
        {
            _domain2DType = _floodingDataContainer.Domain2DType;

            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                _boundaryTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21FMBoundary).Name + "BndType");

                _m21FMBoundaryList = _floodingDataContainer.M21FMContainer.Boundaries;
                _m21FMBoundaryList.BoundaryDataChanged -= OnFMBoundaryDataChanged;
                _m21FMBoundaryList.BoundaryDataChanged += OnFMBoundaryDataChanged;
            }
            else
            {
                _boundaryTypeList = _floodingDataContainer.GetDomainValueStrings(typeof(IM21Boundary).Name + "BndType");

                _m21BoundaryList = _floodingDataContainer.M21Container.Boundaries;
                _m21BoundaryList.BoundaryDataChanged -= OnBoundaryDataChanged;
                _m21BoundaryList.BoundaryDataChanged += OnBoundaryDataChanged;
            }


            // Detached while DataSource is replaced, because binding a new data source changes the
            // selected index and would otherwise run the handler during setup.
            cboBoundaryType.SelectedIndexChanged -= cboBoundaryType_SelectedIndexChanged;

            cboBoundaryType.DisplayMember = "Name";
            cboBoundaryType.ValueMember = "Value";
            cboBoundaryType.DataSource = Choice.GetChoices(_boundaryTypeList);

            cboBoundaryType.SelectedIndexChanged += cboBoundaryType_SelectedIndexChanged;

            // The grid is rebuilt last so its combo cells use the boundary type list loaded just
            // above.
            filldgv();
        }

        /// <summary>
        /// Rebuilds every grid row from the boundary list of the current domain and skips null
        /// entries. The selection and cell-change handlers stay detached for the whole rebuild, so
        /// clearing and adding rows is not handled as user selection or editing. They are
        /// reattached before the control states are recomputed and row 0 is selected.
        /// </summary>
        private void filldgv()
        {
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged -= dgv_CellValueChanged;

            dgv.Rows.Clear();

            if (_domain2DType == Domain2DType.Domain2DTypeFM)
            {
                if (_m21FMBoundaryList != null)
                {
                    foreach (IM21FMBoundary bnd in _m21FMBoundaryList.Values)
                    {
                        if (bnd != null)
                        {
                            var row = new DataGridViewRow();
                            row.CreateCells(dgv);

                            // colGuid keeps the boundary Id and colID shows its Name.
                            row.Cells[dgv.Columns["colGuid"].Index].Value = bnd.Id;
                            row.Cells[dgv.Columns["colID"].Index].Value = bnd.Name;

                            var bndTypeCell = row.Cells[dgv.Columns["colBndType"].Index] as DataGridViewComboBoxCell;
                            // The cell's items are filled before its value is set, because a combo
                            // cell's value must be one of its items. The boundary type's integer
                            // value is the item position, so a BndType of 2 selects Items[2].
                            fillCellItems(bndTypeCell, _boundaryTypeList);
                            row.Cells[dgv.Columns["colBndType"].Index].Value = bndTypeCell.Items[(int)bnd.BndType];

                            var hdTypeCell = row.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                            // The HD sub-type choices depend on the boundary type, so they are
                            // filled per row from BndType.
                            fillColHDTypeItems(bnd.BndType, hdTypeCell);

                            // The sub-type is written only when it lies within the item list,
                            // otherwise the cell stays empty; with three items a value of 3 is
                            // skipped.
                            int typeValue = getHdBndTypeCellValueFM(bnd);
                            if (typeValue < hdTypeCell.Items.Count)
                            {
                                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[typeValue];
                            }

                            row.Cells[dgv.Columns["colConstant"].Index].Value = bnd.ConstValue;

                            row.Cells[dgv.Columns["colFileName"].Index].Value = bnd.FilePath;

                            dgv.Rows.Add(row);

                            // Applied to each row as it is added, and again to all rows below once
                            // the control states have been reset.
                            enableClosedColumnControls(row);
                        }
                    }
                }
            }
            else
            {
                if (_m21BoundaryList != null)
                {
                    foreach (IM21Boundary bd in _m21BoundaryList.Values)
                    {
                        if (bd != null)
                        {
                            var row = new DataGridViewRow();
                            row.CreateCells(dgv);

                            row.Cells[dgv.Columns["colGuid"].Index].Value = bd.Id;
                            row.Cells[dgv.Columns["colID"].Index].Value =bd.Name;

                            var bndTypeCell = row.Cells[dgv.Columns["colBndType"].Index] as DataGridViewComboBoxCell;
                            fillCellItems(bndTypeCell, _boundaryTypeList);
                            row.Cells[dgv.Columns["colBndType"].Index].Value = bndTypeCell.Items[(int)bd.BndType];

                            var hdTypeCell = row.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
                            fillColHDTypeItems(bd.BndType, hdTypeCell);

                            // Same as the FM branch, but the sub-type comes from
                            // getHdBndTypeCellValue, which has no Closed case.
                            int typeValue = getHdBndTypeCellValue(bd);
                            if (typeValue < hdTypeCell.Items.Count)
                            {
                                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[typeValue];
                            }

                            row.Cells[dgv.Columns["colConstant"].Index].Value = bd.ConstValue;

                            row.Cells[dgv.Columns["colFileName"].Index].Value = bd.FilePath;

                            dgv.Rows.Add(row);

                            enableClosedColumnControls(row);
                        }
                    }
                }
            }

            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;

            // Control states are reset in this order: everything disabled, then enabled by rules,
            // then the connected-source control, then the closed-row settings of each row.
            enableAllControls(false);

            enableControls();

            enableConnectedSourceControl();

            foreach (DataGridViewRow row in dgv.Rows)
            {
                enableClosedColumnControls(row);
            }

            // Selects the first row once both grid handlers are attached again.
            dgvSelectRow(0);
        }

        /// <summary>
        /// Maps a boundary to the item position of its HD sub-type. Discharge reads Format2,
        /// WaterLevel Format3, QHRelation the QH curve's QHType, QVariation and AddedResistance the
        /// HD source's SourceType, and Closed the ClosedType; any other boundary type returns 0.
        /// For a WaterLevel boundary whose Format3 has integer value 1, the result is 1 and the
        /// grid shows the second sub-type item.
        /// </summary>
        private int getHdBndTypeCellValueFM(IM21FMBoundary boundary)
        {
            int typeValue = 0;
            if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.Discharge)
            {
                typeValue = (int)boundary.Format2;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.WaterLevel)
            {
                typeValue = (int)boundary.Format3;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QHRelation)
            {
                typeValue = (int)boundary.QHRelation.QHType;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QVariation || boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.AddedResistance)
            {
                typeValue = (int)boundary.HDSource.SourceType;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.Closed)
            {
                typeValue = (int)boundary.ClosedType;
            }
            return typeValue;
        }

        /// <summary>
        /// Non-FM counterpart of getHdBndTypeCellValueFM with the same branches except Closed, so a
        /// Closed boundary returns 0 here.
        /// </summary>
        private int getHdBndTypeCellValue(IM21Boundary boundary)
        {
            int typeValue = 0;
            if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.Discharge)
            {
                typeValue = (int)boundary.Format2;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.WaterLevel)
            {
                typeValue = (int)boundary.Format3;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QHRelation)
            {
                typeValue = (int)boundary.QHRelation.QHType;
            }
            else if (boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QVariation || boundary.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.AddedResistance)
            {
                typeValue = (int)boundary.HDSource.SourceType;
            }
            return typeValue;
        }

        /// <summary>
        /// Appends one FM boundary as a new grid row and selects it, leaving existing rows
        /// untouched; a null boundary does nothing. It sets the sub-type cell inline instead of
        /// calling getHdBndTypeCellValueFM, and only the QVariation/AddedResistance branch checks
        /// the position against the item count. Unlike filldgv it does not call
        /// enableConnectedSourceControl and applies enableClosedColumnControls to the new row only.
        /// </summary>
        private void filldgvOneRowFM(IM21FMBoundary boundary)
        {
            var bd = boundary;
            if (bd == null)
                return;

            // Detached so that adding the row does not raise the grid's selection and cell-change
            // handlers while the row is still being built.
            dgv.SelectionChanged -= dgv_SelectionChanged;
            dgv.CellValueChanged -= dgv_CellValueChanged;

            var row = new DataGridViewRow();
            row.CreateCells(dgv);

            row.Cells[dgv.Columns["colGuid"].Index].Value = bd.Id;
            row.Cells[dgv.Columns["colID"].Index].Value = bd.Name;

            var bndTypeCell = row.Cells[dgv.Columns["colBndType"].Index] as DataGridViewComboBoxCell;
            fillCellItems(bndTypeCell, _boundaryTypeList);
            row.Cells[dgv.Columns["colBndType"].Index].Value = bndTypeCell.Items[(int) bd.BndType];

            var hdTypeCell = row.Cells[dgv.Columns["colHDType"].Index] as DataGridViewComboBoxCell;
            fillColHDTypeItems(bd.BndType, hdTypeCell);

            // Each branch reads the property that holds this boundary type's sub-type, as
            // getHdBndTypeCellValueFM does; a boundary type with no branch leaves the cell empty.
            if (bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.Discharge)
            {
                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[(int)bd.Format2];
            }
            else if (bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.WaterLevel)
            {
                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[(int)bd.Format3];
            }
            else if (bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QHRelation)
            {
                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[(int)bd.QHRelation.QHType];
            }
            else if (bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.QVariation || bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.AddedResistance)
            {
                if ((int) bd.HDSource.SourceType < hdTypeCell.Items.Count)
                {
                    row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[(int) bd.HDSource.SourceType];
                }
            }
            else if (bd.BndType == LANNOLOR.Flooding.Interface.DataModule.Boundary2DType.Closed)
            {
                row.Cells[dgv.Columns["colHDType"].Index].Value = hdTypeCell.Items[(int)bd.ClosedType];
            }

            row.Cells[dgv.Columns["colConstant"].Index].Value = bd.ConstValue;

            row.Cells[dgv.Columns["colFileName"].Index].Value = bd.FilePath;

            // Rows.Add returns the new row's index, which is used at the end to select that row.
            int index = dgv.Rows.Add(row);

            enableClosedColumnControls(row);

            dgv.CellValueChanged += dgv_CellValueChanged;
            dgv.SelectionChanged += dgv_SelectionChanged;

            // Control states are recomputed from scratch, as in filldgv.
            enableAllControls(false);

            enableControls();

            dgvSelectRow(index);
        }

    }
}
