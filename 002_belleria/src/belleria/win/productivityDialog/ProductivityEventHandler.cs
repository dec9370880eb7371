using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using belleria.swift;
using belleria.swift.win;
using belleria.win.wpf;
using belleria.win.chart;
using NorlaNix;
using FDSQLite;
using Precision = FDSQLite.DateTime.Precision;

namespace belleria.win.productivityDialog
{
    partial class ProductivityEventHandler: ExportReportDelegate
    {
        private ProductivityDashboard mUI;
        private FWPFDashboardControllerDelegate mDelegate;
        private bool mDidRenderContent;
        private DispatcherTimer mScrollTimer;
        private Precision mPrecision;
        private unsafe ProductivityDialog* mOwner;
        private bool mIsClosing;
        
        private string kGoalSuccessBgColor;
        private string kGoalSuccessBorderColor;
        private string kGoalFailedBgColor;
        private string kGoalFailedBorderColor;
        private string kGoalDefaultBgColor;
        private string kGoalDefaultBorderColor;

        /// <summary>
        /// Events are wired last, after every field they read has been set.
        /// </summary>
        public unsafe ProductivityEventHandler(ProductivityDashboard dlgUI, ProductivityDialog* owner)
        {
            mUI = dlgUI;
            mDidRenderContent = false;
            mPrecision = Precision.kDay;
            mOwner = owner;
            mIsClosing = false;

            kGoalSuccessBgColor = "#9AC274";
            kGoalSuccessBorderColor = "#749257";
            kGoalFailedBgColor = "#E1CB7A";
            kGoalFailedBorderColor = "#AA995B";
            kGoalDefaultBgColor = "#E1E1E1";
            kGoalDefaultBorderColor = "#C2C2C2";
            
            RegisterEvents();
        }
        public unsafe void SetDelegateWith(FWProductivityDashboardController* controller)
        {
            mDelegate = new FWPFDashboardControllerDelegate(controller);
        }
        public void Setup()
        {
            // populate dropdown list of hours
            PopulateInactivityDropdown();
            // setup current/longest streaks and peaks
            SetupStreaksAndPeaks();

        }
        #region ExportReportDelegate Methods
        public override void HandleExportTable()
        {
            mDelegate?.ExportTable();
        }
        public override void HandleTweet()
        {

        }
        #endregion
        #region Private Methods
        private void RegisterEvents()
        {
            mUI.Closed += OnClose;
            mUI.metricTabControl.SelectionChanged += OnMetricChanged;
            mUI.timeSpanTabControl.SelectionChanged += OnTimeSpanChanged;
            mUI.ContentRendered += OnContentRendered;
            mUI.scrollViewer.ScrollChanged += OnScroll;
            mUI.setGoalsBtn.Click += OnClickedSetGoals;
        }
        private unsafe void OnClickedGenerateReport(object sender, RoutedEventArgs args)
        {
            ExportReportDialog* openDlg = ExportReportDialog.Create();
            openDlg -> SetDelegate(this);
            openDlg -> Show();
        }
        private unsafe void OnClickedSetGoals(object sender, RoutedEventArgs args)
        {
            mOwner -> tweetNow();
        }
        private void OnTimeSpanChanged(object sender, SelectionChangedEventArgs args)
        {
            if (mDelegate != null)
            {
                // The tab order of timeSpanTabControl must match FDChartXAxisType's order, because
                // the selected index is cast straight to it. GetPerTimeSpanStr relies on the same
                // indices.
                FDChartXAxisType type = (FDChartXAxisType)mUI.timeSpanTabControl.SelectedIndex;
                mDelegate.SetXAxisType(type);
                // The view's scroll position and the chart offset both go back to zero, so the
                // view and the chart stay in step.
                mUI.scrollViewer.ScrollToHorizontalOffset(0);

                UpdateValueTypeLabel();

                // Sets the precision used for the date heading. A value not listed keeps the
                // previous precision.
                switch (type) 
                {
                    case FDChartXAxisType.kAllTime: mPrecision = Precision.kYear; break;
                    case FDChartXAxisType.kWeek:
                    case FDChartXAxisType.kMonth: mPrecision = Precision.kDay; break;
                    case FDChartXAxisType.kYear: mPrecision = Precision.kMonth; break;
                }

                mDelegate.ResetYAxisToDefault();
                mDelegate.SetOffset(0);

                RefreshData();

                // The heading, totals and goals are redrawn by the timer, 250 ms from now.
                RestartScrollTimer();
            }
        }
        private void OnContentRendered(object sender, EventArgs args)
        {
            // This is read once, after the first render, so the width reflects the initially
            // loaded data.
            double scrollWidthWithoutYAxis = mUI.scrollViewer.ActualWidth;
            
            // lock the width of the scroll viewer to the width of the initially loaded data.
            mUI.scrollViewer.MaxWidth = scrollWidthWithoutYAxis;

            mDidRenderContent = true;
            mDelegate?.SetChartWidth(scrollWidthWithoutYAxis);

            // The refresh is queued at Render priority instead of running inline here.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Render, new RefreshDelegate(RefreshData));
        }
        private void OnScroll(object sender, ScrollChangedEventArgs args)
        {
            // Scroll events raised before the first render are ignored, so initial layout does not
            // move the offset or start the timer.
            if (mDidRenderContent)
            {
                // Every scroll event pushes the timer back, so the heading and goals redraw only
                // 250 ms after the last event. The bar data is refreshed on each event.
                RestartScrollTimer();

                // Horizontal offset is in pixels.
                double horizontalOffset = args.HorizontalOffset;

                if (mDelegate != null)
                {
                    mDelegate.SetOffset(horizontalOffset);
                    Dispatcher.CurrentDispatcher.BeginInvoke(new RefreshDelegate(RefreshData));
                }
            }
        }
        /// <summary>
        /// This is a one-shot tick: the timer stops and is dropped before the redraw.
        /// </summary>
        private void RedrawVisibleData(object sender, EventArgs args)
        {
            mScrollTimer?.Stop();
            mScrollTimer = null;

            if (mDelegate != null)
            {
                mDelegate.RefreshBarChart(true);

                // refresh the main heading
                string dateRangeStr = mDelegate.GetDateRangeStr(mPrecision);
                mUI.mainDateLabel.Content = dateRangeStr;

                // refresh the large numerical value at the top
                UpdateTotalOrAvgValues();

                // refresh the values for the time goals
                RefreshGoals();
            }
        }

        private void RestartScrollTimer()
        {
            // A fresh timer is created each time. The old one is stopped, so it never ticks again.
            mScrollTimer?.Stop();

            DispatcherTimer timer = new DispatcherTimer(DispatcherPriority.Send);
            mScrollTimer = timer;
            timer.Tick += RedrawVisibleData;
            timer.Interval = TimeSpan.FromMilliseconds(250);
            timer.Start();
        }

        /// <summary>
        /// Numbering starts at 2. If "Writing Stats A-B.png" and "Writing Stats A-B (2).png" both
        /// exist, this returns "Writing Stats A-B (3).png".
        /// </summary>
        private String GenerateScreenshotFullPath()
        {
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            int suffixValue = 2;

            // Both casts throw if a selected tab's Header is not a string.
            string metricHeader = (String)((TabItem)mUI.metricTabControl.SelectedItem).Header;
            string timeSpanHeader = (String)((TabItem)mUI.timeSpanTabControl.SelectedItem).Header;

            // The leading backslash is the separator between the desktop folder and the file name.
            string midFileName = "\\Writing Stats " + metricHeader + "-" + timeSpanHeader;
            string suffix = ".png";
            string fullPath = desktop + midFileName + suffix;

            if (System.IO.File.Exists(fullPath))
            {
                do
                {
                    fullPath = desktop + midFileName + " (" + suffixValue.ToString() + ")" + suffix;
                    suffixValue++;
                } while (System.IO.File.Exists(fullPath));
            }
            return fullPath;
        }

        private void SetGoalColors(string bgColor, string borderColor)
        {
            BrushConverter converter = new BrushConverter();
            // BrushConverter parses "#RRGGBB" strings such as the kGoal colours. The as-cast gives
            // null if the result is not a SolidColorBrush.
            mUI.goalValueBg.Background = converter.ConvertFrom(bgColor) as SolidColorBrush;
            mUI.goalValueBg.BorderBrush = converter.ConvertFrom(borderColor) as SolidColorBrush;
        }

        private string GetPerTimeSpanStr()
        {
            int index = mUI.timeSpanTabControl.SelectedIndex;
            // Index 0, and any index not listed, gets no suffix.
            switch (index)
            {
                case 1:
                case 2:
                    return " / day";
                case 3:
                    return " / month";
                default:
                    return "";
            }
        }
        #endregion
        #region Subclasses & Delegates
        private delegate void RefreshDelegate();
        #endregion
    }
}
