using System.Windows;
using System.Windows.Controls;


namespace NorlaNix
{
    /// <summary>
    /// This Combo Box is used with WPF Data Grids.
    /// It takes focus and opens up when its cell is selected, so it does not need two clicks to open.
    /// </summary>
    public class WPFComboBox : ComboBox
    {
        public WPFComboBox()
        {
            this.Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var contentPresenter = this.VisualParent as ContentPresenter;
            if (contentPresenter == null) {return;}
            var dataGridCell = contentPresenter.Parent as DataGridCell;
            if (dataGridCell == null) {return;}
            // Focus on the cell or anything inside it counts, so the list opens as soon as its
            // cell is entered.
            if (dataGridCell.IsKeyboardFocusWithin || dataGridCell.IsFocused)
            {
                this.Focus();
                this.IsDropDownOpen = true;
            }
        }
    }
}
