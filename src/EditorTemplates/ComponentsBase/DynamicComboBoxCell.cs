/*
 * Shows a combo box cell's value as its own text when the value is a string, instead of the base
 * cell's formatting against its item list. Any other value shows as empty.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class DynamicComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                                                  TypeConverter valueTypeConverter,
                                                  TypeConverter formattedValueTypeConverter,
                                                  DataGridViewDataErrorContexts context)
        {
            // The `as` cast gives null for non-string values, so such cells display nothing rather
            // than failing a lookup.
            return value as string;
        }
    }
}
