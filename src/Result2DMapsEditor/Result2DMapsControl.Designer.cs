namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    partial class Result2DMapsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Result2DMapsControl));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.GuidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrowseColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ItemColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.TypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TreatmentColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExtendDefColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.X0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WidthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeriodColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.StartColumn = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.EndColumn = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.FrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelete = new System.Windows.Forms.ToolStripButton();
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
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.btnExtent = new System.Windows.Forms.Button();
            this.cboExtent = new System.Windows.Forms.ComboBox();
            this.lblExtent = new System.Windows.Forms.Label();
            this.txtFrequency = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cboTreatment = new System.Windows.Forms.ComboBox();
            this.lblTreatment = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.btnFilename = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtID = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDatetimeColumn1 = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.dataGridViewDatetimeColumn2 = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpItemsNonFm.SuspendLayout();
            this.grpItemsBasic.SuspendLayout();
            this.grpItemsAdditional.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainer.Panel1.Controls.Add(this.grpItems);
            this.splitContainer.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainer.Panel2.Controls.Add(this.dgv);
            this.splitContainer.Panel2.Controls.Add(this.toolStrip);
            this.splitContainer.Size = new System.Drawing.Size(920, 600);
            this.splitContainer.SplitterDistance = 392;
            this.splitContainer.TabIndex = 19;
            this.splitContainer.TabStop = false;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GuidColumn,
            this.IdColumn,
            this.FileNameColumn,
            this.BrowseColumn,
            this.ItemColumn,
            this.TypeColumn,
            this.TreatmentColumn,
            this.ExtendDefColumn,
            this.X0Column,
            this.Y0Column,
            this.WidthColumn,
            this.HeightColumn,
            this.PeriodColumn,
            this.StartColumn,
            this.EndColumn,
            this.FrequencyColumn});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(12, 39);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(896, 153);
            this.dgv.TabIndex = 11;
            this.dgv.TabStop = false;
            this.dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEndEdit);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // GuidColumn
            // 
            this.GuidColumn.HeaderText = "Guid";
            this.GuidColumn.Name = "GuidColumn";
            this.GuidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GuidColumn.Visible = false;
            // 
            // IdColumn
            // 
            this.IdColumn.HeaderText = "Id";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileNameColumn
            // 
            this.FileNameColumn.HeaderText = "File name";
            this.FileNameColumn.Name = "FileNameColumn";
            this.FileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FileNameColumn.Width = 200;
            // 
            // BrowseColumn
            // 
            this.BrowseColumn.HeaderText = "";
            this.BrowseColumn.Name = "BrowseColumn";
            this.BrowseColumn.ReadOnly = true;
            this.BrowseColumn.Text = "...";
            this.BrowseColumn.UseColumnTextForButtonValue = true;
            this.BrowseColumn.Width = 30;
            // 
            // ItemColumn
            // 
            this.ItemColumn.HeaderText = "Items";
            this.ItemColumn.Name = "ItemColumn";
            this.ItemColumn.Visible = false;
            this.ItemColumn.Width = 40;
            // 
            // TypeColumn
            // 
            this.TypeColumn.HeaderText = "Type";
            this.TypeColumn.Name = "TypeColumn";
            // 
            // TreatmentColumn
            // 
            this.TreatmentColumn.HeaderText = "Treatment of flood and dry";
            this.TreatmentColumn.Name = "TreatmentColumn";
            this.TreatmentColumn.Width = 120;
            // 
            // ExtendDefColumn
            // 
            this.ExtendDefColumn.HeaderText = "Extent def.";
            this.ExtendDefColumn.Name = "ExtendDefColumn";
            this.ExtendDefColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ExtendDefColumn.Width = 120;
            // 
            // X0Column
            // 
            this.X0Column.HeaderText = "X0";
            this.X0Column.Name = "X0Column";
            this.X0Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.X0Column.Visible = false;
            // 
            // Y0Column
            // 
            this.Y0Column.HeaderText = "Y0";
            this.Y0Column.Name = "Y0Column";
            this.Y0Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Y0Column.Visible = false;
            // 
            // WidthColumn
            // 
            this.WidthColumn.HeaderText = "X1";
            this.WidthColumn.Name = "WidthColumn";
            this.WidthColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WidthColumn.Visible = false;
            // 
            // HeightColumn
            // 
            this.HeightColumn.HeaderText = "Y1";
            this.HeightColumn.Name = "HeightColumn";
            this.HeightColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeightColumn.Visible = false;
            // 
            // PeriodColumn
            // 
            this.PeriodColumn.HeaderText = "Period";
            this.PeriodColumn.Name = "PeriodColumn";
            this.PeriodColumn.Width = 120;
            // 
            // StartColumn
            // 
            this.StartColumn.HeaderText = "Start";
            this.StartColumn.Name = "StartColumn";
            this.StartColumn.Width = 150;
            // 
            // EndColumn
            // 
            this.EndColumn.HeaderText = "End";
            this.EndColumn.Name = "EndColumn";
            this.EndColumn.Width = 150;
            // 
            // FrequencyColumn
            // 
            this.FrequencyColumn.HeaderText = "Frequency";
            this.FrequencyColumn.Name = "FrequencyColumn";
            this.FrequencyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FrequencyColumn.Width = 80;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAdd,
            this.toolStripBtnDelete});
            this.toolStrip.Location = new System.Drawing.Point(12, 12);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(3);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(896, 27);
            this.toolStrip.TabIndex = 12;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripBtnAdd
            // 
            this.toolStripBtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAdd.Image")));
            this.toolStripBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAdd.Name = "toolStripBtnAdd";
            this.toolStripBtnAdd.Size = new System.Drawing.Size(24, 24);
            this.toolStripBtnAdd.Text = "+";
            this.toolStripBtnAdd.Click += new System.EventHandler(this.toolStripBtnAdd_Click);
            // 
            // toolStripBtnDelete
            // 
            this.toolStripBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDelete.Image")));
            this.toolStripBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelete.Name = "toolStripBtnDelete";
            this.toolStripBtnDelete.Size = new System.Drawing.Size(23, 24);
            this.toolStripBtnDelete.Text = "-";
            this.toolStripBtnDelete.Click += new System.EventHandler(this.toolStripBtnDelete_Click);
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.grpItemsNonFm);
            this.grpItems.Controls.Add(this.grpItemsBasic);
            this.grpItems.Controls.Add(this.grpItemsAdditional);
            this.grpItems.Location = new System.Drawing.Point(413, 10);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 373);
            this.grpItems.TabIndex = 18;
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
            this.grpItemsNonFm.Location = new System.Drawing.Point(21, 158);
            this.grpItemsNonFm.Name = "grpItemsNonFm";
            this.grpItemsNonFm.Size = new System.Drawing.Size(343, 204);
            this.grpItemsNonFm.TabIndex = 37;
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
            // grpItemsBasic
            // 
            this.grpItemsBasic.Controls.Add(this.chkQFlux);
            this.grpItemsBasic.Controls.Add(this.chkPFlux);
            this.grpItemsBasic.Controls.Add(this.chkV);
            this.grpItemsBasic.Controls.Add(this.chkU);
            this.grpItemsBasic.Controls.Add(this.chkTotal);
            this.grpItemsBasic.Controls.Add(this.chkStill);
            this.grpItemsBasic.Controls.Add(this.chkSurface);
            this.grpItemsBasic.Location = new System.Drawing.Point(21, 33);
            this.grpItemsBasic.Name = "grpItemsBasic";
            this.grpItemsBasic.Size = new System.Drawing.Size(160, 204);
            this.grpItemsBasic.TabIndex = 17;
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
            this.grpItemsAdditional.Location = new System.Drawing.Point(204, 33);
            this.grpItemsAdditional.Name = "grpItemsAdditional";
            this.grpItemsAdditional.Size = new System.Drawing.Size(160, 204);
            this.grpItemsAdditional.TabIndex = 17;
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
            this.grpPeriod.Location = new System.Drawing.Point(12, 186);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(387, 197);
            this.grpPeriod.TabIndex = 17;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // btnExtent
            // 
            this.btnExtent.Location = new System.Drawing.Point(268, 29);
            this.btnExtent.Name = "btnExtent";
            this.btnExtent.Size = new System.Drawing.Size(102, 23);
            this.btnExtent.TabIndex = 8;
            this.btnExtent.Text = "Edit Coordinates";
            this.btnExtent.UseVisualStyleBackColor = true;
            this.btnExtent.Click += new System.EventHandler(this.btnExtent_Click);
            // 
            // cboExtent
            // 
            this.cboExtent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExtent.FormattingEnabled = true;
            this.cboExtent.Location = new System.Drawing.Point(97, 30);
            this.cboExtent.Name = "cboExtent";
            this.cboExtent.Size = new System.Drawing.Size(165, 21);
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
            this.txtFrequency.Location = new System.Drawing.Point(91, 164);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 12;
            this.txtFrequency.Validating += new System.ComponentModel.CancelEventHandler(this.txtFrequency_Validating);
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
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 131);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 11;
            this.dateTimeEnd.Leave += new System.EventHandler(this.dateTimeEnd_Leave);
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.Location = new System.Drawing.Point(91, 98);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 10;
            this.dateTimeStart.Leave += new System.EventHandler(this.dateTimeStart_Leave);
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
            this.grpGeneral.TabIndex = 16;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // cboTreatment
            // 
            this.cboTreatment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTreatment.FormattingEnabled = true;
            this.cboTreatment.Location = new System.Drawing.Point(158, 127);
            this.cboTreatment.Name = "cboTreatment";
            this.cboTreatment.Size = new System.Drawing.Size(123, 21);
            this.cboTreatment.TabIndex = 6;
            this.cboTreatment.SelectedIndexChanged += new System.EventHandler(this.cboTreatment_SelectedIndexChanged);
            // 
            // lblTreatment
            // 
            this.lblTreatment.AutoSize = true;
            this.lblTreatment.Location = new System.Drawing.Point(18, 130);
            this.lblTreatment.Name = "lblTreatment";
            this.lblTreatment.Size = new System.Drawing.Size(134, 13);
            this.lblTreatment.TabIndex = 17;
            this.lblTreatment.Text = "Treatment of flood and dry:";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(328, 60);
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
            this.cboType.Location = new System.Drawing.Point(91, 95);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(190, 21);
            this.cboType.TabIndex = 5;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(18, 98);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "Type:";
            // 
            // btnFilename
            // 
            this.btnFilename.Location = new System.Drawing.Point(287, 60);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(35, 23);
            this.btnFilename.TabIndex = 3;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(90, 62);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(91, 30);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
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
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "File name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "X0";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Y0";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "X1";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Y1";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewDatetimeColumn1
            // 
            this.dataGridViewDatetimeColumn1.HeaderText = "Start";
            this.dataGridViewDatetimeColumn1.Name = "dataGridViewDatetimeColumn1";
            // 
            // dataGridViewDatetimeColumn2
            // 
            this.dataGridViewDatetimeColumn2.HeaderText = "End";
            this.dataGridViewDatetimeColumn2.Name = "dataGridViewDatetimeColumn2";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Frequency";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // Result2DMapsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DMapsControl";
            this.Size = new System.Drawing.Size(920, 600);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItemsNonFm.ResumeLayout(false);
            this.grpItemsNonFm.PerformLayout();
            this.grpItemsBasic.ResumeLayout(false);
            this.grpItemsBasic.PerformLayout();
            this.grpItemsAdditional.ResumeLayout(false);
            this.grpItemsAdditional.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripBtnAdd;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.GroupBox grpPeriod;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.DateTimePicker dateTimeEnd;
        private System.Windows.Forms.DateTimePicker dateTimeStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.ComboBox cboTreatment;
        private System.Windows.Forms.Label lblTreatment;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Button btnFilename;
        private System.Windows.Forms.TextBox txtFileName;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.ComboBox cboExtent;
        private System.Windows.Forms.Label lblExtent;
        private System.Windows.Forms.Button btnExtent;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn dataGridViewDatetimeColumn1;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn dataGridViewDatetimeColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.GroupBox grpItemsAdditional;
        private System.Windows.Forms.CheckBox chkElement;
        private System.Windows.Forms.CheckBox chkCfl;
        private System.Windows.Forms.CheckBox chkEddy;
        private System.Windows.Forms.CheckBox chkDirection;
        private System.Windows.Forms.CheckBox chkSpeed;
        private System.Windows.Forms.GroupBox grpItemsBasic;
        private System.Windows.Forms.CheckBox chkQFlux;
        private System.Windows.Forms.CheckBox chkPFlux;
        private System.Windows.Forms.CheckBox chkV;
        private System.Windows.Forms.CheckBox chkU;
        private System.Windows.Forms.CheckBox chkTotal;
        private System.Windows.Forms.CheckBox chkStill;
        private System.Windows.Forms.CheckBox chkSurface;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn GuidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileNameColumn;
        private System.Windows.Forms.DataGridViewButtonColumn BrowseColumn;
        private System.Windows.Forms.DataGridViewButtonColumn ItemColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TreatmentColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExtendDefColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn X0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn WidthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeightColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn PeriodColumn;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn StartColumn;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn EndColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FrequencyColumn;
    }
}
