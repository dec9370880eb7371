/*
 * Routes the navigator tags view's buttons, its script tags combo box and its three tables to
 * handlers. Those handlers forward to the native tags controller through its MPreview pointer. The
 * constructor fills the script tags combo and only then subscribes, while Init refills the combo
 * without touching subscriptions. Several controls share one handler. The handlers that must know
 * which control fired compare the sender with the view's button fields and turn the result into a
 * bool for the native call.
 */
using NorlaNix;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using static FDNativeRuntime;

namespace belleria.win.FWPFNavTagsViewController
{
    partial class TagsViewEventHandler : INavTagsEventHandler
    {
        private NavigatorTagsView mTagsView;
        private unsafe wpf.FWPFNavTagsViewController* mTagsViewController;
        public unsafe TagsViewEventHandler(NavigatorTagsView dlgUI, wpf.FWPFNavTagsViewController* owner)
        {
            this.mTagsView = dlgUI;
            this.mTagsViewController = owner;
            // Filling the combo before RegisterEvents means any SelectionChanged raised while it
            // is populated reaches no handler of this class.
            InitScriptTagsCombo();
            RegisterEvents();
        }

        public void Init()
        {
            // Refills the combo only; it does not subscribe again, so calling it repeatedly does
            // not duplicate handlers.
            InitScriptTagsCombo();
        }
        public void RegisterEvents()
        {
            mTagsView.tagsModeBttn.Click += this.OnClickedTagsModeBttn;
            mTagsView.importCategoriesBttn.Click += this.OnClickedImportCategoriesBttn;

            mTagsView.ScriptTagsComboBox.SelectionChanged += this.OnScriptTagsComboSelectionChanged;
            // All three tables share one selection handler.
            mTagsView.categoriesTable.SelectionChanged += this.OnTableSelectionChanged;
            mTagsView.sceneTagsTable.SelectionChanged += this.OnTableSelectionChanged;
            mTagsView.scriptTagsTable.SelectionChanged += this.OnTableSelectionChanged;

            mTagsView.addCategoryBttn.Click += this.OnClickedAddCategoryBttn;
            mTagsView.deleteCategoryBttn.Click += this.OnClickedDeleteCategoryBttn;
            // Up and down share one handler, which works out the direction from the sender.
            mTagsView.reorderCategoryUpBttn.Click += this.OnClickedReorderCategoryBttn;
            mTagsView.reorderCategoryDownBttn.Click += this.OnClickedReorderCategoryBttn;

            mTagsView.addSceneTagBttn.Click += this.OnClickedAddSceneTagBttn;
            // The scene and script delete buttons share one handler, which tells them apart by the
            // sender.
            mTagsView.deleteSceneTagBttn.Click += this.OnClickedDeleteTagBttn;
            mTagsView.deleteScriptTagBttn.Click += this.OnClickedDeleteTagBttn;
        }

        /// <summary>
        /// Must stay the exact mirror of RegisterEvents. A control added there but not removed here
        /// keeps this handler subscribed.
        /// </summary>
        public void DeregisterEvents()
        {
            mTagsView.tagsModeBttn.Click -= this.OnClickedTagsModeBttn;
            mTagsView.importCategoriesBttn.Click -= this.OnClickedImportCategoriesBttn;

            mTagsView.ScriptTagsComboBox.SelectionChanged -= this.OnScriptTagsComboSelectionChanged;
            mTagsView.categoriesTable.SelectionChanged -= this.OnTableSelectionChanged;
            mTagsView.sceneTagsTable.SelectionChanged -= this.OnTableSelectionChanged;
            mTagsView.scriptTagsTable.SelectionChanged -= this.OnTableSelectionChanged;

            mTagsView.addCategoryBttn.Click -= this.OnClickedAddCategoryBttn;
            mTagsView.deleteCategoryBttn.Click -= this.OnClickedDeleteCategoryBttn;
            mTagsView.reorderCategoryUpBttn.Click -= this.OnClickedReorderCategoryBttn;
            mTagsView.reorderCategoryDownBttn.Click -= this.OnClickedReorderCategoryBttn;

            mTagsView.addSceneTagBttn.Click -= this.OnClickedAddSceneTagBttn;
            mTagsView.deleteSceneTagBttn.Click -= this.OnClickedDeleteTagBttn;
            mTagsView.deleteScriptTagBttn.Click -= this.OnClickedDeleteTagBttn;

        }

        /// <summary>
        /// callback function for reordering categories.
        /// Expects a button in the sender argument.
        /// </summary>
        /// <param name="sender">The reorder category up or down button object</param>
        public unsafe void OnClickedReorderCategoryBttn(Object sender, RoutedEventArgs e)
        {
            // The as cast yields null for any sender that is not a Button, and then nothing is
            // sent to native code.
            Button b = sender as Button;

            if (b != null)
            {
                IntPtr objPtr = mTagsViewController->MPreview;
                // Only the up button gives true. Any other button, including the down button,
                // gives false. For example, a down click gives moveUp 0, so the native call
                // receives false.
                byte moveUp = (byte)((b == mTagsView.reorderCategoryUpBttn) ? 1 : 0);
                FD_TagsViewController_OnClickedReorderCategoryBttn_Cpp(objPtr, moveUp != 0);
            }

        }

        public unsafe void OnClickedImportCategoriesBttn(Object sender, RoutedEventArgs e)
        {
            // There is no sender check here, so every click is forwarded.
            IntPtr objPtr = mTagsViewController->MPreview;
            FD_TagsViewController_OnClickedImportCategoriesBttn_Cpp(objPtr);
        }

        public unsafe void OnClickedDeleteTagBttn(Object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;

            if (b != null)
            {
                IntPtr objPtr = mTagsViewController->MPreview;
                // True only for the scene tag delete button. The script tag delete button sends
                // false.
                byte isSceneTag = (byte)((b == mTagsView.deleteSceneTagBttn) ? 1 : 0);
                FD_TagsViewController_OnClickedDeleteTagBttn_Cpp(objPtr, isSceneTag != 0);
            }
        }
    }
}
