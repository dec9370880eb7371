using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ToggleButton = System.Windows.Controls.Primitives.ToggleButton;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for NavigatorTagsView.xaml
    /// </summary>
    public partial class NavigatorTagsView : UserControl
    {
        public INavTagsEventHandler EventHandler { get; set; }


        public NavigatorTagsView()
        {
            InitializeComponent();
        }

        public void ShowTagsPanel(int height)
        {
            this.Visibility = Visibility.Visible;
            this.Height = height; // bug can cause the listview to expand beyond space, so make sure it has room.
        }

        /// <summary>
        /// These handlers are wired through EventSetters in the XAML styles. EventHandler must be
        /// assigned before the first double-click, or they throw.
        /// </summary>
        private void CategoryDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EventHandler.OnCategoryDoubleClick(sender, e);
        }

        private void TagDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EventHandler.OnTagDoubleClick(sender, e);
        }
    }
}
