using System;
using Microsoft.Web.WebView2.Core;

namespace belleria.win.wpf
{
	unsafe partial class WebViewWindowDelegate
	{
		public void OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
		{
			mNavigationCount++;
		}

		/// <summary>
		/// Keeps the address of the request in flight; a redirect answer replaces it.
		/// </summary>
		public void OnWebResourceRequested(object sender, CoreWebView2WebResourceRequestedEventArgs e)
		{
			mPendingRedirectUrl = e.Request.Uri;
		}

		/// <summary>
		/// Keeps what a response carries: its address, status and cookies. Nothing is sent on.
		/// </summary>
		public void OnWebResourceResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
		{
			mSignInRequestUri = e.Request.Uri;
			mSignInStatusCode = e.Response.StatusCode;
			if (e.Response.Headers.Contains("Set-Cookie"))
			{
				mSignInSetCookies = e.Response.Headers.GetHeader("Set-Cookie");
			}
		}
	}
}
