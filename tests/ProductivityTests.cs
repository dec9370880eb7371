/*
 * Checks the SQLite productivity store and the dashboard controller. It covers edits turned into
 * per-minute records; chart buckets, totals and averages for the day, week and year views; goal
 * status; streaks and peak times; and goals saved from the goals sheet's text. Each test gets a
 * fresh database file in the temp folder, installed as FDProductivityStore.Default, and the
 * Productivity store collection keeps these tests off that static default at the same time.
 * Dispose clears the default and empties the connection pools so the file is no longer held, then
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belleria.win.FWPFProductivityGoalsSheet;
using FDSQLite;
using Xunit;
using DateTime = System.DateTime;

[Collection("Productivity store")]
public unsafe class ProductivityTests : IDisposable
{
    private readonly string mPath = Path.Combine(Path.GetTempPath(), "productivity-" + Guid.NewGuid() + ".db");
    private readonly FDProductivityStore mStore;
    /// <summary>
    /// A fixed Sunday afternoon makes the hour, week and month buckets predictable in every test.
    /// </summary>
    private static readonly DateTime kNow = new DateTime(2026, 12, 13, 15, 30, 0);

    public ProductivityTests()
    {
        mStore = new FDProductivityStore(mPath);
        FDProductivityStore.Default = mStore;
    }

    public void Dispose()
    {
        FDProductivityStore.Default = null;
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        File.Delete(mPath);
    }

    [Fact]
    public void EditsAreRecordedByTheMinute()
    {
        // The recorder starts from 100 words and 2 pages. Each RecordEdit passes the new totals,
        // and the last argument, 5, acts as the pause threshold in minutes.
        var recorder = new FDActivityRecorder(mStore, 100, 2);
        recorder.RecordEdit(kNow, 105, 2, 5);
        recorder.RecordEdit(kNow.AddSeconds(20), 103, 2, 5);
        recorder.RecordEdit(kNow.AddSeconds(40), 110, 3, 5);
        // Words removed count as none, so retyping them counts again; a pause longer than the
        // threshold counts only up to it.
        recorder.RecordEdit(kNow.AddMinutes(20), 111, 3, 5);
        recorder.Flush();

        // Words go +5 (100 to 105), then 0 for the drop to 103, then +7 and +1, giving 13. Pages
        // rise once, from 2 to 3.
        Assert.Equal(13, mStore.Sum(FDChartYAxisType.fdChartYAxisTypeWords, kNow.Date, kNow.Date.AddDays(1)));
        Assert.Equal(1, mStore.Sum(FDChartYAxisType.fdChartYAxisTypePages, kNow.Date, kNow.Date.AddDays(1)));
        // Time is the 40 seconds across the first three edits plus the 20-minute pause capped at
        // 5, in minutes.
        Assert.Equal(5 + 40 / 60.0, mStore.Sum(FDChartYAxisType.fdChartYAxisTypeTimeSpent, kNow.Date, kNow.Date.AddDays(1)), 6);
        // Edits group by minute: the three at 15:30 make one record and the late edit makes
        // another.
        Assert.Equal(2, mStore.GetRecords(FDChartYAxisType.fdChartYAxisTypeWords, DateTime.MinValue, DateTime.MaxValue).Count);
    }

    [Fact]
    public void SpansGiveBucketsTotalsAndAverages()
    {
        mStore.RecordActivity(kNow.AddHours(-2), 300, 1, 600);
        mStore.RecordActivity(kNow.AddDays(-2), 400, 2, 0);
        mStore.RecordActivity(kNow.AddDays(-9), 50, 0, 0);
        var controller = new FDProductivityDashboardController { mYAxis = FDChartYAxisType.fdChartYAxisTypeWords, mChartWidth = 700 };

        // The day: 24 hourly bars, the total.
        double[] hours = FDProductivityDashboardController.GetVisibleValues(&controller, mStore, kNow);
        // The default view is the day: hour 13 holds the 300 words recorded two hours before
        // 15:30.
        Assert.Equal(24, hours.Length);
        Assert.Equal(300, hours[13]);
        Assert.Equal(300, FDProductivityDashboardController.GetAverageOrTotal(&controller, mStore, kNow));

        // The week: seven daily bars ending today, an empty day between; the average a day.
        controller.mXAxis = FDChartXAxisType.WeeklyAxis;
        Assert.Equal(new double[] { 0, 0, 0, 0, 400, 0, 300 }, FDProductivityDashboardController.GetVisibleValues(&controller, mStore, kNow));
        Assert.Equal(700, FDProductivityDashboardController.GetTotal(&controller, mStore, kNow));
        // The weekly average is the total over seven days: 700 / 7 = 100.
        Assert.Equal(100, FDProductivityDashboardController.GetAverageOrTotal(&controller, mStore, kNow));

        // Scrolled one chart width to the right: the week before.
        FDNativeRuntime.FD_ProductivityDashboardController_SetOffset(&controller, 690);
        // An offset of 690 on a 700-wide chart gives page 1, while 340 gives page 0, which fits
        // the offset over the width rounded to the nearest page. Page 1 holds only the 50 words
        // from nine days back.
        Assert.Equal(1, controller.mPage);
        Assert.Equal(50, FDProductivityDashboardController.GetTotal(&controller, mStore, kNow));
        DateTime start = FDProductivityDashboardController.GetPeriod(controller.mXAxis, controller.mPage, kNow, out int count, out _);
        // GetPeriod gives the page's first day and bucket count. Page 1 of the week view starts 13
        // days before the fixed moment.
        Assert.Equal(new DateTime(2026, 11, 30), start);
        Assert.Equal(7, count);
        Assert.Equal(0, FDProductivityDashboardController.PageForOffset(340, 700));

        // The year: twelve months, the average a month.
        controller.mPage = 0;
        controller.mXAxis = FDChartXAxisType.YearlyAxis;
        double[] months = FDProductivityDashboardController.GetVisibleValues(&controller, mStore, kNow);
        Assert.Equal(12, months.Length);
        // The last month's bucket holds all three records, 300 + 400 + 50 = 750, and the yearly
        // average is 750 / 12 = 62.5.
        Assert.Equal(750, months[11]);
        Assert.Equal(62.5, FDProductivityDashboardController.GetAverageOrTotal(&controller, mStore, kNow));

        // The exported table names the metric as its tab shows it, then a line a bucket.
        string[] table = FDProductivityDashboardController.GetTableLines(&controller, mStore, kNow);
        Assert.Equal("Date\tWords", table[0]);
        Assert.Equal(13, table.Length);
        // A header naming the metric comes first, then one line per month, so 13 lines in all; the
        // last ends with that month's 750.
        Assert.EndsWith("\t750", table[12]);
    }

    [Fact]
    public void GoalsAreMetMissedOrNone()
    {
        mStore.RecordActivity(kNow, 500, 2, 1800);
        mStore.RecordActivity(kNow.AddDays(-3), 1000, 4, 0);
        var day = new FWProductivityGoal(-1, FDChartYAxisType.fdChartYAxisTypeWords, FDChartXAxisType.fdChartXAxisTypeDays, 600, -1, -1);
        // Today's 500 words fall short of the 600 a day goal.
        Assert.Equal(FDGoalStatus.kGoalMissed, FDProductivityDashboardController.GetGoalStatus(day, mStore, kNow.Date));
        var week = new FWProductivityGoal(-1, FDChartYAxisType.fdChartYAxisTypeWords, FDChartXAxisType.fdChartXAxisTypeWeeks, 1500, -1, -1);
        // The 1000 words three days back count in the same week, so 1500 meets a goal of exactly
        // 1500.
        Assert.Equal(FDGoalStatus.kGoalMet, FDProductivityDashboardController.GetGoalStatus(week, mStore, kNow.Date));
        var month = new FWProductivityGoal(-1, FDChartYAxisType.fdChartYAxisTypePages, FDChartXAxisType.fdChartXAxisTypeMonths, 7, -1, -1);
        // Pages this month are 2 + 4 = 6, short of 7.
        Assert.Equal(FDGoalStatus.kGoalMissed, FDProductivityDashboardController.GetGoalStatus(month, mStore, kNow.Date));
        // Time goals are in seconds: half an hour written meets a 30-minute goal.
        var year = new FWProductivityGoal(-1, FDChartYAxisType.fdChartYAxisTypeTimeSpent, FDChartXAxisType.fdChartXAxisTypeYears, 1800, -1, -1);
        Assert.Equal(FDGoalStatus.kGoalMet, FDProductivityDashboardController.GetGoalStatus(year, mStore, kNow.Date));

        var controller = new FDProductivityDashboardController { mYAxis = FDChartYAxisType.fdChartYAxisTypeWords };
        // With no goal saved for words, the controller reports kGoalNone. Once the day goal is
        // saved under the words key, its status turns to missed.
        Assert.Equal(FDGoalStatus.kGoalNone, FDProductivityDashboardController.GetGoalStatus(&controller, mStore, kNow));
        mStore.SaveGoals(new Dictionary<int, FWProductivityGoal> { { (int)FDChartYAxisType.fdChartYAxisTypeWords, day } });
        Assert.Equal(FDGoalStatus.kGoalMissed, FDProductivityDashboardController.GetGoalStatus(&controller, mStore, kNow));
    }

    [Fact]
    public void StreaksAndPeaks()
    {
        var days = new HashSet<DateTime> { kNow.Date.AddDays(-1), kNow.Date.AddDays(-2), kNow.Date.AddDays(-5), kNow.Date.AddDays(-6), kNow.Date.AddDays(-7), kNow.Date.AddDays(-8) };
        // Today has nothing yet: the streak runs up to yesterday.
        Assert.Equal(new[] { 2, 4 }, FDProductivityStore.GetStreaks(days, kNow));
        days.Add(kNow.Date);
        days.Add(kNow.Date.AddDays(-3));
        days.Add(kNow.Date.AddDays(-4));
        // Adding today and the days three and four back joins everything into one run of nine
        // days.
        Assert.Equal(new[] { 9, 9 }, FDProductivityStore.GetStreaks(days, kNow));
        Assert.Equal(new[] { 0, 0 }, FDProductivityStore.GetStreaks(new HashSet<DateTime>(), kNow));

        Assert.Null(mStore.GetPeakDay());
        mStore.RecordActivity(new DateTime(2026, 12, 7, 9, 0, 0), 100, 0, 0);
        mStore.RecordActivity(new DateTime(2026, 12, 8, 22, 0, 0), 80, 0, 0);
        mStore.RecordActivity(new DateTime(2026, 12, 1, 22, 0, 0), 80, 0, 0);
        // Tuesday holds two records totalling 160 words against Monday's 100. Both Tuesday records
        // fall at 22:00, making 22 the peak hour.
        Assert.Equal(DayOfWeek.Tuesday, mStore.GetPeakDay());
        Assert.Equal(22, mStore.GetPeakHour());
        // Active days are the distinct dates with records: three here.
        Assert.Equal(3, mStore.GetActiveDays().Count);
    }

    [Fact]
    public void GoalsAreSavedLoadedAndRemoved()
    {
        var goals = mStore.LoadGoals();
        // The arguments are pages' value and frequency, words' value and frequency, then time's
        // value, unit and frequency. This gives 2.5 pages a week, 500 words a day and 2 hours a
        // month, with hours stored as 7200 seconds.
        FWPFProductivityGoalsSheetEventHandler.SaveGoals(goals, "2.5", "Week", "500", "Day", "2", "Hours", "Month");
        var loaded = mStore.LoadGoals();
        Assert.Equal(2.5f, loaded[(int)FDChartYAxisType.fdChartYAxisTypePages].mGoalValue);
        Assert.Equal(FDChartXAxisType.fdChartXAxisTypeWeeks, loaded[(int)FDChartYAxisType.fdChartYAxisTypePages].mGoalFrequency);
        Assert.Equal(7200f, loaded[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent].mGoalValue);
        Assert.Equal(FDChartXAxisType.fdChartXAxisTypeMonths, loaded[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent].mGoalFrequency);

        // A fractional word goal is kept, as page and time goals are.
        FWPFProductivityGoalsSheetEventHandler.SaveGoals(loaded, "2.5", "Week", "2.5", "Day", "2", "Hours", "Month");
        Assert.Equal(2.5f, mStore.LoadGoals()[(int)FDChartYAxisType.fdChartYAxisTypeWords].mGoalValue);

        // A blank or zero goal removes that kind.
        FWPFProductivityGoalsSheetEventHandler.SaveGoals(loaded, "", "Week", "0", "Day", "30", "Minutes", "Year");
        loaded = mStore.LoadGoals();
        Assert.Equal(new[] { (int)FDChartYAxisType.fdChartYAxisTypeTimeSpent }, loaded.Keys);
        Assert.Equal(1800f, loaded[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent].mGoalValue);
        // The stored frequency maps back to the combo text Year.
        Assert.Equal("Year", new ComboBoxHelper().GetGoalFrequencyString(loaded[(int)FDChartYAxisType.fdChartYAxisTypeTimeSpent].mGoalFrequency));
    }
}
