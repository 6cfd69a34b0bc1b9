/*
 * Shows a MapTable in a fixed, unsortable DataGridView. ShowTable rebuilds every column and row
 * from the table's headings and data. MarkCell then highlights one cell yellow and clears the cell
 * it marked before. ShowTable must run before MarkCell, because MarkCell's row and column index
 * into the rows ShowTable built.
 */
using System.Drawing;
using System.Windows.Forms;
using NsMapClass;

namespace GridTest
{
    /// <summary>
    /// The grid for a MapTable: one grid row per table row headed by its RowHeading, one column per table
    /// column headed by its ColumnHeading; one cell can be marked (the cell the engine runs in).
    /// </summary>
    public class MapGrid : DataGridView
    {
        /// <summary>
        /// F0 rounds to a whole number, so 1234.6 shows as 1235.
        /// </summary>
        private const string ValueFormat = "F0";
        /// <summary>
        /// Remembered so that the next MarkCell can clear the cell's colour. It is null until a
        /// cell is marked, and again after every ShowTable.
        /// </summary>
        private DataGridViewCell MarkedCell;

        public MapGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidth = 80;
            ScrollBars = ScrollBars.None;
        }

        public static string CellText(double value)
        {
            // NaN shows as an empty cell rather than the text NaN.
            return double.IsNaN(value) ? "" : value.ToString(ValueFormat);
        }

        public void ShowTable(MapTable table)
        {
            // Rows.Clear removes the old cell, so the mark is dropped first.
            MarkedCell = null;
            Rows.Clear();
            Columns.Clear();
            foreach (double heading in table.ColumnHeading)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = CellText(heading);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = 64;
                Columns.Add(column);
            }
            for (int row = 0; row < table.RowHeading.Count; row++)
            {
                Rows.Add();
                Rows[row].HeaderCell.Value = CellText(table.RowHeading[row]);
                // Columns.Count comes from ColumnHeading, so each Data row needs at least that
                // many values.
                for (int col = 0; col < Columns.Count; col++)
                {
                    Rows[row].Cells[col].Value = CellText(table.Data[row][col]);
                }
            }
            // Clearing the current cell leaves the rebuilt grid with no cell selected.
            CurrentCell = null;
        }

        public void MarkCell(int row, int col)
        {
            // The DataGridView check skips a cell that no longer belongs to this grid.
            if (MarkedCell != null && MarkedCell.DataGridView == this)
            {
                MarkedCell.Style.BackColor = Color.Empty;
                InvalidateCell(MarkedCell);
            }
            MarkedCell = Rows[row].Cells[col];
            MarkedCell.Style.BackColor = Color.Yellow;
            InvalidateCell(MarkedCell);
        }
    }
}
