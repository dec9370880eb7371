using System;
using System.Runtime.InteropServices;

/// <summary>
/// The button a message box was closed with.
/// </summary>
public enum DialogResponse
{
    None,
    OK,
    Cancel,
    Yes,
    No
}

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the program's message box: text, caption, style, the response and the
    /// "don't show again" state. Style kYesNo labels the buttons Yes and No, kOK hides Cancel, any
    /// other style shows OK and Cancel.
    /// </summary>
    public unsafe struct MessageBox
    {
        public const int kOK = 0;
        public const int kOKCancel = 1;
        public const int kYesNo = 2;

        private IntPtr mWindow;   // GCHandle of the NorlaNix.MessageBox window
        private IntPtr mHandler;  // GCHandle of the MessageBoxEventHandler
        public DialogResponse mResponse;
        public int mStyle;
        public bool mSuppressionState;

        /// <summary>
        /// Creates the owner, its window and handler. A null suppression text hides the check box.
        /// </summary>
        public static MessageBox* Create(string text, string caption, int style, string suppressionText = null)
        {
            var box = (MessageBox*)Marshal.AllocHGlobal(sizeof(MessageBox));
            *box = default;
            box->mStyle = style;
            var window = new NorlaNix.MessageBox();
            window.Title = caption;
            window.MessageTextBox.Text = text;
            window.MessageTextBox.IsReadOnly = true;
            window.CaptionTextBox.Text = caption;
            window.CaptionTextBox.IsReadOnly = true;
            window.DefaultButtonTextBlock.Text = style == kYesNo ? "Yes" : "OK";
            window.CancelButtonTextBlock.Text = style == kYesNo ? "No" : "Cancel";
            window.CancelButton.Visibility = style == kOK ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            window.SuppressionCheckBox.Content = suppressionText;
            window.SuppressionCheckBox.Visibility = suppressionText == null ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            var handler = new MessageBoxEventHandler(window, box);
            box->mWindow = NativeSlot.Hold(window);
            box->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
            return box;
        }

        /// <summary>
        /// Shows the message, creating and destroying its owner, and returns the response.
        /// </summary>
        public static DialogResponse Show(string text, string caption, int style)
        {
            MessageBox* box = Create(text, caption, style);
            ShowDialog(box);
            DialogResponse response = box->mResponse;
            Destroy(box);
            return response;
        }

        public static void ShowDialog(MessageBox* box)
        {
            FWPFDisplayMgr.ShowDialog(GetWindow(box));
        }

        public static NorlaNix.MessageBox GetWindow(MessageBox* box)
        {
            return (NorlaNix.MessageBox)GCHandle.FromIntPtr(box->mWindow).Target;
        }

        public static void CloseDialog(MessageBox* box)
        {
            ((MessageBoxEventHandler)GCHandle.FromIntPtr(box->mHandler).Target).CloseDialog();
        }

        /// <summary>
        /// The positive button: Yes for style kYesNo, OK for any other.
        /// </summary>
        public static void SetDefaultResponse(MessageBox* box)
        {
            box->mResponse = box->mStyle == kYesNo ? DialogResponse.Yes : DialogResponse.OK;
        }

        /// <summary>
        /// The negative button: No for style kYesNo, Cancel for any other.
        /// </summary>
        public static void SetCancelResponse(MessageBox* box)
        {
            box->mResponse = box->mStyle == kYesNo ? DialogResponse.No : DialogResponse.Cancel;
        }

        public static void Destroy(MessageBox* box)
        {
            NativeSlot.Free(box->mWindow, box->mHandler);
            Marshal.FreeHGlobal((IntPtr)box);
        }
    }
}
