using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using Microsoft.Web.WebView2.Core;

namespace NorlaNix
{
    /// <summary>
    /// WebViewWindow.xaml = like a browser window, nicely resizable, but no frame.
    /// </summary>
    public partial class WebViewWindow : Window
    {
        /// <summary>
        /// This has the same layout as the Win32 RECT that WM_SIZING passes by pointer in lParam.
        /// </summary>
        internal struct RECT
        {
            public int left, top, right, bottom;
        }

        private EventHandler<CoreWebView2WebResourceResponseReceivedEventArgs> mHandler;

        public string mUserDataFolder { get; set; }

        /// <summary>
        /// This is width over height. Any negative value, including the constructor's -1, turns the
        /// resize hook off.
        /// </summary>
        public double AspectRatio { get; set; }

        public WebViewWindow()
        {
            InitializeComponent();

            this.AspectRatio = -1;
        
        }

        /// <summary>
        /// mUserDataFolder is read here on load, so it must be set before the window is shown.
        /// </summary>
        private async void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // creates the WebView2 environment, and then runs the async operation to
            // initialize the WebView2 control.
            InitCoreWebView();

            // Code to handle trap frame window resizing with fixed proportion
            PresentationSource source = PresentationSource.FromVisual(sender as Window);
            HwndSource hwndSource = source as HwndSource;
            // The hook needs the native window handle, which exists only once the window has
            // loaded.
            hwndSource.AddHook(new HwndSourceHook(ResizeHook));
        }

        /// <summary>
        /// This is added to the height derived from width, so the ratio leaves out the title bar.
        /// It is zero when the window has no caption.
        /// </summary>
        public double CaptionHeight { get { return this.WindowStyle == WindowStyle.None ? 0.0 : SystemParameters.CaptionHeight; } }

        /// <summary>
        /// Hook to enforce aspect ratio.
        /// </summary>
        private IntPtr ResizeHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // 0x0214 is WM_SIZING, which is sent repeatedly while the user drags a border.
            if (msg != 0x0214 /* WM_SIZING */)
                return IntPtr.Zero;

            if (AspectRatio < 0)
                return IntPtr.Zero;

            // Adjust window aspect ratio as user changes edges
            int edge = (int)wParam;
            // wParam names the dragged edge, from 1 for left through 8 for bottom-right. Other
            // values pass through untouched.
            if (edge < 1 || edge > 8)
                return IntPtr.Zero;
            RECT rect = Marshal.PtrToStructure<RECT>(lParam);
            switch (edge)
            {
                // Height follows width. At ratio 1.5, a width of 600 gives bottom = top + 400 +
                // caption height.
                case 1:     // left
                case 2:     // right
                case 7:     // bottomleft
                case 8:     // bottomright
                    rect.bottom = (int)(rect.top +
                        (rect.right - rect.left) * 1.0 / AspectRatio + CaptionHeight);
                    break;
                // Top corners keep the bottom fixed and move the top, because the top is the edge
                // under the pointer.
                case 4:     // topleft
                case 5:     // topright
                    rect.top = (int)(rect.bottom -
                        (rect.right - rect.left) * 1.0 / AspectRatio - CaptionHeight);
                    break;
                // Width follows height. At ratio 1.5, a height of 400 gives right = left + 600.
                case 3:     // top
                case 6:     // bottom
                    rect.right = (int)((rect.bottom - rect.top) * 1.0 * AspectRatio + rect.left);
                    break;
                default:
                    return IntPtr.Zero;                        // Not handled, release for handling elsewhere.
            }
            // Writing the rect back into lParam is what makes Windows apply the adjusted size.
            Marshal.StructureToPtr(rect, lParam, true);        // Send new frame rect to Window
            handled = true;                                    // stop further propagation
            return IntPtr.Zero;
        }

        /// <summary>
        /// Populate the window with WebView2 controls
        /// </summary>
        private async void InitCoreWebView()
        {
            // Only come through here if they are not initialized
            if (this.webView.Source != null)
                return;

            // The environment is shareable across all WebView controls
            // we're replacing the userDataFolder in AppData\Local
            //   (%LocalAppData%\[appname]\User Data)
            // with one in our project data on the user's disk
            CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, this.mUserDataFolder);

            // now EnsureCoreWebView2Async is created in the proper context
            await this.webView.EnsureCoreWebView2Async(environment);
        }

        public void SetEventHandler(EventHandler<CoreWebView2WebResourceResponseReceivedEventArgs> handler)
        {
            this.mHandler = handler;
        }

        private void WindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // don't close me, just hide me (be gone)
            this.Visibility = Visibility.Hidden;
            // Closing only hides the window, so it and its WebView can be shown again.
            e.Cancel = true;
        }

        /* Everything that the constructor created needs to be diposed or it leaves
         * artifacts in the UI, so such is life
         */
        public void DieMurderKillDammit()
        {
            this.webView.Dispose();
        }
    }
}
