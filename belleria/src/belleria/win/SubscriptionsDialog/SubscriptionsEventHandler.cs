/*
 * Handles the subscription options window. The constructor sets the initial plan selection, and
 * RegisterEvents connects the two plan options and the two action buttons. Subscribing closes the
 * window only when the purchase service reports an active subscription; the read-only button
 * always closes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using NorlaNix;

namespace belleria.win.SubscriptionsDialog
{
partial class SubscriptionsEventHandler
{
 SubscriptionOptions mXaml;

 public SubscriptionsEventHandler (SubscriptionOptions dlgUI)
  {
   mXaml = dlgUI;
   // Yearly is checked before SelectPlan runs, so the window opens with a plan already chosen and
   // mPlan set to match.
   mXaml.YearlySub.IsChecked = true;
   SelectPlan (mPlan);
  }

 public void RegisterEvents ()
  {
   mXaml.YearlySub.Click += new System.Windows.RoutedEventHandler(this.OnClickedYearlySub);
   mXaml.MonthlySub.Click += new System.Windows.RoutedEventHandler(this.OnClickedMonthlySub);
   mXaml.SubscribeButton.Click += new System.Windows.RoutedEventHandler(this.OnClickedSubscribe);
   mXaml.ReadOnlyButton.Click += new System.Windows.RoutedEventHandler(this.OnClickedReadOnly);
  }

 public void OnClickedSubscribe (object sender, System.Windows.RoutedEventArgs args)
  {
   // The message box is modal and shows whatever text Subscribe returns, so IsSubscribed is read
   // only after the user dismisses it.
   belleria.win.wpf.MessageBox.Show (Subscribe (mPlan), "Subscribe", belleria.win.wpf.MessageBox.kOK);
   if (FDPurchaseService.IsSubscribed)
    {
     mXaml.Close ();
    }
  }

 public void OnClickedReadOnly (object sender, System.Windows.RoutedEventArgs args)
  {
   mXaml.Close ();
  }
};
}
