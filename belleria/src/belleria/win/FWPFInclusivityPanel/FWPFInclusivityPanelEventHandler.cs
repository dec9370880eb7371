/*
 * Connects the inclusivity panel's two trait combo boxes and its scene chart attributes button to
 * handler methods in other parts of this partial class. It keeps the WPF view and a raw pointer to
 * the native panel that owns it. The constructor subscribes at once, and DeregisterEvents removes
 * exactly the three subscriptions that RegisterEvents adds.
 */
using NorlaNix;
using System.Windows;
using System.Windows.Controls;
using static FDNativeRuntime;

namespace belleria.win.FWPFInclusivityPanel
{
    partial class FWPFInclusivityPanelEventHandler
    {
        private InclusivityView mXaml;
        private unsafe wpf.FWPFInclusivityPanel* mOwner;
        
        public unsafe FWPFInclusivityPanelEventHandler(InclusivityView dlgUI, wpf.FWPFInclusivityPanel* owner)
        {
            this.mXaml = dlgUI;
            this.mOwner = owner;
            // Subscribing here means a second RegisterEvents call without DeregisterEvents would
            // attach every handler twice, because C# events accept duplicate subscriptions.
            this.RegisterEvents();
        }

        public void RegisterEvents()
        {
            // Both trait combo boxes share one handler, so it can only tell them apart through its
            // sender argument.
            mXaml.Inclusivity_Trait1_ComboBox.SelectionChanged += this.OnInclusivityTraitSelectionChanged;
            mXaml.Inclusivity_Trait2_ComboBox.SelectionChanged += this.OnInclusivityTraitSelectionChanged;
            mXaml.ShowSceneChartAttributesPopover.Click += this.OnClickedShowSceneChartAttributesPopover;
        }

        public void DeregisterEvents()
        {
            mXaml.Inclusivity_Trait1_ComboBox.SelectionChanged -= this.OnInclusivityTraitSelectionChanged;
            mXaml.Inclusivity_Trait2_ComboBox.SelectionChanged -= this.OnInclusivityTraitSelectionChanged;
            mXaml.ShowSceneChartAttributesPopover.Click -= this.OnClickedShowSceneChartAttributesPopover;
        }

        /// <summary>
        /// Writes into the caller-supplied point and returns that same pointer, so the call can be
        /// used inline. Each WPF coordinate goes through FD_ConvertToMacPointSpace and is truncated
        /// to int.
        /// </summary>
        private unsafe FDPoint* WindowsPointToFDPoint(FDPoint* a, Point p)
        {
            a->x = (int)FD_ConvertToMacPointSpace(p.X, false);
            a->y = (int)FD_ConvertToMacPointSpace(p.Y, false);
            return a;
        }
    }
}
