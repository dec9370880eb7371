/*
 * Forwards the export-report dialog's button clicks to an optional ExportReportDelegate, which
 * SetDelegate supplies after construction. Export Table calls the delegate and leaves the dialog
 * open. Screenshot closes the dialog first and then asks the delegate, doing nothing at all when
 * none is set. Cancel closes the dialog, while the Tweet and Closed handlers do nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using NorlaNix;
using belleria.win.wpf;
using ExportReportDialog = NorlaNix.ExportReportDialog;

namespace belleria.win.exportReportDialog {
    internal partial class ExportReportEventHandler {

        ExportReportDialog mUI;
        /// <summary>
        /// Null until SetDelegate is called; the handlers test for null, so clicks before then have
        /// no effect.
        /// </summary>
        internal ExportReportDelegate mDelegate;

        // MARK: CTORS

        public ExportReportEventHandler(ExportReportDialog dlgUI) {
            mUI = dlgUI;
            RegisterEvents();
        }

        public void Setup() {
        }

        public void SetDelegate(ExportReportDelegate exportDelegate) {
            mDelegate = exportDelegate;
        }

        void RegisterEvents() {
            mUI.Closed += OnClose;
            mUI.exportTableBtn.Click += OnClickedExportTable;
            mUI.screenshotBtn.Click += OnClickedScreenshot;
            mUI.tweetBtn.Click += OnClickedTweet;
            mUI.cancelBtn.Click += (sender, args) => mUI.Close();
        }

        // MARK: UI SETUP

        // MARK: Event Handlers

        void OnClose(object sender, EventArgs args) {

        }

        void OnClickedExportTable(object sender, RoutedEventArgs args) {
            mDelegate?.HandleExportTable();
        }

        void OnClickedScreenshot(object sender, RoutedEventArgs args) {
            if (mDelegate != null) {
                // The window is closed before HandleScreenshot runs; with no delegate set, the
                // dialog stays open.
                mUI.Close();
                mDelegate.HandleScreenshot();
            }
        }

        void OnClickedTweet(object sender, RoutedEventArgs args) {
            
        }
    }
}
