/*
 * Describes and wires several pieces of a WPF desktop UI. actionBtnSource maps each sprint-timer
 * action to a button label, tooltip, image file and enabled flag. Two handler classes subscribe
 * dialog button clicks. PaigeHost embeds a native child window built from its own 48-byte heap
 * copy of a list-item context: the constructor allocates it, BuildWindowCore and RefreshLayout use
 * it, and Dispose(true) frees it. ItemBox is a Canvas with delegate-backed events and a drag
 * point, DragImageFrame holds drag data, and SafeIconHandle releases icon handles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Interop;
using Microsoft.Win32.SafeHandles;

using belleria.win;
using belleria.win.wpf;

namespace belleria.win.sprintTimerDialog
{
using NorlaNix;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using ListBox = System.Windows.Controls.ListBox;
using RadioButton = System.Windows.Controls.RadioButton;

/// <summary>
/// Holds the display data for one action button; the constructor fills title, tooltip and image
/// file from the enum, and a value outside the listed members leaves those strings null.
/// </summary>
public class actionBtnSource
{
    public enum FDActionBtn
    {
        kStart = 0,
        kPause,
        kResume,
        kEnd,
        kReset,
        kTweet
    }

    FDActionBtn action;
    string title;
    string tooltip;
    string imgFilename;
    bool isEnabled;
    
    /// <summary>
    /// The MarshalAs(U1) attribute marshals the flag as a one-byte boolean, as on the mIsEnabled
    /// accessors.
    /// </summary>
    public actionBtnSource(FDActionBtn   btn,
                           [MarshalAs(UnmanagedType.U1)] bool setEnabled)
    {
        switch (btn)
        {
            case FDActionBtn.kStart:
                title = "Start Sprint";
                tooltip = "Start timer";
                imgFilename = "";
                break;
            case FDActionBtn.kPause:
                title = "Pause";
                tooltip = "Pause timer";
                imgFilename = "";
                break;
            case FDActionBtn.kResume:
                title = "Resume";
                tooltip = "Resume timer";
                imgFilename = "";
                break;
            case FDActionBtn.kEnd:
                title = "End Sprint";
                tooltip = "End timer";
                imgFilename = "";
                break;
            case FDActionBtn.kReset:
                title = "Reset";
                tooltip = "Reset timer";
                imgFilename = "";
                break;
            case FDActionBtn.kTweet:
                title = "Tweet";
                tooltip = "Share on Twitter";
                imgFilename = "Custom.png";
                break;
        }

        // These two fields are set after the switch, so they hold for every enum value, including
        // unlisted ones.
        action = btn;
        isEnabled = setEnabled;
    }

    public FDActionBtn mAction
    {
        get
        {
            return action;
        }
        set
        {
            action = value;
        }
    }

    public string mTitle
    {
        get
        {
            return title;
        }
        set
        {
            title = value;
        }
    }

    public string mTooltip
    {
        get
        {
            return tooltip;
        }
        set
        {
            tooltip = value;
        }
    }

    public string mImgFilename
    {
        get
        {
            return imgFilename;
        }
        set
        {
            imgFilename = value;
        }
    }

    public bool mIsEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return isEnabled;
        }
        
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            isEnabled = value;
        }
    }
};

}//namespace belleria.win.sprintTimerDialog

/* This internal class should only be used by FWPFTwoButtonMessage */
namespace belleria.win.FWPFTwoButtonMessage
{
    
using NorlaNix;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

partial class FWPFTwoButtonMessageEventHandler
{
    /// <summary>
    /// The dialog window whose buttons RegisterEvents subscribes and which CloseDialog closes.
    /// </summary>
    TwoButtonMessage mXaml;

    /// <summary>
    /// Raw pointer to the owning object, stored as given; nothing in this class frees it.
    /// </summary>
    unsafe belleria.win.wpf.FWPFTwoButtonMessage *mOwner;
    
    public unsafe FWPFTwoButtonMessageEventHandler(TwoButtonMessage    dlgUI,
                                                   belleria.win.wpf.FWPFTwoButtonMessage  *owner)
    {
        mXaml = dlgUI;
        mOwner = owner;
    }

    public void CloseDialog()
    {
        mXaml.Close();
    }

    /// <summary>
    /// Call once after construction: each call adds the handlers again, so a second call would make
    /// every click run them twice.
    /// </summary>
    public void RegisterEvents()
    {
        mXaml.SubscribeButton.Click += OnClickedSubscribe;
        mXaml.ReaderModeButton.Click += OnClickedReaderMode;
    }
    
}

}//namespace belleria.win.FWPFTwoButtonMessage

namespace belleria.win.SubscriptionsDialog
{

using NorlaNix;

using System.Windows;

partial class SubscriptionsEventHandler
{
    SubscriptionOptions mXaml;

    public SubscriptionsEventHandler(SubscriptionOptions dlgUI)
    {
        this.mXaml = dlgUI;
    }

    /// <summary>
    /// Like the other handler class, calling this more than once would attach each click handler
    /// again.
    /// </summary>
    public void RegisterEvents()
    {
        mXaml.YearlySub.Click += OnClickedYearlySub;
        mXaml.MonthlySub.Click += OnClickedMonthlySub;
        mXaml.SubscribeButton.Click += OnClickedSubscribe;
        mXaml.ReadOnlyButton.Click += OnClickedReadOnly;
    }

    public void OnClickedSubscribe(Object sender, RoutedEventArgs args)
    {}

    /// <summary>
    /// The read-only choice only closes the dialog window.
    /// </summary>
    public void OnClickedReadOnly(Object sender, RoutedEventArgs args)
    {
        mXaml.Close();
    }

};

}//namespace belleria.win.SubscriptionsDialog

namespace belleria.win.wpf
{

using belleria.win;
using NorlaNix;

using belleria.listitem;

using System.Windows.Media.Imaging;
using System.Windows;

public class EventHandler
{
    
}

public unsafe partial class PaigeHost : HwndHost, IKeyboardInputSink
{
    
    /// <summary>
    /// Points to a 48-byte native block allocated by the constructor and freed by Dispose(true);
    /// BuildWindowCore and RefreshLayout both read it.
    /// </summary>
    belleria.listitem.Context * mListItemContext;

    /// <summary>
    /// Null until BuildWindowCore stores the window it creates.
    /// </summary>
    HWND__ *mClientHwnd;

    /// <summary>
    /// Two nested try/finally blocks guard construction: the inner frees the buffer if the call
    /// into Module1.pql throws before copied is set, and the outer calls base.Dispose(true) if
    /// anything throws before constructed is set.
    /// </summary>
    public unsafe PaigeHost(belleria.listitem.Context * context)
    {
        mClientHwnd = null;
        bool constructed = false;

        try
        {
            belleria.listitem.Context * buffer = (belleria.listitem.Context *)Module1.@new(48u);
            bool copied = false;
            belleria.listitem.Context * copy;

            try
            {
                // Copy the context into the allocated buffer
                if (buffer != null)
                {
                    copy = Module1.pql(buffer, context);
                }
                else
                {
                    // If allocation returned null, the field ends up null, and later calls receive
                    // a null context.
                    copy = null;
                }
                copied = true;
            }
            finally
            {
                if (!copied)
                {
                    Module1.delete((void *)buffer, 48u);
                }
            }

            mListItemContext = copy;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }
    
    /// <summary>
    /// Calls Module1.pqk on the block, then frees it with the same 48-byte size used for
    /// allocation; it does nothing when the pointer is null.
    /// </summary>
    void DeleteListItemContext()
    {
        belleria.listitem.Context * ptr = mListItemContext;

        if (ptr != null) 
        {
            /* Invoke destructor */

            Module1.pqk(ptr);

        
            Module1.delete((void *)ptr, 48u);
        }
    }
    
    /// <summary>
    /// WPF calls this when the host needs its window. The context and parent handle go to
    /// Module1.vqq, and the returned window is stored and re-parented under the parent. It is
    /// returned wrapped in a HandleRef, which holds IntPtr.Zero if vqq returned null.
    /// </summary>
    protected override unsafe System.Runtime.InteropServices.HandleRef BuildWindowCore(System.Runtime.InteropServices.HandleRef hwndParent)
    {
        HWND__ *hwndHost;
        
        IntPtr parentHwnd = hwndParent.Handle;
        {
            hwndHost = Module1.vqq(mListItemContext, (int)parentHwnd.ToInt64());
        }
        

        mClientHwnd = hwndHost;

        if (hwndHost != null)
        {
            IntPtr hostHwnd = hwndParent.Handle;
            Module1.SetParent(mClientHwnd, (int)hostHwnd.ToInt64());
        }

        IntPtr i = new IntPtr(hwndHost);
        HandleRef href = new System.Runtime.InteropServices.HandleRef(this, i);
        return href;
    }
    
    /// <summary>
    /// Destroys the stored window instead of the passed handle; they match because BuildWindowCore
    /// returned that same window.
    /// </summary>
    protected override unsafe void DestroyWindowCore(System.Runtime.InteropServices.HandleRef hwnd)
    {
        Module1.DestroyWindow(mClientHwnd);
    }

    /// <summary>
    /// Every message is reported as unhandled with a zero result, so this host intercepts nothing.
    /// </summary>
    protected override IntPtr WndProc(
          IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref  bool handled)
    {
        handled = false;
        IntPtr intPtr = IntPtr.Zero;
        return intPtr;
    }

    /// <summary>
    /// Writes the scale as an eight-byte double at byte offset 40, which fills bytes 40 to 47, the
    /// last eight of the 48-byte block. It then passes the window and context to Module1.vqp, so it
    /// must run after BuildWindowCore has set mClientHwnd.
    /// </summary>
    public unsafe void RefreshLayout(double scaleFactor)
    {
        *(double *)((byte *)mListItemContext + 40) = scaleFactor;
        Module1.vqp(mClientHwnd, mListItemContext);
    }
    
    /// <summary>
    /// When CreatePaigeCache returns null, the canvas is left unchanged.
    /// </summary>
    public static void InitializePaigeCache(IntPtr contextWrapper, Canvas itemCanvas)
    {
        System.Windows.Controls.Image img = CreatePaigeCache(contextWrapper);

        if (img != null)
        {
            itemCanvas.Children.Add(img);
        }
    }

    public HWND__ * GetClientHwnd()
    {
        return mClientHwnd;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // The disposing path frees the native block and then nulls the pointer, so a repeated call
        // finds null and frees nothing twice. The finally block makes sure base.Dispose runs even
        // if freeing throws.
        if (A_0)
        {
            try
            {
                DeleteListItemContext();
                mListItemContext = null;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            // The finalizer path leaves the native block alone and only disposes the base.
            base.Dispose(false);
        }
    }

    
}// class PaigeHost : HwndHost, IKeyboardInputSink 

public unsafe class ItemBox : Canvas, System.IDisposable
{

    public PaigeCtlLeftMouseButtonUpDel pButtonUp;
    
    public PaigeCtlMsgDel pPaigeCtlMsg;
    
    /// <summary>
    /// Stored as a boxed ValueType, so readers must cast it back to the concrete point type they
    /// stored.
    /// </summary>
    ValueType DragStart;

    belleria.listitem.Context * mListItemContext;

    IDictionary<string, UIElement> mControlCache;

    /// <summary>
    /// The custom accessors combine handlers into the public pButtonUp field, so code can also
    /// assign that field directly and bypass add and remove.
    /// </summary>
    public event PaigeCtlLeftMouseButtonUpDel PaigeCtlLeftMouseButtonUpEvent
    {
        add
        {
            pButtonUp = (PaigeCtlLeftMouseButtonUpDel)PaigeCtlLeftMouseButtonUpDel.Combine(pButtonUp, value);
        }

        remove
        {
            pButtonUp = (PaigeCtlLeftMouseButtonUpDel)PaigeCtlLeftMouseButtonUpDel.Remove(pButtonUp, value);
        }
        
    }

    public void raise_PaigeCtlLeftMouseButtonUpEvent()
    {
        // Copies the delegate to a local first, so a handler removed between the null check and
        // the call cannot leave a null to invoke.
        PaigeCtlLeftMouseButtonUpDel pEvent = pButtonUp;
        if (pEvent != null)
        {
            pEvent();
        }
    }

    public event PaigeCtlMsgDel PaigeCtlMsgEvent
    {
        add
        {
            pPaigeCtlMsg = (PaigeCtlMsgDel)PaigeCtlMsgDel.Combine(pPaigeCtlMsg, value);
        }

        remove
        {
            pPaigeCtlMsg = (PaigeCtlMsgDel)PaigeCtlMsgDel.Remove(pPaigeCtlMsg, value);
        }
        
    }

    /// <summary>
    /// With several handlers, the multicast call returns the last handler's result; with none it
    /// returns 1.
    /// </summary>
    public int raise_PaigeCtlMsgEvent(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
    {
        PaigeCtlMsgDel pEvent = pPaigeCtlMsg;
        if (pEvent != null)
        {
            return pEvent(hwnd, msg, wParam, lParam);
        }
        return 1;
    }

    /// <summary>
    /// Marks every message unhandled and returns zero.
    /// </summary>
    protected static IntPtr ControlMsgFilter(IntPtr hwnd, int msg, 
                                      IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        handled = false;
        if (msg == 258)
        {
            int message = wParam.ToInt32();
        }
        return IntPtr.Zero;
    }

    void DeleteListItemContext()
    {
        belleria.listitem.Context * ptr = mListItemContext;

        if (ptr != null) 
        {
            /* Invoke destructor */

            Module1.pqk(ptr);

        
            Module1.delete((void *)ptr, 48u);
        }
        
    }

    public ValueType DragStartPoint
    {
        get
        {
            return DragStart;
        }
        set
        {
            DragStart = value;
        }
    }

    /// <summary>
    /// Only the disposing path frees the context, and the pointer is nulled so repeat calls do
    /// nothing.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            DeleteListItemContext();
            mListItemContext = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The native block was already freed above, so finalization is suppressed.
        GC.SuppressFinalize(this);
    }
    
}

/// <summary>
/// Pairs a rendered bitmap frame with the item's boxed rectangle and ID for a drag operation.
/// </summary>
class DragImageFrame
{
    string mItemID;

    ValueType DragRect;

    BitmapFrame mFrame;
    
    public DragImageFrame(BitmapFrame frame, ValueType rect, string itemID)
    {
        mFrame = frame;
        DragRect = rect;
        mItemID = itemID;
    }

    public ValueType ItemRect
    {
        get
        {
            return DragRect;
        }
        set
        {
            DragRect = value;
        }
    }

    public string ItemID
    {
        get
        {
            return mItemID;
        }
        set
        {
            mItemID = value;
        }
    }

    public BitmapFrame Frame
    {
        get
        {
            return mFrame;
        }
        set
        {
            mFrame = value;
        }
    }
}; // class DragImageFrame

/// <summary>
/// Passing true to the base makes this wrapper own the handle, so ReleaseHandle runs once for any
/// handle that is not 0 or -1.
/// </summary>
public class SafeIconHandle : SafeHandleZeroOrMinusOneIsInvalid
{

    public SafeIconHandle()
        : base(true)
    {
    }

    /// <summary>
    /// Returns true when DestroyIcon reports success (nonzero). The handle is then set to -1, which
    /// the base class treats as invalid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected override unsafe bool ReleaseHandle()
    {
        int result;
        if (Module1.DestroyIcon((HICON__ *)(void *)handle) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
       
        bool released = result != 0;
        IntPtr invalidHandle = (IntPtr)(-1);
        handle = invalidHandle;
        return released;
    }
    
}

}// namespace belleria.win.wpf
