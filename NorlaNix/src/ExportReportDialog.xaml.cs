using System.Windows;
using System.Windows.Controls;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for ExportReportDialog.xaml
    /// </summary>
    public partial class ExportReportDialog : Window
    {
        /// <summary>
        /// No handlers here; the caller wires the public export, screenshot, tweet and cancel
        /// buttons.
        /// </summary>
        public ExportReportDialog()
        {
            InitializeComponent();
        }
    }
}
