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
            dialog->mWindow = GCHandle.ToIntPtr(GCHandle.Alloc(window));
            dialog->mHandler = GCHandle.ToIntPtr(GCHandle.Alloc(handler));
            handler.RegisterEvents();
            FWPFDisplayMgr.ShowDialog(window);
            GCHandle.FromIntPtr(dialog->mWindow).Free();
            GCHandle.FromIntPtr(dialog->mHandler).Free();
            Marshal.FreeHGlobal((IntPtr)dialog);
        }
    }
}
