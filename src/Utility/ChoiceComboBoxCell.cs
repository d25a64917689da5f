using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.Utility
{
    /// <summary>
    /// A combo box cell over a list of Choice that shows the name of its value and takes the value of
    /// a chosen name, as .NET's combo cell does; Mono's shows and parses the raw value.
    /// </summary>
    public class ChoiceComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            Choice choice = Choices.FirstOrDefault(c => Equals(c.Value, value));
            return choice != null ? choice.Name : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            Choice choice = Choices.FirstOrDefault(c => Equals(c.Name, formattedValue));
            return choice != null ? choice.Value : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        private System.Collections.Generic.IEnumerable<Choice> Choices
        {
            get { return DataSource is IEnumerable ? ((IEnumerable)DataSource).OfType<Choice>() : Enumerable.Empty<Choice>(); }
        }
    }
}
