/*
 * Wraps an icon handle so that releasing it calls DestroyIcon. Zero and -1 count as invalid
 * handles.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace belleria.win.wpf
{
public class SafeIconHandle : SafeHandleZeroOrMinusOneIsInvalid
{
 public SafeIconHandle ()
  : base(true)
  {
  }

 public SafeIconHandle (IntPtr icon)
  : base(true)
  {
   SetHandle (icon);
  }

 [return: MarshalAs(UnmanagedType.U1)]
 protected unsafe override  bool ReleaseHandle ()
  {
   bool ret = NativeMethods.DestroyIcon((HICON__*)(void*)handle) != 0;
   // Setting the handle to -1 marks it invalid afterwards. The result is true only when
   // DestroyIcon returned nonzero.
   handle = (IntPtr)(-1);
   GC.KeepAlive(this);
   return ret;
  }
};
}
