namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    partial class GridDetail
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
            this.groupBoxGridDef = new System.Windows.Forms.GroupBox();
            this.btnGenerateGrid = new System.Windows.Forms.Button();
            this.groupBoxSetFromData = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.cmbBoxDataOption = new System.Windows.Forms.ComboBox();
            this.labelData = new System.Windows.Forms.Label();
            this.labelCellNumber = new System.Windows.Forms.Label();
            this.labelRotation = new System.Windows.Forms.Label();
            this.labelYCoord = new System.Windows.Forms.Label();
            this.labelXCoord = new System.Windows.Forms.Label();
            this.labelUpperRight = new System.Windows.Forms.Label();
            this.labelLowerLeft = new System.Windows.Forms.Label();
            this.labelCellSizeY = new System.Windows.Forms.Label();
            this.labelCellSizeX = new System.Windows.Forms.Label();
            this.groupBoxElevation = new System.Windows.Forms.GroupBox();
            this.radioBtnSpecifiedElevation = new System.Windows.Forms.RadioButton();
            this.radioBtnDEMPlusValue = new System.Windows.Forms.RadioButton();
            this.groupBoxBoundary = new System.Windows.Forms.GroupBox();
            this.labelBoundaryWidth = new System.Windows.Forms.Label();
            this.labelIndent = new System.Windows.Forms.Label();
            this.textBoxIndent = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxBoundaryWidth = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxAbsLandValue = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxRelativeLandValue = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxCoarseCellSize = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxCoarseFindRatio = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxTotalCells = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxRotation = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxUpperRightY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxUpperRightX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxLowerLeftY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxLowerLeftX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxCellSizeY = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxCellSizeX = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.groupBoxGridDef.SuspendLayout();
            this.groupBoxSetFromData.SuspendLayout();
            this.groupBoxElevation.SuspendLayout();
            this.groupBoxBoundary.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGridDef
            // 
            this.groupBoxGridDef.Controls.Add(this.textBoxCoarseCellSize);
            this.groupBoxGridDef.Controls.Add(this.textBoxCoarseFindRatio);
            this.groupBoxGridDef.Controls.Add(this.btnGenerateGrid);
            this.groupBoxGridDef.Controls.Add(this.textBoxTotalCells);
            this.groupBoxGridDef.Controls.Add(this.textBoxRotation);
            this.groupBoxGridDef.Controls.Add(this.textBoxUpperRightY);
            this.groupBoxGridDef.Controls.Add(this.textBoxUpperRightX);
            this.groupBoxGridDef.Controls.Add(this.textBoxLowerLeftY);
            this.groupBoxGridDef.Controls.Add(this.textBoxLowerLeftX);
            this.groupBoxGridDef.Controls.Add(this.textBoxCellSizeY);
            this.groupBoxGridDef.Controls.Add(this.textBoxCellSizeX);
            this.groupBoxGridDef.Controls.Add(this.groupBoxSetFromData);
            this.groupBoxGridDef.Controls.Add(this.labelCellNumber);
            this.groupBoxGridDef.Controls.Add(this.labelRotation);
            this.groupBoxGridDef.Controls.Add(this.labelYCoord);
            this.groupBoxGridDef.Controls.Add(this.labelXCoord);
            this.groupBoxGridDef.Controls.Add(this.labelUpperRight);
            this.groupBoxGridDef.Controls.Add(this.labelLowerLeft);
            this.groupBoxGridDef.Controls.Add(this.labelCellSizeY);
            this.groupBoxGridDef.Controls.Add(this.labelCellSizeX);
            this.groupBoxGridDef.Location = new System.Drawing.Point(10, 3);
            this.groupBoxGridDef.Name = "groupBoxGridDef";
            this.groupBoxGridDef.Size = new System.Drawing.Size(602, 276);
            this.groupBoxGridDef.TabIndex = 0;
            this.groupBoxGridDef.TabStop = false;
            this.groupBoxGridDef.Text = "Grid definition";
            // 
            // btnGenerateGrid
            // 
            this.btnGenerateGrid.Location = new System.Drawing.Point(406, 232);
            this.btnGenerateGrid.Name = "btnGenerateGrid";
            this.btnGenerateGrid.Size = new System.Drawing.Size(138, 23);
            this.btnGenerateGrid.TabIndex = 17;
            this.btnGenerateGrid.Text = "Generate grid";
            this.btnGenerateGrid.UseVisualStyleBackColor = true;
            this.btnGenerateGrid.Click += new System.EventHandler(this.btnGenerateGrid_Click);
            // 
            // groupBoxSetFromData
            // 
            this.groupBoxSetFromData.Controls.Add(this.btnApply);
            this.groupBoxSetFromData.Controls.Add(this.cmbBoxDataOption);
            this.groupBoxSetFromData.Controls.Add(this.labelData);
            this.groupBoxSetFromData.Location = new System.Drawing.Point(368, 116);
            this.groupBoxSetFromData.Name = "groupBoxSetFromData";
            this.groupBoxSetFromData.Size = new System.Drawing.Size(218, 103);
            this.groupBoxSetFromData.TabIndex = 8;
            this.groupBoxSetFromData.TabStop = false;
            this.groupBoxSetFromData.Text = "Set from data";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(80, 70);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(49, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbBoxDataOption
            // 
            this.cmbBoxDataOption.FormattingEnabled = true;
            this.cmbBoxDataOption.Location = new System.Drawing.Point(48, 39);
            this.cmbBoxDataOption.Name = "cmbBoxDataOption";
            this.cmbBoxDataOption.Size = new System.Drawing.Size(158, 21);
            this.cmbBoxDataOption.TabIndex = 1;
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(9, 43);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(33, 13);
            this.labelData.TabIndex = 0;
            this.labelData.Text = "Data:";
            // 
            // labelCellNumber
            // 
            this.labelCellNumber.AutoSize = true;
            this.labelCellNumber.Location = new System.Drawing.Point(11, 237);
            this.labelCellNumber.Name = "labelCellNumber";
            this.labelCellNumber.Size = new System.Drawing.Size(108, 13);
            this.labelCellNumber.TabIndex = 7;
            this.labelCellNumber.Text = "Total number of cells:";
            // 
            // labelRotation
            // 
            this.labelRotation.AutoSize = true;
            this.labelRotation.Location = new System.Drawing.Point(11, 193);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(50, 13);
            this.labelRotation.TabIndex = 6;
            this.labelRotation.Text = "Rotation:";
            // 
            // labelYCoord
            // 
            this.labelYCoord.AutoSize = true;
            this.labelYCoord.Location = new System.Drawing.Point(265, 95);
            this.labelYCoord.Name = "labelYCoord";
            this.labelYCoord.Size = new System.Drawing.Size(70, 13);
            this.labelYCoord.TabIndex = 5;
            this.labelYCoord.Text = "Y coordinate:";
            // 
            // labelXCoord
            // 
            this.labelXCoord.AutoSize = true;
            this.labelXCoord.Location = new System.Drawing.Point(146, 95);
            this.labelXCoord.Name = "labelXCoord";
            this.labelXCoord.Size = new System.Drawing.Size(70, 13);
            this.labelXCoord.TabIndex = 4;
            this.labelXCoord.Text = "X coordinate:";
            // 
            // labelUpperRight
            // 
            this.labelUpperRight.AutoSize = true;
            this.labelUpperRight.Location = new System.Drawing.Point(11, 160);
            this.labelUpperRight.Name = "labelUpperRight";
            this.labelUpperRight.Size = new System.Drawing.Size(95, 13);
            this.labelUpperRight.TabIndex = 3;
            this.labelUpperRight.Text = "Upper right corner:";
            // 
            // labelLowerLeft
            // 
            this.labelLowerLeft.AutoSize = true;
            this.labelLowerLeft.Location = new System.Drawing.Point(11, 126);
            this.labelLowerLeft.Name = "labelLowerLeft";
            this.labelLowerLeft.Size = new System.Drawing.Size(89, 13);
            this.labelLowerLeft.TabIndex = 2;
            this.labelLowerLeft.Text = "Lower left corner:";
            // 
            // labelCellSizeY
            // 
            this.labelCellSizeY.AutoSize = true;
            this.labelCellSizeY.Location = new System.Drawing.Point(275, 39);
            this.labelCellSizeY.Name = "labelCellSizeY";
            this.labelCellSizeY.Size = new System.Drawing.Size(108, 13);
            this.labelCellSizeY.TabIndex = 1;
            this.labelCellSizeY.Text = "Cell size along Y axis:";
            // 
            // labelCellSizeX
            // 
            this.labelCellSizeX.AutoSize = true;
            this.labelCellSizeX.Location = new System.Drawing.Point(11, 39);
            this.labelCellSizeX.Name = "labelCellSizeX";
            this.labelCellSizeX.Size = new System.Drawing.Size(108, 13);
            this.labelCellSizeX.TabIndex = 0;
            this.labelCellSizeX.Text = "Cell size along X axis:";
            // 
            // groupBoxElevation
            // 
            this.groupBoxElevation.Controls.Add(this.radioBtnSpecifiedElevation);
            this.groupBoxElevation.Controls.Add(this.radioBtnDEMPlusValue);
            this.groupBoxElevation.Controls.Add(this.textBoxAbsLandValue);
            this.groupBoxElevation.Controls.Add(this.textBoxRelativeLandValue);
            this.groupBoxElevation.Location = new System.Drawing.Point(10, 290);
            this.groupBoxElevation.Name = "groupBoxElevation";
            this.groupBoxElevation.Size = new System.Drawing.Size(298, 97);
            this.groupBoxElevation.TabIndex = 1;
            this.groupBoxElevation.TabStop = false;
            this.groupBoxElevation.Text = "Elevation threshold for inactive cells";
            // 
            // radioBtnSpecifiedElevation
            // 
            this.radioBtnSpecifiedElevation.AutoSize = true;
            this.radioBtnSpecifiedElevation.Location = new System.Drawing.Point(11, 59);
            this.radioBtnSpecifiedElevation.Name = "radioBtnSpecifiedElevation";
            this.radioBtnSpecifiedElevation.Size = new System.Drawing.Size(118, 17);
            this.radioBtnSpecifiedElevation.TabIndex = 13;
            this.radioBtnSpecifiedElevation.Text = "Specified elevation:";
            this.radioBtnSpecifiedElevation.UseVisualStyleBackColor = true;
            this.radioBtnSpecifiedElevation.Click += new System.EventHandler(this.radioBtnSpecifiedElevation_Click);
            // 
            // radioBtnDEMPlusValue
            // 
            this.radioBtnDEMPlusValue.AutoSize = true;
            this.radioBtnDEMPlusValue.Checked = true;
            this.radioBtnDEMPlusValue.Location = new System.Drawing.Point(11, 30);
            this.radioBtnDEMPlusValue.Name = "radioBtnDEMPlusValue";
            this.radioBtnDEMPlusValue.Size = new System.Drawing.Size(220, 17);
            this.radioBtnDEMPlusValue.TabIndex = 12;
            this.radioBtnDEMPlusValue.TabStop = true;
            this.radioBtnDEMPlusValue.Text = "Highest DEM elevation + specified value:";
            this.radioBtnDEMPlusValue.UseVisualStyleBackColor = true;
            this.radioBtnDEMPlusValue.CheckedChanged += new System.EventHandler(this.radioBtnDEMPlusValue_CheckedChanged);
            this.radioBtnDEMPlusValue.Click += new System.EventHandler(this.radioBtnDEMPlusValue_Click);
            // 
            // groupBoxBoundary
            // 
            this.groupBoxBoundary.Controls.Add(this.labelIndent);
            this.groupBoxBoundary.Controls.Add(this.labelBoundaryWidth);
            this.groupBoxBoundary.Controls.Add(this.textBoxIndent);
            this.groupBoxBoundary.Controls.Add(this.textBoxBoundaryWidth);
            this.groupBoxBoundary.Location = new System.Drawing.Point(314, 290);
            this.groupBoxBoundary.Name = "groupBoxBoundary";
            this.groupBoxBoundary.Size = new System.Drawing.Size(298, 97);
            this.groupBoxBoundary.TabIndex = 14;
            this.groupBoxBoundary.TabStop = false;
            this.groupBoxBoundary.Text = "Boundary conditions options";
            // 
            // labelBoundaryWidth
            // 
            this.labelBoundaryWidth.AutoSize = true;
            this.labelBoundaryWidth.Location = new System.Drawing.Point(10, 32);
            this.labelBoundaryWidth.Name = "labelBoundaryWidth";
            this.labelBoundaryWidth.Size = new System.Drawing.Size(177, 13);
            this.labelBoundaryWidth.TabIndex = 14;
            this.labelBoundaryWidth.Text = "Width of boundary (number of cells):";
            // 
            // labelIndent
            // 
            this.labelIndent.AutoSize = true;
            this.labelIndent.Location = new System.Drawing.Point(10, 61);
            this.labelIndent.Name = "labelIndent";
            this.labelIndent.Size = new System.Drawing.Size(216, 13);
            this.labelIndent.TabIndex = 15;
            this.labelIndent.Text = "Topography indentation below surroundings:";
            // 
            // textBoxIndent
            // 
            this.textBoxIndent.Location = new System.Drawing.Point(235, 57);
            this.textBoxIndent.Name = "textBoxIndent";
            this.textBoxIndent.Size = new System.Drawing.Size(50, 20);
            this.textBoxIndent.TabIndex = 11;
            this.textBoxIndent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIndent.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxIndent.Validated += new System.EventHandler(this.textBoxIndent_Validated);
            // 
            // textBoxBoundaryWidth
            // 
            this.textBoxBoundaryWidth.Location = new System.Drawing.Point(235, 28);
            this.textBoxBoundaryWidth.Name = "textBoxBoundaryWidth";
            this.textBoxBoundaryWidth.Size = new System.Drawing.Size(50, 20);
            this.textBoxBoundaryWidth.TabIndex = 10;
            this.textBoxBoundaryWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxBoundaryWidth.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveInteger;
            this.textBoxBoundaryWidth.Validated += new System.EventHandler(this.textBoxBoundaryWidth_Validated);
            // 
            // textBoxAbsLandValue
            // 
            this.textBoxAbsLandValue.Location = new System.Drawing.Point(237, 57);
            this.textBoxAbsLandValue.Name = "textBoxAbsLandValue";
            this.textBoxAbsLandValue.Size = new System.Drawing.Size(50, 20);
            this.textBoxAbsLandValue.TabIndex = 11;
            this.textBoxAbsLandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAbsLandValue.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxAbsLandValue.Validated += new System.EventHandler(this.textBoxAbsLandValue_Validated);
            // 
            // textBoxRelativeLandValue
            // 
            this.textBoxRelativeLandValue.Location = new System.Drawing.Point(237, 28);
            this.textBoxRelativeLandValue.Name = "textBoxRelativeLandValue";
            this.textBoxRelativeLandValue.Size = new System.Drawing.Size(50, 20);
            this.textBoxRelativeLandValue.TabIndex = 10;
            this.textBoxRelativeLandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRelativeLandValue.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxRelativeLandValue.Validated += new System.EventHandler(this.textBoxRelativeLandValue_Validated);
            // 
            // textBoxCoarseCellSize
            // 
            this.textBoxCoarseCellSize.Location = new System.Drawing.Point(131, 35);
            this.textBoxCoarseCellSize.Name = "textBoxCoarseCellSize";
            this.textBoxCoarseCellSize.Size = new System.Drawing.Size(100, 20);
            this.textBoxCoarseCellSize.TabIndex = 19;
            this.textBoxCoarseCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCoarseCellSize.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxCoarseCellSize.Visible = false;
            this.textBoxCoarseCellSize.Validated += new System.EventHandler(this.textBoxCoarseCellSize_Validated);
            // 
            // textBoxCoarseFindRatio
            // 
            this.textBoxCoarseFindRatio.Location = new System.Drawing.Point(415, 35);
            this.textBoxCoarseFindRatio.Name = "textBoxCoarseFindRatio";
            this.textBoxCoarseFindRatio.Size = new System.Drawing.Size(100, 20);
            this.textBoxCoarseFindRatio.TabIndex = 18;
            this.textBoxCoarseFindRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCoarseFindRatio.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveInteger;
            this.textBoxCoarseFindRatio.Visible = false;
            this.textBoxCoarseFindRatio.Validated += new System.EventHandler(this.textBoxCoarseFineRatio_Validated);
            // 
            // textBoxTotalCells
            // 
            this.textBoxTotalCells.Location = new System.Drawing.Point(132, 233);
            this.textBoxTotalCells.Name = "textBoxTotalCells";
            this.textBoxTotalCells.ReadOnly = true;
            this.textBoxTotalCells.Size = new System.Drawing.Size(219, 20);
            this.textBoxTotalCells.TabIndex = 16;
            this.textBoxTotalCells.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxTotalCells.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Integer;
            // 
            // textBoxRotation
            // 
            this.textBoxRotation.Location = new System.Drawing.Point(132, 189);
            this.textBoxRotation.Name = "textBoxRotation";
            this.textBoxRotation.Size = new System.Drawing.Size(100, 20);
            this.textBoxRotation.TabIndex = 15;
            this.textBoxRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRotation.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxRotation.Validated += new System.EventHandler(this.textBoxRotation_Validated);
            // 
            // textBoxUpperRightY
            // 
            this.textBoxUpperRightY.Location = new System.Drawing.Point(251, 156);
            this.textBoxUpperRightY.Name = "textBoxUpperRightY";
            this.textBoxUpperRightY.Size = new System.Drawing.Size(100, 20);
            this.textBoxUpperRightY.TabIndex = 14;
            this.textBoxUpperRightY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxUpperRightY.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxUpperRightY.Validated += new System.EventHandler(this.textBoxUpperRightY_Validated);
            // 
            // textBoxUpperRightX
            // 
            this.textBoxUpperRightX.Location = new System.Drawing.Point(132, 156);
            this.textBoxUpperRightX.Name = "textBoxUpperRightX";
            this.textBoxUpperRightX.Size = new System.Drawing.Size(100, 20);
            this.textBoxUpperRightX.TabIndex = 13;
            this.textBoxUpperRightX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxUpperRightX.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxUpperRightX.Validated += new System.EventHandler(this.textBoxUpperRightX_Validated);
            // 
            // textBoxLowerLeftY
            // 
            this.textBoxLowerLeftY.Location = new System.Drawing.Point(251, 122);
            this.textBoxLowerLeftY.Name = "textBoxLowerLeftY";
            this.textBoxLowerLeftY.Size = new System.Drawing.Size(100, 20);
            this.textBoxLowerLeftY.TabIndex = 12;
            this.textBoxLowerLeftY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLowerLeftY.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxLowerLeftY.Validated += new System.EventHandler(this.textBoxLowerLeftY_Validated);
            // 
            // textBoxLowerLeftX
            // 
            this.textBoxLowerLeftX.Location = new System.Drawing.Point(132, 122);
            this.textBoxLowerLeftX.Name = "textBoxLowerLeftX";
            this.textBoxLowerLeftX.Size = new System.Drawing.Size(100, 20);
            this.textBoxLowerLeftX.TabIndex = 11;
            this.textBoxLowerLeftX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLowerLeftX.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Double;
            this.textBoxLowerLeftX.Validated += new System.EventHandler(this.textBoxLowerLeftX_Validated);
            // 
            // textBoxCellSizeY
            // 
            this.textBoxCellSizeY.Location = new System.Drawing.Point(415, 35);
            this.textBoxCellSizeY.Name = "textBoxCellSizeY";
            this.textBoxCellSizeY.Size = new System.Drawing.Size(100, 20);
            this.textBoxCellSizeY.TabIndex = 10;
            this.textBoxCellSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCellSizeY.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxCellSizeY.Validated += new System.EventHandler(this.textBoxCellSizeY_Validated);
            // 
            // textBoxCellSizeX
            // 
            this.textBoxCellSizeX.Location = new System.Drawing.Point(131, 35);
            this.textBoxCellSizeX.Name = "textBoxCellSizeX";
            this.textBoxCellSizeX.Size = new System.Drawing.Size(100, 20);
            this.textBoxCellSizeX.TabIndex = 9;
            this.textBoxCellSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCellSizeX.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxCellSizeX.Validated += new System.EventHandler(this.textBoxCellSizeX_Validated);
            // 
            // GridDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBoundary);
            this.Controls.Add(this.groupBoxElevation);
            this.Controls.Add(this.groupBoxGridDef);
            this.Name = "GridDetail";
            this.Size = new System.Drawing.Size(622, 398);
            this.groupBoxGridDef.ResumeLayout(false);
            this.groupBoxGridDef.PerformLayout();
            this.groupBoxSetFromData.ResumeLayout(false);
            this.groupBoxSetFromData.PerformLayout();
            this.groupBoxElevation.ResumeLayout(false);
            this.groupBoxElevation.PerformLayout();
            this.groupBoxBoundary.ResumeLayout(false);
            this.groupBoxBoundary.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGridDef;
        private System.Windows.Forms.Label labelCellSizeY;
        private System.Windows.Forms.Label labelCellSizeX;
        private System.Windows.Forms.GroupBox groupBoxElevation;
        private System.Windows.Forms.RadioButton radioBtnSpecifiedElevation;
        private System.Windows.Forms.RadioButton radioBtnDEMPlusValue;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxAbsLandValue;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxRelativeLandValue;
        private System.Windows.Forms.Label labelCellNumber;
        private System.Windows.Forms.Label labelRotation;
        private System.Windows.Forms.Label labelYCoord;
        private System.Windows.Forms.Label labelXCoord;
        private System.Windows.Forms.Label labelUpperRight;
        private System.Windows.Forms.Label labelLowerLeft;
        private System.Windows.Forms.GroupBox groupBoxSetFromData;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ComboBox cmbBoxDataOption;
        private System.Windows.Forms.Label labelData;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxCellSizeX;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxCellSizeY;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxLowerLeftY;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxLowerLeftX;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxUpperRightY;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxUpperRightX;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxRotation;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxTotalCells;
        private System.Windows.Forms.Button btnGenerateGrid;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxCoarseCellSize;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxCoarseFindRatio;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxBoundaryWidth;
        private EditorTemplates.ComponentsBase.NumberTextBox textBoxIndent;
        private System.Windows.Forms.GroupBox groupBoxBoundary;
        private System.Windows.Forms.Label labelIndent;
        private System.Windows.Forms.Label labelBoundaryWidth;
    }
}
