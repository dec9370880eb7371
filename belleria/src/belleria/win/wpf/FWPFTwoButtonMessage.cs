using System;
using System.Runtime.InteropServices;
using belleria.win.FWPFTwoButtonMessage;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of a two-button message (NorlaNix.TwoButtonMessage): two lines of text, a
    /// Subscribe and a Reader Mode button, and the reader-mode choice.
    /// </summary>
    public unsafe struct FWPFTwoButtonMessage
    {
        private IntPtr mWindow;   // GCHandle of the TwoButtonMessage window
        private IntPtr mHandler;  // GCHandle of the FWPFTwoButtonMessageEventHandler
        public bool mChoseReaderMode;

        public static void Init(FWPFTwoButtonMessage* message, string text1, string text2, string subscribeText, string readerModeText)
        {
            *message = default;
            var window = new NorlaNix.TwoButtonMessage();
            window.MessageTextBlock1.Text = text1;
            window.MessageTextBlock2.Text = text2;
            window.OkButtonTextBlock.Text = subscribeText;
            window.CancelButtonTextBlock.Text = readerModeText;
            var handler = new FWPFTwoButtonMessageEventHandler(window, message);
            message->mWindow = NativeSlot.Hold(window);
            message->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
        }

        public static void ShowDialog(FWPFTwoButtonMessage* message)
        {
            FWPFDisplayMgr.ShowDialog((NorlaNix.TwoButtonMessage)GCHandle.FromIntPtr(message->mWindow).Target);
        }

        public static void CloseDialog(FWPFTwoButtonMessage* message)
        {
            ((FWPFTwoButtonMessageEventHandler)GCHandle.FromIntPtr(message->mHandler).Target).CloseDialog();
        }

        public static void Destroy(FWPFTwoButtonMessage* message)
        {
            NativeSlot.Free(message->mWindow, message->mHandler);
            Marshal.FreeHGlobal((IntPtr)message);
        }
    }

    /// <summary>
    /// The subscribe alert: a two-button message that offers the subscription options or reader
    /// mode. It starts with its FWPFTwoButtonMessage, so it is handled as one.
    /// </summary>
    public unsafe struct SubscribeAlertDialog
    {
        public FWPFTwoButtonMessage mMessage;

        /// <summary>
        /// Shows the alert and answers whether reader mode was chosen.
        /// </summary>
        public static bool Show()
        {
            var alert = (FWPFTwoButtonMessage*)Marshal.AllocHGlobal(sizeof(SubscribeAlertDialog));
            FWPFTwoButtonMessage.Init(alert, "Subscribe to write and edit your scripts.",
                "Without a subscription, scripts open in reader mode.", "Subscribe", "Reader Mode");
            FWPFTwoButtonMessage.ShowDialog(alert);
            bool readerMode = alert->mChoseReaderMode;
            FWPFTwoButtonMessage.Destroy(alert);
            return readerMode;
        }
    }
}
