/*
 * Window that adds no code beyond loading its markup layout.
 */
namespace NorlaNix;

using System.Windows;
using System.Windows.Controls;

public partial class RevisionSetEditUI : Window
{
    public RevisionSetEditUI()
    {
        InitializeComponent();
    }
}
