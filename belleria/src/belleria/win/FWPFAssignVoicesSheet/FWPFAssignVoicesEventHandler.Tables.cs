/*
 * Keeps the assign-voices sheet's tables and a working copy of voice preferences, fetched through
 * the controller, in step. Refresh rebuilds the view model's lists from that copy and restores the
 * selections. The selection and button handlers write the user's choices into the copy, then call
 * Refresh to show them. mSelecting tells the actor handler that a selection change came from code,
 * so restoring or following a selection assigns no actor. Slider edits only set HasChanges, which
 * OnPropertyChanged turns into the OK button's enabled state.
 */
namespace belleria.win.FWPFAssignVoicesSheet {
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    using NorlaNix;

    using belleria.win.wpf;

    internal partial class FWPFAssignVoicesEventHandler {

        /// <summary>
        /// Set while the code itself moves the selections, so that selecting an actor then
        /// assigns nothing.
        /// </summary>
        bool mSelecting;

        /// <summary>
        /// Read through the controller on each access; every handler edits this object and Refresh
        /// reads it back.
        /// </summary>
        unsafe FDVoicePrefs Prefs => FWPFAssignVoicesController.GetPrefs(mController);

        unsafe FDScript Script => FWPFAssignVoicesController.GetScript(mController);

        static unsafe bool GetPremiumMapping(FWPFAssignVoicesController* controller) => FWPFAssignVoicesController.GetPremiumMapping(controller);

        static unsafe void InitCurrentMappings(FWPFAssignVoicesController* controller) => FWPFAssignVoicesController.InitCurrentMappings(controller);

        /// <summary>
        /// Null when no character row is selected.
        /// </summary>
        string SelectedCharacter => (mXaml.CharacterTable.SelectedItem as CharacterVoiceRow)?.Character;

        FDVoiceActor SelectedActor => mXaml.ActorsTable.SelectedItem as FDVoiceActor;

        /// <summary>
        /// Shows the working copy: characters with their voices, actors, narrator, the system's
        /// voices and the premium voices on offer. Selections are kept.
        /// </summary>
        internal unsafe void Refresh() {
            // The indexes are taken before the lists are cleared, because clearing the bound
            // collections drops their selections.
            AssignVoicesViewModel model = mXaml.ViewModel;
            int character = mXaml.CharacterTable.SelectedIndex;
            int actor = mXaml.ActorsTable.SelectedIndex;
            model.Characters.Clear();
            foreach (var pair in Prefs.CharacterActors) {
                // A character with a premium voice shows that voice instead of its actor's name.
                string voice = Prefs.PremiumVoices.TryGetValue(pair.Key, out string premium) ? premium : pair.Value;
                model.Characters.Add(new CharacterVoiceRow { Character = pair.Key, Voice = voice });
            }
            model.Actors.Clear();
            foreach (FDVoiceActor each in Prefs.Actors) {
                model.Actors.Add(each);
            }
            // Filled only on the first Refresh, while Voices is still empty; later calls leave
            // both voice lists as they are.
            if (model.Voices.Count == 0) {
                foreach (string voice in FWPFMediaManager.GetVoiceNames()) {
                    model.Voices.Add(voice);
                }
                foreach (string voice in FWPFAssignVoicesController.GetPremiumVoices(mController)) {
                    model.PremiumVoices.Add(voice);
                }
            }
            model.NarratorLabel = "Narrator: " + Prefs.NarratorActor;
            model.HasChanges = FWPFAssignVoicesController.HasChanges(mController);
            // Without this, restoring the actor selection would run OnActorsTableSelectionChanged
            // as if the user picked an actor.
            mSelecting = true;
            // Min keeps the index inside a shrunken list: index 4 with three rows gives 2. With no
            // selection (-1) or no rows the result is -1.
            mXaml.CharacterTable.SelectedIndex = System.Math.Min(character, model.Characters.Count - 1);
            // With a character selected, OnCharacterTableSelectionChanged already selects its
            // actor, so the saved actor index is used only with no character.
            if (mXaml.CharacterTable.SelectedIndex < 0) {
                mXaml.ActorsTable.SelectedIndex = System.Math.Min(actor, model.Actors.Count - 1);
            }
            mSelecting = false;
            // Delete is enabled only while two or more actors exist.
            mXaml.deleteButton.IsEnabled = Prefs.Actors.Count > 1;
            UpdatePremiumPreviewButton();
        }

        void OnNarratorTableSelectionChanged(object sender, SelectionChangedEventArgs args) {
            if (mXaml.Narrator.SelectedItem is FDVoiceActor actor) {
                Prefs.NarratorActor = actor.Name;
            }
        }

        void OnNarratorPopoverClosed(object sender, System.EventArgs args) {
            Refresh();
        }

        /// <summary>
        /// Selecting a character selects its actor.
        /// </summary>
        void OnCharacterTableSelectionChanged(object sender, SelectionChangedEventArgs args) {
            string character = SelectedCharacter;
            if (character != null && Prefs.CharacterActors.TryGetValue(character, out string actor)) {
                // The old flag is restored rather than cleared, because this can run inside
                // Refresh while mSelecting is already true.
                bool selecting = mSelecting;
                mSelecting = true;
                mXaml.ActorsTable.SelectedItem = Prefs.FindActor(actor);
                mSelecting = selecting;
            }
            // The premium table follows the character; null clears it when the character has none.
            mXaml.PremiumTable.SelectedItem = character != null && Prefs.PremiumVoices.TryGetValue(character, out string premium) ? premium : null;
            UpdatePremiumPreviewButton();
        }

        /// <summary>
        /// Selecting an actor gives it to the selected character and shows its voice settings.
        /// </summary>
        void OnActorsTableSelectionChanged(object sender, SelectionChangedEventArgs args) {
            FDVoiceActor actor = SelectedActor;
            if (actor == null) {
                return;
            }
            mXaml.BaseVoiceList.SelectedItem = actor.BaseVoice;
            mXaml.PitchSlider.Value = actor.Pitch;
            mXaml.SpeedSlider.Value = actor.Speed;
            string character = SelectedCharacter;
            // Assigns only on a user's selection, with a character selected, and only when the
            // actor differs, so reselecting the same actor causes no Refresh.
            if (!mSelecting && character != null && Prefs.CharacterActors[character] != actor.Name) {
                Prefs.CharacterActors[character] = actor.Name;
                Refresh();
            }
        }

        void OnPremiumTableSelectionChanged(object sender, SelectionChangedEventArgs args) {
            string character = SelectedCharacter;
            // The premium voice is stored per character, and Refresh then shows it in place of the
            // actor.
            if (character != null && mXaml.PremiumTable.SelectedItem is string voice) {
                Prefs.PremiumVoices[character] = voice;
                Refresh();
            }
            UpdatePremiumPreviewButton();
        }

        void OnClearPremiumClicked(object sender, RoutedEventArgs args) {
            string character = SelectedCharacter;
            if (character != null) {
                Prefs.PremiumVoices.Remove(character);
                // Clears the table before Refresh, since the character no longer has a premium
                // voice to select.
                mXaml.PremiumTable.SelectedIndex = -1;
                Refresh();
            }
        }

        void OnBaseVoiceChanged(object sender, SelectionChangedEventArgs args) {
            if (SelectedActor != null && mXaml.BaseVoiceList.SelectedItem is string voice && voice != SelectedActor.BaseVoice) {
                SelectedActor.BaseVoice = voice;
                Refresh();
            }
        }

        void OnPitchSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> args) {
            // Compares the clamped value, so setting the slider to a value whose clamp equals the
            // stored one, as selecting an actor does, marks nothing.
            if (SelectedActor != null && SelectedActor.Pitch != FDVoicePrefs.ClampPitch(args.NewValue)) {
                SelectedActor.Pitch = FDVoicePrefs.ClampPitch(args.NewValue);
                // No Refresh here; only the flag changes, and OnPropertyChanged enables OK.
                mXaml.ViewModel.HasChanges = true;
            }
        }

        void OnSpeedSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> args) {
            if (SelectedActor != null && SelectedActor.Speed != FDVoicePrefs.ClampSpeed(args.NewValue)) {
                SelectedActor.Speed = FDVoicePrefs.ClampSpeed(args.NewValue);
                mXaml.ViewModel.HasChanges = true;
            }
        }

        /// <summary>
        /// A new actor is selected and its name opened for editing once.
        /// </summary>
        void OnNewButtonClicked(object sender, RoutedEventArgs args) {
            // Refresh runs first so the new actor is in the Actors list before it is selected.
            // mSelecting keeps that selection from giving the new actor to the selected character.
            FDVoiceActor actor = Prefs.AddActor();
            Refresh();
            mDidAdd = true;
            mSelecting = true;
            mXaml.ActorsTable.SelectedItem = actor;
            mSelecting = false;
            // Column 0 becomes the current cell, so BeginEdit opens that cell of the new row.
            mXaml.ActorsTable.CurrentCell = new DataGridCellInfo(actor, mXaml.ActorsTable.Columns[0]);
            mXaml.ActorsTable.BeginEdit();
        }

        void OnDeleteButtonClicked(object sender, RoutedEventArgs args) {
            if (SelectedActor != null && Prefs.DeleteActor(SelectedActor.Name)) {
                Refresh();
            }
        }

        /// <summary>
        /// The edited name is the actor's new name unless another actor has it or it is empty.
        /// </summary>
        void OnActorTableEndEditing(object sender, DataGridCellEditEndingEventArgs args) {
            // Only committed text edits of an actor row are handled.
            if (args.EditAction == DataGridEditAction.Commit && args.EditingElement is TextBox box && args.Row.Item is FDVoiceActor actor) {
                string name = box.Text;
                string oldName = actor.Name;
                // The grid's own commit is cancelled. The rename is queued on the dispatcher so it
                // runs after this event returns, then leaves edit mode and rebuilds the rows from
                // the preferences.
                args.Cancel = true;
                mXaml.Dispatcher.BeginInvoke(new System.Action(() => {
                    mXaml.ActorsTable.CancelEdit();
                    Prefs.RenameActor(oldName, name);
                    Refresh();
                }));
            }
        }

        /// <summary>
        /// Speaks the selected character's first line (or the narrator's, with no character
        /// selected) in its actor's voice; a second click stops it.
        /// </summary>
        void OnStandardPreviewClicked(object sender, RoutedEventArgs args) {
            // A click while speech is playing only stops it.
            if (FWPFMediaManager.IsSpeaking()) {
                FWPFMediaManager.Stop();
                return;
            }
            string character = SelectedCharacter;
            // The selected character's actor, or the narrator's actor when no character is
            // selected.
            FDVoiceActor actor = Prefs.FindActor(character != null ? Prefs.CharacterActors[character] : Prefs.NarratorActor);
            // Falls back to the character's name when the script gives no dialogue, and to the
            // fixed narrator sentence when no character is selected.
            string line = (character != null ? Script.GetDialogue(character) : null) ?? (character ?? "The narrator reads the action.");
            FWPFMediaManager.Speak(line, actor.BaseVoice, actor.Pitch, actor.Speed);
        }

        /// <summary>
        /// Plays the selected premium voice reading the selected character's first line.
        /// </summary>
        void OnPremiumPreviewClicked(object sender, RoutedEventArgs args) {
            string character = SelectedCharacter;
            // Does nothing unless both a character and a premium voice are selected.
            if (character != null && mXaml.PremiumTable.SelectedItem is string voice) {
                FDPremiumVoiceService.Preview(voice, Script.GetDialogue(character) ?? character);
            }
        }

        /// <summary>
        /// The text is chosen each time the tooltip opens, from whether any premium voices were
        /// listed.
        /// </summary>
        void OnPremiumPreviewToolTip(object sender, ToolTipEventArgs args) {
            ((FrameworkElement)sender).ToolTip = mXaml.ViewModel.PremiumVoices.Count == 0
                ? "Premium voices come with a subscription."
                : "Preview the selected premium voice.";
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs args) {
            // Other property changes leave the OK button alone.
            if (args.PropertyName == nameof(AssignVoicesViewModel.HasChanges)) {
                mXaml.OKBtn.IsEnabled = mXaml.ViewModel.HasChanges;
            }
        }
    }
}
