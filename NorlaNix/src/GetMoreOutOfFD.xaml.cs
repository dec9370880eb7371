using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for GetMoreOutOfFD.xaml
    /// </summary>
    public partial class GetMoreOutOfFD : Window
    {
        /// <summary>
        /// The caller attaches handlers to the public privacy, terms, decline and accept buttons.
        /// </summary>
        public GetMoreOutOfFD()
        {
            InitializeComponent();
        }
    }
}
