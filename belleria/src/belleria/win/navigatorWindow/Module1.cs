using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using belleria.win.wpf;
using FDTableTypes;

namespace belleria.win.navigatorWindow
{
    /// <summary>
    /// The native functions the navigator's handler calls on the dynamic table and its owner.
    /// </summary>
    internal static unsafe class Module1
    {
        public static FDDynamicTable* GetDynamicTable(NavigatorViewController* controller) => controller->mTable;

        public static string GetColumnIdentifier(ControlKeyText* identifier) => identifier->ToString();

        private static NorlaNix.Navigator GetView(FDDynamicTable* table) => (NorlaNix.Navigator)GCHandle.FromIntPtr(table->mView).Target;

        /// <summary>
        /// The table keeps the grid's column order, as the user dragged the headers.
        /// </summary>
        public static void UpdateTableColumns(FDDynamicTable* table)
        {
            DataGrid grid = GetView(table).dynamicTableView;
            NavigatorViewController.GetModel(table).SetColumnOrder(grid.Columns.OrderBy(column => column.DisplayIndex).Select(column => (string)column.Header).ToList());
        }

        /// <summary>
        /// Closes the cell's context menu if it is open.
        /// </summary>
        public static void CloseTableContextMenu(FDDynamicTable* table, bool immediately)
        {
            if (table->mContextMenu != IntPtr.Zero)
            {
                var menu = (ContextMenu)GCHandle.FromIntPtr(table->mContextMenu).Target;
                menu.IsOpen = false;
                GCHandle.FromIntPtr(table->mContextMenu).Free();
                table->mContextMenu = IntPtr.Zero;
            }
        }

        public static void SetContextMenu(FDDynamicTable* table, ContextMenu menu)
        {
            CloseTableContextMenu(table, true);
            table->mContextMenu = GCHandle.ToIntPtr(GCHandle.Alloc(menu));
        }

        /// <summary>
        /// Makes the cell, kept inside the table and on a shown column, the grid's current cell;
        /// while the grid holds the keyboard focus, the cell takes it, so its editor does when the
        /// row opens for editing.
        /// </summary>
        public static void SelectTableCell(FDDynamicTable* table, int row, int column)
        {
            NorlaNix.Navigator view = GetView(table);
            DataGrid grid = view.dynamicTableView;
            int[] cell = FDNavigatorModel.NextCell(row, column, FDDynamicTable.Direction.Stay, grid.Items.Count, grid.Columns.Count);
            var shown = Enumerable.Range(0, grid.Columns.Count).Select(index => grid.ColumnFromDisplayIndex(index).Visibility == Visibility.Visible).ToList();
            cell[1] = FDNavigatorModel.ShownColumn(cell[1], table->mNextPageRecommendation, shown);
            table->mSelectedRow = cell[0];
            table->mSelectedColumn = cell[1];
            if (grid.Items.Count == 0)
                return;
            DataGridColumn current = grid.ColumnFromDisplayIndex(cell[1]);
            if (grid.CurrentItem != grid.Items[cell[0]] || grid.CurrentColumn != current)
                grid.CurrentCell = new DataGridCellInfo(grid.Items[cell[0]], current);
            if (grid.IsKeyboardFocusWithin && grid.ItemContainerGenerator.ContainerFromIndex(cell[0]) is DataGridRow rowContainer)
                view.GetDataGridCell(rowContainer, grid.Columns.IndexOf(current))?.Focus();
        }

        /// <summary>
        /// Selects the cell and opens its editor.
        /// </summary>
        public static void OpenTableCell(FDDynamicTable* table, int row, int column)
        {
            SelectTableCell(table, row, column);
            GetView(table).ActivateCell(row, column);
        }

        public static void SetNextPageRecommendation(FDDynamicTable* table, FDDynamicTable.Direction direction)
        {
            table->mNextPageRecommendation = direction;
        }

        public static void ShowExport(NavigatorViewController* controller) => NavigatorViewController.GetHandler(controller).ExportTable();

        public static void ShowTags(NavigatorViewController* controller) => NavigatorViewController.GetHandler(controller).ShowPane(NavigatorWindowEventHandler.Pane.Tags);

        public static void ShowCastList(NavigatorViewController* controller) => NavigatorViewController.GetHandler(controller).ShowPane(NavigatorWindowEventHandler.Pane.CastList);

        public static void ShowInclusivity(NavigatorViewController* controller) => NavigatorViewController.GetHandler(controller).ShowPane(NavigatorWindowEventHandler.Pane.Inclusivity);
    }
}
