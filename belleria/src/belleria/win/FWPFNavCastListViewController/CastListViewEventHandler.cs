/*
 * Relays clicks and selection changes from the navigator's non-speaking cast list view to the
 * native cast list controller through a raw pointer to that controller. The constructor subscribes
 * immediately, and DeregisterEvents removes the same three handlers.
 */
using NorlaNix;
using System;
using System.Windows;
using System.Windows.Controls;
using static FDNativeRuntime;

namespace belleria.win.FWPFNavCastListViewController
{
    partial class CastListViewEventHandler : INavCastListEventHandler
    {
        private NavigatorCastListView mCastListView;
        private unsafe wpf.FWPFNavCastListViewController* mCastListViewController;
        public unsafe CastListViewEventHandler(NavigatorCastListView dlgUI, wpf.FWPFNavCastListViewController* owner)
        {
            this.mCastListView = dlgUI;
            this.mCastListViewController = owner;
            RegisterEvents();
        }

        /// <summary>
        /// Init has an empty body here, so calling it changes nothing.
        /// </summary>
        public void Init() { }
        public void RegisterEvents()
        {
            mCastListView.addNonSpeakingBttn.Click += this.OnClickAddButton;
            mCastListView.deleteNonSpeakingBttn.Click += this.OnClickRemoveButton;
            mCastListView.nonSpeakingTable.SelectionChanged += this.OnNonSpeakingSelectionChange;
        }
        public void DeregisterEvents()
        {
            mCastListView.addNonSpeakingBttn.Click -= this.OnClickAddButton;
            mCastListView.deleteNonSpeakingBttn.Click -= this.OnClickRemoveButton;
            mCastListView.nonSpeakingTable.SelectionChanged -= this.OnNonSpeakingSelectionChange;
        }

        public unsafe void OnClickAddButton(Object sender, RoutedEventArgs args)
        {
            // Passes the controller's MPreview field rather than the controller pointer itself,
            // unlike the selection handler below.
            FD_FWPFNavCastListViewController_OnClickAddButton(mCastListViewController->MPreview);
        }

        public unsafe void OnNonSpeakingSelectionChange(Object sender, SelectionChangedEventArgs args)
        {
            // When no row is selected, SelectedIndex is -1 and both native setters receive false.
            // Any selected row, at index 0 or above, sends true to both. For example, clicking the
            // first row gives index 0, so both setters receive true.
            if (mCastListView.nonSpeakingTable.SelectedIndex < 0)
            {
                FD_FWPFNavCastListViewController_setButtonDisabled(mCastListViewController, false);
                FD_FWPFNavCastListViewController_setTextFieldDisabled(mCastListViewController, false);
            }
            else
            {
                FD_FWPFNavCastListViewController_setButtonDisabled(mCastListViewController, true);
                FD_FWPFNavCastListViewController_setTextFieldDisabled(mCastListViewController, true);
            }
        }
    }
}
