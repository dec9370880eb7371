// Stand-in for the native third-party text engine that edits a board's list items (beats): a
// Win32 EDIT child window holding the item's text, and a rendered bitmap of the text for the
// board. See README.md, "Stand-ins".
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using belleria.listitem;

/// <summary>
/// An opaque native window.
/// </summary>
public struct HWND__
{
}

/// <summary>
/// An opaque native icon.
/// </summary>
public struct HICON__
{
}

namespace belleria.listitem
{
    /// <summary>
    /// The 48-byte editing context of one list item: the item (a GCHandle of its FDBeat), the font
    /// made for it, its size, and the layout's scale factor at offset 40.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct Context
    {
        [FieldOffset(0)] public IntPtr mItem;
        [FieldOffset(8)] public IntPtr mFont;
        [FieldOffset(16)] public double mWidth;
        [FieldOffset(24)] public double mHeight;
        [FieldOffset(40)] public double mScaleFactor;
    }
}

namespace belleria.win.wpf
{
    public static unsafe partial class NativeMethods
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_VSCROLL = 0x00200000;
        private const int ES_MULTILINE = 0x0004;
        private const int ES_AUTOVSCROLL = 0x0040;
        private const int WM_SETFONT = 0x0030;
        private const double kFontSize = 12;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateWindowExW(int exStyle, string className, string windowName, int style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextW(IntPtr hwnd, char[] text, int maxCount);

        [DllImport("user32.dll")]
        private static extern int GetWindowTextLengthW(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int width, int height, bool repaint);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessageW(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateFontW(int height, int width, int escapement, int orientation, int weight, uint italic, uint underline, uint strikeOut, uint charSet, uint outPrecision, uint clipPrecision, uint quality, uint pitchAndFamily, string face);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr handle);

        public static void* @new(uint size) => FDNativeRuntime.FD_new(size);

        public static void delete(void* memory, uint size) => FDNativeRuntime.FD_delete(memory, size);

        /// <summary>
        /// A new context for an item, at a scale; the caller frees it with destroy and delete.
        /// </summary>
        public static Context* new_listitem_Context(FDBeat item, double scaleFactor)
        {
            var context = (Context*)@new((uint)sizeof(Context));
            context->mItem = NativeSlot.Hold(item);
            context->mWidth = item.Width;
            context->mHeight = item.Height;
            context->mScaleFactor = scaleFactor;
            return context;
        }

        /// <summary>
        /// Copies a context into the given memory; the copy holds the item through its own handle.
        /// </summary>
        public static Context* init_from_copy_listitem_Context(Context* target, Context* source)
        {
            *target = *source;
            target->mItem = NativeSlot.Hold(GCHandle.FromIntPtr(source->mItem).Target);
            target->mFont = IntPtr.Zero;
            return target;
        }

        public static void destroy_listitem_Context(Context* context)
        {
            if (context->mItem != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(context->mItem).Free();
                context->mItem = IntPtr.Zero;
            }
            if (context->mFont != IntPtr.Zero)
            {
                DeleteObject(context->mFont);
                context->mFont = IntPtr.Zero;
            }
        }

        public static FDBeat GetItem(Context* context) => (FDBeat)GCHandle.FromIntPtr(context->mItem).Target;

        /// <summary>
        /// The editor window: a multi-line EDIT child of the parent, holding the item's text.
        /// </summary>
        public static HWND__* listitem_Context_Create_Dialog_ListItem(Context* context, int parent)
        {
            IntPtr hwnd = CreateWindowExW(0, "EDIT", GetItem(context).Text.Replace("\n", "\r\n"),
                WS_CHILD | WS_VISIBLE | WS_VSCROLL | ES_MULTILINE | ES_AUTOVSCROLL, 0, 0,
                (int)(context->mWidth * context->mScaleFactor), (int)(context->mHeight * context->mScaleFactor), (IntPtr)parent, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            var window = (HWND__*)hwnd;
            if (window != null)
            {
                listitem_Context_refresh_layout(window, context);
            }
            return window;
        }

        /// <summary>
        /// Sizes the editor and its font to the context's scale factor.
        /// </summary>
        public static void listitem_Context_refresh_layout(HWND__* window, Context* context)
        {
            if (window == null)
                return;
            IntPtr oldFont = context->mFont;
            context->mFont = CreateFontW(-(int)Math.Round(kFontSize * context->mScaleFactor), 0, 0, 0, 400, 0, 0, 0, 1, 0, 0, 0, 0, "Segoe UI");
            SendMessageW((IntPtr)window, WM_SETFONT, context->mFont, (IntPtr)1);
            if (oldFont != IntPtr.Zero)
            {
                DeleteObject(oldFont);
            }
            MoveWindow((IntPtr)window, 0, 0, (int)(context->mWidth * context->mScaleFactor), (int)(context->mHeight * context->mScaleFactor), true);
        }

        /// <summary>
        /// Keeps the editor's text as the item's.
        /// </summary>
        public static void listitem_Context_save_text(HWND__* window, Context* context)
        {
            if (window == null)
                return;
            var text = new char[GetWindowTextLengthW((IntPtr)window) + 1];
            int length = GetWindowTextW((IntPtr)window, text, text.Length);
            GetItem(context).Text = new string(text, 0, length).Replace("\r\n", "\n");
        }

        /// <summary>
        /// The item's text drawn at the item's size, as an image for the board.
        /// </summary>
        public static Image CreatePaigeCache(IntPtr contextWrapper)
        {
            var context = (Context*)contextWrapper;
            FDBeat item = GetItem(context);
            var text = new TextBlock
            {
                Text = item.Text,
                TextWrapping = TextWrapping.Wrap,
                FontSize = kFontSize,
                Padding = new Thickness(4),
                Width = context->mWidth,
                Height = context->mHeight
            };
            text.Measure(new Size(context->mWidth, context->mHeight));
            text.Arrange(new Rect(0, 0, context->mWidth, context->mHeight));
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(context->mWidth), (int)Math.Ceiling(context->mHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(text);
            return new Image { Source = bitmap, Width = context->mWidth, Height = context->mHeight, IsHitTestVisible = false };
        }
    }
}
