/*
 * Low-level helpers that work on native struct layouts through raw pointers. Many members return
 * their pointer argument unchanged or reinterpret it as another struct type. Others read or write
 * 4-byte fields at byte offsets 0, 4 and 8, storing pointers there as 32-bit ints. Ownership moves
 * read the source slot, set it to 0 and write the saved value to the destination. Ranges are
 * copied with memmove; memory is allocated through hfz and @new and released through delete, hga,
 * hgf and uop. One group keeps managed objects behind GCHandle values in a 4-byte slot: ija
 * allocates the handle, iiy retargets it, iiw, iix and ijb read it, and iiz frees and clears it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorlaNix;

internal partial class Module1
{
    /// <summary>
    /// Native single-block release, called with the C calling convention; SetLastError lets a
    /// caller read the native error code after the call.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void delete(void* p0);

    /// <summary>
    /// Native byte copy that allows the source and destination to overlap. p2 is a byte count, so
    /// callers pass pointer differences in bytes; wmemmove doubles its char count before calling.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* memmove(void* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void delete(void* p0, uint p1);

    /// <summary>
    /// Native window-handle call using StdCall. iii calls it with two nulls and makes the returned
    /// handle the owner of a WPF window.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static HWND__* vcd(HWND__* p0, HWND__** p1);

    /// <summary>
    /// Adds _Off to the int at offset 8 and returns a, so calls can be chained. For example, a
    /// field of 10 with _Off 3 becomes 13, and a negative _Off lowers it.
    /// </summary>
    internal unsafe static std.mb* hrx(std.mb* a, int _Off)
    {
        *(int*)((nint)a + 8L) += _Off;
        return a;
    }

    /// <summary>
    /// Same offset-8 adjustment as hrx, applied to the other struct type.
    /// </summary>
    internal unsafe static std.mc* hry(std.mc* a, int _Off)
    {
        *(int*)((nint)a + 8L) += _Off;
        return a;
    }

    /// <summary>
    /// Requests _Count elements of 4 bytes each from hfz and ignores a; a _Count of 5 asks for five
    /// 4-byte slots.
    /// </summary>
    internal unsafe static std.gy** hrz(std.nr* a, uint _Count)
    {
        return (std.gy**)hfz(_Count, 4u, true);
    }

    /// <summary>
    /// Fixed count limit. 1073741823 × 4 = 4294967292, which still fits in a uint; hsl, hsm, hsp
    /// and hsq return the same limit.
    /// </summary>
    internal unsafe static uint hsa(std.mj* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Reinterprets the address as std.mj; nothing is copied or checked.
    /// </summary>
    internal unsafe static std.mj* wba(std.la* a)
    {
        return (std.mj*)a;
    }

    internal unsafe static void* wbb(std.le* a)
    {
        return a;
    }

    internal unsafe static void* wbc(std.hf* a)
    {
        return a;
    }

    internal unsafe static std.oa* hsb(std.nz* a)
    {
        return (std.oa*)a;
    }

    internal unsafe static uint hsc(std.mx* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    internal unsafe static std.mx* wbf(std.lo* a)
    {
        return (std.mx*)a;
    }

    /// <summary>
    /// Allocates _Count 4-byte ints. hsm and hsq cap counts for std.ob at 1073741823, so the byte
    /// total stays at or below 4294967292.
    /// </summary>
    internal unsafe static int* hsd(std.ob* a, uint _Count)
    {
        return (int*)hfz(_Count, 4u, true);
    }

    internal unsafe static void* wbg(std.lu* a)
    {
        return a;
    }

    /// <summary>
    /// Limit for std.nl counts. hsi allocates std.nl elements at 2 bytes each, and 2147483647 × 2 =
    /// 4294967294 still fits in 32 bits.
    /// </summary>
    internal unsafe static uint hse(std.nl* _Al)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Deliberately does nothing; neither argument is read.
    /// </summary>
    internal unsafe static void hsf(std.dz* a, std.dz* A_0)
    {
    }

    /// <summary>
    /// Limit for std.jy counts is the whole uint range, which matches the 1-byte elements hsj
    /// allocates.
    /// </summary>
    internal unsafe static uint hsg(std.jy* _Al)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Asks hfz for _Count elements of 2 bytes each. hse and hsn cap _Count for this type.
    /// </summary>
    internal unsafe static char* hsi(std.nl* a, uint _Count)
    {
        return (char*)hfz(_Count, 2u, true);
    }

    /// <summary>
    /// One-byte elements, so _Count equals the byte size requested.
    /// </summary>
    internal unsafe static sbyte* hsj(std.jy* a, uint _Count)
    {
        return (sbyte*)hfz(_Count, 1u, true);
    }

    /// <summary>
    /// Requests _Count elements of 8 bytes each from hfz; a is not read.
    /// </summary>
    internal unsafe static std._Container_proxy* hsk(std.og* a, uint _Count)
    {
        return (std._Container_proxy*)hfz(_Count, 8u, true);
    }

    internal unsafe static std.mj* wbo(std.ma* a)
    {
        return (std.mj*)a;
    }

    internal unsafe static uint hsl(std.ns* _Al)
    {
        return 1073741823u;
    }

    internal unsafe static std.mx* wbq(std.nz* a)
    {
        return (std.mx*)a;
    }

    internal unsafe static uint hsm(std.ob* _Al)
    {
        return 1073741823u;
    }

    internal unsafe static uint hsn(std.nl* a)
    {
        return 2147483647u;
    }

    internal unsafe static uint hso(std.jy* a)
    {
        return uint.MaxValue;
    }

    internal unsafe static uint hsp(std.ns* a)
    {
        return 1073741823u;
    }

    internal unsafe static uint hsq(std.ob* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Identity: returns its argument unchanged. hsx, hta, htd, hti, htk and the other
    /// single-argument returners below behave the same way.
    /// </summary>
    internal unsafe static std.gy* hsu(std.gy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes _Ptr as a 32-bit value into the first 4 bytes of a and returns a.
    /// </summary>
    internal unsafe static std.kw* hsv(std.kw* a, FDDialogFactory* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal unsafe static std.lv* hsx(std.lv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always reports false; neither argument is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hsz(std.jy* _Left, std.jy* _Right)
    {
        return false;
    }

    internal unsafe static std.fq* hta(std.fq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Like hsz, always returns false whatever the inputs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool htb(std.lx* _Left, std.lx* _Right)
    {
        return false;
    }

    internal unsafe static std.lx* htd(std.lx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a without reading _Right.
    /// </summary>
    internal unsafe static std.mi* htf(std.mi* a, std.mj* _Right)
    {
        return a;
    }

    internal unsafe static std.gy** htg(std.gy** _Val)
    {
        return _Val;
    }

    internal unsafe static void hth(std.mj* a, std.gy** _Ptr)
    {
    }

    internal unsafe static std.gy* hti(std.gy* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Passes _Ptr to hjq; a is ignored.
    /// </summary>
    internal unsafe static void htj(std.mj* a, std.gy* _Ptr)
    {
        hjq(_Ptr);
    }

    internal unsafe static std.gy* htk(std.gy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// When _Ptr is non-null, moves the pointer held in b into _Ptr. The order of steps matters:
    /// b's value is saved, b is set to 0, then the saved value is written to _Ptr. When _Ptr and b
    /// are the same address, the value is therefore written back rather than lost. A null _Ptr
    /// leaves b untouched.
    /// </summary>
    internal unsafe static void htl(std.mj* a, std.gy* _Ptr, std.gy* b)
    {
        if (_Ptr != null)
        {
            belleria.win.wpf.MessageBox* @object = *(belleria.win.wpf.MessageBox**)b;
            *(int*)b = (int)(nint)0;
            *(int*)_Ptr = (int)@object;
        }
    }

    internal unsafe static std.lx* htm(std.lx* a, std.jy* _Right)
    {
        return a;
    }

    internal unsafe static void htn(std.lx* _Left, std.lx* _Right)
    {
    }

    internal unsafe static char** htp(char** _Val)
    {
        return _Val;
    }

    internal unsafe static void htq(std.lv* a, char** _Ptr)
    {
    }

    internal unsafe static char* htr(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the pointer held in b into _Ptr when _Ptr is non-null. Unlike htl, the source is not
    /// cleared, so both slots end up holding the same pointer.
    /// </summary>
    internal unsafe static void hts(std.lv* a, char** _Ptr, char** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(char**)b;
        }
    }

    internal unsafe static sbyte** htt(sbyte** _Val)
    {
        return _Val;
    }

    internal unsafe static void htu(std.lx* a, sbyte** _Ptr)
    {
    }

    internal unsafe static sbyte* htv(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same copy as hts, for byte pointers.
    /// </summary>
    internal unsafe static void htw(std.lx* a, sbyte** _Ptr, sbyte** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(sbyte**)b;
        }
    }

    internal unsafe static std.nq* htx(std.nq* a, std.mj* _Right)
    {
        return a;
    }

    internal unsafe static void hty(std.nq* a, std._Container_proxy* _Ptr)
    {
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest with memmove and returns the end of the written range. size
    /// is a byte difference, not an element count. For example, _First 0x100 and _Last 0x10C give
    /// 12 bytes, which is three 4-byte elements, and the result is _Dest plus 12 bytes. Equal
    /// bounds copy nothing and return _Dest.
    /// </summary>
    internal unsafe static std.gy** hua(std.gy** _First, std.gy** _Last, std.gy** _Dest, std.mi* _Al)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (std.gy**)((int)size + (nint)_Dest);
    }

    internal unsafe static void huc(std.gy** _First, std.gy** _Last, std.mi* _Al)
    {
    }

    internal unsafe static void hud(int* _First, int* _Last, std.mx* _Al)
    {
    }

    internal unsafe static std.lv* hue(std.lv* a, std.nl* _Right)
    {
        return a;
    }

    internal unsafe static void huf(std.lx* _Left, std.lx* _Right)
    {
    }

    internal unsafe static sbyte* hug(sbyte* _Val)
    {
        return _Val;
    }

    internal unsafe static std._Container_proxy* huh(std._Container_proxy* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std._Container_proxy* huj(std._Container_proxy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Hands a to hlu, reinterpreted as std.hn.
    /// </summary>
    internal unsafe static void hvd(boost.offset_separator* a)
    {
        hlu((std.hn*)a);
    }

    internal unsafe static std.mj* hxs(std.mj* a)
    {
        return a;
    }

    /// <summary>
    /// Stores _Ptr in the first slot of a and returns a.
    /// </summary>
    internal unsafe static std.gy* hxt(std.gy* a, belleria.win.wpf.MessageBox* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Sets the three 4-byte fields at offsets 0, 4 and 8 to zero, clearing all 12 bytes.
    /// </summary>
    internal unsafe static std.oa* hxu(std.oa* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4L) = 0;
        *(int*)((nint)a + 8L) = 0;
        return a;
    }

    internal unsafe static std.lx* hxy(std.lx* a)
    {
        return a;
    }

    /// <summary>
    /// Forwards to the five-argument hya with a start of 0 and a count of uint.MaxValue.
    /// </summary>
    internal unsafe static std.fq* hya(std.fq* a, uint _Off, std.fq* _Right)
    {
        return hya(a, _Off, _Right, 0u, uint.MaxValue);
    }

    internal unsafe static std.ns* hye(std.ns* a)
    {
        return a;
    }

    internal unsafe static std.ob* hyg(std.ob* a)
    {
        return a;
    }

    /// <summary>
    /// Replaces the pair held in a: _Other_ptr goes to offset 0 and _Other_rep to offset 4. A
    /// nonzero old offset-4 value is passed to hgf first, because it is overwritten right after. A
    /// zero value skips hgf.
    /// </summary>
    internal unsafe static void hyh(std.lt* a, FDDialogTypeImp* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint num = *(uint*)((nint)a + 4L);
        if (num != 0)
        {
            hgf(num);
        }
        *(int*)((nint)a + 4L) = (int)_Other_rep;
        *(int*)a = (int)_Other_ptr;
    }

    internal unsafe static std.ku._Bxty* hyi(std.ku._Bxty* a)
    {
        return a;
    }

    internal unsafe static std.kv._Bxty* hyj(std.kv._Bxty* a)
    {
        return a;
    }

    /// <summary>
    /// Returns the first int of a minus the first int of _Right; 7 and 3 give 4, and a negative
    /// result means a is smaller.
    /// </summary>
    internal unsafe static int hyk(std.dz* a, std.dz* _Right)
    {
        return *(int*)a - *(int*)_Right;
    }

    internal unsafe static int hyl(std.dw* a, std.dz* _Right)
    {
        return *(int*)a - *(int*)_Right;
    }

    internal unsafe static std.mx* hym(std.mx* a, std.mx* b, std._Nil A_0)
    {
        return b;
    }

    /// <summary>
    /// Element count of a begin/end pair: (end at offset 4 − begin at offset 0) &gt;&gt; 2 divides
    /// the byte span by 4. Begin 0x200 and end 0x210 give 16 &gt;&gt; 2 = 4.
    /// </summary>
    internal unsafe static uint hyn(std.hn* a)
    {
        return (uint)(*(int*)((nint)a + 4L) - *(int*)a >> 2);
    }

    /// <summary>
    /// Writes the end value (offset 4) of a into b; hyp does the same with the begin value at
    /// offset 0.
    /// </summary>
    internal unsafe static std.en* hyo(std.hn* a, std.en* b)
    {
        *(int*)b = *(int*)((nint)a + 4L);
        return b;
    }

    internal unsafe static std.en* hyp(std.hn* a, std.en* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Stores _Parg in a; _Pvector is not read.
    /// </summary>
    internal unsafe static std.en* hyq(std.en* a, int* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal unsafe static std.ob* hyr(std.ob* a, std.ob* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns the address of the offset-4 field. wbe returns the address of offset 0, the two
    /// slots hyn subtracts.
    /// </summary>
    internal unsafe static int** wbd(std.lo* a)
    {
        return (int**)((nint)a + 4L);
    }

    internal unsafe static int** wbe(std.lo* a)
    {
        return (int**)a;
    }

    internal unsafe static std.oa* wbr(std.lo* a)
    {
        return (std.oa*)a;
    }

    internal unsafe static std.oa* wbv(std.nz* a)
    {
        return (std.oa*)a;
    }

    [SpecialName]
    internal unsafe static std.ob* hyg(std.ob* a, std.ob* A_0)
    {
        return a;
    }

    internal unsafe static std.fq* hys(std.fq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static DialogChoices* hyt(DialogChoices* _Arg)
    {
        return _Arg;
    }

    internal unsafe static FDDialogType* hyu(FDDialogType* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.fq* hyv(std.fq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static m.__l2.dq* hyw(m.__l2.dq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer that b points to into a's first slot; the tag argument only selects this
    /// overload.
    /// </summary>
    internal unsafe static std.mg* hyy(std.mg* a, std._Zero_then_variadic_args_t __unnamed000, FDDialogFactory** b)
    {
        *(int*)a = (int)(nint)(*b);
        return a;
    }

    internal unsafe static std.lv* hyz(std.lv* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hzb(std.lx* _Left, std.lx* _Right)
    {
        return true;
    }

    internal unsafe static std.lx* hzc(std.lx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.mj* hze(std.mj* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.nr* hzf(std.nr* a, std.ns* A_0)
    {
        return a;
    }

    internal unsafe static void hzg(std.ns* _Al, std.gy** _Ptr)
    {
    }

    /// <summary>
    /// Same as htj: hjq receives _Ptr and the allocator argument is ignored.
    /// </summary>
    internal unsafe static void hzh(std.ns* _Al, std.gy* _Ptr)
    {
        hjq(_Ptr);
    }

    /// <summary>
    /// Same move as htl: read a's slot, set it to 0, then write the value to _Ptr, only when _Ptr
    /// is non-null.
    /// </summary>
    internal unsafe static void hzi(std.ns* _Al, std.gy* _Ptr, std.gy* a)
    {
        if (_Ptr != null)
        {
            belleria.win.wpf.MessageBox* @object = *(belleria.win.wpf.MessageBox**)a;
            *(int*)a = (int)(nint)0;
            *(int*)_Ptr = (int)@object;
        }
    }

    internal unsafe static std.jy* hzj(std.jy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void htn(std.lx* _Left, std.lx* _Right, std.dr __unnamed002)
    {
    }

    internal unsafe static void hzk(std.nl* _Al, char** _Ptr)
    {
    }

    internal unsafe static char** hzl(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void hzm(std.nl* _Al, char** _Ptr, char** a)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(char**)a;
        }
    }

    internal unsafe static void hzn(std.jy* _Al, sbyte** _Ptr)
    {
    }

    internal unsafe static sbyte** hzo(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void hzp(std.jy* _Al, sbyte** _Ptr, sbyte** a)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(sbyte**)a;
        }
    }

    internal unsafe static std.og* hzq(std.og* a, std.ns* A_0)
    {
        return a;
    }

    internal unsafe static void hzr(std.og* _Al, std._Container_proxy* _Ptr)
    {
    }

    internal unsafe static std.gy** hzs(std.gy** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Same byte-count memmove copy as hua; the returned pointer is _Dest advanced by the bytes
    /// moved.
    /// </summary>
    internal unsafe static std.gy** hzt(std.gy** _First, std.gy** _Last, std.gy** _Dest, std.mi* _Al)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (std.gy**)((int)size + (nint)_Dest);
    }

    /// <summary>
    /// Stores _Src into the slot at _Dest and returns _Dest.
    /// </summary>
    internal unsafe static std.gy*** hzu(std.gy*** _Dest, std.gy** _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal unsafe static void hzw(std.gy** A_0, std.gy** A_1, std.mi* A_2, std.dr A_3)
    {
    }

    internal unsafe static void hzx(int* A_0, int* A_1, std.mx* A_2, std.dr A_3)
    {
    }

    internal unsafe static std.nl* hzy(std.nl* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void huf(std.lx* A_0, std.lx* A_1, std.ed A_2)
    {
    }

    internal unsafe static std._Container_proxy* hzz(std._Container_proxy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores _Ptr in the first slot of a; ics does the same and ignores its _Dt argument.
    /// </summary>
    internal unsafe static std.ky* iab(std.ky* a, belleria.win.wpf.MessageBox* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// Zeroes the fields at offsets 0, 4 and 8; _Al is not read.
    /// </summary>
    internal unsafe static std.lo* iac(std.lo* a, std.mx* _Al)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4L) = 0;
        *(int*)((nint)a + 8L) = 0;
        return a;
    }

    internal unsafe static std.mx* iae(std.mx* a, std.ob* _Right)
    {
        return a;
    }

    internal unsafe static std.lv* iap(std.lv* a, std.lv* _Right)
    {
        return a;
    }

    internal unsafe static std.lx* iaq(std.lx* a, std.lx* _Right)
    {
        return a;
    }

    internal unsafe static std.lx* hxy(std.lx* a, std.lx* _Right)
    {
        return a;
    }

    [SpecialName]
    internal unsafe static std.ny* iar(std.ny* a, std.ny* A_0)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ias(std.jy* A_0, std.jy* A_1)
    {
        return true;
    }

    internal unsafe static m.__l2.dq* iat(m.__l2.dq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static FDDialogFactory** iav(FDDialogFactory** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void iaw(std.ns* a, std.gy** _Ptr)
    {
    }

    internal unsafe static void iax(std.ns* a, std.gy* _Ptr)
    {
        hjq(_Ptr);
    }

    /// <summary>
    /// Another copy of the htl move; b ends at 0 and _Ptr holds b's old pointer.
    /// </summary>
    internal unsafe static void iay(std.ns* a, std.gy* _Ptr, std.gy* b)
    {
        if (_Ptr != null)
        {
            belleria.win.wpf.MessageBox* @object = *(belleria.win.wpf.MessageBox**)b;
            *(int*)b = (int)(nint)0;
            *(int*)_Ptr = (int)@object;
        }
    }

    internal unsafe static void iaz(std.nl* a, char** _Ptr)
    {
    }

    internal unsafe static void iba(std.nl* a, char** _Ptr, char** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(char**)b;
        }
    }

    internal unsafe static void ibb(std.jy* a, sbyte** _Ptr)
    {
    }

    internal unsafe static void ibc(std.jy* a, sbyte** _Ptr, sbyte** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)*(sbyte**)b;
        }
    }

    internal unsafe static void ibd(std.og* a, std._Container_proxy* _Ptr)
    {
    }

    internal unsafe static std._Really_trivial_ptr_iterator_tag* ibe(std._Really_trivial_ptr_iterator_tag* a, std.gy*** A_0, std.gy*** A_1)
    {
        return a;
    }

    /// <summary>
    /// memmove range copy; the tag and allocator arguments only pick this overload.
    /// </summary>
    internal unsafe static std.gy** ibf(std.gy** _First, std.gy** _Last, std.gy** _Dest, std.mi* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.dr __unnamed005)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (std.gy**)((int)size + (nint)_Dest);
    }

    internal unsafe static std.mh* ibh(std.mh* a, std._Zero_then_variadic_args_t __unnamed000, belleria.win.wpf.MessageBox** b)
    {
        *(int*)a = (int)(nint)(*b);
        return a;
    }

    internal unsafe static std.mx* ibi(std.mx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the three 4-byte fields, like iac; _Val1 is ignored.
    /// </summary>
    internal unsafe static std.nz* ibj(std.nz* a, std._One_then_variadic_args_t __unnamed000, std.mx* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4L) = 0;
        *(int*)((nint)a + 8L) = 0;
        return a;
    }

    internal unsafe static std.ob* ibl(std.ob* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls hjq on a, then frees the 4-byte block only when bit 0 of A_0 is set. A_0 of 1 frees
    /// it, while 0 or 2 does not; a is returned in both cases.
    /// </summary>
    internal unsafe static void* ibm(std.gy* a, uint A_0)
    {
        hjq(a);
        if ((A_0 & 1) != 0)
        {
            delete(a, 4u);
        }
        return a;
    }

    /// <summary>
    /// Address of the field at offset 4. ibv, wbz, ibw and wca also point there, viewed as other
    /// types.
    /// </summary>
    internal unsafe static void* ibo(std.sz* a)
    {
        return (void*)((nint)a + 4L);
    }

    /// <summary>
    /// Passes the int stored at offset 4 to uop.
    /// </summary>
    internal unsafe static void ibq(std.sz* a)
    {
        uop(*(int*)((nint)a + 4L));
    }

    /// <summary>
    /// Move: takes the pointer from _Right, sets _Right to 0 and stores the pointer in a. Unlike
    /// htl, a is not checked for null.
    /// </summary>
    internal unsafe static std.gy* hxt(std.gy* a, std.gy* _Right)
    {
        belleria.win.wpf.MessageBox* @object = *(belleria.win.wpf.MessageBox**)_Right;
        *(int*)_Right = (int)(nint)0;
        *(int*)a = (int)@object;
        return a;
    }

    internal unsafe static std.mx* ibt(std.mx* a, std.mx* _Right)
    {
        return a;
    }

    /// <summary>
    /// Returns _Count elements of 8 bytes at _Ptr to hga; a is not read.
    /// </summary>
    internal unsafe static void ibu(std.tb* a, std.sz* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 8u);
    }

    internal unsafe static m.__l2.dq* ibv(std.sz* a)
    {
        return (m.__l2.dq*)((nint)a + 4L);
    }

    internal unsafe static m.__l2.dq* wbz(std.sz* a)
    {
        return (m.__l2.dq*)((nint)a + 4L);
    }

    internal unsafe static std.ob* ibw(std.sz* a)
    {
        return (std.ob*)((nint)a + 4L);
    }

    /// <summary>
    /// Takes the pointer out of a: the stored value is returned and the slot is set to 0, so the
    /// caller now holds the only reference.
    /// </summary>
    internal unsafe static belleria.win.wpf.MessageBox* ibx(std.gy* a)
    {
        belleria.win.wpf.MessageBox* result = (belleria.win.wpf.MessageBox*)(*(int*)a);
        *(int*)a = (int)(nint)0;
        return result;
    }

    internal unsafe static m.__l2.dq* iby(std.te* a)
    {
        return (m.__l2.dq*)a;
    }

    internal unsafe static m.__l2.dq* wcb(std.te* a)
    {
        return (m.__l2.dq*)a;
    }

    internal unsafe static std.ob* ibz(std.te* a)
    {
        return (std.ob*)a;
    }

    /// <summary>
    /// Same 8-byte-element release through hga as ibu.
    /// </summary>
    internal unsafe static void ica(std.tf* a, std.sz* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 8u);
    }

    internal unsafe static belleria.win.wpf.MessageBox** wan(std.ky* a)
    {
        return (belleria.win.wpf.MessageBox**)a;
    }

    internal unsafe static belleria.win.wpf.MessageBox** wax(std.mh* a)
    {
        return (belleria.win.wpf.MessageBox**)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool icb(m.__l2.dq* _Arg)
    {
        return true;
    }

    internal unsafe static std.tb* icc(std.tb* a, std.ob* _Right)
    {
        return a;
    }

    /// <summary>
    /// memmove copy of [_First, _Last) to _Dest, returning _Dest plus the bytes copied.
    /// </summary>
    internal unsafe static std.gy** ice(std.gy** _First, std.gy** _Last, std.gy** _Dest)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (std.gy**)((int)size + (nint)_Dest);
    }

    internal unsafe static belleria.win.wpf.MessageBox** icf(belleria.win.wpf.MessageBox** _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* ich(int* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Int-range version of the memmove copy; size counts bytes, so 3 ints copy 12 bytes.
    /// </summary>
    internal unsafe static int* ici(int* _First, int* _Last, int* _Dest, std.mx* _Al)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (int*)((int)size + (nint)_Dest);
    }

    internal unsafe static int** icj(int** _Dest, int* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal unsafe static std.tb* ick(std.tb* a, std.ob* _Right)
    {
        return a;
    }

    internal unsafe static m.__l2.dq* icm(m.__l2.dq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Passes the first int of a to uop; idh and ids do the same.
    /// </summary>
    internal unsafe static void icn(std.er __unnamed000, m.__l2.dq* a)
    {
        uop(*(int*)a);
    }

    internal unsafe static std.ob* ico(std.ob* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.kz* icr(std.kz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ky* ics(std.ky* a, belleria.win.wpf.MessageBox* _Ptr, std.kz* _Dt)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal unsafe static std.mx* ict(std.mx* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ob* wca(std.sz* a)
    {
        return (std.ob*)((nint)a + 4L);
    }

    internal unsafe static int* idf(std.en* a)
    {
        return *(int**)a;
    }

    internal unsafe static std.ob* wcc(std.te* a)
    {
        return (std.ob*)a;
    }

    internal unsafe static m.__l2.dq* idg(m.__l2.dq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void idh(m.__l2.dq* _Obj)
    {
        uop(*(int*)_Obj);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool icb(m.__l2.dq* A_0, std.ed A_1)
    {
        return true;
    }

    internal unsafe static std.ob* idi(std.ob* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.tf* idj(std.tf* a, std.ob* A_0)
    {
        return a;
    }

    internal unsafe static std._Really_trivial_ptr_iterator_tag* idl(std._Really_trivial_ptr_iterator_tag* a, int** A_0, int** A_1)
    {
        return a;
    }

    internal unsafe static int* idm(int* _First, int* _Last, int* _Dest, std.mx* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.dr __unnamed005)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (int*)((int)size + (nint)_Dest);
    }

    internal unsafe static std.ob* idn(std.ob* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer that b points to into a; _Val1 is ignored.
    /// </summary>
    internal unsafe static std.mh* idr(std.mh* a, std._One_then_variadic_args_t __unnamed000, std.kz* _Val1, belleria.win.wpf.MessageBox** b)
    {
        *(int*)a = (int)(nint)(*b);
        return a;
    }

    internal unsafe static void ids(m.__l2.dq* _Obj)
    {
        uop(*(int*)_Obj);
    }

    /// <summary>
    /// Same byte-count memmove copy as ici, without the allocator argument.
    /// </summary>
    internal unsafe static int* idu(int* _First, int* _Last, int* _Dest)
    {
        uint size = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, size);
        return (int*)((int)size + (nint)_Dest);
    }

    internal unsafe static m.__l2.dq* idx(m.__l2.dq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// Placement form: returns _Where unchanged and ignores _Size.
    /// </summary>
    internal unsafe static void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// _N counts 2-byte chars, so the byte count is doubled: _N 5 moves 10 bytes.
    /// </summary>
    internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N * 2);
    }

    internal static uint igj()
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Compares _Count bytes as unsigned values and returns −1, 0 or 1 from the first differing
    /// pair. A _Count of 0 returns 0 without reading either buffer.
    /// </summary>
    internal unsafe static int igk(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        int result;
        if (_Count == 0)
        {
            result = 0;
        }
        else
        {
            uint num = _Count;
            sbyte* ptr = _First2;
            int num2 = -1;
            // The byte casts make the comparison unsigned: 0x80 compares as 128 and sorts above
            // 0x7F.
            byte b = (byte)(*_First1);
            byte b2 = (byte)(*_First2);
            // If the first bytes already compare lower, the loop is skipped and num2 stays −1.
            if (b >= b2)
            {
                // num3 is the distance from _First2 to _First1, so the single pointer ptr indexes
                // both buffers.
                int num3 = (int)(nint)(_First1 - _First2);
                while (true)
                {
                    if (b > b2)
                    {
                        num2 = 1;
                        break;
                    }
                    // Reaching the last byte with every byte equal gives 0. Example: "ab" and "ac"
                    // with _Count 2 pass the first byte, then 'b' < 'c' breaks with −1.
                    if (num == 1)
                    {
                        num2 = 0;
                        break;
                    }
                    num--;
                    ptr++;
                    b = (byte)(*(num3 + ptr));
                    b2 = (byte)(*ptr);
                    if (b < b2)
                    {
                        break;
                    }
                }
            }
            result = num2;
        }
        return result;
    }

    /// <summary>
    /// Compares one byte from each pointer for equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool igm(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }

    internal unsafe static std.ga* hha(std.ga* a)
    {
        return a;
    }

    /// <summary>
    /// Zeroes both 4-byte fields of a before passing a and A_0 to iob, so a starts from 0 values.
    /// </summary>
    [SpecialName]
    internal unsafe static FDFileSpec* iia(FDFileSpec* a, FDFileSpec* A_0)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4L) = 0;
        iob((std.acu*)a, (std.acu*)A_0);
        return a;
    }

    /// <summary>
    /// Passes the offset-4 value to hgf only when it is nonzero; iie does the same for FDCommand.
    /// </summary>
    internal unsafe static void iid(FDDirectory.Iterator* a)
    {
        uint num = (uint)(*(int*)((nint)a + 4L));
        if (num != 0)
        {
            hgf(num);
        }
    }

    internal unsafe static void iie(FDCommand* a)
    {
        uint num = (uint)(*(int*)((nint)a + 4L));
        if (num != 0)
        {
            hgf(num);
        }
    }

    /// <summary>
    /// Move: copies both fields from A_0 into a, then zeroes A_0's fields, so only a refers to them
    /// afterward.
    /// </summary>
    internal unsafe static FDCommand* iif(FDCommand* a, FDCommand* A_0)
    {
        *(int*)a = *(int*)A_0;
        *(int*)((nint)a + 4L) = *(int*)((nint)A_0 + 4L);
        *(int*)A_0 = 0;
        *(int*)((nint)A_0 + 4L) = 0;
        return a;
    }

    /// <summary>
    /// ptr (offset 4 of a) is the GCHandle slot that receives A_0. The handler given to ijc is read
    /// back through ijb and assigned to the PersonaQs object's EventHandler. Both slots must be set
    /// before iiw and ijb read them. The PersonaQs object is then cast to a WPF Window, and its
    /// Owner becomes the native handle returned by vcd(null, null).
    /// </summary>
    internal unsafe static void iii(belleria.win.wpf.FWPFPersonaQsPImpl* a, PersonaQs A_0, belleria.win.FWPFPersonaQsSheet.FWPFPersonaQsEventHandler A_1)
    {
        belleria.win.wpf.FWPFPersonaQsPImpl* ptr = (belleria.win.wpf.FWPFPersonaQsPImpl*)((nint)a + 4L);
        iiy((abu*)ptr, A_0);
        ijc((abv*)a, A_1);
        iiw((abu*)ptr).EventHandler = (PersonaEventHandler)ijb((abv*)a);
        System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper((System.Windows.Window)iix((abu*)ptr));
        nint pValue = (nint)vcd(null, null);
        helper.Owner = new System.IntPtr((void*)pValue);
    }

    /// <summary>
    /// Reads the pointer stored at offset 8 of the controller; wcd is identical.
    /// </summary>
    internal unsafe static belleria.win.wpf.FWPFPersonaQsPImpl* iim(belleria.win.wpf.FWPFPersonaQsController* a)
    {
        return (belleria.win.wpf.FWPFPersonaQsPImpl*)(*(int*)((nint)a + 8L));
    }

    internal unsafe static belleria.win.wpf.FWPFPersonaQsPImpl* wcd(belleria.win.wpf.FWPFPersonaQsController* a)
    {
        return (belleria.win.wpf.FWPFPersonaQsPImpl*)(*(int*)((nint)a + 8L));
    }

    /// <summary>
    /// Allocates a 12-byte block and constructs the controller in it through iij. flag is set only
    /// after construction returns, so if iij throws, the finally block releases the block with the
    /// sized delete. A null block gives a null result without calling iij.
    /// </summary>
    internal unsafe static FDPersona* iir(FWPersonaFactory* a)
    {
        belleria.win.wpf.FWPFPersonaQsController* ptr = (belleria.win.wpf.FWPFPersonaQsController*)@new(12u);
        bool flag = false;
        FDPersona* result;
        try
        {
            if (ptr != null)
            {
                result = (FDPersona*)iij(ptr);
                flag = true;
            }
            else
            {
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, 12u);
            }
        }
        return result;
    }

    /// <summary>
    /// The slot holds a GCHandle's IntPtr as 32 bits. FromIntPtr rebuilds the handle, and its
    /// Target is cast to PersonaQs. A zero slot, as iiz leaves it, makes FromIntPtr throw.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static PersonaQs iiw(abu* a)
    {
        return (PersonaQs)GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)a))).Target;
    }

    [SecuritySafeCritical]
    internal unsafe static PersonaQs iix(abu* a)
    {
        return (PersonaQs)GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)a))).Target;
    }

    /// <summary>
    /// Retargets the handle already in the slot without allocating one, so the slot must hold a
    /// live handle first, for example one from ija.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static abu* iiy(abu* a, PersonaQs t)
    {
        GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)a)));
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the handle, then sets the slot to 0 to mark it empty.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void iiz(abu* a)
    {
        GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)a)));
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// Copy: allocates a new handle to the same target, so a and r each own a separate handle.
    /// Freeing one through iiz leaves the other usable.
    /// </summary>
    [SpecialName]
    internal unsafe static abu* ija(abu* a, abu* r)
    {
        object target = GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)r))).Target;
        *(int*)a = (int)(nint)GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToPointer();
        return a;
    }

    /// <summary>
    /// Allocates a handle whose target is null and stores it in the slot; iiy can set the real
    /// target later.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static abu* ija(abu* a)
    {
        System.IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)a = (int)(nint)intPtr.ToPointer();
        return a;
    }

    /// <summary>
    /// Reads the handler back from the GCHandle in a's first slot. The same cast and zero-slot
    /// rules apply as in iiw.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static belleria.win.FWPFPersonaQsSheet.FWPFPersonaQsEventHandler ijb(abv* a)
    {
        return (belleria.win.FWPFPersonaQsSheet.FWPFPersonaQsEventHandler)GCHandle.FromIntPtr(new System.IntPtr((void*)(*(int*)a))).Target;
    }
}
