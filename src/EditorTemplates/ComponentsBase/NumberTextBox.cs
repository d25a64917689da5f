using System.ComponentModel;
using System.Globalization;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    /// <summary>
    /// A text box that accepts only numbers of its ContentType (in the current culture; the positive
    /// types take zero too). Other text typed in is refused when the box is left: it shows an error and keeps
    /// the focus, and Escape brings back the last accepted text.
    /// </summary>
    internal class NumberTextBox : FloodingTextBox
    {
        public enum ContentType
        {
            Integer,
            PositiveInteger,
            Double,
            PositiveDouble
        }

        public ContentType Type { get; set; }

        protected override void OnValidating(CancelEventArgs e)
        {
            bool integer = Type == ContentType.Integer || Type == ContentType.PositiveInteger;
            bool positive = Type == ContentType.PositiveInteger || Type == ContentType.PositiveDouble;
            double value;
            if (Enabled && !ReadOnly && !(double.TryParse(Text, integer ? NumberStyles.Integer : NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                && (!positive || value >= 0)))
            {
                SetError("The value must be " + (integer ? "a whole number" : "a number") + (positive ? " not below zero." : "."));
                e.Cancel = true;
            }
            base.OnValidating(e);
        }
    }
}
