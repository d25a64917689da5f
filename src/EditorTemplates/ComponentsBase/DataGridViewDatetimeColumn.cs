/*
 * Grid column whose constructor installs a DataGridViewDateTimeCell template and whose template
 * setter throws on other cell types; it also holds a shared date-time format built from the
 * current culture.
 */
using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public class DataGridViewDatetimeColumn : DataGridViewColumn
    {
        public  DataGridViewDatetimeColumn() : base(new DataGridViewDateTimeCell()){}

        /// <summary>
        /// Built once at type initialization, so later culture changes are not picked up; under
        /// en-US it reads "M/d/yyyy h:mm:ss tt".
        /// </summary>
        internal static string CustomFormat = string.Format("{0} {1}", System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern, System.Globalization.DateTimeFormatInfo.CurrentInfo.LongTimePattern);
     
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a DataGridViewDateTimeCell.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewDateTimeCell)))
                {
                    throw new System.InvalidCastException("Must be a DataGridViewDateTimeCell");
                }
                // A null value skips the type check and is stored as the template.
                base.CellTemplate = value;
            }
        }
    }
}
