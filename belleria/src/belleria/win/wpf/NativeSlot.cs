using System;
using System.Runtime.InteropServices;

namespace belleria.win.wpf
{
    /// <summary>
    /// The slots the native owners hold managed objects in: GCHandles kept as pointers, as the
    /// native side's gcroot slots did.
    /// </summary>
    public static class NativeSlot
    {
        public static IntPtr Hold(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        /// <summary>
        /// Holds a window and its handler in an owner's two slots while the window shows
        /// modally, then frees the slots.
        /// </summary>
        public static unsafe void ShowModal(IntPtr* windowSlot, IntPtr* handlerSlot, System.Windows.Window window, object handler)
        {
            *windowSlot = Hold(window);
            *handlerSlot = Hold(handler);
            FWPFDisplayMgr.ShowDialog(window);
            Free(*windowSlot, *handlerSlot);
        }

        public static void Free(params IntPtr[] slots)
        {
            foreach (IntPtr slot in slots)
            {
                GCHandle.FromIntPtr(slot).Free();
            }
        }
    }
}
