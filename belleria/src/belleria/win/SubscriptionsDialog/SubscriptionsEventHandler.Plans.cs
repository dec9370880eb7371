using System.Windows;

namespace belleria.win.SubscriptionsDialog
{
partial class SubscriptionsEventHandler
{
 FDPurchaseService.Plan mPlan = FDPurchaseService.Plan.Yearly;

 public void OnClickedYearlySub (object sender, RoutedEventArgs args)
  {
   SelectPlan (FDPurchaseService.Plan.Yearly);
  }

 public void OnClickedMonthlySub (object sender, RoutedEventArgs args)
  {
   SelectPlan (FDPurchaseService.Plan.Monthly);
  }

 /// <summary>
 /// The subscribe button names the chosen plan; only the chosen plan's trial label shows.
 /// </summary>
 void SelectPlan (FDPurchaseService.Plan plan)
  {
   mPlan = plan;
   mXaml.SubscribeButtonTB.Text = "Subscribe " + plan;
   mXaml.yearly1WeekFree.Text = "1 week free";
   mXaml.monthly1WeekFree.Text = "1 week free";
   mXaml.yearly1WeekFree.Visibility = plan == FDPurchaseService.Plan.Yearly ? Visibility.Visible : Visibility.Collapsed;
   mXaml.monthly1WeekFree.Visibility = plan == FDPurchaseService.Plan.Monthly ? Visibility.Visible : Visibility.Collapsed;
  }

 /// <summary>
 /// Asks the store for the plan and answers the message that tells the result.
 /// </summary>
 public static string Subscribe (FDPurchaseService.Plan plan)
  {
   if (FDPurchaseService.Subscribe (plan))
    {
     return "You are subscribed to the " + plan + " plan.";
    }
   return "The " + plan + " subscription was not completed: you are not subscribed.";
  }
};
}
