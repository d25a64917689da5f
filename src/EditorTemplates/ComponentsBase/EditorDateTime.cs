/*
 * A date-time picker bound to one DateTime field of the editor grid's current row. Assigning Grid,
 * only when BindPropertyField is set, takes the grid's provider and tooltip and subscribes to its
 * empty, row-changed and row-refresh events. A row change loads the row's value into the picker
 * and records it as originalValue. On Validating, a value that differs from originalValue is
 * written back for the current row's id. An empty grid disables the picker, and the ErrorProvider
 * methods let callers flag the control.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using LANNOLOR.Flooding.GUI.EditorTemplates.CustomDataTypes;
using LANNOLOR.Flooding.Interface.DataModule;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class EditorDateTime : DateTimePicker, IEditorCommonCtrl
    {
        protected IEditorDataProvider dataProvider;
        protected IEditorGrid grid;
        protected ToolTip toolTip;

        protected ErrorProvider errorProvider;

        private readonly Label _unitLabel;

        /// <summary>
        /// Last value read from or written to the row. Validating compares against it so that an
        /// unchanged value is not written again. It is DateTime.MinValue until a row is loaded.
        /// </summary>
        private DateTime originalValue;

        public EditorDateTime()
        {
            Format = DateTimePickerFormat.Custom;
            // Combining the culture's short date and long time patterns shows both date and time,
            // so time-of-day edits are visible too.
            this.CustomFormat = string.Format("{0} {1}", DateTimeFormatInfo.CurrentInfo.ShortDatePattern, DateTimeFormatInfo.CurrentInfo.LongTimePattern);
            errorProvider = new ErrorProvider();
            _unitLabel = new Label();
            originalValue = DateTime.MinValue;
            EnabledChanged += EditorDateTime_EnabledChanged;
            VisibleChanged += EditorDateTime_VisibleChanged;
            Validating += EditorDateTime_Validating;
        }
        [Browsable(true)]
        [Category("Extension")]
        public string BindPropertyField { get; set; }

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
            }
        }


        #region Method

        #region External Interface

        public void SetValueCascaded(DateTime newValue)
        {
            Value = newValue;
            // A Value set from code does not pass through focus loss, so validation is invoked
            // directly to store the new value.
            OnValidating(new CancelEventArgs());
        }


        public void SetError(string errorMsg)
        {
            errorProvider.SetError(this, errorMsg);
        }

        public void ClearError()
        {
            errorProvider.Clear();
        }

        #endregion

        #region Internation Event

        private void EditorDateTime_Validating(object sender, CancelEventArgs e)
        {
            if (grid == null || BindPropertyField == null || e.Cancel || !Enabled)
            {
                return;
            }
            // Equality with originalValue means the row already holds this value, so only stale
            // error marks are cleared.
            if (originalValue == Value)
            {
                errorProvider.Clear();
                return;
            }
            errorProvider.Clear();
            dataProvider.SetRowValue(Muid, BindPropertyField, Value);
            // Updating originalValue after the write stops the next validation from writing the
            // same value again.
            originalValue = Value;
        }

        private void EditorDateTime_EnabledChanged(object sender, EventArgs e)
        {
            _unitLabel.Enabled = Enabled;
        }

        private void EditorDateTime_VisibleChanged(object sender, EventArgs e)
        {
            _unitLabel.Visible = Visible;
        }


        protected virtual void OnClearViewData(object sender, EventArgs e)
        {
            Enabled = false;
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
            SetDateTimeValue(rowData);
        }

        private void SetDateTimeValue(System.Data.DataRow rowData)
        {
            if (rowData == null)
            {
                return;
            }
            // The cast requires the column to hold a DateTime, and any other content throws
            // InvalidCastException.
            var rowValue = (DateTime)rowData[BindPropertyField];
            // Validating is unhooked around the assignment so nothing raised during it can write
            // the loaded value back. originalValue is set to the same value, so the next
            // validation sees no change.
            Validating -= EditorDateTime_Validating;

            Value = rowValue;
            originalValue = rowValue;
            Validating += EditorDateTime_Validating;
        }
        #endregion
        #endregion
    }
}
