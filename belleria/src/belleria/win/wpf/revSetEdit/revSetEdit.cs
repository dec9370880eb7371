/*
 * Holds ColorOption, a label-and-color pair whose ToString returns the label, and the handler for
 * the revision-set edit dialog. Each formatting control reads the set's current flag word through
 * GetRevisionSetTextFormatting, changes only its own bits and writes the word back with
 * SetRevisionSetTextFormatting, so changes reach the revision object while the dialog is open. The
 * underline checkbox does not write flags itself: it moves the underline-style combo, whose
 * SelectionChanged handler does the writing. OK and Cancel only set DialogResult, and
 * RegisterEvents must be called after construction.
 */
namespace belleria.win.wpf.revSetEdit {
    using System;
    using System.Windows.Controls;
    using System.Windows;
    using NorlaNix;
    using static System.Runtime.CompilerServices.RuntimeHelpers;
    using static belleria.win.wpf.FWPFMarkupCacheMgr;
    using static RevisionSetEdit;
    using belleria.win.wpf;
    using static FWPFWindowsAdapter;
    using System.Diagnostics.CodeAnalysis;
    using static System.Net.Mime.MediaTypeNames;

    public class ColorOption {

        string sName;

        /// <summary>
        /// Stored as ValueType, so any struct color is boxed and readers have to cast it back to
        /// its real type.
        /// </summary>
        ValueType sColor;

        /// <summary>
        /// Returning the label lets a combo with no item template display the option by its name; a
        /// null label displays nothing.
        /// </summary>
        public override string ToString()
        {
            return this.sName;
        }

        public string mLabel
        {
            get
            {
                return this.sName;
            }
            set
            {
                this.sName = value;
            }
        }

        public ValueType mColor {
            get {
                return this.sColor;
            }
            set {
                this.sColor = value;
            }
        }
    }


    public unsafe partial class RevisionSetEventHandler {

        /// <summary>
        /// Raw pointers that are only passed on to the revision helpers; the handler neither owns
        /// nor frees them.
        /// </summary>
        RevisionSetEdit* mDialog;
        FDRevisionObject* mRevisionObject;
        RevisionSetEditUI mUI;

        public RevisionSetEventHandler(RevisionSetEdit* dialog, FDRevisionObject* revisionObject, RevisionSetEditUI dlgUI) {
            mDialog = dialog;
            mRevisionObject = revisionObject;
            mUI = dlgUI;
        }

        /// <summary>
        /// Not called by the constructor; until it runs, no control changes reach the revision
        /// object.
        /// </summary>
        public void RegisterEvents() {
            mUI.txtLabel.TextChanged += OnLabelChanged;
            mUI.cmbPageColor.SelectionChanged += OnPageColorSelectionChanged;
            mUI.cmbShowOn.SelectionChanged += OnShowOnSelectionChanged;
            mUI.chkBold.Checked += OnBoldChecked;
            mUI.chkBold.Unchecked += OnBoldChecked;
            mUI.chkUnderline.Checked += OnUnderlineChecked;
            mUI.chkUnderline.Unchecked += OnUnderlineChecked;
            mUI.chkStrikeThrough.Checked += OnStrikeThroughChecked;
            mUI.chkStrikeThrough.Unchecked += OnStrikeThroughChecked;
            mUI.cmbTextColor.SelectedColorChanged += OnSelectedTextColorChanged;
            mUI.cmbUnderlineStyle.SelectionChanged += OnUnderlineSelectionChanged;
            mUI.txtMark.TextChanged += OnMarkChanged;
            mUI.btnOK.Click += OnClickedOK;
            mUI.btnCancel.Click += OnClickedCancel;
        }

        public void OnShowOnSelectionChanged(object sender, SelectionChangedEventArgs args) {
            // Casting SelectedIndex to RevisionsShown relies on the combo items being in the
            // enum's order. Only kRevisionsShownOnPage turns showing on pages on; any other index,
            // -1 included, turns it off.
            var mgr = (FDRevisionMgr.RevisionsShown)((System.Windows.Controls.Primitives.Selector)sender).SelectedIndex;
            SetRevisionSetShowOnPages(mRevisionObject, mgr == FDRevisionMgr.RevisionsShown.kRevisionsShownOnPage);
        }

        public void OnBoldChecked(object sender, RoutedEventArgs args) {
            // Read-modify-write keeps the other bits: if the word holds strike-through and Bold is
            // checked, it ends with both, and unchecking Bold removes only the bold bit.
            var textFormatting = (FDRevisionTextFormatting)GetRevisionSetTextFormatting(mRevisionObject);
            // Attached only to Checked and Unchecked, where IsChecked is true or false.
            var isChecked = ((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked.Value;
            if (isChecked) {
                textFormatting |= FDRevisionTextFormatting.kRevisionSetTextFormatBold;
            }
            else {
                textFormatting &= ~FDRevisionTextFormatting.kRevisionSetTextFormatBold;
            }
            SetRevisionSetTextFormatting(mRevisionObject, (int)textFormatting);
        }

        public void OnUnderlineChecked(object sender, RoutedEventArgs args) {
            var isChecked = ((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked.Value;
            int textFormatting;
            if (isChecked) {
                // The stored bits pick the style to restore, tested in the order single, dash,
                // double, with single as the default when none is set. If only the dash bit is
                // stored, the combo moves to dash, its SelectionChanged runs
                // OnUnderlineSelectionChanged, and that writes the dash bit back. If the index is
                // already the same, no event fires and nothing is written.
                textFormatting = GetRevisionSetTextFormatting(mRevisionObject);
                if ((textFormatting & (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineSingle) != 0) {
                    mUI.cmbUnderlineStyle.SelectedIndex = (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleSingle;
                }
                else if ((textFormatting & (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash) != 0) {
                    mUI.cmbUnderlineStyle.SelectedIndex = (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDash;
                }
                else if ((textFormatting & (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDouble) != 0) {
                    mUI.cmbUnderlineStyle.SelectedIndex = (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDoubleWord;
                }
                else {
                    mUI.cmbUnderlineStyle.SelectedIndex = (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleSingle;
                }
            }
            else {
                // Index -1 leaves the combo empty; OnUnderlineSelectionChanged then clears the
                // underline bits and sets none.
                mUI.cmbUnderlineStyle.SelectedIndex = -1;
            }
        }

        public void OnStrikeThroughChecked(object sender, RoutedEventArgs args) {
            var isChecked = ((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked.Value;
            int textFormatting;
            // Same read-modify-write as bold, touching only the strike-through bit.
            textFormatting = GetRevisionSetTextFormatting(mRevisionObject);
            if (isChecked) {
                textFormatting |= (int)FDRevisionTextFormatting.kRevisionSetTextFormatStrikeThrough;
            }
            else {
                textFormatting &= ~(int)FDRevisionTextFormatting.kRevisionSetTextFormatStrikeThrough;
            }
            SetRevisionSetTextFormatting(mRevisionObject, textFormatting);
        }

        public void OnUnderlineSelectionChanged(object sender, SelectionChangedEventArgs args) {
            // The combo index is cast straight to UnderlineStyleType, so the items must be in the
            // enum's order.
            var index = (FDRevisionMgr.UnderlineStyleType)((System.Windows.Controls.Primitives.Selector)sender).SelectedIndex;
            SetRevisionSetTextFormatting(mRevisionObject, UnderlineFormatting(GetRevisionSetTextFormatting(mRevisionObject), index));
        }

        /// <summary>
        /// The formatting with the underline style of the combo's index: all three underline bits
        /// are cleared first, so at most one style is stored; -1 (unchecked) sets none.
        /// </summary>
        public static int UnderlineFormatting(int textFormatting, FDRevisionMgr.UnderlineStyleType index) {
            // Example: a word of bold plus dash with the single index loses dash, gains single,
            // and ends as bold plus single. An index with no case below, such as -1, only clears
            // the three bits.
            textFormatting &= ~((int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineSingle | (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash | (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDouble);
            switch (index) {
            case FDRevisionMgr.UnderlineStyleType.kUnderlineStyleSingle:
                textFormatting |= (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineSingle;
                break;
            case FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDash:
                textFormatting |= (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash;
                break;
            case FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDoubleWord:
                textFormatting |= (int)FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDouble;
                break;
            }
            return textFormatting;
        }

        public void OnClickedOK(object sender, RoutedEventArgs args) {
            // Formatting was already written as each control changed; OK only sets the value
            // ShowDialog returns, and setting it also closes the window.
            mUI.DialogResult = true;
        }

        public void OnClickedCancel(object sender, RoutedEventArgs args) {
            // Nothing restores the flags written while the dialog was open; Cancel only makes
            // ShowDialog return false.
            mUI.DialogResult = false;
        }
    }

}
