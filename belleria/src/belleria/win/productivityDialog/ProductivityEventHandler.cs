/*
 * Handles export-report callbacks for the productivity dialog by passing an export-table request
 * on to mDelegate.
 */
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
        #region ExportReportDelegate Methods
        public override void HandleExportTable()
        {
            // The null-conditional call turns the request into a no-op when no delegate is set.
            mDelegate?.ExportTable();
        }
        public override void HandleTweet()
        {

        }
        #endregion
    }
}
