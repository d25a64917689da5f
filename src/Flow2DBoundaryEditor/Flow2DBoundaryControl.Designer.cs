using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates;
using DevExpress.XtraEditors;
using LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;

namespace LANNOLOR.Flooding.GUI.Flow2DBoundaryEditor
{
    public partial class Flow2DBoundaryControl : FloodingContainerControl
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Flow2DBoundaryControl));
            this.grpBoundary = new System.Windows.Forms.GroupBox();
            this.lblBoundaryType = new System.Windows.Forms.Label();
            this.txtID = new FloodingTextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.cboBoundaryType = new System.Windows.Forms.ComboBox();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtToY = new FloodingTextBox();
            this.txtToX = new FloodingTextBox();
            this.txtFromY = new FloodingTextBox();
            this.txtFromX = new FloodingTextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.grpHDBoundary = new System.Windows.Forms.GroupBox();
            this.lblHDSourceFormat = new System.Windows.Forms.Label();
            this.pDirectionValue = new FloodingTextBox();
            this.pVelocityValue = new FloodingTextBox();
            this.pDischargeValue = new FloodingTextBox();
            this.ptxtItemDirection = new System.Windows.Forms.TextBox();
            this.plblItemDirection = new System.Windows.Forms.Label();
            this.pbtnDirection = new System.Windows.Forms.Button();
            this.dgvQH = new System.Windows.Forms.DataGridView();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboWaterLevelOrder = new System.Windows.Forms.ComboBox();
            this.lblWaterLevelOrder = new System.Windows.Forms.Label();
            this.pcboConnectedSource = new System.Windows.Forms.ComboBox();
            this.plblConnectedSource = new System.Windows.Forms.Label();
            this.ptxtDirection = new System.Windows.Forms.TextBox();
            this.plblDirection = new System.Windows.Forms.Label();
            this.ptxtItemVelocity = new System.Windows.Forms.TextBox();
            this.plblItemVelocity = new System.Windows.Forms.Label();
            this.pbtnVelocity = new System.Windows.Forms.Button();
            this.ptxtVelocity = new System.Windows.Forms.TextBox();
            this.plblVelocity = new System.Windows.Forms.Label();
            this.ptxtItemDischarge = new System.Windows.Forms.TextBox();
            this.plblItemDischarge = new System.Windows.Forms.Label();
            this.pbtnDischarge = new System.Windows.Forms.Button();
            this.ptxtDischarge = new System.Windows.Forms.TextBox();
            this.pcboHDSource = new System.Windows.Forms.ComboBox();
            this.plblDischarge = new System.Windows.Forms.Label();
            this.QHlblRef = new System.Windows.Forms.Label();
            this.QHtxtRef = new FloodingTextBox();
            this.navQH = new DevExpress.XtraEditors.DataNavigator();
            this.txtConstantValue = new FloodingTextBox();
            this.lblConstantValue = new System.Windows.Forms.Label();
            this.grpSoftStart = new System.Windows.Forms.GroupBox();
            this.txtRefValue = new FloodingTextBox();
            this.txtTimeInterval = new FloodingTextBox();
            this.lblRefValue = new System.Windows.Forms.Label();
            this.lblTimeInterval = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblInterpolationType = new System.Windows.Forms.Label();
            this.cboInterpolationType = new System.Windows.Forms.ComboBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.btnItem = new System.Windows.Forms.Button();
            this.btnFilename = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cboHdBoundaryType = new System.Windows.Forms.ComboBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBndType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colHDType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colConstant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripBoundary = new System.Windows.Forms.ToolStrip();
            this.winformsMap = new ThinkGeo.MapSuite.DesktopEdition.WinformsMap();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.grpBoundary.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.grpHDBoundary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQH)).BeginInit();
            this.grpSoftStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStripBoundary.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.grpHDBoundary);
            this.splitContainer.Panel1.Controls.Add(this.grpBoundary);
            this.splitContainer.Panel1.Controls.Add(this.grpLocation);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.dgv);
            this.splitContainer.Panel2.Controls.Add(this.toolStripBoundary);
            this.splitContainer.Size = new System.Drawing.Size(1450, 640);
            this.splitContainer.SplitterDistance = 320;
            this.splitContainer.TabIndex = 35;
            this.splitContainer.TabStop = false;
            // 
            // grpBoundary
            // 
            this.grpBoundary.Controls.Add(this.lblBoundaryType);
            this.grpBoundary.Controls.Add(this.txtID);
            this.grpBoundary.Controls.Add(this.lblID);
            this.grpBoundary.Controls.Add(this.cboBoundaryType);
            this.grpBoundary.Location = new System.Drawing.Point(12, 10);
            this.grpBoundary.Name = "grpBoundary";
            this.grpBoundary.Size = new System.Drawing.Size(334, 156);
            this.grpBoundary.TabIndex = 14;
            this.grpBoundary.TabStop = false;
            this.grpBoundary.Text = "Boundary";
            // 
            // lblBoundaryType
            // 
            this.lblBoundaryType.AutoSize = true;
            this.lblBoundaryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBoundaryType.Location = new System.Drawing.Point(11, 72);
            this.lblBoundaryType.Name = "lblBoundaryType";
            this.lblBoundaryType.Size = new System.Drawing.Size(34, 13);
            this.lblBoundaryType.TabIndex = 1;
            this.lblBoundaryType.Text = "Type:";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(80, 30);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(160, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Validating += new System.ComponentModel.CancelEventHandler(this.txtID_Validating);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblID.Location = new System.Drawing.Point(14, 33);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(19, 13);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Id:";
            // 
            // cboBoundaryType
            // 
            this.cboBoundaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoundaryType.FormattingEnabled = true;
            this.cboBoundaryType.Location = new System.Drawing.Point(80, 69);
            this.cboBoundaryType.Name = "cboBoundaryType";
            this.cboBoundaryType.Size = new System.Drawing.Size(160, 21);
            this.cboBoundaryType.TabIndex = 2;
            this.cboBoundaryType.SelectedIndexChanged += new System.EventHandler(this.cboBoundaryType_SelectedIndexChanged);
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
            this.grpLocation.Location = new System.Drawing.Point(368, 10);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(258, 156);
            this.grpLocation.TabIndex = 15;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // txtToY
            // 
            this.txtToY.Location = new System.Drawing.Point(159, 69);
            this.txtToY.Name = "txtToY";
            this.txtToY.Size = new System.Drawing.Size(80, 20);
            this.txtToY.TabIndex = 29;
            this.txtToY.Text = "0";
            this.txtToY.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtToX
            // 
            this.txtToX.Location = new System.Drawing.Point(63, 69);
            this.txtToX.Name = "txtToX";
            this.txtToX.Size = new System.Drawing.Size(80, 20);
            this.txtToX.TabIndex = 28;
            this.txtToX.Text = "0";
            this.txtToX.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtFromY
            // 
            this.txtFromY.Location = new System.Drawing.Point(159, 43);
            this.txtFromY.Name = "txtFromY";
            this.txtFromY.Size = new System.Drawing.Size(80, 20);
            this.txtFromY.TabIndex = 27;
            this.txtFromY.Text = "0";
            this.txtFromY.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // txtFromX
            // 
            this.txtFromX.Location = new System.Drawing.Point(63, 43);
            this.txtFromX.Name = "txtFromX";
            this.txtFromX.Size = new System.Drawing.Size(80, 20);
            this.txtFromX.TabIndex = 26;
            this.txtFromX.Text = "0";
            this.txtFromX.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTo.Location = new System.Drawing.Point(14, 72);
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
            // grpHDBoundary
            // 
            this.grpHDBoundary.Controls.Add(this.lblHDSourceFormat);
            this.grpHDBoundary.Controls.Add(this.pDirectionValue);
            this.grpHDBoundary.Controls.Add(this.pVelocityValue);
            this.grpHDBoundary.Controls.Add(this.pDischargeValue);
            this.grpHDBoundary.Controls.Add(this.ptxtItemDirection);
            this.grpHDBoundary.Controls.Add(this.plblItemDirection);
            this.grpHDBoundary.Controls.Add(this.pbtnDirection);
            this.grpHDBoundary.Controls.Add(this.dgvQH);
            this.grpHDBoundary.Controls.Add(this.cboWaterLevelOrder);
            this.grpHDBoundary.Controls.Add(this.lblWaterLevelOrder);
            this.grpHDBoundary.Controls.Add(this.pcboConnectedSource);
            this.grpHDBoundary.Controls.Add(this.plblConnectedSource);
            this.grpHDBoundary.Controls.Add(this.ptxtDirection);
            this.grpHDBoundary.Controls.Add(this.plblDirection);
            this.grpHDBoundary.Controls.Add(this.ptxtItemVelocity);
            this.grpHDBoundary.Controls.Add(this.plblItemVelocity);
            this.grpHDBoundary.Controls.Add(this.pbtnVelocity);
            this.grpHDBoundary.Controls.Add(this.ptxtVelocity);
            this.grpHDBoundary.Controls.Add(this.plblVelocity);
            this.grpHDBoundary.Controls.Add(this.ptxtItemDischarge);
            this.grpHDBoundary.Controls.Add(this.plblItemDischarge);
            this.grpHDBoundary.Controls.Add(this.pbtnDischarge);
            this.grpHDBoundary.Controls.Add(this.ptxtDischarge);
            this.grpHDBoundary.Controls.Add(this.pcboHDSource);
            this.grpHDBoundary.Controls.Add(this.plblDischarge);
            this.grpHDBoundary.Controls.Add(this.QHlblRef);
            this.grpHDBoundary.Controls.Add(this.QHtxtRef);
            this.grpHDBoundary.Controls.Add(this.navQH);
            this.grpHDBoundary.Controls.Add(this.txtConstantValue);
            this.grpHDBoundary.Controls.Add(this.lblConstantValue);
            this.grpHDBoundary.Controls.Add(this.grpSoftStart);
            this.grpHDBoundary.Controls.Add(this.lblInterpolationType);
            this.grpHDBoundary.Controls.Add(this.cboInterpolationType);
            this.grpHDBoundary.Controls.Add(this.txtItem);
            this.grpHDBoundary.Controls.Add(this.lblItem);
            this.grpHDBoundary.Controls.Add(this.btnItem);
            this.grpHDBoundary.Controls.Add(this.btnFilename);
            this.grpHDBoundary.Controls.Add(this.txtFilename);
            this.grpHDBoundary.Controls.Add(this.lblFilename);
            this.grpHDBoundary.Controls.Add(this.lblType);
            this.grpHDBoundary.Controls.Add(this.cboHdBoundaryType);
            this.grpHDBoundary.Location = new System.Drawing.Point(12, 173);
            this.grpHDBoundary.Name = "grpHDBoundary";
            this.grpHDBoundary.Size = new System.Drawing.Size(1414, 132);
            this.grpHDBoundary.TabIndex = 16;
            this.grpHDBoundary.TabStop = false;
            this.grpHDBoundary.Text = "HD settings";
            // 
            // lblHDSourceFormat
            // 
            this.lblHDSourceFormat.AutoSize = true;
            this.lblHDSourceFormat.Location = new System.Drawing.Point(849, 107);
            this.lblHDSourceFormat.Name = "lblHDSourceFormat";
            this.lblHDSourceFormat.Size = new System.Drawing.Size(57, 13);
            this.lblHDSourceFormat.TabIndex = 56;
            this.lblHDSourceFormat.Text = "Input type:";
            // 
            // pDirectionValue
            // 
            this.pDirectionValue.Location = new System.Drawing.Point(849, 77);
            this.pDirectionValue.Name = "pDirectionValue";
            this.pDirectionValue.Size = new System.Drawing.Size(80, 20);
            this.pDirectionValue.TabIndex = 16;
            // 
            // pVelocityValue
            // 
            this.pVelocityValue.Location = new System.Drawing.Point(849, 50);
            this.pVelocityValue.Name = "pVelocityValue";
            this.pVelocityValue.Size = new System.Drawing.Size(80, 20);
            this.pVelocityValue.TabIndex = 15;
            // 
            // pDischargeValue
            // 
            this.pDischargeValue.Location = new System.Drawing.Point(849, 24);
            this.pDischargeValue.Name = "pDischargeValue";
            this.pDischargeValue.Size = new System.Drawing.Size(80, 20);
            this.pDischargeValue.TabIndex = 14;
            // 
            // ptxtItemDirection
            // 
            this.ptxtItemDirection.Location = new System.Drawing.Point(1344, 76);
            this.ptxtItemDirection.Name = "ptxtItemDirection";
            this.ptxtItemDirection.ReadOnly = true;
            this.ptxtItemDirection.Size = new System.Drawing.Size(60, 20);
            this.ptxtItemDirection.TabIndex = 52;
            // 
            // plblItemDirection
            // 
            this.plblItemDirection.AutoSize = true;
            this.plblItemDirection.Location = new System.Drawing.Point(1306, 79);
            this.plblItemDirection.Name = "plblItemDirection";
            this.plblItemDirection.Size = new System.Drawing.Size(52, 13);
            this.plblItemDirection.TabIndex = 51;
            this.plblItemDirection.Text = "Direction:";
            // 
            // pbtnDirection
            // 
            this.pbtnDirection.Location = new System.Drawing.Point(1265, 75);
            this.pbtnDirection.Name = "pbtnDirection";
            this.pbtnDirection.Size = new System.Drawing.Size(35, 23);
            this.pbtnDirection.TabIndex = 23;
            this.pbtnDirection.Text = "...";
            this.pbtnDirection.UseVisualStyleBackColor = true;
            // 
            // dgvQH
            // 
            this.dgvQH.AllowUserToAddRows = false;
            this.dgvQH.AllowUserToDeleteRows = false;
            this.dgvQH.AllowUserToResizeRows = false;
            this.dgvQH.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvQH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdColumn,
            this.HColumn,
            this.QColumn});
            this.dgvQH.Location = new System.Drawing.Point(703, 27);
            this.dgvQH.MultiSelect = false;
            this.dgvQH.Name = "dgvQH";
            this.dgvQH.Size = new System.Drawing.Size(125, 82);
            this.dgvQH.TabIndex = 46;
            this.dgvQH.TabStop = false;
            this.dgvQH.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvQH_CellBeginEdit);
            this.dgvQH.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvQH_CellEndEdit);
            this.dgvQH.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvQH_CellPainting);
            this.dgvQH.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dgvQH_ControlRemoved);
            // 
            // IdColumn
            // 
            this.IdColumn.HeaderText = "Id";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IdColumn.Visible = false;
            // 
            // HColumn
            // 
            this.HColumn.HeaderText = "h";
            this.HColumn.Name = "HColumn";
            this.HColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QColumn
            // 
            this.QColumn.HeaderText = "Q";
            this.QColumn.Name = "QColumn";
            this.QColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cboWaterLevelOrder
            // 
            this.cboWaterLevelOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWaterLevelOrder.FormattingEnabled = true;
            this.cboWaterLevelOrder.Location = new System.Drawing.Point(1221, 98);
            this.cboWaterLevelOrder.Name = "cboWaterLevelOrder";
            this.cboWaterLevelOrder.Size = new System.Drawing.Size(104, 21);
            this.cboWaterLevelOrder.TabIndex = 25;
            this.cboWaterLevelOrder.SelectedIndexChanged += new System.EventHandler(this.cboWaterLevelOrder_SelectedIndexChanged);
            // 
            // lblWaterLevelOrder
            // 
            this.lblWaterLevelOrder.AutoSize = true;
            this.lblWaterLevelOrder.Location = new System.Drawing.Point(1179, 101);
            this.lblWaterLevelOrder.Name = "lblWaterLevelOrder";
            this.lblWaterLevelOrder.Size = new System.Drawing.Size(36, 13);
            this.lblWaterLevelOrder.TabIndex = 43;
            this.lblWaterLevelOrder.Text = "Order:";
            // 
            // pcboConnectedSource
            // 
            this.pcboConnectedSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pcboConnectedSource.FormattingEnabled = true;
            this.pcboConnectedSource.Location = new System.Drawing.Point(1052, 102);
            this.pcboConnectedSource.Name = "pcboConnectedSource";
            this.pcboConnectedSource.Size = new System.Drawing.Size(139, 21);
            this.pcboConnectedSource.TabIndex = 24;
            // 
            // plblConnectedSource
            // 
            this.plblConnectedSource.AutoSize = true;
            this.plblConnectedSource.Location = new System.Drawing.Point(947, 107);
            this.plblConnectedSource.Name = "plblConnectedSource";
            this.plblConnectedSource.Size = new System.Drawing.Size(97, 13);
            this.plblConnectedSource.TabIndex = 41;
            this.plblConnectedSource.Text = "Connected source:";
            // 
            // ptxtDirection
            // 
            this.ptxtDirection.Location = new System.Drawing.Point(1119, 77);
            this.ptxtDirection.Name = "ptxtDirection";
            this.ptxtDirection.ReadOnly = true;
            this.ptxtDirection.Size = new System.Drawing.Size(140, 20);
            this.ptxtDirection.TabIndex = 22;
            // 
            // plblDirection
            // 
            this.plblDirection.AutoSize = true;
            this.plblDirection.Location = new System.Drawing.Point(947, 80);
            this.plblDirection.Name = "plblDirection";
            this.plblDirection.Size = new System.Drawing.Size(52, 13);
            this.plblDirection.TabIndex = 35;
            this.plblDirection.Text = "Direction:";
            // 
            // ptxtItemVelocity
            // 
            this.ptxtItemVelocity.Location = new System.Drawing.Point(1344, 50);
            this.ptxtItemVelocity.Name = "ptxtItemVelocity";
            this.ptxtItemVelocity.ReadOnly = true;
            this.ptxtItemVelocity.Size = new System.Drawing.Size(60, 20);
            this.ptxtItemVelocity.TabIndex = 34;
            // 
            // plblItemVelocity
            // 
            this.plblItemVelocity.AutoSize = true;
            this.plblItemVelocity.Location = new System.Drawing.Point(1306, 53);
            this.plblItemVelocity.Name = "plblItemVelocity";
            this.plblItemVelocity.Size = new System.Drawing.Size(47, 13);
            this.plblItemVelocity.TabIndex = 33;
            this.plblItemVelocity.Text = "Velocity:";
            // 
            // pbtnVelocity
            // 
            this.pbtnVelocity.Location = new System.Drawing.Point(1265, 49);
            this.pbtnVelocity.Name = "pbtnVelocity";
            this.pbtnVelocity.Size = new System.Drawing.Size(35, 23);
            this.pbtnVelocity.TabIndex = 21;
            this.pbtnVelocity.Text = "...";
            this.pbtnVelocity.UseVisualStyleBackColor = true;
            // 
            // ptxtVelocity
            // 
            this.ptxtVelocity.Location = new System.Drawing.Point(1119, 50);
            this.ptxtVelocity.Name = "ptxtVelocity";
            this.ptxtVelocity.ReadOnly = true;
            this.ptxtVelocity.Size = new System.Drawing.Size(140, 20);
            this.ptxtVelocity.TabIndex = 20;
            // 
            // plblVelocity
            // 
            this.plblVelocity.AutoSize = true;
            this.plblVelocity.Location = new System.Drawing.Point(947, 53);
            this.plblVelocity.Name = "plblVelocity";
            this.plblVelocity.Size = new System.Drawing.Size(47, 13);
            this.plblVelocity.TabIndex = 29;
            this.plblVelocity.Text = "Velocity:";
            // 
            // ptxtItemDischarge
            // 
            this.ptxtItemDischarge.Location = new System.Drawing.Point(1344, 24);
            this.ptxtItemDischarge.Name = "ptxtItemDischarge";
            this.ptxtItemDischarge.ReadOnly = true;
            this.ptxtItemDischarge.Size = new System.Drawing.Size(60, 20);
            this.ptxtItemDischarge.TabIndex = 28;
            // 
            // plblItemDischarge
            // 
            this.plblItemDischarge.AutoSize = true;
            this.plblItemDischarge.Location = new System.Drawing.Point(1306, 27);
            this.plblItemDischarge.Name = "plblItemDischarge";
            this.plblItemDischarge.Size = new System.Drawing.Size(58, 13);
            this.plblItemDischarge.TabIndex = 27;
            this.plblItemDischarge.Text = "Discharge:";
            // 
            // pbtnDischarge
            // 
            this.pbtnDischarge.Location = new System.Drawing.Point(1265, 23);
            this.pbtnDischarge.Name = "pbtnDischarge";
            this.pbtnDischarge.Size = new System.Drawing.Size(35, 23);
            this.pbtnDischarge.TabIndex = 19;
            this.pbtnDischarge.Text = "...";
            this.pbtnDischarge.UseVisualStyleBackColor = true;
            // 
            // ptxtDischarge
            // 
            this.ptxtDischarge.Location = new System.Drawing.Point(1119, 24);
            this.ptxtDischarge.Name = "ptxtDischarge";
            this.ptxtDischarge.ReadOnly = true;
            this.ptxtDischarge.Size = new System.Drawing.Size(140, 20);
            this.ptxtDischarge.TabIndex = 18;
            // 
            // pcboHDSource
            // 
            this.pcboHDSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pcboHDSource.FormattingEnabled = true;
            this.pcboHDSource.Location = new System.Drawing.Point(1012, 23);
            this.pcboHDSource.Name = "pcboHDSource";
            this.pcboHDSource.Size = new System.Drawing.Size(104, 21);
            this.pcboHDSource.TabIndex = 17;
            this.pcboHDSource.SelectedIndexChanged += new System.EventHandler(this.pcboHDSource_SelectedIndexChanged);
            // 
            // plblDischarge
            // 
            this.plblDischarge.AutoSize = true;
            this.plblDischarge.Location = new System.Drawing.Point(947, 27);
            this.plblDischarge.Name = "plblDischarge";
            this.plblDischarge.Size = new System.Drawing.Size(58, 13);
            this.plblDischarge.TabIndex = 23;
            this.plblDischarge.Text = "Discharge:";
            // 
            // QHlblRef
            // 
            this.QHlblRef.AutoSize = true;
            this.QHlblRef.Location = new System.Drawing.Point(249, 45);
            this.QHlblRef.Name = "QHlblRef";
            this.QHlblRef.Size = new System.Drawing.Size(85, 13);
            this.QHlblRef.TabIndex = 22;
            this.QHlblRef.Text = "Reference level:";
            // 
            // QHtxtRef
            // 
            this.QHtxtRef.Location = new System.Drawing.Point(340, 42);
            this.QHtxtRef.Name = "QHtxtRef";
            this.QHtxtRef.Size = new System.Drawing.Size(80, 20);
            this.QHtxtRef.TabIndex = 11;
            this.QHtxtRef.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeInterval_Validating);
            // 
            // navQH
            // 
            // 
            // 
            // 
            this.navQH.Buttons.Append.Visible = false;
            this.navQH.Buttons.CancelEdit.Visible = false;
            this.navQH.Buttons.EndEdit.Visible = false;
            this.navQH.Buttons.First.Visible = false;
            this.navQH.Buttons.Last.Visible = false;
            this.navQH.Buttons.Next.Visible = false;
            this.navQH.Buttons.NextPage.Visible = false;
            this.navQH.Buttons.Prev.Visible = false;
            this.navQH.Buttons.PrevPage.Visible = false;
            this.navQH.Buttons.Remove.Visible = false;
            this.navQH.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6, true, true, "", "1"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7, true, true, "", "2"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 15, true, true, "", 3),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 16, true, true, "", 4)});
            this.navQH.DataMember = null;
            this.navQH.Location = new System.Drawing.Point(249, 16);
            this.navQH.Name = "navQH";
            this.navQH.Size = new System.Drawing.Size(104, 24);
            this.navQH.TabIndex = 19;
            this.navQH.Text = "dataNavigator1";
            this.navQH.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.navQH_ButtonClick);
            // 
            // txtConstantValue
            // 
            this.txtConstantValue.Location = new System.Drawing.Point(336, 98);
            this.txtConstantValue.Name = "txtConstantValue";
            this.txtConstantValue.Size = new System.Drawing.Size(122, 20);
            this.txtConstantValue.TabIndex = 10;
            this.txtConstantValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromTo_Validating);
            // 
            // lblConstantValue
            // 
            this.lblConstantValue.AutoSize = true;
            this.lblConstantValue.Location = new System.Drawing.Point(277, 101);
            this.lblConstantValue.Name = "lblConstantValue";
            this.lblConstantValue.Size = new System.Drawing.Size(37, 13);
            this.lblConstantValue.TabIndex = 17;
            this.lblConstantValue.Text = "Value:";
            // 
            // grpSoftStart
            // 
            this.grpSoftStart.Controls.Add(this.txtRefValue);
            this.grpSoftStart.Controls.Add(this.txtTimeInterval);
            this.grpSoftStart.Controls.Add(this.lblRefValue);
            this.grpSoftStart.Controls.Add(this.lblTimeInterval);
            this.grpSoftStart.Controls.Add(this.label10);
            this.grpSoftStart.Location = new System.Drawing.Point(493, 20);
            this.grpSoftStart.Name = "grpSoftStart";
            this.grpSoftStart.Size = new System.Drawing.Size(200, 100);
            this.grpSoftStart.TabIndex = 16;
            this.grpSoftStart.TabStop = false;
            this.grpSoftStart.Text = "Soft start";
            // 
            // txtRefValue
            // 
            this.txtRefValue.Location = new System.Drawing.Point(101, 64);
            this.txtRefValue.Name = "txtRefValue";
            this.txtRefValue.Size = new System.Drawing.Size(80, 20);
            this.txtRefValue.TabIndex = 13;
            this.txtRefValue.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeInterval_Validating);
            // 
            // txtTimeInterval
            // 
            this.txtTimeInterval.Location = new System.Drawing.Point(101, 29);
            this.txtTimeInterval.Name = "txtTimeInterval";
            this.txtTimeInterval.Size = new System.Drawing.Size(80, 20);
            this.txtTimeInterval.TabIndex = 12;
            this.txtTimeInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeInterval_Validating);
            // 
            // lblRefValue
            // 
            this.lblRefValue.AutoSize = true;
            this.lblRefValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRefValue.Location = new System.Drawing.Point(9, 68);
            this.lblRefValue.Name = "lblRefValue";
            this.lblRefValue.Size = new System.Drawing.Size(89, 13);
            this.lblRefValue.TabIndex = 4;
            this.lblRefValue.Text = "Reference value:";
            // 
            // lblTimeInterval
            // 
            this.lblTimeInterval.AutoSize = true;
            this.lblTimeInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeInterval.Location = new System.Drawing.Point(9, 31);
            this.lblTimeInterval.Name = "lblTimeInterval";
            this.lblTimeInterval.Size = new System.Drawing.Size(70, 13);
            this.lblTimeInterval.TabIndex = 3;
            this.lblTimeInterval.Text = "Time interval:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(221, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Location type:";
            // 
            // lblInterpolationType
            // 
            this.lblInterpolationType.AutoSize = true;
            this.lblInterpolationType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInterpolationType.Location = new System.Drawing.Point(14, 100);
            this.lblInterpolationType.Name = "lblInterpolationType";
            this.lblInterpolationType.Size = new System.Drawing.Size(91, 13);
            this.lblInterpolationType.TabIndex = 13;
            this.lblInterpolationType.Text = "Interpolation type:";
            // 
            // cboInterpolationType
            // 
            this.cboInterpolationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInterpolationType.FormattingEnabled = true;
            this.cboInterpolationType.Location = new System.Drawing.Point(115, 97);
            this.cboInterpolationType.Name = "cboInterpolationType";
            this.cboInterpolationType.Size = new System.Drawing.Size(129, 21);
            this.cboInterpolationType.TabIndex = 9;
            this.cboInterpolationType.SelectedIndexChanged += new System.EventHandler(this.cboInterpolationType_SelectedIndexChanged);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(391, 62);
            this.txtItem.Name = "txtItem";
            this.txtItem.ReadOnly = true;
            this.txtItem.Size = new System.Drawing.Size(90, 20);
            this.txtItem.TabIndex = 8;
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(359, 65);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(30, 13);
            this.lblItem.TabIndex = 7;
            this.lblItem.Text = "Item:";
            // 
            // btnItem
            // 
            this.btnItem.Location = new System.Drawing.Point(313, 60);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(40, 23);
            this.btnItem.TabIndex = 6;
            this.btnItem.Text = "Edit";
            this.btnItem.UseVisualStyleBackColor = true;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnFilename
            // 
            this.btnFilename.Location = new System.Drawing.Point(274, 60);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(35, 23);
            this.btnFilename.TabIndex = 5;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point(80, 62);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ReadOnly = true;
            this.txtFilename.Size = new System.Drawing.Size(190, 20);
            this.txtFilename.TabIndex = 4;
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(14, 65);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(55, 13);
            this.lblFilename.TabIndex = 7;
            this.lblFilename.Text = "File name:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblType.Location = new System.Drawing.Point(14, 30);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "Type:";
            // 
            // cboHdBoundaryType
            // 
            this.cboHdBoundaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHdBoundaryType.FormattingEnabled = true;
            this.cboHdBoundaryType.Location = new System.Drawing.Point(80, 27);
            this.cboHdBoundaryType.Name = "cboHdBoundaryType";
            this.cboHdBoundaryType.Size = new System.Drawing.Size(140, 21);
            this.cboHdBoundaryType.TabIndex = 3;
            this.cboHdBoundaryType.SelectedIndexChanged += new System.EventHandler(this.cboHdBoundaryType_SelectedIndexChanged);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGuid,
            this.colID,
            this.colBndType,
            this.colHDType,
            this.colConstant,
            this.colFileName});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(12, 39);
            this.dgv.MaximumSize = new System.Drawing.Size(760, 0);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(760, 265);
            this.dgv.TabIndex = 25;
            this.dgv.TabStop = false;
            this.dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_CellBeginEdit);
            this.dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEndEdit);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.CurrentCellChanged += new System.EventHandler(this.dgv_CurrentCellChanged);
            this.dgv.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // colGuid
            // 
            this.colGuid.HeaderText = "Guid";
            this.colGuid.Name = "colGuid";
            this.colGuid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGuid.Visible = false;
            // 
            // colID
            // 
            this.colID.HeaderText = "Id";
            this.colID.Name = "colID";
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Width = 125;
            // 
            // colBndType
            // 
            this.colBndType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBndType.HeaderText = "Type";
            this.colBndType.Name = "colBndType";
            this.colBndType.Width = 125;
            // 
            // colHDType
            // 
            this.colHDType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colHDType.HeaderText = "HD Type";
            this.colHDType.Name = "colHDType";
            this.colHDType.Width = 140;
            // 
            // colConstant
            // 
            this.colConstant.HeaderText = "Constant value";
            this.colConstant.Name = "colConstant";
            this.colConstant.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConstant.Width = 90;
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "File name";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFileName.Width = 200;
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
            // toolStripBoundary
            // 
            this.toolStripBoundary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBoundary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete});
            this.toolStripBoundary.Location = new System.Drawing.Point(12, 12);
            this.toolStripBoundary.MaximumSize = new System.Drawing.Size(760, 0);
            this.toolStripBoundary.Name = "toolStripBoundary";
            this.toolStripBoundary.Size = new System.Drawing.Size(760, 27);
            this.toolStripBoundary.TabIndex = 26;
            this.toolStripBoundary.Text = "toolStrip3";
            // 
            // winformsMap
            // 
            this.winformsMap.BackColor = System.Drawing.Color.White;
            this.winformsMap.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            this.winformsMap.CurrentScale = 590591794.6516037D;
            this.winformsMap.DrawingQuality = ThinkGeo.MapSuite.Core.DrawingQuality.Default;
            this.winformsMap.Location = new System.Drawing.Point(382, 113);
            this.winformsMap.MapFocusMode = ThinkGeo.MapSuite.DesktopEdition.MapFocusMode.Default;
            this.winformsMap.MapResizeMode = ThinkGeo.MapSuite.Core.MapResizeMode.PreserveScale;
            this.winformsMap.MapUnit = ThinkGeo.MapSuite.Core.GeographyUnit.DecimalDegree;
            this.winformsMap.MaximumScale = 80000000000000D;
            this.winformsMap.MinimumScale = 200D;
            this.winformsMap.Name = "winformsMap";
            this.winformsMap.Size = new System.Drawing.Size(207, 54);
            this.winformsMap.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            this.winformsMap.TabIndex = 34;
            this.winformsMap.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.winformsMap.ThreadingMode = ThinkGeo.MapSuite.DesktopEdition.MapThreadingMode.SingleThreaded;
            this.winformsMap.Visible = false;
            this.winformsMap.ZoomLevelSnapping = ThinkGeo.MapSuite.DesktopEdition.ZoomLevelSnappingMode.Default;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Constant value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "File name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "File name";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Guid";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 90;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Id";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 130;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Constant value";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 90;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "File name";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 200;
            // 
            // Flow2DBoundaryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.winformsMap);
            this.Name = "Flow2DBoundaryControl";
            this.Size = new System.Drawing.Size(1450, 640);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.Controls.SetChildIndex(this.winformsMap, 0);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.grpBoundary.ResumeLayout(false);
            this.grpBoundary.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.grpHDBoundary.ResumeLayout(false);
            this.grpHDBoundary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQH)).EndInit();
            this.grpSoftStart.ResumeLayout(false);
            this.grpSoftStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripBoundary.ResumeLayout(false);
            this.toolStripBoundary.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
