/*
 * Edits rows of 2D time series results: the base editor's grid selects a row, and this class
 * copies that row's locations, period and item codes into the side controls, then writes checkbox
 * and file choices back through dataProvider. Each row change reloads the location grid, decides
 * whether the date pickers are enabled and refreshes the checkboxes. An empty grid disables the
 * dependent controls and gives the location grid no data. Checkbox edits rebuild the whole item
 * code list and store it in the row's "ItemTypes" column, and _skipItemType blocks that write-back
 * while the boxes are being set from the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.Result2DTimeSeriesEditor
{
    public partial class Result2DTimeSeriesEditor : LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase.EditorBase
    {
        /// <summary>
        /// True only while setCheckItems assigns Checked values, so the CheckedChanged events those
        /// assignments raise don't write a half-built list back to the row.
        /// </summary>
        private bool _skipItemType;

        public Result2DTimeSeriesEditor()
        {
            InitializeComponent();

            // OnGridCurrentRowChanged and OnGridEmpty cast this provider to
            // EditorDataProvider<ILocation2D>, so they expect it to be that type.
            locationGrid.DataProvider = new LocationGridDataProvider(null,null);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Binding runs once, and only when a data provider is already set.
            if ((dataProvider != null) && (!Loaded))
            {
                InitControls();
            }
            base.OnLoad(e);
        }

        private void InitControls()
        {
            // Only the General and Period groups are bound by field name; the item checkboxes and
            // the location grid are kept in step by hand in this class.
            BindGridToInputControls(grpGeneral);
            BindGridToInputControls(grpPeriod);
        }

        protected override void OnGridEmpty(bool bGridEmpty)
        {
            enableControls(!bGridEmpty);
            if (!bGridEmpty)
            {
                // With rows present, the date pickers and checkboxes are re-evaluated for the
                // current row.
                cboPeriod_SelectedIndexChanged(this, null);
                setCheckItems();
            }
            else
            {
                var dp = locationGrid.DataProvider as EditorTemplates.ComponentsBase.EditorDataProvider<ILocation2D>;
                // With no rows left, the location grid is given no raw data.
                dp.SwapRawData(null);
            }
            base.OnGridEmpty(bGridEmpty);
        }

        private void enableControls(bool enable)
        {
            btnFilename.Enabled = btnEdit.Enabled = enable;
            grpItems.Enabled = grpLocation.Enabled = enable;
        }

        void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The period is read from the stored row, not from the combo box. The pickers are
            // enabled only for PeriodType.Specified, so a row with any other period disables both.
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow row = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if (row != null)
                {
                    // The "Period" column must hold a PeriodType value for this direct cast.
                    PeriodType period = (PeriodType)row["Period"];
                    enableDateTimeControls(period == PeriodType.Specified);
                }
            }
        }

        private void enableDateTimeControls(bool enalbe)
        {
            dateTimeStart.Enabled = enalbe;
            dateTimeEnd.Enabled = enalbe;
        }

        protected override void OnGridCurrentRowChanged(DataRow currentRow)
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow currRow = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                var locations = (ISimpleList<ILocation2D>)currRow["LocationList"];
                var dp = locationGrid.DataProvider as EditorTemplates.ComponentsBase.EditorDataProvider<ILocation2D>;
                // The location grid is pointed at the current row's location list, together with
                // the shared data container.
                dp.ResetRawData(dataProvider.FloodingDataContainer, locations);

                // A period picked in the box reaches the row only after SelectedIndexChanged.
                cboPeriod_SelectedIndexChanged(this, null);
                setCheckItems();
            }
            base.OnGridCurrentRowChanged(currentRow);
        }

        /// <summary>
        /// Each checkbox is set from whether the row's list contains its fixed code, from 1 to 13;
        /// this mapping must match the one in chkItems_CheckedChanged. For example, a list of {4,
        /// 11} checks Water level and Current speed and clears the rest.
        /// </summary>
        private void setCheckItems()
        {
            if (editorGrid.CurrentRowIndex > -1)
            {
                DataRow currRow = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                var itemTypes = (ISimpleValueList<int>)currRow["ItemTypes"];

                // Set before the assignments because each Checked change fires
                // chkItems_CheckedChanged.
                _skipItemType = true;
                chk_total.Checked = itemTypes.Contains(1);
                chk_pflux.Checked = itemTypes.Contains(2);
                chk_qflux.Checked = itemTypes.Contains(3);
                chk_water_level.Checked = itemTypes.Contains(4);
                chk_u.Checked = itemTypes.Contains(5);
                chk_v.Checked = itemTypes.Contains(6);
                chk_still.Checked = itemTypes.Contains(7);
                chk_shear_x.Checked = itemTypes.Contains(8);
                chk_shear_y.Checked = itemTypes.Contains(9);
                chk_shear_size.Checked = itemTypes.Contains(10);
                chk_speed.Checked = itemTypes.Contains(11);
                chk_direction.Checked = itemTypes.Contains(12);
                chk_froude.Checked = itemTypes.Contains(13);
                _skipItemType = false;
            }
        }

        /// <summary>
        /// Any box change rebuilds the list from all thirteen boxes in ascending code order and
        /// replaces the row's value, so unchecking every box stores an empty list. For example,
        /// Total water depth plus U velocity gives [1, 5].
        /// </summary>
        private void chkItems_CheckedChanged(object sender, EventArgs e)
        {
            if (!_skipItemType && editorGrid.CurrentRowIndex > -1)
            {
                IList<int> itemTypes = new List<int>();
                if (chk_total.Checked)
                {
                    itemTypes.Add(1);
                }
                if (chk_pflux.Checked)
                {
                    itemTypes.Add(2);
                }
                if (chk_qflux.Checked)
                {
                    itemTypes.Add(3);
                }
                if (chk_water_level.Checked)
                {
                    itemTypes.Add(4);
                }
                if (chk_u.Checked)
                {
                    itemTypes.Add(5);
                }
                if (chk_v.Checked)
                {
                    itemTypes.Add(6);
                }
                if (chk_still.Checked)
                {
                    itemTypes.Add(7);
                }
                if (chk_shear_x.Checked)
                {
                    itemTypes.Add(8);
                }
                if (chk_shear_y.Checked)
                {
                    itemTypes.Add(9);
                }
                if (chk_shear_size.Checked)
                {
                    itemTypes.Add(10);
                }
                if (chk_speed.Checked)
                {
                    itemTypes.Add(11);
                }
                if (chk_direction.Checked)
                {
                    itemTypes.Add(12);
                }
                if (chk_froude.Checked)
                {
                    itemTypes.Add(13);
                }
                var id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "ItemTypes", itemTypes);
            }
        }

        /// <summary>
        /// The chosen path goes into the read-only text box and straight into the row's "FilePath"
        /// column. Cancel leaves both unchanged, and enableControls disables this button when the
        /// grid is empty.
        /// </summary>
        private void btnFilename_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "dfs0";
            saveFileDialog.FileName = txtFileName.Text;
            saveFileDialog.Filter = Resources.DFS0_FILE_FILTER;
            var dialogResult = saveFileDialog.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog.FileName;
                var id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "FilePath", txtFileName.Text);
            }
            saveFileDialog.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The file is opened only if the path names an existing file; otherwise the click does
            // nothing.
            if (File.Exists(txtFileName.Text))
            {
                Utility.SystemFile.Open(txtFileName.Text);
            }
        }
    }
}
