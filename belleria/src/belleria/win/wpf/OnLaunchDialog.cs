using System;
using System.Runtime.InteropServices;
using belleria.win.onLaunchDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the launch window. It lives in unmanaged memory and holds the window and
    /// its handler through GCHandle slots, as the native side's gcroot slots did.
    /// </summary>
    public unsafe struct OnLaunchDialog
    {
        private IntPtr mWindow;   // GCHandle of the NorlaNix.OnLaunch window
        private IntPtr mHandler;  // GCHandle of the OnLaunchEventHandler

        /// <summary>
        /// Creates the owner, then its window and handler, and registers the handler's events.
        /// </summary>
        public static OnLaunchDialog* Create()
        {
            var dialog = (OnLaunchDialog*)Marshal.AllocHGlobal(sizeof(OnLaunchDialog));
            *dialog = default;
            var window = new NorlaNix.OnLaunch(false);
            var handler = new OnLaunchEventHandler(dialog, window);
            dialog->mWindow = NativeSlot.Hold(window);
            dialog->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
            // The owner goes with its window.
            window.Closed += (sender, args) => Destroy(dialog);
            return dialog;
        }

        public static NorlaNix.OnLaunch GetWindow(OnLaunchDialog* dialog)
        {
            return (NorlaNix.OnLaunch)GCHandle.FromIntPtr(dialog->mWindow).Target;
        }

        /// <summary>
        /// Shows the launch window only while neither it nor the What's New window is showing.
        /// </summary>
        public static void ShowOnLaunch(OnLaunchDialog* dialog)
        {
            if (!FWPFDisplayMgr.IsWindowShowing("OnLaunchWindow") && !FWPFDisplayMgr.IsWindowShowing("WhatsNewWindow"))
            {
                FWPFDisplayMgr.ShowDialog(GetWindow(dialog));
            }
        }

        private static void Destroy(OnLaunchDialog* dialog)
        {
            NativeSlot.Free(dialog->mWindow, dialog->mHandler);
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
