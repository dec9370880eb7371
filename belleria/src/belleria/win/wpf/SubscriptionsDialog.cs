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
            handler.RegisterEvents();
            NativeSlot.ShowModal(&dialog->mWindow, &dialog->mHandler, window, handler);
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
