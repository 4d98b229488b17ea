/*
 * Extension helpers that reach WPF DataGrid cells and rows through the visual tree.
 * CelulaSelecionada hands the current item's index and the current column's display index to
 * ObterCelula. ObterCelula gets the row container from GetRow, which scrolls the row into view
 * when virtualization has not generated it. It then finds the row's DataGridCellsPresenter with
 * GetVisualChild and takes the cell container from it. In the other direction, ObterIndiceDaLinha
 * reads a cell's row item by reflection and looks it up in the DataGrid found by
 * GetDataGridFromChild walking up the parents.
 */
using System.Reflection;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System;

namespace Titanium.Utilitarios
{
    public static class ListaEditavel
    {
        /// <summary>
        /// Depth-first search: each child is tested against T before its own subtree is searched,
        /// and the first match ends the loop; default(T) means no descendant matched.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            var child = default(T);
            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < numVisuals; i++)
            {
                var v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        public static DataGridCell CelulaSelecionada(this DataGrid grid)
        {
            // Without a current column there is no cell to return, so the result is null.
            if (grid.CurrentCell.Column == null) return null;
            return grid.ObterCelula(grid.Items.IndexOf(grid.CurrentCell.Item), grid.CurrentCell.Column.DisplayIndex);
        }

        /// <summary>
        /// IndexOf gives -1 when the current item is not in Items, for example when no cell is
        /// current.
        /// </summary>
        public static int LinhaSelecionada(this DataGrid grid) => grid.Items.IndexOf(grid.CurrentCell.Item);

        /// <summary>
        /// Gives 0 both for an empty grid and for a single-row grid; with 5 items it gives 4.
        /// </summary>
        public static int UltimaLinha(this DataGrid grid) => grid.Items != null && grid.Items.Count > 0 ? (grid.Items.Count - 1) : 0;

        /// <summary>
        /// Requires a current cell: when CelulaSelecionada returns null, reading Column throws.
        /// </summary>
        public static int ColunaSelecionada(this DataGrid grid) => grid.CelulaSelecionada().Column.DisplayIndex;

        public static DataGridCell ObterCelula(this DataGrid grid, int row, int column)
        {
            var rowContainer = GetRow(grid, row);
            if (rowContainer != null)
            {
                var presenter = GetVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(rowContainer);
                // column is a display index; the presenter's cell containers follow the order of
                // grid.Columns, so it is mapped to that column's position first.
                return (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(grid.Columns.IndexOf(grid.ColumnFromDisplayIndex(column)));
            }
            return null;
        }

        public static DataGridRow GetRow(DataGrid grid, int index)
        {
            try
            {
                // ContainerFromIndex returns null for rows that virtualization has not generated;
                // ScrollIntoView makes the grid create that row so the second lookup can find it.
                var row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
                if (row == null)
                {
                    grid.ScrollIntoView(grid.Items[index]);
                    row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
                }
                return row;
            }
            catch
            {
                // Any exception, such as an index outside grid.Items, makes the result null
                // instead of propagating.
                return null;
            }
        }

        public static int ObterIndiceDaLinha(DataGridCell dataGridCell)
        {
            // RowDataItem is a non-public DataGridCell property, so it is read through reflection
            // with NonPublic and Instance flags.
            PropertyInfo propriedade = dataGridCell.GetType().GetProperty("RowDataItem", BindingFlags.NonPublic | BindingFlags.Instance);
            var grid = GetDataGridFromChild(dataGridCell);
            return grid.Items.IndexOf(propriedade.GetValue(dataGridCell, null));
        }

        public static DataGrid GetDataGridFromChild(DependencyObject dataGridPart)
        {
            // Each step moves one parent up; reaching the root without meeting a DataGrid throws.
            if (VisualTreeHelper.GetParent(dataGridPart) == null) throw new NullReferenceException("Control is null.");
            if (VisualTreeHelper.GetParent(dataGridPart) is DataGrid) return (DataGrid)VisualTreeHelper.GetParent(dataGridPart);
            return GetDataGridFromChild(VisualTreeHelper.GetParent(dataGridPart));
        }

        public static void BarraRolagemItemFinal(DataGrid itensDataGrid, int linhasDataGrid)
        {
            // Scrolls only once the item count reaches linhasDataGrid; with linhasDataGrid 10 and
            // 8 items nothing happens, with 10 items the last one is brought into view.
            if (itensDataGrid.Items.Count < linhasDataGrid)
                return;
            itensDataGrid.ScrollIntoView(itensDataGrid.Items.GetItemAt(itensDataGrid.Items.Count - 1));
            itensDataGrid.UpdateLayout();
        }
    }
}
