/*
 * A canvas that hosts child controls by name and owns its own copy of a native list-item context.
 * Names arrive as ControlKeyText, and the dictionary decides which element a name refers to, for
 * focus and for replacement. Two multicast events pass mouse-up and control messages on to
 * subscribers. Dispose frees the native context copy.
 */
using std;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using NorlaNix;
using belleria.listitem;
using Microsoft.Win32.SafeHandles;

namespace belleria.win.wpf
{
public class ItemBox : Canvas, IDisposable
{
 public PaigeCtlLeftMouseButtonUpDel pButtonUp;

 public PaigeCtlMsgDel pPaigeCtlMsg;

 ValueType mDragStartPoint;

 unsafe Context* mListItemContext;

 /// <summary>
 /// Maps each key to exactly one child element, and AddControl keeps this dictionary and Children
 /// in step.
 /// </summary>
 IDictionary<string, UIElement> mControlCache;

 /// <summary>
 /// The box keeps its own copy of the item's context, freed on dispose.
 /// </summary>
 public unsafe ItemBox (Context* context)
  {
   mControlCache = new Dictionary<string, UIElement>();
   // Allocates 48 bytes and copies the caller's context into them. ReleaseContext frees this with
   // the same size.
   mListItemContext = NativeMethods.init_from_copy_listitem_Context((Context*)NativeMethods.@new(48u), context);
  }

 public unsafe Context* ListItemContext
  { get { return mListItemContext; } }

 unsafe void ReleaseContext ()
  {
   Context* ctx = mListItemContext;
   // The null check and the reset to null mean that releasing a second time does nothing.
   if (ctx != null)
    {
     NativeMethods.destroy_listitem_Context(ctx);
     NativeMethods.delete(ctx, 48u);
     mListItemContext = null;
    }
   GC.KeepAlive(this);
  }

 public unsafe void SetKeyboardFocus (ControlKeyText* controlKeyName)
  {
   sbyte* text = (sbyte*)controlKeyName;
   string key;
   UIElement elem;
   // The key text sits inline unless the capacity is 16 or more. In that case
   // the first field points to the text.
   if (controlKeyName->mCapacity >= 16u)
    { text = (sbyte*)*(int*)controlKeyName; }
   key = new string(text);
   // An unknown key, or an element that cannot take focus, is ignored without error.
   if (mControlCache.ContainsKey(key))
    {
     elem = mControlCache[key];
     if (elem.Focusable)
      { Keyboard.Focus (elem); }
    }
   GC.KeepAlive(this);
  }

 public event PaigeCtlLeftMouseButtonUpDel PaigeCtlLeftMouseButtonUpEvent
  {
   add
    {
     // Combine with a null list gives back just the new handler. Removing the last handler sets
     // the field to null again.
     pButtonUp = (PaigeCtlLeftMouseButtonUpDel)Delegate.Combine(pButtonUp, value);
    }
   remove
    {
     pButtonUp = (PaigeCtlLeftMouseButtonUpDel)Delegate.Remove(pButtonUp, value);
    }
  }

 public void raise_PaigeCtlLeftMouseButtonUpEvent ()
  {
   PaigeCtlLeftMouseButtonUpDel del = pButtonUp;
   if (del != null)
    { del (); }
  }

 public event PaigeCtlMsgDel PaigeCtlMsgEvent
  {
   add
    {
     pPaigeCtlMsg = (PaigeCtlMsgDel)Delegate.Combine(pPaigeCtlMsg, value);
    }
   remove
    {
     pPaigeCtlMsg = (PaigeCtlMsgDel)Delegate.Remove(pPaigeCtlMsg, value);
    }
  }

 public int raise_PaigeCtlMsgEvent (IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
  {
   PaigeCtlMsgDel del = pPaigeCtlMsg;
   if (del != null)
    {
     // With several subscribers, only the last handler's return value comes back.
     return del (hwnd, msg, wParam, lParam);
    }
   // 1 is the result when nobody subscribes.
   return 1;
  }

 protected unsafe void AddControl (ControlKeyText* controlKeyName, UIElement element)
  {
   sbyte* text = (sbyte*)controlKeyName;
   string key;
   if (controlKeyName->mCapacity >= 16u)
    { text = (sbyte*)*(int*)controlKeyName; }
   key = new string(text);
   // When a key is added again, the old element leaves Children before the new one goes in.
   // Without this, Dictionary.Add would throw on the duplicate key.
   if (mControlCache.ContainsKey(key))
    {
     UIElement cachedElem = mControlCache[key];
     Children.Remove (cachedElem);
     mControlCache.Remove (key);
    }
   mControlCache.Add (key, element);
   Children.Add (element);
   GC.KeepAlive(this);
  }

 protected static IntPtr ControlMsgFilter (IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
  {
   // Leaves every message unhandled and returns zero.
   handled = false;
   if (msg == 258)
    {
     wParam.ToInt32();
    }
   return IntPtr.Zero;
  }

 public ValueType DragStartPoint
  {
   get { return this.mDragStartPoint; }
   set
    {
     this.mDragStartPoint = value;
    }
  }

 protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)]bool disposing)
  {
   // The native context is freed only when Dispose(true) is called.
   if (disposing)
    { ReleaseContext (); }
  }

 public void Dispose ()
  {
   Dispose (true);
   GC.SuppressFinalize(this);
  }
};
}
