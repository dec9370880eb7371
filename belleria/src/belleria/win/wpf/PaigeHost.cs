using belleria.listitem;
using Microsoft.Win32.SafeHandles;
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;


namespace belleria.win.wpf
{
/// <summary>
/// Hosts a native list-item window inside WPF using a private copy of a native context. The
/// constructor copies the context, BuildWindowCore creates and parents the window, and
/// DestroyWindowCore destroys it. Dispose(true) frees the copied context and then always runs the
/// base dispose. RefreshLayout needs both the context and a built window.
/// </summary>
public class PaigeHost : HwndHost, IKeyboardInputSink
{
 unsafe Context* mListItemContext;

 unsafe HWND__* mClientHwnd;

 public unsafe PaigeHost (Context* context)
  {
   mClientHwnd = null;
   try
   {
    Context* listItemCtx = (Context*)NativeMethods.@new(48u);
    // If the copy throws, the inner catch frees the 48-byte block and the outer catch disposes the
    // host before rethrowing. If allocation returns null, the context stays null.
    try
    {
     if (listItemCtx != null)
      { mListItemContext = NativeMethods.init_from_copy_listitem_Context(listItemCtx, context); }
     else
      { mListItemContext = null; }
    }
    catch
    {
     NativeMethods.delete(listItemCtx, 48u);
     throw;
    }
    GC.KeepAlive(this);
   }
   catch
   {
    base.Dispose(true);
    throw;
   }
  }

 unsafe void ReleaseContext ()
  {
   Context* ctx = mListItemContext;
   if (ctx != null)
    {
     NativeMethods.destroy_listitem_Context(ctx);
     NativeMethods.delete(ctx, 48u);
     mListItemContext = null;
    }
   GC.KeepAlive(this);
  }

 protected unsafe override  HandleRef BuildWindowCore (HandleRef hwndParent)
  {
   int value;
   // The parent handle is cut down to an int for the native call.
   mClientHwnd = NativeMethods.listitem_Context_Create_Dialog_ListItem(mListItemContext, (int)hwndParent.Handle.ToInt64());
   // The window is reparented only if it was created. Otherwise the returned HandleRef wraps a
   // zero handle.
   if (mClientHwnd != null)
    {
     value = (int)hwndParent.Handle.ToInt64();
     NativeMethods.SetParent(mClientHwnd, value);
    }
   GC.KeepAlive(this);
   return new HandleRef(this, new IntPtr(mClientHwnd));
  }

 protected unsafe override  void DestroyWindowCore (HandleRef hwnd)
  {
   NativeMethods.DestroyWindow(mClientHwnd);
   GC.KeepAlive(this);
  }

 protected override  IntPtr WndProc (IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
  {
   handled = false;
   return IntPtr.Zero;
  }

 public unsafe void RefreshLayout (double scaleFactor)
  {
   // The scale factor is stored in the context before the native layout refresh reads it.
   mListItemContext->mScaleFactor = scaleFactor;
   NativeMethods.listitem_Context_refresh_layout(mClientHwnd, mListItemContext);
   GC.KeepAlive(this);
  }

 public static void InitializePaigeCache (IntPtr contextWrapper, Canvas itemCanvas)
  {
   Image image = NativeMethods.CreatePaigeCache(contextWrapper);
   if (image != null)
    { itemCanvas.Children.Add (image); }
  }

 public unsafe HWND__* GetClientHwnd ()
  { return mClientHwnd; }

 [HandleProcessCorruptedStateExceptions]
 protected override  void Dispose ([MarshalAs(UnmanagedType.U1)]bool disposing)
  {
   if (disposing)
    {
     try
     {
      ReleaseContext ();
     }
     finally
     {
      base.Dispose (true);
     }
    }
   else
    { base.Dispose (false); }
  }
};
}
