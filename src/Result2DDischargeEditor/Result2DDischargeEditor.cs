/*
 * Binds three group boxes of input controls to the editor grid so they show and edit the grid's
 * current row. Grid events enable the file buttons and the location group only when rows exist.
 * They also enable the start and end pickers only when the current row's stored period is
 * Interval. The file button picks a dfs2 path and writes it to the row through the data provider,
 * and the open button opens that file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase;
using LANNOLOR.Flooding.GUI.EditorTemplates.EditorBase;
using LANNOLOR.Flooding.Interface.DataModule;
using LANNOLOR.Flooding.GUI.Properties;
using System.IO;
using System.Diagnostics;

namespace LANNOLOR.Flooding.GUI.Result2DDischargeEditor
{
    public partial class Result2DDischargeEditor : EditorBase
    {
        public Result2DDischargeEditor()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Binding happens once, before the base load runs, and only when a data provider is
            // set.
            if (dataProvider != null && !Loaded)
            {
                InitControls();
            }
            base.OnLoad(e);
        }

        private void InitControls()
        {
            BindGridToInputControls(grpGeneral);
            BindGridToInputControls(grpLocation);
            BindGridToInputControls(grpPeriod);
        }

        protected override void OnGridEmpty(bool bGridEmpty)
        {
            // enableControls leaves the General and Period groups enabled; only the two file
            // buttons and the Location group follow the grid's emptiness.
            enableControls(!bGridEmpty);
            if (!bGridEmpty)
                cboPeriod_SelectedIndexChanged(this, null);
            base.OnGridEmpty(bGridEmpty);
        }

        protected override void OnGridCurrentRowChanged(DataRow currentRow)
        {
            // Mono tells a pick's index change before the pick is stored; the pickers follow the
            // stored period once the row is refreshed.
            cboPeriod_SelectedIndexChanged(this, null);
        }

        private void enableControls(bool enable)
        {
            btnFilename.Enabled = btnEdit.Enabled = enable;
            grpLocation.Enabled = enable;
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A CurrentRowIndex of -1 means there is no current row, and the pickers keep their
            // current state.
            if (editorGrid.CurrentRowIndex >-1) 
            {
                DataRow currentRow = dataProvider.GetDataRow(editorGrid.CurrentRowIndex);
                if(currentRow != null)
                {
                    PeriodType type = (PeriodType) currentRow["Period"];
                    enableDateTimeControls(type == PeriodType.Interval);
                }
            }
        }
        private void enableDateTimeControls(bool enalbe)
        {
            dateTimeStart.Enabled = enalbe;
            dateTimeEnd.Enabled = enalbe;
        }

        private void btnFilename_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "dfs2";
            saveFileDialog.FileName = txtFileName.Text;
            saveFileDialog.Filter = Resources.DFS2_FILE_FILTER;
            DialogResult result = saveFileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                this.txtFileName.Text = saveFileDialog.FileName;
                // Both the text box and the current row's FilePath receive the chosen path, and
                // the row is found by its id. Cancel leaves both unchanged.
                string id = dataProvider.GetId(editorGrid.CurrentRowIndex);
                dataProvider.SetRowValue(id, "FilePath", txtFileName.Text);
            }
            saveFileDialog.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A path that does not exist yet, such as a new name just picked in the save dialog,
            // does nothing.
            if (File.Exists(txtFileName.Text))
                Utility.SystemFile.Open(txtFileName.Text);
        }
    }
}
