using System;
using System.Collections.Generic;
using System.Windows;
using belleria.win.onLaunchDialog;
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
            // The start's dialogs close before any document window opens, so the program may end
            // with its last window only once they are done.
            var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            application.Startup += (sender, args) =>
            {
                GetMoreOutOfFDDialog.ShowIfUnanswered();
                // With "Launch with last open files" checked, the scripts open when the program
                // last ended open again in place of the launch window.
                List<string> lastOpenFiles = RecentFileList.LoadLastOpenFiles();
                foreach (string path in lastOpenFiles)
                {
                    FDDocumentWindow.Show(FDScript.Open(path));
                }
                if (lastOpenFiles.Count == 0)
                {
                    OnLaunchDialog.ShowOnLaunch(OnLaunchDialog.Create());
                }
                application.ShutdownMode = ShutdownMode.OnLastWindowClose;
                // Closing the launch window with nothing opened from it ends the program.
                if (application.Windows.Count == 0)
                    application.Shutdown();
            };
            application.Run();
        }
    }
}
