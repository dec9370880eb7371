/*
 * Handles a dialog's four buttons. Accept and decline record the choice as true or false on a
 * native singleton and then close the dialog. The terms and privacy buttons ask native code to
 * open the matching page in a browser.
 */
using System.Windows;
using static FDNativeRuntime;

namespace belleria.win.GetMoreOutOfFDDialog
{
    class GetMoreOutOfFDDialogEventHandler
    {
        NorlaNix.GetMoreOutOfFD mUI;
        /// <summary>
        /// Unlike the other handlers, this constructor does not subscribe, so the creator must call
        /// RegisterEvents once.
        /// </summary>
        public GetMoreOutOfFDDialogEventHandler(NorlaNix.GetMoreOutOfFD dlgUI)
        {
            this.mUI = dlgUI;
        }

        public void RegisterEvents()
        {
            mUI.acceptBtn.Click += this.OnClickedAcceptBtn;
            mUI.declineBtn.Click += this.OnClickedDeclineBtn;
            mUI.termsBtn.Click += this.OnClickedTermsOfServiceBtn;
            mUI.privacyBtn.Click += this.OnClickedPrivacyPolicyBtn;
        }


        public unsafe void OnClickedAcceptBtn(object sender, RoutedEventArgs args)
        {
            // The singleton is fetched afresh on each click rather than stored.
            FD_GetMoreOutOfFD_Accept(FD_GetMoreOutOfFD_GetSingleton(), true);
            mUI.Close();
        }

        public unsafe void OnClickedDeclineBtn(object sender, RoutedEventArgs args)
        {
            FD_GetMoreOutOfFD_Accept(FD_GetMoreOutOfFD_GetSingleton(), false);
            mUI.Close();
        }

        public void OnClickedTermsOfServiceBtn(object sender, RoutedEventArgs args)
        {
            // The terms and privacy buttons leave the dialog open.
            FD_GetMoreOutOfFD_OpenInBrowser(FD_GetMoreOutOfFD_kTermsOfServiceCommand);
        }

        public void OnClickedPrivacyPolicyBtn(object sender, RoutedEventArgs args)
        {
            FD_GetMoreOutOfFD_OpenInBrowser(FD_GetMoreOutOfFD_kPrivacyPolicyCommand);
        }
    }
}
