/*
 * An editable rich text box that can force typed letters to uppercase and takes its text color
 * from a navigator delegate. The delegate is held in a dependency property, and both the key
 * handler and the load handler do nothing while it is unset. On load inside a data grid cell that
 * already has keyboard focus, the box focuses itself and selects all of its text. It then asks the
 * delegate for a foreground brush, falling back to the system control-text color.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;

namespace NorlaNix
{
    public class MutableFormattedTextBoxBase : System.Windows.Controls.RichTextBox
    {
        public MutableFormattedTextBoxBase() : base()
        {
            this.BorderThickness = new Thickness(0);
            this.FontSize = 10;
            this.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            // With return not accepted, Enter does not add a new paragraph.
            this.AcceptsReturn = false;
        }
    }


    public class MutableFormattedTextBox : MutableFormattedTextBoxBase
    {
        public static readonly DependencyProperty NavigatorDelegateProperty = DependencyProperty.Register("NavigatorDelegate", typeof(INavigatorEventHandler), typeof(MutableFormattedTextBox));

        public MutableFormattedTextBox() : base()
        {
            this.PreviewKeyDown += OnPreviewKeyDown;
            this.Loaded += OnLoaded;
        }

        private void OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            INavigatorEventHandler numu = (INavigatorEventHandler)this.GetValue(NavigatorDelegateProperty);
            if (numu == null) { return; }
            // Uppercasing happens only when the delegate asks for it; otherwise every key is typed
            // normally.
            if (!numu.GetShouldUppercase()) { return; }

            // Ctrl combinations such as copy and paste pass through untouched.
            if (Keyboard.IsKeyDown(Key.LeftCtrl)) { return; }
            if (Keyboard.IsKeyDown(Key.RightCtrl)) { return; }

            // The Key values A through Z are contiguous, so this range keeps letters only. Digits,
            // punctuation and other keys type normally.
            if (e.Key < Key.A) { return; }
            if (e.Key > Key.Z) { return; }

            bool shouldUpdateCaret = false;

            // A letter key's name is its letter, so Key.Q gives "Q" whether or not Shift or Caps
            // Lock is on.
            string uppercaseChar = e.Key.ToString().ToUpper();
            TextRange textRange = new TextRange(this.Document.ContentStart, this.Document.ContentEnd);
            string selText = this.Selection.Text;
            string wholeText = textRange.Text;
            // When the selection equals the whole text, as right after the SelectAll done on load,
            // the letter replaces everything.
            if (selText == wholeText)
            {
                textRange.Text = String.Empty;
                this.AppendText(uppercaseChar);
                shouldUpdateCaret = true;
            }
            else
            {
                var chr = new System.Windows.Documents.Run(uppercaseChar);
                CaretPosition.InsertTextInRun(chr.Text);
                // A backward-facing caret stays in front of the inserted text, so below it is
                // moved one place forward to sit after the new letter.
                if (this.CaretPosition.LogicalDirection == LogicalDirection.Backward)
                {
                    shouldUpdateCaret = true;
                }
            }

            if (this.CaretPosition.Paragraph == null) { return; }
            if (shouldUpdateCaret)
            {
                this.CaretPosition = this.CaretPosition.GetPositionAtOffset(1);
            }
            // Marking the key handled keeps the box from also inserting its own lowercase
            // character for it.
            e.Handled = true;
        }

        private void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The box must be the direct content of a DataGridCell's presenter; anywhere else the
            // load handler does nothing.
            var parent = this.VisualParent as ContentPresenter;
            if (parent == null) { return; }
            var cell = parent.Parent as DataGridCell;
            if (cell == null) { return; }
            if (cell.IsKeyboardFocusWithin)
            {
                this.Focus();
                this.SelectAll();
            }
            INavigatorEventHandler nav = (INavigatorEventHandler)this.GetValue(NavigatorDelegateProperty);
            if (nav != null)
            {
                Brush brush = nav.ForegroundBrushForCurrentCell();
                if (brush != null)
                {
                    this.Foreground = brush;
                }
                else
                {
                    // When the delegate returns no brush, the text is set back to the system
                    // control-text color.
                    this.Foreground = new SolidColorBrush(System.Windows.SystemColors.ControlTextColor);
                }
            }
        }
    }

}
