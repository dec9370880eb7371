using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using FDSQLite;
using Precision = FDSQLite.DateTime.Precision;

/// <summary>
/// Whether the visible period meets the goal set for the shown metric.
/// </summary>
public enum FDGoalStatus
{
    kGoalNone,
    kGoalMet,
    kGoalMissed
}

/// <summary>
/// The native dashboard controller: the axes, the chart's width and scroll offset, and the
/// dashboard window it draws into. The chart holds kPages periods side by side, the newest at the
/// left; scrolling right goes back in time one period per chart width.
/// </summary>
public unsafe struct FDProductivityDashboardController
{
    public const int kPages = 12;
    public const double kChartHeight = 160;
    /// <summary>
    /// The metrics' names as the dashboard's metric tabs show them, by FDChartYAxisType.
    /// </summary>
    public static readonly string[] kYAxisNames = { "Pages", "Words", "Time" };

    public FDChartXAxisType mXAxis;
    public FDChartYAxisType mYAxis;
    public double mOffset;
    public double mChartWidth;
    public int mPage;
    public bool mVisible;

    /// <summary>
    /// The first bucket, the number of buckets and their length for a period of an axis, the
    /// given number of periods before the one holding now.
    /// </summary>
    public static System.DateTime GetPeriod(FDChartXAxisType axis, int page, System.DateTime now, out int count, out Precision bucket)
    {
        switch (axis)
        {
            case FDChartXAxisType.WeeklyAxis:
                count = 7;
                bucket = Precision.Day;
                return now.Date.AddDays(1 - 7 * (page + 1));
            case FDChartXAxisType.SixMonthAxis:
                count = 182;
                bucket = Precision.Day;
                return now.Date.AddDays(1 - 182 * (page + 1));
            case FDChartXAxisType.YearlyAxis:
                count = 12;
                bucket = Precision.Month;
                return new System.DateTime(now.Year, now.Month, 1).AddMonths(-11 - 12 * page);
            default:
                count = 24;
                bucket = Precision.Hour;
                return now.Date.AddDays(-page);
        }
    }

    /// <summary>
    /// The period shown at a scroll offset: one period per chart width, rounded.
    /// </summary>
    public static int PageForOffset(double offset, double chartWidth)
    {
        return chartWidth <= 0 ? 0 : Math.Max(0, Math.Min(kPages - 1, (int)Math.Round(offset / chartWidth)));
    }

    public static double[] GetVisibleValues(FDProductivityDashboardController* controller, FDProductivityStore store, System.DateTime now)
    {
        System.DateTime start = GetPeriod(controller->mXAxis, controller->mPage, now, out int count, out Precision bucket);
        return store.GetBuckets(controller->mYAxis, start, count, bucket);
    }

    public static double GetTotal(FDProductivityDashboardController* controller, FDProductivityStore store, System.DateTime now)
    {
        return GetVisibleValues(controller, store, now).Sum();
    }

    /// <summary>
    /// The day's total on the daily axis; on the others the average a day (week, six months) or a
    /// month (year).
    /// </summary>
    public static double GetAverageOrTotal(FDProductivityDashboardController* controller, FDProductivityStore store, System.DateTime now)
    {
        double[] values = GetVisibleValues(controller, store, now);
        return controller->mXAxis == FDChartXAxisType.DailyAxis ? values.Sum() : values.Sum() / values.Length;
    }

    /// <summary>
    /// The goal of the shown metric against its period (day, seven days, calendar month or year)
    /// that ends with the visible period's last day, or today if that is later.
    /// </summary>
    public static FDGoalStatus GetGoalStatus(FDProductivityDashboardController* controller, FDProductivityStore store, System.DateTime now)
    {
        if (!store.LoadGoals().TryGetValue((int)controller->mYAxis, out FWProductivityGoal goal))
            return FDGoalStatus.kGoalNone;
        System.DateTime start = GetPeriod(controller->mXAxis, controller->mPage, now, out int count, out Precision bucket);
        System.DateTime day = FDProductivityStore.Advance(start, count, bucket).AddDays(-1).Date;
        if (day > now.Date)
            day = now.Date;
        return GetGoalStatus(goal, store, day);
    }

    public static FDGoalStatus GetGoalStatus(FWProductivityGoal goal, FDProductivityStore store, System.DateTime day)
    {
        System.DateTime start;
        System.DateTime end;
        switch (goal.mGoalFrequency)
        {
            case FDChartXAxisType.fdChartXAxisTypeWeeks:
                start = day.AddDays(-6);
                end = day.AddDays(1);
                break;
            case FDChartXAxisType.fdChartXAxisTypeMonths:
                start = new System.DateTime(day.Year, day.Month, 1);
                end = start.AddMonths(1);
                break;
            case FDChartXAxisType.fdChartXAxisTypeYears:
                start = new System.DateTime(day.Year, 1, 1);
                end = start.AddYears(1);
                break;
            default:
                start = day;
                end = day.AddDays(1);
                break;
        }
        double value = store.Sum(goal.mGoalType, start, end);
        // Time goals are kept in seconds, time values in minutes.
        double target = goal.mGoalType == FDChartYAxisType.fdChartYAxisTypeTimeSpent ? goal.mGoalValue / 60.0 : goal.mGoalValue;
        return value >= target ? FDGoalStatus.kGoalMet : FDGoalStatus.kGoalMissed;
    }

    public static string GetDateRangeStr(FDProductivityDashboardController* controller, Precision precision, System.DateTime now)
    {
        System.DateTime start = GetPeriod(controller->mXAxis, controller->mPage, now, out int count, out Precision bucket);
        System.DateTime last = FDProductivityStore.Advance(start, count, bucket).AddDays(-1);
        CultureInfo culture = CultureInfo.CurrentCulture;
        switch (precision)
        {
            case Precision.Minute:
            case Precision.Hour:
                return start.ToString("D", culture);
            case Precision.Month:
                return start.ToString("MMM yyyy", culture) + " - " + last.ToString("MMM yyyy", culture);
            default:
                return start.ToString("d", culture) + " - " + last.ToString("d", culture);
        }
    }

    /// <summary>
    /// The label of each bucket of the visible period, for the table export.
    /// </summary>
    public static string[] GetBucketLabels(FDProductivityDashboardController* controller, System.DateTime now)
    {
        System.DateTime start = GetPeriod(controller->mXAxis, controller->mPage, now, out int count, out Precision bucket);
        string format = bucket == Precision.Hour ? "g" : bucket == Precision.Month ? "MMM yyyy" : "d";
        return Enumerable.Range(0, count).Select(i => FDProductivityStore.Advance(start, i, bucket).ToString(format, CultureInfo.CurrentCulture)).ToArray();
    }

    /// <summary>
    /// The table export's lines: a header naming the metric as the dashboard's metric tab shows
    /// it, then each bucket's label and value, tab-separated.
    /// </summary>
    public static string[] GetTableLines(FDProductivityDashboardController* controller, FDProductivityStore store, System.DateTime now)
    {
        string[] labels = GetBucketLabels(controller, now);
        double[] values = GetVisibleValues(controller, store, now);
        return new[] { "Date\t" + kYAxisNames[(int)controller->mYAxis] }
            .Concat(labels.Select((label, i) => label + "\t" + values[i].ToString(CultureInfo.InvariantCulture))).ToArray();
    }

    /// <summary>
    /// Draws the bars of every period, or of the visible one only, scaled to the visible period's
    /// largest value.
    /// </summary>
    public static void DrawBarChart(FDProductivityDashboardController* controller, Canvas canvas, FDProductivityStore store, bool visibleOnly, System.DateTime now)
    {
        double width = controller->mChartWidth > 0 ? controller->mChartWidth : 600;
        canvas.Width = width * kPages;
        canvas.Height = kChartHeight;
        double max = Math.Max(1, GetVisibleValues(controller, store, now).Max());
        int savedPage = controller->mPage;
        for (int page = 0; page < kPages; page++)
        {
            if (visibleOnly && page != savedPage)
                continue;
            controller->mPage = page;
            double[] values = GetVisibleValues(controller, store, now);
            string tag = "page" + page;
            foreach (var old in canvas.Children.OfType<Rectangle>().Where(bar => (string)bar.Tag == tag).ToList())
            {
                canvas.Children.Remove(old);
            }
            double barWidth = width / values.Length;
            for (int i = 0; i < values.Length; i++)
            {
                double height = Math.Min(kChartHeight, values[i] / max * kChartHeight);
                var bar = new Rectangle { Width = Math.Max(1, barWidth - 2), Height = height, Fill = Brushes.SteelBlue, Tag = tag };
                Canvas.SetLeft(bar, page * width + i * barWidth + 1);
                Canvas.SetTop(bar, kChartHeight - height);
                canvas.Children.Add(bar);
            }
        }
        controller->mPage = savedPage;
    }
}

/// <summary>
/// The dashboard controller the program holds: it starts with the native controller, and adds
/// the dashboard window it draws into.
/// </summary>
public unsafe struct FWProductivityDashboardController
{
    public FDProductivityDashboardController mController;
    public IntPtr mDashboard;  // GCHandle of the ProductivityDashboard window

    public static NorlaNix.ProductivityDashboard GetDashboard(FWProductivityDashboardController* controller)
    {
        return (NorlaNix.ProductivityDashboard)GCHandle.FromIntPtr(controller->mDashboard).Target;
    }
}
