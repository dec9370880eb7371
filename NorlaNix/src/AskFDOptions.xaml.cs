/*
 * Toggles between a manage section and an add section through two button handlers, and uses the
 * UseAskFD flag to enable or disable UseAskFDStackPanel. Resize sets the control's size and then
 * asks it to repaint.
 */
using System.Windows;
using NorlaNix;

namespace NorlaNix
{
    public partial class AskFDOptions : System.Windows.Controls.UserControl
    {
        private bool _UseAskFD;

        /// <summary>
        /// The setter copies the flag onto UseAskFDStackPanel.IsEnabled, so setting false disables
        /// that panel; the getter reads only the backing field.
        /// </summary>
        public bool UseAskFD { get => _UseAskFD; set {
                _UseAskFD = value;

                UseAskFDStackPanel.IsEnabled = _UseAskFD;
            } }

        public AskFDOptions()
        {
            InitializeComponent();

            // Binding to itself lets the XAML bind straight to this control's own properties.
            this.DataContext = this;
        }

        public void Resize(double width, double height) {
            this.Width = width;
            this.Height = height;

            this.Dispatcher.Invoke(() => {
                this.InvalidateVisual();
            });
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Switch to the Manage Section
            ManageSection.Visibility = Visibility.Visible;
            AddSection.Visibility = Visibility.Collapsed;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Switch to the Add Section
            ManageSection.Visibility = Visibility.Collapsed;
            AddSection.Visibility = Visibility.Visible;
        }
    }
}
