namespace NorlaNix;

using System.Windows;
using System.Windows.Controls;
/// <summary>
/// Interaction logic for ZalroVia.xaml
/// </summary>
public partial class ZalroVia : Window
{
    /// <summary>
    /// Message and button texts are set by callers through public fields.
    /// </summary>
    public ZalroVia()
    {
        InitializeComponent();
    }
}
