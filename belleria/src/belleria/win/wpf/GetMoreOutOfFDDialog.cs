using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using belleria.win.GetMoreOutOfFDDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native consent record: whether the consent dialog was answered, and how. The answer is
    /// kept in the program's settings.
    /// </summary>
    public unsafe struct GetMoreOutOfFD
    {
        public const int kTermsOfServiceCommand = 1;
        public const int kPrivacyPolicyCommand = 2;

        public bool mAnswered;
        public bool mAccepted;

        private static GetMoreOutOfFD* sSingleton;

        public static GetMoreOutOfFD* GetSingleton()
        {
            if (sSingleton == null)
            {
                sSingleton = (GetMoreOutOfFD*)Marshal.AllocHGlobal(sizeof(GetMoreOutOfFD));
                sSingleton->mAnswered = Properties.Settings.Default.ConsentAnswered;
                sSingleton->mAccepted = Properties.Settings.Default.ConsentAccepted;
            }
            return sSingleton;
        }

        public static void Accept(GetMoreOutOfFD* consent, bool accept)
        {
            consent->mAnswered = true;
            consent->mAccepted = accept;
            Properties.Settings.Default.ConsentAnswered = true;
            Properties.Settings.Default.ConsentAccepted = accept;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The address a command opens, from the program's settings.
        /// </summary>
        public static string GetAddress(int command)
        {
            return command == kTermsOfServiceCommand ? Properties.Settings.Default.TermsOfServiceUrl : Properties.Settings.Default.PrivacyPolicyUrl;
        }

        public static void OpenInBrowser(int command)
        {
            Process.Start(GetAddress(command));
        }
    }

    /// <summary>
    /// The native owner of the consent dialog (NorlaNix.GetMoreOutOfFD).
    /// </summary>
    public unsafe struct GetMoreOutOfFDDialog
    {
        private IntPtr mWindow;   // GCHandle of the GetMoreOutOfFD window
        private IntPtr mHandler;  // GCHandle of the GetMoreOutOfFDDialogEventHandler

        /// <summary>
        /// Shows the consent dialog while no answer is recorded.
        /// </summary>
        public static void ShowIfUnanswered()
        {
            if (GetMoreOutOfFD.GetSingleton()->mAnswered)
                return;
            var dialog = (GetMoreOutOfFDDialog*)Marshal.AllocHGlobal(sizeof(GetMoreOutOfFDDialog));
            var window = new NorlaNix.GetMoreOutOfFD();
            var handler = new GetMoreOutOfFDDialogEventHandler(window);
            handler.RegisterEvents();
            NativeSlot.ShowModal(&dialog->mWindow, &dialog->mHandler, window, handler);
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
