/*
 * Forwards the tags view's events to the native tags controller, always through its preview
 * pointer. Only the mode toggle's state, the sender of a table selection and the double-clicked
 * tag's list are passed on. The native side reads everything else itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static FDNativeRuntime;

namespace belleria.win.FWPFNavTagsViewController
{
    partial class TagsViewEventHandler
    {
        public unsafe void InitScriptTagsCombo()
        {
            FD_TagsViewController_InitScriptTagsCombo_Cpp(mTagsViewController->MPreview);
        }

        public unsafe void OnClickedTagsModeBttn(Object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; comparing with true turns an unchecked or indeterminate
            // toggle into false.
            FD_TagsViewController_OnClickedTagsModeBttn_Cpp(mTagsViewController->MPreview, mTagsView.tagsModeBttn.IsChecked == true);
        }

        public unsafe void OnScriptTagsComboSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            FD_TagsViewController_OnScriptTagsComboSelectionChanged_Cpp(mTagsViewController->MPreview);
        }

        // The three tables share this handler: the sender tells which one changed
        public unsafe void OnTableSelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // The sender object itself is passed on, and the native side tells the tables apart by
            // it.
            FD_TagsViewController_OnTableSelectionChanged_Cpp(mTagsViewController->MPreview, sender);
        }

        public unsafe void OnClickedAddCategoryBttn(Object sender, RoutedEventArgs e)
        {
            FD_TagsViewController_OnClickedAddCategoryBttn_Cpp(mTagsViewController->MPreview);
        }

        public unsafe void OnClickedDeleteCategoryBttn(Object sender, RoutedEventArgs e)
        {
            FD_TagsViewController_OnClickedDeleteCategoryBttn_Cpp(mTagsViewController->MPreview);
        }

        public unsafe void OnClickedAddSceneTagBttn(Object sender, RoutedEventArgs e)
        {
            FD_TagsViewController_OnClickedAddSceneTagBttn_Cpp(mTagsViewController->MPreview);
        }

        public unsafe void OnCategoryDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FD_TagsViewController_OnCategoryDoubleClick_Cpp(mTagsViewController->MPreview);
        }

        /// <summary>
        /// ItemsControlFromItemContainer finds the list that owns the double-clicked row container,
        /// and that list is what the native side receives.
        /// </summary>
        public unsafe void OnTagDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender is the tag's row; its list is the scene tags or the script tags.
            FD_TagsViewController_OnTagDoubleClick_Cpp(mTagsViewController->MPreview, ItemsControl.ItemsControlFromItemContainer((DependencyObject)sender));
        }
    }
}
