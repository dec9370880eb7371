using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NorlaNix
{
    /// <summary>
    /// What the Navigator window and its cell editors and converters ask of the handler that the
    /// program sets as Navigator.EventHandler.
    /// </summary>
    public interface INavigatorEventHandler
    {
        void OnZoomOptionsLostFocus(object sender, KeyboardFocusChangedEventArgs args);
        void OnTabDoubleClick(object sender, MouseButtonEventArgs args);
        void OnTabMouseEnter(object sender, MouseEventArgs args);
        void OnTabMouseLeave(object sender, MouseEventArgs args);
        void OnTabLostFocus(object sender, KeyboardFocusChangedEventArgs args);
        void OnTabDeleteClick(object sender, RoutedEventArgs args);
        void OnColorPickerOpened(object sender, RoutedEventArgs args);
        void OnSelectedTextColorChanged(object sender, RoutedEventArgs args);
        void OnDataGridCellCheckBoxChanged(object sender, RoutedEventArgs args);
        void OnCharacterIconClick(object sender, MouseButtonEventArgs args);
        void OnDataGridRowDoubleClick(object sender, MouseButtonEventArgs args);
        void OnRightClick(int row, int displayColumn, Point screenPoint);
        void RefreshRowBorder(DataGridRow dataGridRow, int rowIndex);
        void LoadDataForRow(int rowIndex);
        bool IsFilterEmpty();
        bool IsInScriptTab();
        string GetIncludeToolTip();
        int GetIndentCount(int row, string columnName);
        object GetToolTipForCell(int row, string columnName);
        bool GetShouldUppercase();
        Brush ForegroundBrushForCurrentCell();
        void AddNewColumnMenuItem();
        bool DeleteColumnMenuItem(string columnName);
        bool ColumnMenuItemTextChanged(string previousName, string newName);
        string GetMarkedColumnName(string columnName);
    }

    /// <summary>
    /// The Cast List pane's handler: a character name typed in the list.
    /// </summary>
    public interface INavCastListEventHandler
    {
        void ReplaceCharacter(string character);
    }

    /// <summary>
    /// The Tags pane's handler: double-clicks on a category or a tag.
    /// </summary>
    public interface INavTagsEventHandler
    {
        void OnCategoryDoubleClick(object sender, MouseButtonEventArgs args);
        void OnTagDoubleClick(object sender, MouseButtonEventArgs args);
    }
}
