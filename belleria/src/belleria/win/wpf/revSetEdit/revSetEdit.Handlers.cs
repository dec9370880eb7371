/*
 * Connects the revision set edit window to the native revision set record: FillUI copies the
 * record's label, mark, page color, visibility, formatting and text color into the controls, and
 * each change handler writes one control's new value straight back into that record, converting
 * colors with FDColorToColor and ColorToFDColor.
 */
namespace belleria.win.wpf.revSetEdit {
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using static belleria.win.wpf.FWPFMarkupCacheMgr;
    using static RevisionSetEdit;
    using static FWPFWindowsAdapter;

    public unsafe partial class RevisionSetEventHandler {

        /// <summary>
        /// Shows the set's values; called before RegisterEvents, so filling writes nothing back.
        /// </summary>
        public void FillUI() {
            mUI.Title = "Edit Revision Set";
            mUI.chkBold.Content = "Bold";
            mUI.chkUnderline.Content = "Underline";
            mUI.chkStrikeThrough.Content = "Strikethrough";
            mUI.txtLabel.Text = mRevisionObject->Label;
            // A mark of '\0' stands for no mark and shows as an empty box.
            mUI.txtMark.Text = mRevisionObject->mMark == '\0' ? "" : mRevisionObject->mMark.ToString();
            var pageColors = GetPageColorOptions();
            mUI.cmbPageColor.ItemsSource = pageColors;
            Color pageColor = FDColorToColor(mRevisionObject->mPageColor);
            // When no option's color equals the set's page color, nothing is selected.
            mUI.cmbPageColor.SelectedItem = pageColors.FirstOrDefault(option => (Color)option.mColor == pageColor);
            mUI.cmbShowOn.ItemsSource = new[] { "Show on pages", "Don't show on pages" };
            // The enum value serves as the item index, so the order of the two strings has to
            // match the enum's order.
            mUI.cmbShowOn.SelectedIndex = (int)(mRevisionObject->mShowOnPages ? FDRevisionMgr.RevisionsShown.kRevisionsShownOnPage : FDRevisionMgr.RevisionsShown.kRevisionsNotShownOnPage);
            var formatting = (FDRevisionTextFormatting)mRevisionObject->mTextFormatting;
            mUI.chkBold.IsChecked = formatting.HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatBold);
            mUI.chkStrikeThrough.IsChecked = formatting.HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatStrikeThrough);
            mUI.cmbUnderlineStyle.ItemsSource = new[] { "Single", "Dash", "Double" };
            // Flags are tested single, dash, double, so the first one set wins; with none set the
            // index is -1, no style is selected, and the underline box below comes out unchecked.
            mUI.cmbUnderlineStyle.SelectedIndex = formatting.HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineSingle) ? (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleSingle
                : formatting.HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDash) ? (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDash
                : formatting.HasFlag(FDRevisionTextFormatting.kRevisionSetTextFormatUnderlineDouble) ? (int)FDRevisionMgr.UnderlineStyleType.kUnderlineStyleDoubleWord : -1;
            mUI.chkUnderline.IsChecked = mUI.cmbUnderlineStyle.SelectedIndex >= 0;
            mUI.cmbTextColor.SelectedColor = FDColorToColor(mRevisionObject->mTextColor);
        }

        public void OnLabelChanged(object sender, TextChangedEventArgs args) {
            // Runs on every keystroke, so the label in the record follows the box as it is typed.
            SetRevisionSetLabel(mRevisionObject, mUI.txtLabel.Text);
        }

        public void OnMarkChanged(object sender, TextChangedEventArgs args) {
            SetRevisionSetMark(mRevisionObject, mUI.txtMark.Text);
        }

        public void OnPageColorSelectionChanged(object sender, SelectionChangedEventArgs args) {
            if (mUI.cmbPageColor.SelectedItem is ColorOption option) {
                // A cleared selection is not a ColorOption and leaves the page color unchanged.
                mRevisionObject->mPageColor = ColorToFDColor((Color)option.mColor);
            }
        }

        public void OnSelectedTextColorChanged(object sender, RoutedPropertyChangedEventArgs<Color?> args) {
            // A cleared color picker reports null and leaves the text color unchanged.
            if (args.NewValue.HasValue) {
                mRevisionObject->mTextColor = ColorToFDColor(args.NewValue.Value);
            }
        }
    }
}
