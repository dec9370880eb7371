using System;
using System.Runtime.InteropServices;
using belleria.win.SubscriptionsDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the subscription options (NorlaNix.SubscriptionOptions).
    /// </summary>
    public unsafe struct SubscriptionsDialog
    {
        private IntPtr mWindow;   // GCHandle of the SubscriptionOptions window
        private IntPtr mHandler;  // GCHandle of the SubscriptionsEventHandler

        public static void Show()
        {
            var dialog = (SubscriptionsDialog*)Marshal.AllocHGlobal(sizeof(SubscriptionsDialog));
            var window = new NorlaNix.SubscriptionOptions();
            var handler = new SubscriptionsEventHandler(window);
            dialog->mWindow = NativeSlot.Hold(window);
            dialog->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
            FWPFDisplayMgr.ShowDialog(window);
            NativeSlot.Free(dialog->mWindow, dialog->mHandler);
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
