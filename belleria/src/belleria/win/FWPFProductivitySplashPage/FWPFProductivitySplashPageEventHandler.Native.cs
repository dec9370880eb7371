/*
 * Routes the productivity splash page's actions: the goals action goes to the native set-goals
 * command, and the help action goes to the dialog's help page.
 */
using belleria.win.wpf;

namespace belleria.win.FWPFProductivitySplashPage {
    internal partial class FWPFProductivitySplashPageEventHandler {
        unsafe void ShowProductivityGoals(ProductivityDialog* productivityDialog) {
            // Both methods only forward the given dialog pointer.
            FDNativeRuntime.FD_ProductivityDialog_handleSetGoalsCommand(productivityDialog);
        }

        unsafe void ShowProductivityHelpPage(ProductivityDialog* productivityDialog) {
            ProductivityDialog.ShowHelpPage(productivityDialog);
        }
    }
}
