using System;

using belleria.win.wpf;


namespace belleria.win.wpf
{
    partial class WebViewWindowDelegate : System.IDisposable
    {
        public EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs> mNavCompletedHandler;
        public EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs> mNavStartingHandler;
        public System.ComponentModel.CancelEventHandler mWindowClosingEventHandler;
        public EventHandler mWindowClosedEventHandler;
        public EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2WebResourceRequestedEventArgs> mWebResourceRequestedHandler;
        public EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2WebResourceResponseReceivedEventArgs> mWebResourceResponseReceivedHandler;

        /// <summary>
        /// Stays false until something else sets it. OnClosed removes the resource handlers only
        /// when it is true.
        /// </summary>
        public bool mResourceHandlersRegistered;

        unsafe private WebViewWindowController* mWindowController;


        /// <summary>
        /// Delegates are created once and kept in fields, so the same instances used to subscribe
        /// can be removed in OnClosed.
        /// </summary>
        public unsafe WebViewWindowDelegate(WebViewWindowController* mWindowController)
        {
            this.mWindowController = mWindowController;
            mWindowClosingEventHandler = OnClosing;
            mNavCompletedHandler = OnNavigationCompleted;
            mWindowClosedEventHandler = OnClosed;
            mNavStartingHandler = OnNavigationStarting;
            mWebResourceRequestedHandler = OnWebResourceRequested;
            mWebResourceResponseReceivedHandler = OnWebResourceResponseReceived;
            mResourceHandlersRegistered = false;
        }

        unsafe public void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Module1.WebViewWindowController_OnClosing(mWindowController);
            // The controller is told first, and the close is then always allowed to proceed.
            e.Cancel = false;
        }

        /// <summary>
        /// Stops the view and detaches every handler this object holds before the window is torn
        /// down, so no event reaches a closed window.
        /// </summary>
        unsafe public void OnClosed(object sender, EventArgs e)
        {
            NorlaNix.WebViewWindow dlg = Module1.GetWebViewWindow(mWindowController->webViewWindow);
            Microsoft.Web.WebView2.Wpf.WebView2 webView = dlg?.webView;
            if (webView != null)
            {
                webView.Stop();
                webView.NavigationCompleted -= mNavCompletedHandler;
                webView.NavigationStarting -= mNavStartingHandler;
            }

            if (dlg != null)
            {
                dlg.Closing -= mWindowClosingEventHandler;
            }

            if (mResourceHandlersRegistered)
            {
                // Null-conditional access means a view that never created CoreWebView2 is skipped.
                Microsoft.Web.WebView2.Core.CoreWebView2 coreWebView = Module1.GetWebView(mWindowController->webViewWindow + 8)?.CoreWebView2;
                if (coreWebView != null)
                {
                    coreWebView.WebResourceRequested -= mWebResourceRequestedHandler;
                    coreWebView.WebResourceResponseReceived -= mWebResourceResponseReceivedHandler;
                }
            }

            // Runs last, after all handlers have been removed from the dialog and its views.
            dlg?.DieMurderKillDammit();
        }

        unsafe public void OnNavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus error = e.WebErrorStatus;
            if (e.IsSuccess)
            {
                Module1.NotifyPageLoaded(Module1.GetWebViewStatusTracker());
            }
            else
            {
                // Every failure is reported with its error status and HTTP code before the
                // specific cases below.
                Module1.NotifyNavigationError(Module1.GetWebViewStatusTracker(), (int)error, e.HttpStatusCode);

                switch (error)
                {
                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.Disconnected:
                        Module1.NotifyDisconnected(Module1.GetWebViewStatusTracker());
                        break;

                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.ConnectionAborted:
                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.HostNameNotResolved:
                        // On these two errors the controller may recover. When it reports success,
                        // the page counts as loaded for the status tracker.
                        if (Module1.WebViewWindowController_HandleConnectionFailure(mWindowController))
                        {
                            Module1.NotifyPageLoaded(Module1.GetWebViewStatusTracker());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Holds no resources of its own; cleanup happens in OnClosed.
        /// </summary>
        virtual protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
