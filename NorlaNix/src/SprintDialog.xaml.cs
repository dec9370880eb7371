/*
 * Window built from its markup by InitializeComponent; its touch-up handler leaves the event
 * unhandled.
 */
namespace NorlaNix;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

public partial class SprintDialog : Window
{
    public SprintDialog()
    {
        InitializeComponent();
    }

    private void Run_PreviewTouchUp(object sender, TouchEventArgs e)
    {
        
    }
}
