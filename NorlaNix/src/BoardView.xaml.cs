/*
 * Lists boards in a selector backed by an observable collection, and scrolls its scroll viewer
 * sideways when the wheel is turned with Shift held. Callers add entries with AddDisplayBoard and
 * choose one by identifier with SelectDisplayBoard. ContainsFocus reports whether keyboard focus
 * lies in this view. It checks the scroll viewer first, then the logical focus recorded on this
 * view, then walks up the visual tree from the focused control.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Microsoft.Win32;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for BoardView.xaml
    /// </summary>
    public partial class BoardView : System.Windows.Controls.UserControl
    {
        public ObservableCollection<BoardOption> Boards { get; set; }

        public BoardView() {
            InitializeComponent();

            this.DataContext = this;

            this.Boards = new ObservableCollection<BoardOption>();

            // ItemsSource is the same live collection, so boards added later appear without
            // rebinding, and Name supplies each entry's shown text.
            boardSelector.ItemsSource = Boards;
            boardSelector.DisplayMemberPath = "Name";
        }

        public void AddDisplayBoard(string boardName, string subscriberID) {
            this.Boards.Add(new BoardOption {
                Name = boardName,
                Identifier = subscriberID
            });
        }

        public void SelectDisplayBoard(string subscriberID) {
            // When several boards share an identifier, the first one added is selected. When none
            // matches, the current selection is left as it was.
            var selected = (from x in Boards where x.Identifier.Equals(subscriberID) select x);
            if (selected.Count() > 0) {
                boardSelector.SelectedItem = selected.First();
            }
        }

        //////////////////////////////////
        /// Trackpad control
        //////////////////////////////////
        public void scrollViewer_HorizontalScroll(int delta) {
            // One line step per wheel notch (rounded up), in the sign's direction: a delta of -360
            // calls LineLeft three times, and zero does nothing.
            int movement = (Math.Abs(delta) + Mouse.MouseWheelDeltaForOneLine - 1) / Mouse.MouseWheelDeltaForOneLine;

            if (delta > 0) {
                while (movement > 0) {
                    this.scrollViewer.LineRight();
                    movement--;
                }
            } else {
                while (movement > 0) {
                    this.scrollViewer.LineLeft();
                    movement--;
                }
            }


        }

        private void scrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only Shift on its own triggers sideways scrolling. No modifier, or Shift together
            // with Ctrl or another key, leaves the wheel to normal vertical scrolling.
            if (Keyboard.Modifiers != ModifierKeys.Shift) return;

            scrollViewer_HorizontalScroll(e.Delta);
            // Marking the event handled keeps the scroll viewer from also scrolling vertically for
            // the same wheel turn.
            e.Handled = true;
        }

        private void scrollViewer_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
        }

        /// <summary>
        /// Recursively walks up the visual tree one parent at a time. It returns the nearest
        /// ancestor of type T, never the child itself, and returns null on reaching the root.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);

            if (parentObject == null)
            {
                return null;
            }

            if (parentObject is T parent)
            {
                return parent;
            } 

            
            return FindVisualParent<T>(parentObject);
        }

        public bool ContainsFocus() {

            // Check if the scroll viewer has focus
            if (scrollViewer.IsKeyboardFocused) {
                return true;
            }

            // Check is an object within the scrollviewer has focus            
            if (scrollViewer.IsKeyboardFocusWithin) {
                return true;
            }

            // Any element recorded as the logical focused element on this view counts as
            // contained, even without keyboard focus.
            var clients = System.Windows.Input.FocusManager.GetFocusedElement(this);
            if (clients != null) {
                return true;
            }

            // Only focused elements derived from Control are checked past this point; any other
            // kind of focused element ends in false.
            var element = Keyboard.FocusedElement as System.Windows.Controls.Control;
            if (element == null) { return false; }
            if (element == this) { return true; }
            var parent = FindVisualParent<BoardView>(element);
            if (parent == null) { return false; }
            return (parent == this);
        }
    }
}
