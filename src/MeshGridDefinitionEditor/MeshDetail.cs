/*
 * A WinForms user control for editing a mesh definition. It has three number boxes for the global
 * triangulation parameters, a grid of per-polygon local settings, and a button that runs mesh
 * generation on a thread-pool thread. Edits flow from the controls into the definition, and each
 * write first detaches MeshDefinitionChanged so the definition's own notification does not echo
 * back into the control being edited. Changes made elsewhere arrive through MeshDefinitionChanged,
 * which updates the matching grid row or text box with CellValueChanged detached, so they are not
 * written back. MeshDef must be set to load anything, and MeshGenerator must be set before
 * generating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    public partial class MeshDetail : UserControl
    {
        /// <summary>
        /// The definition being edited, null until MeshDef is set. The grid and tool-strip handlers
        /// and MeshDefinitionChanged use it without a null check, so they rely on MeshDef having
        /// been assigned.
        /// </summary>
        private IMeshDefinition _meshDef;
        private IMeshGenerator _meshGenerator;
        /// <summary>
        /// Created in OnLoad, so generation relies on the control having loaded. Its Tick handler
        /// is attached only while a generation runs.
        /// </summary>
        private Timer _meshGenerationTimer;

        public MeshDetail()
        {
            InitializeComponent();
            dgvLocalPolygons.MakeClickedRowCurrent();
            // Keys are the MeshType values stored on each polygon. Value 1 is the exclude option,
            // which the mesh-type case in dgvLocalPolygons_CellValueChanged uses to lock the
            // max-area cell.
            var meshTypeOptions = new SortedList<int, string>
            {
                {0, "Apply local maximum area"},
                {1, "Exclude from mesh"}
            };
            optionsColumn.CellTemplate = new ChoiceComboBoxCell();
            // The combo shows each choice's Name and stores its Value in the cell, which is why
            // case 3 of dgvLocalPolygons_CellValueChanged can cast the cell value to int.
            optionsColumn.DisplayMember = "Name";
            optionsColumn.ValueMember = "Value";
            optionsColumn.DataSource = Choice.GetChoices(meshTypeOptions);
        }
		
        #region Properties

        /// <summary>
        /// Write-only. If it is not set, the Generate click shows the invalid-definition message
        /// and raises MeshGenerationEnd with null.
        /// </summary>
        public IMeshGenerator MeshGenerator
        {
            set { _meshGenerator = value; }
        }

        public IMeshDefinition MeshDef
        {
            // Moves the change subscription from the old definition to the new one, then reloads
            // the controls. Assigning null only unsubscribes; SetData returns early, so the
            // controls keep their old values.
            set
            {
                if (null != _meshDef)
                {
                    _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
                }

                if (null != value)
                {
                    // Removing before adding leaves exactly one subscription even if this same
                    // definition was assigned before, so each change is handled once.
                    value.MeshDefinitionChanged -= MeshDefinitionChanged;
                    value.MeshDefinitionChanged += MeshDefinitionChanged;
                }

                _meshDef = value;

                SetData();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised on the UI thread after a Generate click. Listeners get the smoothed mesh, or null
        /// when the preconditions fail or generation throws before a result exists.
        /// </summary>
        public event EventHandler<DataEventArgs<IMeshTopoData>> MeshGenerationEnd;

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // The 500 ms interval sets how often the running node and element counts refresh
            // during generation.
            _meshGenerationTimer = new Timer {Interval = 500};

            base.OnLoad(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parameters are formatted with the current culture, the same culture the TextChanged
        /// handlers parse with. Setting each Text raises TextChanged, which writes the same value
        /// back harmlessly.
        /// </summary>
        private void SetData()
        {
            if (null == _meshDef) return;

            textBoxMaxElemArea.Text = _meshDef.TriangulationParems.MaximumElemArea.ToString(
                CultureInfo.CurrentCulture);
            textBoxMinAngle.Text = _meshDef.TriangulationParems.MinimumAngle.ToString(CultureInfo.CurrentCulture);
            textBoxMaxNumNodes.Text = _meshDef.TriangulationParems.MaxNumNodes.ToString(CultureInfo.CurrentCulture);
            // Generate is usable only when the definition has arc points; MeshDefinitionChanged
            // and the generation continuation re-evaluate this.
            btnGenerateMesh.Enabled = _meshDef.ArcPoints.Count > 0;

            ResetGrid();
        }

        /// <summary>
        /// Rebuilds every row from PolygonIdentifiers. Cells follow the designer column order:
        /// check, hidden Id, name, option, max area, which is indices 0 to 4 in the handlers.
        /// </summary>
        private void ResetGrid()
        {
            dgvLocalPolygons.Rows.Clear();

            // Detached while rows are added, so loading initial values does not write them back
            // into the polygons.
            dgvLocalPolygons.CellValueChanged -= dgvLocalPolygons_CellValueChanged;
            foreach (var polygon in _meshDef.PolygonIdentifiers.Values)
            {
                dgvLocalPolygons.Rows.Add(polygon.UseLocalSetting, polygon.Id, polygon.Name,
                    polygon.MeshType, polygon.LocalMaximumArea);
            }
            dgvLocalPolygons.CellValueChanged += dgvLocalPolygons_CellValueChanged;
        }

        /// <summary>
        /// The three box handlers store a value only when the text parses. An empty box or
        /// unparsable text leaves the parameter unchanged. Detaching around the write stops the
        /// parameter's change notification from resetting the box text while the user types.
        /// </summary>
        private void textBoxMaxElemArea_TextChanged(object sender, EventArgs e)
        {
            if (null == _meshDef) return;

            double area;
            if (double.TryParse(textBoxMaxElemArea.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out area))
            {
                _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
                _meshDef.TriangulationParems.MaximumElemArea = area;
                _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
            }
        }

        private void textBoxMinAngle_TextChanged(object sender, EventArgs e)
        {
            if (null == _meshDef) return;

            double minAngle;
            if (double.TryParse(textBoxMinAngle.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out minAngle))
            {
                _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
                _meshDef.TriangulationParems.MinimumAngle = minAngle;
                _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
            }
        }

        private void textBoxMaxNumNodes_TextChanged(object sender, EventArgs e)
        {
            if (null == _meshDef) return;
            int maxNodes;
            // NumberStyles.Number allows group separators and a decimal point. In an en-US culture
            // "1,000" gives 1000 and "2.0" gives 2, but "2.5" fails to parse.
            if (int.TryParse(textBoxMaxNumNodes.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out maxNodes))
            {
                _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
                _meshDef.TriangulationParems.MaxNumNodes = maxNodes;
                _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
            }
        }

        private void btnGenerateMesh_Click(object sender, EventArgs e)
        {
            // A missing generator, a missing definition, or no arc points all stop here. The null
            // event still tells listeners that waited on a result that no mesh is coming.
            if (null == _meshGenerator || null == _meshDef || !_meshDef.ArcPoints.Any())
            {
                MessageBox.Show(Resources.INVALID_MESH_DEFINITION, Resources.ERROR, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                if (MeshGenerationEnd != null) MeshGenerationEnd(this, new DataEventArgs<IMeshTopoData>(null));
                return;
            }

            #region Threading

            // The timer is started here, on the window's thread, whose message loop runs its Tick
            // while the task body generates on a thread-pool thread.
            btnGenerateMesh.Enabled = false;
            // The handler is attached per run and detached in the continuation's finally block, so
            // repeated runs do not stack handlers. Disabling the button above prevents a second
            // run until the continuation ends.
            _meshGenerationTimer.Tick += UpdateMeshDynamicStatistics;
            _meshGenerationTimer.Start();
            // Created unstarted, so the continuation is registered before Start queues the work.
            // The lambda reads the fields when it runs on the pool thread.
            var task = new Task<IMeshTopoData>(() => _meshGenerator.GenerateMesh(_meshDef));

            // This continuation runs however generation ended, on the synchronization context
            // captured here, so it can stop the timer, touch the text boxes and raise
            // MeshGenerationEnd on the UI thread. A faulted generation shows its error and
            // gives listeners a null mesh.
            task.ContinueWith(generation =>
            {
                IMeshTopoData mesh = null;
                try
                {
                    // GetAwaiter().GetResult() rethrows the generator's own exception instead of
                    // an AggregateException, so the catch shows the original message. A null
                    // result skips smoothing and is passed on as null.
                    mesh = generation.GetAwaiter().GetResult();
                    if (mesh != null) mesh.Smooth(6);
                    if (MeshGenerationEnd != null) MeshGenerationEnd(this, new DataEventArgs<IMeshTopoData>(mesh));
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, Resources.ERROR, MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    // If the result arrived but smoothing or a listener threw, mesh is already set
                    // and no null event follows.
                    if (mesh == null && MeshGenerationEnd != null) MeshGenerationEnd(this, new DataEventArgs<IMeshTopoData>(null));
                }
                finally
                {
                    _meshGenerationTimer.Tick -= UpdateMeshDynamicStatistics;
                    _meshGenerationTimer.Stop();
                    btnGenerateMesh.Enabled = _meshDef.ArcPoints.Count > 0;
                    // Final counts are 0 when there is no mesh. Otherwise they are read once more
                    // after the timer stops, so the boxes show the finished totals rather than the
                    // last tick's values.
                    if (mesh == null)
                    {
                        textBoxStatNumNodes.Text = 0.ToString();
                        textBoxStatNumElems.Text = 0.ToString();
                    }
                    else
                    {
                        textBoxStatNumNodes.Text = _meshGenerator.GetNumberOfPointsDynamic().ToString(CultureInfo.InvariantCulture);
                        textBoxStatNumElems.Text = _meshGenerator.GetNumberOfElementsDynamic().ToString(CultureInfo.InvariantCulture);
                    }
                }
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.None,
                TaskScheduler.FromCurrentSynchronizationContext());

            task.Start();

            #endregion
        }

        /// <summary>
        /// Timer tick on the UI thread. It reads the generator's running counts while the pool
        /// thread is still generating.
        /// </summary>
        private void UpdateMeshDynamicStatistics(object sender, EventArgs args)
        {
            textBoxStatNumNodes.Text = _meshGenerator.GetNumberOfPointsDynamic().ToString(CultureInfo.InvariantCulture);
            textBoxStatNumElems.Text = _meshGenerator.GetNumberOfElementsDynamic().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes one edited cell back to its polygon, looked up by the hidden Id in column 1.
        /// Header cells report index -1 and are ignored. The Id column has no case, since it is
        /// read-only.
        /// </summary>
        private void dgvLocalPolygons_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }

            var value = dgvLocalPolygons[e.ColumnIndex, e.RowIndex].Value;
            var id = (string) dgvLocalPolygons[1, e.RowIndex].Value;
            var polygon = _meshDef.PolygonIdentifiers[id];

            // Detached so the polygon's ItemChanged notification does not rewrite the cell that is
            // being edited.
            _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;

            switch (e.ColumnIndex)
            {
                case 0: // Use local setting
                    polygon.UseLocalSetting = (bool) value;
                    break;
                case 2: // Name
                    polygon.Name = (string) value;
                    break;
                case 3: // Mesh type
                    polygon.MeshType = (int) value;
                    // The max-area cell to the right becomes read-only and dark for MeshType 1
                    // (exclude), and editable with the normal colour for any other type.
                    dgvLocalPolygons[e.ColumnIndex + 1, e.RowIndex].ReadOnly = polygon.MeshType == 1;
                    if (polygon.MeshType == 1)
                    {
                        dgvLocalPolygons[e.ColumnIndex + 1, e.RowIndex].Style.BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        dgvLocalPolygons[e.ColumnIndex + 1, e.RowIndex].Style.BackColor = SystemColors.Control;
                    }

                    break;
                case 4: // Max area
                    double maxArea;
                    // A max-area entry that fails to parse leaves LocalMaximumArea unchanged. Mono hands
                    // the edit over already parsed into the cell's type, .NET as text.
                    if (double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Number, CultureInfo.CurrentCulture, out maxArea))
                    {
                        polygon.LocalMaximumArea = maxArea;
                    }
                    break;
            }

            _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
        }

        /// <summary>
        /// Handling DataError replaces the grid's default error dialog with this message, which
        /// shows the failing context, such as formatting or commit.
        /// </summary>
        private void dgvLocalPolygons_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Context.ToString(), Resources.ERROR, MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Removes the current row's polygon from the definition by its Id, then removes the row
        /// itself. Nothing happens when there is no current row.
        /// </summary>
        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
            var row = dgvLocalPolygons.CurrentRow;
            if (row != null && row.Index > -1)
            {
                // Detached so an ItemRemoved notification does not try to remove the same row a
                // second time.
                _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
                var id = (string) dgvLocalPolygons[1, row.Index].Value;
                _meshDef.PolygonIdentifiers.RemoveIdentifier(id);
                dgvLocalPolygons.Rows.Remove(row);
                _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
            }
        }

        private void toolStripBtnClear_Click(object sender, EventArgs e)
        {
            // Detached so any notification ClearAll raises does not reach this control, which
            // clears the rows itself.
            _meshDef.MeshDefinitionChanged -= MeshDefinitionChanged;
            _meshDef.PolygonIdentifiers.ClearAll();
            dgvLocalPolygons.Rows.Clear();
            _meshDef.MeshDefinitionChanged += MeshDefinitionChanged;
        }

        /// <summary>
        /// Applies changes made outside this control. Polygon-list changes update grid rows, and
        /// triangulation-parameter changes update the matching box.
        /// </summary>
        private void MeshDefinitionChanged(object sender, FloodingDataChangedEventArgs args)
        {
            btnGenerateMesh.Enabled = _meshDef.ArcPoints.Count > 0;

            if (sender is IPolygonIdentifierList)
            {
                int rowIndex;
                IPolygonIdentifier polyId;
                switch (args.Action)
                {
                    case FloodingDataChangedAction.ItemAdded:
                        // Appends a row in the same column order as ResetGrid, with
                        // CellValueChanged detached so the new values are not written back.
                        polyId = (IPolygonIdentifier) args.AffectedInstanceInfo.Instance;
                        dgvLocalPolygons.CellValueChanged -= dgvLocalPolygons_CellValueChanged;
                        dgvLocalPolygons.Rows.Add(polyId.UseLocalSetting,
                            polyId.Id,
                            polyId.Name,
                            polyId.MeshType,
                            polyId.LocalMaximumArea);
                        dgvLocalPolygons.CellValueChanged += dgvLocalPolygons_CellValueChanged;
                        break;
                    case FloodingDataChangedAction.ItemRemoved:
                        var id = ((IPolygonIdentifier) args.AffectedInstanceInfo.Instance).Id;
                        // The row is found by Id; a polygon that has no row is ignored.
                        rowIndex = FindRowIndex(id);
                        if (rowIndex != -1)
                        {
                            dgvLocalPolygons.Rows.RemoveAt(rowIndex);
                        }
                        break;
                    case FloodingDataChangedAction.Reset:
                        ResetGrid();
                        break;
                    case FloodingDataChangedAction.ItemChanged:
                        polyId = args.AffectedInstanceInfo.Instance as IPolygonIdentifier;
                        rowIndex = FindRowIndex(polyId.Id);

                        DataGridViewRow row = null;
                        if (rowIndex != -1)
                        {
                            row = dgvLocalPolygons.Rows[rowIndex];
                        }
                        // A change to a polygon that has no row leaves the grid untouched.
                        if (row == null) return;

                        dgvLocalPolygons.CellValueChanged -= dgvLocalPolygons_CellValueChanged;
                        // Details.Name names the changed property. Only these four update a cell;
                        // any other property leaves the row as it is.
                        switch (args.AffectedInstanceInfo.Details.Name)
                        {
                            case "UseLocalSetting":
                                row.Cells[0].Value = polyId.UseLocalSetting;
                                break;
                            case "Name":
                                row.Cells[2].Value = polyId.Name;
                                break;
                            case "MeshType":
                                row.Cells[3].Value = polyId.MeshType;
                                break;
                            case "LocalMaximumArea":
                                row.Cells[4].Value = polyId.LocalMaximumArea;
                                break;
                        }
                        dgvLocalPolygons.CellValueChanged += dgvLocalPolygons_CellValueChanged;
                        dgvLocalPolygons.Refresh();
                        break;
                }
            }
            else if (sender is ITriangulationParams)
            {
                switch (args.Action)
                {
                    case FloodingDataChangedAction.PropertyChanged:
                        switch (args.Name)
                        {
                            case "MaximumElemArea":
                                // Setting the text raises TextChanged, which writes the same value
                                // back with this handler detached, so no loop forms.
                                textBoxMaxElemArea.Text = _meshDef.TriangulationParems.MaximumElemArea.ToString(CultureInfo.CurrentCulture);
                                break;
                            case "MinimumAngle":
                                textBoxMinAngle.Text = _meshDef.TriangulationParems.MinimumAngle.ToString(CultureInfo.CurrentCulture);
                                break;
                            case "MaxNumNodes":
                                textBoxMaxNumNodes.Text = _meshDef.TriangulationParems.MaxNumNodes.ToString(CultureInfo.CurrentCulture);
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Linear scan of the hidden Id column. It returns the first matching row, or -1 when the
        /// id is null, empty or not found.
        /// </summary>
        private int FindRowIndex(string id)
        {
            if (string.IsNullOrEmpty(id))
                return -1;

            for (int i = 0; i < dgvLocalPolygons.RowCount; i++)
            {
                if ((string) dgvLocalPolygons[1, i].Value == id)
                    return i;
            }

            return -1;
        }

        #endregion
        
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components starts null and InitializeComponent never assigns it, so this branch is
            // skipped and base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
