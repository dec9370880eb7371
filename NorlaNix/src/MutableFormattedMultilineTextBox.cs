/*
 * Rich text box for editing a data grid cell. When it loads, it takes focus from its cell and
 * either selects all its text or, if empty, puts the caret at the start and takes its foreground
 * brush from the attached navigator. Alt+Return adds a line break.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;


namespace NorlaNix
{
    public class MutableFormattedMultilineTextBox : MutableFormattedTextBoxBase
    {
        public MutableFormattedMultilineTextBox()
        {
            this.PreviewKeyDown += OnPreviewKeyDown;
            this.Loaded += OnLoaded;
        }

        /// <summary>
        /// Reads the live key state rather than e.Key, so Return counts only while either Alt key
        /// is held. The caret moves past the inserted break, so typing continues on the new line.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
            {
                if (Keyboard.IsKeyDown(Key.Return)) { 
                    this.CaretPosition = this.CaretPosition.InsertLineBreak();
                }
            }
        }
        
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Acts only when hosted in a DataGridCell through a ContentPresenter; otherwise it
            // skips every later step.
            var contentPresenter = this.VisualParent as ContentPresenter;
            if (contentPresenter == null) {return;}
            var myParent = contentPresenter.Parent as DataGridCell;
            if (myParent == null) {return;}
            if (myParent.IsFocused)
            {
                this.Focus();
            }

            var range = new TextRange(Document.ContentStart, Document.ContentEnd);
            // Text made of just a newline means a single empty paragraph, so the cell is treated
            // as empty.
            if (range.Text == Environment.NewLine)
            {
                // Moves the caret to the start of the document.
                this.CaretPosition = this.CaretPosition.DocumentStart;

                var navigator = this.GetValue(NavigatorDelegateProperty) as INavigatorEventHandler;
                if (navigator != null)
                {
                    var brush = navigator.ForegroundBrushForCurrentCell();
                    if (brush != null)
                    {
                        this.Foreground = brush;
                    }
                    else
                    {
                        // With no brush from the navigator, it falls back to the system control
                        // text colour.
                        this.Foreground = new SolidColorBrush(System.Windows.SystemColors.ControlTextColor);
                    }
                }
            }
            else
            {
                this.SelectAll();
            }
        }


        public static readonly DependencyProperty NavigatorDelegateProperty =
            DependencyProperty.Register(
                "NavigatorDelegate", 
                typeof(INavigatorEventHandler), 
                typeof(MutableFormattedMultilineTextBox));
    }
}
