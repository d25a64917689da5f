/*
 * Lets the user choose which 2D result items to keep by ticking check boxes, and edits a
 * caller-supplied list of eumItem codes in place. The constructor turns the incoming list into
 * check states, and the OK handler rebuilds that same list object from those states, so the caller
 * reads the result through ItemList or its own reference. The still water depth and CFL number
 * items are only offered, and only written back, when the form is built with isM21FM true. The
 * list must be writable, because OK clears it and refills it.
 */
namespace LANNOLOR.Flooding.GUI.Result2DMapsEditor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using LANNOLOR.Generic.MikeZero;

    public class Result2DItemForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixed item codes compared against the list. Each code pairs with exactly one check box,
        /// both in the constructor and in the OK handler, so a new item has to be added to both
        /// places and to InitializeComponent.
        /// </summary>
        private const eumItem SurfaceElevationItem = (eumItem)100078;
        private const eumItem StillWaterDepthItem = (eumItem)110017;
        private const eumItem TotalWaterDepthItem = (eumItem)110018;
        private const eumItem UVelocityItem = (eumItem)100269;
        private const eumItem VVelocityItem = (eumItem)100270;
        private const eumItem FlowFluxItem = (eumItem)100080;
        private const eumItem CurrentSpeedItem = (eumItem)100242;
        private const eumItem CurrentDirectionItem = (eumItem)100243;
        private const eumItem PrecipitationItem = (eumItem)100232;
        private const eumItem EvaporationItem = (eumItem)100005;
        private const eumItem EddyViscosityItem = (eumItem)100123;
        private const eumItem CourantNumberItem = (eumItem)110027;

        private bool _isM21FM;
        /// <summary>
        /// This is the object the caller passed in, kept by reference. OK mutates it, so the
        /// changes also show through the caller's own variable.
        /// </summary>
        private IList<eumItem> _itemList;

        public System.Collections.Generic.IList<LANNOLOR.Generic.MikeZero.eumItem> ItemList {
            get {
                return this._itemList;
            }
        }
        
        public Result2DItemForm(System.Collections.Generic.IList<LANNOLOR.Generic.MikeZero.eumItem> itemList, bool isM21FM) {
            // Must run before the loop below, because it creates the check boxes that the loop
            // sets.
            InitializeComponent();
            this._itemList = itemList;

            _isM21FM = isM21FM;
            // Codes with no matching box are ignored here, and a duplicate just sets the same box
            // twice. Because OK clears the list, such codes are dropped: [SurfaceElevation,
            // SurfaceElevation, any unlisted code] becomes [SurfaceElevation] after OK.
            foreach (eumItem item in _itemList) {
                if (item == SurfaceElevationItem) {
                    this.checkBoxSurfaceElevation.Checked = true;
                } else if (item == StillWaterDepthItem) {

                    this.checkBoxStillWaterDepth.Checked = true;
                } else if (item == TotalWaterDepthItem) {
                    this.checkBoxTotalWaterDepth.Checked = true;
                } else if (item == UVelocityItem) {
                    this.checkBoxuVelocity.Checked = true;
                } else if (item == VVelocityItem) {
                    this.checkBoxvVelocity.Checked = true;
                } else if (item == FlowFluxItem) {
                    this.checkBoxPflux.Checked = true;
                } else if (item == CurrentSpeedItem) {
                    this.checkBoxCurrentSpeed.Checked = true;
                } else if (item == CurrentDirectionItem) {
                    this.checkBoxCurrentDirection.Checked = true;
                } else if (item == PrecipitationItem) {
                    this.checkBoxPrecipitation.Checked = true;
                } else if (item == EvaporationItem) {
                    this.checkBoxEvaporation.Checked = true;
                } else if (item == EddyViscosityItem) {
                    this.checkBoxViscosity.Checked = true;
                } else if (item == CourantNumberItem) {
                    this.checkBoxCourantNumber.Checked = true;
                }
            }

            // Disabling only stops the user changing these boxes. A box ticked above stays ticked,
            // which is why OK also tests _isM21FM before adding these items.
            if (!_isM21FM) {
                this.checkBoxStillWaterDepth.Enabled = false;
                this.checkBoxCourantNumber.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The list is rebuilt from scratch, so the output order follows this sequence of
            // checks rather than the input order. For example, [TotalWaterDepth, SurfaceElevation]
            // comes back as [SurfaceElevation, TotalWaterDepth].
            this._itemList.Clear();
            if (this.checkBoxSurfaceElevation.Checked) {
                this._itemList.Add(SurfaceElevationItem);
            }
            // Without the flag, still water depth is left out even if its box was ticked on entry,
            // so OK removes it from the caller's list.
            if (this._isM21FM && this.checkBoxStillWaterDepth.Checked) {
                this._itemList.Add(StillWaterDepthItem);
            }
            if (this.checkBoxTotalWaterDepth.Checked) {
                this._itemList.Add(TotalWaterDepthItem);
            }
            if (this.checkBoxuVelocity.Checked) {
                this._itemList.Add(UVelocityItem);
            }
            if (this.checkBoxvVelocity.Checked) {
                this._itemList.Add(VVelocityItem);
            }
            if (this.checkBoxPflux.Checked) {
                this._itemList.Add(FlowFluxItem);
            }
            if (this.checkBoxCurrentSpeed.Checked) {
                this._itemList.Add(CurrentSpeedItem);
            }
            if (this.checkBoxCurrentDirection.Checked) {
                this._itemList.Add(CurrentDirectionItem);
            }
            if (this.checkBoxPrecipitation.Checked) {
                this._itemList.Add(PrecipitationItem);
            }
            if (this.checkBoxEvaporation.Checked) {
                this._itemList.Add(EvaporationItem);
            }
            if (this.checkBoxViscosity.Checked) {
                this._itemList.Add(EddyViscosityItem);
            }
            // Same rule as still water depth: outside the isM21FM case the CFL number item is
            // always dropped on OK.
            if (this._isM21FM && this.checkBoxCourantNumber.Checked) {
                this._itemList.Add(CourantNumberItem);
            }
            // Only the OK path changes the list; the result tells the caller so.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxBasic;
        private System.Windows.Forms.CheckBox checkBoxQflux;
        private System.Windows.Forms.CheckBox checkBoxPflux;
        private System.Windows.Forms.CheckBox checkBoxvVelocity;
        private System.Windows.Forms.CheckBox checkBoxuVelocity;
        private System.Windows.Forms.CheckBox checkBoxTotalWaterDepth;
        private System.Windows.Forms.CheckBox checkBoxStillWaterDepth;
        private System.Windows.Forms.CheckBox checkBoxSurfaceElevation;
        private System.Windows.Forms.GroupBox groupBoxAdditional;
        private System.Windows.Forms.CheckBox checkBoxCourantNumber;
        private System.Windows.Forms.CheckBox checkBoxViscosity;
        private System.Windows.Forms.CheckBox checkBoxEvaporation;
        private System.Windows.Forms.CheckBox checkBoxPrecipitation;
        private System.Windows.Forms.CheckBox checkBoxCurrentDirection;
        private System.Windows.Forms.CheckBox checkBoxCurrentSpeed;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // InitializeComponent never assigns components, so this null check skips it, and the
            // child controls are released by base.Dispose.
            if ( disposing && (this.components != null) ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxBasic = new System.Windows.Forms.GroupBox();
            this.checkBoxQflux = new System.Windows.Forms.CheckBox();
            this.checkBoxPflux = new System.Windows.Forms.CheckBox();
            this.checkBoxvVelocity = new System.Windows.Forms.CheckBox();
            this.checkBoxuVelocity = new System.Windows.Forms.CheckBox();
            this.checkBoxTotalWaterDepth = new System.Windows.Forms.CheckBox();
            this.checkBoxStillWaterDepth = new System.Windows.Forms.CheckBox();
            this.checkBoxSurfaceElevation = new System.Windows.Forms.CheckBox();
            this.groupBoxAdditional = new System.Windows.Forms.GroupBox();
            this.checkBoxCourantNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxViscosity = new System.Windows.Forms.CheckBox();
            this.checkBoxEvaporation = new System.Windows.Forms.CheckBox();
            this.checkBoxPrecipitation = new System.Windows.Forms.CheckBox();
            this.checkBoxCurrentDirection = new System.Windows.Forms.CheckBox();
            this.checkBoxCurrentSpeed = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxBasic.SuspendLayout();
            this.groupBoxAdditional.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBasic
            // 
            this.groupBoxBasic.Controls.Add(this.checkBoxQflux);
            this.groupBoxBasic.Controls.Add(this.checkBoxPflux);
            this.groupBoxBasic.Controls.Add(this.checkBoxvVelocity);
            this.groupBoxBasic.Controls.Add(this.checkBoxuVelocity);
            this.groupBoxBasic.Controls.Add(this.checkBoxTotalWaterDepth);
            this.groupBoxBasic.Controls.Add(this.checkBoxStillWaterDepth);
            this.groupBoxBasic.Controls.Add(this.checkBoxSurfaceElevation);
            this.groupBoxBasic.Location = new System.Drawing.Point(12, 10);
            this.groupBoxBasic.Name = "groupBoxBasic";
            this.groupBoxBasic.Size = new System.Drawing.Size(120, 186);
            this.groupBoxBasic.TabIndex = 0;
            this.groupBoxBasic.TabStop = false;
            this.groupBoxBasic.Text = "Basic variables";
            // 
            // checkBoxQflux
            // 
            this.checkBoxQflux.AutoSize = true;
            this.checkBoxQflux.Location = new System.Drawing.Point(6, 159);
            this.checkBoxQflux.Name = "checkBoxQflux";
            this.checkBoxQflux.Size = new System.Drawing.Size(53, 17);
            this.checkBoxQflux.TabIndex = 6;
            this.checkBoxQflux.Text = "Q flux";
            this.checkBoxQflux.UseVisualStyleBackColor = true;
            this.checkBoxQflux.Visible = false;
            // 
            // checkBoxPflux
            // 
            this.checkBoxPflux.AutoSize = true;
            this.checkBoxPflux.Location = new System.Drawing.Point(6, 136);
            this.checkBoxPflux.Name = "checkBoxPflux";
            this.checkBoxPflux.Size = new System.Drawing.Size(70, 17);
            this.checkBoxPflux.TabIndex = 5;
            this.checkBoxPflux.Text = "Flow Flux";
            this.checkBoxPflux.UseVisualStyleBackColor = true;
            // 
            // checkBoxvVelocity
            // 
            this.checkBoxvVelocity.AutoSize = true;
            this.checkBoxvVelocity.Location = new System.Drawing.Point(6, 113);
            this.checkBoxvVelocity.Name = "checkBoxvVelocity";
            this.checkBoxvVelocity.Size = new System.Drawing.Size(72, 17);
            this.checkBoxvVelocity.TabIndex = 4;
            this.checkBoxvVelocity.Text = "V velocity";
            this.checkBoxvVelocity.UseVisualStyleBackColor = true;
            // 
            // checkBoxuVelocity
            // 
            this.checkBoxuVelocity.AutoSize = true;
            this.checkBoxuVelocity.Location = new System.Drawing.Point(6, 88);
            this.checkBoxuVelocity.Name = "checkBoxuVelocity";
            this.checkBoxuVelocity.Size = new System.Drawing.Size(73, 17);
            this.checkBoxuVelocity.TabIndex = 3;
            this.checkBoxuVelocity.Text = "U velocity";
            this.checkBoxuVelocity.UseVisualStyleBackColor = true;
            // 
            // checkBoxTotalWaterDepth
            // 
            this.checkBoxTotalWaterDepth.AutoSize = true;
            this.checkBoxTotalWaterDepth.Location = new System.Drawing.Point(6, 65);
            this.checkBoxTotalWaterDepth.Name = "checkBoxTotalWaterDepth";
            this.checkBoxTotalWaterDepth.Size = new System.Drawing.Size(109, 17);
            this.checkBoxTotalWaterDepth.TabIndex = 2;
            this.checkBoxTotalWaterDepth.Text = "Total water depth";
            this.checkBoxTotalWaterDepth.UseVisualStyleBackColor = true;
            // 
            // checkBoxStillWaterDepth
            // 
            this.checkBoxStillWaterDepth.AutoSize = true;
            this.checkBoxStillWaterDepth.Location = new System.Drawing.Point(6, 42);
            this.checkBoxStillWaterDepth.Name = "checkBoxStillWaterDepth";
            this.checkBoxStillWaterDepth.Size = new System.Drawing.Size(101, 17);
            this.checkBoxStillWaterDepth.TabIndex = 1;
            this.checkBoxStillWaterDepth.Text = "Still water depth";
            this.checkBoxStillWaterDepth.UseVisualStyleBackColor = true;
            // 
            // checkBoxSurfaceElevation
            // 
            this.checkBoxSurfaceElevation.AutoSize = true;
            this.checkBoxSurfaceElevation.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSurfaceElevation.Name = "checkBoxSurfaceElevation";
            this.checkBoxSurfaceElevation.Size = new System.Drawing.Size(109, 17);
            this.checkBoxSurfaceElevation.TabIndex = 0;
            this.checkBoxSurfaceElevation.Text = "Surface elevation";
            this.checkBoxSurfaceElevation.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdditional
            // 
            this.groupBoxAdditional.Controls.Add(this.checkBoxCourantNumber);
            this.groupBoxAdditional.Controls.Add(this.checkBoxViscosity);
            this.groupBoxAdditional.Controls.Add(this.checkBoxEvaporation);
            this.groupBoxAdditional.Controls.Add(this.checkBoxPrecipitation);
            this.groupBoxAdditional.Controls.Add(this.checkBoxCurrentDirection);
            this.groupBoxAdditional.Controls.Add(this.checkBoxCurrentSpeed);
            this.groupBoxAdditional.Location = new System.Drawing.Point(138, 12);
            this.groupBoxAdditional.Name = "groupBoxAdditional";
            this.groupBoxAdditional.Size = new System.Drawing.Size(120, 184);
            this.groupBoxAdditional.TabIndex = 1;
            this.groupBoxAdditional.TabStop = false;
            this.groupBoxAdditional.Text = "Additional variables";
            // 
            // checkBoxCourantNumber
            // 
            this.checkBoxCourantNumber.AutoSize = true;
            this.checkBoxCourantNumber.Location = new System.Drawing.Point(6, 134);
            this.checkBoxCourantNumber.Name = "checkBoxCourantNumber";
            this.checkBoxCourantNumber.Size = new System.Drawing.Size(83, 17);
            this.checkBoxCourantNumber.TabIndex = 6;
            this.checkBoxCourantNumber.Text = "CFL number";
            this.checkBoxCourantNumber.UseVisualStyleBackColor = true;
            // 
            // checkBoxViscosity
            // 
            this.checkBoxViscosity.AutoSize = true;
            this.checkBoxViscosity.Location = new System.Drawing.Point(6, 111);
            this.checkBoxViscosity.Name = "checkBoxViscosity";
            this.checkBoxViscosity.Size = new System.Drawing.Size(93, 17);
            this.checkBoxViscosity.TabIndex = 5;
            this.checkBoxViscosity.Text = "Eddy viscosity";
            this.checkBoxViscosity.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvaporation
            // 
            this.checkBoxEvaporation.AutoSize = true;
            this.checkBoxEvaporation.Location = new System.Drawing.Point(6, 86);
            this.checkBoxEvaporation.Name = "checkBoxEvaporation";
            this.checkBoxEvaporation.Size = new System.Drawing.Size(83, 17);
            this.checkBoxEvaporation.TabIndex = 4;
            this.checkBoxEvaporation.Text = "Evaporation";
            this.checkBoxEvaporation.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrecipitation
            // 
            this.checkBoxPrecipitation.AutoSize = true;
            this.checkBoxPrecipitation.Location = new System.Drawing.Point(6, 63);
            this.checkBoxPrecipitation.Name = "checkBoxPrecipitation";
            this.checkBoxPrecipitation.Size = new System.Drawing.Size(84, 17);
            this.checkBoxPrecipitation.TabIndex = 3;
            this.checkBoxPrecipitation.Text = "Precipitation";
            this.checkBoxPrecipitation.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurrentDirection
            // 
            this.checkBoxCurrentDirection.AutoSize = true;
            this.checkBoxCurrentDirection.Location = new System.Drawing.Point(6, 40);
            this.checkBoxCurrentDirection.Name = "checkBoxCurrentDirection";
            this.checkBoxCurrentDirection.Size = new System.Drawing.Size(103, 17);
            this.checkBoxCurrentDirection.TabIndex = 2;
            this.checkBoxCurrentDirection.Text = "Current direction";
            this.checkBoxCurrentDirection.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurrentSpeed
            // 
            this.checkBoxCurrentSpeed.AutoSize = true;
            this.checkBoxCurrentSpeed.Location = new System.Drawing.Point(6, 19);
            this.checkBoxCurrentSpeed.Name = "checkBoxCurrentSpeed";
            this.checkBoxCurrentSpeed.Size = new System.Drawing.Size(92, 17);
            this.checkBoxCurrentSpeed.TabIndex = 1;
            this.checkBoxCurrentSpeed.Text = "Current speed";
            this.checkBoxCurrentSpeed.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(183, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Result2DItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 231);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxAdditional);
            this.Controls.Add(this.groupBoxBasic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Result2DItemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select items";
            this.groupBoxBasic.ResumeLayout(false);
            this.groupBoxBasic.PerformLayout();
            this.groupBoxAdditional.ResumeLayout(false);
            this.groupBoxAdditional.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
