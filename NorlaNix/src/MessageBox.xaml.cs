using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>

    public partial class MessageBox : Window
    {
        /// <summary>
        /// Message, caption, suppression choice and button handlers are set by the caller through
        /// the public named elements.
        /// </summary>
        public MessageBox()
        {
            InitializeComponent();
        }
    }
}
