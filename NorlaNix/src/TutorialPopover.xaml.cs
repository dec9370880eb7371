/*
 * Shows tutorial content whose state and navigation live in TutorialPopoverVM. The window creates
 * the view model, hands it the window's Close method, and lets the user drag the window by
 * DragGrid. A drag follows a fixed order: mouse-down on the grid captures the mouse and records a
 * start point, each preview move shifts Left and Top by whole-unit deltas, and left-button-up ends
 * the drag and releases capture. The first real move hides the anchor pointer until SetAnchorSide
 * shows it again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Media;
using System.Windows.Media;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for TutorialPopover.xaml
    /// </summary>
    public partial class TutorialPopover : Window
    {
        /// <summary>
        /// Forwards to the view model, so it is only usable after the constructor has set
        /// DataContext; any other DataContext makes the cast throw.
        /// </summary>
        public TutorialDelegate TutorialDelegate
        {
            get { return ((TutorialPopoverVM)DataContext).TutorialDelegate; }
            set { ((TutorialPopoverVM)DataContext).TutorialDelegate = value; }
        }
        public TutorialPopover(Dictionary<String, List<object>>[][] tutorial, int format)
        {
            InitializeComponent();
            TutorialPopoverVM viewModel = new TutorialPopoverVM(tutorial, format);
            DataContext = viewModel;
            // Finishing or ending the tutorial in the view model closes this window through this
            // delegate.
            viewModel.Close = Close;
            DragGrid.PreviewMouseLeftButtonDown += DragGrid_PreviewMouseLeftButtonDown;
        }

        Point _startPoint;
        bool _isDragging;

        private void DragGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Ensures cursor keeps focus on drag control when drag moves cursor past the window border
            if (Mouse.Capture(this))
            {
                _isDragging = true;
                // PointToScreen returns device pixels, while Left and Top are in
                // device-independent units. Dividing by the DPI scale converts between them: at
                // 150% M11 is 1.5, so pixel 300 becomes 200.
                _startPoint = PointToScreen(Mouse.GetPosition(this));
                var source = PresentationSource.FromVisual(this);
                if (source != null)
                {
                    _startPoint.X /= source.CompositionTarget.TransformToDevice.M11;
                    _startPoint.Y /= source.CompositionTarget.TransformToDevice.M22;
                }
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (_isDragging)
            {
                Point newPoint = PointToScreen(Mouse.GetPosition(this));
                var source = PresentationSource.FromVisual(this);
                if (source != null)
                {
                    newPoint.X = newPoint.X / source.CompositionTarget.TransformToDevice.M11;
                    newPoint.Y = newPoint.Y / source.CompositionTarget.TransformToDevice.M22;
                }
                // Deltas are truncated to whole units, and moves of one unit or less are ignored
                // so small jitter does not shift the window.
                var deltaX = (int)(newPoint.X - _startPoint.X);
                var deltaY = (int)(newPoint.Y - _startPoint.Y);
                if (Math.Abs(deltaX) > 1 || Math.Abs(deltaY) > 1)
                {
                    // Once the window moves, the pointer no longer lines up with its target, so it
                    // is hidden.
                    if (PopoverAnchor.Visibility == Visibility.Visible)
                    {
                        PopoverAnchor.Visibility = Visibility.Collapsed;
                    }
                    Left += deltaX;
                    Top += deltaY;
                    InvalidateVisual();
                    // The start point advances by the applied delta rather than jumping to
                    // newPoint, so truncated fractions add up and are applied by later moves.
                    _startPoint.X += deltaX;
                    _startPoint.Y += deltaY;

                }
            }

        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (_isDragging)
            {
                _isDragging = false;
                Mouse.Capture(null);
            }
        }

        public void SetAnchorSide(AnchorSide side)
        {
            ((TutorialPopoverVM)DataContext).AnchorSide = side;
            // Setting a side re-shows the pointer that a drag may have hidden.
            PopoverAnchor.Visibility = Visibility.Visible;
        }
    }
}
