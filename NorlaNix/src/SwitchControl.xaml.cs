/*
 * User control with no code beyond loading its markup layout.
 */
namespace NorlaNix;

using System.Windows;
using System.Windows.Controls;

public partial class SwitchControl : UserControl
{
    public SwitchControl()
    {
        InitializeComponent();
    }
}
