using System.Windows.Forms;

namespace LANNOLOR.Flooding.GUI.EditorTemplates.ComponentsBase
{
    public static class DataGridViewColumnsExtensions
    {
        /// <summary>
        /// The first visible, unfrozen column after start in display order, or null. It stands for
        /// GetNextColumn(start, Visible, Frozen), which gives null under Mono.
        /// </summary>
        public static DataGridViewColumn NextVisibleColumn(this DataGridViewColumnCollection columns, DataGridViewColumn start)
        {
            DataGridViewColumn next = null;
            foreach (DataGridViewColumn column in columns)
            {
                if (column.Visible && !column.Frozen && column.DisplayIndex > start.DisplayIndex
                    && (next == null || column.DisplayIndex < next.DisplayIndex))
                    next = column;
            }
            return next;
        }
    }
}
