/*
 * A WinForms panel that edits one grid definition model and keeps its boxes in step with it.
 * SetData copies every model value into its box; each Validated or Click handler parses its box
 * with the current culture and writes one model property, detaching GridDefinitionChanged for the
 * write so its own change is not echoed back into the box. Changes made elsewhere arrive through
 * GridDefinitionChanged, which refreshes the box named by the notice, or every box for
 * "Transaction". Callers assign GridDef and FloodingManager and call Initialize. Generate builds
 * the grid, shows a cell count and raises GridGenerationEnd; Apply raises ApplyGridExtent with the
 * chosen data key.
 */
using LANNOLOR.Flooding.Interface;
using LANNOLOR.Flooding.Interface.DataModule;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NumberStyles = System.Globalization.NumberStyles;
using CultureInfo = System.Globalization.CultureInfo;
using LANNOLOR.Flooding.GUI.Utility;

namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    public partial class GridDetail : UserControl
    {
        /// <summary>
        /// Read only by the coarse cell size handler, which opens an undo transaction through it,
        /// so it must be set before that box is edited.
        /// </summary>
        private IFloodingManager _floodingManager;
        /// <summary>
        /// The model being edited; the handlers read it directly, so GridDef should be assigned
        /// before the user edits any box.
        /// </summary>
        private IGridDefinition _gridDef;
        /// <summary>
        /// Picks the second data choice: pipe network (key 2) when true, river network (key 3) when
        /// false.
        /// </summary>
        private bool _isPipeModel;
        /// <summary>
        /// Compared with Domain2DType values to choose both the box layout in Initialize and the
        /// grid variant and cell count in Generate.
        /// </summary>
        private int _domainType;

        // Events
        public event EventHandler<DataEventArgs<IGridTopoData>> GridGenerationEnd;
        /// <summary>
        /// Carries the key of the selected data choice, 1, 2 or 3, as built in Initialize.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> ApplyGridExtent;

        #region Properties
        /// <summary>
        /// Sets the reference to grid definition
        /// </summary>
        public IGridDefinition GridDef
        {
            // Write-only property; assigning also refreshes every box from the new model.
            set
            {
                if (_gridDef != null)
                {
                    // Unhooks the old model so its later changes no longer reach this panel.
                    _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                }
                if (value!=null)
                {
                    // Removing before adding means assigning the same model again does not
                    // subscribe it twice.
                    value.GridDefinitionChanged -= GridDefinitionChanged;
                    value.GridDefinitionChanged += GridDefinitionChanged;
                }
                // Stored before SetData because SetData reads the field; assigning null leaves the
                // boxes showing the old values.
                _gridDef = value;
                SetData();
            }
        }


        /// <summary>
        /// Sets the FloodingManager
        /// </summary>
        public IFloodingManager FloodingManager
        {
            set { _floodingManager = value; }
        }
        #endregion

        /// <summary>
        /// Builds the controls from the designer layout and adds a Generate re-check to each corner
        /// box.
        /// </summary>
        public GridDetail()
        {
            // Must come first: it creates the corner boxes and attaches their model-writing
            // Validated handlers, so the re-check handlers added next run after the write and see
            // the new corner.
            InitializeComponent();
            // The corner boxes write the model with its notice detached, so Generate is re-checked here.
            foreach (Control corner in new Control[] { textBoxLowerLeftX, textBoxLowerLeftY, textBoxUpperRightX, textBoxUpperRightY })
                corner.Validated += (sender, e) => btnGenerateGrid.Enabled = _gridDef.Easting < _gridDef.UpperRightEasting && _gridDef.Northing < _gridDef.UpperRightNorthing;
        }

        /// <summary>
        /// This must run before the panel is used: it sets the domain type used by generation and
        /// fills the data choices. pipeModel defaults to true.
        /// </summary>
        public void Initialize(int domainType, bool pipeModel = true)
        {
            _isPipeModel = pipeModel;

            _domainType = domainType;

            // The designer checks the DEM option, so at first the relative box is enabled and the
            // absolute box disabled.
            textBoxRelativeLandValue.Enabled = radioBtnDEMPlusValue.Checked;
            textBoxAbsLandValue.Enabled = radioBtnSpecifiedElevation.Checked;

            // The keys are what Apply reports; a pipe model offers {1, 2}, any other {1, 3}.
            var dataOption = new SortedList<int, string> { { 1, "Topograghical data" }};
            if (_isPipeModel)
                dataOption.Add(2, "Pipe network");
            else
                dataOption.Add(3, "River network");
            // The items are displayed by Name and valued by Value, the members set in OnLoad.
            cmbBoxDataOption.DataSource = Choice.GetChoices(dataOption);

            // A domain value matching no case keeps the designer layout: plain X and Y boxes
            // shown, coarse boxes hidden.
            switch (domainType)
            {
                case Domain2DType.ZeroDim:
                case Domain2DType.OneDim:
                    labelCellSizeX.Text = Properties.Resources.labelCellSizeX1;
                    labelCellSizeY.Text = Properties.Resources.labelCellSizeY1;
                    // The plain and coarse boxes share the same positions, (131,35) and (415,35),
                    // so exactly one pair is made visible.
                    textBoxCellSizeX.Visible = true;
                    textBoxCellSizeY.Visible = true;
                    textBoxCoarseCellSize.Visible = false;
                    textBoxCoarseFindRatio.Visible = false;
                    labelCellNumber.Text = Properties.Resources.labelCellNumber1;
                    break;
                // This layout takes one coarse cell size for both axes plus a coarse to fine ratio
                // instead of separate X and Y sizes.
                case Domain2DType.TwoDim:
                    labelCellSizeX.Text = Properties.Resources.labelCellSizeX2;
                    labelCellSizeY.Text = Properties.Resources.labelCellSizeY2;
                    textBoxCellSizeX.Visible = false;
                    textBoxCellSizeY.Visible = false;
                    textBoxCoarseCellSize.Visible = true;
                    textBoxCoarseFindRatio.Visible = true;
                    labelCellNumber.Text = Properties.Resources.labelCellNumber2;
                    break;
            }

        }

        /// <summary>
        /// Sets custom controls with grid definition data
        /// </summary>
        private void SetData()
        {

            // Nothing to show without a model, for example after GridDef is set to null.
            if (_gridDef == null)
                return;

            textBoxLowerLeftX.Text = _gridDef.Easting.ToString(CultureInfo.CurrentCulture);
            textBoxLowerLeftY.Text = _gridDef.Northing.ToString(CultureInfo.CurrentCulture);
            textBoxUpperRightX.Text = _gridDef.UpperRightEasting.ToString(CultureInfo.CurrentCulture);
            textBoxUpperRightY.Text = _gridDef.UpperRightNorthing.ToString(CultureInfo.CurrentCulture);
            textBoxCellSizeX.Text = _gridDef.CellXSpacing.ToString(CultureInfo.CurrentCulture);
            textBoxCellSizeY.Text = _gridDef.CellYSpacing.ToString(CultureInfo.CurrentCulture);
            // The coarse box mirrors the X spacing, since a coarse edit writes the same value to X
            // and Y.
            textBoxCoarseCellSize.Text = _gridDef.CellXSpacing.ToString(CultureInfo.CurrentCulture);
            textBoxCoarseFindRatio.Text = _gridDef.CoarseFineCellSpacingRatio.ToString(CultureInfo.CurrentCulture);
            textBoxRotation.Text = _gridDef.ProjNYCRotation.ToString(CultureInfo.CurrentCulture);
            textBoxAbsLandValue.Text = _gridDef.LandValue.ToString(CultureInfo.CurrentCulture);
            textBoxRelativeLandValue.Text = _gridDef.LandValueRelative.ToString(CultureInfo.CurrentCulture);
            // Any option other than RelativeLandValue shows the specified elevation choice; the
            // second button is set explicitly so exactly one is checked.
            radioBtnDEMPlusValue.Checked = _gridDef.LandValueOption == (int) Elevation.RelativeLandValue;
            radioBtnSpecifiedElevation.Checked = !radioBtnDEMPlusValue.Checked;
            // Generate is enabled only when the lower-left corner is strictly below and left of
            // the upper-right; Easting 100 with UpperRightEasting 100 disables it.
            btnGenerateGrid.Enabled = _gridDef.Easting < _gridDef.UpperRightEasting && _gridDef.Northing < _gridDef.UpperRightNorthing;
            textBoxBoundaryWidth.Text = _gridDef.BoundaryWidth.ToString(CultureInfo.CurrentCulture);
            textBoxIndent.Text = _gridDef.Indent.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sets how the combo shows and values its items before base.OnLoad raises Load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            cmbBoxDataOption.DisplayMember = "Name";
            cmbBoxDataOption.ValueMember = "Value";
            base.OnLoad(e);
        }

        /// <summary>
        /// Handles model notices raised while this panel is attached, that is, changes not made by
        /// its own handlers.
        /// </summary>
        private void GridDefinitionChanged(object sender, FloodingDataChangedEventArgs e)
        {
            // Re-checked on every notice, whatever its name, because any corner may have moved.
            btnGenerateGrid.Enabled = _gridDef.Easting < _gridDef.UpperRightEasting && _gridDef.Northing < _gridDef.UpperRightNorthing;

            // The notice name picks the single box to refresh; "Transaction" refreshes all, and an
            // unlisted name only updates the Generate button.
            switch (e.Name)
            {
                case "Transaction":
                    SetData();
                    break;
                case "Easting":
                    textBoxLowerLeftX.Text = _gridDef.Easting.ToString(CultureInfo.CurrentCulture);
                    break;
                case "Northing":
                    textBoxLowerLeftY.Text = _gridDef.Northing.ToString(CultureInfo.CurrentCulture);
                    break;
                case "UpperRightEasting":
                    textBoxUpperRightX.Text = _gridDef.UpperRightEasting.ToString(CultureInfo.CurrentCulture);
                    break;
                case "UpperRightNorthing":
                    textBoxUpperRightY.Text = _gridDef.UpperRightNorthing.ToString(CultureInfo.CurrentCulture);
                    break;
                case "CellXSpacing":
                    textBoxCellSizeX.Text = _gridDef.CellXSpacing.ToString(CultureInfo.CurrentCulture);
                    // Both X and coarse boxes show the X spacing, whichever layout is visible.
                    textBoxCoarseCellSize.Text = _gridDef.CellXSpacing.ToString(CultureInfo.CurrentCulture);
                    break;
                case "CellYSpacing":
                    textBoxCellSizeY.Text = _gridDef.CellYSpacing.ToString(CultureInfo.CurrentCulture);
                    break;
                case "CoarseFineCellSpacingRatio":
                    textBoxCoarseFindRatio.Text = _gridDef.CoarseFineCellSpacingRatio.ToString(CultureInfo.CurrentCulture);
                    break;
                case "ProjNYCRotation":
                    textBoxRotation.Text = _gridDef.ProjNYCRotation.ToString(CultureInfo.CurrentCulture);
                    break;
                case "LandValueOption":
                    // Only RelativeLandValue selects the DEM option; every other value selects the
                    // specified elevation.
                    if (_gridDef.LandValueOption == (int) Elevation.RelativeLandValue)
                    {
                        radioBtnDEMPlusValue.Checked = true;
                        radioBtnSpecifiedElevation.Checked = false;
                    }
                    else
                    {
                        radioBtnDEMPlusValue.Checked = false;
                        radioBtnSpecifiedElevation.Checked = true;                        
                    }

                    break;
                case "LandValueRelative":
                    textBoxRelativeLandValue.Text = _gridDef.LandValueRelative.ToString(CultureInfo.CurrentCulture);
                    break;
                case "LandValue":
                    textBoxAbsLandValue.Text = _gridDef.LandValue.ToString(CultureInfo.CurrentCulture);
                    break;
                case "BoundaryWidth":
                    textBoxBoundaryWidth.Text = _gridDef.BoundaryWidth.ToString(CultureInfo.CurrentCulture);
                    break;
                case "TopographIndentation":
                    textBoxIndent.Text = _gridDef.Indent.ToString(CultureInfo.CurrentCulture);
                    break;

            }

        }

        /// <summary>
        /// Also fires when SetData or a notice changes Checked in code, so the enabled box follows
        /// the model as well as user clicks.
        /// </summary>
        private void radioBtnDEMPlusValue_CheckedChanged(object sender, EventArgs e)
        {
            textBoxRelativeLandValue.Enabled = radioBtnDEMPlusValue.Checked;
            textBoxAbsLandValue.Enabled = !radioBtnDEMPlusValue.Checked;
        }

        private void btnGenerateGrid_Click(object sender, EventArgs e)
        {
            // Errors from MakeGrid, the count, or GridGenerationEnd listeners are caught and shown
            // as a message.
            try
            {
                // A domain type of 3 asks MakeGrid for the coarse/fine variant. A null result means
                // the definition could not produce a grid.
                IGridTopoData areaData = _gridDef.MakeGrid(_domainType == Domain2DType.TwoDim);
                // The error is shown but the method carries on, showing zero cells and still
                // raising the event with null.
                if (areaData == null)
                {
                    MessageBox.Show(Properties.Resources.INVALID_GRID_DEFINITION, Properties.Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if(areaData==null)
                    textBoxTotalCells.Text = "0";
                else
                {
                    // One cell fewer than points on each axis: XPoints 101 and YPoints 51 give 100
                    // * 50 = 5000.
                    var total = (_gridDef.XPoints - 1) * (_gridDef.YPoints - 1);
                    // For domain type 3 the count is divided by the ratio squared. With ratio 2,
                    // 5000 becomes 1250.
                    if (_domainType == Domain2DType.TwoDim)
                        total /= (_gridDef.CoarseFineCellSpacingRatio*_gridDef.CoarseFineCellSpacingRatio);
                    textBoxTotalCells.Text = total.ToString(CultureInfo.CurrentCulture);
                }
                // Skipped when nobody is subscribed.
                if (GridGenerationEnd != null)
                    GridGenerationEnd(this, new DataEventArgs<IGridTopoData>(areaData));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Skipped when nobody is subscribed; SelectedValue is the key of the chosen item.
            if(ApplyGridExtent!=null)
                ApplyGridExtent(this, new DataEventArgs<int>((int)cmbBoxDataOption.SelectedValue));

        }

        /// <summary>
        /// If parsing fails the model is left unchanged and the box keeps the typed text.
        /// </summary>
        private void textBoxCellSizeX_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxCellSizeX.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                // Detached so this write does not come back through GridDefinitionChanged and
                // overwrite the box; re-attached once the write is done.
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.CellXSpacing = value;
                // This keeps the coarse size box in step, so switching to domain type 3 shows the
                // current X spacing.
                textBoxCoarseCellSize.Text = value.ToString(CultureInfo.CurrentCulture);
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Writes only the Y spacing; the coarse box mirrors X alone.
        /// </summary>
        private void textBoxCellSizeY_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxCellSizeY.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.CellYSpacing = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Writes the value to both X and Y spacing inside one undo transaction, so one undo
        /// reverts both; typing 10 sets X = 10 and Y = 10.
        /// </summary>
        private void textBoxCoarseCellSize_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxCoarseCellSize.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                using (_floodingManager.UndoManager.CreateTransaction())
                {
                    _gridDef.CellXSpacing = value;
                    _gridDef.CellYSpacing = value;
                    // Tells other listeners to refresh fully; this panel is detached, so it
                    // updates its own X and Y boxes below.
                    _gridDef.PushTransactionEndNotification("Transaction");
                }

                // Keeps the hidden plain boxes in step so they are current if the layout changes.
                textBoxCellSizeX.Text = value.ToString(CultureInfo.CurrentCulture);
                textBoxCellSizeY.Text = value.ToString(CultureInfo.CurrentCulture);

                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        private void textBoxCoarseFineRatio_Validated(object sender, EventArgs e)
        {
            int value;
            // NumberStyles.Number accepts group separators, so "1,000" reads as 1000 under an
            // English culture, while "2.5" fails and changes nothing.
            if (int.TryParse(textBoxCoarseFindRatio.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.CoarseFineCellSpacingRatio = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// After this write, the re-check handler added in the constructor updates Generate from
        /// the new corner.
        /// </summary>
        private void textBoxLowerLeftX_Validated(object sender, EventArgs e)
        {
            double easting;
            if (double.TryParse(textBoxLowerLeftX.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out easting))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.Easting = easting;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Same pattern for the lower-left northing; Generate is again re-checked by the
        /// constructor's handler.
        /// </summary>
        private void textBoxLowerLeftY_Validated(object sender, EventArgs e)
        {
            double northing;
            if (double.TryParse(textBoxLowerLeftY.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out northing))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.Northing = northing;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Same pattern for the upper-right easting, followed by the Generate re-check.
        /// </summary>
        private void textBoxUpperRightX_Validated(object sender, EventArgs e)
        {
            double easting;
            if (double.TryParse(textBoxUpperRightX.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out easting))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.UpperRightEasting = easting;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Same pattern for the upper-right northing, followed by the Generate re-check.
        /// </summary>
        private void textBoxUpperRightY_Validated(object sender, EventArgs e)
        {
            double northing;
            if (double.TryParse(textBoxUpperRightY.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out northing))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.UpperRightNorthing = northing;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Any double is accepted as rotation; no range is applied here.
        /// </summary>
        private void textBoxRotation_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxRotation.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.ProjNYCRotation = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Writes the absolute threshold regardless of which elevation option is selected.
        /// </summary>
        private void textBoxAbsLandValue_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxAbsLandValue.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.LandValue = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Writes the relative threshold regardless of which elevation option is selected.
        /// </summary>
        private void textBoxRelativeLandValue_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxRelativeLandValue.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.LandValueRelative = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// Uses Click rather than CheckedChanged so only user clicks write the option; Checked
        /// changes made by SetData or notices do not write back.
        /// </summary>
        private void radioBtnDEMPlusValue_Click(object sender, EventArgs e)
        {
            _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
            _gridDef.LandValueOption = (int) Elevation.RelativeLandValue;
            _gridDef.GridDefinitionChanged += GridDefinitionChanged;
        }

        /// <summary>
        /// Same as the DEM click handler, selecting the specified elevation option.
        /// </summary>
        private void radioBtnSpecifiedElevation_Click(object sender, EventArgs e)
        {
            _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
            _gridDef.LandValueOption = (int)Elevation.SpecifiedElevation;
            _gridDef.GridDefinitionChanged += GridDefinitionChanged;
        }

        /// <summary>
        /// NumberStyles.Integer rejects group separators and decimal points, so "1,000" or "2.0"
        /// leaves the width unchanged.
        /// </summary>
        private void textBoxBoundaryWidth_Validated(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(textBoxBoundaryWidth.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.BoundaryWidth = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }

        /// <summary>
        /// The box type allows positive doubles only; this handler applies no further check.
        /// </summary>
        private void textBoxIndent_Validated(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(textBoxIndent.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                _gridDef.GridDefinitionChanged -= GridDefinitionChanged;
                _gridDef.Indent = value;
                _gridDef.GridDefinitionChanged += GridDefinitionChanged;
            }
        }
    }
}
