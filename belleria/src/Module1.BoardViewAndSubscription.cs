/*
 * Bridges native view and dialog objects to WPF objects. Managed objects sit in four-byte slots
 * inside native memory, and each slot holds a GCHandle as an int. One helper family allocates a
 * handle with no target and writes it into the slot, others turn the int back into a handle to
 * read or replace its Target, and a free helper releases the handle and zeroes the slot, so
 * allocation must come before any get or set and freeing comes last. Board view helpers use these
 * slots to install a BoardView as the root visual, route its named controls to a
 * BoardViewEventHandler, answer wheel and focus queries, and size the window for DPI. Dialog
 * helpers reach a TwoButtonMessage or SubscriptionOptions through an implementation pointer at
 * offset 4, and color helpers convert between 16-bit and 8-bit channels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using NorlaNix;
using belleria.win.wpf;

internal partial class Module1
{
    /// <summary>
    /// Allocates a GCHandle with no target and stores its value as a 32-bit int in the first four
    /// bytes at a, so later helpers can rebuild the handle from that int; the slot has to be
    /// released through the matching free helper or the handle stays allocated.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bpp* pll(bpp* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the int in the slot and casts its Target; the slot must hold a
    /// handle from plp, and the cast throws if the Target is another type.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static belleria.win.sprintTimerDialog.SprintTimerDlgEventHandler plm(bpq* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (belleria.win.sprintTimerDialog.SprintTimerDlgEventHandler)__return_handle.Target;
    }

    /// <summary>
    /// Replaces the Target of the existing handle instead of allocating a new one, so the int in
    /// the slot stays the same and every copy of it sees the new object.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bpq* pln(bpq* a, belleria.win.sprintTimerDialog.SprintTimerDlgEventHandler t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the handle, then zeroes the slot so it reads as empty; plm and pln must not be used on
    /// the slot afterwards.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void plo(bpq* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bpq* plp(bpq* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the raw pointer kept in the first four bytes of the holder.
    /// </summary>
    internal unsafe static SprintTimerDlgPImpl* plq(std.bpr* a) => (SprintTimerDlgPImpl*)*(int*)a;

    /// <summary>
    /// Calls plv only for a non-zero pointer, so an empty holder is left alone.
    /// </summary>
    internal unsafe static void plr(std.bpr* a)
    {
        int ptr = *(int*)a;
        if (ptr != 0)
        {
            plv((std.bpt*)a, (SprintTimerDlgPImpl*)ptr);
        }
    }

    /// <summary>
    /// Overwrites the stored pointer without calling plv on the previous one.
    /// </summary>
    internal unsafe static std.bpr* pls(std.bpr* a, SprintTimerDlgPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// The pointer field sits at offset 0, so the holder's own address doubles as the address of
    /// that field.
    /// </summary>
    internal unsafe static SprintTimerDlgPImpl** plt(std.bps* a) => (SprintTimerDlgPImpl**)a;

    internal unsafe static std.bpt* plu(std.bps* a) => (std.bpt*)a;

    internal unsafe static SprintTimerDlgPImpl** plx(std.bpu* a) => (SprintTimerDlgPImpl**)a;

    internal unsafe static std.bpt* ply(std.bpu* a) => (std.bpt*)a;

    internal unsafe static std.bps* plz(std.bps* a, SprintTimerDlgPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Copies the pointer value from source into the new holder; the tag argument only picks this
    /// overload and is never read.
    /// </summary>
    internal unsafe static std.bpu* pma(std.bpu* a, std._Zero_then_variadic_args_t tag, SprintTimerDlgPImpl** source)
    {
        *(int*)a = *(int*)source;
        return a;
    }

    internal unsafe static SprintTimerDlgPImpl** pmb(SprintTimerDlgPImpl** _Arg) => _Arg;

    /// <summary>
    /// Zeroes both 32-bit fields at offsets 0 and 4, giving a point at the origin.
    /// </summary>
    internal unsafe static CPoint* pmc(CPoint* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// The message object keeps its implementation pointer at offset 4.
    /// </summary>
    internal unsafe static FWPFTwoButtonMessagePImpl* pmd(FWPFTwoButtonMessage* a) => (FWPFTwoButtonMessagePImpl*)*(int*)((byte*)a + 4);

    /// <summary>
    /// Follows the implementation pointer at offset 4, then the handle slot at offset 4 inside that
    /// implementation, and shows the TwoButtonMessage found there as a dialog.
    /// </summary>
    internal unsafe static void pms(FWPFTwoButtonMessage* a)
    {
        FWPFDisplayMgr.ShowDialog(pmv((bpv*)(*(int*)((byte*)a + 4) + 4)));
    }

    /// <summary>
    /// Closing goes through the slot at offset 0 of the same implementation, which holds the event
    /// handler, while showing uses the slot at offset 4.
    /// </summary>
    internal unsafe static void pmt(FWPFTwoButtonMessage* a) => pmz((bpw*)*(int*)((byte*)a + 4)).CloseDialog();

    /// <summary>
    /// pmu and pmv read the slot in the same way, so either gives the same TwoButtonMessage.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static TwoButtonMessage pmu(bpv* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (TwoButtonMessage)__return_handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static TwoButtonMessage pmv(bpv* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (TwoButtonMessage)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bpv* pmw(bpv* a, TwoButtonMessage t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees and zeroes the bpv slot in the same way plo does for its slot.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pmx(bpv* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bpv* pmy(bpv* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the FWPFTwoButtonMessage event handler held in a bpw slot; pmt calls CloseDialog on
    /// it.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static belleria.win.FWPFTwoButtonMessage.FWPFTwoButtonMessageEventHandler pmz(bpw* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (belleria.win.FWPFTwoButtonMessage.FWPFTwoButtonMessageEventHandler)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bpw* pna(bpw* a, belleria.win.FWPFTwoButtonMessage.FWPFTwoButtonMessageEventHandler t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pnb(bpw* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bpw* pnc(bpw* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    internal unsafe static FWPFTwoButtonMessagePImpl* pnd(std.bpy* a) => (FWPFTwoButtonMessagePImpl*)*(int*)a;

    /// <summary>
    /// As in plr, pni runs only when the stored pointer is non-zero.
    /// </summary>
    internal unsafe static void pne(std.bpy* a)
    {
        int ptr = *(int*)a;
        if (ptr != 0)
        {
            pni((std.bqb*)a, (FWPFTwoButtonMessagePImpl*)ptr);
        }
    }

    internal unsafe static std.bpy* pnf(std.bpy* a, FWPFTwoButtonMessagePImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal unsafe static FWPFTwoButtonMessagePImpl** png(std.bqa* a) => (FWPFTwoButtonMessagePImpl**)a;

    internal unsafe static std.bqb* pnh(std.bqa* a) => (std.bqb*)a;

    internal unsafe static FWPFTwoButtonMessagePImpl** pnk(std.bqd* a) => (FWPFTwoButtonMessagePImpl**)a;

    internal unsafe static std.bqb* pnl(std.bqd* a) => (std.bqb*)a;

    internal unsafe static std.bqa* pnm(std.bqa* a, FWPFTwoButtonMessagePImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Copies the pointer from source; the tag is not read.
    /// </summary>
    internal unsafe static std.bqd* pnn(std.bqd* a, std._Zero_then_variadic_args_t tag, FWPFTwoButtonMessagePImpl** source)
    {
        *(int*)a = *(int*)source;
        return a;
    }

    internal unsafe static FWPFTwoButtonMessagePImpl** pno(FWPFTwoButtonMessagePImpl** _Arg) => _Arg;

    /// <summary>
    /// Treats the subscribe alert dialog as a two-button message, so its layout must begin the same
    /// way, with the implementation pointer at offset 4.
    /// </summary>
    internal unsafe static void pnz(SubscribeAlertDialog* a) => pmt((FWPFTwoButtonMessage*)a);

    /// <summary>
    /// SubscriptionsDialog also keeps its implementation pointer at offset 4.
    /// </summary>
    internal unsafe static SubscriptionsDialogPImpl* poa(SubscriptionsDialog* a) => (SubscriptionsDialogPImpl*)*(int*)((byte*)a + 4);

    internal unsafe static void pol(SubscriptionsDialogPImpl* a)
    {
    }

    /// <summary>
    /// Shows the SubscriptionOptions held in the handle slot at offset 4 of the implementation.
    /// </summary>
    internal unsafe static void pop(SubscriptionsDialog* a)
    {
        FWPFDisplayMgr.ShowDialog(por((bqf*)(*(int*)((byte*)a + 4) + 4)));
    }

    internal unsafe static void poq(SubscriptionsDialog* a)
    {
    }

    [SecuritySafeCritical]
    internal unsafe static SubscriptionOptions por(bqf* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (SubscriptionOptions)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bqf* pos(bqf* a, SubscriptionOptions t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pot(bqf* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bqf* pou(bqf* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Stores a SubscriptionsDialog event handler as the Target of a bqg slot that pox allocated.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bqg* pov(bqg* a, belleria.win.SubscriptionsDialog.SubscriptionsEventHandler t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pow(bqg* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bqg* pox(bqg* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    internal unsafe static SubscriptionsDialogPImpl* poy(std.bpx* a) => (SubscriptionsDialogPImpl*)*(int*)a;

    /// <summary>
    /// ppd runs only when the stored pointer is non-zero.
    /// </summary>
    internal unsafe static void poz(std.bpx* a)
    {
        int ptr = *(int*)a;
        if (ptr != 0)
        {
            ppd((std.bqh*)a, (SubscriptionsDialogPImpl*)ptr);
        }
    }

    internal unsafe static std.bpx* ppa(std.bpx* a, SubscriptionsDialogPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal unsafe static SubscriptionsDialogPImpl** ppb(std.bpz* a) => (SubscriptionsDialogPImpl**)a;

    internal unsafe static std.bqh* ppc(std.bpz* a) => (std.bqh*)a;

    internal unsafe static SubscriptionsDialogPImpl** ppf(std.bqc* a) => (SubscriptionsDialogPImpl**)a;

    internal unsafe static std.bqh* ppg(std.bqc* a) => (std.bqh*)a;

    internal unsafe static std.bpz* pph(std.bpz* a, SubscriptionsDialogPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Copies the pointer from source; the tag is not read.
    /// </summary>
    internal unsafe static std.bqc* ppi(std.bqc* a, std._Zero_then_variadic_args_t tag, SubscriptionsDialogPImpl** source)
    {
        *(int*)a = *(int*)source;
        return a;
    }

    internal unsafe static SubscriptionsDialogPImpl** ppj(SubscriptionsDialogPImpl** _Arg) => _Arg;

    /// <summary>
    /// Rounds by passing the value on to lroundf as a float.
    /// </summary>
    internal static int lround(float _Xx) => lroundf(_Xx);

    /// <summary>
    /// Returns the largest finite double.
    /// </summary>
    internal static double ppk() => double.MaxValue;

    internal unsafe static void ppp(FDDisplayPane* a)
    {
    }

    internal unsafe static void ppq(FDDisplayPane* a)
    {
    }

    /// <summary>
    /// Reads the list item pointer stored at offset 220 of the item.
    /// </summary>
    internal unsafe static FDListItem* ppv(FDItem* a) => (FDListItem*)*(int*)((byte*)a + 220);

    internal unsafe static void pqa(FDBeatBoardPane* a, FDScene* scene)
    {
    }

    /// <summary>
    /// Scales a 16-bit channel down to 8 bits: 65535 gives 255, and 32768 gives 127.50..., which
    /// rounds to 128.
    /// </summary>
    internal static byte pqd(int component) => (byte)lround(component * 255.0 / 65535.0);

    /// <summary>
    /// Scales an 8-bit channel up to 16 bits: 255 gives 65535, and 128 gives exactly 32896, which
    /// pqd maps back to 128.
    /// </summary>
    internal static int pqe(int component) => lround(component * 65535.0 / 255.0);

    /// <summary>
    /// Scales a size given at 96 DPI by the factor that vqr returns: with a factor of 144, 600
    /// becomes 900, and a factor of 96 leaves the size unchanged.
    /// </summary>
    internal static int pqf(int number)
    {
        float dpiFactor;
        dpiFactor = vqr(FDCoreUtils.FDDpiSteps.dpiSteps_0);
        return lroundf((float)((float)number * (double)dpiFactor / 96.0));
    }

    /// <summary>
    /// Builds an opaque WPF color by scaling each 16-bit channel of the FDColor to 8 bits with the
    /// same formula as pqd; red, green and blue come from vhy, vhz and via.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Color pqi(FDColor* color)
    {
        byte red;
        byte green;
        byte blue;

        blue = (byte)lround(via(color) * 255.0 / 65535.0);
        green = (byte)lround(vhz(color) * 255.0 / 65535.0);
        red = (byte)lround(vhy(color) * 255.0 / 65535.0);
        return Color.FromRgb(red, green, blue);
    }

    /// <summary>
    /// Creates a new brush on every call.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static SolidColorBrush pqj(FDColor* color) => new SolidColorBrush(pqi(color));

    /// <summary>
    /// Runs pqk on the context, then frees its 48 bytes only when bit 0 of flags is set. With flags
    /// 0 the cleanup happens in place, and with flags 1 the memory is also released. The pointer is
    /// returned in both cases, even after it has been freed.
    /// </summary>
    internal unsafe static void* pqm(fd.listitem.Context* a, uint flags)
    {
        pqk(a);
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 48u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Cleans up the member that starts at offset 24 of the buffer.
    /// </summary>
    internal unsafe static void pqn(fd.listitem.CacheBuffer* a)
    {
        pyi((std.bsr*)((byte*)a + 24));
    }

    /// <summary>
    /// Passes the context's address as an IntPtr, so the context has to stay at that address for as
    /// long as the cache uses it.
    /// </summary>
    internal unsafe static void pqo(fd.listitem.Context* context, Canvas itemCanvas)
    {
        IntPtr contextPtr = new IntPtr((void*)context);
        PaigeHost.InitializePaigeCache(contextPtr, itemCanvas);
    }

    /// <summary>
    /// Order matters here. The BoardView goes into the slot at offset 64 first and is read back
    /// from that slot to become the root element at offset 16, which then becomes RootVisual of the
    /// object in the slot at offset 12. A string-keyed dictionary of ItemBox objects goes into the
    /// slot at offset 72. All four slots must already be allocated.
    /// </summary>
    internal unsafe static void pqr(BoardViewImp* a)
    {
        brt* associations;
        bsa* rootElement;

        associations = (brt*)((byte*)a + 64);
        ptz(associations, new BoardView());
        rootElement = (bsa*)((byte*)a + 16);
        pug(rootElement, pty(associations));
        puj((bsb*)((byte*)a + 12)).RootVisual = puf(rootElement);
        ptu((bry*)((byte*)a + 72), new Dictionary<string, ItemBox>());
    }

    internal unsafe static void pqs(std.brf* a)
    {
    }

    internal unsafe static void pqt(std.brg* a)
    {
    }

    /// <summary>
    /// Stores the view pointer at offset 60; prh reads it and prl acts on it.
    /// </summary>
    internal unsafe static void prg(FWPFBeatBoardPane* a, FWPFBoardView* view)
    {
        *(int*)((byte*)a + 60) = (int)view;
    }

    internal unsafe static FWPFBoardView* prh(FWPFBeatBoardPane* a) => (FWPFBoardView*)*(int*)((byte*)a + 60);

    internal unsafe static int pri(FWPFBeatBoardPane* a) => 1;

    /// <summary>
    /// Calls vph only when a view pointer has been stored, so a pane with no view does nothing.
    /// </summary>
    internal unsafe static void prl(FWPFBeatBoardPane* a)
    {
        uint view;

        view = (uint)(*(int*)((byte*)a + 60));
        if (view != 0u)
        {
            vph(view);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool prm(FWPFBeatBoardPane* a) => true;

    internal unsafe static int pro(FWPFBeatBoardPane* a) => 100;

    /// <summary>
    /// Allocates 176 bytes and constructs the view with prv. If construction throws, the finally
    /// block frees the memory before the exception moves on, and a null allocation returns null
    /// without constructing anything.
    /// </summary>
    internal unsafe static CObject* prp()
    {
        FWPFBoardView* memory = (FWPFBoardView*)@new(176u);
        bool constructed = false;
        FWPFBoardView* view;
        try
        {
            view = memory != null ? prv(memory) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                nrh((void*)memory);
            }
        }
        return (CObject*)view;
    }

    internal unsafe static CRuntimeClass* prq() => vpf();

    internal unsafe static AFX_MSGMAP* prt(FWPFBoardView* a) => pru();

    /// <summary>
    /// Loads an icon and a cursor from the module's resources and registers a window class with
    /// them. It writes the class name into lpszClass, at offset 40 of the CREATESTRUCTW, before
    /// passing the structure on to vpe, so the window is created with that class.
    /// </summary>
    internal unsafe static int prz(FWPFBoardView* a, tagCREATESTRUCTW* cs)
    {
        HICON__* cursor;
        HICON__* icon;
        AfxGetModuleState();
        icon = LoadIconW(AfxFindResourceHandle(128, 14), 128);
        AfxGetModuleState();
        cursor = LoadCursorW(AfxFindResourceHandle(32512, 12), 32512);
        *(int*)((byte*)cs + 40) = (int)AfxRegisterWndClass(11u, cursor, 6, icon);
        return vpe((CView*)a, cs);
    }

    /// <summary>
    /// Creates the window with bit 0x10000000 cleared from the requested style. A zero result from
    /// vpd is returned as 0; on success EnableScrollBar is called on the handle at offset 32 and
    /// the method returns 1.
    /// </summary>
    internal unsafe static int psa(FWPFBoardView* a, char* lpszClassName, char* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID, CCreateContext* pContext)
    {
        if (vpd((CWnd*)a, lpszClassName, lpszWindowName, dwStyle & 4026531839u, rect, pParentWnd, nID, pContext) == 0)
        {
            return 0;
        }
        EnableScrollBar(*(int*)((byte*)a + 32), 3u, 0u);
        return 1;
    }

    internal unsafe static void pse(boost.iterators.brl* a)
    {
    }

    internal unsafe static void psg(boost.iterators.brp* a)
    {
    }

    /// <summary>
    /// The display pane pointer is kept at offset 20 of the view.
    /// </summary>
    internal unsafe static FDDisplayPane* psl(FWPFBoardView* a) => (FDDisplayPane*)*(int*)((byte*)a + 20);

    /// <summary>
    /// Returns 0 when no pane is set, instead of calling vpa.
    /// </summary>
    internal unsafe static short psm(FWPFBoardView* a)
    {
        int pane;
        pane = *(int*)((byte*)a + 20);
        if (pane == 0)
        {
            return 0;
        }
        return vpa(pane);
    }

    internal unsafe static void psn(FWPFBoardView* a)
    {
    }

    /// <summary>
    /// Clearing OverrideCursor when the drag ends hands cursor choice back to the elements under
    /// the mouse.
    /// </summary>
    internal unsafe static void psp(FWPFBoardView* a, FDPoint* where, FWDragSource* source, [MarshalAs(UnmanagedType.U1)] bool destChanged)
    {
        Mouse.OverrideCursor = null;
    }

    /// <summary>
    /// Accepts every drop position and source.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool psq(FWPFBoardView* a, FDPoint* where, FWDragSource* source) => true;

    internal unsafe static void pss(std.aat* a)
    {
        ptn((std.brv*)a);
    }

    /// <summary>
    /// Writes the DPI-scaled size of 600 by 550 into ptMinTrackSize (offsets 24 and 28 of
    /// MINMAXINFO), so the window cannot be resized below it; with a factor of 144 the limit is 900
    /// by 825.
    /// </summary>
    internal unsafe static void pst(FWPFBoardView* a, tagMINMAXINFO* lpMMI)
    {
        int minHeight;
        int minWidth;
        minWidth = pqf(600);
        minHeight = pqf(550);
        *(int*)((byte*)lpMMI + 24) = minWidth;
        *(int*)((byte*)lpMMI + 28) = minHeight;
    }

    /// <summary>
    /// Reaches the root element through the implementation at offset 144 and its slot at offset 16,
    /// then passes the wheel delta to horizontal scrolling; nothing happens when the root or the
    /// control named boardViewControl is absent.
    /// </summary>
    internal unsafe static void psu(FWPFBoardView* a, uint nFlags, short zDelta, CPoint point)
    {
        FrameworkElement rootElement;
        BoardView boardViewControl;
        rootElement = puf((bsa*)(*(int*)((byte*)a + 144) + 16));
        if (rootElement == null)
        {
            boardViewControl = null;
        }
        else
        {
            boardViewControl = rootElement.FindName("boardViewControl") as BoardView;
        }
        if (boardViewControl != null)
        {
            boardViewControl.scrollViewer_HorizontalScroll(zDelta);
        }
    }

    /// <summary>
    /// Builds a pair that holds the two pointers at offsets 0 and 4.
    /// </summary>
    internal unsafe static j.__l2.bql* psx(j.__l2.bql* a, brt* first, std.fq* second)
    {
        *(int*)a = (int)first;
        *(int*)((byte*)a + 4) = (int)second;
        return a;
    }

    /// <summary>
    /// Stores a new handler bound to this view in the slot at offset 20 of the implementation at
    /// offset 144, then reads it back, so the events below are hooked to the object the slot owns.
    /// Each named control is found from the root element and routed to that handler. AllowDrop is
    /// set so that WPF raises Drop and DragOver on the canvas.
    /// </summary>
    internal unsafe static void psz(FWPFBoardView* a)
    {
        BoardViewEventHandler eventHandler;
        FrameworkElement selectorRoot;
        FrameworkElement sliderRoot;
        FrameworkElement scrollRoot;
        FrameworkElement canvasRoot;
        puc((brz*)(*(int*)((byte*)a + 144) + 20), new BoardViewEventHandler(a));
        eventHandler = (BoardViewEventHandler)qjz((brz*)(*(int*)((byte*)a + 144) + 20));
        canvasRoot = puf((bsa*)(*(int*)((byte*)a + 144) + 16));
        Canvas drawingView = canvasRoot == null ? null : canvasRoot.FindName("gridCanvas") as Canvas;
        drawingView.MouseLeftButtonDown += new MouseButtonEventHandler(eventHandler.BoardMouseDownLeft);
        drawingView.MouseLeftButtonUp += new MouseButtonEventHandler(eventHandler.BoardMouseUpLeft);
        drawingView.MouseRightButtonDown += new MouseButtonEventHandler(eventHandler.BoardMouseDownRight);
        drawingView.MouseRightButtonUp += new MouseButtonEventHandler(eventHandler.BoardMouseUpRight);
        drawingView.MouseMove += new MouseEventHandler(eventHandler.BoardMouseMove);
        drawingView.AllowDrop = true;
        drawingView.Drop += new DragEventHandler(eventHandler.BoardDrop);
        drawingView.DragOver += new DragEventHandler(eventHandler.BoardDragOver);
        drawingView.GiveFeedback += new GiveFeedbackEventHandler(eventHandler.BoardGiveFeedback);
        drawingView.QueryContinueDrag += new QueryContinueDragEventHandler(eventHandler.BoardQueryContinueDragEvent);
        scrollRoot = puf((bsa*)(*(int*)((byte*)a + 144) + 16));
        ScrollViewer scrollViewer = scrollRoot == null ? null : scrollRoot.FindName("scrollViewer") as ScrollViewer;
        scrollViewer.ScrollChanged += new ScrollChangedEventHandler(eventHandler.ScrollChanged);
        sliderRoot = puf((bsa*)(*(int*)((byte*)a + 144) + 16));
        Slider zoomSlider = sliderRoot == null ? null : sliderRoot.FindName("zoomSlider") as Slider;
        zoomSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(eventHandler.ZoomLevelChanged);
        selectorRoot = puf((bsa*)(*(int*)((byte*)a + 144) + 16));
        ComboBox boardSelector = selectorRoot == null ? null : selectorRoot.FindName("boardSelector") as ComboBox;
        boardSelector.SelectionChanged += new SelectionChangedEventHandler(eventHandler.BoardSelectionChanged);
    }

    /// <summary>
    /// Returns false when no implementation is set. Otherwise it returns true when the focused
    /// window maps to this view, and if not, the BoardView's own ContainsFocus decides.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ptd(FWPFBoardView* a)
    {
        if (*(int*)((byte*)a + 144) == 0)
        {
            return false;
        }
        if ((void*)vpi(GetFocus()) == (void*)a)
        {
            return true;
        }
        return ptx((brt*)(*(int*)((byte*)a + 144) + 64)).ContainsFocus();
    }

    /// <summary>
    /// Stores the double pointer as the object's only field.
    /// </summary>
    internal unsafe static k.__l2.bru* ptg(k.__l2.bru* a, double* b)
    {
        *(int*)a = (int)b;
        return a;
    }

    /// <summary>
    /// Decrements the int at offset 8 and returns the same address, acting as a pre-decrement.
    /// </summary>
    internal unsafe static boost.iterators.brl* ptq(boost.iterators.detail.brw* a)
    {
        *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) - 1;
        return (boost.iterators.brl*)a;
    }

    /// <summary>
    /// Gets the FDUUID by passing the same address to qjv.
    /// </summary>
    internal unsafe static FDUUID* pts(boost.iterators.detail.brw* a) => qjv((boost.iterators.brl*)a);

    /// <summary>
    /// Returns the dictionary of ItemBox objects that pqr places in the slot at offset 72.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static IDictionary<string, ItemBox> ptt(bry* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (IDictionary<string, ItemBox>)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bry* ptu(bry* a, IDictionary<string, ItemBox> t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void ptv(bry* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static bry* ptw(bry* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// ptx and pty read the same slot in the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static BoardView ptx(brt* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (BoardView)__return_handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static BoardView pty(brt* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (BoardView)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static brt* ptz(brt* a, BoardView t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pua(brt* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static brt* pub(brt* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Sets the Target of a brz slot; psz stores its BoardViewEventHandler this way and reads it
    /// back with qjz.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static brz* puc(brz* a, belleria.win.wpf.EventHandler t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void pud(brz* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal unsafe static brz* pue(brz* a)
    {
        IntPtr __return_value = (IntPtr)GCHandle.Alloc(null);

        *(int*)a = (int)__return_value.ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the root element held in the slot, or null when no Target has been set; psu and psz
    /// check for that null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static FrameworkElement puf(bsa* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;;
        return (FrameworkElement)__return_handle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static bsa* pug(bsa* a, FrameworkElement t)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the root element's handle and zeroes the slot, so the slot must be allocated again
    /// before puf or pug can use it.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal unsafe static void puh(bsa* a)
    {
        IntPtr __return_value = new IntPtr(*(int*)a);
        GCHandle __return_handle = (GCHandle)__return_value;
        __return_handle.Free();
        *(int*)a = 0;
    }
}
