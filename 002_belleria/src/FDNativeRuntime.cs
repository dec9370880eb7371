using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using belleria.win.wpf;
using FDProductivityStore = FDSQLite.FDProductivityStore;

/// <summary>
/// The native core's functions that the handlers call (FD_*), each a short call into the owner
/// or model it names.
/// </summary>
public static unsafe class FDNativeRuntime
{
    public const int FD_GetMoreOutOfFD_kTermsOfServiceCommand = GetMoreOutOfFD.kTermsOfServiceCommand;
    public const int FD_GetMoreOutOfFD_kPrivacyPolicyCommand = GetMoreOutOfFD.kPrivacyPolicyCommand;

    public static GetMoreOutOfFD* FD_GetMoreOutOfFD_GetSingleton() => GetMoreOutOfFD.GetSingleton();

    public static void FD_GetMoreOutOfFD_Accept(GetMoreOutOfFD* consent, bool accept) => GetMoreOutOfFD.Accept(consent, accept);

    public static void FD_GetMoreOutOfFD_OpenInBrowser(int command) => GetMoreOutOfFD.OpenInBrowser(command);

    /// <summary>
    /// Zeroed unmanaged memory, as the native allocator gave it.
    /// </summary>
    public static void* FD_new(uint size)
    {
        var memory = (byte*)Marshal.AllocHGlobal((int)size);
        for (uint i = 0; i < size; i++)
        {
            memory[i] = 0;
        }
        return memory;
    }

    public static void FD_delete(void* memory, uint size) => Marshal.FreeHGlobal((IntPtr)memory);

    public static void FD_ProductivityDialog_handleSetGoalsCommand(ProductivityDialog* dialog) => ProductivityDialog.HandleSetGoalsCommand(dialog);

    public static void FD_ProductivityDashboardController_ViewDidDisappear(FDProductivityDashboardController* controller) => controller->mVisible = false;

    public static void FD_ProductivityDashboardController_EstimateVisibleDateRangeFromScrollPos(FDProductivityDashboardController* controller) =>
        controller->mPage = FDProductivityDashboardController.PageForOffset(controller->mOffset, controller->mChartWidth);

    public static float FD_ProductivityDashboardController_GetAverageOrTotal(FDProductivityDashboardController* controller) =>
        (float)FDProductivityDashboardController.GetAverageOrTotal(controller, FDProductivityStore.Default, DateTime.Now);

    public static float FD_ProductivityDashboardController_GetTotal(FDProductivityDashboardController* controller) =>
        (float)FDProductivityDashboardController.GetTotal(controller, FDProductivityStore.Default, DateTime.Now);

    public static void FD_ProductivityDashboardController_SetXAxisType(FDProductivityDashboardController* controller, FDChartXAxisType type) => controller->mXAxis = type;

    public static void FD_ProductivityDashboardController_SetYAxisType(FDProductivityDashboardController* controller, FDChartYAxisType type) => controller->mYAxis = type;

    public static void FD_ProductivityDashboardController_SetOffset(FDProductivityDashboardController* controller, double offset)
    {
        controller->mOffset = offset;
        FD_ProductivityDashboardController_EstimateVisibleDateRangeFromScrollPos(controller);
    }

    public static void FD_ProductivityDashboardController_SetBarChartWidth(FDProductivityDashboardController* controller, double width) => controller->mChartWidth = width;

    /// <summary>
    /// The y axis scales to the visible period again: the chart is redrawn whole.
    /// </summary>
    public static void FD_ProductivityDashboardController_ResetYAxisToDefault(FDProductivityDashboardController* controller) =>
        FD_ProductivityDashboardController_RefreshBarChart(controller, false);

    public static void FD_ProductivityDashboardController_RefreshBarChart(FDProductivityDashboardController* controller, bool visibleOnly)
    {
        var fullController = (FWProductivityDashboardController*)controller;
        FDProductivityDashboardController.DrawBarChart(controller, FWProductivityDashboardController.GetDashboard(fullController).scrollContentArea,
            FDProductivityStore.Default, visibleOnly, DateTime.Now);
    }

    public static string FD_ProductivityDashboardController_GetDateRangeStr(FDProductivityDashboardController* controller, FDSQLite.DateTime.Precision precision) =>
        FDProductivityDashboardController.GetDateRangeStr(controller, precision, DateTime.Now);

    public static FDGoalStatus FD_ProductivityDashboardController_GetGoalStatus(FDProductivityDashboardController* controller) =>
        FDProductivityDashboardController.GetGoalStatus(controller, FDProductivityStore.Default, DateTime.Now);

    /// <summary>
    /// Writes the visible period's values as a tab-separated table to a file the user picks.
    /// </summary>
    public static void FD_ProductivityDashboardController_ExportTable(FDProductivityDashboardController* controller)
    {
        var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "Table (*.txt)|*.txt", FileName = "Writing Stats.txt" };
        if (dialog.ShowDialog() != true)
            return;
        string[] labels = FDProductivityDashboardController.GetBucketLabels(controller, DateTime.Now);
        double[] values = FDProductivityDashboardController.GetVisibleValues(controller, FDProductivityStore.Default, DateTime.Now);
        File.WriteAllLines(dialog.FileName, new[] { "Date\t" + controller->mYAxis }
            .Concat(labels.Select((label, i) => label + "\t" + values[i].ToString(System.Globalization.CultureInfo.InvariantCulture))));
    }
}

/// <summary>
/// The native side's standard-library values; EventHandler.cs imports the namespace.
/// </summary>
namespace std
{
}
