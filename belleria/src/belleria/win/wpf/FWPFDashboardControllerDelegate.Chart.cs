using static FDNativeRuntime;

namespace belleria.win.wpf
{
    partial class FWPFDashboardControllerDelegate
    {
        public unsafe void ResetYAxisToDefault()
        {
            // The field is read once. With no controller the call does nothing.
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_ResetYAxisToDefault((FDProductivityDashboardController*)(void*)controller);
            }
        }

        /// <summary>
        /// Redraws the bars of every period, or of the visible one only.
        /// </summary>
        public unsafe void RefreshBarChart(bool visibleOnly)
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_RefreshBarChart((FDProductivityDashboardController*)(void*)controller, visibleOnly);
            }
        }

        public unsafe string GetDateRangeStr(FDSQLite.DateTime.Precision precision)
        {
            FWProductivityDashboardController* controller = mController;
            // Gives an empty string while no controller is attached.
            return (controller == null) ? "" : FD_ProductivityDashboardController_GetDateRangeStr((FDProductivityDashboardController*)(void*)controller, precision);
        }

        public unsafe FDGoalStatus GetGoalStatus()
        {
            FWProductivityDashboardController* controller = mController;
            // Gives kGoalNone while no controller is attached.
            return (controller == null) ? FDGoalStatus.kGoalNone : FD_ProductivityDashboardController_GetGoalStatus((FDProductivityDashboardController*)(void*)controller);
        }
    }
}
