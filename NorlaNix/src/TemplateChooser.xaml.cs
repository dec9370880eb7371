/*
 * Keeps the template list's selection and keyboard focus in step. Focusing an item's grid selects
 * its data item, and each key press first moves focus to the selected item's container.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace NorlaNix
{
	/// <summary>
	/// Interaction logic for TemplateChooser.xaml
	/// </summary>
	public partial class TemplateChooser : Window
	{
		public TemplateChooser()
		{
			InitializeComponent();
		}

		private void Grid_GotFocus(object sender, RoutedEventArgs e)
		{
			templateFilesList.SelectedItem = (sender as Grid).DataContext;
		}
		private void TemplatesListView_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// This is null when nothing is selected or the selected item has no generated
			// container.
			UIElement item = (UIElement)templateFilesList.ItemContainerGenerator.ContainerFromItem(templateFilesList.SelectedItem);

			if (item != null)
			{
				item.Focus();
			}
			// The key stays unhandled so the list still processes it from the newly focused item.
			e.Handled = false;
		}
	}
}
