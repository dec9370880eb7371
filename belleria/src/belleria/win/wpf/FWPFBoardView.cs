using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using NorlaNix;

/// <summary>
/// A native key string: up to 15 characters inline, a longer one through a pointer to its
/// characters at offset 0; its length at offset 16 and capacity at offset 20 (16 or more once the
/// text is out of line).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct ControlKeyText
{
    public const int kInlineCapacity = 15;

    [FieldOffset(0)] public fixed sbyte mText[16];
    [FieldOffset(0)] public IntPtr mHeapText;
    [FieldOffset(16)] public int mLength;
    [FieldOffset(20)] public uint mCapacity;

    public static ControlKeyText Create(string key)
    {
        var text = new ControlKeyText { mLength = key.Length, mCapacity = kInlineCapacity };
        if (key.Length > kInlineCapacity)
        {
            text.mHeapText = Marshal.StringToHGlobalAnsi(key);
            text.mCapacity = (uint)key.Length;
            return text;
        }
        for (int i = 0; i < key.Length; i++)
        {
            text.mText[i] = (sbyte)key[i];
        }
        return text;
    }

    /// <summary>
    /// Frees the characters of a text kept out of line.
    /// </summary>
    public void Free()
    {
        if (mCapacity > kInlineCapacity)
        {
            Marshal.FreeHGlobal(mHeapText);
            mHeapText = IntPtr.Zero;
            mCapacity = kInlineCapacity;
            mLength = 0;
        }
    }

    public override string ToString()
    {
        if (mCapacity > kInlineCapacity)
        {
            return Marshal.PtrToStringAnsi(mHeapText, mLength);
        }
        fixed (sbyte* text = mText)
        {
            return new string(text, 0, mLength);
        }
    }
}

/// <summary>
/// The native core's screen utilities.
/// </summary>
public static class FDCoreUtils
{
    public enum FDDpiSteps
    {
        eDpiDayStart,
        dpiSteps_0
    }

    /// <summary>
    /// The scale of what is drawn natively at a zoom: the zoom's percentage at the screen's DPI,
    /// 96 being one.
    /// </summary>
    public static double GetScaleFactor(double zoomPercent, double dpi)
    {
        return zoomPercent / 100.0 * dpi / 96.0;
    }

    /// <summary>
    /// Where a beat dropped at a board point lands: the point less where the beat was held, kept
    /// on the board; x, then y.
    /// </summary>
    public static double[] GetDropPosition(double dropX, double dropY, double grabX, double grabY)
    {
        return new[] { Math.Max(0, dropX - grabX), Math.Max(0, dropY - grabY) };
    }

    /// <summary>
    /// The screen's dots per inch, the same for every step.
    /// </summary>
    public static double FDGetParamDpi(FDDpiSteps step)
    {
        using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
        {
            return graphics.DpiX;
        }
    }
}

namespace belleria.win.wpf
{
    public delegate void PaigeCtlLeftMouseButtonUpDel();

    public delegate int PaigeCtlMsgDel(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// A slot for the WPF root element of a native dialog (a GCHandle).
    /// </summary>
    public struct ContentRootRef
    {
        public IntPtr mHandle;
    }

    /// <summary>
    /// The native dialog implementation behind a view: its content root at offset 16, then the
    /// handler, the board's item boxes, the window and the script's boards, each a GCHandle.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public struct DialogImp
    {
        [FieldOffset(16)] public ContentRootRef mContentRoot;
        [FieldOffset(24)] public IntPtr mHandler;
        [FieldOffset(32)] public IntPtr mItems;
        [FieldOffset(40)] public IntPtr mWindow;
        [FieldOffset(48)] public IntPtr mBoards;
    }

    /// <summary>
    /// A native view: its dialog implementation.
    /// </summary>
    public unsafe struct View
    {
        public DialogImp* mDialogImp;
    }

    /// <summary>
    /// The native beat board view: a view whose content root is the NorlaNix.BoardView, with the
    /// rectangle of the beat being dragged.
    /// </summary>
    public unsafe struct FWPFBoardView
    {
        public View mView;
        public Rect mDragRect;

        public static BoardView GetBoardView(FWPFBoardView* boardView) => (BoardView)NativeMethods.GetContentRoot(&boardView->mView.mDialogImp->mContentRoot);

        public static BoardViewEventHandler GetHandler(FWPFBoardView* boardView) => (BoardViewEventHandler)GCHandle.FromIntPtr(boardView->mView.mDialogImp->mHandler).Target;

        public static Dictionary<string, ItemBox> GetItems(FWPFBoardView* boardView) => (Dictionary<string, ItemBox>)GCHandle.FromIntPtr(boardView->mView.mDialogImp->mItems).Target;

        public static FDBeatBoards GetBoards(FWPFBoardView* boardView) => (FDBeatBoards)GCHandle.FromIntPtr(boardView->mView.mDialogImp->mBoards).Target;

        /// <summary>
        /// Opens the script's boards in a window: the board view as its root, its handler wired
        /// to the board's events, the boards in the selector and the shown board's beats.
        /// </summary>
        public static Window Show(FDScript script)
        {
            var boardView = (FWPFBoardView*)Marshal.AllocHGlobal(sizeof(FWPFBoardView));
            *boardView = default;
            var dialogImp = (DialogImp*)Marshal.AllocHGlobal(sizeof(DialogImp));
            *dialogImp = default;
            boardView->mView.mDialogImp = dialogImp;
            var view = new BoardView();
            var window = new Window { Title = "Beat Board", Width = 900, Height = 650, Content = view };
            dialogImp->mContentRoot.mHandle = NativeSlot.Hold(view);
            dialogImp->mItems = NativeSlot.Hold(new Dictionary<string, ItemBox>());
            dialogImp->mWindow = NativeSlot.Hold(window);
            dialogImp->mBoards = NativeSlot.Hold(script.Boards);
            var handler = new BoardViewEventHandler(boardView);
            dialogImp->mHandler = NativeSlot.Hold(handler);
            handler.RegisterEvents();
            window.Closed += (sender, args) =>
            {
                handler.EndEditing();
                foreach (ItemBox item in GetItems(boardView).Values)
                {
                    item.Dispose();
                }
                NativeSlot.Free(dialogImp->mContentRoot.mHandle, dialogImp->mItems, dialogImp->mWindow, dialogImp->mBoards, dialogImp->mHandler);
                Marshal.FreeHGlobal((IntPtr)dialogImp);
                Marshal.FreeHGlobal((IntPtr)boardView);
            };
            window.Show();
            return window;
        }
    }

    public static unsafe partial class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        private static extern IntPtr SetParentWindow(IntPtr child, IntPtr parent);

        [DllImport("user32.dll", EntryPoint = "DestroyWindow")]
        private static extern bool DestroyWindowHandle(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        private static extern int DestroyIconHandle(IntPtr icon);

        public static HWND__* SetParent(HWND__* child, int parent) => (HWND__*)SetParentWindow((IntPtr)child, (IntPtr)parent);

        public static int DestroyWindow(HWND__* hwnd) => DestroyWindowHandle((IntPtr)hwnd) ? 1 : 0;

        public static int DestroyIcon(HICON__* icon) => DestroyIconHandle((IntPtr)icon);

        public static DialogImp* DialogImp_impl(View* view) => view->mDialogImp;

        public static FrameworkElement GetContentRoot(ContentRootRef* root) =>
            root->mHandle == IntPtr.Zero ? null : (FrameworkElement)GCHandle.FromIntPtr(root->mHandle).Target;

        /// <summary>
        /// The rectangle of the beat being dragged, boxed.
        /// </summary>
        public static ValueType GetDragRect(FWPFBoardView* boardView) => boardView->mDragRect;
    }
}
