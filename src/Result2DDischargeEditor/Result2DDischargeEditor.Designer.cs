using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.GUI.Properties;

namespace LANNOLOR.Flooding.GUI.Result2DDischargeEditor
{
    partial class Result2DDischargeEditor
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
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtToY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtToX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtFromY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtFromX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.grpPeriod = new System.Windows.Forms.GroupBox();
            this.txtFrequency = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.dateTimeEnd = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.dateTimeStart = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorDateTime();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboPeriod = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorComboBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.btnEdit = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.btnFilename = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorButton();
            this.txtFileName = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.txtID = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorTextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).BeginInit();
            this.splitContainerTopBottom.Panel1.SuspendLayout();
            this.splitContainerTopBottom.Panel2.SuspendLayout();
            this.splitContainerTopBottom.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.grpPeriod.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // editorGrid
            // 
            this.editorGrid.Size = new System.Drawing.Size(686, 331);
            // 
            // splitContainerTopBottom
            // 
            this.splitContainerTopBottom.Panel1.AutoScrollMinSize = new System.Drawing.Size(680, 274);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpLocation);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpPeriod);
            this.splitContainerTopBottom.Panel1.Controls.Add(this.grpGeneral);
            this.splitContainerTopBottom.Size = new System.Drawing.Size(686, 579);
            this.splitContainerTopBottom.SplitterDistance = 244;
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
            this.grpLocation.Location = new System.Drawing.Point(401, 10);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(271, 246);
            this.grpLocation.TabIndex = 19;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // txtToY
            // 
            this.txtToY.BindPropertyField = "LocationList_Y1";
            this.txtToY.Location = new System.Drawing.Point(158, 73);
            this.txtToY.Name = "txtToY";
            this.txtToY.Size = new System.Drawing.Size(80, 20);
            this.txtToY.TabIndex = 12;
            this.txtToY.Text = "0";
            // 
            // txtToX
            // 
            this.txtToX.BindPropertyField = "LocationList_X1";
            this.txtToX.Location = new System.Drawing.Point(54, 73);
            this.txtToX.Name = "txtToX";
            this.txtToX.Size = new System.Drawing.Size(80, 20);
            this.txtToX.TabIndex = 11;
            this.txtToX.Text = "0";
            // 
            // txtFromY
            // 
            this.txtFromY.BindPropertyField = "LocationList_Y0";
            this.txtFromY.Location = new System.Drawing.Point(158, 43);
            this.txtFromY.Name = "txtFromY";
            this.txtFromY.Size = new System.Drawing.Size(80, 20);
            this.txtFromY.TabIndex = 10;
            this.txtFromY.Text = "0";
            // 
            // txtFromX
            // 
            this.txtFromX.BindPropertyField = "LocationList_X0";
            this.txtFromX.Location = new System.Drawing.Point(54, 43);
            this.txtFromX.Name = "txtFromX";
            this.txtFromX.Size = new System.Drawing.Size(80, 20);
            this.txtFromX.TabIndex = 9;
            this.txtFromX.Text = "0";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.ImeMode = ImeMode.NoControl;
            this.lblTo.Location = new System.Drawing.Point(14, 76);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.ImeMode = ImeMode.NoControl;
            this.lblFrom.Location = new System.Drawing.Point(14, 46);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "From:";
            // 
            // lblLocationY
            // 
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.ImeMode = ImeMode.NoControl;
            this.lblLocationY.Location = new System.Drawing.Point(158, 20);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(67, 13);
            this.lblLocationY.TabIndex = 2;
            this.lblLocationY.Text = "Y coordinate";
            // 
            // lblLocationX
            // 
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.ImeMode = ImeMode.NoControl;
            this.lblLocationX.Location = new System.Drawing.Point(54, 20);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(67, 13);
            this.lblLocationX.TabIndex = 1;
            this.lblLocationX.Text = "X coordinate";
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
            this.grpPeriod.TabIndex = 18;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Time period";
            // 
            // txtFrequency
            // 
            this.txtFrequency.BindPropertyField = "Frequency";
            this.txtFrequency.Location = new System.Drawing.Point(91, 127);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Size = new System.Drawing.Size(190, 20);
            this.txtFrequency.TabIndex = 8;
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
            this.dateTimeEnd.BindPropertyField = "EndTime";
            this.dateTimeEnd.CustomFormat = "M/d/yyyy H:mm:ss";
            this.dateTimeEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimeEnd.Location = new System.Drawing.Point(91, 95);
            this.dateTimeEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeEnd.Name = "dateTimeEnd";
            this.dateTimeEnd.Size = new System.Drawing.Size(189, 20);
            this.dateTimeEnd.TabIndex = 7;
            // 
            // dateTimeStart
            // 
            this.dateTimeStart.BindPropertyField = "StartTime";
            this.dateTimeStart.CustomFormat = "M/d/yyyy H:mm:ss";
            this.dateTimeStart.Format = DateTimePickerFormat.Custom;
            this.dateTimeStart.Location = new System.Drawing.Point(91, 62);
            this.dateTimeStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimeStart.Name = "dateTimeStart";
            this.dateTimeStart.Size = new System.Drawing.Size(189, 20);
            this.dateTimeStart.TabIndex = 6;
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
            this.cboPeriod.BindPropertyField = "Period";
            this.cboPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.grpGeneral.TabIndex = 17;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // btnEdit
            // 
            this.btnEdit.BindPropertyField = null;
            this.btnEdit.Location = new System.Drawing.Point(328, 51);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(42, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Table = null;
            this.btnEdit.Text = "Open";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnFilename
            // 
            this.btnFilename.BindPropertyField = null;
            this.btnFilename.Location = new System.Drawing.Point(287, 51);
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
            this.txtFileName.Location = new System.Drawing.Point(91, 53);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(190, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // txtID
            // 
            this.txtID.BindPropertyField = "Name";
            this.txtID.Location = new System.Drawing.Point(91, 20);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(190, 20);
            this.txtID.TabIndex = 1;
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
            // Result2DDischargeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Result2DDischargeEditor";
            this.Size = new System.Drawing.Size(686, 579);
            this.splitContainerTopBottom.Panel1.ResumeLayout(false);
            this.splitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).EndInit();
            this.splitContainerTopBottom.ResumeLayout(false);
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private GroupBox grpLocation;
        private EditorTextBox txtToY;
        private EditorTextBox txtToX;
        private EditorTextBox txtFromY;
        private EditorTextBox txtFromX;
        private Label lblTo;
        private Label lblFrom;
        private Label lblLocationY;
        private Label lblLocationX;
        private GroupBox grpPeriod;
        private EditorTextBox txtFrequency;
        private Label lblFrequency;
        private EditorDateTime dateTimeEnd;
        private EditorDateTime dateTimeStart;
        private Label label7;
        private Label label8;
        private EditorComboBox cboPeriod;
        private Label labelPeriod;
        private GroupBox grpGeneral;
        private EditorButton btnEdit;
        private EditorButton btnFilename;
        private EditorTextBox txtFileName;
        private EditorTextBox txtID;
        private Label lblFilename;
        private Label lblID;

    }
}
