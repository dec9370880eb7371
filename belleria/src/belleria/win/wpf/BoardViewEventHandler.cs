using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using belleria.listitem;
using NorlaNix;

namespace belleria.win.wpf
{
    /// <summary>
    /// A beat on the board: the rendered text, or the hosted editor while it is edited.
    /// </summary>
    public class BeatItemBox : ItemBox
    {
        private PaigeHost mEditor;

        public unsafe BeatItemBox(Context* context) : base(context)
        {
            Background = Brushes.LightYellow;
            ShowText();
        }

        public unsafe FDBeat Beat => NativeMethods.GetItem(ListItemContext);

        public bool IsEditing => mEditor != null;

        /// <summary>
        /// Draws the beat's text in the box, in place of what was drawn before.
        /// </summary>
        public unsafe void ShowText()
        {
            foreach (Image old in Children.OfType<Image>().ToList())
            {
                Children.Remove(old);
            }
            Width = Beat.Width;
            Height = Beat.Height;
            PaigeHost.InitializePaigeCache((IntPtr)ListItemContext, this);
        }

        public unsafe void BeginEdit(double scaleFactor)
        {
            ListItemContext->mScaleFactor = scaleFactor;
            mEditor = new PaigeHost(ListItemContext) { Width = Beat.Width, Height = Beat.Height };
            ControlKeyText key = ControlKeyText.Create("editor");
            AddControl(&key, mEditor);
            SetKeyboardFocus(&key);
        }

        public unsafe void RefreshEditorLayout(double scaleFactor)
        {
            ListItemContext->mScaleFactor = scaleFactor;
            mEditor?.RefreshLayout(scaleFactor);
        }

        /// <summary>
        /// Keeps the editor's text as the beat's and shows it drawn again.
        /// </summary>
        public unsafe void EndEdit()
        {
            if (mEditor == null)
                return;
            NativeMethods.listitem_Context_save_text(mEditor.GetClientHwnd(), ListItemContext);
            Children.Remove(mEditor);
            mEditor.Dispose();
            mEditor = null;
            ShowText();
        }
    }

    /// <summary>
    /// Wires the beat board: the boards in the selector, a beat box for each beat of the shown
    /// board, adding (double-click or the right-click menu), editing (double-click a beat),
    /// moving (drag) and deleting beats, adding boards, zoom and scrolling.
    /// </summary>
    public class BoardViewEventHandler : EventHandler
    {
        public const double kMinBoardWidth = 2400;
        public const double kMinBoardHeight = 1600;
        private const double kGridSize = 20;
        private const double kDragOpacity = 0.6;

        private unsafe FWPFBoardView* mBoardView;
        private BeatItemBox mPressedItem;
        private Point mPressPoint;
        private Point mRightClickPoint;
        private BeatItemBox mEditing;
        private Cursor mDragCursor;
        private SafeIconHandle mDragIcon;

        public unsafe BoardViewEventHandler(FWPFBoardView* boardView)
        {
            mBoardView = boardView;
        }

        private unsafe BoardView View => FWPFBoardView.GetBoardView(mBoardView);

        private unsafe FDBeatBoards Boards => FWPFBoardView.GetBoards(mBoardView);

        private unsafe Dictionary<string, ItemBox> Items => FWPFBoardView.GetItems(mBoardView);

        private Canvas GridCanvas => (Canvas)View.FindName("gridCanvas");

        private Canvas ItemCanvas => (Canvas)View.FindName("boardView");

        private Slider ZoomSlider => (Slider)View.FindName("zoomSlider");

        private double Zoom => ZoomSlider.Value;

        /// <summary>
        /// Wires the board's events as the native view did, draws the grid, fills the selector
        /// and shows the active board.
        /// </summary>
        public void RegisterEvents()
        {
            Canvas drawingView = GridCanvas;
            drawingView.MouseLeftButtonDown += BoardMouseDownLeft;
            drawingView.MouseLeftButtonUp += BoardMouseUpLeft;
            drawingView.MouseRightButtonDown += BoardMouseDownRight;
            drawingView.MouseRightButtonUp += BoardMouseUpRight;
            drawingView.MouseMove += BoardMouseMove;
            // A beat drops on the board or on a beat, its own place too; the dragged beat, in the
            // beats' canvas, is asked for the drag's cursor and whether the drag goes on.
            foreach (Canvas dropTarget in new[] { drawingView, ItemCanvas })
            {
                dropTarget.AllowDrop = true;
                dropTarget.Drop += BoardDrop;
                dropTarget.DragOver += BoardDragOver;
            }
            ItemCanvas.GiveFeedback += BoardGiveFeedback;
            ItemCanvas.QueryContinueDrag += BoardQueryContinueDragEvent;
            ((ScrollViewer)View.FindName("scrollViewer")).ScrollChanged += ScrollChanged;
            ZoomSlider.ValueChanged += ZoomLevelChanged;
            ((ComboBox)View.FindName("boardSelector")).SelectionChanged += BoardSelectionChanged;

            var gridBrush = (DrawingBrush)View.FindName("gridBrush");
            gridBrush.TileMode = TileMode.Tile;
            gridBrush.ViewportUnits = BrushMappingMode.Absolute;
            gridBrush.Viewport = new Rect(0, 0, kGridSize, kGridSize);
            gridBrush.Drawing = new GeometryDrawing(Brushes.White, new Pen(Brushes.Gainsboro, 0.5), new RectangleGeometry(new Rect(0, 0, kGridSize, kGridSize)));

            foreach (FDBeatBoard board in Boards.Boards)
            {
                View.AddDisplayBoard(board.Name, board.Id);
            }
            View.SelectDisplayBoard(Boards.ActiveBoard.Id);
            LoadBoard();
        }

        /// <summary>
        /// Shows the active board's beats, one box each.
        /// </summary>
        private unsafe void LoadBoard()
        {
            EndEditing();
            foreach (ItemBox item in Items.Values)
            {
                ItemCanvas.Children.Remove(item);
                item.Dispose();
            }
            Items.Clear();
            foreach (FDBeat beat in Boards.ActiveBoard.Beats)
            {
                AddItemBox(beat);
            }
            UpdateBoardSize();
        }

        private unsafe BeatItemBox AddItemBox(FDBeat beat)
        {
            Context* context = NativeMethods.new_listitem_Context(beat, FDCoreUtils.GetScaleFactor(Zoom, FDCoreUtils.FDGetParamDpi(FDCoreUtils.FDDpiSteps.eDpiDayStart)));
            var item = new BeatItemBox(context);
            NativeMethods.destroy_listitem_Context(context);
            NativeMethods.delete(context, 48u);
            Canvas.SetLeft(item, beat.X);
            Canvas.SetTop(item, beat.Y);
            item.MouseLeftButtonDown += ItemMouseDownLeft;
            item.MouseMove += BoardMouseMove;
            item.MouseLeftButtonUp += BoardMouseUpLeft;
            item.MouseRightButtonUp += ItemMouseUpRight;
            ItemCanvas.Children.Add(item);
            Items[beat.Id] = item;
            return item;
        }

        /// <summary>
        /// The board reaches past the furthest beat, and is never smaller than its minimum.
        /// </summary>
        private void UpdateBoardSize()
        {
            var beats = Boards.ActiveBoard.Beats;
            double width = Math.Max(kMinBoardWidth, beats.Count == 0 ? 0 : beats.Max(beat => beat.X + beat.Width) + 200);
            double height = Math.Max(kMinBoardHeight, beats.Count == 0 ? 0 : beats.Max(beat => beat.Y + beat.Height) + 200);
            GridCanvas.Width = ItemCanvas.Width = width;
            GridCanvas.Height = ItemCanvas.Height = height;
        }

        public void EndEditing()
        {
            mEditing?.EndEdit();
            mEditing = null;
        }

        private void BeginEditing(BeatItemBox item)
        {
            EndEditing();
            mEditing = item;
            item.BeginEdit(FDCoreUtils.GetScaleFactor(Zoom, FDCoreUtils.FDGetParamDpi(FDCoreUtils.FDDpiSteps.eDpiDayStart)));
        }

        private void AddBeat(Point point)
        {
            FDBeat beat = Boards.ActiveBoard.AddBeat(point.X - FDBeatBoard.kBeatWidth / 2, point.Y - FDBeatBoard.kBeatHeight / 2);
            BeginEditing(AddItemBox(beat));
            UpdateBoardSize();
        }

        /// <summary>
        /// A click on the board ends editing; a double-click adds a beat there.
        /// </summary>
        public void BoardMouseDownLeft(object sender, MouseButtonEventArgs e)
        {
            EndEditing();
            if (e.ClickCount == 2)
            {
                AddBeat(e.GetPosition(ItemCanvas));
                e.Handled = true;
            }
        }

        /// <summary>
        /// A press on a beat may start a drag; a double-click edits it.
        /// </summary>
        private void ItemMouseDownLeft(object sender, MouseButtonEventArgs e)
        {
            var item = (BeatItemBox)sender;
            if (item.IsEditing)
                return;
            if (e.ClickCount == 2)
            {
                mPressedItem = null;
                BeginEditing(item);
            }
            else
            {
                EndEditing();
                mPressedItem = item;
                mPressPoint = e.GetPosition(item);
            }
            e.Handled = true;
        }

        public void BoardMouseUpLeft(object sender, MouseButtonEventArgs e)
        {
            mPressedItem = null;
        }

        public void BoardMouseDownRight(object sender, MouseButtonEventArgs e)
        {
            EndEditing();
            mRightClickPoint = e.GetPosition(ItemCanvas);
        }

        /// <summary>
        /// The board's menu: a new beat where it was clicked, or a new board.
        /// </summary>
        public void BoardMouseUpRight(object sender, MouseButtonEventArgs e)
        {
            var menu = new ContextMenu();
            var newBeat = new MenuItem { Header = "New Beat" };
            Point point = mRightClickPoint;
            newBeat.Click += (s, a) => AddBeat(point);
            var newBoard = new MenuItem { Header = "New Board" };
            newBoard.Click += (s, a) =>
            {
                FDBeatBoard board = Boards.AddBoard();
                View.AddDisplayBoard(board.Name, board.Id);
                View.SelectDisplayBoard(board.Id);
            };
            menu.Items.Add(newBeat);
            menu.Items.Add(newBoard);
            menu.IsOpen = true;
            e.Handled = true;
        }

        /// <summary>
        /// A beat's menu: delete it.
        /// </summary>
        private void ItemMouseUpRight(object sender, MouseButtonEventArgs e)
        {
            var item = (BeatItemBox)sender;
            var menu = new ContextMenu();
            var delete = new MenuItem { Header = "Delete Beat" };
            delete.Click += (s, a) =>
            {
                if (mEditing == item)
                    EndEditing();
                Boards.ActiveBoard.DeleteBeat(item.Beat.Id);
                Items.Remove(item.Beat.Id);
                ItemCanvas.Children.Remove(item);
                item.Dispose();
            };
            menu.Items.Add(delete);
            menu.IsOpen = true;
            e.Handled = true;
        }

        /// <summary>
        /// Moving a pressed beat past the drag distance drags it, with its picture as the cursor.
        /// </summary>
        public unsafe void BoardMouseMove(object sender, MouseEventArgs e)
        {
            BeatItemBox item = mPressedItem;
            if (item == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            Vector moved = e.GetPosition(item) - mPressPoint;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            mPressedItem = null;
            mBoardView->mDragRect = new Rect(Canvas.GetLeft(item), Canvas.GetTop(item), item.ActualWidth, item.ActualHeight);
            var renderer = new DragImageRenderer(mBoardView, Zoom / 100.0, kDragOpacity);
            renderer.Render(item);
            renderer.MakeTransparent();
            mDragIcon = new SafeIconHandle(renderer.TransparentBitmap.GetHicon());
            mDragCursor = CursorInteropHelper.Create(mDragIcon);
            // The frame's rectangle is where the beat was held and its size.
            var frame = new DragImageFrame(null, new Rect(mPressPoint, item.RenderSize), item.Beat.Id);
            item.Opacity = kDragOpacity;
            // The rendered beat is the cursor for the whole drag; the normal one comes back after.
            Mouse.OverrideCursor = mDragCursor;
            DragDrop.DoDragDrop(item, new DataObject(typeof(DragImageFrame), frame), DragDropEffects.Move);
            Mouse.OverrideCursor = null;
            item.Opacity = 1;
            mDragCursor.Dispose();
            mDragCursor = null;
            mDragIcon.Dispose();
            mDragIcon = null;
        }

        public void BoardDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetData(typeof(DragImageFrame)) is DragImageFrame frame) || !Items.TryGetValue(frame.ItemID, out ItemBox item))
                return;
            Point drop = e.GetPosition(ItemCanvas);
            Point grab = ((Rect)frame.ItemRect).TopLeft;
            double[] position = FDCoreUtils.GetDropPosition(drop.X, drop.Y, grab.X, grab.Y);
            Boards.ActiveBoard.MoveBeat(frame.ItemID, position[0], position[1]);
            Canvas.SetLeft(item, position[0]);
            Canvas.SetTop(item, position[1]);
            UpdateBoardSize();
            e.Handled = true;
        }

        public void BoardDragOver(object sender, DragEventArgs e)
        {
            e.Effects = e.Data.GetDataPresent(typeof(DragImageFrame)) ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        public void BoardGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (mDragCursor != null)
            {
                e.UseDefaultCursors = false;
                Mouse.SetCursor(mDragCursor);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape cancels a drag.
        /// </summary>
        public void BoardQueryContinueDragEvent(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The board always fills the visible area.
        /// </summary>
        public void ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            double scale = Zoom / 100.0;
            GridCanvas.MinWidth = ItemCanvas.MinWidth = e.ViewportWidth / scale;
            GridCanvas.MinHeight = ItemCanvas.MinHeight = e.ViewportHeight / scale;
        }

        /// <summary>
        /// Scales the board and the editor to the zoom.
        /// </summary>
        public void ZoomLevelChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double scale = e.NewValue / 100.0;
            ((Grid)View.FindName("boardGrid")).LayoutTransform = new ScaleTransform(scale, scale);
            mEditing?.RefreshEditorLayout(FDCoreUtils.GetScaleFactor(e.NewValue, FDCoreUtils.FDGetParamDpi(FDCoreUtils.FDDpiSteps.eDpiDayStart)));
        }

        public void BoardSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((ComboBox)sender).SelectedItem is BoardOption option && Boards.SelectBoard(option.Identifier))
            {
                LoadBoard();
            }
        }
    }
}
