using System;
using System.Linq;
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

        /// <summary>
        /// Makes the row of a clicked row header current, as .NET does; Mono only selects it, and
        /// the grid's actions and detail panels follow the current row. The rows selected before
        /// are kept, so that the click extends or toggles them as usual.
        /// </summary>
        public static void MakeClickedRowCurrent(this DataGridView grid)
        {
            grid.MouseDown += (sender, e) =>
            {
                var hit = grid.HitTest(e.X, e.Y);
                if (hit.Type != DataGridViewHitTestType.RowHeader || hit.RowIndex == grid.CurrentCellAddress.Y)
                    return;
                var selected = grid.SelectedRows.Cast<DataGridViewRow>().ToList();
                grid.CurrentCell = grid[grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex
                    : grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index, hit.RowIndex];
                selected.ForEach(row => row.Selected = true);
            };
        }

        /// <summary>
        /// Whether the current cell's text was changed in its editor. It stands for
        /// IsCurrentCellDirty, which Mono never sets; there the editing control tells.
        /// </summary>
        public static bool IsCurrentCellEdited(this DataGridView grid)
        {
            var editingControl = grid.EditingControl as IDataGridViewEditingControl;
            return grid.IsCurrentCellDirty || (editingControl != null && editingControl.EditingControlValueChanged);
        }

        /// <summary>
        /// The text of the grid's copy of its selected cells. Mono also writes the hidden columns
        /// between the first and the last selected one (after the row header when whole rows are
        /// selected), where a paste would step over them; their values are taken out.
        /// </summary>
        public static string CopiedText(this DataGridView grid, DataObject copied)
        {
            string text = copied.GetText();
            if (Type.GetType("Mono.Runtime") == null)
                return text;
            var columns = grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.ColumnIndex).ToList();
            int first = columns.Min(), span = columns.Max() - first + 1;
            return string.Join("\r\n", text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Select(line =>
            {
                string[] values = line.Split('\t');
                int header = values.Length - span;
                return string.Join("\t", values.Where((value, k) => k < header || grid.Columns[first + k - header].Visible));
            }));
        }
    }
}
