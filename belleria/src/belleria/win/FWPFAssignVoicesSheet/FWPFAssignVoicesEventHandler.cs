/*
 * Connects the assign-voices window's tables, buttons, sliders, popover and view model to their
 * handlers as soon as it is constructed, holding the window and a raw controller pointer.
 * OpenDialog selects the first character row and then shows the window modally through
 * FWPFDisplayMgr. OK asks GetPremiumMapping about the controller and starts the voice poll results
 * only when that returns true, then closes. Cancel re-initialises the current mappings from the
 * controller before closing. The mDidAdd flag allows at most one edit, and only of the last actor
 * row.
 */
using System.Diagnostics.CodeAnalysis;

namespace belleria.win.FWPFAssignVoicesSheet {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.TextFormatting;

    using NorlaNix;

    using belleria.win.wpf;

    internal partial class FWPFAssignVoicesEventHandler : AssignVoicesEventHandler {
        AssignVoices mXaml;
        /// <summary>
        /// Raw pointer with no managed lifetime; the OK and Cancel handlers dereference it, so the
        /// controller must stay valid while the dialog can still raise events.
        /// </summary>
        unsafe FWPFAssignVoicesController* mController;
        /// <summary>
        /// Cleared in the constructor and again by OnActorTableEditing once an edit of the last
        /// actor row is let through.
        /// </summary>
        bool mDidAdd;

        // MARK: CTORS

        public unsafe FWPFAssignVoicesEventHandler(FWPFAssignVoicesController* controller, AssignVoices xaml) {
            mXaml = xaml;
            mController = controller;
            RegisterEvents();
            mDidAdd = false;
        }

        public virtual void OpenDialog() {
            // Handlers are already registered, so this raises OnCharacterTableSelectionChanged
            // whenever it changes the index, and the dialog opens with the first character
            // selected.
            mXaml.CharacterTable.SelectedIndex = 0;
            FWPFDisplayMgr.ShowDialog(mXaml);
        }

        public virtual void CloseDialog() {
            mXaml.Close();
        }

        void RegisterEvents() {
            mXaml.Narrator.SelectionChanged += OnNarratorTableSelectionChanged;
            mXaml.CharacterTable.SelectionChanged += OnCharacterTableSelectionChanged;
            mXaml.ActorsTable.SelectionChanged += OnActorsTableSelectionChanged;
            mXaml.PremiumTable.SelectionChanged += OnPremiumTableSelectionChanged;
            mXaml.newButton.Click += OnNewButtonClicked;
            mXaml.deleteButton.Click += OnDeleteButtonClicked;
            mXaml.StandardPreviewBtn.Click += OnStandardPreviewClicked;
            mXaml.PremiumPreviewBtn.Click += OnPremiumPreviewClicked;
            mXaml.OKBtn.Click += OnOKClicked;
            mXaml.CancelBtn.Click += OnCancelClicked;
            mXaml.ClearPremiumBtn.Click += OnClearPremiumClicked;
            mXaml.PremiumPreviewBtn.ToolTipOpening += OnPremiumPreviewToolTip;
            mXaml.PreviewBtnStack.ToolTipOpening += OnPremiumPreviewToolTip;
            mXaml.ViewModel.PropertyChanged += OnPropertyChanged;
            mXaml.ActorsTable.BeginningEdit += OnActorTableEditing;
            mXaml.ActorsTable.CellEditEnding += OnActorTableEndEditing;
            mXaml.PitchSlider.ValueChanged += OnPitchSliderChanged;
            mXaml.SpeedSlider.ValueChanged += OnSpeedSliderChanged;
            mXaml.BaseVoiceList.SelectionChanged += OnBaseVoiceChanged;
            mXaml.NarratorPopover.Closed += OnNarratorPopoverClosed;
        }

        void UpdatePremiumPreviewButton() {
            // An index of -1 means no premium row is selected, so Clear is enabled only while one
            // is.
            mXaml.ClearPremiumBtn.IsEnabled = mXaml.PremiumTable.SelectedIndex != -1;
        }


        void OnOKClicked(object sender, RoutedEventArgs args) {
            unsafe {
                var controller = mController;
                // Poll results start only when GetPremiumMapping returns true; the dialog closes
                // in either case.
                if (GetPremiumMapping(controller)) {
                    FWPFPollResultsController.StartVoicePollResults(controller->mPollResultsController);
                }

                CloseDialog();
            }
        }

        void OnCancelClicked(object sender, RoutedEventArgs args) {
            unsafe {
                // Rebuilding the mappings from the controller before closing throws away whatever
                // was changed in the dialog.
                InitCurrentMappings(mController);
                CloseDialog();
            }
        }

        void OnActorTableEditing(object sender, DataGridBeginningEditEventArgs args) {
            // Editing goes ahead only on the last row and only while mDidAdd is set, and resetting
            // the flag allows a single edit. With 5 rows, selected index 4 and mDidAdd true, the
            // edit proceeds; at index 2, or on a second try, it is cancelled.
            if (mXaml.ActorsTable.SelectedIndex == mXaml.ActorsTable.Items.Count - 1 && mDidAdd) {
                mDidAdd = false;
            }
            else {
                args.Cancel = true;
            }
        }
    }
}
