using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;

namespace LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor
{
    partial class Result2DTimeSeriesControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Result2DTimeSeriesControl));
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cboTreatment = new System.Windows.Forms.ComboBox();
            this.lblTreatment = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnFilename = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtID = new FloodingTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.txtFrequency = new FloodingTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.toolStripLocation = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLocationAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLocationDelete = new System.Windows.Forms.ToolStripButton();
            this.dgvLocation = new System.Windows.Forms.DataGridView();
            this.LocGuidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocYColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.TSGuidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TSIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TSFileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TSBrowseColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.TSTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TSTreatmentColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TsPeriodColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TSStartColumn = new DataGridViewDatetimeColumn();
            this.TSEndColumn = new DataGridViewDatetimeColumn();
            this.TSFrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripTS = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDatetimeColumn1 = new DataGridViewDatetimeColumn();
            this.dataGridViewDatetimeColumn2 = new DataGridViewDatetimeColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.toolStripLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStripTS.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpItemsNonFm.SuspendLayout();
            this.grpItemsBasic.SuspendLayout();
            this.grpItemsAdditional.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainer.Panel1.Controls.Add(this.grpLocation);
            this.splitContainer.Panel1.Controls.Add(this.grpItems);
            this.splitContainer.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainer.Panel2.Controls.Add(this.dgv);
            this.splitContainer.Panel2.Controls.Add(this.toolStripTS);
            this.splitContainer.Size = new System.Drawing.Size(806, 600);
            this.splitContainer.SplitterDistance = 410;
            this.splitContainer.TabIndex = 26;
            this.splitContainer.TabStop = false;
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
            this.grpGeneral.TabIndex = 1;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // cboTreatment
            // 
            this.cboTreatment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatment.FormattingEnabled = true;
            this.cboTreatment.Location = new System.Drawing.Point(158, 131);
            this.cboTreatment.Name = "cboTreatment";
            this.cboTreatment.Size = new System.Drawing.Size(123, 21);
            this.cboTreatment.TabIndex = 6;
            this.cboTreatment.SelectedIndexChanged += new System.EventHandler(this.cboTreatment_SelectedIndexChanged);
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
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(91, 99);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(190, 21);
            this.cboType.TabIndex = 5;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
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
            this.btnFilename.Location = new System.Drawing.Point(287, 64);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(35, 23);
            this.btnFilename.TabIndex = 3;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(90, 66);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(91, 34);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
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
            this.grpPeriod.TabIndex = 14;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(91, 134);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 10;
            this.txtFrequency.Validating += new System.ComponentModel.CancelEventHandler(this.txtFrequency_Validating);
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
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 101);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 9;
            this.dateTimeEnd.Leave += new System.EventHandler(this.dateTimeEnd_Leave);
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.Location = new System.Drawing.Point(91, 68);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 8;
            this.dateTimeStart.Leave += new System.EventHandler(this.dateTimeStart_Leave);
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
            this.grpLocation.Controls.Add(this.toolStripLocation);
            this.grpLocation.Controls.Add(this.dgvLocation);
            this.grpLocation.Location = new System.Drawing.Point(406, 225);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(383, 171);
            this.grpLocation.TabIndex = 16;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // toolStripLocation
            // 
            this.toolStripLocation.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLocation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLocationAdd,
            this.toolStripButtonLocationDelete});
            this.toolStripLocation.Location = new System.Drawing.Point(17, 17);
            this.toolStripLocation.Name = "toolStripLocation";
            this.toolStripLocation.Size = new System.Drawing.Size(49, 25);
            this.toolStripLocation.TabIndex = 23;
            this.toolStripLocation.Text = "toolStrip2";
            // 
            // toolStripButtonLocationAdd
            // 
            this.toolStripButtonLocationAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLocationAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLocationAdd.Image")));
            this.toolStripButtonLocationAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLocationAdd.Name = "toolStripButtonLocationAdd";
            this.toolStripButtonLocationAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLocationAdd.Text = "+";
            this.toolStripButtonLocationAdd.Click += new System.EventHandler(this.toolStripButtonLocationAdd_Click);
            // 
            // toolStripButtonLocationDelete
            // 
            this.toolStripButtonLocationDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLocationDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLocationDelete.Image")));
            this.toolStripButtonLocationDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLocationDelete.Name = "toolStripButtonLocationDelete";
            this.toolStripButtonLocationDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLocationDelete.Text = "-";
            this.toolStripButtonLocationDelete.Click += new System.EventHandler(this.toolStripButtonLocationDelete_Click);
            // 
            // dgvLocation
            // 
            this.dgvLocation.AllowUserToAddRows = false;
            this.dgvLocation.AllowUserToDeleteRows = false;
            this.dgvLocation.AllowUserToResizeRows = false;
            this.dgvLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLocation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocGuidColumn,
            this.LocNameColumn,
            this.LocXColumn,
            this.LocYColumn});
            this.dgvLocation.Location = new System.Drawing.Point(17, 47);
            this.dgvLocation.Name = "dgvLocation";
            this.dgvLocation.Size = new System.Drawing.Size(349, 118);
            this.dgvLocation.TabIndex = 11;
            this.dgvLocation.TabStop = false;
            this.dgvLocation.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvLocation_CellBeginEdit);
            this.dgvLocation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocation_CellEndEdit);
            this.dgvLocation.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvLocation_CellPainting);
            this.dgvLocation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocation_CellValueChanged);
            this.dgvLocation.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dgvLocation_ControlRemoved);
            // 
            // LocGuidColumn
            // 
            this.LocGuidColumn.HeaderText = "Guid";
            this.LocGuidColumn.Name = "LocGuidColumn";
            this.LocGuidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LocGuidColumn.Visible = false;
            // 
            // LocNameColumn
            // 
            this.LocNameColumn.HeaderText = "Name";
            this.LocNameColumn.Name = "LocNameColumn";
            this.LocNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LocNameColumn.Visible = false;
            // 
            // LocXColumn
            // 
            this.LocXColumn.HeaderText = "X";
            this.LocXColumn.Name = "LocXColumn";
            this.LocXColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LocYColumn
            // 
            this.LocYColumn.HeaderText = "Y";
            this.LocYColumn.Name = "LocYColumn";
            this.LocYColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TSGuidColumn,
            this.TSIDColumn,
            this.TSFileNameColumn,
            this.TSBrowseColumn,
            this.TSTypeColumn,
            this.TSTreatmentColumn,
            this.TsPeriodColumn,
            this.TSStartColumn,
            this.TSEndColumn,
            this.TSFrequencyColumn});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(12, 37);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(782, 137);
            this.dgv.TabIndex = 18;
            this.dgv.TabStop = false;
            this.dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEndEdit);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // TSGuidColumn
            // 
            this.TSGuidColumn.HeaderText = "Guid";
            this.TSGuidColumn.Name = "TSGuidColumn";
            this.TSGuidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TSGuidColumn.Visible = false;
            // 
            // TSIDColumn
            // 
            this.TSIDColumn.HeaderText = "Id";
            this.TSIDColumn.Name = "TSIdColumn";
            this.TSIDColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TSIDColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TSFileNameColumn
            // 
            this.TSFileNameColumn.HeaderText = "File name";
            this.TSFileNameColumn.Name = "TSFileNameColumn";
            this.TSFileNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TSFileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TSFileNameColumn.Width = 200;
            // 
            // TSBrowseColumn
            // 
            this.TSBrowseColumn.HeaderText = "...";
            this.TSBrowseColumn.Name = "TSBrowseColumn";
            this.TSBrowseColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TSBrowseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TSBrowseColumn.Width = 30;
            // 
            // TSTypeColumn
            // 
            this.TSTypeColumn.HeaderText = "Type";
            this.TSTypeColumn.Name = "TSTypeColumn";
            this.TSTypeColumn.Width = 120;
            // 
            // TSTreatmentColumn
            // 
            this.TSTreatmentColumn.HeaderText = "Treatment of flood and dry";
            this.TSTreatmentColumn.Name = "TSTreatmentColumn";
            this.TSTreatmentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TSTreatmentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TSTreatmentColumn.Width = 120;
            // 
            // TsPeriodColumn
            // 
            this.TsPeriodColumn.HeaderText = "Period";
            this.TsPeriodColumn.Name = "TSPeriodColumn";
            this.TsPeriodColumn.Width = 120;
            // 
            // TSStartColumn
            // 
            this.TSStartColumn.HeaderText = "Start";
            this.TSStartColumn.Name = "TSStartColumn";
            this.TSStartColumn.ReadOnly = true;
            this.TSStartColumn.Width = 150;
            // 
            // TSEndColumn
            // 
            this.TSEndColumn.HeaderText = "End";
            this.TSEndColumn.Name = "TSEndColumn";
            this.TSEndColumn.ReadOnly = true;
            this.TSEndColumn.Width = 150;
            // 
            // TSFrequencyColumn
            // 
            this.TSFrequencyColumn.HeaderText = "Frequency";
            this.TSFrequencyColumn.Name = "TSFrequencyColumn";
            this.TSFrequencyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TSFrequencyColumn.Width = 80;
            // 
            // toolStripTS
            // 
            this.toolStripTS.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete});
            this.toolStripTS.Location = new System.Drawing.Point(12, 12);
            this.toolStripTS.Name = "toolStripTS";
            this.toolStripTS.Size = new System.Drawing.Size(782, 25);
            this.toolStripTS.TabIndex = 24;
            this.toolStripTS.Text = "toolStrip3";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.Text = "+";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDelete.Text = "-";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "No decimals";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "X";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Y";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Id";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "File name";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 200;
            // 
            // dataGridViewDatetimeColumn1
            // 
            this.dataGridViewDatetimeColumn1.HeaderText = "Start";
            this.dataGridViewDatetimeColumn1.Name = "dataGridViewDatetimeColumn1";
            this.dataGridViewDatetimeColumn1.ReadOnly = true;
            this.dataGridViewDatetimeColumn1.Width = 150;
            // 
            // dataGridViewDatetimeColumn2
            // 
            this.dataGridViewDatetimeColumn2.HeaderText = "End";
            this.dataGridViewDatetimeColumn2.Name = "dataGridViewDatetimeColumn2";
            this.dataGridViewDatetimeColumn2.ReadOnly = true;
            this.dataGridViewDatetimeColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Frequency";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.grpItemsNonFm);
            this.grpItems.Controls.Add(this.grpItemsBasic);
            this.grpItems.Controls.Add(this.grpItemsAdditional);
            this.grpItems.Location = new System.Drawing.Point(406, 10);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 203);
            this.grpItems.TabIndex = 25;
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
            this.grpItemsNonFm.Location = new System.Drawing.Point(15, 16);
            this.grpItemsNonFm.Name = "grpItemsNonFm";
            this.grpItemsNonFm.Size = new System.Drawing.Size(343, 181);
            this.grpItemsNonFm.TabIndex = 19;
            this.grpItemsNonFm.TabStop = false;
            this.grpItemsNonFm.Text = "Basic variables";
            // 
            // chk_froude
            // 
            this.chk_froude.AutoSize = true;
            this.chk_froude.Location = new System.Drawing.Point(183, 134);
            this.chk_froude.Name = "chk_froude";
            this.chk_froude.Size = new System.Drawing.Size(97, 17);
            this.chk_froude.TabIndex = 23;
            this.chk_froude.Text = "Froude number";
            this.chk_froude.UseVisualStyleBackColor = true;
            this.chk_froude.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_speed
            // 
            this.chk_speed.AutoSize = true;
            this.chk_speed.Location = new System.Drawing.Point(183, 88);
            this.chk_speed.Name = "chk_speed";
            this.chk_speed.Size = new System.Drawing.Size(92, 17);
            this.chk_speed.TabIndex = 21;
            this.chk_speed.Text = "Current speed";
            this.chk_speed.UseVisualStyleBackColor = true;
            this.chk_speed.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_size
            // 
            this.chk_shear_size.AutoSize = true;
            this.chk_shear_size.Location = new System.Drawing.Point(183, 65);
            this.chk_shear_size.Name = "chk_shear_size";
            this.chk_shear_size.Size = new System.Drawing.Size(105, 17);
            this.chk_shear_size.TabIndex = 20;
            this.chk_shear_size.Text = "Shear stress size";
            this.chk_shear_size.UseVisualStyleBackColor = true;
            this.chk_shear_size.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_y
            // 
            this.chk_shear_y.AutoSize = true;
            this.chk_shear_y.Location = new System.Drawing.Point(183, 42);
            this.chk_shear_y.Name = "chk_shear_y";
            this.chk_shear_y.Size = new System.Drawing.Size(135, 17);
            this.chk_shear_y.TabIndex = 19;
            this.chk_shear_y.Text = "Shear stress y-direction";
            this.chk_shear_y.UseVisualStyleBackColor = true;
            this.chk_shear_y.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_direction
            // 
            this.chk_direction.AutoSize = true;
            this.chk_direction.Location = new System.Drawing.Point(183, 111);
            this.chk_direction.Name = "chk_direction";
            this.chk_direction.Size = new System.Drawing.Size(105, 17);
            this.chk_direction.TabIndex = 22;
            this.chk_direction.Text = "Current Direction";
            this.chk_direction.UseVisualStyleBackColor = true;
            this.chk_direction.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_shear_x
            // 
            this.chk_shear_x.AutoSize = true;
            this.chk_shear_x.Location = new System.Drawing.Point(183, 19);
            this.chk_shear_x.Name = "chk_shear_x";
            this.chk_shear_x.Size = new System.Drawing.Size(135, 17);
            this.chk_shear_x.TabIndex = 18;
            this.chk_shear_x.Text = "Shear stress x-direction";
            this.chk_shear_x.UseVisualStyleBackColor = true;
            this.chk_shear_x.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_qflux
            // 
            this.chk_qflux.AutoSize = true;
            this.chk_qflux.Location = new System.Drawing.Point(26, 157);
            this.chk_qflux.Name = "chk_qflux";
            this.chk_qflux.Size = new System.Drawing.Size(53, 17);
            this.chk_qflux.TabIndex = 17;
            this.chk_qflux.Text = "Q flux";
            this.chk_qflux.UseVisualStyleBackColor = true;
            this.chk_qflux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_pflux
            // 
            this.chk_pflux.AutoSize = true;
            this.chk_pflux.Location = new System.Drawing.Point(26, 134);
            this.chk_pflux.Name = "chk_pflux";
            this.chk_pflux.Size = new System.Drawing.Size(52, 17);
            this.chk_pflux.TabIndex = 16;
            this.chk_pflux.Text = "P flux";
            this.chk_pflux.UseVisualStyleBackColor = true;
            this.chk_pflux.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_v
            // 
            this.chk_v.AutoSize = true;
            this.chk_v.Location = new System.Drawing.Point(26, 111);
            this.chk_v.Name = "chk_v";
            this.chk_v.Size = new System.Drawing.Size(72, 17);
            this.chk_v.TabIndex = 15;
            this.chk_v.Text = "V velocity";
            this.chk_v.UseVisualStyleBackColor = true;
            this.chk_v.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_u
            // 
            this.chk_u.AutoSize = true;
            this.chk_u.Location = new System.Drawing.Point(26, 88);
            this.chk_u.Name = "chk_u";
            this.chk_u.Size = new System.Drawing.Size(73, 17);
            this.chk_u.TabIndex = 14;
            this.chk_u.Text = "U velocity";
            this.chk_u.UseVisualStyleBackColor = true;
            this.chk_u.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_total
            // 
            this.chk_total.AutoSize = true;
            this.chk_total.Location = new System.Drawing.Point(26, 65);
            this.chk_total.Name = "chk_total";
            this.chk_total.Size = new System.Drawing.Size(109, 17);
            this.chk_total.TabIndex = 13;
            this.chk_total.Text = "Total water depth";
            this.chk_total.UseVisualStyleBackColor = true;
            this.chk_total.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_still
            // 
            this.chk_still.AutoSize = true;
            this.chk_still.Location = new System.Drawing.Point(26, 42);
            this.chk_still.Name = "chk_still";
            this.chk_still.Size = new System.Drawing.Size(101, 17);
            this.chk_still.TabIndex = 12;
            this.chk_still.Text = "Still water depth";
            this.chk_still.UseVisualStyleBackColor = true;
            this.chk_still.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
            // 
            // chk_water_level
            // 
            this.chk_water_level.AutoSize = true;
            this.chk_water_level.Location = new System.Drawing.Point(26, 19);
            this.chk_water_level.Name = "chk_water_level";
            this.chk_water_level.Size = new System.Drawing.Size(80, 17);
            this.chk_water_level.TabIndex = 11;
            this.chk_water_level.Text = "Water level";
            this.chk_water_level.UseVisualStyleBackColor = true;
            this.chk_water_level.CheckedChanged += new System.EventHandler(this.chkItems_CheckedChanged);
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
            // Result2DTimeSeriesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DTimeSeriesControl";
            this.Size = new System.Drawing.Size(806, 600);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.toolStripLocation.ResumeLayout(false);
            this.toolStripLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripTS.ResumeLayout(false);
            this.toolStripTS.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItemsNonFm.ResumeLayout(false);
            this.grpItemsNonFm.PerformLayout();
            this.grpItemsBasic.ResumeLayout(false);
            this.grpItemsBasic.PerformLayout();
            this.grpItemsAdditional.ResumeLayout(false);
            this.grpItemsAdditional.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Button btnFilename;
        private System.Windows.Forms.TextBox txtFileName;
        private FloodingTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.GroupBox grpPeriod;
        private System.Windows.Forms.DateTimePicker dateTimeEnd;
        private System.Windows.Forms.DateTimePicker dateTimeStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.DataGridView dgvLocation;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStrip toolStripLocation;
        private System.Windows.Forms.ToolStripButton toolStripButtonLocationAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonLocationDelete;
        private System.Windows.Forms.ToolStrip toolStripTS;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.Button btnEdit;
        private FloodingTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox cboTreatment;
        private System.Windows.Forms.Label lblTreatment;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewDatetimeColumn dataGridViewDatetimeColumn1;
        private DataGridViewDatetimeColumn dataGridViewDatetimeColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn TSGuidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TSIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TSFileNameColumn;
        private System.Windows.Forms.DataGridViewButtonColumn TSBrowseColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TSTypeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TSTreatmentColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TsPeriodColumn;
        private DataGridViewDatetimeColumn TSStartColumn;
        private DataGridViewDatetimeColumn TSEndColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TSFrequencyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocGuidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocXColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocYColumn;
    }
}
