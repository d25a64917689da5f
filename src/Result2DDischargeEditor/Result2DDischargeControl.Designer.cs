namespace LANNOLOR.Flooding.GUI.Result2DDischargeEditor
{
    partial class Result2DDischargeControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Result2DDischargeControl));
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnFilename = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtID = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.txtFrequency = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPeriod = new System.Windows.Forms.ComboBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtToY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.txtToX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.txtFromY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.txtFromX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.FloodingTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.GuidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrowseColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PeriodColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.StartColumn = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.EndColumn = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.FrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDatetimeColumn1 = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.dataGridViewDatetimeColumn2 = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.AutoScrollMinSize = new System.Drawing.Size(320, 262);
            this.splitContainer.Panel1.Controls.Add(this.grpLocation);
            this.splitContainer.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainer.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainer.Panel2.Controls.Add(this.dgv);
            this.splitContainer.Panel2.Controls.Add(this.toolStrip);
            this.splitContainer.Panel2MinSize = 200;
            this.splitContainer.Size = new System.Drawing.Size(666, 500);
            this.splitContainer.SplitterDistance = 262;
            this.splitContainer.TabIndex = 27;
            this.splitContainer.TabStop = false;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.btnEdit);
            this.grpGeneral.Controls.Add(this.btnFilename);
            this.grpGeneral.Controls.Add(this.txtFileName);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Controls.Add(this.lblFilename);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Location = new System.Drawing.Point(12, 10);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(379, 84);
            this.grpGeneral.TabIndex = 2;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(328, 51);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(42, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Open";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnFilename
            // 
            this.btnFilename.Location = new System.Drawing.Point(287, 51);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(35, 23);
            this.btnFilename.TabIndex = 3;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(91, 53);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(91, 20);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(18, 56);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(55, 13);
            this.lblFilename.TabIndex = 1;
            this.lblFilename.Text = "File name:";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(18, 23);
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
            this.grpPeriod.Controls.Add(this.labelPeriod);
            this.grpPeriod.Location = new System.Drawing.Point(12, 100);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.Size = new System.Drawing.Size(379, 156);
            this.grpPeriod.TabIndex = 15;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // txtFrequency
            // 
            this.txtFrequency.Location = new System.Drawing.Point(91, 127);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 8;
            this.txtFrequency.Validating += new System.ComponentModel.CancelEventHandler(this.txtFrequency_Validating);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(18, 130);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 18;
            this.lblFrequency.Text = "Frequency:";
            // 
            // dateTimeEnd
            // 
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 95);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 7;
            this.dateTimeEnd.Leave += new System.EventHandler(this.dateTimeEnd_Leave);
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.Location = new System.Drawing.Point(91, 62);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 6;
            this.dateTimeStart.Leave += new System.EventHandler(this.dateTimeStart_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "End:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Start:";
            // 
            // cboPeriod
            // 
            this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriod.FormattingEnabled = true;
            this.cboPeriod.Location = new System.Drawing.Point(91, 28);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(190, 21);
            this.cboPeriod.TabIndex = 5;
            this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(18, 31);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(40, 13);
            this.labelPeriod.TabIndex = 0;
            this.labelPeriod.Text = "Period:";
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.txtToY);
            this.grpLocation.Controls.Add(this.txtToX);
            this.grpLocation.Controls.Add(this.txtFromY);
            this.grpLocation.Controls.Add(this.txtFromX);
            this.grpLocation.Controls.Add(this.lblTo);
            this.grpLocation.Controls.Add(this.lblFrom);
            this.grpLocation.Controls.Add(this.lblLocationY);
            this.grpLocation.Controls.Add(this.lblLocationX);
            this.grpLocation.Location = new System.Drawing.Point(397, 10);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(258, 246);
            this.grpLocation.TabIndex = 16;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // txtToY
            // 
            this.txtToY.Location = new System.Drawing.Point(159, 73);
            this.txtToY.Name = "txtToY";
            this.txtToY.Size = new System.Drawing.Size(80, 20);
            this.txtToY.TabIndex = 12;
            this.txtToY.Text = "0";
            this.txtToY.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtToX
            // 
            this.txtToX.Location = new System.Drawing.Point(63, 73);
            this.txtToX.Name = "txtToX";
            this.txtToX.Size = new System.Drawing.Size(80, 20);
            this.txtToX.TabIndex = 11;
            this.txtToX.Text = "0";
            this.txtToX.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtFromY
            // 
            this.txtFromY.Location = new System.Drawing.Point(159, 43);
            this.txtFromY.Name = "txtFromY";
            this.txtFromY.Size = new System.Drawing.Size(80, 20);
            this.txtFromY.TabIndex = 10;
            this.txtFromY.Text = "0";
            this.txtFromY.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtFromX
            // 
            this.txtFromX.Location = new System.Drawing.Point(63, 43);
            this.txtFromX.Name = "txtFromX";
            this.txtFromX.Size = new System.Drawing.Size(80, 20);
            this.txtFromX.TabIndex = 9;
            this.txtFromX.Text = "0";
            this.txtFromX.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTo.Location = new System.Drawing.Point(14, 76);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFrom.Location = new System.Drawing.Point(14, 46);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "From:";
            // 
            // lblLocationY
            // 
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocationY.Location = new System.Drawing.Point(159, 20);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(67, 13);
            this.lblLocationY.TabIndex = 2;
            this.lblLocationY.Text = "Y coordinate";
            // 
            // lblLocationX
            // 
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocationX.Location = new System.Drawing.Point(63, 20);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(67, 13);
            this.lblLocationX.TabIndex = 1;
            this.lblLocationX.Text = "X coordinate";
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete});
            this.toolStrip.Location = new System.Drawing.Point(12, 12);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(642, 27);
            this.toolStrip.TabIndex = 25;
            this.toolStrip.Text = "toolStrip3";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonAdd.Text = "+";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 24);
            this.toolStripButtonDelete.Text = "-";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GuidColumn,
            this.IDColumn,
            this.FileNameColumn,
            this.BrowseColumn,
            this.PeriodColumn,
            this.StartColumn,
            this.EndColumn,
            this.FrequencyColumn});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(12, 39);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(642, 183);
            this.dgv.TabIndex = 26;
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
            // IDColumn
            // 
            this.IDColumn.HeaderText = "Id";
            this.IDColumn.Name = "IDColumn";
            this.IDColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IDColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileNameColumn
            // 
            this.FileNameColumn.HeaderText = "File name";
            this.FileNameColumn.Name = "FileNameColumn";
            this.FileNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FileNameColumn.Width = 200;
            // 
            // BrowseColumn
            // 
            this.BrowseColumn.HeaderText = "...";
            this.BrowseColumn.Name = "BrowseColumn";
            this.BrowseColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BrowseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BrowseColumn.Width = 30;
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
            this.StartColumn.ReadOnly = true;
            this.StartColumn.Width = 150;
            // 
            // EndColumn
            // 
            this.EndColumn.HeaderText = "End";
            this.EndColumn.Name = "EndColumn";
            this.EndColumn.ReadOnly = true;
            this.EndColumn.Width = 150;
            // 
            // FrequencyColumn
            // 
            this.FrequencyColumn.HeaderText = "Frequency";
            this.FrequencyColumn.Name = "FrequencyColumn";
            this.FrequencyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FrequencyColumn.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Guid";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Id";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "File name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Frequency";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // Result2DDischargeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DDischargeControl";
            this.Size = new System.Drawing.Size(666, 500);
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
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Button btnFilename;
        private System.Windows.Forms.TextBox txtFileName;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtID;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.GroupBox grpPeriod;
        private System.Windows.Forms.DateTimePicker dateTimeEnd;
        private System.Windows.Forms.DateTimePicker dateTimeStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboPeriod;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.GroupBox grpLocation;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtToY;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtToX;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtFromY;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtFromX;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblLocationY;
        private System.Windows.Forms.Label lblLocationX;
        private EditorTemplates.ComponentsBase.FloodingTextBox txtFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn dataGridViewDatetimeColumn1;
        private GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn dataGridViewDatetimeColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileNameColumn;
        private System.Windows.Forms.DataGridViewButtonColumn BrowseColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn PeriodColumn;
        private GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn StartColumn;
        private GUI.EditorTemplates.ComponentsBase.DataGridViewDatetimeColumn EndColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FrequencyColumn;
    }
}
