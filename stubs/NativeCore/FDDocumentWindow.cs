// Stand-in for the program's native editor engine (the C++ core, not in this tree): the
// document window, holding the open script's text in an editable text box and the main frame's
// commands that open this program's dialogs. See README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

public class FDDocumentWindow : Window
{
    /// <summary>
    /// The main frame's commands, by menu title. Each one calls the owner class of its dialog.
    /// </summary>
    public static readonly List<KeyValuePair<string, Action<FDDocumentWindow>>> Commands = new List<KeyValuePair<string, Action<FDDocumentWindow>>>
    {
        new KeyValuePair<string, Action<FDDocumentWindow>>("Save", window => window.Save()),
        new KeyValuePair<string, Action<FDDocumentWindow>>("New from Template", window => belleria.win.wpf.TemplateChooserDialog.Show()),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Navigator", window => belleria.win.wpf.NavigatorViewController.Show(window.Script)),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Beat Board", window => belleria.win.wpf.FWPFBoardView.Show(window.Script)),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Productivity", window => belleria.win.wpf.ProductivityDialog.Show()),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Sprint Timer", window => belleria.win.wpf.SprintTimerDialog.Show(window.Script)),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Assign Voices", window => belleria.win.wpf.FWPFAssignVoicesController.Show(window.Script)),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Revisions", window => belleria.win.wpf.RevisionsDialog.Show(window.Script)),
        new KeyValuePair<string, Action<FDDocumentWindow>>("Subscription", window => window.ReaderMode = belleria.win.wpf.SubscribeAlertDialog.Show() || !FDPurchaseService.IsSubscribed),
    };

    /// <summary>
    /// The document window last activated; the dialogs act on its script.
    /// </summary>
    public static FDDocumentWindow Active { get; private set; }

    /// <summary>
    /// The document windows open now, and whether the session is ending (closing them all).
    /// </summary>
    private static readonly List<FDDocumentWindow> sOpen = new List<FDDocumentWindow>();
    private static bool sSessionEnding;

    static FDDocumentWindow()
    {
        Application.Current.SessionEnding += (sender, args) => sSessionEnding = true;
    }

    public FDScript Script { get; private set; }

    /// <summary>
    /// In reader mode the script can be read and not edited.
    /// </summary>
    public bool ReaderMode
    {
        get { return mTextBox.IsReadOnly; }
        set { mTextBox.IsReadOnly = value; }
    }

    private readonly TextBox mTextBox;
    private bool mShowingScript;

    public FDDocumentWindow(FDScript script)
    {
        Script = script;
        Width = 800;
        Height = 700;
        UpdateTitle();

        var menu = new Menu();
        DockPanel.SetDock(menu, Dock.Top);
        foreach (var command in Commands)
        {
            var item = new MenuItem { Header = command.Key };
            Action<FDDocumentWindow> action = command.Value;
            item.Click += (sender, args) => action(this);
            menu.Items.Add(item);
        }

        mTextBox = new TextBox
        {
            AcceptsReturn = true,
            AcceptsTab = true,
            TextWrapping = TextWrapping.Wrap,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            FontFamily = new System.Windows.Media.FontFamily("Courier New"),
            Text = script.Text
        };
        // Typing is what the productivity store records.
        var recorder = new FDSQLite.FDActivityRecorder(FDSQLite.FDProductivityStore.Default, script.WordCount, script.PageCount);
        mTextBox.TextChanged += (sender, args) =>
        {
            if (mShowingScript)
                return;
            Script.Text = mTextBox.Text;
            recorder.RecordEdit(DateTime.Now, Script.WordCount, Script.PageCount, belleria.Properties.Settings.Default.InactivityThresholdMinutes);
        };
        Closed += (sender, args) => recorder.Flush();
        // A change made elsewhere (a navigator row move) shows here; it is not typing.
        script.Changed += () =>
        {
            if (mTextBox.Text == Script.Text)
                return;
            mShowingScript = true;
            mTextBox.Text = Script.Text;
            mShowingScript = false;
        };

        var panel = new DockPanel();
        panel.Children.Add(menu);
        panel.Children.Add(mTextBox);
        Content = panel;

        Activated += (sender, args) => Active = this;
        Closed += (sender, args) => { if (Active == this) Active = null; };
        Active = this;

        // The program keeps the scripts open when it ends: closing the last document window, or
        // the session's end closing them all, leaves the list as it was.
        sOpen.Add(this);
        RememberOpenFiles();
        Closed += (sender, args) =>
        {
            sOpen.Remove(this);
            if (sOpen.Count > 0 && !sSessionEnding)
                RememberOpenFiles();
        };
    }

    /// <summary>
    /// Opens a window for the script and shows it.
    /// </summary>
    public static FDDocumentWindow Show(FDScript script)
    {
        var window = new FDDocumentWindow(script);
        window.Show();
        window.Activate();
        return window;
    }

    /// <summary>
    /// Writes the text to the script's file; an untitled script asks for one first.
    /// </summary>
    public void Save()
    {
        if (Script.FilePath == null)
        {
            var dialog = new SaveFileDialog { Filter = "Script (*.txt)|*.txt|All files (*.*)|*.*" };
            if (dialog.ShowDialog(this) != true)
                return;
            Script.FilePath = dialog.FileName;
            UpdateTitle();
            RememberOpenFiles();
        }
        Script.Save();
    }

    private static void RememberOpenFiles()
    {
        belleria.win.onLaunchDialog.RecentFileList.Save(sOpen.Where(window => window.Script.FilePath != null).Select(window => window.Script.FilePath),
            belleria.win.onLaunchDialog.RecentFileList.kLastOpenFiles);
    }

    private void UpdateTitle()
    {
        Title = Script.FilePath == null ? "Untitled" : Path.GetFileName(Script.FilePath);
    }
}
