namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    partial class MeshDetail
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshDetail));
            System.Windows.Forms.DataGridViewCellStyle maxAreaCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxMeshDef = new System.Windows.Forms.GroupBox();
            this.textBoxStatNumNodes = new System.Windows.Forms.TextBox();
            this.textBoxStatNumElems = new System.Windows.Forms.TextBox();
            this.labelNumOfNodes = new System.Windows.Forms.Label();
            this.labelNumOfElems = new System.Windows.Forms.Label();
            this.btnGenerateMesh = new System.Windows.Forms.Button();
            this.groupBoxLocalDef = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnClear = new System.Windows.Forms.ToolStripButton();
            this.dgvLocalPolygons = new System.Windows.Forms.DataGridView();
            this.useLocalColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxGlobalDef = new System.Windows.Forms.GroupBox();
            this.labelMaxNodes = new System.Windows.Forms.Label();
            this.labelSmallestAngle = new System.Windows.Forms.Label();
            this.labelMaxArea = new System.Windows.Forms.Label();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.optionsColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.maxAreaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxMaxNumNodes = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxMinAngle = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.textBoxMaxElemArea = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox();
            this.groupBoxMeshDef.SuspendLayout();
            this.groupBoxLocalDef.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocalPolygons)).BeginInit();
            this.groupBoxGlobalDef.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMeshDef
            // 
            this.groupBoxMeshDef.Controls.Add(this.textBoxStatNumNodes);
            this.groupBoxMeshDef.Controls.Add(this.textBoxStatNumElems);
            this.groupBoxMeshDef.Controls.Add(this.labelNumOfNodes);
            this.groupBoxMeshDef.Controls.Add(this.labelNumOfElems);
            this.groupBoxMeshDef.Controls.Add(this.btnGenerateMesh);
            this.groupBoxMeshDef.Controls.Add(this.groupBoxLocalDef);
            this.groupBoxMeshDef.Controls.Add(this.groupBoxGlobalDef);
            this.groupBoxMeshDef.Location = new System.Drawing.Point(10, 3);
            this.groupBoxMeshDef.Name = "groupBoxMeshDef";
            this.groupBoxMeshDef.Size = new System.Drawing.Size(594, 400);
            this.groupBoxMeshDef.TabIndex = 0;
            this.groupBoxMeshDef.TabStop = false;
            this.groupBoxMeshDef.Text = "Mesh definition";
            // 
            // textBoxStatNumNodes
            // 
            this.textBoxStatNumNodes.Location = new System.Drawing.Point(482, 114);
            this.textBoxStatNumNodes.Name = "textBoxStatNumNodes";
            this.textBoxStatNumNodes.ReadOnly = true;
            this.textBoxStatNumNodes.Size = new System.Drawing.Size(100, 20);
            this.textBoxStatNumNodes.TabIndex = 6;
            this.textBoxStatNumNodes.TabStop = false;
            // 
            // textBoxStatNumElems
            // 
            this.textBoxStatNumElems.Location = new System.Drawing.Point(482, 85);
            this.textBoxStatNumElems.Name = "textBoxStatNumElems";
            this.textBoxStatNumElems.ReadOnly = true;
            this.textBoxStatNumElems.Size = new System.Drawing.Size(100, 20);
            this.textBoxStatNumElems.TabIndex = 5;
            this.textBoxStatNumElems.TabStop = false;
            // 
            // labelNumOfNodes
            // 
            this.labelNumOfNodes.AutoSize = true;
            this.labelNumOfNodes.Location = new System.Drawing.Point(376, 118);
            this.labelNumOfNodes.Name = "labelNumOfNodes";
            this.labelNumOfNodes.Size = new System.Drawing.Size(91, 13);
            this.labelNumOfNodes.TabIndex = 4;
            this.labelNumOfNodes.Text = "Number of nodes:";
            // 
            // labelNumOfElems
            // 
            this.labelNumOfElems.AutoSize = true;
            this.labelNumOfElems.Location = new System.Drawing.Point(376, 89);
            this.labelNumOfElems.Name = "labelNumOfElems";
            this.labelNumOfElems.Size = new System.Drawing.Size(104, 13);
            this.labelNumOfElems.TabIndex = 3;
            this.labelNumOfElems.Text = "Number of elements:";
            // 
            // btnGenerateMesh
            // 
            this.btnGenerateMesh.Location = new System.Drawing.Point(425, 48);
            this.btnGenerateMesh.Name = "btnGenerateMesh";
            this.btnGenerateMesh.Size = new System.Drawing.Size(97, 23);
            this.btnGenerateMesh.TabIndex = 3;
            this.btnGenerateMesh.Text = "Generate mesh";
            this.btnGenerateMesh.UseVisualStyleBackColor = true;
            this.btnGenerateMesh.Click += new System.EventHandler(this.btnGenerateMesh_Click);
            // 
            // groupBoxLocalDef
            // 
            this.groupBoxLocalDef.Controls.Add(this.toolStrip1);
            this.groupBoxLocalDef.Controls.Add(this.dgvLocalPolygons);
            this.groupBoxLocalDef.Location = new System.Drawing.Point(14, 156);
            this.groupBoxLocalDef.Name = "groupBoxLocalDef";
            this.groupBoxLocalDef.Size = new System.Drawing.Size(568, 238);
            this.groupBoxLocalDef.TabIndex = 2;
            this.groupBoxLocalDef.TabStop = false;
            this.groupBoxLocalDef.Text = "Local definitions";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnDelete,
            this.toolStripBtnClear});
            this.toolStrip1.Location = new System.Drawing.Point(13, 20);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(49, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnDelete
            // 
            this.toolStripBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDelete.Image")));
            this.toolStripBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelete.Name = "toolStripBtnDelete";
            this.toolStripBtnDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDelete.Text = "-";
            this.toolStripBtnDelete.Click += new System.EventHandler(this.toolStripBtnDelete_Click);
            // 
            // toolStripBtnClear
            // 
            this.toolStripBtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnClear.Image")));
            this.toolStripBtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnClear.Name = "toolStripBtnClear";
            this.toolStripBtnClear.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnClear.Text = "x";
            this.toolStripBtnClear.ToolTipText = "Clear selection";
            this.toolStripBtnClear.Click += new System.EventHandler(this.toolStripBtnClear_Click);
            // 
            // dgvLocalPolygons
            // 
            this.dgvLocalPolygons.AllowUserToAddRows = false;
            this.dgvLocalPolygons.AllowUserToResizeRows = false;
            this.dgvLocalPolygons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLocalPolygons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLocalPolygons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.useLocalColumn,
            this.Id,
            this.nameColumn,
            this.optionsColumn,
            this.maxAreaColumn});
            this.dgvLocalPolygons.Location = new System.Drawing.Point(13, 48);
            this.dgvLocalPolygons.Name = "dgvLocalPolygons";
            this.dgvLocalPolygons.Size = new System.Drawing.Size(541, 183);
            this.dgvLocalPolygons.TabIndex = 0;
            this.dgvLocalPolygons.TabStop = false;
            this.dgvLocalPolygons.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocalPolygons_CellValueChanged);
            this.dgvLocalPolygons.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLocalPolygons_DataError);
            // 
            // useLocalColumn
            // 
            this.useLocalColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.useLocalColumn.HeaderText = "";
            this.useLocalColumn.Name = "useLocalColumn";
            this.useLocalColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.useLocalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.useLocalColumn.Width = 19;
            // 
            // groupBoxGlobalDef
            // 
            this.groupBoxGlobalDef.Controls.Add(this.textBoxMaxNumNodes);
            this.groupBoxGlobalDef.Controls.Add(this.labelMaxNodes);
            this.groupBoxGlobalDef.Controls.Add(this.textBoxMinAngle);
            this.groupBoxGlobalDef.Controls.Add(this.textBoxMaxElemArea);
            this.groupBoxGlobalDef.Controls.Add(this.labelSmallestAngle);
            this.groupBoxGlobalDef.Controls.Add(this.labelMaxArea);
            this.groupBoxGlobalDef.Location = new System.Drawing.Point(14, 23);
            this.groupBoxGlobalDef.Name = "groupBoxGlobalDef";
            this.groupBoxGlobalDef.Size = new System.Drawing.Size(353, 125);
            this.groupBoxGlobalDef.TabIndex = 1;
            this.groupBoxGlobalDef.TabStop = false;
            this.groupBoxGlobalDef.Text = "Default mesh resolution";
            // 
            // labelMaxNodes
            // 
            this.labelMaxNodes.AutoSize = true;
            this.labelMaxNodes.Location = new System.Drawing.Point(17, 95);
            this.labelMaxNodes.Name = "labelMaxNodes";
            this.labelMaxNodes.Size = new System.Drawing.Size(136, 13);
            this.labelMaxNodes.TabIndex = 11;
            this.labelMaxNodes.Text = "Maximum number of nodes:";
            // 
            // labelSmallestAngle
            // 
            this.labelSmallestAngle.AutoSize = true;
            this.labelSmallestAngle.Location = new System.Drawing.Point(17, 65);
            this.labelSmallestAngle.Name = "labelSmallestAngle";
            this.labelSmallestAngle.Size = new System.Drawing.Size(125, 13);
            this.labelSmallestAngle.TabIndex = 8;
            this.labelSmallestAngle.Text = "Smallest allowable angle:";
            // 
            // labelMaxArea
            // 
            this.labelMaxArea.AutoSize = true;
            this.labelMaxArea.Location = new System.Drawing.Point(17, 35);
            this.labelMaxArea.Name = "labelMaxArea";
            this.labelMaxArea.Size = new System.Drawing.Size(118, 13);
            this.labelMaxArea.TabIndex = 7;
            this.labelMaxArea.Text = "Maximum element area:";
            // 
            // Id
            // 
            this.Id.HeaderText = "";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // nameColumn
            // 
            this.nameColumn.FillWeight = 75F;
            this.nameColumn.HeaderText = "Polygon name";
            this.nameColumn.Name = "nameColumn";
            // 
            // optionsColumn
            // 
            this.optionsColumn.HeaderText = "Polygon option";
            this.optionsColumn.Name = "optionsColumn";
            // 
            // maxAreaColumn
            // 
            maxAreaCellStyle.Format = "N2";
            maxAreaCellStyle.NullValue = null;
            this.maxAreaColumn.DefaultCellStyle = maxAreaCellStyle;
            this.maxAreaColumn.FillWeight = 75F;
            this.maxAreaColumn.HeaderText = "Maximum area";
            this.maxAreaColumn.Name = "maxAreaColumn";
            // 
            // textBoxMaxNumNodes
            // 
            this.textBoxMaxNumNodes.Location = new System.Drawing.Point(172, 91);
            this.textBoxMaxNumNodes.Name = "textBoxMaxNumNodes";
            this.textBoxMaxNumNodes.Size = new System.Drawing.Size(131, 20);
            this.textBoxMaxNumNodes.TabIndex = 2;
            this.textBoxMaxNumNodes.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.Integer;
            this.textBoxMaxNumNodes.TextChanged += new System.EventHandler(this.textBoxMaxNumNodes_TextChanged);
            // 
            // textBoxMinAngle
            // 
            this.textBoxMinAngle.Location = new System.Drawing.Point(172, 61);
            this.textBoxMinAngle.Name = "textBoxMinAngle";
            this.textBoxMinAngle.Size = new System.Drawing.Size(131, 20);
            this.textBoxMinAngle.TabIndex = 1;
            this.textBoxMinAngle.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxMinAngle.TextChanged += new System.EventHandler(this.textBoxMinAngle_TextChanged);
            // 
            // textBoxMaxElemArea
            // 
            this.textBoxMaxElemArea.Location = new System.Drawing.Point(172, 31);
            this.textBoxMaxElemArea.Name = "textBoxMaxElemArea";
            this.textBoxMaxElemArea.Size = new System.Drawing.Size(131, 20);
            this.textBoxMaxElemArea.TabIndex = 0;
            this.textBoxMaxElemArea.Type = LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox.ContentType.PositiveDouble;
            this.textBoxMaxElemArea.TextChanged += new System.EventHandler(this.textBoxMaxElemArea_TextChanged);
            // 
            // MeshDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMeshDef);
            this.Name = "MeshDetail";
            this.Size = new System.Drawing.Size(615, 407);
            this.groupBoxMeshDef.ResumeLayout(false);
            this.groupBoxMeshDef.PerformLayout();
            this.groupBoxLocalDef.ResumeLayout(false);
            this.groupBoxLocalDef.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocalPolygons)).EndInit();
            this.groupBoxGlobalDef.ResumeLayout(false);
            this.groupBoxGlobalDef.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMeshDef;
        private System.Windows.Forms.TextBox textBoxStatNumNodes;
        private System.Windows.Forms.TextBox textBoxStatNumElems;
        private System.Windows.Forms.Label labelNumOfNodes;
        private System.Windows.Forms.Label labelNumOfElems;
        private System.Windows.Forms.Button btnGenerateMesh;
        private System.Windows.Forms.GroupBox groupBoxLocalDef;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelete;
        private System.Windows.Forms.ToolStripButton toolStripBtnClear;
        private System.Windows.Forms.DataGridView dgvLocalPolygons;
        private System.Windows.Forms.GroupBox groupBoxGlobalDef;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox textBoxMaxNumNodes;
        private System.Windows.Forms.Label labelMaxNodes;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox textBoxMinAngle;
        private LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.NumberTextBox textBoxMaxElemArea;
        private System.Windows.Forms.Label labelSmallestAngle;
        private System.Windows.Forms.Label labelMaxArea;
        private System.Windows.Forms.DataGridViewCheckBoxColumn useLocalColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn optionsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxAreaColumn;
    }
}
