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

        public static void Free(params IntPtr[] slots)
        {
            foreach (IntPtr slot in slots)
            {
                GCHandle.FromIntPtr(slot).Free();
            }
        }
    }
}
