/*
 * Connects a two-button message window to its unmanaged owner struct. The handler keeps the window
 * and a pointer to the owner that FWPFTwoButtonMessage.Init passed in. RegisterEvents sends the
 * Subscribe and Reader Mode clicks to OnClickedSubscribe and OnClickedReaderMode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using NorlaNix;

namespace belleria.win.FWPFTwoButtonMessage
{
partial class FWPFTwoButtonMessageEventHandler
{
 TwoButtonMessage mXaml;

 /// <summary>
 /// Points into the owner's AllocHGlobal block, so it is valid only until
 /// FWPFTwoButtonMessage.Destroy frees that memory.
 /// </summary>
 unsafe belleria.win.wpf.FWPFTwoButtonMessage* mOwner;

 public unsafe FWPFTwoButtonMessageEventHandler (TwoButtonMessage dlgUI, belleria.win.wpf.FWPFTwoButtonMessage* owner)
  {
   mXaml = dlgUI;
   mOwner = owner;
  }

 public void CloseDialog ()
  {
   mXaml.Close ();
  }

 public void RegisterEvents ()
  {
   mXaml.SubscribeButton.Click += new System.Windows.RoutedEventHandler(this.OnClickedSubscribe);
   mXaml.ReaderModeButton.Click += new System.Windows.RoutedEventHandler(this.OnClickedReaderMode);
  }
};
}
