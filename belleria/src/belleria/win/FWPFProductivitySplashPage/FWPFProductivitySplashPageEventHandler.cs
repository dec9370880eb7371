/*
 * Connects the productivity splash page's four buttons when it is constructed. Got It closes the
 * page, and Set Goals closes it and then shows the productivity goals for the stored dialog
 * pointer. Learn More opens the help page and leaves the splash open, and the info button toggles
 * a popup.
 */
using System.Windows;
using NorlaNix;
using belleria.win.wpf;

namespace belleria.win.FWPFProductivitySplashPage {
    internal partial class FWPFProductivitySplashPageEventHandler {
        ProductivitySplashPage mXaml;
        /// <summary>
        /// Raw pointer handed to ShowProductivityGoals and ShowProductivityHelpPage; it is not
        /// owned or freed here.
        /// </summary>
        unsafe ProductivityDialog* mProductivityDialog;

        // MARK: CTORS

        public unsafe FWPFProductivitySplashPageEventHandler(ProductivitySplashPage dlgUI, ProductivityDialog* productivityDialog) {
            mXaml = dlgUI;
            mProductivityDialog = productivityDialog;
            RegisterEvents();
        }

        public void RegisterEvents()
        {    
            mXaml.gotItBtn.Click += OnClickedGotIt;
            mXaml.setGoalsBtn.Click += OnClickedSetGoals;
            mXaml.learnMoreBtn.Click += OnClickedLearnMore;
            mXaml.infoBtn.Click += OnClickedInfo;
        }

        public void OnClickedGotIt(object sender, RoutedEventArgs args) {
            mXaml.Close();
        }

        public unsafe void OnClickedSetGoals(object sender, RoutedEventArgs args) {
            mXaml.Close();
            // The splash page is closed before the goals are shown, so the goals never appear with
            // the splash still open.
            this.ShowProductivityGoals(mProductivityDialog);
        }

        public unsafe void OnClickedLearnMore(object sender, RoutedEventArgs args) {
            // Unlike Set Goals, this does not close the page, so the splash stays open behind the
            // help page.
            this.ShowProductivityHelpPage(mProductivityDialog);
        }

        public void OnClickedInfo(object sender, RoutedEventArgs args)
        {
            //invert
            mXaml.infoPopup.IsOpen = !mXaml.infoPopup.IsOpen;
        }

        public void CloseDialog() {
            mXaml.Close();
        }
    }
}
