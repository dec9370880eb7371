/*
 * Forwards the inclusivity panel's events to its native owner. A change to the trait selection
 * asks the owner to redraw. A click on the attributes button works out where the popover should
 * open and hands that point to the owner.
 */
using System.Windows;
using System.Windows.Controls;
using static FDNativeRuntime;

namespace belleria.win.FWPFInclusivityPanel
{
    partial class FWPFInclusivityPanelEventHandler
    {
        public unsafe void OnInclusivityTraitSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // Nothing from the event is passed on; the native owner reads the current selection
            // itself.
            FD_FWPFInclusivityPanel_Redraw(mOwner);
        }

        // The popover opens below the button, at its place in native point space
        public unsafe void OnClickedShowSceneChartAttributesPopover(object sender, RoutedEventArgs args)
        {
            Button button = mXaml.ShowSceneChartAttributesPopover;
            // The point (0, ActualHeight) is the button's bottom-left corner, and PointToScreen
            // gives it in device pixels.
            Point screen = button.PointToScreen(new Point(0, button.ActualHeight));
            var source = PresentationSource.FromVisual(button);
            // With no presentation source, which happens when the button is not in a shown window,
            // the device-pixel point is used as it is.
            if (source != null)
            {
                // TransformFromDevice turns device pixels into device-independent units, so the
                // point is right on scaled displays.
                screen = source.CompositionTarget.TransformFromDevice.Transform(screen);
            }
            FDPoint where;
            WindowsPointToFDPoint(&where, screen);
            FD_FWPFInclusivityPanel_ShowSceneChartAttributesPopover(mOwner, &where);
        }
    }
}
