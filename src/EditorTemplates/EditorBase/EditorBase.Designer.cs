namespace LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase
{
    partial class EditorBase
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainerTopBottom = new System.Windows.Forms.SplitContainer();
            this.editorGrid = new LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).BeginInit();
            this.splitContainerTopBottom.Panel2.SuspendLayout();
            this.splitContainerTopBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerTopBottom
            // 
            this.splitContainerTopBottom.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitContainerTopBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTopBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTopBottom.Name = "splitContainerTopBottom";
            this.splitContainerTopBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTopBottom.Panel1
            // 
            this.splitContainerTopBottom.Panel1.AutoScroll = true;
            this.splitContainerTopBottom.Panel1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // splitContainerTopBottom.Panel2
            // 
            this.splitContainerTopBottom.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerTopBottom.Panel2.Controls.Add(this.editorGrid);
            this.splitContainerTopBottom.Size = new System.Drawing.Size(438, 424);
            this.splitContainerTopBottom.SplitterDistance = 231;
            this.splitContainerTopBottom.TabIndex = 0;
            this.splitContainerTopBottom.TabStop = false;
            this.splitContainerTopBottom.Layout += new System.Windows.Forms.LayoutEventHandler(this.splitContainerTopBottom_Layout);
            // 
            // editorGrid
            // 
            this.editorGrid.DataProvider = null;
            this.editorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorGrid.Location = new System.Drawing.Point(0, 0);
            this.editorGrid.Name = "editorGrid";
            this.editorGrid.Size = new System.Drawing.Size(438, 189);
            this.editorGrid.TabIndex = 0;
            this.editorGrid.TabStop = false;
            // 
            // EditorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerTopBottom);
            this.Name = "EditorBase";
            this.Size = new System.Drawing.Size(438, 424);
            this.splitContainerTopBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTopBottom)).EndInit();
            this.splitContainerTopBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase.EditorGrid editorGrid;
        protected System.Windows.Forms.SplitContainer splitContainerTopBottom;
    }
}
