namespace LANNOLOR.Flooding.GUI.MeshGridDefinitionEditor
{
    partial class MeshGridDefinitionView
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
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.textBoxFineGridFile = new System.Windows.Forms.TextBox();
            this.labelFineGridFile = new System.Windows.Forms.Label();
            this.btnFineGridEdit = new System.Windows.Forms.Button();
            this.btnFineFileBrowser = new System.Windows.Forms.Button();
            this.cmbBoxDomainType = new System.Windows.Forms.ComboBox();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelDomianType = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnBrowser = new System.Windows.Forms.Button();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.meshDetail = new MeshDetail();
            this.gridDetail = new GridDetail();
            this.groupBoxGeneral.SuspendLayout();
            this.panelDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.textBoxFineGridFile);
            this.groupBoxGeneral.Controls.Add(this.labelFineGridFile);
            this.groupBoxGeneral.Controls.Add(this.btnFineGridEdit);
            this.groupBoxGeneral.Controls.Add(this.btnFineFileBrowser);
            this.groupBoxGeneral.Controls.Add(this.cmbBoxDomainType);
            this.groupBoxGeneral.Controls.Add(this.textBoxFileName);
            this.groupBoxGeneral.Controls.Add(this.labelFileName);
            this.groupBoxGeneral.Controls.Add(this.labelDomianType);
            this.groupBoxGeneral.Controls.Add(this.btnEdit);
            this.groupBoxGeneral.Controls.Add(this.btnBrowser);
            this.groupBoxGeneral.Location = new System.Drawing.Point(17, 11);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(511, 116);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "General";
            // 
            // textBoxFineGridFile
            // 
            this.textBoxFineGridFile.Location = new System.Drawing.Point(104, 86);
            this.textBoxFineGridFile.Name = "textBoxFineGridFile";
            this.textBoxFineGridFile.Size = new System.Drawing.Size(281, 20);
            this.textBoxFineGridFile.TabIndex = 5;
            this.textBoxFineGridFile.Visible = false;
            this.textBoxFineGridFile.Validated += new System.EventHandler(this.textBoxFineGridFile_Validated);
            // 
            // labelFineGridFile
            // 
            this.labelFineGridFile.AutoSize = true;
            this.labelFineGridFile.Location = new System.Drawing.Point(18, 90);
            this.labelFineGridFile.Name = "labelFineGridFile";
            this.labelFineGridFile.Size = new System.Drawing.Size(66, 13);
            this.labelFineGridFile.TabIndex = 8;
            this.labelFineGridFile.Text = "Fine grid file:";
            this.labelFineGridFile.Visible = false;
            // 
            // btnFineGridEdit
            // 
            this.btnFineGridEdit.Location = new System.Drawing.Point(443, 85);
            this.btnFineGridEdit.Name = "btnFineGridEdit";
            this.btnFineGridEdit.Size = new System.Drawing.Size(35, 23);
            this.btnFineGridEdit.TabIndex = 7;
            this.btnFineGridEdit.Text = "Edit";
            this.btnFineGridEdit.UseVisualStyleBackColor = true;
            this.btnFineGridEdit.Visible = false;
            this.btnFineGridEdit.Click += new System.EventHandler(this.btnFineGridEdit_Click);
            // 
            // btnFineFileBrowser
            // 
            this.btnFineFileBrowser.Location = new System.Drawing.Point(405, 85);
            this.btnFineFileBrowser.Name = "btnFineFileBrowser";
            this.btnFineFileBrowser.Size = new System.Drawing.Size(35, 23);
            this.btnFineFileBrowser.TabIndex = 6;
            this.btnFineFileBrowser.Text = "...";
            this.btnFineFileBrowser.UseVisualStyleBackColor = true;
            this.btnFineFileBrowser.Visible = false;
            this.btnFineFileBrowser.Click += new System.EventHandler(this.btnFineFileBrowser_Click);
            // 
            // cmbBoxDomainType
            // 
            this.cmbBoxDomainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxDomainType.FormattingEnabled = true;
            this.cmbBoxDomainType.Location = new System.Drawing.Point(104, 26);
            this.cmbBoxDomainType.Name = "cmbBoxDomainType";
            this.cmbBoxDomainType.Size = new System.Drawing.Size(281, 21);
            this.cmbBoxDomainType.TabIndex = 1;
            this.cmbBoxDomainType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxDomainType_SelectedIndexChanged);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(104, 57);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(281, 20);
            this.textBoxFileName.TabIndex = 2;
            this.textBoxFileName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFileName_Validating);
            this.textBoxFileName.Validated += new System.EventHandler(this.textBoxFileName_Validated);
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(18, 61);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(50, 13);
            this.labelFileName.TabIndex = 3;
            this.labelFileName.Text = "File path:";
            // 
            // labelDomianType
            // 
            this.labelDomianType.AutoSize = true;
            this.labelDomianType.Location = new System.Drawing.Point(18, 30);
            this.labelDomianType.Name = "labelDomianType";
            this.labelDomianType.Size = new System.Drawing.Size(69, 13);
            this.labelDomianType.TabIndex = 2;
            this.labelDomianType.Text = "Domain type:";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(443, 56);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(35, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBrowser
            // 
            this.btnBrowser.Location = new System.Drawing.Point(405, 56);
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Size = new System.Drawing.Size(35, 23);
            this.btnBrowser.TabIndex = 3;
            this.btnBrowser.Text = "...";
            this.btnBrowser.UseVisualStyleBackColor = true;
            this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.meshDetail);
            this.panelDetail.Controls.Add(this.gridDetail);
            this.panelDetail.Location = new System.Drawing.Point(6, 133);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(624, 406);
            this.panelDetail.TabIndex = 3;
            // 
            // meshDetail
            // 
            this.meshDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meshDetail.Location = new System.Drawing.Point(0, 0);
            this.meshDetail.Name = "meshDetail";
            this.meshDetail.Size = new System.Drawing.Size(624, 406);
            this.meshDetail.TabIndex = 1;
            // 
            // gridDetail
            // 
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Location = new System.Drawing.Point(0, 0);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(624, 406);
            this.gridDetail.TabIndex = 0;
            // 
            // MeshGridDefinitionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.groupBoxGeneral);
            this.Name = "MeshGridDefinitionView";
            this.Size = new System.Drawing.Size(650, 545);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.panelDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGeneral;
        private System.Windows.Forms.ComboBox cmbBoxDomainType;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelDomianType;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnBrowser;
        private System.Windows.Forms.Panel panelDetail;
        private MeshDetail meshDetail;
        private GridDetail gridDetail;
        private System.Windows.Forms.TextBox textBoxFineGridFile;
        private System.Windows.Forms.Label labelFineGridFile;
        private System.Windows.Forms.Button btnFineGridEdit;
        private System.Windows.Forms.Button btnFineFileBrowser;
    }
}
