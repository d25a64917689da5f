/*
 * A check box bound to one integer column of the row selected in an editor grid. Assigning Grid,
 * which only takes effect once BindPropertyField is set, wires the box to the grid's empty,
 * row-changed and row-refresh events. A row change reads the bound column and ticks the box when
 * it equals CheckValue. A user click writes CheckValue or UnCheckValue back through the data
 * provider, keyed by the current row's id. When the grid reports it is empty, the box is disabled
 * and cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorCheckBox : CheckBox, IEditorCommonCtrl
    {
        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        private ToolTip _toolTip;

        [Category("Extension")]
        [Browsable(true)]
        public string BindPropertyField { get; set; }

        #region Extension Properties

        /// <summary>
        /// Stored when the box is checked. The default is 1, and -1 counts as unset and makes a
        /// click throw.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(1)]
        [Category("Extension")]
        public int CheckValue { get; set; } = 1;

        /// <summary>
        /// Stored when the box is unchecked. The default is 0, and -1 likewise makes a click throw.
        /// </summary>
        [DefaultValue(0)]
        [Category("Extension")]
        [Browsable(true)]
        public int UnCheckValue { get; set; }

        [Browsable(true)]
        [Category("Extension")]
        public string DependentMuid { get; set; }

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

        #endregion

        /// <summary>
        /// Id of the grid's current row as given by the data provider, used as the key when the
        /// value is written back.
        /// </summary>
        protected string Muid
        {
            get { return dataProvider.GetId(grid.CurrentRowIndex); }
        }

        protected int CurrentGridRowIndex
        {
            get { return grid.CurrentRowIndex; }
        }

        public virtual IEditorGrid Grid
        {
            set
            {
                // Without a bound field the grid is ignored entirely, so BindPropertyField has to
                // be set before Grid or the box never receives row data.
                if (string.IsNullOrEmpty(BindPropertyField))
                {
                    return;
                }
                if (grid != null)
                {
                    grid.GridEmpty -= OnGridEmpty;
                    grid.GridCurrentRowChanged -= OnGridCurrentRowChanged;
                    // A row refresh reuses the row-changed handler, so a reloaded row updates the
                    // check state the same way.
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
            // With AutoCheck on, base.OnClick has already toggled the check state, so the value
            // written reflects the new state. With the defaults, ticking stores 1 and unticking
            // stores 0.
            if (grid == null || BindPropertyField == null || !Enabled)
            {
                return;
            }
            if (CheckValue == -1)
            {
                throw new Exception(Resources.CHECK_VALUE_OF_CHECK_BOX_NOT_SET);
            }
            if (UnCheckValue == -1)
            {
                throw new Exception(Resources.UNCHECK_FIELD_OF_CHECK_BOX_NOT_SET);
            }
            dataProvider.SetRowValue(Muid, BindPropertyField, Checked ? CheckValue : UnCheckValue);
        }

        #region Method

        protected void OnClearViewData(object sender, EventArgs e)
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
            if (dataProvider == null || BindPropertyField == null)
            {
                return;
            }
            var rowData = dataProvider.GetDataRow(e.Data);
            SetCheckValue(rowData);
        }

        private void SetCheckValue(System.Data.DataRow rowData)
        {
            if (rowData == null)
            {
                Checked = false;
                return;
            }
            // The column is unboxed as int, so it must hold integers. A stored 1 with CheckValue 1
            // ticks the box, and any other value, UnCheckValue included, clears it.
            Checked = CheckValue == (int)rowData[BindPropertyField];
        }

        #endregion
    }
}
