/*
 * Drives the productivity dashboard's bar chart. Tab changes, scroll moves and the first render
 * push the axis type, horizontal offset and chart width into an FWPFDashboardControllerDelegate. A
 * 250 ms debounce timer then redraws the visible bars, date label, totals and goals. mDelegate
 * stays null until SetDelegateWith is called, and the axis, offset and width calls are skipped
 * while it is null. Scroll events are ignored until ContentRendered has set mDidRenderContent. The
 * handler also opens the export report dialog with itself as that dialog's delegate, and it builds
 * screenshot paths and goal colors.
 */
using belleria.win.wpf;
using NorlaNix;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using static FDNativeRuntime;
using ExportReportDialog = belleria.win.wpf.ExportReportDialog;

namespace belleria.win.productivityDialog
{
    partial class ProductivityEventHandler : ExportReportDelegate
    {
        private ProductivityDashboard mUI;
        private FWPFDashboardControllerDelegate mDelegate;
        /// <summary>
        /// Gate for OnScroll: it stays false until the first ContentRendered, so scroll events
        /// raised during initial layout are ignored.
        /// </summary>
        bool mDidRenderContent;
        /// <summary>
        /// Null whenever no debounced redraw is pending. RestartScrollTimer replaces it, and
        /// RedrawVisibleData clears it.
        /// </summary>
        DispatcherTimer mScrollTimer;
        /// <summary>
        /// Set by OnTimeSpanChanged from the axis type and passed to GetDateRangeStr, so the date
        /// label matches the chosen range.
        /// </summary>
        FDSQLite.DateTime.Precision mPrecision;
        private unsafe wpf.ProductivityDialog* mOwner;
        bool mIsClosing;

        /// <summary>
        /// Hex color strings that SetGoalColors parses into brushes.
        /// </summary>
        private string kGoalSuccessBgColor;
        private string kGoalSuccessBorderColor;
        private string kGoalFailedBgColor;
        private string kGoalFailedBorderColor;
        private string kGoalDefaultBgColor;
        private string kGoalDefaultBorderColor;

        public unsafe ProductivityEventHandler(ProductivityDashboard dlgUI, wpf.ProductivityDialog* owner)
        {
            this.mUI = dlgUI;
            this.mDidRenderContent = false;
            // Precision starts at Day and changes only on the first time span change.
            this.mPrecision = FDSQLite.DateTime.Precision.Day;
            this.mOwner = owner;
            this.mIsClosing = false;

            this.kGoalSuccessBgColor = "#9AC274";
            this.kGoalSuccessBorderColor = "#749257";
            this.kGoalFailedBgColor = "#E1CB7A";
            this.kGoalFailedBorderColor = "#AA995B";
            this.kGoalDefaultBgColor = "#E1E1E1";
            this.kGoalDefaultBorderColor = "#C2C2C2";

            this.RegisterEvents();
        }


        public unsafe void SetDelegateWith(FWProductivityDashboardController* controller)
        {
            // Replaces any previous wrapper. Until this runs, the chart handlers skip all
            // controller calls.
            mDelegate = new FWPFDashboardControllerDelegate(controller);
        }

        /// <summary>
        /// Fills the inactivity dropdown first and then sets up streaks and peaks.
        /// </summary>
        public void Setup()
        {       
            PopulateInactivityDropdown();
            SetupStreaksAndPeaks();
        }

        private void RegisterEvents()
        {
            mUI.Closed += this.OnClose;
            mUI.metricTabControl.SelectionChanged += this.OnMetricChanged;
            mUI.timeSpanTabControl.SelectionChanged += this.OnTimeSpanChanged;
            mUI.ContentRendered += this.OnContentRendered;
            mUI.scrollViewer.ScrollChanged += this.OnScroll;
            mUI.setGoalsBtn.Click += this.OnClickedSetGoals;
            mUI.generateReportBtn.Click += this.OnClickedGenerateReport;
        }

        private unsafe void OnClickedGenerateReport(Object sender, RoutedEventArgs args)
        {
            // Allocates 8 bytes for the native dialog object. If construction throws, constructed
            // is still false, so the finally block frees that memory before the exception
            // propagates.
            ExportReportDialog* memory = (ExportReportDialog*)FD_new(8u);
            ExportReportDialog* dialog = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    dialog = FDUI.FD_ExportReportDialog_FWPFExportReportDialog(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    FD_delete(memory, 8u);
                }
            }
            // The dialog receives this handler as its ExportReportDelegate before it is shown
            // modally.
            dialog->SetDelegateWith(this);
            FDUI.FD_ExportReportDialog_ShowModal(dialog);
        }

        private unsafe void OnClickedSetGoals(Object sender, RoutedEventArgs args)
        {
            FD_ProductivityDialog_handleSetGoalsCommand(mOwner);
        }

        private void OnTimeSpanChanged(object sender, SelectionChangedEventArgs args)
        {
            if (mDelegate != null)
            {
                // The tab index is cast straight to the enum, so the tab order must match the
                // FDChartXAxisType order.
                FDChartXAxisType chartXAxisType = (FDChartXAxisType)mUI.timeSpanTabControl.SelectedIndex;
                mDelegate.SetXAxisType(chartXAxisType);
                // Scrolling back to the start, together with SetOffset(0) below, makes the new
                // axis begin at the left edge.
                mUI.scrollViewer.ScrollToHorizontalOffset(0);
                UpdateValueTypeLabel();
                // Daily selects Minute precision, Weekly and SixMonth select Day, and Yearly
                // selects Month. Any other value, such as an index of -1, keeps the previous
                // precision.
                switch (chartXAxisType)
                {
                    case FDChartXAxisType.DailyAxis:
                        mPrecision = FDSQLite.DateTime.Precision.Minute;
                        break;
                    case FDChartXAxisType.WeeklyAxis:
                    case FDChartXAxisType.SixMonthAxis:
                        mPrecision = FDSQLite.DateTime.Precision.Day;
                        break;
                    case FDChartXAxisType.YearlyAxis:
                        mPrecision = FDSQLite.DateTime.Precision.Month;
                        break;
                }
                mDelegate.ResetYAxisToDefault();
                mDelegate.SetOffset(0);
                RefreshData();
                // The quick refresh runs now, and the full visible-range redraw follows 250 ms
                // later through the timer.
                RestartScrollTimer();
            }
        }

        private void OnContentRendered(object sender, EventArgs args)
        {
            // ActualWidth is only known after the first layout, which is why the width is read
            // here. Pinning MaxWidth to it stops later chart content from widening the scroll
            // viewer.
            double barChartWidth = mUI.scrollViewer.ActualWidth;
            // prevent the chart from expanding its parent's width
           mUI.scrollViewer.MaxWidth = barChartWidth;
            mDidRenderContent = true;
            FWPFDashboardControllerDelegate dashboardDelegate = mDelegate;
            if (dashboardDelegate != null)
            {
                dashboardDelegate.SetChartWidth(barChartWidth);
            }
            // The refresh is queued at Render priority, so it runs after this handler returns
            // rather than inside it.
            mUI.Dispatcher.BeginInvoke(DispatcherPriority.Render, new RefreshDelegate(RefreshData));
        }

        private void OnScroll(object sender, ScrollChangedEventArgs args)
        {
            if (mDidRenderContent)
            {
                // Every scroll event restarts the debounce, so the full redraw waits until
                // scrolling pauses.
                RestartScrollTimer();
                FWPFDashboardControllerDelegate dashboardDelegate = mDelegate;
                if (dashboardDelegate != null)
                {
                    double scrollViewerHOffset = args.HorizontalOffset;
                    dashboardDelegate.SetOffset(scrollViewerHOffset);
                    // A cheap refresh is queued for every scroll event, while the heavier redraw
                    // in RedrawVisibleData waits for the timer.
                    mUI.Dispatcher.BeginInvoke(new RefreshDelegate(RefreshData));
                }
            }
        }

        /// <summary>
        /// Timer tick. It stops and clears the timer first, so each restart yields exactly one
        /// redraw. It then refreshes the bars, date label, totals and goals.
        /// </summary>
        private void RedrawVisibleData(object sender, EventArgs args)
        {
            FWPFDashboardControllerDelegate dashboardDelegate;
            DispatcherTimer scrollTimer = mScrollTimer;
            if (scrollTimer != null)
            {
                scrollTimer.Stop();
                mScrollTimer = null;
            }

            dashboardDelegate = mDelegate;
            if (dashboardDelegate != null)
            {
                dashboardDelegate.RefreshBarChart(true);
                string dateRange = mDelegate.GetDateRangeStr(mPrecision);
                mUI.mainDateLabel.Content = dateRange;
                UpdateTotalOrAvgValues();
                // just in case we have new goals and we're scrolling to new date ranges
                RefreshGoals();
            }
        }

        /// <summary>
        /// Each call stops the old timer and starts a fresh one, so only the latest one fires. For
        /// example, scroll events at 0, 100 and 200 ms produce a single redraw at about 450 ms.
        /// </summary>
        private void RestartScrollTimer()
        {
            DispatcherTimer scrollTimer = mScrollTimer;
            if (scrollTimer != null)
            {
                scrollTimer.Stop();
            }
            mScrollTimer = new DispatcherTimer(DispatcherPriority.Send);
            mScrollTimer.Tick += this.RedrawVisibleData;
            TimeSpan scrollDebounceTime = TimeSpan.FromMilliseconds(250);
            mScrollTimer.Interval = scrollDebounceTime;
            mScrollTimer.Start();
        }
        
        /// <summary>
        /// Builds a Desktop path named "Writing Stats &lt;metric&gt;-&lt;range&gt;.png". If that
        /// file exists, it tries " (2)", then " (3)", and so on. For example, with the plain name
        /// and " (2)" both taken, it returns the " (3)" path. Both tab controls need a selected
        /// TabItem whose Header is a string, or the casts fail.
        /// </summary>
        private string GenerateScreenshotFullPath()
        {
            string basePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            string path;
            const string END = ".png";
            string tabName = (string)((TabItem)(mUI.metricTabControl.SelectedItem)).Header;
            string rangeName = (string)((TabItem)(mUI.timeSpanTabControl.SelectedItem)).Header;
            var middle = "\\Writing Stats " + tabName + "-" + rangeName;
            path = basePath + middle + END;

            var fileNum = 2;

            while (System.IO.File.Exists(path))
            {
                path = basePath + middle + " (" + fileNum + ")" + END;
                ++fileNum;
            }

            return path;
        }

        private void SetGoalColors(string bgColor, string borderColor)
        {
            // Each call creates new brushes parsed from the hex strings.
            System.Windows.Media.BrushConverter bConv = new System.Windows.Media.BrushConverter();
            mUI.goalValueBg.Background = (System.Windows.Media.SolidColorBrush)bConv.ConvertFrom(bgColor);
            mUI.goalValueBg.BorderBrush = (System.Windows.Media.SolidColorBrush)bConv.ConvertFrom(borderColor);
        }

        private string GetPerTimeSpanStr()
        {
            // Index 0 gives "", index 1 or 2 gives " / day", and index 3 gives " / month". Any
            // index above 3, or -1 for no selection, gives "".
            int idx = mUI.timeSpanTabControl.SelectedIndex;
            if (idx > 0)
            {
                if (idx > 2)
                {
                    if (idx != 3) return "";
                    return " / month";
                }
                return " / day";
            }

            return "";
        }

        // Private
        private delegate void RefreshDelegate();
    }
}
