/*
 * Connects managed WPF objects to raw native memory through static helpers that read and write
 * 32-bit slots at fixed byte offsets. Some slots hold a GCHandle for a TemplateChooser, a
 * TutorialPopover or an event handler. These follow one lifecycle: one overload allocates a handle
 * to null, a setter replaces its target, getters read it back, and a free call releases it and
 * writes zero. Other helpers treat pairs or triples of addresses as begin, end and end-of-reserved
 * ranges, walking 52-byte, 44-byte or 4-byte entries. A further group works on character storage
 * that is either inline or behind a pointer, chosen by the value at offset 20. rar wires a
 * popover, its handler and its owner window together through these slots.
 */
#pragma warning disable CS0164, CS0219, CS0414

using NorlaNix;
using std;
using belleria.win.TutorialPopover;
using belleria.win.templateChooserDialog;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Security;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

internal partial class Module1
{
    /// Return Type: void*
    ///p0: void*
    ///p1: void*
    ///p2: unsigned int
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void* memmove(
        void* p0,
        void* p1, 
        uint p2);

    /// Return Type: HWND__*
    ///p0: HWND__*
    ///p1: HWND__**
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern HWND__* vcd(
        HWND__* p0, 
        HWND__** p1);

    /// <summary>
    /// Converts the 32-bit value at offset 0 back into a GCHandle and returns its target cast to
    /// TemplateChooser; qxh is identical. The slot must have been set up by a qxk overload and not
    /// yet released by qxj. A slot built by the one-argument qxk returns null until qxi stores a
    /// chooser.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe TemplateChooser qxg(cjt* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (TemplateChooser) handle.Target;
    }

    [SecuritySafeCritical()]
    internal static unsafe TemplateChooser qxh(cjt* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (TemplateChooser) handle.Target;
    }

    /// <summary>
    /// Replaces the target of the handle already in the slot rather than allocating a new one.
    /// Slots copied earlier with the two-argument qxk hold separate handles and keep their old
    /// target.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cjt* qxi(cjt* self, TemplateChooser t)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Target = t;

        return self;
    }

    /// <summary>
    /// Releases the handle and writes 0 into the slot, so the slot no longer carries the released
    /// handle value. Each handle allocated by either qxk overload needs its own release here.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void qxj(cjt* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Free();

        *(int*)(self) = 0;
    }

    /// <summary>
    /// Copies by allocating a second handle to r's target, so self and r can each be released with
    /// qxj independently. The previous contents of self are overwritten without release, so self
    /// should not hold a live handle.
    /// </summary>
    [SpecialName()]
    internal static unsafe cjt* qxk(cjt* self, cjt* r)
    {
        nint _link = new IntPtr(*(int*)(r));
        GCHandle handle = (GCHandle) _link;
        _link = (nint) GCHandle.Alloc(handle.Target);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    /// <summary>
    /// Allocates a handle whose target is null and stores it in the slot; qxg returns null from it
    /// until qxi sets a target.
    /// </summary>
    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cjt* qxk(cjt* self)
    {
        nint _link = (nint) GCHandle.Alloc(null);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    /// <summary>
    /// Same handle lifecycle as the TemplateChooser slot, applied to TemplateChooserEventHandler:
    /// qxo allocates, qxm sets, qxl reads and qxn frees.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe TemplateChooserEventHandler qxl(cju* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (TemplateChooserEventHandler) handle.Target;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cju* qxm(cju* self, TemplateChooserEventHandler t)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Target = t;

        return self;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void qxn(cju* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Free();

        *(int*)(self) = 0;
    }

    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cju* qxo(cju* self)
    {
        nint _link = (nint) GCHandle.Alloc(null);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    /// <summary>
    /// Returns the pointer held at offset 0; qyw is identical.
    /// </summary>
    internal static unsafe std.cjv* qxp(std.cjm* self) => (std.cjv*)*(int*)(self);

    /// <summary>
    /// Passes the value at offset 4 to hgf only when it is nonzero, so a pair zeroed by qxr or qyd
    /// skips the call.
    /// </summary>
    internal static unsafe void qxq(std.cjm* self)
    {
        uint rep = (uint)(*(int*)((nint)self + 4));
        if (rep != 0) hgf(rep);
    }

    /// <summary>
    /// Zeroes both fields before handing self and _Other to qys, so qys starts from an empty pair.
    /// The cjm and cjy layouts share offsets 0 and 4.
    /// </summary>
    [SpecialName()]
    internal static unsafe std.cjm* qxr(std.cjm* self, std.cjm* _Other)
    {
        *(int*)(self) = 0;
        *(int*)((nint)self + 4) = 0;

        Module1.qys((std.cjy*)(self), (std.cjy*)(_Other));
        return self;
    }

    internal static unsafe belleria.win.wpf.TemplateChooserDlgPImpl* qxs(std.cjw* self) => (belleria.win.wpf.TemplateChooserDlgPImpl*)*(int*)(self);

    /// <summary>
    /// Calls qyi with the stored pointer only when the pointer is nonzero.
    /// </summary>
    internal static unsafe void qxt(std.cjw* self)
    {
        if (*(int*)(self) != 0) qyi((std.cka*)(self), *(int*)(self));
    }

    /// <summary>
    /// Stores _Ptr without passing any previous pointer to qyi; qxt handles that.
    /// </summary>
    internal static unsafe std.cjw* qxu(std.cjw* self, belleria.win.wpf.TemplateChooserDlgPImpl* _Ptr)
    {
        *(int*)(self) = (int)_Ptr;
        return self;
    }

    internal static unsafe byte* qxv(std.cjv* self) => (byte*)*(int*)(self);

    /// <summary>
    /// Byte distance from the address at offset 0 to the one at offset 4. For example, 0x1000 and
    /// 0x1018 give 24.
    /// </summary>
    internal static unsafe uint qxw(std.cjv* self) => (uint)(*(int*)((nint)self + 4) - *(int*)(self));

    /// <summary>
    /// Forwards to the three-argument overload with 0 as the last argument.
    /// </summary>
    internal static unsafe void qxx(std.fq* self, uint _Newsize)
    {
        Module1.qxx((std.fq*)(self), _Newsize, 0);
    }

    internal static unsafe byte** qxz(std.cjx* self) => (byte**)((nint)self + 4);

    internal static unsafe byte** qya(std.cjx* self) => (byte**)(self);

    internal static unsafe byte** woz(std.cjx* self) => (byte**)(self);

    internal static unsafe void qyb(std.cjy* self)
    {
        uint rep = (uint)(*(int*)((nint)self + 4));
        if (rep != 0) hgf(rep);
    }

    internal static unsafe std.cjv* qyc(std.cjy* self) => (std.cjv*)*(int*)(self);

    /// <summary>
    /// With both fields zero, qyb skips its hgf call.
    /// </summary>
    internal static unsafe std.cjy* qyd(std.cjy* self)
    {
        *(int*)(self) = 0;
        *(int*)((nint)self + 4) = 0;

        return self;
    }

    internal static unsafe ATL.cjq* qye(ATL.cjq* self)
    {
        *(int*)(self) = 0;
        return self;
    }

    internal static unsafe ATL.cjr* qyf(ATL.cjr* self)
    {
        *(int*)(self) = 0;
        return self;
    }

    internal static unsafe belleria.win.wpf.TemplateChooserDlgPImpl** qyg(std.cjz* self) => (belleria.win.wpf.TemplateChooserDlgPImpl**)(self);

    internal static unsafe std.cka* qyh(std.cjz* self) => (std.cka*)(self);

    internal static unsafe std.ckb* qyk(std.cjx* self) => (std.ckb*)(self);

    internal static unsafe std.ckb* wpa(std.cjx* self) => (std.ckb*)(self);

    internal static unsafe belleria.win.wpf.TemplateChooserDlgPImpl** qyl(std.ckc* self) => (belleria.win.wpf.TemplateChooserDlgPImpl**)(self);

    internal static unsafe std.cka* qym(std.ckc* self) => (std.cka*)(self);

    internal static unsafe std.ckb* qyo(std.ckd* self) => (std.ckb*)(self);

    internal static unsafe std.ckb* wpb(std.ckd* self) => (std.ckb*)(self);

    internal static unsafe void** qyp(IShellItem** pp) => (void**)(pp);

    /// <summary>
    /// True when the value at offset 0 is zero; qyr returns the opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qyq(std.cjm* _Left, void* nullValue) => (*(int*)(_Left) == 0 ? 1 : 0) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qyr(std.cjm* _Left, void* _Right) => ((*(int*)(_Left) == 0 ? 1 : 0) == 0 ? 1 : 0) != 0;

    internal static unsafe std.cjz* qyt(std.cjz* self, belleria.win.wpf.TemplateChooserDlgPImpl* _Ptr)
    {
        *(int*)(self) = (int)_Ptr;
        return self;
    }

    internal static unsafe byte* qyu(byte* _Ptr) => _Ptr;

    internal static unsafe std.cjv* qyw(std.cjm* self) => (std.cjv*)*(int*)(self);

    /// <summary>
    /// Hands the old value at offset 4 to hgf before overwriting it, since it is otherwise lost.
    /// The incoming _Other_rep is stored without being passed to hgf.
    /// </summary>
    internal static unsafe void qyx(std.cjy* self, std.cjv* _Other_ptr, _Ref_count_base* _Other_rep)
    {
        uint rep = (uint)(*(int*)((nint)self + 4));
        if (rep != 0) hgf(rep);

        *(int*)((nint)self + 4) = (int)_Other_rep;
        *(int*)(self) = (int)_Other_ptr;
    }

    /// <summary>
    /// Copies the pointer value held at ptr into offset 0.
    /// </summary>
    internal static unsafe std.ckc* qyy(std.ckc* self, _Zero_then_variadic_args_t tag, belleria.win.wpf.TemplateChooserDlgPImpl** ptr)
    {
        *(int*)(self) = *(int*)(ptr);
        return self;
    }

    internal static unsafe belleria.win.wpf.TemplateChooserDlgPImpl** qyz(belleria.win.wpf.TemplateChooserDlgPImpl** _Arg) => _Arg;

    /// <summary>
    /// Counts characters before the first '\0'. An empty string returns 0 immediately. For "abc",
    /// _Result stops three characters past _First, giving 3.
    /// </summary>
    internal static unsafe uint qza(char* _First)
    {
        if (*_First == '\0') return 0u;

        char* _Result = _First;
        do { _Result++; } while (*_Result != '\0');

        return (uint)(_Result - _First);
    }

    /// <summary>
    /// Rejects counts above int.MaxValue because the string constructor takes an int length. For
    /// example, 2147483648 throws, while 5 copies five chars from _src.
    /// </summary>
    internal static unsafe string rai(char* _src, uint _count)
    {
        if (_count > 2147483647U)
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    
        return new string(_src, 0, (int)_count);
    }

    internal static unsafe string ral(il* @string) => raj(@string);

    /// <summary>
    /// Fills the popover slot at offset 4 and the handler slot at offset 0 before reading either
    /// one back, since the getters return only what the setters stored. The handler is then cast to
    /// NorlaNix.TutorialDelegate and attached to the popover. The popover is cast to Window for
    /// WindowInteropHelper, and its Owner is set to the value vcd returns.
    /// </summary>
    internal static unsafe void rar(belleria.win.wpf.FWPFTutorialPopoverPImpl* self, NorlaNix.TutorialPopover popover, FWPFTutorialPopoverEventHandler eventHandler)
    {
        belleria.win.wpf.FWPFTutorialPopoverPImpl* root = (belleria.win.wpf.FWPFTutorialPopoverPImpl*)((nint)self + 4);
        rbw((cki*)(root), popover);
        rcb((ckn*)(self), eventHandler);
        rbu((cki*)root).TutorialDelegate = (NorlaNix.TutorialDelegate)rca((ckn*)self);
        WindowInteropHelper helper = new WindowInteropHelper((System.Windows.Window)rbv((cki*)root));
        helper.Owner = new IntPtr((void*)Module1.vcd(null, null));
    }

    /// <summary>
    /// Stores the items pointer at offset 0 and the index pointer at offset 4.
    /// </summary>
    internal static unsafe belleria.win.wpf.aa.__l6.cke* rau(belleria.win.wpf.aa.__l6.cke* self, std.ckh* items, int* index)
    {
        *(int*)(self) = (int)items;
        *(int*)((nint)self + 4) = (int)index;
        return self;
    }

    /// <summary>
    /// Returns the pointer stored at offset 4; wpc is identical.
    /// </summary>
    internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl* raz(belleria.win.wpf.FWPFTutorialPopover* self) => (belleria.win.wpf.FWPFTutorialPopoverPImpl*)*(int*)((nint)self + 4);

    internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl* wpc(belleria.win.wpf.FWPFTutorialPopover* self) => (belleria.win.wpf.FWPFTutorialPopoverPImpl*)*(int*)((nint)self + 4);

    /// <summary>
    /// Follows the cki pointer stored at offset 0 (set by rbc) to the popover slot and hides the
    /// popover through UIElement.Opacity. rbd does the same with 1.0.
    /// </summary>
    internal static unsafe void rbb(belleria.win.wpf.ae.__l2.ckg* self)
    {
        ((UIElement)rbu((cki*)*(int*)(self))).Opacity = 0.0;
    }

    internal static unsafe belleria.win.wpf.ae.__l2.ckg* rbc(belleria.win.wpf.ae.__l2.ckg* self, cki* popover)
    {
        *(int*)(self) = (int)popover;
        return self;
    }

    internal static unsafe void rbd(belleria.win.wpf.ae.__l2.ckf* self)
    {
        ((UIElement)rbu((cki*)*(int*)(self))).Opacity = 1.0;
    }

    internal static unsafe belleria.win.wpf.ae.__l2.ckf* rbe(belleria.win.wpf.ae.__l2.ckf* self, cki* popover)
    {
        *(int*)(self) = (int)popover;
        return self;
    }

    /// <summary>
    /// True when the two positions differ; rcr tests equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rbl(std.ckj* self, std.ckj* _Right) => ((*(int*)(self) == *(int*)(_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;

    /// <summary>
    /// Advances the position by one 52-byte ListItem.
    /// </summary>
    internal static unsafe std.ckk* rbm(std.ckk* self)
    {
        *(int*)(self) = *(int*)(self) + 52;

        return self;
    }

    internal static unsafe ListItem* rbn(std.ckk* self) => (ListItem*)*(int*)(self);

    /// <summary>
    /// Returns the end position from offset 4; rbp returns the begin position from offset 0.
    /// Together they form the half-open range that rcz walks.
    /// </summary>
    internal static unsafe std.ckk* rbo(std.ckh* self, std.ckk* result)
    {
        *(int*)(result) = *(int*)((nint)self + 4);

        return result;
    }

    internal static unsafe std.ckk* rbp(std.ckh* self, std.ckk* result)
    {
        *(int*)(result) = *(int*)(self);

        return result;
    }

    internal static unsafe void rbq(std.ckh* self) { rcz(self); }

    /// <summary>
    /// Zeroes begin, end and end-of-reserved; rcz treats a zero begin as empty and does nothing.
    /// </summary>
    internal static unsafe std.ckh* rbr(std.ckh* self)
    {
        *(int*)(self) = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;

        return self;
    }

    internal static unsafe void rbs(std.ckl* self) => rdp((std.cks*)(self));

    /// <summary>
    /// Returns the address 4 bytes into self, not a value read from it.
    /// </summary>
    internal static unsafe std.fq* rbt(FDTutorial.ckm* self) => (std.fq*)((nint)self + 4);

    /// <summary>
    /// Same handle lifecycle for NorlaNix.TutorialPopover: rby allocates or copies, rbw sets, rbu
    /// and rbv read, rbx frees.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe NorlaNix.TutorialPopover rbu(cki* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (NorlaNix.TutorialPopover) handle.Target;
    }

    [SecuritySafeCritical()]
    internal static unsafe NorlaNix.TutorialPopover rbv(cki* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (NorlaNix.TutorialPopover) handle.Target;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cki* rbw(cki* self, NorlaNix.TutorialPopover t)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Target = t;

        return self;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void rbx(cki* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Free();

        *(int*)(self) = 0;
    }

    /// <summary>
    /// The copy allocates its own handle to r's target, so both slots need a separate rbx.
    /// </summary>
    [SpecialName()]
    internal static unsafe cki* rby(cki* self, cki* r)
    {
        nint _link = new IntPtr(*(int*)(r));
        GCHandle handle = (GCHandle) _link;
        _link = (nint) GCHandle.Alloc(handle.Target);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe cki* rby(cki* self)
    {
        nint _link = (nint) GCHandle.Alloc(null);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    /// <summary>
    /// Same handle lifecycle for FWPFTutorialPopoverEventHandler: rcd allocates or copies, rcb
    /// sets, rbz and rca read, rcc frees.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe FWPFTutorialPopoverEventHandler rbz(ckn* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (FWPFTutorialPopoverEventHandler) handle.Target;
    }

    [SecuritySafeCritical()]
    internal static unsafe FWPFTutorialPopoverEventHandler rca(ckn* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        return (FWPFTutorialPopoverEventHandler) handle.Target;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe ckn* rcb(ckn* self, FWPFTutorialPopoverEventHandler t)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Target = t;

        return self;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void rcc(ckn* self)
    {
        nint _link = new IntPtr(*(int*)(self));
        GCHandle handle = (GCHandle) _link;
        handle.Free();

        *(int*)(self) = 0;
    }

    [SpecialName()]
    internal static unsafe ckn* rcd(ckn* self, ckn* r)
    {
        nint _link = new IntPtr(*(int*)(r));
        GCHandle handle = (GCHandle) _link;
        _link = (nint) GCHandle.Alloc(handle.Target);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    [DebuggerStepThrough()]
    [SecuritySafeCritical()]
    internal static unsafe ckn* rcd(ckn* self)
    {
        nint _link = (nint) GCHandle.Alloc(null);
        *(int*)(self) = (int)_link.ToPointer();

        return self;
    }

    /// <summary>
    /// Same pattern as qxs, qxt and qxu, applied to FWPFTutorialPopoverPImpl with rde as the call
    /// on a nonzero pointer.
    /// </summary>
    internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl* rce(std.cko* self) => (belleria.win.wpf.FWPFTutorialPopoverPImpl*)*(int*)(self);

    internal static unsafe void rcf(std.cko* self)
    {
        if (*(int*)(self) != 0) rde((std.ckx*)(self), *(int*)(self));
    }

    internal static unsafe std.cko* rcg(std.cko* self, belleria.win.wpf.FWPFTutorialPopoverPImpl* _Ptr)
    {
        *(int*)(self) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Address of entry _Pos in an array of 4-byte entries: begin plus _Pos*4. For example, _Pos 3
    /// gives begin+12. _Pos must be below rci.
    /// </summary>
    internal static unsafe std.ckq** rch(std.ckp* self, uint _Pos) => (std.ckq**)((int)(_Pos * 4U) + *(int*)(self));

    /// <summary>
    /// Entry count from the byte span shifted right by 2. For example, begin 0x1000 and end 0x1010
    /// give 4.
    /// </summary>
    internal static unsafe uint rci(std.ckp* self) => (uint)(*(int*)((nint)self + 4) - *(int*)(self) >> 2);

    internal static unsafe void rcj(std.ckp* self) { rdh(self); }

    /// <summary>
    /// Address of a 44-byte entry. For example, _Pos 2 gives begin+88.
    /// </summary>
    internal static unsafe FDTutorial.ckr* rck(std.ckq* self, uint _Pos) => (FDTutorial.ckr*)((int)(_Pos * 44U) + *(int*)(self));

    /// <summary>
    /// For example, a span of 132 bytes divided by 44 gives 3 entries.
    /// </summary>
    internal static unsafe uint rcl(std.ckq* self) => (uint)((*(int*)((nint)self + 4) - *(int*)(self)) / 44);

    /// <summary>
    /// Forwards to the three-argument rcm overload with 0.
    /// </summary>
    internal static unsafe void rcm(FDTutorial.ckr* self, std.ckl* visitor) { rcm(self, 0, visitor); }

    /// <summary>
    /// The value at offset 16 is the character count that rdl and res scale by 2 bytes.
    /// </summary>
    internal static unsafe uint rcn(il* self) => (uint)(*(int*)((nint)self + 16));

    /// <summary>
    /// Counts characters up to '\0' (0 for an empty string) and passes pointer and count to the
    /// three-argument hpt; hpt(il*, char*) does the same.
    /// </summary>
    internal static unsafe il* rcp(il* self, char* _Ptr)
    {
        uint _Count = 0;
        if (*_Ptr != '\0')
        {
            char* _Last = _Ptr;
            do { _Last++; } while (*_Last != '\0');
            _Count = (uint)(_Last - _Ptr);
        }

        il* result = hpt(self, (char*)(_Ptr), (uint)(_Count));
        return result;
    }

    /// <summary>
    /// Skips self-assignment. With an external buffer, rdn would copy the pointer onto itself and
    /// then zero it, losing the buffer. Otherwise hms runs on self before rdn takes over _Right's
    /// contents.
    /// </summary>
    internal static unsafe il* rcp(il* self, il* _Right)
    {
        if (self != _Right)
        {
            hms(self, true, 0);
            rdn(self, _Right);
        }

        return self;
    }

    internal static unsafe void rcq(std.cks* _Pnode) { Module1.rdp(_Pnode); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rcr(std.ckj* self, std.ckj* _Right) => ((*(int*)(self) == *(int*)(_Right) ? 1 : 0) != 0 ? 1 : 0) != 0;

    /// <summary>
    /// Advances by one 52-byte ListItem, like rbm.
    /// </summary>
    internal static unsafe std.ckj* rcs(std.ckj* self)
    {
        *(int*)(self) = *(int*)(self) + 52;

        return self;
    }

    internal static unsafe ListItem* rct(std.ckj* self) => (ListItem*)*(int*)(self);

    internal static unsafe std.ckk* rcu(std.ckk* self, ListItem* _Parg, _Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }

    internal static unsafe ListItem** rcv(std.ckt* self) => (ListItem**)((nint)self + 4);

    internal static unsafe ListItem** rcw(std.ckt* self) => (ListItem**)(self);

    internal static unsafe std.cku* rcx(std.ckt* self) => (std.cku*)(self);

    /// <summary>
    /// Zeroes all three address fields, giving an empty range.
    /// </summary>
    internal static unsafe std.ckt* rcy(std.ckt* self)
    {
        *(int*)(self) = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;

        return self;
    }

    /// <summary>
    /// Calls rmc on every 52-byte item from begin up to end. It then passes hga the begin address,
    /// the number of 52-byte slots up to the reserved end at offset 8, and the size 52. For
    /// example, begin 0x2000 and reserved end 0x209C give 3. The fields are zeroed afterwards, so a
    /// second call does nothing.
    /// </summary>
    internal static unsafe void rcz(std.ckh* self)
    {
        uint first = (uint)(*(int*)(self));
        if (first != 0)
        {
            ListItem* _Last = (ListItem*)*(int*)((nint)self + 4);
            for (ListItem* item = (ListItem*)first; item != _Last; item = (ListItem*)((nint)item + 52))
            {
                rmc(item, 0);
            }

            first = (uint)(*(int*)(self));
            hga(first, (uint)((*(int*)((nint)self + 8) - (int)first) / 52), 52);
            *(int*)(self) = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe FDTutorial.ckr** rda(std.ckv* self) => (FDTutorial.ckr**)((nint)self + 4);

    internal static unsafe FDTutorial.ckr** rdb(std.ckv* self) => (FDTutorial.ckr**)(self);

    internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl** rdc(std.ckw* self) => (belleria.win.wpf.FWPFTutorialPopoverPImpl**)(self);

    internal static unsafe std.ckx* rdd(std.ckw* self) => (std.ckx*)(self);

    internal static unsafe std.ckq*** rdf(std.cky* self) => (std.ckq***)((nint)self + 4);

    internal static unsafe std.ckq*** rdg(std.cky* self) => (std.ckq***)(self);

    internal static unsafe std.ckq*** wpi(std.cky* self) => (std.ckq***)(self);

    /// <summary>
    /// Like rcz, but for 4-byte entries: there is no per-entry call, and the slot count comes from
    /// the reserved span shifted right by 2.
    /// </summary>
    internal static unsafe void rdh(std.ckp* self)
    {
        uint first = (uint)(*(int*)(self));
        if (first != 0)
        {
            hga(first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4);
            *(int*)(self) = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe char* rdi(eb* self) => (char*)*(int*)(self);

    internal static unsafe void rdj(km* self, lv* _Al) { }

    /// <summary>
    /// Uses the pointer at offset 0 when the value at offset 20 is 8 or more, and otherwise the
    /// storage at self itself. It returns that start plus count*2. For example, count 5 at start D
    /// gives D+10.
    /// </summary>
    internal static unsafe eb* rdl(il* self, eb* result)
    {
        char* data;
        if ((uint)(*(int*)((nint)self + 20)) >= 8U) data = (char*)*(int*)(self); else data = (char*)(self);
        *(int*)(result) = (int)(*(int*)((nint)self + 16) * 2 + (nint)data);
        return result;
    }

    /// <summary>
    /// Same storage choice as rdl, returning the start address.
    /// </summary>
    internal static unsafe eb* rdm(il* self, eb* result)
    {
        char* data;
        if ((uint)(*(int*)((nint)self + 20)) >= 8U) data = (char*)*(int*)(self); else data = (char*)(self);
        *(int*)(result) = (int)data;
        return result;
    }

    internal static unsafe il* hpt(il* self, char* _Ptr)
    {
        uint _Count = 0;
        if (*_Ptr != '\0')
        {
            char* _Last = _Ptr;
            do { _Last++; } while (*_Last != '\0');
            _Count = (uint)(_Last - _Ptr);
        }

        return hpt(self, (char*)(_Ptr), _Count);
    }

    /// <summary>
    /// For inline storage (offset 20 below 8), copies count+1 two-byte characters, including the
    /// terminator. For example, count 3 moves 8 bytes. Otherwise it takes over _Right's pointer and
    /// zeroes it in _Right, so _Right no longer refers to the buffer. The count and offset-20
    /// values are then copied before hms runs on _Right.
    /// </summary>
    internal static unsafe void rdn(il* self, il* _Right)
    {
        if ((uint)(*(int*)((nint)_Right + 20)) < 8U)
        {
            uint _Count = (uint)(*(int*)((nint)_Right + 16) + 1);
            if (_Count != 0) memmove((void*)(self), (void*)(_Right), (uint)(_Count) << 1);
        }
        else
        {
            if (self != null) *(int*)(self) = *(int*)(_Right);
            *(int*)(_Right) = 0;
        }

        *(int*)((nint)self + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)_Right + 20);
        hms(_Right, false, 0);
    }

    internal static unsafe std.cku* rdr(std.ckz* self) => (std.cku*)(self);

    internal static unsafe void rds(std.ckj* self, std.ckj* other) { }

    internal static unsafe std.ckj* rdt(std.ckj* self, ListItem* _Parg, _Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Passes the start, the count and the entry size 52 to hga.
    /// </summary>
    internal static unsafe void rdu(std.cla* self, ListItem* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), _Count, 52);
    }

    internal static unsafe ListItem** rdv(std.ckt* self) => (ListItem**)((nint)self + 8);

    internal static unsafe std.cla* rdw(std.ckt* self) => (std.cla*)(self);

    internal static unsafe void rdx(std.ckt* self) { }

    /// <summary>
    /// Calls rmc on each 52-byte item in [_First, _Last) without passing anything to hga.
    /// </summary>
    internal static unsafe void rdy(std.ckh* self, ListItem* _First, ListItem* _Last)
    {
        for (ListItem* item = _First; item != _Last; item = (ListItem*)((nint)item + 52))
        {
            rmc(item, 0);
        }
    }

    /// <summary>
    /// Address 28 bytes into self, viewed as a ListItemType.
    /// </summary>
    internal static unsafe ListItemType* rdz(FDTutorial.ckm* self) => (ListItemType*)((nint)self + 28);

    /// <summary>
    /// True when the positions differ; rfb tests equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rea(std.clc* self, std.clc* _Right) => ((*(int*)(self) == *(int*)(_Right) ? 1 : 0) == 0 ? 1 : 0) != 0;

    /// <summary>
    /// Advances by one 44-byte entry.
    /// </summary>
    internal static unsafe std.clc* reb(std.clc* self)
    {
        *(int*)(self) = *(int*)(self) + 44;

        return self;
    }

    internal static unsafe FDTutorial.ckr* rec(std.clc* self) => (FDTutorial.ckr*)*(int*)(self);

    internal static unsafe std.cld* red(std.ckv* self) => (std.cld*)(self);

    internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl** ree(std.cle* self) => (belleria.win.wpf.FWPFTutorialPopoverPImpl**)(self);

    internal static unsafe std.ckx* reg(std.cle* self) => (std.ckx*)(self);

    /// <summary>
    /// Passes the start, the count and the entry size 4 to hga.
    /// </summary>
    internal static unsafe void reh(std.clf* self, std.ckq** _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), _Count, 4);
    }

    internal static unsafe std.ckq*** rei(std.cky* self) => (std.ckq***)((nint)self + 8);

    internal static unsafe std.ckq*** wph(std.cky* self) => (std.ckq***)((nint)self + 4);

    internal static unsafe std.clh* rej(std.cky* self) => (std.clh*)(self);

    internal static unsafe std.clh* wpm(std.cky* self) => (std.clh*)(self);

    internal static unsafe std.clf* rek(std.cky* self) => (std.clf*)(self);

    internal static unsafe void rel(std.cky* self) { }

    internal static unsafe void rem(std.ckp* self, std.ckq** _First, std.ckq** _Last) { }

    /// <summary>
    /// Returns the end position from offset 4; reo returns the begin position from offset 0.
    /// </summary>
    internal static unsafe std.clc* ren(std.ckq* self, std.clc* result)
    {
        *(int*)(result) = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.clc* reo(std.ckq* self, std.clc* result)
    {
        *(int*)(result) = *(int*)(self);
        return result;
    }

    internal static unsafe char* rep(std.dy* self) => (char*)*(int*)(self);

    internal static unsafe eb* req(eb* self, char* _Parg, _Container_base0* _Pstring)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }

    internal static unsafe char* rer(lv* self, char* _Val) => _Val;

    /// <summary>
    /// Returns false for null. Otherwise it tests whether _Ptr lies in [start, start+count*2), with
    /// the start chosen as in rdl. For example, with count 5, start+8 gives true and start+10 gives
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool res(il* self, char* _Ptr)
    {
        if (_Ptr == null) return false;
        char* data; char* start;
        uint capacity = (uint)(*(int*)((nint)self + 20));
        if (capacity >= 8U) start = (char*)*(int*)(self); else start = (char*)(self);
        if ((nuint)(nint)(_Ptr) < (nuint)(nint)(start)) return false;
        if (capacity >= 8U) data = (char*)*(int*)(self); else data = (char*)(self);
        return (nuint)(*(int*)((nint)self + 16) * 2 + (nint)data) > (nuint)(nint)(_Ptr);
    }

    internal static unsafe char* ret(char* _Val) => _Val;

    /// <summary>
    /// Offset 36 holds a pointer that rev reads back and that rew and rex test.
    /// </summary>
    internal static unsafe void reu(std.cks* self, std.cll* _Ptr) { *(int*)((nint)self + 36) = (int)_Ptr; }

    internal static unsafe std.cll* rev(std.cks* self) => (std.cll*)*(int*)((nint)self + 36);

    /// <summary>
    /// True when the pointer at offset 36 is self's own address; rex tests for zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rew(std.cks* self) => (*(int*)((nint)self + 36) == (nint)(self) ? 1 : 0) != 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rex(std.cks* self) => (*(int*)((nint)self + 36) == 0 ? 1 : 0) != 0;

    internal static unsafe std.cla* rey(std.ckz* self) => (std.cla*)(self);

    /// <summary>
    /// Same as rdu: start, count and entry size 52 go to hga.
    /// </summary>
    internal static unsafe void rez(std.clm* self, ListItem* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 52);
    }

    internal static unsafe std.cld* rfa(std.cln* self) => (std.cld*)(self);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rfb(std.clc* self, std.clc* _Right) => ((*(int*)(self) == *(int*)(_Right) ? 1 : 0) != 0 ? 1 : 0) != 0;

    internal static unsafe std.clc* rfc(std.clc* self, FDTutorial.ckr* _Parg, _Container_base0* _Pvector)
    {
        *(int*)(self) = (int)_Parg;
        return self;
    }

    internal static unsafe std.clh* rfd(std.clq* self) => (std.clh*)(self);

    internal static unsafe std.clh* wpo(std.clq* self) => (std.clh*)(self);

    internal static unsafe std.clf* rfe(std.clq* self) => (std.clf*)(self);

    /// <summary>
    /// Same as reh: start, count and entry size 4 go to hga.
    /// </summary>
    internal static unsafe void rff(std.clr* self, std.ckq** _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 4);
    }
}
