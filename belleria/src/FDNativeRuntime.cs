/*
 * Forwards the native core's FD_* calls to managed code: the cast-list and tags calls look up
 * their controller from a preview handle and call one method on it, the panel, popover and dialog
 * calls pass their pointer on, and the dashboard calls read or write the controller struct's
 * fields directly. The dashboard fields work as shared state: mChartWidth and mOffset together
 * decide mPage, and every query and drawing call reads mPage. For that reason the chart width
 * should be set before the offset.
 */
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
    /// <summary>
    /// Re-exported so native callers can pass the same command numbers to
    /// FD_GetMoreOutOfFD_OpenInBrowser.
    /// </summary>
    public const int FD_GetMoreOutOfFD_kTermsOfServiceCommand = GetMoreOutOfFD.kTermsOfServiceCommand;
    public const int FD_GetMoreOutOfFD_kPrivacyPolicyCommand = GetMoreOutOfFD.kPrivacyPolicyCommand;

    public static GetMoreOutOfFD* FD_GetMoreOutOfFD_GetSingleton() => GetMoreOutOfFD.GetSingleton();

    public static void FD_GetMoreOutOfFD_Accept(GetMoreOutOfFD* consent, bool accept) => GetMoreOutOfFD.Accept(consent, accept);

    public static void FD_GetMoreOutOfFD_OpenInBrowser(int command) => GetMoreOutOfFD.OpenInBrowser(command);

    /// <summary>
    /// Each cast-list call resolves the handle with GetPreview, then makes a single call on what it
    /// returns.
    /// </summary>
    public static void FD_FWPFNavCastListViewController_OnClickAddButton(IntPtr preview) => FWPFNavCastListViewController.GetPreview(preview).BeginAdd();

    public static void FD_FWPFNavCastListViewController_OnClickRemoveButton(IntPtr preview) => FWPFNavCastListViewController.GetPreview(preview).RemoveSelected();

    public static void FD_FWPFNavCastListViewController_ReplaceCharacter(IntPtr preview, string character) => FWPFNavCastListViewController.GetPreview(preview).Replace(character);

    /// <summary>
    /// The argument enables the remove button: the handler passes true while a row is selected.
    /// </summary>
    public static void FD_FWPFNavCastListViewController_setButtonDisabled(FWPFNavCastListViewController* controller, bool enable) =>
        FWPFNavCastListViewController.GetPreview(controller->MPreview).SetRemoveEnabled(enable);

    /// <summary>
    /// The argument enables the text field: the handler passes true while a row is selected, which
    /// opens it for renaming.
    /// </summary>
    public static void FD_FWPFNavCastListViewController_setTextFieldDisabled(FWPFNavCastListViewController* controller, bool enable) =>
        FWPFNavCastListViewController.GetPreview(controller->MPreview).SetTextFieldEnabled(enable);

    /// <summary>
    /// The tags calls follow the same pattern, using FWPFNavTagsViewController.GetPreview; the
    /// trailing bool or object is passed through unchanged.
    /// </summary>
    public static void FD_TagsViewController_InitScriptTagsCombo_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).FillScriptTagsCombo();

    public static void FD_TagsViewController_OnClickedTagsModeBttn_Cpp(IntPtr preview, bool on) => FWPFNavTagsViewController.GetPreview(preview).SetTagsMode(on);

    public static void FD_TagsViewController_OnScriptTagsComboSelectionChanged_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).ScriptTagsCategoryChanged();

    public static void FD_TagsViewController_OnTableSelectionChanged_Cpp(IntPtr preview, object table) => FWPFNavTagsViewController.GetPreview(preview).SelectionChanged(table);

    public static void FD_TagsViewController_OnClickedAddCategoryBttn_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).AddCategory();

    public static void FD_TagsViewController_OnClickedDeleteCategoryBttn_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).DeleteCategory();

    public static void FD_TagsViewController_OnClickedReorderCategoryBttn_Cpp(IntPtr preview, bool up) => FWPFNavTagsViewController.GetPreview(preview).MoveCategory(up);

    public static void FD_TagsViewController_OnClickedImportCategoriesBttn_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).ImportCategories();

    public static void FD_TagsViewController_OnClickedAddSceneTagBttn_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).AddSceneTag();

    public static void FD_TagsViewController_OnClickedDeleteTagBttn_Cpp(IntPtr preview, bool isSceneTag) => FWPFNavTagsViewController.GetPreview(preview).DeleteTag(isSceneTag);

    public static void FD_TagsViewController_OnCategoryDoubleClick_Cpp(IntPtr preview) => FWPFNavTagsViewController.GetPreview(preview).RenameCategory();

    public static void FD_TagsViewController_OnTagDoubleClick_Cpp(IntPtr preview, object list) => FWPFNavTagsViewController.GetPreview(preview).RenameTag(list);

    public static void FD_FWPFInclusivityPanel_Redraw(FWPFInclusivityPanel* panel) => FWPFInclusivityPanel.Redraw(panel);

    public static void FD_FWPFInclusivityPanel_ShowSceneChartAttributesPopover(FWPFInclusivityPanel* panel, FDPoint* where) => FWPFInclusivityPanel.ShowSceneChartAttributesPopover(panel, where);

    public static void FD_FWPFSceneChartAttributesPopover_ApplyAttributes(FWPFSceneChartAttributesPopover* popover) => FWPFSceneChartAttributesPopover.ApplyAttributes(popover);

    /// <summary>
    /// Converts between WPF's units (1/96 inch) and the native side's points (1/72 inch): to
    /// points, or back with toWindows.
    /// </summary>
    public static double FD_ConvertToMacPointSpace(double value, bool toWindows) => toWindows ? value * 96.0 / 72.0 : value * 72.0 / 96.0;

    /// <summary>
    /// Zeroed unmanaged memory, as the native allocator gave it.
    /// </summary>
    public static void* FD_new(uint size)
    {
        // AllocHGlobal does not clear the block it returns, so the loop below zeroes it byte by
        // byte; with size 0 the loop does not run.
        var memory = (byte*)Marshal.AllocHGlobal((int)size);
        for (uint i = 0; i < size; i++)
        {
            memory[i] = 0;
        }
        return memory;
    }

    /// <summary>
    /// Frees a block from FD_new; the size argument plays no part in the release.
    /// </summary>
    public static void FD_delete(void* memory, uint size) => Marshal.FreeHGlobal((IntPtr)memory);

    public static void FD_ProductivityDialog_handleSetGoalsCommand(ProductivityDialog* dialog) => ProductivityDialog.HandleSetGoalsCommand(dialog);

    /// <summary>
    /// Only marks the controller hidden; the chart and its values are left as they are.
    /// </summary>
    public static void FD_ProductivityDashboardController_ViewDidDisappear(FDProductivityDashboardController* controller) => controller->mVisible = false;

    /// <summary>
    /// Example: offset 1250 and width 600 give 2.08, which rounds to page 2; the result is clamped
    /// to 0..11, and a width of zero or less gives page 0.
    /// </summary>
    public static void FD_ProductivityDashboardController_EstimateVisibleDateRangeFromScrollPos(FDProductivityDashboardController* controller) =>
        controller->mPage = FDProductivityDashboardController.PageForOffset(controller->mOffset, controller->mChartWidth);

    /// <summary>
    /// On the weekly axis, seven daily values summing to 3500 give 500; on the daily axis the same
    /// values give 3500.
    /// </summary>
    public static float FD_ProductivityDashboardController_GetAverageOrTotal(FDProductivityDashboardController* controller) =>
        (float)FDProductivityDashboardController.GetAverageOrTotal(controller, FDProductivityStore.Default, DateTime.Now);

    /// <summary>
    /// Sums the buckets of the period at mPage, with the period placed relative to the current
    /// clock time.
    /// </summary>
    public static float FD_ProductivityDashboardController_GetTotal(FDProductivityDashboardController* controller) =>
        (float)FDProductivityDashboardController.GetTotal(controller, FDProductivityStore.Default, DateTime.Now);

    /// <summary>
    /// Changing an axis does not redraw; the next query or RefreshBarChart picks it up.
    /// </summary>
    public static void FD_ProductivityDashboardController_SetXAxisType(FDProductivityDashboardController* controller, FDChartXAxisType type) => controller->mXAxis = type;

    public static void FD_ProductivityDashboardController_SetYAxisType(FDProductivityDashboardController* controller, FDChartYAxisType type) => controller->mYAxis = type;

    public static void FD_ProductivityDashboardController_SetOffset(FDProductivityDashboardController* controller, double offset)
    {
        // mPage must follow the new offset, otherwise the totals, goal status and range text would
        // still describe the old period.
        controller->mOffset = offset;
        FD_ProductivityDashboardController_EstimateVisibleDateRangeFromScrollPos(controller);
    }

    /// <summary>
    /// Takes effect on the next SetOffset or redraw; PageForOffset and DrawBarChart read this
    /// width, and DrawBarChart falls back to 600 when it is not positive.
    /// </summary>
    public static void FD_ProductivityDashboardController_SetBarChartWidth(FDProductivityDashboardController* controller, double width) => controller->mChartWidth = width;

    /// <summary>
    /// The y axis scales to the visible period again: the chart is redrawn whole.
    /// </summary>
    public static void FD_ProductivityDashboardController_ResetYAxisToDefault(FDProductivityDashboardController* controller) =>
        FD_ProductivityDashboardController_RefreshBarChart(controller, false);

    public static void FD_ProductivityDashboardController_RefreshBarChart(FDProductivityDashboardController* controller, bool visibleOnly)
    {
        // Valid only when the pointer points at the mController field of an
        // FWProductivityDashboardController; because that is its first field, the same address
        // also reaches mDashboard.
        var fullController = (FWProductivityDashboardController*)controller;
        // With visibleOnly false, all twelve periods are redrawn, each scaled to the largest value
        // in the visible period; bars from earlier draws of a period are removed first, using its
        // page tag.
        FDProductivityDashboardController.DrawBarChart(controller, FWProductivityDashboardController.GetDashboard(fullController).scrollContentArea,
            FDProductivityStore.Default, visibleOnly, DateTime.Now);
    }

    /// <summary>
    /// Minute and Hour precision give the start's long date, Month gives a "MMM yyyy - MMM yyyy"
    /// range, and any other precision gives short start and end dates.
    /// </summary>
    public static string FD_ProductivityDashboardController_GetDateRangeStr(FDProductivityDashboardController* controller, FDSQLite.DateTime.Precision precision) =>
        FDProductivityDashboardController.GetDateRangeStr(controller, precision, DateTime.Now);

    /// <summary>
    /// Returns kGoalNone when no goal is stored for the shown metric; otherwise the result is
    /// judged on the visible period's last day, capped at today.
    /// </summary>
    public static FDGoalStatus FD_ProductivityDashboardController_GetGoalStatus(FDProductivityDashboardController* controller) =>
        FDProductivityDashboardController.GetGoalStatus(controller, FDProductivityStore.Default, DateTime.Now);

    /// <summary>
    /// Writes the visible period's values as a tab-separated table to a file the user picks.
    /// </summary>
    public static void FD_ProductivityDashboardController_ExportTable(FDProductivityDashboardController* controller)
    {
        // Offers "Writing Stats.txt" as the default name and filters to .txt files.
        var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "Table (*.txt)|*.txt", FileName = "Writing Stats.txt" };
        // ShowDialog returns a nullable bool, so both cancel and closing the dialog (false or
        // null) return without writing.
        if (dialog.ShowDialog() != true)
            return;
        // WriteAllLines replaces any existing file; the header line comes first, then one
        // tab-separated line per bucket, with values in invariant-culture format.
        File.WriteAllLines(dialog.FileName, FDProductivityDashboardController.GetTableLines(controller, FDProductivityStore.Default, DateTime.Now));
    }
}

/// <summary>
/// The native side's standard-library values; EventHandler.cs imports the namespace.
/// </summary>
namespace std
{
}
