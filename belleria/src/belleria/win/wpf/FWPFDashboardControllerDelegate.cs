/*
 * Wraps a pointer to the native productivity dashboard controller. Each method forwards to an
 * FD_ProductivityDashboardController function, casting the pointer to
 * FDProductivityDashboardController on the way. Every method checks for a null pointer first. A
 * wrapper built with null therefore turns the void methods into no-ops and makes the float getters
 * return 0.
 */
using System;
using System.Runtime.CompilerServices;
using static FDNativeRuntime;

namespace belleria.win.wpf
{
    partial class FWPFDashboardControllerDelegate : IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never changed in this class.
        /// </summary>
        unsafe FWProductivityDashboardController* mController;

        public unsafe FWPFDashboardControllerDelegate(FWProductivityDashboardController* controller)
        {
            this.mController = controller;
        }

        public unsafe void ViewDidDisappear()
        {
            // The field is copied to a local, so the null check and the call use the same value.
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_ViewDidDisappear((FDProductivityDashboardController*)(void*)controller);
            }
        }

        public unsafe void EstimateVisibleDateRangeFromScrollPos()
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_EstimateVisibleDateRangeFromScrollPos((FDProductivityDashboardController*)(void*)controller);
            }
        }

        /// <summary>
        /// Returns 0 when the pointer is null and otherwise the native value. A caller cannot tell
        /// a null wrapper from a genuine zero.
        /// </summary>
        public unsafe float GetAverageOrTotal()
        {
            FWProductivityDashboardController* controller = mController;
            float result;
            if (controller != null)
            {
                result = FD_ProductivityDashboardController_GetAverageOrTotal((FDProductivityDashboardController*)(void*)controller);
            }
            else
            {
                result = 0f;
            }
            return result;
        }

        public unsafe float GetTotal()
        {
            FWProductivityDashboardController* controller = mController;
            // Same null-to-zero rule as GetAverageOrTotal, written as a conditional expression.
            return (controller == null) ? 0f : FD_ProductivityDashboardController_GetTotal((FDProductivityDashboardController*)(void*)controller);
        }

        public unsafe void SetXAxisType(FDChartXAxisType type)
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_SetXAxisType((FDProductivityDashboardController*)(void*)controller, type);
            }
        }

        public unsafe void SetYAxisType(FDChartYAxisType type)
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_SetYAxisType((FDProductivityDashboardController*)(void*)controller, type);
            }
        }

        /// <summary>
        /// ProductivityEventHandler passes the scroll viewer's horizontal offset here, or 0 when
        /// the time span changes.
        /// </summary>
        public unsafe void SetOffset(double offset)
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_SetOffset((FDProductivityDashboardController*)(void*)controller, offset);
            }
        }

        /// <summary>
        /// Forwards to the native bar chart width setter; it is called once the dashboard's scroll
        /// viewer width is known.
        /// </summary>
        public unsafe void SetChartWidth(double width)
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_SetBarChartWidth((FDProductivityDashboardController*)(void*)controller, width);
            }
        }

        public unsafe void ExportTable()
        {
            FWProductivityDashboardController* controller = mController;
            if (controller != null)
            {
                FD_ProductivityDashboardController_ExportTable((FDProductivityDashboardController*)(void*)controller);
            }
        }

        /// <summary>
        /// Has an empty body, so disposing leaves the controller pointer as it is. Subclasses can
        /// override it to add cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Follows the standard dispose pattern, so a finalizer added later would not run after
            // Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
