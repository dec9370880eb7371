using System.Windows;

namespace belleria.win.wpf
{
    internal partial class MessageBoxEventHandler
    {
        private unsafe void OnClickedDefault(object sender, RoutedEventArgs args)
        {
            MessageBox.SetDefaultResponse(mOwner);
            mOwner->mSuppressionState = mXaml.SuppressionCheckBox.IsChecked == true;
            MessageBox.CloseDialog(mOwner);
        }

        private unsafe void OnClickedCancel(object sender, RoutedEventArgs args)
        {
            MessageBox.SetCancelResponse(mOwner);
            mOwner->mSuppressionState = mXaml.SuppressionCheckBox.IsChecked == true;
            MessageBox.CloseDialog(mOwner);
        }
    }
}
