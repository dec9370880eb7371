using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorlaNix
{
    /// <summary>
    /// An editable cell in the cast list. When it loses focus it passes its text to the owning
    /// view.
    /// </summary>
    public class ListData : TextBox
    {
        public bool Editing { get; set; }
        public NavigatorCastListView View { get; set; }
        public ListData()
        {
        }

        public ListData(string name, NavigatorCastListView control)
        {
            this.Text = name;
            this.IsReadOnly = false;
            this.Focusable  = true;
            this.IsEnabled = true;
            this.Editing = false;
            this.View = control;
            this.Loaded += OnLoaded;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            // the element that encapusals each row of a listview is a ContentPresenter wrapper. We take
            // that parent ContentPresenter, make it focusable and focus it before the textbox, so that
            // input is passed into our textbox. Without it, the first key entered goes to the wrapper,
            // and doesn't get passed along to the textbox.
            var wrapperContentPresenter = this.VisualParent as ContentPresenter;
            if (wrapperContentPresenter == null) return;

            wrapperContentPresenter.Focusable = true;
            wrapperContentPresenter.Focus();
            this.Focus();
            this.SelectAll();
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Return clears keyboard focus, which runs the lost-focus handlers that pass the text
            // on. The key never reaches the base handler.
            if (e.Key == Key.Return)
            {
                Keyboard.ClearFocus();
                return;
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);

            // Editing latches to true after the first hand-off and is never reset here, so each
            // cell hands its text over at most once.
            if (Editing) return;
            Editing = true;

            var value = this.Text;
            View.ReplaceCharacter(value);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // This shares the latch with OnLostFocus, so whichever handler runs first does the
            // hand-off. Once it is set, the base handler is skipped too.
            if (Editing) return;

            base.OnLostKeyboardFocus(e);
            // this function is called twice sometimes, so return if we call it a second time
            Editing = true;
            var value = this.Text;
            View.ReplaceCharacter(value);
        }
    }
}
