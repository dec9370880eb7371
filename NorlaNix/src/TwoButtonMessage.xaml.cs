namespace NorlaNix;

using System.Windows;
using System.Windows.Controls;
/// <summary>
/// Interaction logic for TwoButtonMessage.xaml
/// </summary>
public partial class TwoButtonMessage : Window
{
    /// <summary>
    /// Message and button texts are set by callers through public fields.
    /// </summary>
    public TwoButtonMessage()
    {
        InitializeComponent();
    }
}
