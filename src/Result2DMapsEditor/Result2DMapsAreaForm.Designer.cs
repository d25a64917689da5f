namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    partial class Result2DMapsAreaForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Result2DMapsAreaForm));
            this.toolStripLocation = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonLocationAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLocationDelete = new System.Windows.Forms.ToolStripButton();
            this.dgvLocation = new System.Windows.Forms.DataGridView();
            this.LocGuidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocXColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocYColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripLocation
            // 
            this.toolStripLocation.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLocation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonLocationAdd,
            this.toolStripButtonLocationDelete});
            this.toolStripLocation.Location = new System.Drawing.Point(12, 12);
            this.toolStripLocation.Name = "toolStripLocation";
            this.toolStripLocation.Size = new System.Drawing.Size(50, 27);
            this.toolStripLocation.TabIndex = 25;
            this.toolStripLocation.Text = "toolStrip2";
            // 
            // toolStripButtonLocationAdd
            // 
            this.toolStripButtonLocationAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLocationAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLocationAdd.Image")));
            this.toolStripButtonLocationAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLocationAdd.Name = "toolStripButtonLocationAdd";
            this.toolStripButtonLocationAdd.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonLocationAdd.Text = "+";
            this.toolStripButtonLocationAdd.Click += new System.EventHandler(this.toolStripButtonLocationAdd_Click);
            // 
            // toolStripButtonLocationDelete
            // 
            this.toolStripButtonLocationDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLocationDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLocationDelete.Image")));
            this.toolStripButtonLocationDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLocationDelete.Name = "toolStripButtonLocationDelete";
            this.toolStripButtonLocationDelete.Size = new System.Drawing.Size(23, 24);
            this.toolStripButtonLocationDelete.Text = "-";
            this.toolStripButtonLocationDelete.Click += new System.EventHandler(this.toolStripButtonLocationDelete_Click);
            // 
            // dgvLocation
            // 
            this.dgvLocation.AllowUserToAddRows = false;
            this.dgvLocation.AllowUserToDeleteRows = false;
            this.dgvLocation.AllowUserToResizeRows = false;
            this.dgvLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocGuidColumn,
            this.LocXColumn,
            this.LocYColumn});
            this.dgvLocation.Location = new System.Drawing.Point(12, 42);
            this.dgvLocation.MultiSelect = false;
            this.dgvLocation.Name = "dgvLocation";
            this.dgvLocation.Size = new System.Drawing.Size(250, 200);
            this.dgvLocation.TabIndex = 24;
            this.dgvLocation.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvLocation_CellBeginEdit);
            this.dgvLocation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocation_CellEndEdit);
            this.dgvLocation.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvLocation_CellPainting);
            this.dgvLocation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLocation_CellValueChanged);
            // 
            // LocGuidColumn
            // 
            this.LocGuidColumn.HeaderText = "Guid";
            this.LocGuidColumn.Name = "LocGuidColumn";
            this.LocGuidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LocGuidColumn.Visible = false;
            // 
            // LocXColumn
            // 
            this.LocXColumn.HeaderText = "X";
            this.LocXColumn.Name = "LocXColumn";
            this.LocXColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LocXColumn.Width = 90;
            // 
            // LocYColumn
            // 
            this.LocYColumn.HeaderText = "Y";
            this.LocYColumn.Name = "LocYColumn";
            this.LocYColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LocYColumn.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(187, 248);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "X";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 90;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Y";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 90;
            // 
            // Result2DMapsAreaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 286);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.toolStripLocation);
            this.Controls.Add(this.dgvLocation);
            this.Name = "Result2DMapsAreaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit coordinates";
            this.Load += new System.EventHandler(this.Result2DMapsAreaForm_Load);
            this.toolStripLocation.ResumeLayout(false);
            this.toolStripLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripLocation;
        private System.Windows.Forms.ToolStripButton toolStripButtonLocationAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonLocationDelete;
        private System.Windows.Forms.DataGridView dgvLocation;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocGuidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocXColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocYColumn;
    }
}
