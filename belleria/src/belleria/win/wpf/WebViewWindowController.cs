using System;
using System.IO;
using System.Runtime.InteropServices;

namespace belleria.win.wpf
{
    /// <summary>
    /// A native string: UTF-16 characters in unmanaged memory.
    /// </summary>
    public unsafe struct TString
    {
        public IntPtr mChars;

        public bool IsEmpty => mChars == IntPtr.Zero || *(char*)mChars == '\0';

        public static TString FromString(string text)
        {
            return new TString { mChars = Marshal.StringToHGlobalUni(text) };
        }

        public void Free()
        {
            Marshal.FreeHGlobal(mChars);
            mChars = IntPtr.Zero;
        }
    }

    public static class StrUtil
    {
        public static string TStringToString(TString text)
        {
            return text.mChars == IntPtr.Zero ? "" : Marshal.PtrToStringUni(text.mChars);
        }
    }

    /// <summary>
    /// What a web view window is created with: the address it opens first.
    /// </summary>
    public struct WindowCreationData
    {
        public TString mInitialUri;
    }

    /// <summary>
    /// The native host of the web view window: a GCHandle slot for the NorlaNix.WebViewWindow.
    /// </summary>
    public struct WebViewHost
    {
        public IntPtr mWindowHandle;

        public NorlaNix.WebViewWindow mWindow => mWindowHandle == IntPtr.Zero ? null : (NorlaNix.WebViewWindow)GCHandle.FromIntPtr(mWindowHandle).Target;
    }

    /// <summary>
    /// The native owner of a web view window: its host, its delegate, the address it opens, and
    /// whether a close is allowed (a close that is not is recorded as a cancel request).
    /// </summary>
    public unsafe struct WebViewWindowController
    {
        public WebViewHost mHost;
        public IntPtr mDelegateHandle;  // GCHandle of the WebViewWindowDelegate
        public WindowCreationData mWindowData;
        public bool mAllowClose;
        public bool mCancelRequested;
        /// <summary>
        /// Set once a connection failure was answered with the offline page, so a failure of that
        /// page is not answered again.
        /// </summary>
        public bool mRecovered;

        public Microsoft.Web.WebView2.Wpf.WebView2 mWebView => mHost.mWindow?.webView;

        /// <summary>
        /// Hides the window; a controller whose window is not created yet has nothing to hide.
        /// </summary>
        public void Hide()
        {
            if (mHost.mWindowHandle != IntPtr.Zero)
            {
                HideWindow(mHost.mWindowHandle);
            }
        }

        private static void HideWindow(IntPtr windowHandle)
        {
            ((System.Windows.Window)GCHandle.FromIntPtr(windowHandle).Target).Hide();
        }

        /// <summary>
        /// Opens the address in a web view window and returns once the window closes.
        /// </summary>
        public static void Show(string address, bool allowClose)
        {
            var controller = (WebViewWindowController*)Marshal.AllocHGlobal(sizeof(WebViewWindowController));
            *controller = default;
            controller->mAllowClose = allowClose;
            controller->mWindowData.mInitialUri = TString.FromString(address);
            var window = new NorlaNix.WebViewWindow
            {
                mUserDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GalmeLix", "WebView")
            };
            var windowDelegate = new WebViewWindowDelegate(controller);
            controller->mHost.mWindowHandle = NativeSlot.Hold(window);
            controller->mDelegateHandle = NativeSlot.Hold(windowDelegate);
            window.Closing += windowDelegate.mWindowClosingEventHandler;
            window.Closed += windowDelegate.mWindowClosedEventHandler;
            window.webView.NavigationStarting += windowDelegate.mNavStartingHandler;
            window.webView.NavigationCompleted += windowDelegate.mNavCompletedHandler;
            window.webView.CoreWebView2InitializationCompleted += windowDelegate.mInitCompletedHandler;
            FWPFDisplayMgr.ShowDialog(window);
            NativeSlot.Free(controller->mHost.mWindowHandle, controller->mDelegateHandle);
            controller->mWindowData.mInitialUri.Free();
            Marshal.FreeHGlobal((IntPtr)controller);
        }
    }

    /// <summary>
    /// The state of the last web view navigation, as the window reports it.
    /// </summary>
    public struct WebViewStatusTracker
    {
        public enum Status
        {
            None,
            Loaded,
            Error,
            Disconnected
        }

        public Status mStatus;
        public int mPagesLoaded;
        public int mLastErrorStatus;
        public int mLastHttpStatusCode;
    }

    /// <summary>
    /// The native functions the web view delegate calls.
    /// </summary>
    public static unsafe class Module1
    {
        private static WebViewStatusTracker* sStatusTracker;

        public static WebViewStatusTracker* GetWebViewStatusTracker()
        {
            if (sStatusTracker == null)
            {
                sStatusTracker = (WebViewStatusTracker*)Marshal.AllocHGlobal(sizeof(WebViewStatusTracker));
                *sStatusTracker = default;
            }
            return sStatusTracker;
        }

        public static void NotifyPageLoaded(WebViewStatusTracker* tracker)
        {
            tracker->mStatus = WebViewStatusTracker.Status.Loaded;
            tracker->mPagesLoaded++;
        }

        public static void NotifyNavigationError(WebViewStatusTracker* tracker, int errorStatus, int httpStatusCode)
        {
            tracker->mStatus = WebViewStatusTracker.Status.Error;
            tracker->mLastErrorStatus = errorStatus;
            tracker->mLastHttpStatusCode = httpStatusCode;
        }

        public static void NotifyDisconnected(WebViewStatusTracker* tracker)
        {
            tracker->mStatus = WebViewStatusTracker.Status.Disconnected;
        }

        /// <summary>
        /// Answers a failed connection once with a page that says so; true when that page is shown.
        /// </summary>
        public static bool WebViewWindowController_HandleConnectionFailure(WebViewWindowController* controller)
        {
            Microsoft.Web.WebView2.Core.CoreWebView2 core = controller->mWebView?.CoreWebView2;
            if (controller->mRecovered || core == null)
                return false;
            controller->mRecovered = true;
            core.NavigateToString("<html><body><p>The page could not be reached. Check the connection and open it again.</p></body></html>");
            return true;
        }
    }
}
