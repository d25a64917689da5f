/*
 * A radio button that stands for one integer value of a field in the editor grid's current row.
 * Assigning Grid, only when BindPropertyField is set, subscribes to the grid's empty, row-changed
 * and row-refresh events. A row change checks the button when the stored value equals CheckValue,
 * and a click writes CheckValue for the current row's id. Buttons sharing a field with distinct
 * CheckValue values can each represent one choice. An empty grid disables and unchecks it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorRadioButton : RadioButton, IEditorCommonCtrl
    {
        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        private ToolTip _toolTip;

        protected ToolTip ToolTip
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                _toolTip = value;
                _toolTip.SetToolTip(this, BindPropertyField);
            }
        }
        [Browsable(true)]
        [Category("Extension")]
        public string BindPropertyField { get; set; }


        /// <summary>
        /// The integer this button stands for. The default is 1, and -1 makes a click throw.
        /// </summary>
        [DefaultValue(1)]
        [Browsable(true)]
        [Category("Extension")]
        public int CheckValue { get; set; } = 1;

        [Category("Extension")]
        [Browsable(true)]
        public string DependentMuid { get; set; }

        protected string Muid
        {
            get { return dataProvider.GetId(grid.CurrentRowIndex); }
        }

        protected int CurrentGridRowIndex
        {
            get { return grid.CurrentRowIndex; }
        }

        /// <summary>
        /// Without a bound field the assignment is ignored, so BindPropertyField must be set before
        /// Grid.
        /// </summary>
        public IEditorGrid Grid
        {
            set
            {
                if (string.IsNullOrEmpty(BindPropertyField))
                {
                    return;
                }
                if (grid != null)
                {
                    grid.GridEmpty -= OnGridEmpty;
                    grid.GridCurrentRowChanged -= OnGridCurrentRowChanged;
                    grid.GridCurrentRowDataRefresh -= OnGridCurrentRowChanged;
                }
                grid = value;
                if (grid == null)
                {
                    return;
                }
                dataProvider = grid.DataProvider;
                ToolTip = grid.ToolTip;
                grid.GridEmpty += OnGridEmpty;
                grid.GridCurrentRowChanged += OnGridCurrentRowChanged;
                grid.GridCurrentRowDataRefresh += OnGridCurrentRowChanged;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Only the clicked button writes. Unlike the check box it never stores an unchecked
            // value, so the row keeps the value of whichever button was chosen last.
            if (grid == null || BindPropertyField == null || !Enabled)
            {
                return;
            }
            if (CheckValue == -1)
            {
                throw new Exception(Resources.UNCHECKED_VALUE_OF_CHECKBOX_NOT_SET);
            }
            dataProvider.SetRowValue(Muid, BindPropertyField, CheckValue);
        }

        #region Method

        private void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
            Checked = false;
        }

        private void OnRestoreViewData(object sender, EventArgs e)
        {
            Enabled = true;
        }

        private void OnGridEmpty(object sender, DataEventArgs<bool> e)
        {
            if (e.Data)
            {
                OnClearViewData(sender, null);
            }
            else
            {
                OnRestoreViewData(sender, null);
            }
        }

        protected void OnGridCurrentRowChanged(object sender, DataEventArgs<int> e)
        {
            if (BindPropertyField == null)
            {
                return;
            }
            var rowData = dataProvider.GetDataRow(e.Data);
            SetRadioValue(rowData);
        }

        private void SetRadioValue(System.Data.DataRow rowData)
        {
            if (rowData == null)
            {
                Checked = false;
                return;
            }
            // The column must hold an int. A stored 2 checks the button whose CheckValue is 2 and
            // unchecks one with 1. A null row unchecks it.
            Checked = CheckValue == (int)rowData[BindPropertyField];
        }
        #endregion

    }
}
