using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using belleria.win.whatsNewDialog;

namespace belleria.win.wpf
{
    /// <summary>
    /// One entry of What's New, read from the data file shipped with the program.
    /// </summary>
    public class WhatsNewFeature
    {
        public string Title;
        public string Text;
        public string ImageName;
        public string Address;

        /// <summary>
        /// One feature a line: title, text, image name and learn-more page, separated by tabs. The
        /// page stands under the program's learn-more address.
        /// </summary>
        public static List<WhatsNewFeature> Load(string path, string learnMoreUrl)
        {
            return File.ReadAllLines(path)
                .Select(line => line.Split('\t'))
                .Where(fields => fields.Length == 4)
                .Select(fields => new WhatsNewFeature { Title = fields[0], Text = fields[1], ImageName = fields[2], Address = learnMoreUrl + fields[3] })
                .ToList();
        }
    }

    /// <summary>
    /// The native owner of What's New (NorlaNix.WhatsNew), opened from the launch window.
    /// </summary>
    public unsafe struct WhatsNewDialog
    {
        public static readonly string kDataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "WhatsNew");

        private IntPtr mWindow;   // GCHandle of the WhatsNew window
        private IntPtr mHandler;  // GCHandle of the WhatsNewEventHandler
        public OnLaunchDialog* mLaunchDialog;

        /// <summary>
        /// Shows What's New; once it closes, the launch window shows again as ShowOnLaunch allows.
        /// </summary>
        public static void Show(OnLaunchDialog* launchDialog)
        {
            var dialog = (WhatsNewDialog*)Marshal.AllocHGlobal(sizeof(WhatsNewDialog));
            dialog->mLaunchDialog = launchDialog;
            var window = new NorlaNix.WhatsNew();
            var features = WhatsNewFeature.Load(Path.Combine(kDataFolder, "WhatsNew.txt"), Properties.Settings.Default.LearnMoreUrl);
            var handler = new WhatsNewEventHandler(dialog, window, features);
            handler.RegisterEvents();
            NativeSlot.ShowModal(&dialog->mWindow, &dialog->mHandler, window, handler);
            Marshal.FreeHGlobal((IntPtr)dialog);
            OnLaunchDialog.ShowOnLaunch(launchDialog);
        }
    }
}
