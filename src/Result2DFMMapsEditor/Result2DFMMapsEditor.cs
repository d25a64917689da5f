/*
 * Edits the rows of a 2D result map output table through input controls bound to the grid. The
 * grid's current row, fetched through dataProvider by editorGrid.CurrentRowIndex, drives
 * everything: the combo handlers read its Content, Extent and Period values to show, hide or
 * enable dependent controls. The check boxes are kept in step with the row's ItemTypes list by
 * hand, not through binding, with _skipItemType stopping the write-back while they are refreshed.
 * The coordinate grid's provider is created on the first extent edit and then repointed at each
 * new row's LocationList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DFMMapsEditor
{
    /// <summary>
    /// Editor for 2D result map outputs.
    /// </summary>
    public class Result2DFMMapsEditor : EditorBase
    {
        /// <summary>
        /// True only while setCheckItems assigns Checked values. Each assignment raises
        /// chkItems_CheckedChanged, and without this flag the handler would rebuild ItemTypes from
        /// boxes still showing the previous row's state. It would then write that mixed list into
        /// the current row.
        /// </summary>
        private bool _skipItemType;
        /// <summary>
        /// Stays null until the first coordinate edit, then is reused for every later dialog.
        /// OnGridCurrentRowChanged skips the swap while it is null.
        /// </summary>
        private LocationGridDataProvider _dataProviderLocation;

        #region Create Controls

        private System.ComponentModel.IContainer components = null;

        private GroupBox grpGeneral;
        private EditorButton btnEdit;
        private EditorComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private EditorButton btnFilename;
        private EditorTextBox txtFileName;
        private EditorTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        private GroupBox grpItems;
        private GroupBox grpPeriod;
        private EditorButton btnExtent;
        private EditorComboBox cboExtent;
        private System.Windows.Forms.Label lblExtent;
        private EditorTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private EditorDateTime dateTimeEnd;
        private EditorDateTime dateTimeStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private EditorComboBox cboPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private EditorComboBox cboTreatment;
        private System.Windows.Forms.Label lblTreatment;
        private GroupBox grpItemsBasic;
        private CheckBox chkQFlux;
        private CheckBox chkPFlux;
        private CheckBox chkV;
        private CheckBox chkU;
        private CheckBox chkTotal;
        private CheckBox chkStill;
        private CheckBox chkSurface;
        private GroupBox grpItemsAdditional;
        private CheckBox chkElement;
        private CheckBox chkCfl;
        private CheckBox chkEddy;
        private CheckBox chkDirection;
        private CheckBox chkSpeed;

        /// <summary>
        /// Initializes a new instance of the <see cref="Result2DFMMapsEditor"/> class.
        /// </summary>
        public Result2DFMMapsEditor()
        {
            // Builds the controls and wires the CheckedChanged, SelectedIndexChanged and Click
            // handlers used below.
            InitializeComponent();
        }

        /// <summary>
        /// Raises the <see cref="System.Windows.Forms.UserControl.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Binding runs only when a data provider has been assigned and the base class does not
            // yet report the editor as loaded, so repeated loads do not bind twice.
            if (dataProvider != null && !Loaded)
            {
                InitControls();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Only grpGeneral and grpPeriod are bound. The item check boxes carry no BindPropertyField
        /// and are synchronised by setCheckItems and chkItems_CheckedChanged instead.
        /// </summary>
        private void InitControls()
        {
            BindGridToInputControls(grpGeneral); // Skal altid kaldes for at alle controls i GroupBox'en bindes til datagrid.
            BindGridToInputControls(grpPeriod); // Skal altid kaldes for at alle controls i GroupBox'en bindes til datagrid.
        }

        /// <summary>
        /// Called when the grid becomes empty or gets content.
        /// </summary>
        /// <param name="bGridEmpty">If <c>true</c> the grid content is empty.</param>
        protected override void OnGridEmpty(bool bGridEmpty)
        {
            // Order matters here: enableControls turns btnExtent on unconditionally, and the
            // cboExtent handler called after it narrows that back to the row's Extent setting.
            enableControls(!bGridEmpty);
            if (!bGridEmpty)
            {
                // The handlers are called directly so dependent controls match the row now shown;
                // they ignore sender and e, so null is passed.
                cboType_SelectedIndexChanged(this, null);
                cboExtent_SelectedIndexChanged(this, null);
                cboPeriod_SelectedIndexChanged(this, null);
                setCheckItems();
            }
            base.OnGridEmpty(bGridEmpty);
        }

        private void enableControls(bool enable)
        {
            // When the grid is empty, all three buttons and the whole items group, with every
            // check box inside, are disabled together.
            btnFilename.Enabled = btnEdit.Enabled = btnExtent.Enabled = enable;
            grpItems.Enabled = enable;
        }

        private void btnFilename_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current path, so it opens at the existing file;
            // cancelling leaves both the text box and the row unchanged.
            var fileDialog = new SaveFileDialog();
            fileDialog.FileName = txtFileName.Text;
            fileDialog.DefaultExt = "dfsu";
            fileDialog.Filter = Resources.DFSU_FILE_FILTER;

            var result = fileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                txtFileName.Text = fileDialog.FileName;
                // txtFileName is read-only, so writing FilePath through SetRowValue, keyed by the
                // row id, is what puts the chosen path into the data.
                var id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "FilePath", txtFileName.Text);
            }
            fileDialog.Dispose();
        }

        private void btnExtent_Click(object sender, EventArgs e)
        {
            // The list is read from the current row only to create the provider on the first
            // click; later clicks reuse the provider, whose data OnGridCurrentRowChanged swaps on
            // each row change.
            DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
            var locationList = (ISimpleList<ILocation2D>)row["LocationList"];
            if (_dataProviderLocation == null)
            {
                _dataProviderLocation = new LocationGridDataProvider(dataProvider.FloodingDataContainer, locationList);
            }
            // The coordinates are edited in a modal 350 by 300 form centred on the editor, holding
            // one grid that fills it and is backed by the shared location provider.
            var form = new Form{Size = new Size(350, 300), StartPosition = FormStartPosition.CenterParent, Text = Resources.EDIT_COORDINATES_TITLE};
            var grid = new EditorGrid{ Dock = DockStyle.Fill, DataProvider = _dataProviderLocation};
            form.Controls.Add(grid);
            form.ShowDialog(this);
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A CurrentRowIndex of -1 means no row is selected, and then the date controls keep
            // their current state.
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if (row != null)
                {
                    var period = (PeriodType)row["Period"];
                    // Start and end pickers are editable only for PeriodType.UserDefined; any
                    // other period disables both.
                    enableDateTimeControls(period == PeriodType.UserDefined);
                }
            }
        }

        private void enableDateTimeControls(bool enalbe)
        {
            dateTimeStart.Enabled =  enalbe;
            dateTimeEnd.Enabled =  enalbe;
        }

        private void cboExtent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if (row != null)
                {
                    var extentOption = (ExtentOption)row["Extent"];
                    // The coordinate button is usable only for ExtentOption.UserDefined.
                    btnExtent.Enabled = extentOption == ExtentOption.UserDefined;
                }
            }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if (row != null)
                {
                    var contentType = (ContentType)row["Content"];
                    bool statistical = contentType == ContentType.Statistical;
                    // Frequency and flood/dry treatment controls appear only for
                    // ContentType.Statistical; any other content type hides all four.
                    lblFrequency.Visible = txtFrequency.Visible = lblTreatment.Visible = cboTreatment.Visible = statistical;

                    // The extent button state is recomputed here as well, so changing the type
                    // alone also resets it from the row's Extent.
                    var extentOption = (ExtentOption)row["Extent"];
                    btnExtent.Enabled = extentOption == ExtentOption.UserDefined;
                }
            }
        }

        /// <summary>
        /// Called when the current grid row changes.
        /// </summary>
        protected override void OnGridCurrentRowChanged(DataRow currentRow)
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                // The currentRow argument is not used; the row is fetched again by
                // CurrentRowIndex, like the other handlers do.
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                var locationList = (ISimpleList<ILocation2D>) row["LocationList"];
                if (_dataProviderLocation != null)
                {
                    // Repointing the existing provider makes the next coordinate dialog show this
                    // row's locations instead of the row it was created for.
                    _dataProviderLocation.SwapRawData(locationList);
                }
                setCheckItems();
            }
            base.OnGridCurrentRowChanged(currentRow);
        }

        /// <summary>
        /// Each box is checked exactly when its category's int value is in the row's ItemTypes. For
        /// a list holding Surface and Speed, only chkSurface and chkSpeed end up checked and the
        /// other ten are cleared.
        /// </summary>
        private void setCheckItems()
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                var itemTypes = (ISimpleValueList<int>) row["ItemTypes"];
                _skipItemType = true;
                chkSurface.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.Surface);
                chkStill.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.StillWaterDepth);
                chkTotal.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.TotalWaterDepth);
                chkU.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.VelocityX);
                chkV.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.VelocityY);
                chkPFlux.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.PFlux);
                chkQFlux.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.QFlux);
                chkSpeed.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.Speed);
                chkDirection.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.Direction);
                chkEddy.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.EddyViscosity);
                chkCfl.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.CFL);
                chkElement.Checked = itemTypes.Contains((int)Result2DFMMapItemCategory.Element);
                _skipItemType = false;
            }
        }

        /// <summary>
        /// Shared by all twelve check boxes. The list is rebuilt from the state of every box rather
        /// than toggling the one clicked, so a single click writes the full selection back to the
        /// row.
        /// </summary>
        private void chkItems_CheckedChanged(object sender, EventArgs e)
        {
            if (_skipItemType)
            {
                return;
            }

            if (editorGrid.CurrentRowIndex > -1)
            {
                // The order of entries follows the if sequence below, not click order. Checking
                // Speed and then Surface yields Surface followed by Speed.
                IList<int> itemTypes = new List<int>();
                if (chkSurface.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.Surface);
                }
                if (chkStill.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.StillWaterDepth);
                }
                if (chkTotal.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.TotalWaterDepth);
                }
                if (chkU.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.VelocityX);
                }
                if (chkV.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.VelocityY);
                }
                if (chkPFlux.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.PFlux);
                }
                if (chkQFlux.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.QFlux);
                }
                if (chkSpeed.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.Speed);
                }
                if (chkDirection.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.Direction);
                }
                if (chkEddy.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.EddyViscosity);
                }
                if (chkCfl.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.CFL);
                }
                if (chkElement.Checked)
                {
                    itemTypes.Add((int)Result2DFMMapItemCategory.Element);
                }
                var id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                // A fresh list replaces the row's ItemTypes value on every change, including an
                // empty list when all boxes are cleared.
                dataProvider.SetRowValue(id, "ItemTypes", itemTypes);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Nothing happens when the path is empty or the file does not exist; otherwise opening
            // is handed to Utility.SystemFile.Open.
            if (File.Exists(txtFileName.Text))
            {
                Utility.SystemFile.Open(txtFileName.Text);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and only when the
            // container exists; base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cboTreatment = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.lblTreatment = new System.Windows.Forms.Label();
            this.btnEdit = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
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
            this.grpItemsBasic.SuspendLayout();
            this.grpItemsAdditional.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorGrid
            // 
            this.editorGrid.Size = new System.Drawing.Size(818, 222);
            // 
            // splitContainerTopBottom
            // 
            // 
            // splitContainerTopBottom.Panel1
            // 
            this.splitContainerTopBottom.Panel1.AutoScrollMinSize = new System.Drawing.Size(817, 408);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpItems);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpPeriod);
            // 
            // splitContainerTopBottom.Panel2
            // 
            this.splitContainerTopBottom.Panel2.AutoScroll = true;
            this.splitContainerTopBottom.Size = new System.Drawing.Size(818, 604);
            this.splitContainerTopBottom.SplitterDistance = 378;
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
            this.grpGeneral.Size = new System.Drawing.Size(387, 160);
            this.grpGeneral.TabIndex = 19;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // cboTreatment
            // 
            this.cboTreatment.BindPropertyField = "FloodDryTreatment";
            this.cboTreatment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatment.FormattingEnabled = true;
            this.cboTreatment.Location = new System.Drawing.Point(158, 125);
            this.cboTreatment.Name = "cboTreatment";
            this.cboTreatment.Size = new System.Drawing.Size(123, 21);
            this.cboTreatment.TabIndex = 6;
            // 
            // lblTreatment
            // 
            this.lblTreatment.AutoSize = true;
            this.lblTreatment.Location = new System.Drawing.Point(18, 128);
            this.lblTreatment.Name = "lblTreatment";
            this.lblTreatment.Size = new System.Drawing.Size(134, 13);
            this.lblTreatment.TabIndex = 19;
            this.lblTreatment.Text = "Treatment of flood and dry:";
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
            this.txtFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtID
            // 
            this.txtID.BindPropertyField = "Name";
            this.txtID.Location = new System.Drawing.Point(91, 30);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.grpItems.Controls.Add(this.grpItemsBasic);
            this.grpItems.Controls.Add(this.grpItemsAdditional);
            this.grpItems.Location = new System.Drawing.Point(415, 17);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 373);
            this.grpItems.TabIndex = 21;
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
            this.grpItemsBasic.Location = new System.Drawing.Point(20, 26);
            this.grpItemsBasic.Name = "grpItemsBasic";
            this.grpItemsBasic.Size = new System.Drawing.Size(160, 204);
            this.grpItemsBasic.TabIndex = 18;
            this.grpItemsBasic.TabStop = false;
            this.grpItemsBasic.Text = "Basic variables";
            // 
            // chkQFlux
            // 
            this.chkQFlux.AutoSize = true;
            this.chkQFlux.Location = new System.Drawing.Point(26, 171);
            this.chkQFlux.Name = "chkQFlux";
            this.chkQFlux.Size = new System.Drawing.Size(53, 17);
            this.chkQFlux.TabIndex = 19;
            this.chkQFlux.Text = "Q flux";
            this.chkQFlux.UseVisualStyleBackColor = true;
            this.chkQFlux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkPFlux
            // 
            this.chkPFlux.AutoSize = true;
            this.chkPFlux.Location = new System.Drawing.Point(26, 148);
            this.chkPFlux.Name = "chkPFlux";
            this.chkPFlux.Size = new System.Drawing.Size(52, 17);
            this.chkPFlux.TabIndex = 18;
            this.chkPFlux.Text = "P flux";
            this.chkPFlux.UseVisualStyleBackColor = true;
            this.chkPFlux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkV
            // 
            this.chkV.AutoSize = true;
            this.chkV.Location = new System.Drawing.Point(26, 125);
            this.chkV.Name = "chkV";
            this.chkV.Size = new System.Drawing.Size(72, 17);
            this.chkV.TabIndex = 17;
            this.chkV.Text = "V velocity";
            this.chkV.UseVisualStyleBackColor = true;
            this.chkV.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkU
            // 
            this.chkU.AutoSize = true;
            this.chkU.Location = new System.Drawing.Point(26, 102);
            this.chkU.Name = "chkU";
            this.chkU.Size = new System.Drawing.Size(73, 17);
            this.chkU.TabIndex = 16;
            this.chkU.Text = "U velocity";
            this.chkU.UseVisualStyleBackColor = true;
            this.chkU.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkTotal
            // 
            this.chkTotal.AutoSize = true;
            this.chkTotal.Location = new System.Drawing.Point(26, 79);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new System.Drawing.Size(109, 17);
            this.chkTotal.TabIndex = 15;
            this.chkTotal.Text = "Total water depth";
            this.chkTotal.UseVisualStyleBackColor = true;
            this.chkTotal.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkStill
            // 
            this.chkStill.AutoSize = true;
            this.chkStill.Location = new System.Drawing.Point(26, 56);
            this.chkStill.Name = "chkStill";
            this.chkStill.Size = new System.Drawing.Size(101, 17);
            this.chkStill.TabIndex = 14;
            this.chkStill.Text = "Still water depth";
            this.chkStill.UseVisualStyleBackColor = true;
            this.chkStill.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkSurface
            // 
            this.chkSurface.AutoSize = true;
            this.chkSurface.Location = new System.Drawing.Point(26, 33);
            this.chkSurface.Name = "chkSurface";
            this.chkSurface.Size = new System.Drawing.Size(109, 17);
            this.chkSurface.TabIndex = 13;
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
            this.grpItemsAdditional.Location = new System.Drawing.Point(203, 26);
            this.grpItemsAdditional.Name = "grpItemsAdditional";
            this.grpItemsAdditional.Size = new System.Drawing.Size(160, 204);
            this.grpItemsAdditional.TabIndex = 19;
            this.grpItemsAdditional.TabStop = false;
            this.grpItemsAdditional.Text = "Additional variables";
            // 
            // chkElement
            // 
            this.chkElement.AutoSize = true;
            this.chkElement.Location = new System.Drawing.Point(26, 125);
            this.chkElement.Name = "chkElement";
            this.chkElement.Size = new System.Drawing.Size(88, 17);
            this.chkElement.TabIndex = 24;
            this.chkElement.Text = "Element area";
            this.chkElement.UseVisualStyleBackColor = true;
            this.chkElement.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkCfl
            // 
            this.chkCfl.AutoSize = true;
            this.chkCfl.Location = new System.Drawing.Point(26, 102);
            this.chkCfl.Name = "chkCfl";
            this.chkCfl.Size = new System.Drawing.Size(83, 17);
            this.chkCfl.TabIndex = 23;
            this.chkCfl.Text = "CFL number";
            this.chkCfl.UseVisualStyleBackColor = true;
            this.chkCfl.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkEddy
            // 
            this.chkEddy.AutoSize = true;
            this.chkEddy.Location = new System.Drawing.Point(26, 79);
            this.chkEddy.Name = "chkEddy";
            this.chkEddy.Size = new System.Drawing.Size(93, 17);
            this.chkEddy.TabIndex = 22;
            this.chkEddy.Text = "Eddy viscosity";
            this.chkEddy.UseVisualStyleBackColor = true;
            this.chkEddy.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Location = new System.Drawing.Point(26, 56);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(103, 17);
            this.chkDirection.TabIndex = 21;
            this.chkDirection.Text = "Current direction";
            this.chkDirection.UseVisualStyleBackColor = true;
            this.chkDirection.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chkSpeed
            // 
            this.chkSpeed.AutoSize = true;
            this.chkSpeed.Location = new System.Drawing.Point(26, 33);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(92, 17);
            this.chkSpeed.TabIndex = 20;
            this.chkSpeed.Text = "Current speed";
            this.chkSpeed.UseVisualStyleBackColor = true;
            this.chkSpeed.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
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
            this.grpPeriod.Location = new System.Drawing.Point(12, 193);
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
            this.txtFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // Result2DFMMapsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DFMMapsEditor";
            this.Size = new System.Drawing.Size(818, 604);
            this.splitContainerTopBottom.Panel1.ResumeLayout(false);
            this.splitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).EndInit();
            this.splitContainerTopBottom.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItemsBasic.ResumeLayout(false);
            this.grpItemsBasic.PerformLayout();
            this.grpItemsAdditional.ResumeLayout(false);
            this.grpItemsAdditional.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
