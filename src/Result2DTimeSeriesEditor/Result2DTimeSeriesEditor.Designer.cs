namespace LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor
{
    partial class Result2DTimeSeriesEditor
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
            this.btnEdit = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).BeginInit();
            this.splitContainerTopBottom.Panel1.SuspendLayout();
            this.splitContainerTopBottom.Panel2.SuspendLayout();
            this.splitContainerTopBottom.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpItemsNonFm.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorGrid
            // 
            this.editorGrid.Size = new System.Drawing.Size(805, 273);
            // 
            // splitContainerTopBottom
            // 
            // 
            // splitContainerTopBottom.Panel1
            // 
            this.splitContainerTopBottom.Panel1.AutoScrollMinSize = new System.Drawing.Size(804, 409);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpLocation);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpItems);
            this.splitContainerTopBottom.Size = new System.Drawing.Size(805, 745);
            this.splitContainerTopBottom.SplitterDistance = 468;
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
            this.locationGrid.TabIndex = 1;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.btnEdit);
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
            this.grpItems.Controls.Add(this.grpItemsNonFm);
            this.grpItems.Location = new System.Drawing.Point(406, 10);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(383, 203);
            this.grpItems.TabIndex = 29;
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
            // Result2DTimeSeriesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DTimeSeriesEditor";
            this.Size = new System.Drawing.Size(805, 745);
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
            this.grpItemsNonFm.ResumeLayout(false);
            this.grpItemsNonFm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.Button btnEdit;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton btnFilename;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox txtFileName;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox txtID;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.GroupBox grpItems;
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
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorGrid locationGrid;
    }
}
