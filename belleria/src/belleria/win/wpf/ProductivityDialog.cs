using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using belleria.win.exportReportDialog;
using belleria.win.FWPFProductivityGoalsSheet;
using belleria.win.FWPFProductivitySplashPage;
using belleria.win.productivityDialog;
using FDSQLite;

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the productivity dashboard: the window, its handler and the dashboard
    /// controller. One dashboard serves the program; a showing one is brought to the front.
    /// </summary>
    public unsafe struct ProductivityDialog
    {
        private IntPtr mDashboard;  // GCHandle of the ProductivityDashboard window
        private IntPtr mHandler;    // GCHandle of the ProductivityEventHandler
        public FWProductivityDashboardController* mController;

        private static ProductivityDialog* sDialog;

        /// <summary>
        /// The first time, the splash page; then the dashboard.
        /// </summary>
        public static void Show()
        {
            if (sDialog == null)
            {
                sDialog = (ProductivityDialog*)Marshal.AllocHGlobal(sizeof(ProductivityDialog));
                *sDialog = default;
                sDialog->mController = (FWProductivityDashboardController*)Marshal.AllocHGlobal(sizeof(FWProductivityDashboardController));
                *sDialog->mController = default;
            }
            if (!Properties.Settings.Default.ProductivitySplashShown)
            {
                Properties.Settings.Default.ProductivitySplashShown = true;
                Properties.Settings.Default.Save();
                ShowSplashPage(sDialog);
            }
            ShowDashboard(sDialog);
        }

        private static void ShowDashboard(ProductivityDialog* dialog)
        {
            if (FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
            {
                GetDashboard(dialog).Activate();
                return;
            }
            if (dialog->mDashboard != IntPtr.Zero)
            {
                NativeSlot.Free(dialog->mDashboard, dialog->mHandler, dialog->mController->mDashboard);
            }
            var dashboard = new NorlaNix.ProductivityDashboard();
            var handler = new ProductivityEventHandler(dashboard, dialog);
            dialog->mDashboard = NativeSlot.Hold(dashboard);
            dialog->mHandler = NativeSlot.Hold(handler);
            dialog->mController->mDashboard = NativeSlot.Hold(dashboard);
            dialog->mController->mController.mVisible = true;
            // The controller's delegate is attached before the window shows; Setup runs on the
            // shown window.
            handler.SetDelegateWith(dialog->mController);
            dashboard.Show();
            handler.Setup();
            dashboard.Focus();
        }

        public static NorlaNix.ProductivityDashboard GetDashboard(ProductivityDialog* dialog)
        {
            return (NorlaNix.ProductivityDashboard)GCHandle.FromIntPtr(dialog->mDashboard).Target;
        }

        /// <summary>
        /// Redraws the dashboard's goal box after the goals changed.
        /// </summary>
        public static void RefreshGoals()
        {
            if (sDialog != null && FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
            {
                ((ProductivityEventHandler)GCHandle.FromIntPtr(sDialog->mHandler).Target).RefreshGoals();
            }
        }

        public static void ShowSplashPage(ProductivityDialog* dialog)
        {
            var page = new NorlaNix.ProductivitySplashPage();
            new FWPFProductivitySplashPageEventHandler(page, dialog);
            FWPFDisplayMgr.ShowDialog(page);
        }

        /// <summary>
        /// Opens the goals sheet with the stored goals.
        /// </summary>
        public static void HandleSetGoalsCommand(ProductivityDialog* dialog)
        {
            var sheet = new NorlaNix.ProductivityGoals();
            var handler = new FWPFProductivityGoalsSheetEventHandler(sheet);
            handler.FillGoals(FDProductivityStore.Default.LoadGoals());
            FWPFDisplayMgr.ShowDialog(sheet);
        }

        public static void ShowHelpPage(ProductivityDialog* dialog)
        {
            Process.Start(Properties.Settings.Default.LearnMoreUrl + "productivity");
        }
    }

    /// <summary>
    /// What the export report dialog asks of the window it reports on.
    /// </summary>
    public abstract class ExportReportDelegate
    {
        public abstract void HandleExportTable();
        public abstract void HandleTweet();
        public abstract void HandleScreenshot();
    }

    /// <summary>
    /// The export report dialog's window and handler.
    /// </summary>
    public class ExportReportDlgPImpl
    {
        public NorlaNix.ExportReportDialog mUI;
        internal ExportReportEventHandler mHandler;
    }

    /// <summary>
    /// The native owner of the export report dialog (NorlaNix.ExportReportDialog): one slot, the
    /// GCHandle of its implementation, so that it fits the 8 bytes its callers allocate.
    /// </summary>
    public unsafe struct ExportReportDialog
    {
        private IntPtr mImpl;  // GCHandle of the ExportReportDlgPImpl

        private ExportReportDlgPImpl Impl => (ExportReportDlgPImpl)GCHandle.FromIntPtr(mImpl).Target;

        public static ExportReportDialog* Construct(ExportReportDialog* dialog)
        {
            var ui = new NorlaNix.ExportReportDialog();
            var impl = new ExportReportDlgPImpl { mUI = ui, mHandler = new ExportReportEventHandler(ui) };
            dialog->mImpl = NativeSlot.Hold(impl);
            return dialog;
        }

        public void SetDelegateWith(ExportReportDelegate exportDelegate)
        {
            Impl.mHandler.SetDelegate(exportDelegate);
        }

        /// <summary>
        /// Shows the dialog and frees the owner once it closes.
        /// </summary>
        public static void ShowModal(ExportReportDialog* dialog)
        {
            FWPFDisplayMgr.ShowDialog(dialog->Impl.mUI);
            GCHandle.FromIntPtr(dialog->mImpl).Free();
            FDNativeRuntime.FD_delete(dialog, (uint)sizeof(ExportReportDialog));
        }
    }

    /// <summary>
    /// The native user-interface functions the dashboard's handler calls.
    /// </summary>
    public static unsafe class FDUI
    {
        public static ExportReportDialog* FD_ExportReportDialog_FWPFExportReportDialog(ExportReportDialog* memory) => ExportReportDialog.Construct(memory);

        public static void FD_ExportReportDialog_ShowModal(ExportReportDialog* dialog) => ExportReportDialog.ShowModal(dialog);
    }
}

namespace belleria.swift
{
}

namespace belleria.swift.win
{
}

namespace belleria.win.chart
{
}
