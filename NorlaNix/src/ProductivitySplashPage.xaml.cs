/*
 * Window whose constructor only loads its markup layout through the generated InitializeComponent.
 */
namespace NorlaNix;

using System.Windows;

public partial class ProductivitySplashPage : Window
{
    public ProductivitySplashPage()
    {
        InitializeComponent();
    }
    private void setGoalsBtn_Click(object sender, RoutedEventArgs e)
    {
       
    }
}
