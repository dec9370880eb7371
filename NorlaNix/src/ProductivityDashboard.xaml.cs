using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;

namespace NorlaNix
{
    public partial class ProductivityDashboard : Window
    {
        /// <summary>
        /// The Win32 message sent for horizontal (tilt) wheel movement.
        /// </summary>
        private const int WM_MOUSEHWHEEL = 0x020E;

        public ProductivityDashboard()
        {
            InitializeComponent();
            this.PreviewKeyDown += new KeyEventHandler(HandleEsc);
            // If MaxHeight reaches 85% of the screen, the window is fitted to that height with the
            // MaxWidth/MaxHeight ratio. For example, a 1080 screen gives 918; with MaxWidth 1200
            // and MaxHeight 1000 the width becomes 1101.6.
            double screenHeight = SystemParameters.PrimaryScreenHeight * 0.85;
            if (this.MaxHeight >= screenHeight)
            {
                double w = this.MaxWidth / this.MaxHeight;
                this.Height = screenHeight;
                this.Width = w * screenHeight;
            }
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }

        public void scrollViewer_HorizontalScroll(int delta)
        {
            // One line step per wheel notch (rounded up), so a delta of 120 runs one LineRight call. A zero
            // delta scrolls nothing.
            int repeat = (Math.Abs(delta) + Mouse.MouseWheelDeltaForOneLine - 1) / Mouse.MouseWheelDeltaForOneLine;
            if(delta > 0)
            {
                for(; repeat > 0; repeat--)
                {
                    scrollViewer.LineRight();
                }
            }else
            {
                for(; repeat > 0; repeat--)
                {
                    scrollViewer.LineLeft();
                }
            }
        }


        /// <summary>
        /// Vertical wheel movement is turned into horizontal scrolling.
        /// </summary>
        private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            Dispatcher.Invoke(() =>
            {
                scrollViewer_HorizontalScroll(e.Delta);
            });
        }

        /// <summary>
        /// The window handle exists only from this point, so the hook cannot be added any earlier.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Listen for Computer Mouse Events
            var source = PresentationSource.FromVisual(this) as HwndSource;
            source?.AddHook(Hook);
        }
        /// <summary>
        /// Hooks the specified hwnd.
        /// </summary>
        /// <param name="hwnd">The HWND window.</param>
        /// <param name="msg">The MSG message.</param>
        /// <param name="wParam">The w param.</param>
        /// <param name="lParam">The l param.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        /// <returns>IntPtr.</returns>
        private IntPtr Hook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_MOUSEHWHEEL)
            {
                // HIWORD gives 0 to 65535, and the cast to short restores the sign. For example,
                // 0xFF88 becomes -120, which scrolls left.
                int tilt = (short)HIWORD(wParam);
                Dispatcher.Invoke(() =>
                {
                    scrollViewer_HorizontalScroll(tilt);
                });
                return new IntPtr(1);
            }
            return IntPtr.Zero;
        }

/// <summary>
/// Helper function to return high Int16 value from Intptr.
/// </summary>
/// <param name="ptr">The PTR.</param>
/// <returns>System.Int32.</returns>
        static int HIWORD(IntPtr ptr)
        {
            // Takes bits 16 to 31 as an unsigned value from 0 to 65535.
            return ((int)(ptr.ToInt64() >> 16) & 0xffff);
        }

/// <summary>
/// Helper function to return low Int16 value from Intptr.
/// </summary>
/// <param name="ptr">The PTR.</param>
/// <returns>System.Int32.</returns>
        static int LOWORD(IntPtr ptr)
        {
            return (int)(ptr.ToInt64() & 0xffff);
        }
}
}
