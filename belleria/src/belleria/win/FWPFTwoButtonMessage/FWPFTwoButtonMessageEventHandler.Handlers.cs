using System.Windows;

namespace belleria.win.FWPFTwoButtonMessage
{
partial class FWPFTwoButtonMessageEventHandler
{
 /// <summary>
 /// Opens the subscription options in place of this message.
 /// </summary>
 public unsafe void OnClickedSubscribe (object sender, RoutedEventArgs args)
  {
   belleria.win.wpf.FWPFTwoButtonMessage.CloseDialog (mOwner);
   belleria.win.wpf.SubscriptionsDialog.Show ();
  }

 public unsafe void OnClickedReaderMode (object sender, RoutedEventArgs args)
  {
   mOwner->mChoseReaderMode = true;
   belleria.win.wpf.FWPFTwoButtonMessage.CloseDialog (mOwner);
  }
};
}
