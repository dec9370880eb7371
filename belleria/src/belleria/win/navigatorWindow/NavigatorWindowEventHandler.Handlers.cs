/*
 * Keeps the WPF navigator in step with the native model, which it reaches through the dynamic
 * table every time. Handlers change the model first, then rebuild: LoadTable redoes columns and
 * rows, LoadRows only rows, LoadDataForRow one row. mRows holds the model's rows in shown order,
 * and grid row i is mRows[i], so every rebuild must refresh mRows before rows are added. A grid
 * selection frames its scene's rows, is passed to the native table with SelectTableCell and raises
 * SceneSelectionChanged. The side panes' native owners are made the first time they are shown and
 * are kept after that.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using belleria.win.wpf;
using FDTableTypes;
using Xceed.Wpf.Toolkit;
using static belleria.win.navigatorWindow.Module1;
using DataType = NorlaNix.Navigator.DataType;

namespace belleria.win.navigatorWindow
{
    // The navigator's tables, tabs, columns, search, filter, sort, zoom and edits, over the
    // native table's model.
    partial class NavigatorWindowEventHandler
    {
        /// <summary>
        /// Picks the pane ShowPane shows; Inclusivity is handled by its default branch.
        /// </summary>
        public enum Pane
        {
            CastList,
            Tags,
            Inclusivity
        }

        /// <summary>
        /// The zoom range is in percent. It is applied only to zoom typed into the combo; a value
        /// picked from the list is not clamped.
        /// </summary>
        private const double kMinZoom = 75;
        private const double kMaxZoom = 300;

        /// <summary>
        /// The model's rows in shown order, indexed like the grid's rows; LoadRows replaces the
        /// whole list.
        /// </summary>
        private List<NavRow> mRows = new List<NavRow>();
        /// <summary>
        /// The native pane owners are null until ShowPane first creates them; after that they are
        /// reused.
        /// </summary>
        private unsafe wpf.FWPFNavCastListViewController* mCastList;
        private unsafe wpf.FWPFNavTagsViewController* mTags;
        private unsafe wpf.FWPFInclusivityPanel* mInclusivity;

        /// <summary>
        /// Raised when the selected scene changes; the panes follow it.
        /// </summary>
        public event Action? SceneSelectionChanged;

        public FDScript Script => Model.Script;

        /// <summary>
        /// The selected row's scene (a note's scene for a note), or -1.
        /// </summary>
        public int SelectedScene
        {
            get
            {
                // With no selection, SelectedIndex is -1 and GetRow returns null, so the property
                // gives -1.
                NavRow? row = GetRow(mNavigatorView.dynamicTableView.SelectedIndex);
                if (row == null || row.Kind == NavRowKind.Character)
                    return -1;
                // The Index of a note row indexes NavigatorData.Notes, and the note's AfterScene
                // names its scene.
                return row.Kind == NavRowKind.Scene ? row.Index : Model.Script.NavigatorData.Notes[row.Index].AfterScene;
            }
        }

        /// <summary>
        /// The model is not cached; each access goes through the native table again.
        /// </summary>
        private unsafe FDNavigatorModel Model => NavigatorViewController.GetModel(GetDynamicTable(mNavViewController));

        //-----------------------------------------------------
        // Loading
        //-----------------------------------------------------

        // Builds the tabs and the shown tab's table from the native model
        public void LoadNavigator()
        {
            FDNavigatorModel model = Model;
            // The old tab items are removed first, so reloading never shows a tab twice.
            RemoveAllTabs();
            mNavigatorView.AddNewTabButton();
            foreach (NavTab tab in model.Tabs)
            {
                AddTabItem(tab);
            }
            // An empty or whitespace search shows the placeholder "Search"; ApplySearch treats
            // that text as no search while the box lacks focus.
            mNavigatorView.txtSearch.Text = string.IsNullOrWhiteSpace(model.SearchString) ? "Search" : model.SearchString;
            mNavigatorView.txtFilter.Text = model.FilterString;
            // The filter box is collapsed exactly when the stored filter is blank.
            if (string.IsNullOrWhiteSpace(model.FilterString))
                CollapseFilter();
            else
                ExpandFilter();
            mNavigatorView.ArePanelsInitialized = true;
            SetCurrentTab(model.CurrentTab.Uid);
            // The table is built for the model's current tab after that tab has been selected.
            LoadTable();
            // The zoom combo shows the slider's zoom once the window has loaded it.
            mNavigatorView.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(UpdateZoomValues));
        }

        private void AddTabItem(NavTab tab)
        {
            mNavigatorView.AddTab(tab.Uid, tab.Title, tab.Glyph);
            // The item is looked up by the uid just given to AddTab, so it is expected to exist.
            TabItem item = GetTabItemByUid(tab.Uid)!;
            // The tab's menu: Close removes the tab.
            var close = new MenuItem { Name = "Close", Header = "Close" };
            // The item's Name, "Close", is what tells the shared handler which menu item was
            // clicked.
            close.Click += OnClickedContextMenuItem;
            item.ContextMenu = new ContextMenu();
            item.ContextMenu.Items.Add(close);
        }

        // Builds the shown tab's columns and rows
        private void LoadTable()
        {
            NavTab tab = Model.CurrentTab;
            // Any edit in progress is dropped before the grid is cleared, so no edit refers to a
            // row that is gone.
            ResetEditingRow();
            // The row collection is made once and reused by later loads.
            if (mNavigatorView.TableData == null)
            {
                mNavigatorView.TableData = new ObservableCollection<object>();
            }
            mNavigatorView.ClearDataGrid();
            foreach (NavColumn column in tab.Columns)
            {
                // Columns are added in the model's order with its width and visibility. The
                // model's type is converted by number into the view's DataType.
                mNavigatorView.AddDataColumn(column.Name, column.Width, column.Visible, (DataType)column.Type, null);
            }
            if (tab.SortColumn != null)
            {
                mNavigatorView.SetSortColumn(tab.SortColumn, tab.SortAscending);
            }
            // Rows come after columns, because CreateRowData reads the grid's columns to fill each
            // row.
            LoadRows();
            // A column menu that is open is rebuilt, so its check boxes match the new columns.
            if (IsColumnMenuShowing())
            {
                BuildColumnsMenu();
            }
        }

        // Fills the rows as the model gives them: searched, filtered and sorted
        private void LoadRows()
        {
            // The old scope frame indices point into the old rows, so they are cleared here
            // together with the rows.
            mRows = Model.GetRows();
            mNavigatorView.ClearData();
            for (int i = 0; i < mRows.Count; i++)
            {
                mNavigatorView.AddRow(CreateRowData(i));
            }
            mScopeRangeStart = -1;
            mScopeRangeEnd = -1;
        }

        private IDictionary<string, object> CreateRowData(int rowIndex)
        {
            IDictionary<string, object> row = mNavigatorView.CreateRow();
            // Each row's data carries its index into mRows under "__rowIdx".
            mNavigatorView.AddMetadataToRow(row, "__rowIdx", rowIndex);
            foreach (DataGridColumn column in mNavigatorView.dynamicTableView.Columns)
            {
                // The column name used to look up the value is the grid column's header, so
                // headers must equal the model's column names.
                mNavigatorView.AddColumnDataToRow(row, column, GetCellValue(mRows[rowIndex], (string)column.Header));
            }
            return row;
        }

        // A cell's value as its column shows it: text, rich text, colour, check or icon
        private object GetCellValue(NavRow row, string columnName)
        {
            NavColumn column = Model.FindColumn(columnName);
            string text = Model.GetCellText(row, columnName);
            switch (column.Type)
            {
                case Column.DataType.kText:
                case Column.DataType.kMultiLineText:
                    // Text cells are given as RTF; RtfToText turns edited RTF back into plain
                    // text.
                    return FDNavigatorModel.ToRtf(text);
                case Column.DataType.kColor:
                    // An empty colour is shown as transparent. Other text is parsed as a colour,
                    // such as the "#RRGGBB" form OnSelectedTextColorChanged writes.
                    return string.IsNullOrEmpty(text) ? Colors.Transparent : (Color)ColorConverter.ConvertFromString(text);
                case Column.DataType.kCheckbox:
                    // Any non-empty text counts as checked; "" is unchecked.
                    return text.Length > 0;
                case Column.DataType.kImage:
                    // Every row gets an icon, but only an included character's icon is visible; on
                    // all other rows it has opacity 0.
                    return CreateCharacterIcon(row.Kind == NavRowKind.Character && Model.IsIncluded(row.Character));
                default:
                    return text;
            }
        }

        // A character's icon; half strength while included, hidden while left out
        private static Image CreateCharacterIcon(bool included)
        {
            var person = new GeometryGroup();
            // The head is a circle of radius 4 centred at (10, 4), and the body is a 12-by-5
            // rounded rectangle at (4, 9).
            person.Children.Add(new EllipseGeometry(new Point(10, 4), 4, 4));
            person.Children.Add(new RectangleGeometry(new Rect(4, 9, 12, 5), 3, 3));
            return new Image { Source = new DrawingImage(new GeometryDrawing(Brushes.Black, null, person)), Opacity = included ? 0.5 : 0 };
        }

        // Loads one row's cells again
        public void LoadDataForRow(int rowIndex)
        {
            // An index outside mRows is ignored, so a stale index cannot throw.
            if (rowIndex >= 0 && rowIndex < mRows.Count)
            {
                mNavigatorView.UpdateRow(rowIndex, CreateRowData(rowIndex));
            }
        }

        private NavRow? GetRow(int rowIndex)
        {
            // Returns null for -1 and for any index past the end.
            return rowIndex >= 0 && rowIndex < mRows.Count ? mRows[rowIndex] : null;
        }

        //-----------------------------------------------------
        // Tabs
        //-----------------------------------------------------

        // The add-tab menu: a new tab of the kind chosen
        private void OnClickedAddTabMenu(object sender, RoutedEventArgs args)
        {
            // The menu item's Tag carries the kind of tab to add; items without such a tag do
            // nothing.
            if (sender is MenuItem item && item.Tag is NavTabKind kind)
            {
                NavTab tab = Model.AddTab(kind);
                AddTabItem(tab);
                // Selecting the new tab raises the tab selection handler, which loads its table.
                SetCurrentTab(tab.Uid);
            }
        }

        // Shows the selected tab's table; the "+" tab only opens its menu
        private void TabControlSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // SelectionChanged bubbles up from selectors inside the tabs, such as the grid, so
            // only events raised by the tab control itself are handled.
            if (args.Source != mNavigatorView.actionTabs || GetCurrentTab() is not TabItem tab)
                return;
            if (tab.Name == "Addtab")
            {
                // Picking the "+" tab selects the model's current tab again, so the table never
                // shows the "+" tab.
                TabItem? current = GetTabItemByUid(Model.CurrentTab.Uid);
                if (current != null)
                    mNavigatorView.actionTabs.SelectedItem = current;
                return;
            }
            // && binds tighter than ||. The table reloads when the model accepts a different tab,
            // or when the grid has no columns yet, as on first show. SelectTab runs only when the
            // uid differs.
            if (tab.Uid != Model.CurrentTab.Uid && Model.SelectTab(tab.Uid) || mNavigatorView.dynamicTableView.Columns.Count == 0)
            {
                // The last selected row belongs to the old table, so it is forgotten.
                mLastSelectedRow = -1;
                LoadTable();
            }
        }

        public virtual void OnTabMouseLeave(object sender, MouseEventArgs args)
        {
            Border? border = mNavigatorView.GetBorder((TabItem)sender);
            if (border != null)
            {
                // The hover background is replaced by white for the selected tab and by
                // transparent for the others.
                border.Background = ((TabItem)sender).IsSelected ? Brushes.White : Brushes.Transparent;
            }
        }

        // Leaving the title box commits the new title; an empty one is refused
        public virtual void OnTabLostFocus(object sender, KeyboardFocusChangedEventArgs args)
        {
            // Only a title TextBox inside a TabItem is handled.
            if (sender is not TextBox textBox || NorlaNix.Navigator.FindParent<TabItem>(textBox) is not TabItem tab)
                return;
            NavTab? model = Model.FindTab(tab.Uid);
            // If the model refuses the new title, the box shows the stored title again. An unknown
            // tab keeps the typed text.
            if (model != null && !Model.RenameTab(tab.Uid, textBox.Text))
            {
                textBox.Text = model.Title;
            }
            // The box goes back to being a read-only label.
            textBox.Focusable = false;
            textBox.IsReadOnly = true;
            textBox.Cursor = Cursors.Arrow;
            // The buttons next to the title in the same panel are shown again.
            foreach (object child in ((Panel)textBox.Parent).Children)
            {
                if (child is Button button)
                    button.Visibility = Visibility.Visible;
            }
            IsHeaderEditing = false;
        }

        public virtual void OnTabDeleteClick(object sender, RoutedEventArgs args)
        {
            // The clicked button's TabItem ancestor is the tab to delete.
            if (NorlaNix.Navigator.FindParent<TabItem>((DependencyObject)sender) is TabItem tab)
                DeleteTab(tab);
        }

        // The tab's delete button and its menu's Close remove it; the last tab stays
        private void DeleteTab(TabItem tab)
        {
            // When the model refuses, the tab item stays and nothing reloads.
            if (!Model.DeleteTab(tab.Uid))
                return;
            mNavigatorView.actionTabs.Items.Remove(tab);
            // After the removal, the model decides which tab is current, and the view follows.
            SetCurrentTab(Model.CurrentTab.Uid);
            LoadTable();
        }

        public bool IsInScriptTab()
        {
            return Model.CurrentTab.Kind == NavTabKind.Script;
        }

        //-----------------------------------------------------
        // Search and filter
        //-----------------------------------------------------

        private void ApplySearch()
        {
            // While the box is focused, or its text is not the placeholder, the search is the
            // typed text (null becomes ""). An unfocused box showing "Search" searches for "".
            Model.SearchString = mIsSearchFocused || mNavigatorView.txtSearch.Text != "Search" ? mNavigatorView.SearchString ?? "" : "";
            LoadRows();
        }

        private void OnGotFocusFilter(object sender, RoutedEventArgs args)
        {
            // The flag lets OnTextChangeFilter ignore text set by code, such as in LoadNavigator,
            // so that text is not written back to the model.
            mIsFilterFocused = true;
        }

        // An empty filter collapses the filter box
        private void OnLostFocusFilter(object sender, RoutedEventArgs args)
        {
            mIsFilterFocused = false;
            // A filter of only whitespace also collapses the box.
            if (IsFilterEmpty())
            {
                CollapseFilter();
            }
        }

        private void OnTextChangeFilter(object sender, TextChangedEventArgs args)
        {
            if (mIsFilterFocused)
            {
                // Each keystroke stores the filter and reloads the rows.
                Model.FilterString = mNavigatorView.txtFilter.Text;
                LoadRows();
            }
        }

        public bool IsFilterEmpty()
        {
            return string.IsNullOrWhiteSpace(Model.FilterString);
        }

        //-----------------------------------------------------
        // Columns
        //-----------------------------------------------------

        // The native table sorts; the header shows the sort
        private void OnSorting(object sender, DataGridSortingEventArgs args)
        {
            // Marking the event handled stops the DataGrid's own sort; the model orders the rows
            // instead.
            args.Handled = true;
            string name = (string)args.Column.Header;
            Model.SetSort(name);
            // The header arrow follows the model's direction after SetSort.
            mNavigatorView.SetSortColumn(name, Model.CurrentTab.SortAscending);
            LoadRows();
        }

        private void OnClickedColumns(object sender, RoutedEventArgs args)
        {
            // The button toggles the menu: a second click hides it.
            if (IsColumnMenuShowing())
            {
                mNavigatorView.HideOptionsPanel();
                return;
            }
            BuildColumnsMenu();
            mNavigatorView.ShowOptionsPanel(240);
        }

        // The column menu: a check box a column, the traits in their own editable group
        private void BuildColumnsMenu()
        {
            ClearColumnsMenu();
            var tree = new TreeView();
            NavTab tab = Model.CurrentTab;
            // Non-trait columns go in the first group, and the trait columns get a second group
            // only on Characters tabs; AddNewColumnMenuItem expects Traits at index 1.
            tree.Items.Add(CreateColumnGroup("Columns", tab.Columns.Where(column => !column.IsTrait), false));
            if (tab.Kind == NavTabKind.Characters)
            {
                tree.Items.Add(CreateColumnGroup("Traits", tab.Columns.Where(column => column.IsTrait), true));
            }
            mNavigatorView.ColumnMenuPanel.Children.Add(tree);
        }

        private unsafe TreeViewItem CreateColumnGroup(string title, IEnumerable<NavColumn> columns, bool editable)
        {
            var header = new Grid();
            header.Children.Add(new TextBlock { Text = title, Margin = new Thickness(0, 0, 0, 22) });
            header.Children.Add(new ContentControl { Template = (ControlTemplate)mNavigatorView.Resources["ColumnMenuEditOptionsTemplate"], VerticalAlignment = VerticalAlignment.Bottom });
            // The "editable" tag marks the trait group.
            var group = new TreeViewItem { Header = header, Tag = editable ? "editable" : null };
            // Expanding and collapsing share one handler.
            group.Expanded += OnColumnMenuExpanded;
            group.Collapsed += OnColumnMenuExpanded;
            foreach (NavColumn column in columns)
            {
                // The native Column gets a newly created identifier. It is freed right after
                // GetCheckBox returns, so the pointer passed holds only during that call.
                var native = new Column { Identifier = ControlKeyText.Create(column.Name), Datatype = column.Type };
                var checkBoxPanel = new StackPanel { Name = "CheckBoxPanel", Orientation = Orientation.Horizontal };
                // The second argument is false for the Scene and Name columns, the same two
                // columns the cell menu never offers to hide.
                checkBoxPanel.Children.Add(GetCheckBox(&native, column.Name != FDNavigatorModel.kScene && column.Name != FDNavigatorModel.kName));
                native.Identifier.Free();
                // The name editor starts collapsed; AddNewColumnMenuItem swaps it in for the check
                // box.
                var editBoxPanel = new StackPanel { Name = "EditBoxPanel", Visibility = Visibility.Collapsed };
                editBoxPanel.Children.Add(new ContentControl { Template = (ControlTemplate)mNavigatorView.Resources["ColumnMenuEditNameTemplate"] });
                var itemHeader = new StackPanel();
                itemHeader.Children.Add(checkBoxPanel);
                itemHeader.Children.Add(editBoxPanel);
                group.Items.Add(new TreeViewItem { Header = itemHeader });
            }
            return group;
        }

        private void OnColumnCheckBoxCheckChanged(object sender, RoutedEventArgs args)
        {
            var checkBox = (CheckBox)sender;
            // The check box's Content is the column name.
            string name = (string)checkBox.Content;
            bool show = checkBox.IsChecked == true;
            // The grid column changes only when the model accepts the change.
            if (Model.SetColumnVisible(name, show))
            {
                mNavigatorView.ShowHideDataGridColumn(name, show);
            }
        }

        // Add New: a new trait column, its name opened for editing
        public void AddNewColumnMenuItem()
        {
            // Only Characters tabs have trait columns.
            if (Model.CurrentTab.Kind != NavTabKind.Characters)
                return;
            string name = Model.AddTrait();
            // Reloading also rebuilds the column menu while it is showing, so the new trait is in
            // its Traits group.
            LoadTable();
            // This assumes the menu's tree is the panel's first child and that Traits is its
            // second group.
            TreeView tree = (TreeView)mNavigatorView.ColumnMenuPanel.Children[0];
            var traits = (TreeViewItem)tree.Items[1];
            traits.IsExpanded = true;
            // Expanding the group and updating the layout creates the item containers, so
            // FindControl can find the panels inside them.
            traits.UpdateLayout();
            // The new trait is expected to be the last item in the group.
            var item = (TreeViewItem)traits.Items[traits.Items.Count - 1];
            item.UpdateLayout();
            var checkBoxPanel = NorlaNix.Navigator.FindControl<StackPanel>(item, "CheckBoxPanel");
            var editBoxPanel = NorlaNix.Navigator.FindControl<StackPanel>(item, "EditBoxPanel");
            if (checkBoxPanel != null && editBoxPanel != null)
            {
                checkBoxPanel.Visibility = Visibility.Collapsed;
                editBoxPanel.Visibility = Visibility.Visible;
                editBoxPanel.UpdateLayout();
                NorlaNix.Navigator.SetColumnEditName(editBoxPanel, name);
            }
        }

        public bool ColumnMenuItemTextChanged(string previousName, string newName)
        {
            // A refused rename returns false and rebuilds nothing.
            if (!Model.RenameTrait(previousName, newName))
                return false;
            LoadTable();
            return true;
        }

        public string GetMarkedColumnName(string columnName)
        {
            // Only leading and trailing whitespace is removed.
            return columnName.Trim();
        }

        public bool DeleteColumnMenuItem(string columnName)
        {
            // A refused delete returns false and leaves the table as it is.
            if (!Model.DeleteTrait(columnName))
                return false;
            LoadTable();
            return true;
        }

        //-----------------------------------------------------
        // Cells
        //-----------------------------------------------------

        private static string RtfToText(object value)
        {
            // Values that are not RTF strings pass through unchanged. A value that is not a string
            // at all becomes "".
            if (value is not string rtf || !rtf.StartsWith("{\\rtf", StringComparison.Ordinal))
                return value as string ?? "";
            var document = new FlowDocument();
            var range = new TextRange(document.ContentStart, document.ContentEnd);
            // The RTF is parsed into a throwaway FlowDocument so its plain text can be read out.
            range.Load(new MemoryStream(Encoding.UTF8.GetBytes(rtf)), DataFormats.Rtf);
            // Trailing line breaks are dropped and CRLF becomes LF; for example, text "Hi\r\n"
            // becomes "Hi".
            return range.Text.TrimEnd('\r', '\n').Replace("\r\n", "\n");
        }

        // An edit leaving a cell writes its value to the native table
        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs args)
        {
            // Only a commit on a row still in mRows is written; a cancel writes nothing.
            if (args.EditAction == DataGridEditAction.Commit && GetRow(args.Row.GetIndex()) is NavRow row)
            {
                object value = mNavigatorView.GetCellData(args);
                string column = (string)args.Column.Header;
                // Colour cells are skipped here because the colour picker handler writes them. A
                // column the model does not know is written.
                if (Model.FindColumn(column)?.Type != Column.DataType.kColor)
                {
                    // A check box's mark is written as it is, a text editor's RTF as its text
                    Model.SetCell(row, column, value is bool ? value : RtfToText(value));
                }
            }
            // After any edit, committed or not, the row is activated again once the edit has
            // finished, through the dispatcher.
            mNavigatorView.Dispatcher.BeginInvoke(new Action(ActivateRowOnPostNavigation));
        }

        public void OnDataGridCellCheckBoxChanged(object sender, RoutedEventArgs args)
        {
            var checkBox = (CheckBox)sender;
            if (NorlaNix.Navigator.FindParent<DataGridCell>(checkBox) is DataGridCell cell && GetRow(mNavigatorView.GetRowIndexFromCell(cell)) is NavRow row)
            {
                // The model stores the box as a bool.
                Model.SetCell(row, (string)cell.Column.Header, checkBox.IsChecked == true);
                // The row's data keeps the mark, as the cell's binding writes nothing back
                var data = (IDictionary<string, object>)mNavigatorView.TableData[mNavigatorView.GetRowIndexFromCell(cell)];
                // The row's data is updated so that the grid shows the new mark.
                mNavigatorView.AddColumnDataToRow(data, cell.Column, checkBox.IsChecked == true);
            }
        }

        // The colour picker closing writes the colour chosen
        public void OnSelectedTextColorChanged(object sender, RoutedEventArgs args)
        {
            var picker = (ColorPicker)sender;
            // A picker with no colour selected writes nothing.
            if (NorlaNix.Navigator.FindParent<DataGridCell>(picker) is DataGridCell cell && GetRow(mNavigatorView.GetRowIndexFromCell(cell)) is NavRow row && picker.SelectedColor is Color color)
            {
                int rowIndex = mNavigatorView.GetRowIndexFromCell(cell);
                // The colour is stored as "#RRGGBB" without alpha; for example, R 255, G 0, B 128
                // gives "#FF0080", which GetCellValue parses back.
                Model.SetCell(row, (string)cell.Column.Header, string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B));
                var data = (IDictionary<string, object>)mNavigatorView.TableData[rowIndex];
                // The row's data keeps the Color, so the cell shows it without a reload.
                mNavigatorView.AddColumnDataToRow(data, cell.Column, color);
            }
        }

        // The picker opens at the table's zoom
        public void OnColorPickerOpened(object sender, RoutedEventArgs args)
        {
            // A slider value of 150 gives a scale of 1.5, the same scale the table uses.
            double scale = mNavigatorView.zoomSlider.Value / 100.0;
            mNavigatorView.OpenColorPicker((ColorPicker)sender, new ScaleTransform(scale, scale));
        }

        // Script notes are written in capitals
        private void SetShouldUppercase()
        {
            // With no row being edited, GetRow gives null and uppercasing is off.
            mShouldUppercase = GetRow(mCurrentEditingRow)?.Kind == NavRowKind.Note;
        }

        // Script notes show in blue
        public Brush ForegroundBrushForCurrentCell()
        {
            // Rows that are not notes, and the case of no row being edited, get null.
            return GetRow(mCurrentEditingRow)?.Kind == NavRowKind.Note ? Brushes.RoyalBlue : null!;
        }

        private void RefreshRowTextColorBasedOnSelection(int rowIndex)
        {
            // Rows with no container, such as rows scrolled out of a virtualized grid, are left as
            // they are.
            if (rowIndex < 0 || mNavigatorView.dynamicTableView.ItemContainerGenerator.ContainerFromIndex(rowIndex) is not DataGridRow row)
                return;
            // The row's normal colour comes back after it loses the selection: blue for notes, the
            // system text colour for the rest.
            row.Foreground = GetRow(rowIndex)?.Kind == NavRowKind.Note ? Brushes.RoyalBlue : SystemColors.ControlTextBrush;
        }

        public int GetIndentCount(int row, string columnName)
        {
            // Only a note's Summary cell is indented, and by one level.
            return GetRow(row)?.Kind == NavRowKind.Note && columnName == FDNavigatorModel.kSummary ? 1 : 0;
        }

        // A cell's full text, where it is longer than the column shows
        public object GetToolTipForCell(int row, string columnName)
        {
            // Rows outside mRows get no tooltip.
            if (GetRow(row) is not NavRow navRow)
                return null!;
            if (navRow.Kind == NavRowKind.Note)
                return "Script note";
            string text = Model.GetCellText(navRow, columnName);
            // The full text shows only when it is over 30 characters; shorter text gives no
            // tooltip.
            return text.Length > 30 ? text : null!;
        }

        // Arrow keys, Tab and Enter move the edit to the next cell; Escape ends it; Delete
        // removes the selected script note
        private unsafe void OnPreviewKeyDown(object sender, KeyEventArgs args)
        {
            FDDynamicTable* table = GetDynamicTable(mNavViewController);
            // While a row or the table is being edited, the keys move the edit. Otherwise only
            // Delete is handled.
            if (IsEditingRow() || mNavigatorView.IsEditingTable())
            {
                FDDynamicTable.Direction direction = FDDynamicTable.Direction.Stay;
                switch (args.Key)
                {
                    case Key.Up: direction = FDDynamicTable.Direction.Up; break;
                    case Key.Down: direction = FDDynamicTable.Direction.Down; break;
                    // Enter moves down, like the Down key.
                    case Key.Enter: direction = FDDynamicTable.Direction.Down; break;
                    // Shift+Tab moves left only when Shift is the only modifier held; anything
                    // else moves right.
                    case Key.Tab: direction = Keyboard.Modifiers == ModifierKeys.Shift ? FDDynamicTable.Direction.Left : FDDynamicTable.Direction.Right; break;
                    case Key.Escape:
                        // Escape cancels the edit and forgets the edited row without moving.
                        mNavigatorView.dynamicTableView.CancelEdit();
                        ResetEditingRow();
                        args.Handled = true;
                        return;
                }
                // Other keys leave the direction at Stay and go on to the editor.
                if (direction != FDDynamicTable.Direction.Stay)
                {
                    // The direction is stored on the native table before the commit, so the cell
                    // selection that follows can read it as its next-page recommendation.
                    SetNextPageRecommendation(table, direction);
                    mNavigatorView.dynamicTableView.CommitEdit(DataGridEditingUnit.Row, true);
                    args.Handled = true;
                }
            }
            else if (args.Key == Key.Delete)
            {
                // Outside editing, Delete removes a selected script note and selects the row above
                // it.
                HandleDelete(FD.Direction.Up);
                args.Handled = true;
            }
            // KeepAlive keeps this handler reachable until the calls above have returned.
            GC.KeepAlive(this);
        }

        // Deletes the selected script note and selects the row before it
        private void HandleDelete(FD.Direction direction)
        {
            int rowIndex = mNavigatorView.dynamicTableView.SelectedIndex;
            // The model refuses when the selection is not a script note, for example when nothing
            // is selected or the row is a scene. Then nothing changes.
            if (!Model.DeleteNote(rowIndex))
                return;
            ResetEditingRow();
            LoadRows();
            // Up selects the row before: deleting row 5 selects 4, and deleting row 0 selects 0.
            // Down keeps the same index, clamped to the last row.
            mNavigatorView.dynamicTableView.SelectedIndex = direction == FD.Direction.Up ? Math.Max(0, rowIndex - 1) : Math.Min(rowIndex, mRows.Count - 1);
        }

        // Add Script Note: a note after the selected row, opened for editing
        private void OnClickedAddScriptNote(object sender, RoutedEventArgs args)
        {
            // The model gives the new note's row index, or a negative value when it refuses, for
            // example when the selection allows no note.
            int rowIndex = Model.InsertNoteAfter(mNavigatorView.dynamicTableView.SelectedIndex);
            if (rowIndex < 0)
                return;
            LoadRows();
            mNavigatorView.ScrollToRow(rowIndex);
            DataGridColumn? summary = mNavigatorView.dynamicTableView.Columns.FirstOrDefault(column => (string)column.Header == FDNavigatorModel.kSummary);
            // The Summary column is opened by its display index; without a Summary column, display
            // column 0 is used.
            mNavigatorView.ActivateCell(rowIndex, summary?.DisplayIndex ?? 0);
        }

        // A selection frames its scene with the scene's notes and selects the cell natively
        private unsafe void OnSelectionChange(object sender, SelectionChangedEventArgs args)
        {
            // Selection events bubbling from controls inside cells are ignored.
            if (args.Source != mNavigatorView.dynamicTableView)
                return;
            DataGrid grid = mNavigatorView.dynamicTableView;
            int rowIndex = grid.SelectedIndex;
            // The old frame is cleared with the old range before a new one is drawn.
            ResetScopeShade(grid, mScopeRangeStart, mScopeRangeEnd);
            int start = -1;
            int end = -1;
            if (GetRow(rowIndex) is NavRow row && row.Kind != NavRowKind.Character)
            {
                start = rowIndex;
                // The frame walks up past notes to the scene row, stopping at row 0, then down
                // over the notes that follow. For rows Scene, Note, Note, Scene, selecting row 2
                // frames rows 0 to 2.
                while (start > 0 && mRows[start].Kind == NavRowKind.Note)
                    start--;
                end = start;
                while (end + 1 < mRows.Count && mRows[end + 1].Kind == NavRowKind.Note)
                    end++;
            }
            // Character rows and an empty selection pass -1, -1.
            DrawScopeFrameBorder(grid, start, end);
            // The previously selected row gets its normal text colour back.
            RefreshRowTextColorBasedOnSelection(mLastSelectedRow);
            if (rowIndex >= 0)
            {
                // The native table gets the selected row with the current column's display index,
                // or 0 when there is no current column.
                SelectTableCell(GetDynamicTable(mNavViewController), rowIndex, grid.CurrentColumn?.DisplayIndex ?? 0);
                mLastSelectedRow = rowIndex;
            }
            // The event is raised for every grid selection change, including clearing the
            // selection.
            SceneSelectionChanged?.Invoke();
        }

        // A row dropped on another takes its place in the script
        private void OnDrop(object sender, DragEventArgs args)
        {
            ResetDropIndicator(mNavigatorView.dynamicTableView);
            int source = mNavigatorView.SourceIndex;
            int destination = mNavigatorView.DestinationIndex;
            // Both indices must be set and the model must accept the move; otherwise the rows stay
            // as they are.
            if (source >= 0 && destination >= 0 && Model.MoveRow(source, destination))
            {
                LoadRows();
                // The moved row's new index is selected, clamped to the last row.
                mNavigatorView.dynamicTableView.SelectedIndex = Math.Min(destination, mRows.Count - 1);
            }
        }

        // The row under the drag gets a line where the row will land
        private void OnDragOver(object sender, DragEventArgs args)
        {
            DataGrid grid = mNavigatorView.dynamicTableView;
            ResetDropIndicator(grid);
            // A line is drawn only on a row whose container exists and that has no left border
            // yet.
            if (mNavigatorView.DragIndex >= 0 && grid.ItemContainerGenerator.ContainerFromIndex(mNavigatorView.DragIndex) is DataGridRow row && row.BorderThickness.Left == 0)
            {
                row.BorderBrush = SystemColors.HighlightBrush;
                // Dragging below the selected row draws the line under the target row; dragging
                // above draws it over the row.
                row.BorderThickness = mNavigatorView.DragIndex > grid.SelectedIndex ? new Thickness(0, 0, 0, 2) : new Thickness(0, 2, 0, 0);
            }
        }

        // A character's icon includes the character in the counts and charts, or leaves it out
        public void OnCharacterIconClick(object sender, MouseButtonEventArgs args)
        {
            // Only clicks on a character row's icon cell are handled.
            if (NorlaNix.Navigator.FindParent<DataGridCell>((DependencyObject)sender) is not DataGridCell cell
                || NorlaNix.Navigator.FindParent<DataGridRow>(cell) is not DataGridRow gridRow
                || GetRow(gridRow.GetIndex()) is not NavRow row || row.Kind != NavRowKind.Character)
                return;
            // Each click flips whether the character is included.
            bool include = !Model.IsIncluded(row.Character);
            Model.SetIncluded(row.Character, include);
            // The row's Scenes cell text is parsed with the invariant culture, so '.' is the
            // decimal point.
            float scenes = float.Parse(Model.GetCellText(row, FDNavigatorModel.kScenes), CultureInfo.InvariantCulture);
            mNavigatorView.CharacterIconOnSelection(gridRow, mNavigatorView.dynamicTableView.Columns.IndexOf(cell.Column), include, scenes);
            // Marking the click handled keeps it from going on to other handlers.
            args.Handled = true;
        }

        public string GetIncludeToolTip()
        {
            return "Included in the character counts and charts. Click to leave out.";
        }

        // The cell's menu: script notes, sorting and hiding the column, a character's inclusion
        public unsafe void OnRightClick(int row, int displayCol, Point screenPoint)
        {
            DataGrid grid = mNavigatorView.dynamicTableView;
            // The menu opens at the given screen point, not relative to the grid.
            var menu = new ContextMenu { Placement = PlacementMode.AbsolutePoint, HorizontalOffset = screenPoint.X, VerticalOffset = screenPoint.Y };
            // Setting the selection first runs OnSelectionChange, so the native table and the menu
            // agree on the row.
            grid.SelectedIndex = row;
            NavRow? navRow = GetRow(row);
            // A script tab offers note items, and Delete is offered only on a note. Other tabs
            // offer the include toggle only on a character row.
            if (IsInScriptTab())
            {
                AddMenuItem(menu, "Add Script Note", () => OnClickedAddScriptNote(this, new RoutedEventArgs()));
                if (navRow?.Kind == NavRowKind.Note)
                    AddMenuItem(menu, "Delete Script Note", () => HandleDelete(FD.Direction.Up));
            }
            else if (navRow?.Kind == NavRowKind.Character)
            {
                string character = navRow.Character!;
                AddMenuItem(menu, Model.IsIncluded(character) ? "Leave Out Character" : "Include Character", () =>
                {
                    Model.SetIncluded(character, !Model.IsIncluded(character));
                    // Reloading the row redraws the icon for the new state.
                    LoadDataForRow(row);
                });
            }
            // Column items need a real display column; a negative index adds none.
            if (displayCol >= 0 && grid.ColumnFromDisplayIndex(displayCol) is DataGridColumn column)
            {
                string name = (string)column.Header;
                AddMenuItem(menu, "Sort by " + name, () =>
                {
                    Model.SetSort(name);
                    mNavigatorView.SetSortColumn(name, Model.CurrentTab.SortAscending);
                    LoadRows();
                });
                // Scene and Name can be sorted by but never hidden.
                if (name != FDNavigatorModel.kScene && name != FDNavigatorModel.kName)
                {
                    AddMenuItem(menu, "Hide " + name, () =>
                    {
                        Model.SetColumnVisible(name, false);
                        mNavigatorView.ShowHideDataGridColumn(name, false);
                    });
                }
            }
            // SetContextMenu closes and frees any earlier menu before it keeps this one, so only
            // one cell menu is open at a time.
            SetContextMenu(GetDynamicTable(mNavViewController), menu);
            menu.IsOpen = true;
        }

        private static void AddMenuItem(ContextMenu menu, string header, Action action)
        {
            var item = new MenuItem { Header = header };
            // Each item runs its own action when clicked.
            item.Click += (sender, args) => action();
            menu.Items.Add(item);
        }

        // Export: the shown tab's table, its shown columns in order and its rows as shown, as
        // tab-separated text in a file the user picks
        public void ExportTable()
        {
            // The suggested file name is the tab's title plus ".txt".
            var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "Tab-separated text (*.txt)|*.txt", FileName = Model.CurrentTab.Title + ".txt" };
            // ShowDialog gives a nullable bool; a cancel or null exports nothing.
            if (dialog.ShowDialog(mNavigatorView) != true)
                return;
            // Each line from the model becomes one line of the file.
            File.WriteAllLines(dialog.FileName, Model.ExportLines());
        }

        //-----------------------------------------------------
        // Window and zoom
        //-----------------------------------------------------

        // Closing hides the window; the native table keeps its settings
        private unsafe void WillClose(object sender, CancelEventArgs args)
        {
            // The edit, the cell menu, the options panel and any pane are closed in turn; the
            // close itself is not cancelled here.
            ResetEditingRow();
            CloseTableContextMenu(GetDynamicTable(mNavViewController), true);
            mNavigatorView.HideOptionsPanel();
            HideAuxView();
        }

        // A percentage picked from the combo zooms the table
        private void OnZoomOptionsChanged(object sender, SelectionChangedEventArgs args)
        {
            ComboBox options = mNavigatorView.zoomOptions;
            // Only a pick made through the drop-down or the keyboard counts, so selection changes
            // made by code are ignored. The cast truncates: 112.5 becomes 112.
            if (options.SelectedItem is string text && (options.IsDropDownOpen || options.IsKeyboardFocusWithin) && TryParseZoom(text, out double zoom))
            {
                UpdateZoomSlider((int)zoom);
            }
        }

        // A percentage typed in the combo zooms the table, within its range
        public void OnZoomOptionsLostFocus(object sender, KeyboardFocusChangedEventArgs args)
        {
            if (TryParseZoom(mNavigatorView.zoomOptions.Text, out double zoom))
            {
                // A typed value is clamped: 500 gives 300 and 50 gives 75.
                UpdateZoomSlider((int)Math.Max(kMinZoom, Math.Min(kMaxZoom, zoom)));
            }
            // The combo always shows the slider's value afterwards, so text that does not parse is
            // replaced.
            UpdateZoomValues();
        }

        public static bool TryParseZoom(string text, out double zoom)
        {
            // The text is trimmed and any trailing '%' removed, then parsed in the current
            // culture. For example, "150%" gives 150. Zero, negative and non-numeric text are
            // rejected.
            return double.TryParse((text ?? "").Trim().TrimEnd('%'), NumberStyles.Float, CultureInfo.CurrentCulture, out zoom) && zoom > 0;
        }

        // Scales the table to the slider's percentage and shows it in the combo
        private void UpdateZoomValues()
        {
            // A slider value of 125 gives a scale of 1.25 and the text "125%".
            double scale = mNavigatorView.zoomSlider.Value / 100.0;
            mNavigatorView.dynamicTableView.LayoutTransform = new ScaleTransform(scale, scale);
            mNavigatorView.zoomOptions.Text = Math.Round(mNavigatorView.zoomSlider.Value) + "%";
        }

        //-----------------------------------------------------
        // Panes
        //-----------------------------------------------------

        private unsafe void OnClickedInclusivity(object sender, RoutedEventArgs args)
        {
            // This goes through the native-facing entry point, which calls ShowPane with
            // Inclusivity.
            ShowInclusivity(mNavViewController);
            GC.KeepAlive(this);
        }

        // Shows one pane below the table, with its native owner made the first time
        public unsafe void ShowPane(Pane pane)
        {
            // Any open pane is hidden first, so only one pane shows at a time.
            HideAuxView();
            mNavigatorView.ShowAuxView();
            switch (pane)
            {
                case Pane.CastList:
                    if (mCastList == null)
                        mCastList = wpf.FWPFNavCastListViewController.Create(mNavigatorView.CastListPanel, this);
                    // An existing cast list is refreshed each time it is shown.
                    wpf.FWPFNavCastListViewController.GetPreview(mCastList->MPreview).Refresh();
                    mNavigatorView.CastListPanel.ShowCastListPanel(260);
                    break;
                case Pane.Tags:
                    if (mTags == null)
                        mTags = wpf.FWPFNavTagsViewController.Create(mNavigatorView.TagsPanel, this);
                    // The tags pane is refreshed on every show, just like the cast list.
                    wpf.FWPFNavTagsViewController.GetPreview(mTags->MPreview).Refresh();
                    mNavigatorView.TagsPanel.ShowTagsPanel(320);
                    break;
                default:
                    if (mInclusivity == null)
                        mInclusivity = wpf.FWPFInclusivityPanel.Create(mNavigatorView.InclusivityPanel, this);
                    // The traits are filled in again and the panel redrawn on each show, so it
                    // reflects the current traits.
                    wpf.FWPFInclusivityPanel.FillTraits(mInclusivity);
                    wpf.FWPFInclusivityPanel.Redraw(mInclusivity);
                    mNavigatorView.InclusivityPanel.ShowInclusivityPanel(260);
                    break;
            }
        }
    }
}
