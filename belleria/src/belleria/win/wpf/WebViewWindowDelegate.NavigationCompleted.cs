/*
 * Handles the end of a WebView2 navigation by reporting the outcome to the tracker from
 * Module1.GetWebViewStatusTracker: success as a page load, failure as a navigation error carrying
 * its codes, followed by an extra notice for some error kinds.
 */
using System;

using belleria.win.wpf;


namespace belleria.win.wpf
{
    partial class WebViewWindowDelegate : System.IDisposable
    {
        unsafe public void OnNavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus error = e.WebErrorStatus;
            if (e.IsSuccess)
            {
                Module1.NotifyPageLoaded(Module1.GetWebViewStatusTracker());
            }
            else
            {
                // Every failure is reported here before the switch; error statuses not listed
                // below get no further notice.
                Module1.NotifyNavigationError(Module1.GetWebViewStatusTracker(), (int)error, e.HttpStatusCode);

                switch (error)
                {
                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.Disconnected:
                        Module1.NotifyDisconnected(Module1.GetWebViewStatusTracker());
                        break;

                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.ConnectionAborted:
                    case Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus.HostNameNotResolved:
                        // For aborted or unresolved connections the window controller is asked to
                        // handle the failure, and a true result is reported as a loaded page.
                        if (Module1.WebViewWindowController_HandleConnectionFailure(mWindowController))
                        {
                            Module1.NotifyPageLoaded(Module1.GetWebViewStatusTracker());
                        }
                        break;
                }
            }
        }
    }
}
