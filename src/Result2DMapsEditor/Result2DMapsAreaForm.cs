/*
 * Lets the user view and edit the X and Y coordinates of the 2D locations of one result map, shown
 * in a grid whose hidden Guid column holds each location's Id. The constructor picks the
 * flexible-mesh map list or the plain map list by domain type, subscribes to that list's change
 * events and unsubscribes when the form closes. Cell edits are validated as numbers while editing,
 * then written to the LocationList of the map at the given index, and model changes to X, Y or the
 * set of locations flow back into the grid through the list handlers. Each direction detaches the
 * other direction's handler during its update, so the two do not feed each other. Only
 * flexible-mesh maps allow adding and deleting locations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.Properties;

namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    public partial class Result2DMapsAreaForm : Form
    {
        /// <summary>
        /// Domain type value that selects the flexible-mesh map list; any other value selects the
        /// plain map list and disables adding and deleting.
        /// </summary>
        private const int FlexibleMeshDomain2DType = (int)DomainMapType.Domain2DXYZ;

        private IFloodingDataContainer _floodingDataContainer;
        private int _domain2DType = (int)DomainMapType.Domain2DXY;
        private ISimpleList<IResult2DFMMap> _fmMapList;
        private ISimpleList<IResult2DMap> _mapList;
        /// <summary>
        /// Index of the map, within whichever list the domain type selects, whose LocationList is
        /// edited; -1 blocks adding a location and writing grid edits back.
        /// </summary>
        private int _dgv_CurrentRow_Index = -1;
        /// <summary>
        /// Balloon tooltip placed on the editing control while a cell holds a rejected value;
        /// validation activates it and the end of editing clears it.
        /// </summary>
        private ToolTip _errorTooltip;     

        private ISimpleList<ILocation2D> _locationList;
        /// <summary>
        /// The list passed to the constructor, from which the grid is filled on load. Grid row
        /// positions are also used as indexes into the map's LocationList, so both are expected in
        /// the same order.
        /// </summary>
        public ISimpleList<ILocation2D> LocationList
        {
            get { return _locationList; }
        }

        public Result2DMapsAreaForm(IFloodingDataContainer floodingDataContainer,
                                    int domain2DType,
                                    ISimpleList<IResult2DFMMap> fmMapList,
                                    ISimpleList<IResult2DMap> mapList,
                                    int dgv_CurrentRow_Index,
                                    ISimpleList<ILocation2D> locationList)
        {
            InitializeComponent();
            dgvLocation.MakeClickedRowCurrent();

            _errorTooltip = new ToolTip
            {
                InitialDelay = 0,
                AutoPopDelay = 5000,
                ReshowDelay = 0,
                IsBalloon = true,
                ToolTipTitle = Resources.DATA_ERROR,
                ToolTipIcon = ToolTipIcon.Error
            };

            _floodingDataContainer = floodingDataContainer;
            _domain2DType = domain2DType;
            _fmMapList = fmMapList;
            _mapList = mapList;
            _dgv_CurrentRow_Index = dgv_CurrentRow_Index;

            _locationList = locationList;            

            // Only the list for the current domain type is subscribed, so the constructor needs
            // that list to be non-null while the other may be null. Removing before adding keeps
            // the handler from being attached twice.
            if (_domain2DType == FlexibleMeshDomain2DType)
            {
                _fmMapList.ListDataChanged -= OnFMMapsDataChanged;
                _fmMapList.ListDataChanged += OnFMMapsDataChanged;
            }
            else
            {
                _mapList.ListDataChanged -= OnMapsDataChanged;
                _mapList.ListDataChanged += OnMapsDataChanged;
            }

            // A closed form no longer follows the lists.
            FormClosed += (sender, e) =>
            {
                // Both handlers are removed, each guarded against a null list, since only one of
                // them was attached.
                if (_fmMapList != null)
                    _fmMapList.ListDataChanged -= OnFMMapsDataChanged;
                if (_mapList != null)
                    _mapList.ListDataChanged -= OnMapsDataChanged;
            };

            // For plain maps add and delete stay off, which is why OnMapsDataChanged handles only
            // X and Y changes.
            if (_domain2DType != FlexibleMeshDomain2DType)
            {
                this.toolStripButtonLocationAdd.Enabled = false;
                this.toolStripButtonLocationDelete.Enabled = false;
            }
        }

        private void Result2DMapsAreaForm_Load(object sender, EventArgs e)
        {
            // Rows are rebuilt on every load, one per location in list order, with the Id stored
            // in the hidden Guid column so a row can be found again later.
            dgvLocation.Rows.Clear();

            for (int i=0; i<_locationList.Count; i++)
            {
                ILocation2D location = _locationList[i];

                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dgvLocation);

                row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value = location.Id;
                row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
                row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;

                dgvLocation.Rows.Add(row);
            }
        }

        /// <summary>
        /// Appends one row for a location; the value-changed handler is detached around the add so
        /// that building the row does not run the write-back to the model.
        /// </summary>
        private void fillDgvLocationOneRow(ILocation2D location)
        {
            dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dgvLocation);

            row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value = location.Id;
            row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
            row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;

            dgvLocation.Rows.Add(row);

            dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;
        }

        private void toolStripButtonLocationAdd_Click(object sender, EventArgs e)
        {
            // Requires the flexible-mesh type and a valid map index; otherwise the click does
            // nothing.
            if (_domain2DType == FlexibleMeshDomain2DType && _dgv_CurrentRow_Index > -1)				
            {
                ILocation2D location = null;

                if (_domain2DType == FlexibleMeshDomain2DType)
                {
                    // The list handler is detached so the InstanceAdded event raised by AddNew
                    // does not make OnFMMapsDataChanged add a second row for the same location.
                    _fmMapList.ListDataChanged -= OnFMMapsDataChanged;
                    location = _fmMapList[_dgv_CurrentRow_Index].LocationList.AddNew();
                    fillDgvLocationOneRow(location);
                    _fmMapList.ListDataChanged += OnFMMapsDataChanged; 
                    // The new row gives something to delete, so the delete button is enabled
                    // again.
                    this.toolStripButtonLocationDelete.Enabled = true;
                }
                else
                {
                    _mapList.ListDataChanged -= OnMapsDataChanged;
                    location = _mapList[_dgv_CurrentRow_Index].LocationList.AddNew();
                    fillDgvLocationOneRow(location);
                    _mapList.ListDataChanged += OnMapsDataChanged;
                    this.toolStripButtonLocationDelete.Enabled = true;
                }
            }
        }

        private void toolStripButtonLocationDelete_Click(object sender, EventArgs e)
        {
            // The grid's current row is the location to delete; its index is used directly as the
            // index into the map's LocationList.
            DataGridViewRow row = dgvLocation.CurrentRow;

            if (row != null && row.Index > -1)
            {
                if (_domain2DType == FlexibleMeshDomain2DType)
                {
                    // Detached so the InstanceRemoved event does not make OnFMMapsDataChanged
                    // remove the row by Id before the explicit Rows.Remove below.
                    _fmMapList.ListDataChanged -= OnFMMapsDataChanged;
                    ILocation2D location = _fmMapList[_dgv_CurrentRow_Index].LocationList[row.Index];
                    _fmMapList[_dgv_CurrentRow_Index].LocationList.Remove(location);
                    _fmMapList.ListDataChanged += OnFMMapsDataChanged;

                    // Removing a row must not trigger a write-back to the model.
                    this.dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;
                    this.dgvLocation.Rows.Remove(row);
                    this.dgvLocation.CellValueChanged += dgvLocation_CellValueChanged;

                    // With no rows left, delete stays disabled until a location is added.
                    if (this.dgvLocation.Rows.Count == 0)
                    {
                        this.toolStripButtonLocationDelete.Enabled = false; 
                    }                   
                }
            }           
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CellValidating is attached only while a cell is being edited, so validation runs only
        /// for user edits; CellEndEdit detaches it again.
        /// </summary>
        private void dgvLocation_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.dgvLocation.CellValidating += dgvLocation_CellValidating;
        }

        private void dgvLocation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvLocation.CellValidating -= dgvLocation_CellValidating;

            // Clearing the cell's error text and the tooltip after editing ends removes any
            // message left from a rejected value.
            DataGridViewCell dgvc = dgvLocation[e.ColumnIndex, e.RowIndex];
            dgvc.ErrorText = string.Empty;

            _errorTooltip.RemoveAll();
            _errorTooltip.Active = false;
        }

        private void dgvLocation_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!this.dgvLocation.IsCurrentCellEdited())
                return;

            // The tooltip is attached to the editing control, so without one there is nowhere to
            // show it.
            if (this.dgvLocation.EditingControl == null)
            {
                return;
            }

            DataGridViewCell dgvc = dgvLocation[e.ColumnIndex, e.RowIndex];

            // On a cell's first validation its original padding is kept in Tag and 18 pixels of
            // right padding are added; a non-null Tag marks the cell as already padded, so the
            // padding grows only once. The 18 pixels match the shift of the error icon in
            // dgvLocation_CellPainting.
            if (dgvc.Tag == null)
            {
                dgvc.Tag = dgvc.Style.Padding;
                dgvc.Style.Padding = new Padding(0, 0, 18, 0);
            }

            // Only the X and Y columns are checked; the Guid column is hidden.
            if ((e.ColumnIndex == dgvLocation.Columns["LocXColumn"].Index) ||
                (e.ColumnIndex == dgvLocation.Columns["LocYColumn"].Index))
            {
                string str = e.FormattedValue.ToString().Trim();

                //check if it is empty string
                if (string.IsNullOrEmpty(str))
                {
                    dgvc.ErrorText = Resources.VALUE_IS_EMPTY;

                    _errorTooltip.Active = true;
                    _errorTooltip.SetToolTip(this.dgvLocation.EditingControl, dgvc.ErrorText);

                    // Cancelling keeps the cell in edit mode with the rejected text until the user
                    // corrects it.
                    e.Cancel = true;
                    return;
                }

                double val;
                // Parsing uses the current culture and accepts surrounding white space and
                // thousands separators, so "1,5" becomes 15 where the comma groups thousands and
                // 1.5 where it is the decimal separator.
                if (!double.TryParse(e.FormattedValue.ToString(), out val))
                {
                    dgvc.ErrorText = Resources.INVALID_FLOAT;

                    _errorTooltip.Active = true;
                    _errorTooltip.SetToolTip(this.dgvLocation.EditingControl, dgvc.ErrorText);

                    e.Cancel = true;

                    return;
                } 
            }
        }       

        private void dgvLocation_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom painting applies only while the current cell has an uncommitted change and
            // the painted cell carries error text; all other cells use the default painting.
            if ((this.dgvLocation.IsCurrentCellDirty && !string.IsNullOrEmpty(e.ErrorText)))
            {
                // Everything but the error icon is painted normally, then the icon alone is
                // painted inside a graphics container translated 18 pixels right; ending the
                // container keeps the translation from affecting later painting.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background
                    | DataGridViewPaintParts.Border
                    | DataGridViewPaintParts.ContentBackground
                    | DataGridViewPaintParts.ContentForeground
                    | DataGridViewPaintParts.Focus
                    | DataGridViewPaintParts.SelectionBackground);
                GraphicsContainer container = e.Graphics.BeginContainer();
                e.Graphics.TranslateTransform(18.0f, 0.0f);
                e.Paint(this.dgvLocation.ClientRectangle, DataGridViewPaintParts.ErrorIcon);
                e.Graphics.EndContainer(container);
                // Marks the cell as painted so the grid does not draw it again with the icon in
                // its default place.
                e.Handled = true;
            }
        }       

        private void dgvLocation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Both list handlers are detached for the write-back. Setting X or Y on the model
            // would otherwise raise a change event that calls updateDgvLocationOneRow on the cell
            // being edited. The list of the domain type is attached again at the end whether or
            // not a value was written.
            if (_fmMapList != null)
                _fmMapList.ListDataChanged -= OnFMMapsDataChanged;
            if (_mapList != null)
                _mapList.ListDataChanged -= OnMapsDataChanged;

            // The map index must be valid. The model entry is chosen by the grid's current row,
            // while the new value is read from the cell named by the event. Example: entering 12.5
            // in X on the third row sets LocationList[2].X of the selected map to 12.5. A value
            // that does not parse is not written.
            if (_dgv_CurrentRow_Index > -1)
            {
                DataGridViewRow row = dgvLocation.CurrentRow; //Selected row

                if (row != null && row.Index > -1)
                {
                    if (e.ColumnIndex == dgvLocation.Columns["LocXColumn"].Index)
                    {
                        double val = 0;

                        if (double.TryParse(dgvLocation[e.ColumnIndex, e.RowIndex].Value.ToString(), out val))
                        {
                            if (_domain2DType == FlexibleMeshDomain2DType)
                            {
                                _fmMapList[_dgv_CurrentRow_Index].LocationList[row.Index].X = val;
                            }
                            else
                            {
                                _mapList[_dgv_CurrentRow_Index].LocationList[row.Index].X = val;
                            }
                        } 
                    }

                    else if (e.ColumnIndex == dgvLocation.Columns["LocYColumn"].Index)
                    {
                        double val = 0;

                        if (double.TryParse(dgvLocation[e.ColumnIndex, e.RowIndex].Value.ToString(), out val))
                        {
                            if (_domain2DType == FlexibleMeshDomain2DType)
                            {
                                _fmMapList[_dgv_CurrentRow_Index].LocationList[row.Index].Y = val;
                            }
                            else
                            {
                                _mapList[_dgv_CurrentRow_Index].LocationList[row.Index].Y = val;
                            }
                        }
                    }
                }
            }

            if (_fmMapList != null && _domain2DType == FlexibleMeshDomain2DType)
                _fmMapList.ListDataChanged += OnFMMapsDataChanged;
            if (_mapList != null && _domain2DType != FlexibleMeshDomain2DType)
                _mapList.ListDataChanged += OnMapsDataChanged;
        }        

        /// <summary>
        /// Refreshes the X and Y cells of the first row whose Guid cell text equals the location's
        /// Id; if no row matches, nothing changes. The value-changed handler is detached so this
        /// model-driven refresh is not written back to the model.
        /// </summary>
        private void updateDgvLocationOneRow(ILocation2D location)
        {
            this.dgvLocation.CellValueChanged -= dgvLocation_CellValueChanged;

            foreach (DataGridViewRow row in this.dgvLocation.Rows)
            {
                if (row.Cells[dgvLocation.Columns["LocGuidColumn"].Index].Value.ToString() == location.Id)
                {
                    row.Cells[dgvLocation.Columns["LocXColumn"].Index].Value = location.X;
                    row.Cells[dgvLocation.Columns["LocYColumn"].Index].Value = location.Y;

                    break;
                }
            }

            this.dgvLocation.CellValueChanged += this.dgvLocation_CellValueChanged;
        }

        /// <summary>
        /// Returns the index of the first row whose Guid cell holds the given Id, or -1 for a null
        /// or empty Id or when no row matches.
        /// </summary>
        private int FindRowIndex(string guid)
        {
            if (string.IsNullOrEmpty(guid)) return -1;

            for(int i=0; i<dgvLocation.RowCount; i++)
            {
                if ((string)dgvLocation[dgvLocation.Columns["LocGuidColumn"].Index, i].Value == guid)
                {
                    return i;
                }
            }
            
            return -1;
        }

        /// <summary>
        /// Change events arrive nested: the outer details report that a map's LocationList property
        /// changed, and the inner details say what happened inside that list, namely an added or
        /// removed location or a set X or Y.
        /// </summary>
        private void OnFMMapsDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (e.AffectedInstanceInfo.Details.Action == FloodingDataChangedAction.PropertySet)
            {
                if (e.AffectedInstanceInfo.Details.Name == "LocationList")
                {
                    FloodingDataChangedEventArgs aiEArgs = e.AffectedInstanceInfo.Details.AffectedInstanceInfo.Details;

                    if (aiEArgs.Action == FloodingDataChangedAction.InstanceAdded)
                    {
                        // A location added from outside this form gets its own row and enables
                        // delete again.
                        ILocation2D location = (ILocation2D)aiEArgs.AffectedInstanceInfo.Instance;
                        fillDgvLocationOneRow(location);

                        this.toolStripButtonLocationDelete.Enabled = true;
                        return;
                    }

                    else if (aiEArgs.Action == FloodingDataChangedAction.InstanceRemoved)
                    {
                        // The removed location's row is found by Id rather than by position;
                        // delete is disabled once the grid is empty.
                        int index = this.FindRowIndex(((ILocation2D)aiEArgs.AffectedInstanceInfo.Instance).Id);
                        if (index != -1)
                        {
                            this.dgvLocation.Rows.RemoveAt(index);
                        }

                        if (this.dgvLocation.Rows.Count == 0)
                        {
                            this.toolStripButtonLocationDelete.Enabled = false;
                            return;
                        }
                    }

                    else if (aiEArgs.Action == FloodingDataChangedAction.PropertyWithAiSet)
                    {
                        // A change to either X or Y refreshes both cells of that location's row.
                        if (aiEArgs.AffectedInstanceInfo.Details.Name == "X")
                        {
                            ILocation2D location = (ILocation2D)aiEArgs.AffectedInstanceInfo.Instance;
                            updateDgvLocationOneRow(location);
                        }

                        if (aiEArgs.AffectedInstanceInfo.Details.Name == "Y")
                        {
                            ILocation2D location = (ILocation2D)aiEArgs.AffectedInstanceInfo.Instance;
                            updateDgvLocationOneRow(location);
                        }
                    }                   
                }
            }
        }

        /// <summary>
        /// Handles only X and Y changes for plain maps, since this form does not add or delete
        /// their locations.
        /// </summary>
        private void OnMapsDataChanged(object sender, FloodingDataChangedEventArgs e)
        {
            if (e.AffectedInstanceInfo.Details.Action == FloodingDataChangedAction.PropertySet)
            {
                if (e.AffectedInstanceInfo.Details.Name == "LocationList")
                {
                    FloodingDataChangedEventArgs aiEArgs = e.AffectedInstanceInfo.Details.AffectedInstanceInfo.Details;

                    if (aiEArgs.Action == FloodingDataChangedAction.PropertyWithAiSet)
                    {
                        if (aiEArgs.AffectedInstanceInfo.Details.Name == "X")
                        {
                            ILocation2D location = (ILocation2D)aiEArgs.AffectedInstanceInfo.Instance;
                            updateDgvLocationOneRow(location);
                        }

                        if (aiEArgs.AffectedInstanceInfo.Details.Name == "Y")
                        {
                            ILocation2D location = (ILocation2D)aiEArgs.AffectedInstanceInfo.Instance;
                            updateDgvLocationOneRow(location);
                        }
                    }
                }
            }
        }
    }
}
