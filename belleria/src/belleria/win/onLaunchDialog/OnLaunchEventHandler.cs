using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using belleria.win.wpf;
using Microsoft.Win32;
using MessageBox = belleria.win.wpf.MessageBox;

namespace belleria.win.onLaunchDialog
{
    /// <summary>
    /// The recent-files list kept in the program's settings: paths, newest first, each once. The
    /// scripts open when the program last ended are kept the same way.
    /// </summary>
    public static class RecentFileList
    {
        public const int kMaxRecentFiles = 10;
        public const string kRecentFiles = "RecentFiles";
        public const string kLastOpenFiles = "LastOpenFiles";

        /// <summary>
        /// Puts the path at the top, dropping an earlier entry for the same file and the entries
        /// past the maximum.
        /// </summary>
        public static List<string> AddToTop(IEnumerable<string> paths, string path)
        {
            var result = new List<string> { path };
            result.AddRange(paths.Where(each => !string.Equals(each, path, StringComparison.OrdinalIgnoreCase)));
            return result.Take(kMaxRecentFiles).ToList();
        }

        public static List<string> Remove(IEnumerable<string> paths, string path)
        {
            return paths.Where(each => !string.Equals(each, path, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// The list's items: name, date last written (empty for a file that no longer exists) and
        /// path.
        /// </summary>
        public static List<recentFileSource> ToSources(IEnumerable<string> paths)
        {
            return paths.Select(path => new recentFileSource(Path.GetFileName(path),
                File.Exists(path) ? File.GetLastWriteTime(path).ToShortDateString() : "", path)).ToList();
        }

        public static List<string> Load(string setting = kRecentFiles)
        {
            var stored = (StringCollection)Properties.Settings.Default[setting];
            return stored == null ? new List<string>() : stored.Cast<string>().ToList();
        }

        public static void Save(IEnumerable<string> paths, string setting = kRecentFiles)
        {
            var stored = new StringCollection();
            stored.AddRange(paths.ToArray());
            Properties.Settings.Default[setting] = stored;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// While "Launch with last open files" is checked, the scripts open when the program last
        /// ended that are still there; else none.
        /// </summary>
        public static List<string> LoadLastOpenFiles()
        {
            return Properties.Settings.Default.LaunchWithLastOpenFiles ? Load(kLastOpenFiles).Where(File.Exists).ToList() : new List<string>();
        }
    }

    /// <summary>
    /// Wires the launch window to its native owner.
    /// </summary>
    public class OnLaunchEventHandler
    {
        private unsafe OnLaunchDialog* mOwner;
        private NorlaNix.OnLaunch mXaml;

        public unsafe OnLaunchEventHandler(OnLaunchDialog* owner, NorlaNix.OnLaunch dlgUI)
        {
            mOwner = owner;
            mXaml = dlgUI;
        }

        public void RegisterEvents()
        {
            string version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            mXaml.versionLbl.Content = "Version " + version;
            FillRecentFiles();
            ShowStreaks();
            mXaml.launchWithLastOpenFilesCheckBox.IsChecked = Properties.Settings.Default.LaunchWithLastOpenFiles;
            mXaml.launchWithLastOpenFilesCheckBox.Click += OnClickedLaunchWithLastOpenFiles;
            mXaml.newScriptButton.Click += OnClickedNewScript;
            mXaml.browseButton.Click += OnClickedBrowse;
            mXaml.newBeatBoardButton.Click += OnClickedNewBeatBoard;
            mXaml.ideaToScriptButton.Click += OnClickedIdeaToScript;
            mXaml.lstRecentFiles.MouseDoubleClick += OnDoubleClickRecentFile;
            mXaml.whatsNewButton.Click += OnClickedWhatsNew;
            mXaml.quickStartButton.Click += (sender, args) => FWPFPersonaQsController.Show();
            mXaml.resourcesButton.Click += (sender, args) => WebViewWindowController.Show(Properties.Settings.Default.ResourcesUrl, true);
        }

        /// <summary>
        /// The current and longest writing streaks; a current streak is hot, and coloured as the
        /// longest once it is the longest.
        /// </summary>
        private void ShowStreaks()
        {
            int[] streaks = FDSQLite.FDProductivityStore.GetStreaks(FDSQLite.FDProductivityStore.Default.GetActiveDays(), DateTime.Now);
            mXaml.curStreak.Text = streaks[0].ToString();
            mXaml.curStreakDaysLabel.Text = (streaks[0] == 1 ? "day" : "days") + " streak";
            mXaml.longestStreak.Text = "Longest: " + streaks[1];
            mXaml.longestStreakDaysLabel.Text = streaks[1] == 1 ? "day" : "days";
            mXaml.streakEmojis.Text = streaks[0] > 0 ? "\U0001F525" : "";
            if (streaks[0] > 0 && streaks[0] == streaks[1])
            {
                mXaml.SetLongestStreakColors();
            }
            else if (streaks[0] > 0)
            {
                mXaml.SetHotStreakColors();
            }
        }

        private void FillRecentFiles()
        {
            List<recentFileSource> sources = RecentFileList.ToSources(RecentFileList.Load());
            mXaml.lstRecentFiles.ItemsSource = sources;
            mXaml.noFilesLbl.Visibility = sources.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnClickedLaunchWithLastOpenFiles(object sender, RoutedEventArgs args)
        {
            Properties.Settings.Default.LaunchWithLastOpenFiles = mXaml.launchWithLastOpenFilesCheckBox.IsChecked == true;
            Properties.Settings.Default.Save();
        }

        private unsafe void OnClickedWhatsNew(object sender, RoutedEventArgs args)
        {
            WhatsNewDialog.Show(mOwner);
        }

        private void OnClickedNewScript(object sender, RoutedEventArgs args)
        {
            FDDocumentWindow.Show(new FDScript());
            mXaml.Close();
        }

        /// <summary>
        /// A new script, with its beat board open.
        /// </summary>
        private void OnClickedNewBeatBoard(object sender, RoutedEventArgs args)
        {
            FDDocumentWindow document = FDDocumentWindow.Show(new FDScript());
            FWPFBoardView.Show(document.Script);
            mXaml.Close();
        }

        /// <summary>
        /// The walk from idea to script: a new script with its beat board, and the tutorial at its
        /// first step.
        /// </summary>
        private void OnClickedIdeaToScript(object sender, RoutedEventArgs args)
        {
            FDDocumentWindow document = FDDocumentWindow.Show(new FDScript());
            FWPFTutorialPopover.Show(document, FWPFBoardView.Show(document.Script));
            mXaml.Close();
        }

        private void OnClickedBrowse(object sender, RoutedEventArgs args)
        {
            var dialog = new OpenFileDialog { Filter = "Script (*.txt)|*.txt|All files (*.*)|*.*" };
            if (dialog.ShowDialog(mXaml) == true)
            {
                OpenScript(dialog.FileName);
            }
        }

        private void OnDoubleClickRecentFile(object sender, MouseButtonEventArgs args)
        {
            if (mXaml.lstRecentFiles.SelectedItem is recentFileSource source)
            {
                OpenScript(source.mFilePath);
            }
        }

        /// <summary>
        /// Opens the script in a document window and puts it at the top of the recent files; a
        /// file that no longer exists is reported and dropped from the list.
        /// </summary>
        private void OpenScript(string path)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show("The file \"" + path + "\" could not be found. It is removed from the recent files.", "Open Script", MessageBox.kOK);
                RecentFileList.Save(RecentFileList.Remove(RecentFileList.Load(), path));
                FillRecentFiles();
                return;
            }
            FDDocumentWindow.Show(FDScript.Open(path));
            RecentFileList.Save(RecentFileList.AddToTop(RecentFileList.Load(), path));
            mXaml.Close();
        }
    }
}
