/*
 * Static helpers that work on raw native memory through pointers. Fields are read and written at
 * fixed byte offsets, and pointers are stored as 4-byte ints, so every layout assumes 32-bit
 * addresses. The helpers cover several shapes: hash bucket slots, three-pointer element buffers
 * with size and growth arithmetic, two-link nodes whose payload starts at byte 8, rectangle and
 * point geometry, and pointer/count pairs whose old count is handed to hgf before being replaced.
 * Other helpers look up typed WPF objects by name through the element reached from a DialogImp at
 * byte 16. No state is shared between calls beyond the memory the caller passes in.
 */
using NorlaNix;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Unmanaged cdecl import taking a destination, a source and a byte count. In this code its
    /// only caller is qjn, which passes the destination start it computes backwards from its own
    /// _Dest.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    unsafe internal static void qdd(std.buu* @this)
    {
    }

    /// <summary>
    /// Reinterprets the start of a as a pointer slot, so the first 4 bytes of a are read as the
    /// proxy pointer.
    /// </summary>
    internal static unsafe std._Container_proxy** qde(std.buu* a)
    {
        return (std._Container_proxy**)a;
    }

    internal static unsafe uint qdf(std.buu* @this, uint _Off)
    {
        // Masks _Off with (int at byte 8) − 1. For example, if byte 8 holds 16 the mask is 15, so
        // _Off 37 gives 5. The result stays below that value only when it is a power of two. If it
        // is 0, the mask becomes all ones and _Off comes back unchanged.
        return (uint)(*(int*)((IntPtr)@this + 8) - 1) & _Off;
    }

    internal static unsafe std.bvd* qdg(std.byk* a)
    {
        return (std.bvd*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qdh(std.bqo* @this, std.bqo* _Right)
    {
        // Equal only when the first ints match, meaning both hold the same stored node address.
        return (byte)(*(int*)@this == *(int*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// Only the node address is kept, in the first 4 bytes; _Plist does not affect the result.
    /// </summary>
    internal static unsafe std.bqo* qdi(std.bqo* @this, std.bve* _Pnode, std.bvd* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    internal static unsafe std.bqo* qdk(std.bsw* @this, uint _Bucket)
    {
        // The bucket array base sits at byte 12 and each bucket is 8 bytes; this returns the
        // second slot of the bucket. For example, with base 0x1000, bucket 3 gives 0x101C, while
        // qdl gives 0x1018.
        return (std.bqo*)((int)(_Bucket * 8U) + *(int*)((IntPtr)@this + 12) + 4);
    }

    internal static unsafe std.bqo* qdl(std.bsw* @this, uint _Bucket)
    {
        // Returns the first 4-byte slot of bucket _Bucket, paired with qdk, which returns the slot
        // 4 bytes later.
        return (std.bqo*)((int)(_Bucket * 8U) + *(int*)((IntPtr)@this + 12));
    }

    internal static unsafe std.bqo* qdm(std.bsw* @this, std.bqo* _Pnode)
    {
        *(int*)_Pnode = *(int*)((IntPtr)@this + 4);
        return _Pnode;
    }

    internal static unsafe std.bxb* qdn(std.byo* a)
    {
        return (std.bxb*)a;
    }

    internal static unsafe std.byp* qdo(std.byp* @this, std.bxa* _Pnode, std.bxb* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    internal static unsafe std.bxa** qdp(std.bxa* _Pnode)
    {
        // A std.bxa node keeps one link at byte 0 (this helper), another at byte 4 (qds) and its
        // FDUUID payload at byte 8 (qeu).
        return (std.bxa**)_Pnode;
    }

    unsafe internal static void qdq(std.byq* @this, std.bxa* _Ptr, uint _Count)
    {
        // Passes 28 as the per-element byte size to hga; qet uses the same 28 for the same node
        // type.
        hga(_Ptr, _Count, 28U);
    }

    internal static unsafe uint* wnu(std.bvp* a)
    {
        // Exposes the uint at byte 4 of the structure.
        return (uint*)((IntPtr)a + 4);
    }

    internal static unsafe std.bxb* wod(std.bvp* a)
    {
        return (std.bxb*)a;
    }

    internal static unsafe std.byq* qdr(std.bvp* a)
    {
        return (std.byq*)a;
    }

    internal static unsafe std.bxa** qds(std.bxa* _Pnode)
    {
        return (std.bxa**)((IntPtr)_Pnode + 4);
    }

    internal static unsafe belleria.win.wpf.DialogImp** woe(std.bxe* a)
    {
        return (belleria.win.wpf.DialogImp**)a;
    }

    unsafe internal static void qdu(std.bxd* @this, FDUUID* _Ptr, uint _Count)
    {
        // Same call shape as qdq, but with 20 bytes per FDUUID element.
        hga(_Ptr, _Count, 20U);
    }

    [SpecialName]
    unsafe internal static std.bxd* qdv(std.bxd* @this, std.bxd* _That)
    {
        return @this;
    }

    internal static unsafe void* qdw(std.btr* a)
    {
        return (void*)a;
    }

    internal static unsafe std.bxi* qdx(std.byr* a)
    {
        return (std.bxi*)a;
    }

    internal static unsafe std.bys* qdy(std.bxk* a)
    {
        return (std.bys*)a;
    }

    unsafe internal static void qeb(std.bts* @this)
    {
        *(int*)((IntPtr)@this + 4) = *(int*)@this;
    }

    unsafe internal static std.byt* qec(std.bts* @this, std.byt* @return, std.bqp _Where, uint _Count, std.bqq* _Val)
    {
        // qez fills the caller-supplied @return, which is then handed back so calls can be
        // chained.
        qez(@this, @return, _Where, _Count, _Val);
        return @return;
    }

    internal static unsafe uint qed(std.bts* @this)
    {
        // Fixed limit of 1073741823 elements. At 4 bytes each that is 4294967292 bytes, which
        // still fits in a uint. qfp caps its growth against this same value.
        return 1073741823U;
    }

    unsafe internal static std.byt* qee(std.bts* @this, std.byt* @return)
    {
        *(int*)@return = *(int*)@this;
        return @return;
    }

    internal static unsafe uint qef(std.bts* @this)
    {
        // Counts 4-byte slots from byte 0's address to byte 8's address. For example, 0x2000 to
        // 0x2020 is 32 bytes, which gives 8.
        return (uint)(*(int*)((IntPtr)@this + 8) - *(int*)@this >> 2);
    }

    internal static unsafe void qeg(std.bwd* @this, std.bqq* _Ptr, uint _Count)
    {
        // Passes 4 as the per-element byte size, matching the 4-byte std.bqq slots used
        // throughout.
        hga(_Ptr, _Count, 4U);
    }

    internal static unsafe void qeh(std.byu* @this, std.bxl* _Ptr, uint _Count)
    {
        // Passes 36 as the per-element byte size for std.bxl nodes; qfh uses the same value.
        hga(_Ptr, _Count, 36U);
    }

    internal static unsafe uint* qei(std.bwf* a)
    {
        return (uint*)((IntPtr)a + 4);
    }

    internal static unsafe std.byw* qej(std.bwf* a)
    {
        return (std.byw*)a;
    }

    internal static unsafe std.byu* qek(std.bwf* a)
    {
        return (std.byu*)a;
    }

    /// <summary>
    /// A std.bxl node holds a link at byte 4 (here and in qff), another at byte 0 (qem and qfg) and
    /// its std.cai payload at byte 8.
    /// </summary>
    internal static unsafe std.bxl** qel(std.bxl* _Pnode)
    {
        return (std.bxl**)((IntPtr)_Pnode + 4);
    }

    internal static unsafe std.bxl** qem(std.bxl* _Pnode)
    {
        return (std.bxl**)_Pnode;
    }

    unsafe internal static std.bqq* qeo(std.btt* @this, std.bqq* @return)
    {
        *(int*)@return = *(int*)@this;
        return @return;
    }

    internal static unsafe std.bzy* qep(std.bzx* a, uint _Pos)
    {
        // Reads the base address from the first int of a and steps _Pos 4-byte slots. For example,
        // base 0x3000 with _Pos 5 gives 0x3014.
        return (std.bzy*)((int)(_Pos * 4U) + *(int*)a);
    }

    internal static unsafe std.bwv* qeq(std.bwv* @this, std.bve* _Pnode, std.bvd* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    unsafe internal static std.bqo* qer(std.bvf* @this, std.bqo* @return)
    {
        *(int*)@return = *(int*)@this;
        return @return;
    }

    internal static unsafe std.bxb* wol(std.byo* a)
    {
        return (std.bxb*)a;
    }

    internal static unsafe std.byq* qes(std.byo* a)
    {
        return (std.byq*)a;
    }

    unsafe internal static void qet(std.cae* @this, std.bxa* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 28U);
    }

    internal static unsafe FDUUID* qeu(std.bxa* _Pnode)
    {
        return (FDUUID*)((IntPtr)_Pnode + 8);
    }

    internal static unsafe std.bys* qev(std.byr* a)
    {
        return (std.bys*)a;
    }

    unsafe internal static std.byt* qew(std.byt* @this, std.bqq* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)@this = (int)_Parg;
        return @this;
    }

    internal static unsafe uint qex(std.bxi* @this, std._Nil _Al1)
    {
        return 1073741823U;
    }

    internal static unsafe std.bqq* qey(std.bxi* @this, uint _Count)
    {
        // Asks hfz for _Count elements of 4 bytes, passing true as its third argument; qfr and qfw
        // make the same call.
        return (std.bqq*)hfz(_Count, 4U, true);
    }

    internal static unsafe std.bqq** wof(std.bxk* a)
    {
        // A std.bxk holds three addresses, at bytes 0 (woh), 4 (wog) and 8 (this helper); qiu
        // zeroes all three.
        return (std.bqq**)((IntPtr)a + 8);
    }

    internal static unsafe std.bqq** woh(std.bxk* a)
    {
        return (std.bqq**)a;
    }

    internal static unsafe std.bxi* woi(std.bxk* a)
    {
        return (std.bxi*)a;
    }

    internal static unsafe uint qfa(std.bts* @this)
    {
        // Element count: 4-byte slots between byte 0 and byte 4. Together with qef and qfq, the
        // three offsets split the buffer into used and spare parts.
        return (uint)(*(int*)((IntPtr)@this + 4) - *(int*)@this >> 2);
    }

    unsafe internal static void qfb(std.caf* @this, std.bqq* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4U);
    }

    internal static unsafe std.byw* qfc(std.cag* a)
    {
        return (std.byw*)a;
    }

    internal static unsafe std.byu* qfd(std.cag* a)
    {
        return (std.byu*)a;
    }

    internal static unsafe std.bqq* qfe(std.bqq* a, std.bxl* _Pnode, std.byw* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe std.bxl** qff(std.bxl* _Pnode)
    {
        return (std.bxl**)((IntPtr)_Pnode + 4);
    }

    internal static unsafe std.bxl** qfg(std.bxl* _Pnode)
    {
        return (std.bxl**)_Pnode;
    }

    unsafe internal static void qfh(std.cah* @this, std.bxl* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 36U);
    }

    internal static unsafe std.cai* qfi(std.bxl* _Pnode)
    {
        // Payload of a std.bxl node starts 8 bytes past the node, after its two links.
        return (std.cai*)((IntPtr)_Pnode + 8);
    }

    internal static unsafe std.bzy** qfj(std.cav* a)
    {
        return (std.bzy**)a;
    }

    internal static unsafe std.bxi* won(std.byr* a)
    {
        return (std.bxi*)a;
    }

    internal static unsafe std.bqp* qfk(std.bqp* @this, std.bqq* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)@this = (int)_Parg;
        return @this;
    }

    internal static unsafe uint qfm(std.bwd* _Al)
    {
        return 1073741823U;
    }

    internal static unsafe std.bqq** wog(std.bxk* a)
    {
        return (std.bqq**)((IntPtr)a + 4);
    }

    internal static unsafe std.bys* woo(std.bxk* a)
    {
        return (std.bys*)a;
    }

    unsafe internal static void qfn(std.bts* @this, std.bqq* _First, std.bqq* _Last)
    {
    }

    unsafe internal static std.bqq* qfo(std.bts* @this, std.bqq* _Ptr, uint _Count, std.bqq* _Pval)
    {
        std.ed @object;
        // @object is passed only as an argument to qmw; this method does no filling itself.
        qmw(_Ptr, _Count, _Pval, (std.bxi*)@this, @object);
        // Returns the address just past the _Count slots starting at _Ptr. For example, _Ptr
        // 0x4000 with _Count 3 gives 0x400C.
        return (std.bqq*)((IntPtr)_Ptr + (int)(_Count * 4U));
    }

    unsafe internal static uint qfp(std.bts* @this, uint _Count)
    {
        uint @return;
        uint geometric;
        // Current slot count from the addresses at byte 0 and byte 8, as in qef.
        uint oldCapacity = (uint)(*(int*)((IntPtr)@this + 8) - *(int*)@this >> 2);
        uint half = oldCapacity >> 1;
        // Growing by half would pass 1073741823. For example, 800000000 + 400000000 is over the
        // limit, so geometric becomes 0 and the request size wins below.
        if (1073741823U - half < oldCapacity)
        {
            geometric = 0U;
        }
        else
        {
            geometric = half + oldCapacity;
        }
        @return = geometric;
        uint chosen;
        // Takes the larger of the 1.5× size and _Count. For example, 10 slots with _Count 12 gives
        // 15, and with _Count 20 gives 20.
        if (geometric >= _Count)
        {
            chosen = @return;
        }
        else
        {
            chosen = _Count;
        }
        @return = chosen;
        return @return;
    }

    internal static unsafe uint qfq(std.bts* @this)
    {
        // Spare slots: 4-byte slots between the used end at byte 4 and the address at byte 8.
        return (uint)(*(int*)((IntPtr)@this + 8) - *(int*)((IntPtr)@this + 4) >> 2);
    }

    internal static unsafe std.bqq* qfr(std.bwd* a, uint _Count)
    {
        return (std.bqq*)hfz(_Count, 4U, true);
    }

    internal static unsafe std.bqs* qfs(std.bqs* @this, std.bxl* _Pnode, std.byw* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    internal static unsafe std.cai* qft(std.bxl* _Pnode)
    {
        return (std.cai*)((IntPtr)_Pnode + 8);
    }

    internal static unsafe std.cbe* qfu(std.cav* a)
    {
        return (std.cbe*)a;
    }

    internal static unsafe std.bys* wos(std.byr* a)
    {
        return (std.bys*)a;
    }

    unsafe internal static std.byt* qfv(std.byt* @this, int _Off)
    {
        *(int*)@this += _Off << 2;
        return @this;
    }

    internal static unsafe std.bqq* qfw(std.caf* @this, uint _Count)
    {
        return (std.bqq*)hfz(_Count, 4U, true);
    }

    internal static unsafe std.cbe* qfx(std.cbj* a)
    {
        return (std.cbe*)a;
    }

    unsafe internal static std.bqp* qfy(std.bqp* @this, int _Off)
    {
        *(int*)@this += _Off << 2;
        return @this;
    }

    internal static unsafe void qfz(aau* @this, int* _U)
    {
        *(int*)((IntPtr)@this + 8) = *_U;
    }

    internal static unsafe void qga(aau* @this, int* _U)
    {
        *(int*)((IntPtr)@this + 12) = *_U;
    }

    internal static unsafe int qgb(aau* @this)
    {
        return *(int*)@this;
    }

    internal static unsafe int qgc(aau* @this)
    {
        return *(int*)((IntPtr)@this + 4);
    }

    internal static unsafe int qgd(aau* @this)
    {
        // Far horizontal edge: origin plus extent. qge gives the vertical one.
        return *(int*)((IntPtr)@this + 8) + *(int*)@this;
    }

    internal static unsafe int qge(aau* @this)
    {
        return *(int*)((IntPtr)@this + 12) + *(int*)((IntPtr)@this + 4);
    }

    internal static unsafe void qgf(aau* @this, int* _W)
    {
        *(int*)((IntPtr)@this + 8) += *(int*)@this - *_W;
        *(int*)@this = *_W;
    }

    internal static unsafe void qgg(aau* @this, int* _H)
    {
        *(int*)((IntPtr)@this + 12) += *(int*)((IntPtr)@this + 4) - *_H;
        *(int*)((IntPtr)@this + 4) = *_H;
    }

    /// <summary>
    /// Shifts only the origin by the two ints in _Off; the extents at bytes 8 and 12 stay as they
    /// are.
    /// </summary>
    unsafe internal static aau* qgh(aau* @this, pn* _Off)
    {
        *(int*)@this += *(int*)_Off;
        *(int*)((IntPtr)@this + 4) += *(int*)((IntPtr)_Off + 4);
        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgi(aau* @this, aau* _Rect)
    {
        int left = *(int*)@this;
        int rectLeft = *(int*)_Rect;
        // Full containment with inclusive edges: equal rectangles contain each other, and an empty
        // _Rect inside the bounds counts as contained.
        if (left <= rectLeft && *(int*)((IntPtr)@this + 8) + left >= *(int*)((IntPtr)_Rect + 8) + rectLeft)
        {
            int top = *(int*)((IntPtr)@this + 4);
            int rectTop = *(int*)((IntPtr)_Rect + 4);
            if (top <= rectTop && *(int*)((IntPtr)@this + 12) + top >= *(int*)((IntPtr)_Rect + 12) + rectTop)
            {
                return true;
            }
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgi(aau* @this, FDPoint* _Pt)
    {
        int x = *(int*)_Pt;
        int left = *(int*)@this;
        // Point test is half-open: with origin 0 and extent 10, x 9 is inside and x 10 is not. A
        // zero extent therefore never contains any point.
        if (x >= left && *(int*)((IntPtr)@this + 8) + left > x)
        {
            int y = *(int*)((IntPtr)_Pt + 4);
            int top = *(int*)((IntPtr)@this + 4);
            if (y >= top && *(int*)((IntPtr)@this + 12) + top > y)
            {
                return true;
            }
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgj(aau* @this, aau* _Rect)
    {
        int width = *(int*)((IntPtr)@this + 8);
        // Any zero extent on either rectangle makes the overlap test false before any edges are
        // compared.
        if (width != 0)
        {
            int height = *(int*)((IntPtr)@this + 12);
            if (height != 0)
            {
                int rectWidth = *(int*)((IntPtr)_Rect + 8);
                if (rectWidth != 0)
                {
                    int rectHeight = *(int*)((IntPtr)_Rect + 12);
                    if (rectHeight != 0)
                    {
                        int top = *(int*)((IntPtr)@this + 4);
                        int rectTop = *(int*)((IntPtr)_Rect + 4);
                        // Strict comparisons mean edges that only touch do not count as overlap.
                        // For example, a span of 0..10 and one starting at 10 give 10 < 10, which
                        // is false.
                        if (rectTop < top + height && rectTop + rectHeight > top)
                        {
                            int left = *(int*)@this;
                            int rectLeft = *(int*)_Rect;
                            if (rectLeft < left + width && rectLeft + rectWidth > left)
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                }
            }
        }
        return false;
    }

    unsafe internal static FDPoint* ixk(FDPoint* @return)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        return @return;
    }

    internal static unsafe FDPoint* qgk(FDPoint* @this, pn* _Off)
    {
        *(int*)@this -= *(int*)_Off;
        *(int*)((IntPtr)@this + 4) -= *(int*)((IntPtr)_Off + 4);
        return @this;
    }

    internal static unsafe pn* qgl(pn* @this, FDPoint* _Pt)
    {
        *(int*)@this = *(int*)_Pt;
        *(int*)((IntPtr)@this + 4) = *(int*)((IntPtr)_Pt + 4);
        return @this;
    }

    internal static unsafe int qgm(pn* @this)
    {
        return *(int*)@this;
    }

    internal static unsafe int qgn(pn* @this)
    {
        return *(int*)((IntPtr)@this + 4);
    }

    unsafe internal static fd.listitem.Context* qgo(fd.listitem.Context* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgp(std.bqi* @this, void* _Null)
    {
        // True when the first int is zero, meaning no address is stored; qgq and qgs use the same
        // test.
        return (byte)(*(int*)@this == 0 ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgq(std.bsy* @this, void* _Null)
    {
        return (byte)(*(int*)@this == 0 ? 1 : 0) != 0;
    }

    internal static unsafe System.Windows.Controls.Canvas qgr(belleria.win.wpf.DialogImp* a, string name)
    {
        // The element comes from puf on the slot at byte 16 of the dialog. A null element gives
        // null. Otherwise FindName's result is cast with "as", so a missing name or a different
        // type also gives null.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as System.Windows.Controls.Canvas;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qgs(std.brh* @this, void* _Null)
    {
        return (byte)(*(int*)@this == 0 ? 1 : 0) != 0;
    }

    unsafe internal static std.brh* qgt(std.brh* @return, FDBeatDisplayBoard* _Px)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        qle(@return, _Px);
        return @return;
    }

    unsafe internal static std.bri* qgu(std.bri* @this, std.brh* _Right)
    {
        *(int*)@this = 0;
        *(int*)((IntPtr)@this + 4) = 0;
        // Clears the pair, then hands _Right's two ints to qia.
        qia((std.bvl*)@this, *(int*)_Right, *(int*)((IntPtr)_Right + 4));
        return @this;
    }

    internal static unsafe System.Windows.Controls.ScrollViewer qgy(belleria.win.wpf.DialogImp* a, string name)
    {
        // Same lookup as qgr, typed as ScrollViewer.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as System.Windows.Controls.ScrollViewer;
    }

    unsafe internal static std.brj* qgz(std.brj* _Val)
    {
        return _Val;
    }

    unsafe internal static std.cbs* qha(std.cbs* @return, double* X, double* Y)
    {
        *(int*)@return = (int)Y;
        *(int*)((IntPtr)@return + 4) = (int)X;
        return @return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qhd(boost.iterators.cbu* lhs, boost.iterators.cbu* rhs)
    {
        // True when the ints at byte 8 of lhs and rhs differ.
        return (byte)(((byte)(*(int*)((IntPtr)lhs + 8) == *(int*)((IntPtr)rhs + 8) ? 1 : 0) == 0) ? 1U : 0) != 0;
    }

    unsafe internal static std.bsp* qhe(std.bsp* @return, std.bsq* _Other)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        // Clears the pair, then passes _Other's two ints to qli.
        qli((std.bub*)@return, *(int*)_Other, *(int*)((IntPtr)_Other + 4));
        return @return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qhf(std.bsd* @this, void* _Null)
    {
        int num;
        // True only when the first int is zero; qka gives the opposite answer for the same field.
        if (*(int*)@this == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)(((byte)num == 0) ? 1U : 0) != 0;
    }

    internal static unsafe belleria.win.wpf.BoardViewEventHandler qhg(belleria.win.wpf.DialogImp* a)
    {
        // The handler comes from the GCHandle stored at byte 20 of the dialog. A non-null handler
        // of another type makes the cast throw InvalidCastException rather than return null.
        belleria.win.wpf.EventHandler eventHandler = qjz((brz*)((IntPtr)a + 20));
        if (eventHandler == null)
        {
            return null;
        }
        return (belleria.win.wpf.BoardViewEventHandler)eventHandler;
    }

    unsafe internal static std.bth* qhh(std.bth* _Val)
    {
        return _Val;
    }

    internal static unsafe BoardView qhj(belleria.win.wpf.DialogImp* a, string name)
    {
        // Same lookup as qgr, typed as BoardView.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as BoardView;
    }

    internal static unsafe System.Windows.Controls.Slider qhm(belleria.win.wpf.DialogImp* a, string name)
    {
        // Same lookup as qgr, typed as Slider.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as System.Windows.Controls.Slider;
    }

    internal static unsafe System.Windows.Controls.ComboBox qho(belleria.win.wpf.DialogImp* a, string name)
    {
        // Same lookup as qgr, typed as ComboBox.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as System.Windows.Controls.ComboBox;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qhp(std.brh* @this, void* _Null)
    {
        // Double negation: true when the first int is nonzero.
        return (byte)(((byte)(*(int*)@this == 0 ? 1 : 0) == 0) ? 1U : 0) != 0;
    }

    internal static unsafe System.Windows.Media.DrawingBrush qhq(belleria.win.wpf.DialogImp* a, string name)
    {
        // Same lookup as qgr, typed as DrawingBrush.
        System.Windows.FrameworkElement frameworkElement = puf((bsa*)((IntPtr)a + 16));
        if (frameworkElement == null)
        {
            return null;
        }
        return frameworkElement.FindName(name) as System.Windows.Media.DrawingBrush;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qhr(std.btg* @this, void* _Null)
    {
        int num;
        if (*(int*)@this == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        // True only when the first int is zero.
        return (byte)(((byte)num == 0) ? 1U : 0) != 0;
    }

    unsafe internal static std.bqj* qht(std.bqj* @return, std.bsy* _Other)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        // Clears the pair, then passes _Other's two ints to qid.
        qid((std.bvc*)@return, *(int*)_Other, *(int*)((IntPtr)_Other + 4));
        return @return;
    }

    unsafe internal static void qhu(boost.iterators.brl* f)
    {
        *(int*)((IntPtr)f + 8) = *(int*)((IntPtr)f + 8) - 1;
    }

    unsafe internal static FDUUID* qhv(boost.iterators.brl* f)
    {
        return qjv(f);
    }

    unsafe internal static std.btz* qhw(std.btz* @this, FWPFBeatBoardPane* _Ptr)
    {
        *(int*)@this = (int)_Ptr;
        return @this;
    }

    unsafe internal static std.brh* qhz(std.brh* @return, std.bri* _Other, [MarshalAs(UnmanagedType.U1)] bool _Throw)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        // Clears the pair, then hands _Other's two ints and _Throw to qke.
        qke((std.bvl*)@return, *(int*)_Other, *(int*)((IntPtr)_Other + 4), _Throw);
        return @return;
    }

    unsafe internal static void qia(std.bvl* a, std.bvl* _Other)
    {
        // Unpacks _Other into its two ints and calls the int overload of qia.
        qia(a, *(int*)_Other, *(int*)((IntPtr)_Other + 4));
    }

    unsafe internal static std.bsy* qic(std.bsy* @return, std.bqj* _Other, [MarshalAs(UnmanagedType.U1)] bool _Throw)
    {
        *(int*)@return = 0;
        *(int*)((IntPtr)@return + 4) = 0;
        // Clears the pair, then hands _Other's two ints and _Throw to qoa.
        qoa((std.bvc*)@return, *(int*)_Other, *(int*)((IntPtr)_Other + 4), _Throw);
        return @return;
    }

    unsafe internal static void qid(std.bvc* a, std.bvc* _Other)
    {
        // Unpacks _Other into its two ints and calls the int overload of qid.
        qid(a, *(int*)_Other, *(int*)((IntPtr)_Other + 4));
    }

    unsafe internal static std.bsy* qie(std.bsy* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bqi* qif(std.bqi* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bvr* qih(std.bvr* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bvq* qii(std.bvq* @this, belleria.win.wpf.DialogImp* _Ptr)
    {
        *(int*)@this = (int)_Ptr;
        return @this;
    }

    unsafe internal static std.btv* qij(std.btv* @this, FDMemObject* _Ptr)
    {
        *(int*)@this = (int)_Ptr;
        return @this;
    }

    unsafe internal static belleria.win.wpf.DialogImp* qik(belleria.win.wpf.DialogImp* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bsu* qil(std.bsu* _Val)
    {
        return _Val;
    }

    unsafe internal static FWPFBeatBoardPane* qim(FWPFBeatBoardPane* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bwd* qin(std.bwd* @this, std.btu* _That)
    {
        return @this;
    }

    unsafe internal static std.bwt* qio(std.bwt* @this, std.buv* _That)
    {
        return @this;
    }

    unsafe internal static FDUUID** qip(FDUUID** _Val)
    {
        return _Val;
    }

    unsafe internal static void qiq(std.buv* @this, FDUUID** _Ptr)
    {
    }

    unsafe internal static std.fq* qir(std.bsu* _Val)
    {
        return (std.fq*)_Val;
    }

    unsafe internal static std.buv* qit(std.buv* @this, std.bxd* _That)
    {
        return @this;
    }

    /// <summary>
    /// Starts all three address slots at zero; _Al does not affect the result.
    /// </summary>
    unsafe internal static std.bxk* qiu(std.bxk* @this, std.bwd* _Al)
    {
        *(int*)@this = 0;
        *(int*)((IntPtr)@this + 4) = 0;
        *(int*)((IntPtr)@this + 8) = 0;
        return @this;
    }

    unsafe internal static std.bvs* qiv(std.bvs* @this, std.btu* _Al)
    {
        *(int*)@this = 0;
        *(int*)((IntPtr)@this + 4) = 0;
        *(int*)@this = qok((std.bwf*)@this, 0, 0);
        return @this;
    }

    unsafe internal static void qiw(FDDisplayBoardDelegate** _Left, FDDisplayBoardDelegate** _Right)
    {
        // Swaps the two stored addresses through a temporary.
        FDDisplayBoardDelegate* @object = *_Left;
        *_Left = *_Right;
        *_Right = @object;
    }

    unsafe internal static void qix(sbyte* _First, sbyte* _Last, std.lx* _Al)
    {
    }

    unsafe internal static std.nq* qiy(std.nq* @return, std.buv* _That)
    {
        return @return;
    }

    unsafe internal static FDUUID* qiz(FDUUID* _Ptr)
    {
        return _Ptr;
    }

    unsafe internal static std.bxa** qjb(std.bxa** _Val)
    {
        return _Val;
    }

    unsafe internal static void qjc(std.byq* @this, std.bxa** _Ptr)
    {
    }

    unsafe internal static void qjd(std.bqq* _First, std.bqq* _Last, std.bxi* _Al)
    {
    }

    unsafe internal static std.bxl** qje(std.bxl** _Val)
    {
        return _Val;
    }

    unsafe internal static void qjf(std.byu* @this, std.bxl** _Ptr)
    {
    }

    unsafe internal static std.bqq* qjh(std.bts* @this, std.bqq* _First, std.bqq* _Last, std.bqq* _Ptr)
    {
        std._Any_tag @object;
        std._General_ptr_iterator_tag @object2;
        // Forwards to qso with tag locals that carry no data of their own.
        return qso(_First, _Last, _Ptr, (std.bxi*)@this, @object2, @object);
    }

    internal static unsafe std.cai* qji(std.cai* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bqq* qjk(std.bqq* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bqq* qjl(std.bqq* _Val)
    {
        return _Val;
    }

    unsafe internal static std.bqq* qjn(std.bqq* _First, std.bqq* _Last, std.bqq* _Dest)
    {
        // Byte length of the source range. Subtracting _Dest by it places the block so that it
        // ends exactly at _Dest. For example, 12 bytes with _Dest 0x200 go to 0x1F4.
        uint count = (uint)((int)(IntPtr)_Last - (int)(IntPtr)_First);
        // The returned address is whatever memmove returns, passed back unchanged.
        return (std.bqq*)memmove((void*)((IntPtr)_Dest - (int)count), _First, count);
    }

    internal static unsafe uint qjo(int _Count, std.bwd* _Al)
    {
        return 1073741823U;
    }

    unsafe internal static void qjp(std.bqq* _First, uint _Count, std.bqq* _Pval, std.bxi* _Al)
    {
        std.ed @object;
        // Forwards to qmw with the same arguments as qfo; the caller gets no end address back.
        qmw(_First, _Count, _Pval, _Al, @object);
    }

    unsafe internal static std.btr* qjq(std.btr* @this)
    {
        *(int*)((IntPtr)@this + 36) = 0;
        return @this;
    }

    internal static unsafe uint qjr(std.bwd* a, std._Nil _Al1)
    {
        return 1073741823U;
    }

    unsafe internal static void qju(boost.iterators.brl* f)
    {
        *(int*)((IntPtr)f + 8) = *(int*)((IntPtr)f + 8) - 1;
    }

    internal static unsafe std.ccb* qjx(std.cbs* a)
    {
        return (std.ccb*)a;
    }

    internal static unsafe std.ccc* qjy(std.cbt* a)
    {
        return (std.ccc*)a;
    }

    [SecuritySafeCritical]
    internal static unsafe belleria.win.wpf.EventHandler qjz(brz* a)
    {
        // The first int of a is a GCHandle value. Converting IntPtr.Zero to GCHandle throws
        // InvalidOperationException, so a cleared slot fails here rather than returning null.
        IntPtr intPtr = new IntPtr(*(int*)a);
        GCHandle gchandle = (GCHandle)intPtr;
        return (belleria.win.wpf.EventHandler)gchandle.Target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qka(std.bsd* a)
    {
        int num;
        if (*(int*)a == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        // True when the first int is nonzero.
        return (byte)((num != 0) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qkd(cbr* _Py)
    {
        // Returns true for every _Py, including null.
        return true;
    }

    internal static unsafe FDListItem* qkh(std.bqi* a)
    {
        // Reads the first int of a as the item address.
        return (FDListItem*)*(int*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qki(std.btg* a)
    {
        int num;
        if (*(int*)a == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)((num != 0) ? 1 : 0) != 0;
    }

    internal static unsafe int* qkj(std.bqk* a)
    {
        // Returns the second stored address; qkk returns the first.
        return (int*)*(int*)((IntPtr)a + 4);
    }

    internal static unsafe int* qkk(std.bqk* a)
    {
        return (int*)*(int*)a;
    }

    internal static unsafe uint qkm(std.caf* a)
    {
        return 1073741823U;
    }

    internal static unsafe std.cai* qkn(std.bqu* a)
    {
        // Follows the node address stored in a to the node's payload at byte 8, the same offset
        // that qfi uses.
        return (std.cai*)(*(int*)a + 8);
    }

    unsafe internal static std.brf* qkq(boost.iterators.brp* _Other)
    {
        return (std.brf*)_Other;
    }

    unsafe internal static std.brf* qkr(boost.iterators.brp* _Other)
    {
        return (std.brf*)_Other;
    }

    unsafe internal static void qks(std.bef* @this, FDSubscriberList* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        // The old count object at byte 4 is passed to hgf only when it is nonzero. This happens
        // before the pair is overwritten, so the old value is not lost first. qku and qkx follow
        // the same order.
        uint num = (uint)(*(int*)((IntPtr)@this + 4));
        if (num != 0U)
        {
            // hgf receives the old value just before both ints are replaced.
            hgf(num);
        }
        *(int*)((IntPtr)@this + 4) = (int)_Other_rep;
        *(int*)@this = (int)_Other_ptr;
    }

    unsafe internal static std.brf* qkt(std.brf* @this)
    {
        *(int*)((IntPtr)@this + 8) = *(int*)((IntPtr)@this + 8) - 1;
        return @this;
    }

    unsafe internal static void qku(std.bvl* @this, FDDisplayBoard* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint num = (uint)(*(int*)((IntPtr)@this + 4));
        if (num != 0U)
        {
            hgf(num);
        }
        *(int*)((IntPtr)@this + 4) = (int)_Other_rep;
        *(int*)@this = (int)_Other_ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool qkw(std.ccd* @this, uint _Pos)
    {
        int num;
        // Bit test: word _Pos >> 5 at byte offset 4 × that, then bit _Pos & 31, since C# masks an
        // int shift count to 5 bits. For example, _Pos 37 reads word 1, bit 5.
        if ((1 << (int)_Pos & *(int*)((IntPtr)@this + (int)((_Pos >> 5) * 4U))) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)((num != 0) ? 1 : 0) != 0;
    }

    unsafe internal static void qkx(std.bvm* @this, FDListItem* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint num = (uint)(*(int*)((IntPtr)@this + 4));
        if (num != 0U)
        {
            hgf(num);
        }
        *(int*)((IntPtr)@this + 4) = (int)_Other_rep;
        *(int*)@this = (int)_Other_ptr;
    }

    internal static unsafe uint qky(std.caf* a)
    {
        return 1073741823U;
    }

    unsafe internal static std.bqu* qkz(std.bqu* @this, std.bxl* _Pnode, std.byw* _Plist)
    {
        *(int*)@this = (int)_Pnode;
        return @this;
    }

    internal static unsafe std.cai* qla(std.bqt* a)
    {
        // Same as qkn for a std.bqt: the stored node address plus 8 bytes.
        return (std.cai*)(*(int*)a + 8);
    }
}
