/*
 * Edits the rows of an editor grid, each holding settings for time series taken at points, and
 * keeps side controls in step with the current row. The general and period group boxes are bound
 * to the grid by their BindPropertyField names. The location grid and the item check boxes are
 * filled by hand from the row's LocationList and ItemTypes values. Check box changes are written
 * back through the data provider. The shared _skipItemType flag stops that write-back while the
 * boxes are being loaded from a row.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.Properties;

#endregion

namespace LANNOLOR.Flooding.GUI.Result2DFMTimeSeriesEditor
{
	/// <summary>
	/// Editor for point time series extracted from 2D flexible mesh results.
	/// </summary>
	public class Result2DFMTimeSeriesEditor : EditorBase
	{
        /// <summary>
        /// Integer codes saved in the row's ItemTypes list and matched with Contains, so changing a
        /// value changes which check box a saved list ticks. The codes are not contiguous, so do
        /// not renumber them.
        /// </summary>
        private enum ItemTypes
        {
            SurfaceParam = 1,
            StillParam = 2,
            TotalParam = 3,
            UVelocityParam = 4,
            VVelocityParam = 5,
            PFluxParam = 6,
            QFluxParam = 7,
            SpeedParam = 8,
            DirectionParam = 9,
            EddyViscosityParam = 16,
            Cfl = 17,
            ElementAreaParam = 19
        }

        /// <summary>
        /// True only while setCheckItems assigns Checked. Each assignment raises CheckedChanged,
        /// and without this flag chkItems_CheckedChanged would rebuild the list from half-updated
        /// boxes and overwrite the row. For example, loading a row with {1, 8} after a row with {3}
        /// would write {1, 3} after the first box changed.
        /// </summary>
        private bool _skipItemType;

		public Result2DFMTimeSeriesEditor()
		{
			InitializeComponent();

            // Gives the location grid a provider before any row exists. OnGridEmpty and
            // OnGridCurrentRowChanged cast it to EditorDataProvider<ILocation2D>, so a replacement
            // provider must derive from that type.
            locationGrid.DataProvider = new LocationGridDataProvider(null, null);
		}

        protected override void OnLoad(EventArgs e)
        {
            // Binds only once, and only after a provider is set. Binding runs before the base
            // load.
            if (dataProvider != null && !Loaded)
            {
                InitControls();
            }

            base.OnLoad(e);
        }

        private void InitControls()
        {
            // Only these two groups are bound. The items and location groups are driven by the
            // handlers below.
            BindGridToInputControls(grpGeneral);
            BindGridToInputControls(grpPeriod);
        }

        /// <summary>
        /// On a non-empty grid this refreshes the date pickers and check boxes for the current row.
        /// On an empty grid it clears the location grid so it does not keep the last row's
        /// locations.
        /// </summary>
        protected override void OnGridEmpty(bool bGridEmpty)
        {
            enableControls(!bGridEmpty);
            if (!bGridEmpty)
            {
                cboPeriod_SelectedIndexChanged(this, null);
                setCheckItems();
            }
            else
            {
                ((EditorDataProvider<ILocation2D>) locationGrid.DataProvider).SwapRawData(null);
            }
            
			base.OnGridEmpty(bGridEmpty);
        }

        private void enableControls(bool enable)
        {
            // Only the two file buttons and the items and location groups are toggled. The bound
            // general and period controls are left alone.
            btnFilename.Enabled = btnEdit.Enabled = enable;
            grpItems.Enabled = grpLocation.Enabled = enable;
        }

	    private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
	    {
            // An index of -1 means no current row, and then the pickers keep their state.
            if (editorGrid.CurrentRowIndex > -1)
            {
                var row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if (row != null)
                {
                    // Start and end pickers are enabled only for EquidistantTimeSteps. Any other
                    // period disables both, while frequency stays editable.
                    var periodType = (PeriodType)row["Period"];
                    enableDateTimeControls(periodType == PeriodType.EquidistantTimeSteps);
                }
            }
	    }

        private void enableDateTimeControls(bool enalbe)
        {
            dateTimeStart.Enabled = enalbe;
            dateTimeEnd.Enabled = enalbe;
        }

        /// <summary>
        /// Loads the new row's locations into the location grid with the shared data container,
        /// then updates the period controls and check boxes for that row.
        /// </summary>
        protected override void OnGridCurrentRowChanged(DataRow currentRow)
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                var row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                var locs = (ISimpleList<ILocation2D>) row["LocationList"];
                ((EditorDataProvider<ILocation2D>) locationGrid.DataProvider).ResetRawData(dataProvider.FloodingDataContainer, locs);
                // A period picked in the box reaches the row only after SelectedIndexChanged.
                cboPeriod_SelectedIndexChanged(this, null);
                // Must follow a row change so the boxes show the new row's items and not the
                // previous row's.
                setCheckItems();
            }

            base.OnGridCurrentRowChanged(currentRow);
        }

	    private void setCheckItems()
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                var row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                // Each box below is ticked when this list holds its code. Codes with no box are
                // ignored.
                var itemTypes = (ISimpleValueList<int>) row["ItemTypes"];

                _skipItemType = true;
                chkSurface.Checked = itemTypes.Contains((int) ItemTypes.SurfaceParam);
                chkStill.Checked = itemTypes.Contains((int) ItemTypes.StillParam);
                chkTotal.Checked = itemTypes.Contains((int) ItemTypes.TotalParam);
                chkU.Checked = itemTypes.Contains((int) ItemTypes.UVelocityParam);
                chkV.Checked = itemTypes.Contains((int) ItemTypes.VVelocityParam);
                chkPFlux.Checked = itemTypes.Contains((int) ItemTypes.PFluxParam);
                chkQFlux.Checked = itemTypes.Contains((int) ItemTypes.QFluxParam);
                chkSpeed.Checked = itemTypes.Contains((int) ItemTypes.SpeedParam);
                chkDirection.Checked = itemTypes.Contains((int) ItemTypes.DirectionParam);
                chkEddy.Checked = itemTypes.Contains((int) ItemTypes.EddyViscosityParam);
                chkCfl.Checked = itemTypes.Contains((int) ItemTypes.Cfl);
                chkElement.Checked = itemTypes.Contains((int) ItemTypes.ElementAreaParam);
                // Cleared only after all twelve boxes are set, so no handler call sees a partial
                // state.
                _skipItemType = false;
            }
	    }
	    
	    /// <summary>
	    /// Shared by all twelve check boxes. It rebuilds the whole list from every box, in enum
	    /// order and not in click order, and replaces the row's ItemTypes. Ticking Speed and then
	    /// Surface stores [1, 8].
	    /// </summary>
	    private void chkItems_CheckedChanged(object sender, EventArgs e)
	    {
	        if (!_skipItemType && editorGrid.CurrentRowIndex > -1)
            {
                IList<int> items = new List<int>();
                if (chkSurface.Checked) items.Add((int) ItemTypes.SurfaceParam);
                if (chkStill.Checked) items.Add((int) ItemTypes.StillParam);
                if (chkTotal.Checked) items.Add((int) ItemTypes.TotalParam);
                if (chkU.Checked) items.Add((int) ItemTypes.UVelocityParam);
                if (chkV.Checked) items.Add((int) ItemTypes.VVelocityParam);
                if (chkPFlux.Checked) items.Add((int) ItemTypes.PFluxParam);
                if (chkQFlux.Checked) items.Add((int) ItemTypes.QFluxParam);
                if (chkSpeed.Checked) items.Add((int) ItemTypes.SpeedParam);
                if (chkDirection.Checked) items.Add((int) ItemTypes.DirectionParam);
                if (chkEddy.Checked) items.Add((int) ItemTypes.EddyViscosityParam);
                if (chkCfl.Checked) items.Add((int) ItemTypes.Cfl);
                if (chkElement.Checked) items.Add((int) ItemTypes.ElementAreaParam);

                // The row is written through its id, which is looked up from the current index.
                string id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "ItemTypes", items);
            }
	    }

	    private void btnFilename_Click(object sender, EventArgs e)
	    {
            // The dialog starts from the current path with a dfs0 default extension. The path box
            // is read-only, so this dialog is the only way to change FilePath here.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "dfs0";
            saveFileDialog.FileName = txtFileName.Text;
            saveFileDialog.Filter = Resources.DFS0_FILE_FILTER;
            DialogResult result = saveFileDialog.ShowDialog(this);
            // Cancel leaves both the text box and the row unchanged.
            if (result == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog.FileName;
                string id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "FilePath", txtFileName.Text);
            }
            // Disposed on both the OK and the cancel path.
            saveFileDialog.Dispose();
	    }

	    private void btnEdit_Click(object sender, EventArgs e)
	    {
	        // Opens the file with the system handler only when it already exists. Otherwise the
	        // click does nothing and shows no message.
	        if (File.Exists(txtFileName.Text))
	        {
	            Utility.SystemFile.Open(txtFileName.Text);
	        }
	    }

        #region Components

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.GroupBox grpPeriod;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime dateTimeEnd;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime dateTimeStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox cboPeriod;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.GroupBox grpGeneral;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox cboTreatment;
        private System.Windows.Forms.Label lblTreatment;
        private System.Windows.Forms.Button btnEdit;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton btnFilename;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox txtFileName;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.GroupBox grpItemsBasic;
        private System.Windows.Forms.CheckBox chkQFlux;
        private System.Windows.Forms.CheckBox chkPFlux;
        private System.Windows.Forms.CheckBox chkV;
        private System.Windows.Forms.CheckBox chkU;
        private System.Windows.Forms.CheckBox chkTotal;
        private System.Windows.Forms.CheckBox chkStill;
        private System.Windows.Forms.CheckBox chkSurface;
        private System.Windows.Forms.GroupBox grpItemsAdditional;
        private System.Windows.Forms.CheckBox chkElement;
        private System.Windows.Forms.CheckBox chkCfl;
        private System.Windows.Forms.CheckBox chkEddy;
        private System.Windows.Forms.CheckBox chkDirection;
        private System.Windows.Forms.CheckBox chkSpeed;
        /// <summary>
        /// Shows the current row's LocationList through the provider set in the constructor.
        /// </summary>
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorGrid locationGrid;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
        {
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.txtFrequency = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.dateTimeStart = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPeriod = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.locationGrid = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorGrid();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cboTreatment = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblTreatment = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cboType = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnFilename = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.txtFileName = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtID = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.grpItemsBasic = new System.Windows.Forms.GroupBox();
            this.chkQFlux = new System.Windows.Forms.CheckBox();
            this.chkPFlux = new System.Windows.Forms.CheckBox();
            this.chkV = new System.Windows.Forms.CheckBox();
            this.chkU = new System.Windows.Forms.CheckBox();
            this.chkTotal = new System.Windows.Forms.CheckBox();
            this.chkStill = new System.Windows.Forms.CheckBox();
            this.chkSurface = new System.Windows.Forms.CheckBox();
            this.grpItemsAdditional = new System.Windows.Forms.GroupBox();
            this.chkElement = new System.Windows.Forms.CheckBox();
            this.chkCfl = new System.Windows.Forms.CheckBox();
            this.chkEddy = new System.Windows.Forms.CheckBox();
            this.chkDirection = new System.Windows.Forms.CheckBox();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).BeginInit();
            this.splitContainerTopBottom.Panel1.SuspendLayout();
            this.splitContainerTopBottom.Panel2.SuspendLayout();
            this.splitContainerTopBottom.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpItemsBasic.SuspendLayout();
            this.grpItemsAdditional.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorGrid
            // 
            this.editorGrid.Size = new System.Drawing.Size(803, 262);
            // 
            // splitContainerTopBottom.Panel1
            // 
            this.splitContainerTopBottom.Panel1.AutoScrollMinSize = new System.Drawing.Size(802, 411);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpLocation);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpItems);
            this.splitContainerTopBottom.Size = new System.Drawing.Size(803, 747);
            this.splitContainerTopBottom.SplitterDistance = 481;
            // 
            // grpPeriod
            // 
            this.grpPeriod.Controls.Add(this.txtFrequency);
            this.grpPeriod.Controls.Add(this.lblFrequency);
            this.grpPeriod.Controls.Add(this.dateTimeEnd);
            this.grpPeriod.Controls.Add(this.dateTimeStart);
            this.grpPeriod.Controls.Add(this.label7);
            this.grpPeriod.Controls.Add(this.label8);
            this.grpPeriod.Controls.Add(this.cboPeriod);
            this.grpPeriod.Controls.Add(this.label10);
            this.grpPeriod.Location = new System.Drawing.Point(12, 212);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(380, 184);
            this.grpPeriod.TabIndex = 27;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // txtFrequency
            // 
            this.txtFrequency.BindPropertyField = "Frequency";
            this.txtFrequency.Location = new System.Drawing.Point(91, 134);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 10;
            this.txtFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(18, 137);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 20;
            this.lblFrequency.Text = "Frequency:";
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.BindPropertyField = "EndTime";
            this.dateTimeEnd.CustomFormat = "yyyy-MM-dd h:mm:ss tt";
            this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 101);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 9;
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.BindPropertyField = "StartTime";
            this.dateTimeStart.CustomFormat = "yyyy-MM-dd h:mm:ss tt";
            this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeStart.Location = new System.Drawing.Point(91, 68);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "End:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Start:";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BindPropertyField = "Period";
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(91, 34);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(190, 21);
            this.cboPeriod.TabIndex = 7;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Period:";
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.locationGrid);
            this.grpLocation.Location = new System.Drawing.Point(406, 225);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(383, 171);
            this.grpLocation.TabIndex = 28;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // locationGrid
            // 
            this.locationGrid.DataProvider = null;
            this.locationGrid.Location = new System.Drawing.Point(23, 23);
            this.locationGrid.Name = "locationGrid";
            this.locationGrid.Size = new System.Drawing.Size(339, 137);
            this.locationGrid.TabIndex = 0;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cboTreatment);
            this.grpGeneral.Controls.Add(this.lblTreatment);
            this.grpGeneral.Controls.Add(this.btnEdit);
            this.grpGeneral.Controls.Add(this.cboType);
            this.grpGeneral.Controls.Add(this.lblType);
            this.grpGeneral.Controls.Add(this.btnFilename);
            this.grpGeneral.Controls.Add(this.txtFileName);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Controls.Add(this.lblFileName);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Location = new System.Drawing.Point(12, 10);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(380, 190);
            this.grpGeneral.TabIndex = 26;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // cboTreatment
            // 
            this.cboTreatment.BindPropertyField = "FloodDryTreatment";
            this.cboTreatment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatment.FormattingEnabled = true;
            this.cboTreatment.Location = new System.Drawing.Point(158, 131);
            this.cboTreatment.Name = "cboTreatment";
            this.cboTreatment.Size = new System.Drawing.Size(123, 21);
            this.cboTreatment.TabIndex = 6;
            // 
            // lblTreatment
            // 
            this.lblTreatment.AutoSize = true;
            this.lblTreatment.Location = new System.Drawing.Point(18, 134);
            this.lblTreatment.Name = "lblTreatment";
            this.lblTreatment.Size = new System.Drawing.Size(134, 13);
            this.lblTreatment.TabIndex = 17;
            this.lblTreatment.Text = "Treatment of flood and dry:";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(328, 64);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(42, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Open";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cboType
            // 
            this.cboType.BindPropertyField = "InterpolationOption";
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(91, 99);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(190, 21);
            this.cboType.TabIndex = 5;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(18, 102);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "Type:";
            // 
            // btnFilename
            // 
            this.btnFilename.BindPropertyField = null;
            this.btnFilename.Location = new System.Drawing.Point(287, 64);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(35, 23);
            this.btnFilename.TabIndex = 3;
            this.btnFilename.Table = null;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BindPropertyField = "FilePath";
            this.txtFileName.Location = new System.Drawing.Point(90, 66);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtID
            // 
            this.txtID.BindPropertyField = "Name";
            this.txtID.Location = new System.Drawing.Point(91, 34);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(18, 69);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(55, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File name:";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(18, 37);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(19, 13);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Id:";
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.grpItemsBasic);
            this.grpItems.Controls.Add(this.grpItemsAdditional);
            this.grpItems.Location = new System.Drawing.Point(406, 10);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 203);
            this.grpItems.TabIndex = 29;
            this.grpItems.TabStop = false;
            this.grpItems.Text = "Items";
            // 
            // grpItemsBasic
            // 
            this.grpItemsBasic.Controls.Add(this.chkQFlux);
            this.grpItemsBasic.Controls.Add(this.chkPFlux);
            this.grpItemsBasic.Controls.Add(this.chkV);
            this.grpItemsBasic.Controls.Add(this.chkU);
            this.grpItemsBasic.Controls.Add(this.chkTotal);
            this.grpItemsBasic.Controls.Add(this.chkStill);
            this.grpItemsBasic.Controls.Add(this.chkSurface);
            this.grpItemsBasic.Location = new System.Drawing.Point(17, 17);
            this.grpItemsBasic.Name = "grpItemsBasic";
            this.grpItemsBasic.Size = new System.Drawing.Size(160, 181);
            this.grpItemsBasic.TabIndex = 17;
            this.grpItemsBasic.TabStop = false;
            this.grpItemsBasic.Text = "Basic variables";
            // 
            // chkQFlux
            // 
            this.chkQFlux.AutoSize = true;
            this.chkQFlux.Location = new System.Drawing.Point(22, 157);
            this.chkQFlux.Name = "chkQFlux";
            this.chkQFlux.Size = new System.Drawing.Size(53, 17);
            this.chkQFlux.TabIndex = 22;
            this.chkQFlux.Text = "Q flux";
            this.chkQFlux.UseVisualStyleBackColor = true;
            this.chkQFlux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkPFlux
            // 
            this.chkPFlux.AutoSize = true;
            this.chkPFlux.Location = new System.Drawing.Point(22, 134);
            this.chkPFlux.Name = "chkPFlux";
            this.chkPFlux.Size = new System.Drawing.Size(52, 17);
            this.chkPFlux.TabIndex = 21;
            this.chkPFlux.Text = "P flux";
            this.chkPFlux.UseVisualStyleBackColor = true;
            this.chkPFlux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkV
            // 
            this.chkV.AutoSize = true;
            this.chkV.Location = new System.Drawing.Point(22, 111);
            this.chkV.Name = "chkV";
            this.chkV.Size = new System.Drawing.Size(72, 17);
            this.chkV.TabIndex = 20;
            this.chkV.Text = "V velocity";
            this.chkV.UseVisualStyleBackColor = true;
            this.chkV.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkU
            // 
            this.chkU.AutoSize = true;
            this.chkU.Location = new System.Drawing.Point(22, 88);
            this.chkU.Name = "chkU";
            this.chkU.Size = new System.Drawing.Size(73, 17);
            this.chkU.TabIndex = 19;
            this.chkU.Text = "U velocity";
            this.chkU.UseVisualStyleBackColor = true;
            this.chkU.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkTotal
            // 
            this.chkTotal.AutoSize = true;
            this.chkTotal.Location = new System.Drawing.Point(22, 65);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new System.Drawing.Size(109, 17);
            this.chkTotal.TabIndex = 18;
            this.chkTotal.Text = "Total water depth";
            this.chkTotal.UseVisualStyleBackColor = true;
            this.chkTotal.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkStill
            // 
            this.chkStill.AutoSize = true;
            this.chkStill.Location = new System.Drawing.Point(22, 42);
            this.chkStill.Name = "chkStill";
            this.chkStill.Size = new System.Drawing.Size(101, 17);
            this.chkStill.TabIndex = 17;
            this.chkStill.Text = "Still water depth";
            this.chkStill.UseVisualStyleBackColor = true;
            this.chkStill.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkSurface
            // 
            this.chkSurface.AutoSize = true;
            this.chkSurface.Location = new System.Drawing.Point(22, 19);
            this.chkSurface.Name = "chkSurface";
            this.chkSurface.Size = new System.Drawing.Size(109, 17);
            this.chkSurface.TabIndex = 16;
            this.chkSurface.Text = "Surface elevation";
            this.chkSurface.UseVisualStyleBackColor = true;
            this.chkSurface.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // grpItemsAdditional
            // 
            this.grpItemsAdditional.Controls.Add(this.chkElement);
            this.grpItemsAdditional.Controls.Add(this.chkCfl);
            this.grpItemsAdditional.Controls.Add(this.chkEddy);
            this.grpItemsAdditional.Controls.Add(this.chkDirection);
            this.grpItemsAdditional.Controls.Add(this.chkSpeed);
            this.grpItemsAdditional.Location = new System.Drawing.Point(204, 17);
            this.grpItemsAdditional.Name = "grpItemsAdditional";
            this.grpItemsAdditional.Size = new System.Drawing.Size(160, 181);
            this.grpItemsAdditional.TabIndex = 17;
            this.grpItemsAdditional.TabStop = false;
            this.grpItemsAdditional.Text = "Additional variables";
            // 
            // chkElement
            // 
            this.chkElement.AutoSize = true;
            this.chkElement.Location = new System.Drawing.Point(22, 111);
            this.chkElement.Name = "chkElement";
            this.chkElement.Size = new System.Drawing.Size(88, 17);
            this.chkElement.TabIndex = 19;
            this.chkElement.Text = "Element area";
            this.chkElement.UseVisualStyleBackColor = true;
            this.chkElement.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkCfl
            // 
            this.chkCfl.AutoSize = true;
            this.chkCfl.Location = new System.Drawing.Point(22, 88);
            this.chkCfl.Name = "chkCfl";
            this.chkCfl.Size = new System.Drawing.Size(83, 17);
            this.chkCfl.TabIndex = 18;
            this.chkCfl.Text = "CFL number";
            this.chkCfl.UseVisualStyleBackColor = true;
            this.chkCfl.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkEddy
            // 
            this.chkEddy.AutoSize = true;
            this.chkEddy.Location = new System.Drawing.Point(22, 65);
            this.chkEddy.Name = "chkEddy";
            this.chkEddy.Size = new System.Drawing.Size(93, 17);
            this.chkEddy.TabIndex = 17;
            this.chkEddy.Text = "Eddy viscosity";
            this.chkEddy.UseVisualStyleBackColor = true;
            this.chkEddy.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Location = new System.Drawing.Point(22, 42);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(103, 17);
            this.chkDirection.TabIndex = 16;
            this.chkDirection.Text = "Current direction";
            this.chkDirection.UseVisualStyleBackColor = true;
            this.chkDirection.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkSpeed
            // 
            this.chkSpeed.AutoSize = true;
            this.chkSpeed.Location = new System.Drawing.Point(22, 19);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(92, 17);
            this.chkSpeed.TabIndex = 15;
            this.chkSpeed.Text = "Current speed";
            this.chkSpeed.UseVisualStyleBackColor = true;
            this.chkSpeed.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // Result2DFMTimeSeriesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DFMTimeSeriesEditor";
            this.Size = new System.Drawing.Size(803, 747);
            this.splitContainerTopBottom.Panel1.ResumeLayout(false);
            this.splitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).EndInit();
            this.splitContainerTopBottom.ResumeLayout(false);
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItemsBasic.ResumeLayout(false);
            this.grpItemsBasic.PerformLayout();
            this.grpItemsAdditional.ResumeLayout(false);
            this.grpItemsAdditional.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
