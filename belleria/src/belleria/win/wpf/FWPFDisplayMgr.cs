using System.Linq;
using System.Windows;

namespace belleria.win.wpf
{
    /// <summary>
    /// Shows the program's WPF windows and tells which of them are open.
    /// </summary>
    public static class FWPFDisplayMgr
    {
        /// <summary>
        /// Shows the window modally and returns once it closes, with its dialog result; a window
        /// already showing is brought to the front instead.
        /// </summary>
        public static bool ShowDialog(Window window)
        {
            if (window.IsVisible)
            {
                window.Activate();
                return false;
            }
            return window.ShowDialog() == true;
        }

        /// <summary>
        /// True when an open, visible window has the given Name.
        /// </summary>
        public static bool IsWindowShowing(string name)
        {
            return Application.Current != null
                && Application.Current.Windows.Cast<Window>().Any(window => window.Name == name && window.IsVisible);
        }
    }
}
