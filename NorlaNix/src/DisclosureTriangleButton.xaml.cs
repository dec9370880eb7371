/*
 * A user control whose look and behavior come from its XAML; the code only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for DisclosureTriangleButton.xaml
    /// </summary>
    public partial class DisclosureTriangleButton : System.Windows.Controls.UserControl
    {
        public DisclosureTriangleButton()
        {
            InitializeComponent();
        }
    }
}
