/*
 * Runs the stats half of the productivity dialog: an inactivity-threshold dropdown tied to a saved
 * setting, streak and peak figures from the productivity store, the headline value, units and goal
 * box for the chosen metric and time span, and a PNG capture of the panel. A metric tab change
 * tells the delegate the new Y axis and resets it, then calls RefreshData, which redraws the
 * chart, date label, values and goal box in that order. RefreshData does nothing once OnClose has
 * set mIsClosing, and each method that reads the delegate returns early when it is null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using belleria.win.wpf;
using FDSQLite;

namespace belleria.win.productivityDialog
{
    partial class ProductivityEventHandler
    {
        /// <summary>
        /// The thresholds offered, in the order shown; dropdown row i stands for
        /// kInactivityMinutes[i], and that value is the one saved.
        /// </summary>
        private static readonly int[] kInactivityMinutes = { 1, 2, 5, 10, 15, 30 };

        private void PopulateInactivityDropdown()
        {
            ComboBox dropdown = mUI.inactivityThresholdDropdown;
            dropdown.Items.Clear();
            foreach (int minutes in kInactivityMinutes)
            {
                dropdown.Items.Add("Inactive after " + minutes + (minutes == 1 ? " minute" : " minutes"));
            }
            // A saved value not in the list gives IndexOf -1, which Math.Max turns into row 0. For
            // example, a saved 7 shows "Inactive after 1 minute".
            dropdown.SelectedIndex = Math.Max(0, Array.IndexOf(kInactivityMinutes, Properties.Settings.Default.InactivityThresholdMinutes));
            // The handler is attached after the initial selection, so showing the saved value does
            // not write it back. From then on, each pick is saved at once.
            dropdown.SelectionChanged += (sender, args) =>
            {
                Properties.Settings.Default.InactivityThresholdMinutes = kInactivityMinutes[dropdown.SelectedIndex];
                Properties.Settings.Default.Save();
            };
        }

        private void SetupStreaksAndPeaks()
        {
            FDProductivityStore store = FDProductivityStore.Default;
            // The result is read with the current streak at index 0 and the longest at index 1,
            // both measured against the current date and time.
            int[] streaks = FDProductivityStore.GetStreaks(store.GetActiveDays(), System.DateTime.Now);
            mUI.curStreakValue.Text = streaks[0].ToString();
            mUI.curStreakDaysLabel.Text = streaks[0] == 1 ? "day current streak" : "days current streak";
            mUI.longestStreakValue.Text = streaks[1].ToString();
            mUI.longestStreakDaysLabel.Text = streaks[1] == 1 ? "day longest streak" : "days longest streak";
            // A null peak, meaning the store had nothing to rank, shows as a dash below.
            DayOfWeek? peakDay = store.GetPeakDay();
            int? peakHour = store.GetPeakHour();
            mUI.peakDaysLabel.Text = "Peak day";
            mUI.peakDaysValue.Text = peakDay.HasValue ? peakDay.Value.ToString() : "-";
            mUI.peakTimesLabel.Text = "Peak time";
            // The hour is placed on a fixed date only so that "t" formats it with the current
            // culture's short time pattern. For example, 14 gives "2:00 PM" under en-US.
            mUI.peakTimesValue.Text = peakHour.HasValue ? new System.DateTime(2000, 1, 1, peakHour.Value, 0, 0).ToString("t") : "-";
        }

        private void OnClose(object sender, EventArgs args)
        {
            // This is set first, so any RefreshData reached while the dialog tears down returns
            // before touching the delegate.
            mIsClosing = true;
            mScrollTimer?.Stop();
            mScrollTimer = null;
            mDelegate?.ViewDidDisappear();
        }

        private void OnMetricChanged(object sender, SelectionChangedEventArgs args)
        {
            // SelectionChanged is a routed event that also bubbles up from selectors nested inside
            // the tabs, so only changes raised by the metric tab control itself are acted on.
            if (mDelegate != null && args.Source == mUI.metricTabControl)
            {
                // The tab order has to match the FDChartYAxisType values, because the selected
                // index is cast straight to the enum.
                mDelegate.SetYAxisType((FDChartYAxisType)mUI.metricTabControl.SelectedIndex);
                mDelegate.ResetYAxisToDefault();
                UpdateValueTypeLabel();
                RefreshData();
            }
        }

        /// <summary>
        /// The day's total on the daily axis, an average on the others.
        /// </summary>
        private void UpdateValueTypeLabel()
        {
            // This compares the time-span tab index with FDChartXAxisType.DailyAxis, so those tabs
            // must be laid out in enum order.
            mUI.valueTypeLabel.Content = mUI.timeSpanTabControl.SelectedIndex == (int)FDChartXAxisType.DailyAxis ? "Total" : "Average";
        }

        private void RefreshData()
        {
            if (mDelegate == null || mIsClosing)
                return;
            mDelegate.RefreshBarChart(false);
            UpdateValueTypeLabel();
            mUI.mainDateLabel.Content = mDelegate.GetDateRangeStr(mPrecision);
            UpdateTotalOrAvgValues();
            RefreshGoals();
        }

        private string GetUnitsStr()
        {
            switch ((FDChartYAxisType)mUI.metricTabControl.SelectedIndex)
            {
                case FDChartYAxisType.fdChartYAxisTypePages: return "pages";
                case FDChartYAxisType.fdChartYAxisTypeWords: return "words";
                default: return "minutes";
            }
        }

        private static string FormatValue(float value)
        {
            // Whole values show without decimals and others with one place. For example, 12
            // becomes "12" and 3.46 becomes "3.5".
            return value.ToString(value == Math.Floor(value) ? "0" : "0.0");
        }

        private void UpdateTotalOrAvgValues()
        {
            if (mDelegate == null)
                return;
            mUI.mainValue.Content = FormatValue(mDelegate.GetAverageOrTotal());
            mUI.mainUnitsLabel.Content = GetUnitsStr() + GetPerTimeSpanStr();
            // On the daily axis the main value is already the day's total, so the secondary line
            // is blanked. On the other axes the main value is an average, and the secondary line
            // adds the grand total, for example "420" and "words in all".
            bool average = mUI.timeSpanTabControl.SelectedIndex != (int)FDChartXAxisType.DailyAxis;
            mUI.secondaryValue.Content = average ? FormatValue(mDelegate.GetTotal()) : "";
            mUI.secondaryUnitsLabel.Content = average ? GetUnitsStr() + " in all" : "";
        }

        /// <summary>
        /// The goal box: green when the shown metric's goal is met, yellow when missed, grey with
        /// no goal.
        /// </summary>
        public void RefreshGoals()
        {
            if (mDelegate == null)
                return;
            // Any status other than met or missed falls through to the grey "No goal" look.
            switch (mDelegate.GetGoalStatus())
            {
                case FDGoalStatus.kGoalMet:
                    SetGoalColors(kGoalSuccessBgColor, kGoalSuccessBorderColor);
                    mUI.goalValueLabel.Content = "Goal met";
                    break;
                case FDGoalStatus.kGoalMissed:
                    SetGoalColors(kGoalFailedBgColor, kGoalFailedBorderColor);
                    mUI.goalValueLabel.Content = "Goal not met";
                    break;
                default:
                    SetGoalColors(kGoalDefaultBgColor, kGoalDefaultBorderColor);
                    mUI.goalValueLabel.Content = "No goal";
                    break;
            }
        }

        /// <summary>
        /// Saves the stats panel as a picture on the Desktop.
        /// </summary>
        public override void HandleScreenshot()
        {
            FrameworkElement panel = mUI.ScreenShot;
            var source = PresentationSource.FromVisual(panel);
            // The device scale comes from the composition target; at 150% display scaling M11 is
            // 1.5, which gives 144 dpi. A panel with no presentation source is captured at 96 dpi.
            double dpiX = 96 * (source?.CompositionTarget.TransformToDevice.M11 ?? 1);
            double dpiY = 96 * (source?.CompositionTarget.TransformToDevice.M22 ?? 1);
            // The pixel size is the layout size scaled by dpi/96. For example, a 400×300 panel at
            // 144 dpi gives 600×450 pixels, and Ceiling keeps a fractional size from cutting off
            // the last row or column.
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(panel.ActualWidth * dpiX / 96), (int)Math.Ceiling(panel.ActualHeight * dpiY / 96), dpiX, dpiY, PixelFormats.Pbgra32);
            bitmap.Render(panel);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            // File.Create replaces any file already at the generated path, and the using block
            // closes the stream after the PNG is written.
            using (FileStream file = File.Create(GenerateScreenshotFullPath()))
            {
                encoder.Save(file);
            }
        }
    }
}
