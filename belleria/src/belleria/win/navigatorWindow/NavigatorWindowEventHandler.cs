using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using belleria.win.wpf;
using FDTableTypes;
using static belleria.win.navigatorWindow.Module1;

namespace belleria.win.navigatorWindow
{
    // Window event handler used for handling window events
    partial class NavigatorWindowEventHandler : NorlaNix.INavigatorEventHandler
    {
        // Public state
        public bool IsHeaderEditing;   // the tab header TABs title is being edited

        // Private state
        private NorlaNix.Navigator mNavigatorView; // the navigator UI
        /// <summary>
        /// Raw native pointer that the GC does not track. Methods that pass it on end with
        /// GC.KeepAlive(this).
        /// </summary>
        private unsafe NavigatorViewController* mNavViewController; // the NavigatorViewController for the UI

        private bool mIsSearchFocused;  // text box is in focus
        private bool mIsFilterFocused;  // text box is in focus
        private bool mIsAddNewTraitMode; // table is adding new trait column

        private bool mShouldUppercase;  // all charachters in scriptnote will be uppercase
        private int mLastSelectedRow;  // row in table last selected
        /// <summary>
        /// -1 means no row is in edit mode. IsEditingRow and the navigation code test for values of
        /// 0 or more.
        /// </summary>
        private int mCurrentEditingRow;  // index of row being eddited, -1 is none
        private readonly List<DataGridCell> mCurrentEditingCells; // the active scriptNote editing cells 

        /// <summary>
        /// -1 for both ends means there is no scope. No row index of 0 or more falls in that range.
        /// </summary>
        private int mScopeRangeStart;   // the current scope range
        private int mScopeRangeEnd;    // the current scope range

        // Initializes window event handler.
        public unsafe NavigatorWindowEventHandler(NavigatorViewController* window, NorlaNix.Navigator winUI)
        {
            this.mNavigatorView = winUI;
            mNavViewController = window;
            mIsSearchFocused = false;
            mCurrentEditingCells = new List<DataGridCell>();
            mScopeRangeStart = -1;
            mScopeRangeEnd = -1;
            IsHeaderEditing = false;
            mIsAddNewTraitMode = false;
            mLastSelectedRow = -1;
            mCurrentEditingRow = -1;
            mShouldUppercase = false;
        }

        //-----------------------------------------------------
        // Events and Delegate overrides
        //-----------------------------------------------------

        // Registers all events concerning the table
        public void RegisterEvents()
        {
            // The window's MouseDown is what ends tab-title editing when the user clicks
            // elsewhere.
            NorlaNix.Navigator window = mNavigatorView.NavigatorWindow!;

            window.MouseDown += OnClickNavigatorWindow;
            mNavigatorView.btnExport!.Click += OnClickedExport;
            mNavigatorView.btnInclusivity!.Click += OnClickedInclusivity;
            mNavigatorView.btnTags!.Click += OnClickedTags;
            mNavigatorView.btnCastList!.Click += OnClickedCastList;
            mNavigatorView.btnColumns!.Click += OnClickedColumns;
            mNavigatorView.btnFilter!.Click += OnClickedFilter;
            mNavigatorView.txtSearch!.GotFocus += OnGotFocusSearch;
            mNavigatorView.txtSearch!.LostFocus += OnLostFocusSearch;
            mNavigatorView.txtSearch!.TextChanged += OnTextChangeSearch;
            mNavigatorView.txtFilter!.GotFocus += OnGotFocusFilter;
            mNavigatorView.txtFilter!.LostFocus += OnLostFocusFilter;
            mNavigatorView.txtFilter!.TextChanged += OnTextChangeFilter;
            Button button = (Button)mNavigatorView.Resources["addTabButton"];
            var menu = button.ContextMenu;
            // Every item in the add-tab context menu must be a MenuItem. A Separator or any other
            // control would make the cast throw.
            for (int i=0; i<menu!.Items.Count; i++)
            {
                ((MenuItem)menu!.Items[i]).Click += OnClickedAddTabMenu;
            }
            mNavigatorView.actionTabs!.SelectionChanged += TabControlSelectionChanged;
            mNavigatorView.dynamicTableView!.ColumnReordered += OnColumnsChanged;
            mNavigatorView.dynamicTableView!.Sorting += OnSorting;
            mNavigatorView.dynamicTableView!.PreparingCellForEdit += OnCellEditBeginning;
            mNavigatorView.dynamicTableView!.CellEditEnding += OnCellEditEnding;
            mNavigatorView.dynamicTableView!.CurrentCellChanged += CurrentCellChanged;

            mNavigatorView.Closing += WillClose; // close button
            mNavigatorView.dynamicTableView!.Drop += OnDrop;
            mNavigatorView.dynamicTableView!.DragOver += OnDragOver;
            mNavigatorView.dynamicTableView!.SelectionChanged += OnSelectionChange;
            // Virtualization is off so that ItemContainerGenerator has a container for rows that
            // are not on screen. The scope-border, drop-indicator and edit code look rows up by
            // index or item and skip any row whose container is null.
            mNavigatorView.dynamicTableView!.EnableRowVirtualization = false;
            // Single selection lets SelectedIndex stand for the one row that clicks and edits act
            // on.
            mNavigatorView.dynamicTableView!.SelectionMode = DataGridSelectionMode.Single;
            mNavigatorView.btnAddScriptNote!.Click += OnClickedAddScriptNote;
            mNavigatorView.btnDeleteScriptNote!.Click += OnClickedDeleteScriptNote;
            mNavigatorView.dynamicTableView!.PreviewKeyDown += OnPreviewKeyDown;
            mNavigatorView.plusZoomButton!.Click += OnPlusZoomButtonClicked;
            mNavigatorView.minusZoomButton!.Click += OnMinusZoomButtonClicked;
            mNavigatorView.zoomSlider!.ValueChanged += OnSliderMoved;
            mNavigatorView.zoomOptions!.SelectionChanged += OnZoomOptionsChanged;
        }

        // Gets the current tab
        public TabItem? GetCurrentTab()
        {
            return (TabItem?)mNavigatorView.actionTabs!.SelectedItem;
        }

        // Gets the image
        public System.Windows.Media.Imaging.BitmapImage GetCloseButtonImage()
        {
            // A relative Uri is resolved against the application's base location. Each call
            // creates a new image.
            return new System.Windows.Media.Imaging.BitmapImage(new Uri("Delete.png", UriKind.Relative));
        }

        // Determines if the column menu is present
        public bool IsColumnMenuShowing()
        {
            return mNavigatorView.ColumnMenuPanel.Visibility == Visibility.Visible;
        }

        // Clears the column menu 
        public void ClearColumnsMenu()
        {
            mNavigatorView.ColumnMenuPanel!.Children.Clear();
        }

        // Remove tabs from navigator window
        public void RemoveAllTabs()
        {
            mNavigatorView.ClearAllTabs();
        }

        // Selects a navigator window tab
        public void SetCurrentTab(string identifier)
        {
            TabItem? tab = GetTabItemByUid(identifier);
            if (tab != null)
            {
                mNavigatorView.actionTabs!.SelectedItem = tab;
            }
            // Row indices belong to the previous tab's table, so the last selection is dropped and
            // any edit ends. This happens even when no tab matches the identifier and the
            // selection stays as it was.
            mLastSelectedRow = -1;
            ResetEditingRow();
        }

        // Gets a tab item for an identifier
        public TabItem? GetTabItemByUid(string identifier)
        {
            // Linear scan. The first tab whose Uid matches wins, and null means no match.
            int tabsCount = mNavigatorView.actionTabs!.Items.Count;
            for (int i = 0; i < tabsCount; ++i)
            {
                TabItem item = (TabItem)mNavigatorView.actionTabs!.Items[i];
                if (item.Uid == identifier)
                {
                    return item;
                }
            }

            return null;
        }

        // Gets a new check box for view
        public unsafe CheckBox GetCheckBox(Column *column, bool isEnabled)
        {
            string identifier = GetColumnIdentifier((ControlKeyText*)column);
            bool checkBoxState = mNavigatorView.IsColumnVisible(identifier);
            NorlaNix.ColumnCheckBox columnCheckBox = mNavigatorView.GetColumnCheckBox(identifier);
            columnCheckBox.IsChecked = checkBoxState;
            columnCheckBox.ColumnDataType = (int)column->Datatype;
            columnCheckBox.IsEnabled = isEnabled;
            columnCheckBox.Checked += OnColumnCheckBoxCheckChanged;
            columnCheckBox.Unchecked += OnColumnCheckBoxCheckChanged;
            // GC.KeepAlive keeps this handler reachable until this point. Its raw controller
            // pointer and the event wiring above therefore stay live for the whole call.
            GC.KeepAlive(this);
            return columnCheckBox;
        }

        // Checks if the inclusivity panel is showing
        public bool IsInclusivityPanelShowing()
        {
            return mNavigatorView.InclusivityPanel!.Visibility == Visibility.Visible;
        }

        // Checks if the Aux View is present
        public bool HasAuxView()
        {
            return mNavigatorView.AuxView.Visibility == Visibility.Visible;
        }

        // Hides the Aux View
        public void HideAuxView()
        {
            mNavigatorView.CollapseAuxView();
        }

        // Shows filter
        public void ExpandFilter()
        {
            // The filter button and the text box with its glyph are swapped, so only one of them
            // is visible at a time.
            mNavigatorView.btnFilter!.Visibility = Visibility.Collapsed;
            mNavigatorView.txtFilter!.Visibility = Visibility.Visible;
            mNavigatorView.txtFilterGlyph!.Visibility = Visibility.Visible;
        }

        // Hides filter
        public void CollapseFilter()
        {
            mNavigatorView.txtFilter!.Visibility = Visibility.Collapsed;
            mNavigatorView.btnFilter!.Visibility = Visibility.Visible;
            mNavigatorView.txtFilterGlyph!.Visibility = Visibility.Collapsed;
        }

        // Updates the zoom slider to a new value
        public void UpdateZoomSlider(int zoomLevel)
        {
            mNavigatorView.zoomSlider!.Value = zoomLevel;
        }

        //-----------------------------------------------------
        // Navigator Window Action Handlers
        //-----------------------------------------------------

        // Gives the tab a editor
        public virtual void OnTabDoubleClick(object sender, MouseButtonEventArgs args)
        {
            Type textType = typeof(TextBox);
            // Exact type comparison, so a subclass of TextBox does not count as the title editor.
            if (args.Source.GetType() == textType)
            {
                if (sender is TextBox textBox)
                {
                    textBox.Focusable = true;
                    textBox.IsReadOnly = false;
                    textBox.Focus();
                    textBox.SelectAll();
                    textBox.Cursor = Cursors.IBeam;

                    // Hide close button if in edit mode
                    foreach (object child in ((Panel?)textBox.Parent)!.Children)
                    {
                        Type buttonType = typeof(Button);
                        if (child.GetType() == buttonType)
                        {
                            ((UIElement?)child).Visibility = Visibility.Hidden;
                            break;
                        }
                    }

                    IsHeaderEditing = true;
                }
            }
        }

        // Provides a border color for when mouse is over a tab
        public virtual void OnTabMouseEnter(object sender, MouseEventArgs args)
        {
            Border? border = mNavigatorView.GetBorder((TabItem)sender);
            if (border != null)
            {
                // The selected tab's border turns white on hover and other tabs turn light gray.
                if (((TabItem)sender).IsSelected)
                {
                    border.Background = Brushes.White;
                }
                else
                {
                    border.Background = Brushes.LightGray;
                }
            }
        }

        // Activates the cells for editing
        public virtual void OnDataGridRowDoubleClick(object sender, MouseButtonEventArgs args)
        {
            ResetEditingRow();
            // Handled is only set when a cell was actually opened, so otherwise the DataGrid's
            // default double-click handling still runs.
            args.Handled = DoClickDynamicTable(false);
        }

        // For table designated columns whe either all the charachters are text, false or mixed uppercase becomes true
        public virtual bool GetShouldUppercase()
        {
            return mShouldUppercase;
        }

        // Gets the current editing row in the table
        public int GetCurrentEditingRow()
        {
            return mCurrentEditingRow;
        }

        // Sets the last row selected for a given table
        public void SetLastSelectedRow(int rowIndex)
        {
            mLastSelectedRow = rowIndex;
        }

        // Changes the row background to highlight scope
        public virtual void RefreshRowBorder(DataGridRow dataGridRow, int rowIndex)
        {
            // The scope range comes from the fields, so DrawScopeFrameBorder must set them before
            // calling this.
            int start = mScopeRangeStart;
            int end = mScopeRangeEnd;
            // A row that is not inside a DataGrid gets the even-row brush and no alternation.
            DataGrid? parent = NorlaNix.Navigator.FindParent<DataGrid>(dataGridRow, true);
            if (parent != null)
            {
                // Give colors back to non highlighted cells
                Brush backgroundBrush;
                // Even rows get the light control brush and odd rows get the grid's alternating
                // brush. This repeats the DataGrid's two-row alternation after a highlight is
                // cleared.
                if (rowIndex % 2 == 0)
                {
                    backgroundBrush = SystemColors.ControlLightLightBrush;
                }
                else
                {
                    backgroundBrush = parent.AlternatingRowBackground;
                }
                dataGridRow.Background = backgroundBrush;
            }
            else
            {
                dataGridRow.Background = SystemColors.ControlLightLightBrush;
            }

            // Give border frame to scoped cells
            if (rowIndex >= start && rowIndex <= end)
            {
                if (rowIndex == start)
                {
                    Thickness topBorder = new Thickness(2, 2, 2, 0);
                    dataGridRow.BorderThickness = topBorder;
                    dataGridRow.Background = SystemColors.HighlightBrush;
                }
                else if (rowIndex == end)
                {
                    Thickness bottomBorder = new Thickness(2, 0, 2, 2);
                    dataGridRow.BorderThickness = bottomBorder;
                }
                else
                {
                    Thickness rightLeftBorder = new Thickness(2, 0, 2, 0);
                    dataGridRow.BorderThickness = rightLeftBorder;
                }
                dataGridRow.BorderBrush = SystemColors.HighlightBrush;
            }
            else
            {
                Thickness border = new Thickness(0, 0, 0, 0);
                dataGridRow.BorderThickness = border;
                dataGridRow.BorderBrush = Brushes.Transparent;
            }
        }

        // Activates review/edit panel for a table cell
        public unsafe bool DoClickDynamicTable(bool singleClick)
        {
            // Returns false when the table is already editing, when no row is selected, or when
            // there is no current column. A single click only selects the cell in the dynamic
            // table, while a double click opens it.
            if (mNavigatorView.IsEditingTable())
            {
                return false; // Active cell so single click ignored
            }

            int selectedRowIndex = mNavigatorView.dynamicTableView!.SelectedIndex;
            if (selectedRowIndex < 0)
            {
                return false; // Only process if a row is selected
            }

            // Get cell that was double clicked
            FDDynamicTable* dynamicTable = GetDynamicTable(mNavViewController);

            int selectedColumnDisplayIndex;
            // The column is null when there is no current cell. The check below still runs because
            // the null-forgiving operator has no effect at run time.
            DataGridColumn? selectedColumn = mNavigatorView.dynamicTableView.CurrentCell.Column!;
            if (selectedColumn != null)
            {
                selectedColumnDisplayIndex = selectedColumn.DisplayIndex;
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }

            // Set current cell in dynamic table
            if (singleClick)
            {
                SelectTableCell(dynamicTable, selectedRowIndex, selectedColumnDisplayIndex);
            }
            else
            {
                OpenTableCell(dynamicTable, selectedRowIndex, selectedColumnDisplayIndex);
            }

            GC.KeepAlive(this);
            return true;
        }
        
        //-----------------------------------------------------
        // Button events
        //-----------------------------------------------------

        // ' -> Export' button
        private unsafe void OnClickedExport(object sender, RoutedEventArgs args)
        {
            ShowExport(mNavViewController);
            GC.KeepAlive(this); //GC
        }

        // 'Tags' button
        private unsafe void OnClickedTags(object sender, RoutedEventArgs args)
        {
            if ((TabItem?)mNavigatorView.actionTabs!.SelectedItem != null)
            {
                ShowTags(mNavViewController);
                GC.KeepAlive(this); //GC
            }
        }

        // 'Cast List' button
        private unsafe void OnClickedCastList(object sender, RoutedEventArgs args)
        {
            if ((TabItem?)mNavigatorView.actionTabs!.SelectedItem != null)
            {
                ShowCastList(mNavViewController);
                GC.KeepAlive(this); //GC
            }
        }

        // 'Opens Filter text box for user to enter text' button
        private void OnClickedFilter(object sender, RoutedEventArgs args)
        {
            ExpandFilter();
            mNavigatorView.txtFilter!.Focus();
            mNavigatorView.txtFilter!.SelectAll();
        }

        // Clicked on a contextMenu Item
        private void OnClickedContextMenuItem(object sender, RoutedEventArgs args)
        {
            if (sender is MenuItem item)
            {
                TabItem? tab = (((item.Parent as ContextMenu)?.PlacementTarget) as TabItem);
                string closeMenuItem = "Close";
                // Only the item named "Close" acts. It removes the tab the context menu was opened
                // on, as its delete button does, and does nothing if that target is not a TabItem.
                if (item.Name == closeMenuItem && tab != null)
                {
                    DeleteTab(tab);
                }
            }
        }

        // Handle expanding and collapsing column menu ui headers
        private void OnColumnMenuExpanded(object sender, RoutedEventArgs args)
        {
            if (sender != null)
            {
                bool isExpanded = false;
                string eventName = "Expanded";
                // The same handler serves both Expanded and Collapsed. Any event name other than
                // "Expanded" collapses the group.
                isExpanded = args.RoutedEvent.Name == eventName ? true : false;

                // Expand all the headers for the treeview
                NorlaNix.Navigator.ColumnMenuGroupExpandedOrCollapsed((TreeViewItem)sender, isExpanded);
            }
        }

        //-----------------------------------------------------
        // Window events
        //-----------------------------------------------------

        // Click on the nav window user has left the title edit state
        private void OnClickNavigatorWindow(object sender, MouseButtonEventArgs args)
        {
            Type textType = typeof(TextBox);
            // A mouse-down anywhere except directly on a TextBox ends title editing. The selected
            // tab's header must be a StackPanel.
            if (args.Source.GetType() != textType && IsHeaderEditing)
            {
                TabItem? selectedTab = (TabItem?)mNavigatorView.actionTabs!.SelectedItem;
                if (selectedTab != null)
                {
                    StackPanel header = (StackPanel)selectedTab.Header;
                    int childLenth = header.Children.Count;
                    for (int i = 0; i < childLenth; ++i)
                    {
                        Type child = typeof(TextBox);
                        if (header.Children[i].GetType() == child)
                        {
                            TextBox buttonTitle = (TextBox)header.Children[i];
                            buttonTitle.Focusable = false;
                            buttonTitle.IsReadOnly = true;
                            buttonTitle.Cursor = Cursors.Arrow;
                            IsHeaderEditing = false;
                            break;
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------
        // Scriptnote events
        //-----------------------------------------------------

        // Handles delete button press on scriptnote table
        private void OnClickedDeleteScriptNote(object sender, RoutedEventArgs args)
        {
            HandleDelete(FD.Direction.Up);
        }

        // Triggered when search box is in focus
        private void OnGotFocusSearch(object sender, RoutedEventArgs args)
        {
            // A blank search string means the box shows the placeholder, so the box is emptied
            // before typing.
            if (string.IsNullOrWhiteSpace(mNavigatorView.SearchString))
            {
                mNavigatorView.txtSearch!.Text = "";
            }
            mIsSearchFocused = true;
        }

        // Triggered when search box is not in focus
        private void OnLostFocusSearch(object sender, RoutedEventArgs args)
        {
            mIsSearchFocused = false;
            if (string.IsNullOrWhiteSpace(mNavigatorView.SearchString))
            {
                // The placeholder is set while the focus flag is already false, so the text-change
                // handler ignores it.
                mNavigatorView.txtSearch!.Text = "Search";
            }
            ApplySearch();
        }

        // Triggered when search textbox text is changed
        private void OnTextChangeSearch(object sender, TextChangedEventArgs args)
        {
            // Text is only copied while the box has focus, so the "Search" placeholder set on
            // focus loss never becomes the search string.
            if (mIsSearchFocused)
            {
                mNavigatorView.SearchString = mNavigatorView.txtSearch.Text;
                ApplySearch();
            }
        }

        // Triggered when when user changes the display columns
        private unsafe void OnColumnsChanged(object sender, DataGridColumnEventArgs args)
        {
            UpdateTableColumns(GetDynamicTable(mNavViewController));

            GC.KeepAlive(this); //GC
        }

        // Resets the frame for scoping widget
        private void ResetScopeFrameBorder(DataGrid dataGrid)
        {
            DrawScopeFrameBorder(dataGrid, -1, -1);
        }

        // Draws or resets the frame for scoping widget
        private void DrawScopeFrameBorder(DataGrid dataGrid, int start, int end, bool highlightSelection = false)
        {
            // Stored before any drawing, because RefreshRowBorder reads the range from these
            // fields and not from its arguments.
            mScopeRangeStart = start;
            mScopeRangeEnd = end;
            if (dataGrid != null)
            {
                // Get rows in the table and give a wider colored border if there is a scope
                ItemContainerGenerator generator = dataGrid.ItemContainerGenerator;
                int i = 0;
                bool hasRowInRange = false;
                foreach (object item in dataGrid.Items)
                {
                    // i counts items, not containers, so it stays equal to the row index passed to
                    // RefreshRowBorder.
                    DataGridRow? row = (DataGridRow)generator.ContainerFromItem(item);
                    if (row != null)
                    {
                        RefreshRowBorder(row, i);
                        hasRowInRange = true;
                    }
                    else if (hasRowInRange)
                    {
                        break; // All rows where in item container
                    }
                    ++i;
                }
            }
        }

        // Handles setting up the cell’s User Interface (UI) for editing
        private void OnCellEditBeginning(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            ActivateEditOfRow(e.Row);
        }

        // Handles when the active cell is changed and works to move grid ui
        private void CurrentCellChanged(object sender, EventArgs e)
        {
            DataGrid dataGrid = mNavigatorView.dynamicTableView!;

            // The row looked up here is the last selected row, not the new current cell's row.
            // mLastSelectedRow is -1 after a tab switch, so nothing happens until a row is
            // selected again.
            if (mLastSelectedRow >= 0)
            {
                DataGridRow? row;
                ItemContainerGenerator containerGen = dataGrid.ItemContainerGenerator;
                row = (DataGridRow)containerGen.ContainerFromIndex(mLastSelectedRow);
                if (row != null)
                {
                    bool shouldEditRow = false;
                    // Check to see if last row mouse hovered was populatd
                    DataGridColumn? selectedPotentialColumn = dataGrid.CurrentCell.Column;
                    if (selectedPotentialColumn != null)
                    {
                        // Edit mode only starts when the new current column is editable. A
                        // read-only column, or no column, ends any row edit instead.
                        shouldEditRow = selectedPotentialColumn.IsReadOnly ? false : true;
                    }

                    if (mNavigatorView.IsRowSelected(row) && shouldEditRow)
                    {
                        ActivateEditOfRow(row);
                    }
                    else if (mCurrentEditingRow >= 0)
                    {
                        ResetEditingRow();
                    }
                }
            }
        }

        //Sets all columns in a row to editing
        private unsafe void ActivateEditOfRow(DataGridRow row, bool shouldActivate = true)
        {
            if (row != null)
            {
                int editingRowIndex = mCurrentEditingRow;
                if (editingRowIndex >= 0)
                {
                    // The previous edit is only ended when a different row is activated or when
                    // deactivating. Re-activating the same row keeps the current edit state.
                    if (editingRowIndex != row.GetIndex() || !shouldActivate)
                    {
                        ResetEditingRow();
                    }
                }

                if (shouldActivate)
                {
                    for (int i = 0; i < mNavigatorView.dynamicTableView!.Columns.Count; ++i)
                    {
                        DataGridCell? cell = mNavigatorView.GetDataGridCell(row, i);
                        if (cell != null && cell.IsReadOnly == false)
                        {
                            cell.IsEditing = true;
                            mCurrentEditingCells.Add(cell);
                        }
                    }

                    // Need to update mLastSelectedRow since cell is in edit mode
                    RefreshRowTextColorBasedOnSelection(mLastSelectedRow);
                    // Close context menu if open
                    CloseTableContextMenu(GetDynamicTable(mNavViewController), true);

                    // Track current active editing row
                    mLastSelectedRow = row.GetIndex();
                    mCurrentEditingRow = row.GetIndex();
                    SetShouldUppercase();

                    GC.KeepAlive(this); //GC
                }
            }
        }

        // Ends cell editing
        private void ResetEditingRow()
        {
            // Also clears the uppercase flag, so it only applies while a row is being edited.
            mCurrentEditingRow = -1;
            mShouldUppercase = false;
            foreach (DataGridCell cell in mCurrentEditingCells)
            {
                cell.IsEditing = false;
            }
            mCurrentEditingCells.Clear();
        }

        // Checks that a row is in edit mode
        private bool IsEditingRow()
        {
            return mCurrentEditingRow >= 0;
        }

        // Wipes the shade off the cell background in the table
        private void ResetScopeShade(DataGrid dataGrid, int start, int end)
        {
            Brush cellColor = new SolidColorBrush(SystemColors.ControlLightLightColor);
            // The range is inclusive at both ends. Rows without a realized container are skipped.
            for (int i = start; i <= end; ++i)
            {
                DataGridRow? row;
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(i);
                if (row != null)
                {
                    if (i % 2 == 0)
                    {
                        row.Background = cellColor;
                    }
                    else
                    {
                        row.Background = dataGrid.AlternatingRowBackground;
                    }
                }
            }
        }

        // Removes the drop indicator border from the rows
        private void ResetDropIndicator(DataGrid dataGrid)
        {
            foreach (object item in dataGrid.Items)
            {
                DataGridRow? row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromItem(item);
                if (row != null)
                {
                    // Only frames with a 2 at top or bottom and 0 at left count as drop
                    // indicators. Scope frames have a left thickness of 2, so they are kept.
                    if (row.BorderThickness.Bottom == 2 || row.BorderThickness.Top == 2)
                    {
                        if (row.BorderThickness.Left == 0)
                        {
                            Thickness border = new Thickness(0, 0, 0, 0);
                            row.BorderThickness = border;
                        }
                    }
                }
            }
        }

        // Activates edit ui on cell for the cell users is directed toward
        private unsafe void ActivateRowOnPostNavigation()
        {
            DataGrid dataGrid = mNavigatorView.dynamicTableView!;
            FDDynamicTable* dynamicTable = GetDynamicTable(mNavViewController);
            DataGridRow row;
            // Reads the pending move direction from the native table. Stay means no move was
            // requested, and the method returns without changing anything.
            FDDynamicTable.Direction nextPageRecommendation = dynamicTable->mNextPageRecommendation;
            if (nextPageRecommendation == FDDynamicTable.Direction.Stay)
            {
                GC.KeepAlive(this); // GC
                return;
            }
            // Prefers the row being edited. When no row is in edit mode (-1), it falls back to the
            // last selected row.
            int selectedRowIndex = mCurrentEditingRow;
            if (selectedRowIndex < 0)
            {
                selectedRowIndex = mLastSelectedRow;
            }
            // Up and Down change the row index, Left and Right change the column display index.
            // Any other direction returns without moving.
            int selectedColumnDisplayIndex = 0;
            if (dataGrid.CurrentColumn == null)
            {
                GC.KeepAlive(this); // GC
                return;
            }
            selectedColumnDisplayIndex = dataGrid.CurrentColumn.DisplayIndex;

            switch (nextPageRecommendation)
            {
                case FDDynamicTable.Direction.Up:
                    --selectedRowIndex;
                    break;
                case FDDynamicTable.Direction.Down:
                    ++selectedRowIndex;
                    break;
                case FDDynamicTable.Direction.Left:
                    --selectedColumnDisplayIndex;
                    break;
                case FDDynamicTable.Direction.Right:
                    ++selectedColumnDisplayIndex;
                    break;
                default:
                    GC.KeepAlive(this); // GC
                    return;
            }

            // Make sure dynamic table thinks we swapped rows so we have the correct new cell in edit mode
            SelectTableCell(dynamicTable, selectedRowIndex, selectedColumnDisplayIndex);
            // The table keeps the move inside it
            selectedRowIndex = dynamicTable->mSelectedRow;

            // Activate new cell
            row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(selectedRowIndex);
            if (row != null)
            {
                ActivateEditOfRow(row);
            }
            dataGrid.SelectedIndex = selectedRowIndex;

            // Get rid of flag
            SetNextPageRecommendation(dynamicTable, FDDynamicTable.Direction.Stay);

            // Clearing the flag to Stay makes the next call return at the check above. The early
            // returns leave the flag as it was.
            GC.KeepAlive(this); // GC
        }

        //-----------------------------------------------------
        // Zoom slider events for editor window
        //-----------------------------------------------------

        // Handles zooming in with slider
        private void OnPlusZoomButtonClicked(object sender, RoutedEventArgs args)
        {
            Slider zoomSlider = mNavigatorView.zoomSlider!;
            // The check happens before the step, so a value within 10 of Maximum still moves.
            // Slider coerces Value into its range, so Maximum 200 with Value 195 ends at 200.
            if (zoomSlider.Value < zoomSlider.Maximum)
            {
                // Changing Value also raises ValueChanged, so UpdateZoomValues runs from
                // OnSliderMoved as well as here.
                zoomSlider.Value += 10;
                UpdateZoomValues();
            }
        }

        // Handles zooming out with slider
        private void OnMinusZoomButtonClicked(object sender, RoutedEventArgs args)
        {
            Slider zoomSlider = mNavigatorView.zoomSlider!;
            if (zoomSlider.Value > zoomSlider.Minimum)
            {
                // Same as zooming in: Minimum 0 with Value 5 is coerced to 0.
                zoomSlider.Value -= 10;
                UpdateZoomValues();
            }
        }

        // Handles user moving a slider
        private void OnSliderMoved(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            UpdateZoomValues();
        }
    }
}
