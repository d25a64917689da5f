/*
 * A read-only label that shows one field of the editor grid's current row, with a companion unit
 * label placed to its right. Assigning Grid, only when BindPropertyField is set, takes the grid's
 * provider and tooltip, subscribes to the empty, row-changed and row-refresh events, and then adds
 * the unit label to the parent once. On a row change the text becomes the field's value, with
 * domain integers shown as their choice names, and the unit text is refreshed from the field info.
 * An empty grid disables the label and blanks its text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.GUI.Properties;
using LANNOLOR.Flooding.GUI.Utility;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorLabel : Label, IEditorCommonCtrl
    {
        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        protected ToolTip toolTip;

        protected ErrorProvider errorProvider;

        private Label _unitLabel;

        public EditorLabel()
        {
            errorProvider = new ErrorProvider();
            _unitLabel = new Label();

            // Hidden by default, and a designer setting applied after construction overrides this.
            UnitLabelVisible = false;
            EnabledChanged += EditorLabel_EnabledChanged;
            VisibleChanged += EditorLabel_VisibleChanged;

        }

        #region Extension Properties

        [Browsable(true)]
        [Category("Extension")]
        public string BindPropertyField { get; set; }

        [Category("Extension")]
        [Browsable(true)]
        public bool UnitLabelVisible { get; set; }

        protected ToolTip ToolTip
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                toolTip = value;
                toolTip.SetToolTip(this, BindPropertyField);
            }
        }


        #endregion

        protected string Muid
        {
            get { return dataProvider.GetId(grid.CurrentRowIndex); }
        }

        public virtual IEditorGrid Grid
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
                // This runs after the grid and provider are assigned because the unit text comes
                // from the provider's field info. It also uses Parent, so Grid must be set after
                // the label is placed on its container.
                InitUnitLabel();
            }
        }

        private void InitUnitLabel()
        {
            try
            {
                // The Contains check makes repeated Grid assignments add the unit label only once.
                if (Parent.Controls.Contains(_unitLabel))
                {
                    return;
                }
                _unitLabel.AutoSize = true;
                Parent.Controls.Add(_unitLabel);
                Point oPoint;
                oPoint = new Point(Location.X, Location.Y);
                _unitLabel.Text = dataProvider.FieldInfos[BindPropertyField].UserUnitDescription;
                // The unit label sits at the label's right edge, centred vertically. A label at
                // (100, 20) of size 80×24 with a 16-pixel-high unit label puts it at (180, 24).
                oPoint.Offset(Width, (Height - _unitLabel.Height) / 2);
                _unitLabel.Location = oPoint;
                _unitLabel.Visible = UnitLabelVisible;
            }
            catch (Exception)
            {
                // Any failure during setup shows an error naming the field and is then rethrown,
                // so the Grid assignment fails too.
                MessageBox.Show(string.Format(Resources.INIT_UNIT_FAILED, BindPropertyField), Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        #region Method

        public void SetError(string errorMsg)
        {
            errorProvider.SetError(this, errorMsg);
        }

        public void ClearError()
        {
            errorProvider.Clear();
        }

        public void SetText(string text)
        {
            Text = text;
        }

        #region Internation Event

        private void EditorLabel_EnabledChanged(object sender, EventArgs e)
        {
            _unitLabel.Enabled = this.Enabled;
        }

        private void EditorLabel_VisibleChanged(object sender, EventArgs e)
        {
            // Both the label's visibility and UnitLabelVisible are required. Hiding the label
            // therefore hides its unit, and a unit set up as hidden stays hidden.
            _unitLabel.Visible = UnitLabelVisible && this.Visible;
        }

        protected virtual void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
            Text = string.Empty;
        }

        private void OnRestoreViewData(object sender, EventArgs e)
        {
            Enabled = true;
        }

        /// <summary>
        /// Grid中是否有行可以编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        /// <summary>
        /// 当前行改变时设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnGridCurrentRowChanged(object sender, DataEventArgs<int> e)
        {
            if (BindPropertyField == null)
            {
                return;
            }
            var rowData = dataProvider.GetDataRow(e.Data);
            SetLabelValue(rowData);
            // The unit text is refreshed on each row so it follows the field info after every row
            // change.
            UpdateDynamicEumType(rowData);
        }

        private void UpdateDynamicEumType(DataRow rowData)
        {
            if (rowData == null)
            {
                return;
            }

            FieldInfo fieldInfo = dataProvider.FieldInfos[BindPropertyField];

            _unitLabel.Text = fieldInfo.UserUnitDescription;

        }

        private void SetLabelValue(DataRow rowData)
        {
            if (rowData == null)
            {
                Text = null;
                return;
            }
            if (dataProvider.FieldInfos[BindPropertyField].IsDomain)
            {
                var list = dataProvider.GetDomainFieldStrings(BindPropertyField);
                var objValue = rowData[BindPropertyField];
                // A domain field stores an integer, shown as the matching choice's name. When no
                // choice has that value, the raw number is shown, so 3 with no choice 3 shows "3".
                var choice = Choice.GetChoiceByValue(list, (int)objValue);
                Text = choice != null ? choice.Name : objValue.ToString();
            }
            else
            {
                // Other fields show the value's ToString, so DBNull shows an empty string.
                Text = rowData[BindPropertyField].ToString();
            }
        }
        #endregion
        #endregion
    }
}
