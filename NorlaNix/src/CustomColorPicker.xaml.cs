/*
 * A dialog window around a color picker control. OK sets DialogResult to true, which closes the
 * window when it was shown with ShowDialog. CustomColorPicked presets or reads the picker's
 * selected color.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for CustomColorPicker.xaml
    /// </summary>
    public partial class CustomColorPicker : Window
    {
        public CustomColorPicker()
        {
            InitializeComponent();
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void OnSelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color?> e)
        {
            
        }

        public Color CustomColorPicked
        {
            get
            {
                // SelectedColor is nullable, so with no color selected this cast throws
                // InvalidOperationException.
                return (Color)cntrlCustomColorPicker.SelectedColor;
           }
            set
            {
                cntrlCustomColorPicker.SelectedColor = value;
            }
        }
    }
}
