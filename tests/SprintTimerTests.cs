/*
 * Drives SprintTimer through raw pointers from Create to Destroy, reading remaining or elapsed
 * time through the handler that GetHandler returns. It also checks the dialog's button sets for
 * each state, duration parsing, time formatting, and the word and page totals written since a
 * sprint started. The timing checks use short Thread.Sleep gaps and compare readings only with
 * each other, not with exact values.
 */
using System;
using System.Threading;
using belleria.win.sprintTimer;
using belleria.win.sprintTimerDialog;
using belleria.win.wpf;
using Xunit;
using FDActionBtn = belleria.win.sprintTimerDialog.actionBtnSource.FDActionBtn;
using SprintState = belleria.win.sprintTimerDialog.SprintTimerDlgEventHandler.SprintState;

public unsafe class SprintTimerTests
{
    [Fact]
    public void CountdownPausesResumesAndEnds()
    {
        // A new timer reports finished until one is started, and it must be freed with Destroy.
        SprintTimer* timer = SprintTimer.Create();
        SprintTimerEventHandler clock = SprintTimer.GetHandler(timer);
        Assert.True(SprintTimer.IsFinished(timer));

        SprintTimer.StartTimerWithDuration(timer, 1, TimerUnits.kMinutes);
        Assert.False(SprintTimer.IsFinished(timer));
        Thread.Sleep(30);
        SprintTimer.PauseTimer(timer);
        // NewTime(true) gives the reading taken while paused; later readings are compared with it.
        TimeSpan paused = clock.NewTime(true);
        Assert.True(paused < TimeSpan.FromMinutes(1));
        Thread.Sleep(30);
        // Paused, the remaining time stands still.
        Assert.Equal(paused, clock.NewTime(false));
        // The stored seconds are the whole seconds of the paused time, as the int cast truncates
        // them.
        Assert.Equal((int)paused.TotalSeconds, SprintTimer.GetLastAccessedSeconds(timer));
        SprintTimer.ResumeTimer(timer);
        Thread.Sleep(30);
        Assert.True(clock.NewTime(false) < paused);

        // Ending clears the handler's timer and marks its duration as kTimeInvalid.
        SprintTimer.EndTimer(timer);
        Assert.Null(clock.mTimer);
        Assert.Equal(SprintTimerEventHandler.kTimeInvalid, clock.mCurDuration);
        Assert.True(SprintTimer.IsFinished(timer));

        // A countdown with under a second left is finished.
        SprintTimer.StartTimerWithDuration(timer, 1, TimerUnits.kSeconds);
        // After 50 ms the one-second countdown has less than a second left, and the reading
        // through NewTime(true) comes before the finished check.
        Thread.Sleep(50);
        clock.NewTime(true);
        Assert.True(SprintTimer.IsFinished(timer));
        SprintTimer.Destroy(timer);
    }

    [Fact]
    public void StopwatchCountsUpAndEndsOnlyWhenEnded()
    {
        SprintTimer* timer = SprintTimer.Create();
        SprintTimerEventHandler clock = SprintTimer.GetHandler(timer);
        SprintTimer.StartStopwatch(timer);
        Thread.Sleep(30);
        // A stopwatch counts up from zero and stays unfinished until EndTimer is called.
        Assert.True(clock.NewTime(true) > TimeSpan.Zero);
        Assert.False(SprintTimer.IsFinished(timer));
        SprintTimer.EndTimer(timer);
        Assert.True(SprintTimer.IsFinished(timer));
        SprintTimer.Destroy(timer);
    }

    [Fact]
    public void ButtonsForEachState()
    {
        // The second argument decides whether the Start button is enabled in the idle state.
        var idle = SprintTimerDlgEventHandler.ButtonsFor(SprintState.kIdle, false);
        Assert.Equal(FDActionBtn.kStart, idle[0].mAction);
        Assert.False(idle[0].mIsEnabled);
        Assert.Equal("Start Sprint", idle[0].mTitle);
        Assert.True(SprintTimerDlgEventHandler.ButtonsFor(SprintState.kIdle, true)[0].mIsEnabled);

        var running = SprintTimerDlgEventHandler.ButtonsFor(SprintState.kRunning, true);
        Assert.Equal(new[] { FDActionBtn.kPause, FDActionBtn.kEnd }, new[] { running[0].mAction, running[1].mAction });
        Assert.Equal(FDActionBtn.kResume, SprintTimerDlgEventHandler.ButtonsFor(SprintState.kPaused, true)[0].mAction);

        // Once the sprint has ended, the first button resets and has no image, while the second
        // carries an image and a tooltip.
        var ended = SprintTimerDlgEventHandler.ButtonsFor(SprintState.kEnded, true);
        Assert.Equal(FDActionBtn.kReset, ended[0].mAction);
        Assert.Equal("Custom.png", ended[1].mImgFilename);
        Assert.Equal("", ended[0].mImgFilename);
        Assert.Equal("Share on Twitter", ended[1].mTooltip);
    }

    [Fact]
    public void DurationRulesAndSprintResult()
    {
        // Only positive whole numbers are accepted; empty, non-numeric, zero and negative text all
        // fail.
        Assert.True(SprintTimerDlgEventHandler.TryGetDuration("20", out int minutes));
        Assert.Equal(20, minutes);
        Assert.False(SprintTimerDlgEventHandler.TryGetDuration("", out _));
        Assert.False(SprintTimerDlgEventHandler.TryGetDuration("ten", out _));
        Assert.False(SprintTimerDlgEventHandler.TryGetDuration("0", out _));
        Assert.False(SprintTimerDlgEventHandler.TryGetDuration("-5", out _));
        // Minutes are not wrapped into hours: 1 h 1 min 5 s is shown as 61 minutes and 5 seconds.
        Assert.Equal("61:05", SprintTimerDlgEventHandler.FormatTime(new TimeSpan(1, 1, 5)));

        var script = new FDScript { Text = "INT. ROOM - DAY" };
        var dialog = new SprintTimerDialog();
        // MarkStart records the script's counts, and the later calls report the difference: 5
        // added words, and 1 added page from the 60 extra blank lines.
        SprintTimerDialog.MarkStart(&dialog, script);
        script.Text += "\nShe writes five more words." + new string('\n', 60);
        Assert.Equal(5, SprintTimerDialog.WordsWritten(&dialog, script));
        Assert.Equal(1, SprintTimerDialog.PagesWritten(&dialog, script));
    }
}
