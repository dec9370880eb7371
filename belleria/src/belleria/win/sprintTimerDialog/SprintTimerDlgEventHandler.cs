/*
 * Drives the sprint timer dialog as a four-state machine: idle, running, paused and ended.
 * ShowState records the state, rebuilds the two action buttons from ButtonsFor, and shows or hides
 * the type, duration and result panels. A click on either button runs whatever action that slot
 * holds at the moment. Start launches the owner's native timer, saves the typed duration and
 * begins a one-second DispatcherTimer. Its OnTick writes the running time into the duration box
 * and calls EndSprint once the timer reports finished. EndSprint reads the elapsed time before
 * ending the timer, stops the ticking, fills in the results and restores the typed duration.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using belleria.win.sprintTimer;
using belleria.win.wpf;
using NorlaNix;
using FDActionBtn = belleria.win.sprintTimerDialog.actionBtnSource.FDActionBtn;

namespace belleria.win.sprintTimerDialog
{
    /// <summary>
    /// Wires the sprint timer dialog: the timer type and duration, the two action buttons for the
    /// timer's state, the time shown while it runs, and the sprint's result when it ends.
    /// </summary>
    public class SprintTimerDlgEventHandler
    {
        public enum SprintState
        {
            /// <summary>
            /// As the enum's first value, this is also what mState holds before RegisterEvents
            /// first calls ShowState.
            /// </summary>
            kIdle,
            kRunning,
            kPaused,
            kEnded
        }

        /// <summary>
        /// Button images are looked up in Data\Images under the application's base directory, and a
        /// missing file leaves the button showing text only.
        /// </summary>
        private static readonly string kImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Images");

        private SprintDialog mXaml;
        private unsafe SprintTimerDialog* mOwner;
        private FDScript mScript;
        private SprintState mState;
        /// <summary>
        /// The left and right actions, replaced on every ShowState. The click handlers read this
        /// array at click time, so the same button can mean Start, Pause or Reset.
        /// </summary>
        private actionBtnSource[] mButtons;
        private DispatcherTimer mTicker;
        /// <summary>
        /// The duration box's text at Start, put back when the sprint ends because the ticker
        /// overwrites the box with the clock.
        /// </summary>
        private string mDurationText;

        public unsafe SprintTimerDlgEventHandler(SprintDialog dlgUI, SprintTimerDialog* owner, FDScript script)
        {
            mXaml = dlgUI;
            mOwner = owner;
            mScript = script;
        }

        /// <summary>
        /// The left and right buttons for a state: Start (enabled when a sprint can start) and a
        /// disabled Reset; Pause or Resume and End while a sprint runs; Reset and a disabled Tweet
        /// once it ended.
        /// </summary>
        public static actionBtnSource[] ButtonsFor(SprintState state, bool canStart)
        {
            // kIdle, like any state not listed, takes the default pair.
            switch (state)
            {
                case SprintState.kRunning:
                    return new[] { new actionBtnSource(FDActionBtn.kPause, true), new actionBtnSource(FDActionBtn.kEnd, true) };
                case SprintState.kPaused:
                    return new[] { new actionBtnSource(FDActionBtn.kResume, true), new actionBtnSource(FDActionBtn.kEnd, true) };
                case SprintState.kEnded:
                    return new[] { new actionBtnSource(FDActionBtn.kReset, true), new actionBtnSource(FDActionBtn.kTweet, false) };
                default:
                    return new[] { new actionBtnSource(FDActionBtn.kStart, canStart), new actionBtnSource(FDActionBtn.kReset, false) };
            }
        }

        /// <summary>
        /// A countdown's duration in minutes: a whole number above zero.
        /// </summary>
        public static bool TryGetDuration(string text, out int minutes)
        {
            // TryParse rejects empty, decimal, non-numeric and overflowing text. Text such as "0"
            // or "-5" parses but fails the check, so only positive whole minutes pass.
            return int.TryParse(text, out minutes) && minutes > 0;
        }

        public static string FormatTime(TimeSpan time)
        {
            // TotalMinutes is used so times past an hour keep counting in minutes. For example, 75
            // minutes 5 seconds shows "75:05", and 120 minutes shows "120:00".
            return ((int)time.TotalMinutes).ToString("00") + ":" + time.Seconds.ToString("00");
        }

        public void RegisterEvents()
        {
            mXaml.Title = "Sprint Timer";
            mXaml.toggleSwitch.Toggle.Content = "Stopwatch";
            // Switching the timer type returns the dialog to idle so the Start check, units label
            // and duration box reflect the new type. The switch is only enabled while idle.
            mXaml.toggleSwitch.Toggle.Click += (sender, args) => ShowState(SprintState.kIdle);
            mXaml.durationTextBox.Text = "15";
            // Typing re-checks whether Start can be enabled. Outside idle this is skipped, because
            // the ticker writes the clock into this same box and that raises TextChanged too.
            mXaml.durationTextBox.TextChanged += (sender, args) => { if (mState == SprintState.kIdle) ShowState(SprintState.kIdle); };
            mXaml.leftBtn.Click += (sender, args) => Act(mButtons[0].mAction);
            mXaml.rightBtn.Click += (sender, args) => Act(mButtons[1].mAction);
            mXaml.showHideProductivityBtn.ToggleArrowBtn.Content = "Sprint Stats";
            mXaml.showHideProductivityBtn.ToggleArrowBtn.IsChecked = true;
            mXaml.showHideProductivityBtn.ToggleArrowBtn.Click += (sender, args) =>
                mXaml.ProductivityStats.Visibility = mXaml.showHideProductivityBtn.ToggleArrowBtn.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            mXaml.productivityBtn.Content = "Productivity";
            mXaml.productivityBtn.Click += (sender, args) => ProductivityDialog.Show();
            ShowState(SprintState.kIdle);
        }

        private bool IsStopwatch => mXaml.toggleSwitch.Toggle.IsChecked == true;

        /// <summary>
        /// The handler is fetched through the owner's native timer each time it is used, not kept.
        /// </summary>
        private unsafe SprintTimerEventHandler Timer => SprintTimer.GetHandler(mOwner->mTimer);

        private void ShowState(SprintState state)
        {
            mState = state;
            // A stopwatch needs no duration. A countdown needs a valid one, so text such as "abc"
            // leaves Start disabled.
            bool canStart = IsStopwatch || TryGetDuration(mXaml.durationTextBox.Text, out int _);
            mButtons = ButtonsFor(state, canStart);
            ShowButton(mXaml.leftBtn, mButtons[0]);
            ShowButton(mXaml.rightBtn, mButtons[1]);
            // Only the ended state hides the type controls and shows the result panel.
            mXaml.timerTypeStackPanel.Visibility = state == SprintState.kEnded ? Visibility.Collapsed : Visibility.Visible;
            mXaml.sprintEndedStackPanel.Visibility = state == SprintState.kEnded ? Visibility.Visible : Visibility.Collapsed;
            mXaml.toggleSwitch.IsEnabled = state == SprintState.kIdle;
            mXaml.durationTextBox.IsReadOnly = state != SprintState.kIdle;
            mXaml.unitsLabel.Content = state == SprintState.kIdle && !IsStopwatch ? "minutes" : "";
            // Outside idle, the box stays visible but read-only because it serves as the clock. In
            // idle it is hidden only for the stopwatch.
            mXaml.durationTextBox.Visibility = state == SprintState.kIdle && IsStopwatch ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ShowButton(Button button, actionBtnSource source)
        {
            var content = new StackPanel { Orientation = Orientation.Horizontal };
            // An empty image name means the button shows text only.
            string image = string.IsNullOrEmpty(source.mImgFilename) ? null : Path.Combine(kImagesFolder, source.mImgFilename);
            if (image != null && File.Exists(image))
            {
                content.Children.Add(new Image { Source = new BitmapImage(new Uri(image)), Height = 16 });
            }
            content.Children.Add(new TextBlock { Text = source.mTitle });
            button.Content = content;
            button.ToolTip = source.mTooltip;
            button.IsEnabled = source.mIsEnabled;
        }

        private unsafe void Act(FDActionBtn action)
        {
            switch (action)
            {
                case FDActionBtn.kStart:
                    if (IsStopwatch)
                    {
                        SprintTimer.StartStopwatch(mOwner->mTimer);
                    }
                    else if (TryGetDuration(mXaml.durationTextBox.Text, out int minutes))
                    {
                        SprintTimer.StartTimerWithDuration(mOwner->mTimer, minutes, TimerUnits.kMinutes);
                    }
                    else
                    {
                        return;
                    }
                    // Saved before the first tick replaces the box's text with the clock.
                    mDurationText = mXaml.durationTextBox.Text;
                    SprintTimerDialog.MarkStart(mOwner, mScript);
                    // A new ticker is created for each start. EndSprint stops the old one through
                    // StopTicking before Reset can lead to another Start.
                    mTicker = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                    mTicker.Tick += OnTick;
                    mTicker.Start();
                    ShowState(SprintState.kRunning);
                    // Calling the tick once here shows the clock straight away instead of after
                    // the first second.
                    OnTick(null, EventArgs.Empty);
                    break;
                case FDActionBtn.kPause:
                    // The ticker is not stopped here; it keeps firing while paused.
                    SprintTimer.PauseTimer(mOwner->mTimer);
                    ShowState(SprintState.kPaused);
                    break;
                case FDActionBtn.kResume:
                    SprintTimer.ResumeTimer(mOwner->mTimer);
                    ShowState(SprintState.kRunning);
                    break;
                case FDActionBtn.kEnd:
                    EndSprint();
                    break;
                case FDActionBtn.kReset:
                    ShowState(SprintState.kIdle);
                    break;
            }
        }

        private unsafe void OnTick(object sender, EventArgs args)
        {
            // NewTime(true) also records the value as the handler's last accessed time. A
            // countdown shows the time left, never below zero, and a stopwatch shows the time
            // elapsed.
            mXaml.durationTextBox.Text = FormatTime(Timer.NewTime(true));
            // The finish check follows the display update, so the last time is written before the
            // results replace it.
            if (SprintTimer.IsFinished(mOwner->mTimer))
            {
                EndSprint();
            }
        }

        /// <summary>
        /// Ends the sprint and shows its time and the words and pages the script gained meanwhile.
        /// </summary>
        private unsafe void EndSprint()
        {
            // Taken before the timer is ended, so the result shows the running time as it stood at
            // the end, without pauses.
            TimeSpan elapsed = Timer.Elapsed;
            SprintTimer.EndTimer(mOwner->mTimer);
            // Stopping the ticker here keeps OnTick from calling EndSprint again or overwriting
            // the restored duration text.
            StopTicking();
            mXaml.sprintEndedTitleLabel.Content = "Sprint ended";
            mXaml.sprintEndedSubtitleLabel.Content = IsStopwatch ? "Stopwatch stopped." : "Time is up.";
            mXaml.TimeCount.Content = "Time: " + FormatTime(elapsed);
            mXaml.PageCount.Content = "Pages: " + SprintTimerDialog.PagesWritten(mOwner, mScript);
            mXaml.WordCount.Content = "Words: " + SprintTimerDialog.WordsWritten(mOwner, mScript);
            // Putting back the typed duration means Reset returns to idle with the same value
            // ready to start.
            mXaml.durationTextBox.Text = mDurationText;
            ShowState(SprintState.kEnded);
        }

        /// <summary>
        /// This is public so code outside the dialog can stop the ticker as well.
        /// </summary>
        public void StopTicking()
        {
            mTicker?.Stop();
            mTicker = null;
        }
    }
}
