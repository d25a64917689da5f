/*
 * Edits rows of 2D result map output settings in a grid, with a panel of controls that shows and
 * changes the selected row. Each handler reads the current row from dataProvider by grid index and
 * shows, hides or enables controls from the row's Content, Period and Extent values. Thirteen
 * checkboxes stand for item IDs 1 to 13 kept as a list in the row's "ItemTypes" column.
 * setCheckItems copies that list into the boxes and chkItems_CheckedChanged writes the boxes back,
 * with _skipItemType keeping the two from feeding each other. A location grid provider is built on
 * the first coordinate edit and then re-pointed at each newly selected row's location list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;


namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    public class Result2DMapsEditor : EditorBase
    {
        /// <summary>
        /// True only while setCheckItems loads the boxes from the row; each changed Checked value
        /// raises CheckedChanged, and without this flag chkItems_CheckedChanged would write
        /// half-loaded lists back into the row.
        /// </summary>
        private bool _skipItemType;
        /// <summary>
        /// Null until the first Edit Coordinates click, then reused for every later dialog;
        /// OnGridCurrentRowChanged swaps its data so it always holds the selected row's locations.
        /// </summary>
        private LocationGridDataProvider _dataProviderLocation;

        public Result2DMapsEditor()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Runs InitControls only when a data provider is set and Loaded is still false.
            if (this.dataProvider != null && !this.Loaded)
                this.InitControls();
            
            base.OnLoad(e);
        }

        private void InitControls()
        {        
            this.BindGridToInputControls(grpGeneral);
            this.BindGridToInputControls(grpPeriod);
        }


        protected override void OnGridEmpty(bool bGridEmpty)
        {
            // The blanket enable comes first so that, when rows exist, the extent handler below
            // can switch btnExtent off again for a non-customized extent; calling them in the
            // other order would leave it enabled. The handlers ignore sender and e, so passing
            // null is fine.
            this.enableControls(!bGridEmpty);

            if (!bGridEmpty)
            {
                this.cboType_SelectedIndexChanged(this, null);
                this.cboExtent_SelectedIndexChanged(this, null);
                this.cboPeriod_SelectedIndexChanged(this, null);
                this.setCheckItems();
            }

            base.OnGridEmpty(bGridEmpty);
        }

        private void enableControls(bool enable)
        {
            this.btnFilename.Enabled = this.btnEdit.Enabled = this.btnExtent.Enabled = enable;
            this.grpItems.Enabled = enable;
        }

        private void btnExtent_Click(object sender, EventArgs e)
        {
           // The provider is made only on the first click, with the list of the row current at
           // that moment; rows selected later reach it through SwapRawData.
           DataRow dataRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

           ISimpleList<ILocation2D> locationList = (ISimpleList<ILocation2D>) dataRow["LocationList"];

           if(_dataProviderLocation == null)
             _dataProviderLocation = new LocationGridDataProvider(this.dataProvider.FloodingDataContainer, locationList);
            
            // A 350x300 form holding one docked grid without a toolbar; ShowDialog blocks until
            // the user closes it.
            System.Windows.Forms.Form dlgForm = new Form {Size = new System.Drawing.Size(350, 300), StartPosition = FormStartPosition.CenterParent, Text = Resources.EDIT_COORDINATES_TITLE};
            EditorTemplates.ComponentsBase.EditorGrid grid = new EditorTemplates.ComponentsBase.EditorGrid {Dock = DockStyle.Fill, DataProvider = _dataProviderLocation, TooBarVisible = false};
            dlgForm.Controls.Add(grid);
            dlgForm.ShowDialog(this);
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.editorGrid.CurrentRowIndex > -1)
            {
                DataRow dataRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

                if (dataRow != null)
                {
                    PeriodType periodType = (PeriodType)dataRow["Period"];
                    // Only a customized period makes the start and end pickers editable; whether
                    // they are shown at all is decided by the content type in
                    // cboType_SelectedIndexChanged.
                    this.enableDateTimeControls(periodType == PeriodType.CustomizedPeriod);
                }
            }
        }

        private void enableDateTimeControls(bool enalbe)
        {
            this.dateTimeStart.Enabled = enalbe;
            this.dateTimeEnd.Enabled = enalbe;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.editorGrid.CurrentRowIndex > -1)
            {
                DataRow dataRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

                if (dataRow != null)
                {
                    ContentType type = (ContentType)dataRow["Content"];

                    // Only time-varying content shows the frequency, period, start and end
                    // controls; any other content hides all eight.
                    bool bVisible = type == ContentType.TimeVarying;

                    this.lblFrequency.Visible = this.txtFrequency.Visible = this.lblPeriod.Visible =
                        this.cboPeriod.Visible = this.lblStart.Visible = this.dateTimeStart.Visible = this.lblEnd.Visible = this.dateTimeEnd.Visible = bVisible;

                    // The period rule is applied again here because a change of content type can
                    // show the date pickers. Example: content TimeVarying with any period but
                    // CustomizedPeriod gives visible but disabled pickers.
                    PeriodType periodType = (PeriodType)dataRow["Period"];
                    this.enableDateTimeControls(periodType == PeriodType.CustomizedPeriod);
                }
            }
        }

        private void cboExtent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.editorGrid.CurrentRowIndex > -1)
            {
                DataRow dataRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

                if (dataRow != null)
                {
                    ExtentOption option = (ExtentOption)dataRow["Extent"];
                    // The coordinate dialog is reachable only for a customized extent.
                    this.btnExtent.Enabled = option == ExtentOption.Customized;
                }
            }
        }

        protected override void OnGridCurrentRowChanged(DataRow currentRow)
        {
            if (this.editorGrid.CurrentRowIndex > -1)
            {
                DataRow aRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

                ISimpleList<ILocation2D> locationList = (ISimpleList<ILocation2D>)aRow["LocationList"];

                // With no provider yet, nothing needs swapping, because the first click builds it
                // from the current row's list.
                if (_dataProviderLocation != null)
                    _dataProviderLocation.SwapRawData(locationList);

                this.setCheckItems();
            }
            base.OnGridCurrentRowChanged(currentRow);
        }

        private void setCheckItems()
        {
            if (this.editorGrid.CurrentRowIndex > -1)
            {
                DataRow aRow = this.dataProvider.GetDataRow(this.editorGrid.CurrentRowIndex);

                // Item IDs: 1 total depth, 2 P flux, 3 Q flux, 4 water level, 5 U, 6 V, 7 still
                // depth, 8 shear x, 9 shear y, 10 shear size, 11 speed, 12 direction, 13 Froude.
                // This mapping must match chkItems_CheckedChanged exactly, and it does not follow
                // the on-screen order.
                ISimpleValueList<int> itemIDs = (ISimpleValueList<int>)aRow["ItemTypes"];

                this._skipItemType = true;

                this.chk_total.Checked = itemIDs.Contains(1);
                this.chk_pflux.Checked = itemIDs.Contains(2);
                this.chk_qflux.Checked = itemIDs.Contains(3);
                this.chk_water_level.Checked = itemIDs.Contains(4);
                this.chk_u.Checked = itemIDs.Contains(5);
                this.chk_v.Checked = itemIDs.Contains(6);
                this.chk_still.Checked = itemIDs.Contains(7);
                this.chk_shear_x.Checked = itemIDs.Contains(8);
                this.chk_shear_y.Checked = itemIDs.Contains(9);
                this.chk_shear_size.Checked = itemIDs.Contains(10);
                this.chk_speed.Checked = itemIDs.Contains(11);
                this.chk_direction.Checked = itemIDs.Contains(12);
                this.chk_froude.Checked = itemIDs.Contains(13);
                this._skipItemType = false;
            }
        }

        private void chkItems_CheckedChanged(object sender, System.EventArgs e)
        {
            // Skipped while boxes are being loaded, and when no row is selected.
            if (!this._skipItemType && this.editorGrid.CurrentRowIndex > -1)
            {
                // Builds the whole list again from all thirteen boxes in ascending ID order and
                // replaces the row's value. Example: water level and U velocity checked gives [4,
                // 5]; nothing checked gives an empty list.
                IList<int> items = new List<int>();

                if (this.chk_total.Checked)
                    items.Add(1);
                if (this.chk_pflux.Checked)
                    items.Add(2);
                if (this.chk_qflux.Checked)
                    items.Add(3);
                if (this.chk_water_level.Checked)
                    items.Add(4);
                if (this.chk_u.Checked)
                    items.Add(5);
                if (this.chk_v.Checked)
                    items.Add(6);
                if (this.chk_still.Checked)
                    items.Add(7);
                if (this.chk_shear_x.Checked)
                    items.Add(8);
                if (this.chk_shear_y.Checked)
                    items.Add(9);
                if (this.chk_shear_size.Checked)
                    items.Add(10);
                if (this.chk_speed.Checked)
                    items.Add(11);
                if (this.chk_direction.Checked)
                    items.Add(12);
                if (this.chk_froude.Checked)
                    items.Add(13);
            
                // SetRowValue takes the row's ID, so the grid index is first turned into that ID.
                string rowID = this.dataProvider.GetId(this.editorGrid.CurrentRowIndex);
                this.dataProvider.SetRowValue(rowID, "ItemTypes", items);
            }
        }

        private void btnFilename_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // Starts from the current path; "dfs2" is added when the chosen name has no extension.
            dlg.FileName = this.txtFileName.Text;
            dlg.DefaultExt = "dfs2";
            dlg.Filter = Resources.DFS2_FILE_FILTER;
            DialogResult result = dlg.ShowDialog(this);
            // Only OK changes anything. The read-only text box and the row's FilePath column are
            // both set to the chosen name, so the two stay the same. Cancel leaves both as they
            // were.
            if (result == DialogResult.OK)
            {
                this.txtFileName.Text = dlg.FileName;
                string rowID = this.dataProvider.GetId(this.editorGrid.CurrentRowIndex);
                this.dataProvider.SetRowValue(rowID, "FilePath", this.txtFileName.Text);
            }
            dlg.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Opening is attempted only for a file that already exists. SystemFile.Open opens it
            // with whatever program the system associates with the extension.
            if (File.Exists(this.txtFileName.Text))
                Utility.SystemFile.Open(this.txtFileName.Text);
        }

        #region 设计器生成段

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container before the base control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. BindPropertyField names the row column each editor control is tied to
        /// (Name, FilePath, Content, Extent, Period, StartTime, EndTime, Frequency); the buttons
        /// have none. All thirteen checkboxes share chkItems_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.btnEdit = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.cboType = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnFilename = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.txtFileName = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtID = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.grpItemsNonFm = new System.Windows.Forms.GroupBox();
            this.chk_froude = new System.Windows.Forms.CheckBox();
            this.chk_speed = new System.Windows.Forms.CheckBox();
            this.chk_shear_size = new System.Windows.Forms.CheckBox();
            this.chk_shear_y = new System.Windows.Forms.CheckBox();
            this.chk_direction = new System.Windows.Forms.CheckBox();
            this.chk_shear_x = new System.Windows.Forms.CheckBox();
            this.chk_qflux = new System.Windows.Forms.CheckBox();
            this.chk_pflux = new System.Windows.Forms.CheckBox();
            this.chk_v = new System.Windows.Forms.CheckBox();
            this.chk_u = new System.Windows.Forms.CheckBox();
            this.chk_total = new System.Windows.Forms.CheckBox();
            this.chk_still = new System.Windows.Forms.CheckBox();
            this.chk_water_level = new System.Windows.Forms.CheckBox();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.btnExtent = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.cboExtent = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblExtent = new System.Windows.Forms.Label();
            this.txtFrequency = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.dateTimeStart = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.cboPeriod = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).BeginInit();
            this.splitContainerTopBottom.Panel1.SuspendLayout();
            this.splitContainerTopBottom.Panel2.SuspendLayout();
            this.splitContainerTopBottom.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpItemsNonFm.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorGrid
            // 
            this.editorGrid.Size = new System.Drawing.Size(807, 219);
            // 
            // splitContainerTopBottom
            // 
            // 
            // splitContainerTopBottom.Panel1
            // 
            this.splitContainerTopBottom.Panel1.AutoScrollMinSize = new System.Drawing.Size(806, 403);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpItems);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpPeriod);
            // 
            // splitContainerTopBottom.Panel2
            // 
            this.splitContainerTopBottom.Panel2.AutoScroll = true;
            this.splitContainerTopBottom.Size = new System.Drawing.Size(807, 596);
            this.splitContainerTopBottom.SplitterDistance = 373;
            // 
            // grpGeneral
            // 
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
            this.grpGeneral.Size = new System.Drawing.Size(387, 160);
            this.grpGeneral.TabIndex = 19;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // btnEdit
            // 
            this.btnEdit.BindPropertyField = null;
            this.btnEdit.Location = new System.Drawing.Point(328, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(42, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Table = null;
            this.btnEdit.Text = "Open";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cboType
            // 
            this.cboType.BindPropertyField = "Content";
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(91, 93);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(190, 21);
            this.cboType.TabIndex = 5;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(18, 96);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "Type:";
            // 
            // btnFilename
            // 
            this.btnFilename.BindPropertyField = null;
            this.btnFilename.Location = new System.Drawing.Point(287, 60);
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
            this.txtFileName.Location = new System.Drawing.Point(90, 62);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.BindPropertyField = "Name";
            this.txtID.Location = new System.Drawing.Point(91, 30);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(18, 65);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(55, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "File name:";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(18, 33);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(19, 13);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Id:";
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.grpItemsNonFm);
            this.grpItems.Location = new System.Drawing.Point(405, 10);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 373);
            this.grpItems.TabIndex = 21;
            this.grpItems.TabStop = false;
            this.grpItems.Text = "Items";
            // 
            // grpItemsNonFm
            // 
            this.grpItemsNonFm.Controls.Add(this.chk_froude);
            this.grpItemsNonFm.Controls.Add(this.chk_speed);
            this.grpItemsNonFm.Controls.Add(this.chk_shear_size);
            this.grpItemsNonFm.Controls.Add(this.chk_shear_y);
            this.grpItemsNonFm.Controls.Add(this.chk_direction);
            this.grpItemsNonFm.Controls.Add(this.chk_shear_x);
            this.grpItemsNonFm.Controls.Add(this.chk_qflux);
            this.grpItemsNonFm.Controls.Add(this.chk_pflux);
            this.grpItemsNonFm.Controls.Add(this.chk_v);
            this.grpItemsNonFm.Controls.Add(this.chk_u);
            this.grpItemsNonFm.Controls.Add(this.chk_total);
            this.grpItemsNonFm.Controls.Add(this.chk_still);
            this.grpItemsNonFm.Controls.Add(this.chk_water_level);
            this.grpItemsNonFm.Location = new System.Drawing.Point(20, 26);
            this.grpItemsNonFm.Name = "grpItemsNonFm";
            this.grpItemsNonFm.Size = new System.Drawing.Size(343, 204);
            this.grpItemsNonFm.TabIndex = 38;
            this.grpItemsNonFm.TabStop = false;
            this.grpItemsNonFm.Text = "Basic variables";
            // 
            // chk_froude
            // 
            this.chk_froude.AutoSize = true;
            this.chk_froude.Location = new System.Drawing.Point(183, 148);
            this.chk_froude.Name = "chk_froude";
            this.chk_froude.Size = new System.Drawing.Size(97, 17);
            this.chk_froude.TabIndex = 37;
            this.chk_froude.Text = "Froude number";
            this.chk_froude.UseVisualStyleBackColor = true;
            this.chk_froude.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_speed
            // 
            this.chk_speed.AutoSize = true;
            this.chk_speed.Location = new System.Drawing.Point(183, 102);
            this.chk_speed.Name = "chk_speed";
            this.chk_speed.Size = new System.Drawing.Size(92, 17);
            this.chk_speed.TabIndex = 35;
            this.chk_speed.Text = "Current speed";
            this.chk_speed.UseVisualStyleBackColor = true;
            this.chk_speed.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_size
            // 
            this.chk_shear_size.AutoSize = true;
            this.chk_shear_size.Location = new System.Drawing.Point(183, 79);
            this.chk_shear_size.Name = "chk_shear_size";
            this.chk_shear_size.Size = new System.Drawing.Size(105, 17);
            this.chk_shear_size.TabIndex = 34;
            this.chk_shear_size.Text = "Shear stress size";
            this.chk_shear_size.UseVisualStyleBackColor = true;
            this.chk_shear_size.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_y
            // 
            this.chk_shear_y.AutoSize = true;
            this.chk_shear_y.Location = new System.Drawing.Point(183, 56);
            this.chk_shear_y.Name = "chk_shear_y";
            this.chk_shear_y.Size = new System.Drawing.Size(135, 17);
            this.chk_shear_y.TabIndex = 33;
            this.chk_shear_y.Text = "Shear stress y-direction";
            this.chk_shear_y.UseVisualStyleBackColor = true;
            this.chk_shear_y.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_direction
            // 
            this.chk_direction.AutoSize = true;
            this.chk_direction.Location = new System.Drawing.Point(183, 125);
            this.chk_direction.Name = "chk_direction";
            this.chk_direction.Size = new System.Drawing.Size(105, 17);
            this.chk_direction.TabIndex = 36;
            this.chk_direction.Text = "Current Direction";
            this.chk_direction.UseVisualStyleBackColor = true;
            this.chk_direction.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_x
            // 
            this.chk_shear_x.AutoSize = true;
            this.chk_shear_x.Location = new System.Drawing.Point(183, 33);
            this.chk_shear_x.Name = "chk_shear_x";
            this.chk_shear_x.Size = new System.Drawing.Size(135, 17);
            this.chk_shear_x.TabIndex = 32;
            this.chk_shear_x.Text = "Shear stress x-direction";
            this.chk_shear_x.UseVisualStyleBackColor = true;
            this.chk_shear_x.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_qflux
            // 
            this.chk_qflux.AutoSize = true;
            this.chk_qflux.Location = new System.Drawing.Point(26, 171);
            this.chk_qflux.Name = "chk_qflux";
            this.chk_qflux.Size = new System.Drawing.Size(53, 17);
            this.chk_qflux.TabIndex = 31;
            this.chk_qflux.Text = "Q flux";
            this.chk_qflux.UseVisualStyleBackColor = true;
            this.chk_qflux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_pflux
            // 
            this.chk_pflux.AutoSize = true;
            this.chk_pflux.Location = new System.Drawing.Point(26, 148);
            this.chk_pflux.Name = "chk_pflux";
            this.chk_pflux.Size = new System.Drawing.Size(52, 17);
            this.chk_pflux.TabIndex = 30;
            this.chk_pflux.Text = "P flux";
            this.chk_pflux.UseVisualStyleBackColor = true;
            this.chk_pflux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_v
            // 
            this.chk_v.AutoSize = true;
            this.chk_v.Location = new System.Drawing.Point(26, 125);
            this.chk_v.Name = "chk_v";
            this.chk_v.Size = new System.Drawing.Size(72, 17);
            this.chk_v.TabIndex = 29;
            this.chk_v.Text = "V velocity";
            this.chk_v.UseVisualStyleBackColor = true;
            this.chk_v.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_u
            // 
            this.chk_u.AutoSize = true;
            this.chk_u.Location = new System.Drawing.Point(26, 102);
            this.chk_u.Name = "chk_u";
            this.chk_u.Size = new System.Drawing.Size(73, 17);
            this.chk_u.TabIndex = 28;
            this.chk_u.Text = "U velocity";
            this.chk_u.UseVisualStyleBackColor = true;
            this.chk_u.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_total
            // 
            this.chk_total.AutoSize = true;
            this.chk_total.Location = new System.Drawing.Point(26, 79);
            this.chk_total.Name = "chk_total";
            this.chk_total.Size = new System.Drawing.Size(109, 17);
            this.chk_total.TabIndex = 27;
            this.chk_total.Text = "Total water depth";
            this.chk_total.UseVisualStyleBackColor = true;
            this.chk_total.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_still
            // 
            this.chk_still.AutoSize = true;
            this.chk_still.Location = new System.Drawing.Point(26, 56);
            this.chk_still.Name = "chk_still";
            this.chk_still.Size = new System.Drawing.Size(101, 17);
            this.chk_still.TabIndex = 26;
            this.chk_still.Text = "Still water depth";
            this.chk_still.UseVisualStyleBackColor = true;
            this.chk_still.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_water_level
            // 
            this.chk_water_level.AutoSize = true;
            this.chk_water_level.Location = new System.Drawing.Point(26, 33);
            this.chk_water_level.Name = "chk_water_level";
            this.chk_water_level.Size = new System.Drawing.Size(80, 17);
            this.chk_water_level.TabIndex = 25;
            this.chk_water_level.Text = "Water level";
            this.chk_water_level.UseVisualStyleBackColor = true;
            this.chk_water_level.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // grpPeriod
            // 
            this.grpPeriod.Controls.Add(this.btnExtent);
            this.grpPeriod.Controls.Add(this.cboExtent);
            this.grpPeriod.Controls.Add(this.lblExtent);
            this.grpPeriod.Controls.Add(this.txtFrequency);
            this.grpPeriod.Controls.Add(this.lblFrequency);
            this.grpPeriod.Controls.Add(this.dateTimeEnd);
            this.grpPeriod.Controls.Add(this.dateTimeStart);
            this.grpPeriod.Controls.Add(this.lblEnd);
            this.grpPeriod.Controls.Add(this.lblStart);
            this.grpPeriod.Controls.Add(this.cboPeriod);
            this.grpPeriod.Controls.Add(this.lblPeriod);
            this.grpPeriod.Location = new System.Drawing.Point(12, 186);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(387, 197);
            this.grpPeriod.TabIndex = 20;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // btnExtent
            // 
            this.btnExtent.BindPropertyField = null;
            this.btnExtent.Location = new System.Drawing.Point(287, 29);
            this.btnExtent.Name = "btnExtent";
            this.btnExtent.Size = new System.Drawing.Size(94, 23);
            this.btnExtent.TabIndex = 8;
            this.btnExtent.Table = null;
            this.btnExtent.Text = "Edit Coordinates";
            this.btnExtent.UseVisualStyleBackColor = true;
            this.btnExtent.Click += new System.EventHandler(this.btnExtent_Click);
            // 
            // cboExtent
            // 
            this.cboExtent.BindPropertyField = "Extent";
            this.cboExtent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtent.FormattingEnabled = true;
            this.cboExtent.Location = new System.Drawing.Point(97, 30);
            this.cboExtent.Name = "cboExtent";
            this.cboExtent.Size = new System.Drawing.Size(183, 21);
            this.cboExtent.TabIndex = 7;
            this.cboExtent.SelectedIndexChanged += new System.EventHandler(this.cboExtent_SelectedIndexChanged);
            // 
            // lblExtent
            // 
            this.lblExtent.AutoSize = true;
            this.lblExtent.Location = new System.Drawing.Point(18, 33);
            this.lblExtent.Name = "lblExtent";
            this.lblExtent.Size = new System.Drawing.Size(74, 13);
            this.lblExtent.TabIndex = 24;
            this.lblExtent.Text = "Spatial extent:";
            // 
            // txtFrequency
            // 
            this.txtFrequency.BindPropertyField = "Frequency";
            this.txtFrequency.Location = new System.Drawing.Point(91, 164);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 12;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(18, 167);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 20;
            this.lblFrequency.Text = "Frequency:";
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.BindPropertyField = "EndTime";
            this.dateTimeEnd.CustomFormat = "yyyy/M/d H:mm:ss";
            this.dateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 131);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 11;
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.BindPropertyField = "StartTime";
            this.dateTimeStart.CustomFormat = "yyyy/M/d H:mm:ss";
            this.dateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeStart.Location = new System.Drawing.Point(91, 98);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 10;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(18, 134);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(29, 13);
            this.lblEnd.TabIndex = 12;
            this.lblEnd.Text = "End:";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(18, 101);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(32, 13);
            this.lblStart.TabIndex = 10;
            this.lblStart.Text = "Start:";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BindPropertyField = "Period";
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(90, 64);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(190, 21);
            this.cboPeriod.TabIndex = 9;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(18, 67);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(40, 13);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Period:";
            // 
            // Result2DMapsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DMapsEditor";
            this.Size = new System.Drawing.Size(807, 596);
            this.splitContainerTopBottom.Panel1.ResumeLayout(false);
            this.splitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).EndInit();
            this.splitContainerTopBottom.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItemsNonFm.ResumeLayout(false);
            this.grpItemsNonFm.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpGeneral;
        private EditorTemplates.ComponentsBase.EditorButton btnEdit;
        private EditorTemplates.ComponentsBase.EditorComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private EditorTemplates.ComponentsBase.EditorButton btnFilename;
        private EditorTemplates.ComponentsBase.EditorTextBox txtFileName;
        private EditorTemplates.ComponentsBase.EditorTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        /// <summary>
        /// Holds grpItemsNonFm, so enabling or disabling this group in enableControls reaches every
        /// item checkbox.
        /// </summary>
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.GroupBox grpPeriod;
        private EditorTemplates.ComponentsBase.EditorButton btnExtent;
        private EditorTemplates.ComponentsBase.EditorComboBox cboExtent;
        private System.Windows.Forms.Label lblExtent;
        private EditorTemplates.ComponentsBase.EditorTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private EditorTemplates.ComponentsBase.EditorDateTime dateTimeEnd;
        private EditorTemplates.ComponentsBase.EditorDateTime dateTimeStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private EditorTemplates.ComponentsBase.EditorComboBox cboPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.GroupBox grpItemsNonFm;
        private System.Windows.Forms.CheckBox chk_froude;
        private System.Windows.Forms.CheckBox chk_speed;
        private System.Windows.Forms.CheckBox chk_shear_size;
        private System.Windows.Forms.CheckBox chk_shear_y;
        private System.Windows.Forms.CheckBox chk_direction;
        private System.Windows.Forms.CheckBox chk_shear_x;
        private System.Windows.Forms.CheckBox chk_qflux;
        private System.Windows.Forms.CheckBox chk_pflux;
        private System.Windows.Forms.CheckBox chk_v;
        private System.Windows.Forms.CheckBox chk_u;
        private System.Windows.Forms.CheckBox chk_total;
        private System.Windows.Forms.CheckBox chk_still;
        private System.Windows.Forms.CheckBox chk_water_level;

        #endregion
    }
}
