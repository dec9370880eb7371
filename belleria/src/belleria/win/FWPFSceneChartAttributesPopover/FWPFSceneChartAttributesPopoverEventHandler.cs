/*
 * Wires the scene chart attributes popover's two trait attribute combo boxes and its minimum
 * character count text box to handlers. It keeps the view and a pointer to the native popover. The
 * typed count is committed through ApplyCharCount when the box loses focus or when Return is
 * pressed.
 */
using NorlaNix;
using static FDNativeRuntime;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace belleria.win.FWPFSceneChartAttributesPopover
{
    partial class FWPFSceneChartAttributesPopoverEventHandler
    {
        private SceneChartAttributesPopover mXaml;
        private unsafe wpf.FWPFSceneChartAttributesPopover* mOwner;
        
        public unsafe FWPFSceneChartAttributesPopoverEventHandler(SceneChartAttributesPopover dlgUI, wpf.FWPFSceneChartAttributesPopover* owner)
        {
            this.mXaml = dlgUI;
            this.mOwner = owner;
            this.RegisterEvents();
        }

        public void RegisterEvents()
        {
            // comboboxes
            mXaml.trait1Attributes.SelectionChanged += this.OnAttributeSelectionChanged;
            // Both attribute combo boxes share one handler.
            mXaml.trait2Attributes.SelectionChanged += this.OnAttributeSelectionChanged;

            // text box
            mXaml.SceneMinCharCount.GotFocus += this.OnCharCountGotFocus;
            mXaml.SceneMinCharCount.LostFocus += this.OnCharCountLostFocus;
            mXaml.SceneMinCharCount.KeyDown += this.OnCharCountKeyDown;
        }

        public void OnCharCountGotFocus(Object sender, RoutedEventArgs args)
        {
            // Selecting all the text on focus lets the next keystrokes replace the old count
            // instead of appending to it.
            mXaml.SceneMinCharCount.SelectAll();
        }

        public void OnCharCountLostFocus(Object sender, RoutedEventArgs args)
        {
            ApplyCharCount();
        }

        public void OnCharCountKeyDown(Object sender, KeyEventArgs args)
        {
            // Only Return commits the count; every other key passes through untouched. After
            // committing, the text is reselected so the next entry overwrites it. Handled stops
            // the key from travelling further along the routed event.
            if (args.Key == Key.Return) 
            {
                ApplyCharCount();
                mXaml.SceneMinCharCount.SelectAll();
                args.Handled = true;
            }
        }
    }
}
