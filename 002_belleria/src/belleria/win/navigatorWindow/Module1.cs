using System;
using System.Linq;
using System.Runtime.InteropServices;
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

        public static void SelectTableCell(FDDynamicTable* table, int row, int column)
        {
            table->mSelectedRow = row;
            table->mSelectedColumn = column;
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
