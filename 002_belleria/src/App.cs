using System;
using System.Windows;
using belleria.win.wpf;

namespace belleria
{
    /// <summary>
    /// The program's start: what the native start did, creating the launch dialog's owner, which
    /// shows the launch window with its handler.
    /// </summary>
    public static class App
    {
        [STAThread]
        public static unsafe void Main()
        {
            var application = new Application { ShutdownMode = ShutdownMode.OnLastWindowClose };
            application.Startup += (sender, args) =>
            {
                OnLaunchDialog.ShowOnLaunch(OnLaunchDialog.Create());
                // Closing the launch window with nothing opened from it ends the program.
                if (application.Windows.Count == 0)
                    application.Shutdown();
            };
            application.Run();
        }
    }
}
