/*
 * Both the attribute selection change and the character-count change ask the native popover owner
 * to apply its attributes; neither passes any value.
 */
using System;
using System.Windows.Controls;
using static FDNativeRuntime;

namespace belleria.win.FWPFSceneChartAttributesPopover
{
    partial class FWPFSceneChartAttributesPopoverEventHandler
    {
        public unsafe void OnAttributeSelectionChanged(Object sender, SelectionChangedEventArgs args)
        {
            FD_FWPFSceneChartAttributesPopover_ApplyAttributes(mOwner);
        }

        /// <summary>
        /// This calls the same native function as the selection handler above.
        /// </summary>
        private unsafe void ApplyCharCount()
        {
            FD_FWPFSceneChartAttributesPopover_ApplyAttributes(mOwner);
        }
    }
}
