/*
 * Provides a grid cell for dates and times. Its value may be a DateTime or a text; ToDateTime
 * reads a text in the column's CustomFormat first, then in any form the current culture accepts,
 * and the cell shows the result in CustomFormat. Text that reads as neither is shown unchanged.
 * Editing goes through DateTimeEditingControl, a DateTimePicker that gives back CustomFormat text
 * and marks the grid's cell dirty when its value moves. The overrides for Clone, inherited state
 * and editor setup keep this working under Mono.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    /// <summary>
    /// A grid cell holding a date and time, edited with a DateTimePicker. The cell's value may be a
    /// DateTime or a text such as "yyyy-MM-dd HH:mm:ss"; both are shown in the column's format.
    /// </summary>
    public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
    {
        public DataGridViewDateTimeCell()
        {
            // The format is kept in the cell's own Style, which is why Clone must copy that style.
            Style.Format = DataGridViewDatetimeColumn.CustomFormat;
        }

        public override object Clone()
        {
            // Mono's Clone hands the template's style object to every clone; each cell keeps a copy of its own.
            var cell = (DataGridViewDateTimeCell)base.Clone();
            // The copy constructor gives the clone a separate style object, so a later change to
            // one cell's style leaves the others alone.
            cell.Style = new DataGridViewCellStyle(Style);
            return cell;
        }

        public override DataGridViewElementStates GetInheritedState(int rowIndex)
        {
            // Mono's BeginEdit takes ReadOnly from the column; a cell set editable in a read-only column stays so.
            var state = base.GetInheritedState(rowIndex);
            // Example: a cell with ReadOnly false in a read-only column gets the ReadOnly flag
            // from the base; the mask clears it, so the cell can still be edited. A cell that is
            // ReadOnly itself keeps the base state.
            return ReadOnly ? state : state & ~DataGridViewElementStates.ReadOnly;
        }

        public override Type EditType
        {
            get { return typeof(DateTimeEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            // A new row starts at the current time.
            get { return DateTime.Now; }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            DateTime time;
            // Text that reads as no date, such as "n/a", is shown as it is. A value that is
            // neither a DateTime nor a string gives null.
            return ToDateTime(value, out time) ? time.ToString(DataGridViewDatetimeColumn.CustomFormat) : value as string;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Mono edits the cell in its text box editing control instead of EditType's picker.
            var picker = DataGridView.EditingControl as DateTimeEditingControl;
            DateTime time;
            // The cell's stored Value is tried first, then the formatted text the grid passed in.
            // If neither reads as a date, the picker keeps its own value.
            if (picker != null && (ToDateTime(Value, out time) || ToDateTime(initialFormattedValue, out time)))
                picker.Value = time;
        }

        internal static bool ToDateTime(object value, out DateTime time)
        {
            if (value is DateTime)
            {
                time = (DateTime)value;
                return true;
            }
            var text = value as string;
            time = DateTime.MinValue;
            // The exact column format is tried before the general culture parse, so text the cell
            // wrote itself is read in that format.
            return text != null
                   && (DateTime.TryParseExact(text, DataGridViewDatetimeColumn.CustomFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out time)
                       || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out time));
        }
    }

    internal class DateTimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool _valueChanged;

        public DateTimeEditingControl()
        {
            // With the Custom format, the picker shows the same text as the cell.
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DataGridViewDatetimeColumn.CustomFormat;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString(DataGridViewDatetimeColumn.CustomFormat); }
            set
            {
                DateTime time;
                // Text that reads as no date leaves the picker's value unchanged.
                if (DataGridViewDateTimeCell.ToDateTime(value, out time))
                    Value = time;
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Arrow, Home, End and Page keys always stay with the picker. Other keys go to it only
            // when the grid doesn't claim them.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // The flag is what IsCurrentCellEdited reads when the grid itself does not report the
            // cell as dirty. Without a grid there is nothing to notify, but the flag is still set.
            _valueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
