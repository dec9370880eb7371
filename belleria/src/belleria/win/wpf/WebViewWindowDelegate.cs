/*
 * Holds the window and WebView2 event handlers for a window whose state lives in a
 * WebViewWindowController reached through a raw pointer, which must outlive this object. The
 * constructor binds each handler once into a delegate field. When WebView2 initialization
 * succeeds, the code adds a catch-all resource filter, subscribes the request and response
 * handlers, sets mResourceHandlersRegistered and then opens the initial URI. When the window
 * closes, the handlers are detached, the filter is removed only if that flag is set, and the
 * WebView is disposed.
 */
using System;
using System.ComponentModel;

//wpf
using System.Windows;

using Microsoft.Web.WebView2.Core;

using NorlaNix;
using belleria.win.wpf;

namespace belleria.win.wpf
{
	unsafe partial class WebViewWindowDelegate : IDisposable
	{
		public EventHandler<CoreWebView2NavigationCompletedEventArgs> mNavCompletedHandler;
		public EventHandler<CoreWebView2NavigationStartingEventArgs> mNavStartingHandler;
		public CancelEventHandler mWindowClosingEventHandler;
		public System.EventHandler mWindowClosedEventHandler;
		public EventHandler<CoreWebView2WebResourceRequestedEventArgs> mWebResourceRequestedHandler;
		public EventHandler<CoreWebView2WebResourceResponseReceivedEventArgs> mWebResourceResponseReceivedHandler;
		public EventHandler<CoreWebView2InitializationCompletedEventArgs> mInitCompletedHandler;
		public bool mResourceHandlersRegistered;
		public int mNavigationCount;  // Diagnostic counter
		private WebViewWindowController* mWindowController;
		private String mPendingRedirectUrl;

		private string mSignInRequestUri;
		private string mSignInSetCookies;
		private int mSignInStatusCode;

		public WebViewWindowDelegate(WebViewWindowController* mWindowController)
		{
			mResourceHandlersRegistered = false;
			mNavigationCount = 0;

			this.mWindowController = mWindowController;
			mPendingRedirectUrl = null;
			mSignInRequestUri = null;
			mSignInSetCookies = null;
			mSignInStatusCode = 0;

			// Each handler is bound once here, and the += and -= calls elsewhere in this class go
			// through these fields.
			mWindowClosingEventHandler = OnClosing;
			mNavCompletedHandler = OnNavigationCompleted;
			mWindowClosedEventHandler = OnClosed;
			mNavStartingHandler = OnNavigationStarting;
			mWebResourceRequestedHandler = OnWebResourceRequested;
			mWebResourceResponseReceivedHandler = OnWebResourceResponseReceived;
			mInitCompletedHandler = OnCoreWebView2InitializationCompleted;
		}

		public void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			WebViewWindowController* pController = mWindowController;
			// When closing is not allowed, the close is recorded as a cancel request. In every
			// case the window is hidden and the close still proceeds, because e.Cancel is false.
			if (!pController->mAllowClose)
			{
				pController->mCancelRequested = true;
			}

			pController->Hide();

			e.Cancel = false;
			GC.KeepAlive(this);
		}

		public void OnClosed(object sender, EventArgs e)
		{
			// Clean up the WebView.
			Microsoft.Web.WebView2.Wpf.WebView2 inWebView2 = null;

			// The window or its WebView may already be gone, so each teardown step checks for null
			// and detaches only what exists.
			WebViewWindow window = mWindowController->mHost.mWindow;
			if (window != null)
                inWebView2 = window.webView;

			if (inWebView2 != null)
			{
				inWebView2.Stop();
				inWebView2.NavigationCompleted -= mNavCompletedHandler;
				inWebView2.NavigationStarting -= mNavStartingHandler;
				inWebView2.CoreWebView2InitializationCompleted -= mInitCompletedHandler;
			}

			if (window != null)
			{
				window.Closing -= mWindowClosingEventHandler;
			}

			// The resource handlers and the "*" filter are removed only when initialization
			// registered them. Clearing the flag stops a repeated OnClosed from removing them
			// again.
			if (mResourceHandlersRegistered)
			{
				CoreWebView2 inCoreWebView2 = null;

				var windsow = mWindowController->mWebView;
				if (windsow != null)
					inCoreWebView2 = windsow.CoreWebView2;

				if (inCoreWebView2 != null)
				{
					inCoreWebView2.WebResourceRequested -= mWebResourceRequestedHandler;
					inCoreWebView2.WebResourceResponseReceived -= mWebResourceResponseReceivedHandler;
					inCoreWebView2.RemoveWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);
				}
				mResourceHandlersRegistered = false;
			}

			if (inWebView2 != null)
			{
				// Disposal comes last, after every handler on the WebView has been detached.
				inWebView2.Dispose();
			}

			GC.KeepAlive(this);
		}

		public void OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			// On failed initialization nothing is registered and the flag stays false, so OnClosed
			// skips resource cleanup.
			if (e.IsSuccess)
			{
				CoreWebView2 inCoreWebView2 = null;

				var windsow = mWindowController->mWebView;
				if (windsow != null)
					inCoreWebView2 = windsow.CoreWebView2;

				if (inCoreWebView2 == null)
				{
					GC.KeepAlive(this);
					return;
				}

				// Register the event handler for each appropriate fltering.
				inCoreWebView2.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.All);

				inCoreWebView2.WebResourceRequested += mWebResourceRequestedHandler;
				inCoreWebView2.WebResourceResponseReceived += mWebResourceResponseReceivedHandler;
				mResourceHandlersRegistered = true;

				WebViewWindowController* pController = mWindowController;
				{
					WindowCreationData* webViewData = &pController->mWindowData;
					// Navigation starts only after the resource handlers are attached, so the
					// initial page's requests reach them. An empty initial URI leaves the WebView
					// where it is.
					if (!webViewData->mInitialUri.IsEmpty)
					{
						string secondaryUrl = StrUtil.TStringToString(webViewData->mInitialUri);
						inCoreWebView2.Navigate(secondaryUrl);
					}
				}
				GC.KeepAlive(this);
			}
		}
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
