/*
 * Supplies low-level helpers for Module1's unmanaged structs. They read and write pointer fields
 * at fixed byte offsets of nodes and wrappers, set up empty lists and owner slots, and keep
 * GCHandle slots that let unmanaged structs hold managed WPF dialogs, views and event-handler
 * delegates. They also include small comparisons and a decimal digit writer. Each GCHandle slot is
 * used in a set order: allocate with a null target, set the target, read it back, then free, which
 * zeroes the slot. Owner slots release their object through a paired cleanup call only when the
 * stored pointer is nonzero. Stored pointers are read and written as 32-bit ints throughout.
 */
using System;

using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;

using System.Security;

using System.Diagnostics;





using System.Windows;

using System.Windows.Threading;





internal partial class Module1
{

    /// <summary>
    /// Binds the native single-argument release routine by its entry point, using the cdecl calling
    /// convention. SetLastError makes the runtime keep the last OS error after each call. Only the
    /// address is passed, never the size of the block.
    /// </summary>
    [DllImport("", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* pointer);

    /// <summary>
    /// Sized overload of delete; nve calls it with a size of 8 when it frees an object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* pointer, uint size);

    /// <summary>
    /// Runs nts on the object, then frees its storage with the sized delete only when bit 0 of
    /// flags is set. For example, flags 1 or 3 frees, while flags 0 or 2 only runs nts. nts runs
    /// first because the storage must still be valid while it executes. The pointer is returned in
    /// both cases, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* nve(belleria.win.wpf.OnLaunchDlgPImpl* self, uint flags)
    {
        nts(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 8u);
        }
        return self;
    }



    /// <summary>
    /// Makes self refer to _Pnode by writing the node address into its first four bytes. _Plist is
    /// accepted but not stored, so self keeps no link to a list.
    /// </summary>
    internal static unsafe std.bif* nvf(std.bif* self, std.big* _Pnode, std.bih* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }



    /// <summary>
    /// Reinterprets self as std.bim with no offset, so both views share the same first field; nvh
    /// and nvi follow the same zero-offset pattern.
    /// </summary>
    internal static unsafe std.bim* nvg(std.bil* self)
    {
        return (std.bim*)self;
    }



    internal static unsafe std.act* nvh(std.bil* self)
    {
        return (std.act*)self;
    }



    internal static unsafe std.bih* nvi(std.bim* self)
    {
        return (std.bih*)self;
    }



    /// <summary>
    /// Returns the address 16 bytes into _Pnode, where the std.bhy value begins; for example, a
    /// node at 0x2000 yields 0x2010. nvk computes the same address.
    /// </summary>
    internal static unsafe std.bhy* nvj(std.big* _Pnode)
    {
        return (std.bhy*)((int)_Pnode + 16);
    }



    internal static unsafe std.bhy* nvk(std.big* _Pnode)
    {
        return (std.bhy*)((int)_Pnode + 16);
    }



    /// <summary>
    /// Ignores self and returns _Val viewed as an int pointer, so the int read through it is the
    /// first four bytes of the std.bhy value.
    /// </summary>
    internal static unsafe int* nvl(std.bhz* self, std.bhy* _Val)
    {
        return (int*)_Val;
    }



    /// <summary>
    /// Treats the first four bytes of self as the stored OnLaunchDlgPImpl pointer and returns their
    /// address, so a write through the result replaces that pointer.
    /// </summary>
    internal static unsafe belleria.win.wpf.OnLaunchDlgPImpl** nvm(std.bin* self)
    {
        return (belleria.win.wpf.OnLaunchDlgPImpl**)self;
    }



    internal static unsafe std.bik* nvn(std.bin* self)
    {
        return (std.bik*)self;
    }



    /// <summary>
    /// Returns the address 21 bytes into _Array as a single-byte pointer; for example, 0x3000 gives
    /// 0x3015.
    /// </summary>
    internal static unsafe sbyte* nvp(d.ph* _Array)
    {
        return (sbyte*)((int)_Array + 21);
    }



    /// <summary>
    /// Stores _Ptr in the first four bytes of self and returns self so construction can be chained;
    /// nxh, nxo, nzf, obh and oex do the same for their own pointer types.
    /// </summary>
    internal static unsafe std.bij* nvq(std.bij* self, belleria.win.wpf.OnLaunchDlgPImpl* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    /// <summary>
    /// Returns its argument unchanged; nvs, nwj, nwk and the other one-line pass-through helpers
    /// below have the same shape.
    /// </summary>
    internal static unsafe belleria.win.wpf.OnLaunchDlgPImpl* nvr(belleria.win.wpf.OnLaunchDlgPImpl* _Val)
    {
        return _Val;
    }



    internal static unsafe std.bhy* nvs(std.bhy* _Val)
    {
        return _Val;
    }



    internal static unsafe int* nvu(std.bhy* _Val)
    {
        return (int*)_Val;
    }



    /// <summary>
    /// The std.big node has three link words: offset 8 is returned by nvv and nwa, offset 0 by nvw
    /// and nwb, and offset 4 by nwd and nwe.
    /// </summary>
    internal static unsafe std.big** nvv(std.big* _Pnode)
    {
        return (std.big**)((int)_Pnode + 8);
    }



    internal static unsafe std.big** nvw(std.big* _Pnode)
    {
        return (std.big**)_Pnode;
    }



    /// <summary>
    /// Returns the address of the single byte 13 bytes into the node; nwc returns the same byte.
    /// </summary>
    internal static unsafe sbyte* nvx(std.big* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 13);
    }



    /// <summary>
    /// Reads the pointer in the first four bytes of self and returns the address 4 bytes past it,
    /// so self must already hold a node pointer. For example, a stored 0x4000 yields 0x4004, and a
    /// stored 0 would give 4.
    /// </summary>
    internal static unsafe std.big** nvy(std.bhz* self)
    {
        return (std.big**)(*(int*)self + 4);
    }



    /// <summary>
    /// Strict less-than on the two pointed-to ints, with self unused. For example, 3 and 7 gives
    /// true, 7 and 3 gives false, and 5 and 5 gives false, so equal values never count as smaller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nvz(std.bhz* self, int* _Left, int* _Right)
    {
        return (byte)((*_Left < *_Right) ? 1 : 0) != 0;
    }



    internal static unsafe std.big** nwa(std.big* _Pnode)
    {
        return (std.big**)((int)_Pnode + 8);
    }



    internal static unsafe std.big** nwb(std.big* _Pnode)
    {
        return (std.big**)_Pnode;
    }



    internal static unsafe sbyte* nwc(std.big* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 13);
    }



    internal static unsafe std.big** nwd(std.big* _Pnode)
    {
        return (std.big**)((int)_Pnode + 4);
    }



    internal static unsafe std.big** nwe(std.big* _Pnode)
    {
        return (std.big**)((int)_Pnode + 4);
    }



    /// <summary>
    /// Writes the decimal digits of _UVal backward, ending just before _RNext, and returns a
    /// pointer to the first digit. Each pass computes num / 10 and stores num minus ten times the
    /// quotient plus 48, the ASCII code of that digit. For example, 305 with _RNext at p stores '5'
    /// at p-1, '0' at p-2 and '3' at p-3, then returns p-3. The do-while writes a single '0' for an
    /// input of 0. The caller must leave room for up to 10 digits (4294967295) before _RNext, and
    /// no terminator is written.
    /// </summary>
    internal static unsafe sbyte* nwf(sbyte* _RNext, uint _UVal)
    {
        uint num = _UVal;
        do
        {
            _RNext = (sbyte*)((int)_RNext - 1);
            uint num2 = num / 10u;
            *_RNext = (sbyte)((int)num - (int)num2 * 10 + 48);
            num = num2;
        }
        while (num != 0u);
        return _RNext;
    }



    /// <summary>
    /// Copies the pointer held at source into self and leaves source as it was; tag is not read.
    /// </summary>
    internal static unsafe std.bin* nwh(std.bin* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.OnLaunchDlgPImpl** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }



    internal static unsafe sbyte* nwj(sbyte* _Src)
    {
        return _Src;
    }



    internal static unsafe belleria.win.wpf.OnLaunchDlgPImpl** nwk(belleria.win.wpf.OnLaunchDlgPImpl** _Arg)
    {
        return _Arg;
    }



    /// <summary>
    /// Returns the impl pointer stored at byte offset 4 of the dialog object.
    /// </summary>
    internal static unsafe belleria.win.wpf.GetMoreOutOfFDDialogPImpl* nwl(belleria.win.wpf.GetMoreOutOfFDDialog* self)
    {
        return (belleria.win.wpf.GetMoreOutOfFDDialogPImpl*)(*(int*)((int)self + 4));
    }



    /// <summary>
    /// Reads the impl pointer at offset 4, takes the GCHandle slot 4 bytes into that impl, and gets
    /// the GetMoreOutOfFD object through nwy. That object is passed to FWPFDisplayMgr.ShowDialog.
    /// The slot must already be allocated; if no target was set, ShowDialog receives null.
    /// </summary>
    internal static unsafe void nwx(belleria.win.wpf.GetMoreOutOfFDDialog* self)
    {
        belleria.win.wpf.FWPFDisplayMgr.ShowDialog(nwy((biq*)(*(int*)((int)self + 4) + 4)));
    }



    /// <summary>
    /// Turns the int in self back into a GCHandle and casts its target. A slot zeroed by nxa makes
    /// the GCHandle conversion throw InvalidOperationException, and a target of another type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.GetMoreOutOfFD nwy(biq* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        return (NorlaNix.GetMoreOutOfFD)gchandle.Target;
    }



    /// <summary>
    /// Replaces the target of the existing handle in self without allocating a new one, so the slot
    /// must already hold a handle from nxb. The previous target simply loses this reference.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe biq* nwz(biq* self, NorlaNix.GetMoreOutOfFD target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    /// <summary>
    /// Frees the handle, then zeroes the slot, so later gets or sets throw on the zero value
    /// instead of reaching a freed handle. A second call on the same slot also throws.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void nxa(biq* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    /// <summary>
    /// Allocates a handle with a null target and stores its value in self. This must run before nwz
    /// or nwy use the slot, and nxa must release it later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe biq* nxb(biq* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    /// <summary>
    /// Follows the same slot order for a GetMoreOutOfFDDialogEventHandler delegate: nxe allocates,
    /// nxc sets and nxd frees and zeroes.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bir* nxc(bir* self, belleria.win.GetMoreOutOfFDDialog.GetMoreOutOfFDDialogEventHandler target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void nxd(bir* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bir* nxe(bir* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    /// <summary>
    /// Returns the owned impl pointer held in the first four bytes, which is 0 when nothing is
    /// owned.
    /// </summary>
    internal static unsafe belleria.win.wpf.GetMoreOutOfFDDialogPImpl* nxf(std.bis* self)
    {
        return (belleria.win.wpf.GetMoreOutOfFDDialogPImpl*)(*(int*)self);
    }



    /// <summary>
    /// Releases the owned object through nxk only when the stored pointer is nonzero, so an empty
    /// owner makes no call. self itself is left unchanged.
    /// </summary>
    internal static unsafe void nxg(std.bis* self)
    {
        int num = *(int*)self;
        if (num != 0)
        {
            nxk((std.biu*)self, num);
        }
    }



    internal static unsafe std.bis* nxh(std.bis* self, belleria.win.wpf.GetMoreOutOfFDDialogPImpl* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    /// <summary>
    /// Zero-offset view of the owner slot; nxj, nxm and nxn alias the same four bytes under other
    /// types.
    /// </summary>
    internal static unsafe belleria.win.wpf.GetMoreOutOfFDDialogPImpl** nxi(std.bit* self)
    {
        return (belleria.win.wpf.GetMoreOutOfFDDialogPImpl**)self;
    }



    internal static unsafe std.biu* nxj(std.bit* self)
    {
        return (std.biu*)self;
    }



    internal static unsafe belleria.win.wpf.GetMoreOutOfFDDialogPImpl** nxm(std.biv* self)
    {
        return (belleria.win.wpf.GetMoreOutOfFDDialogPImpl**)self;
    }



    internal static unsafe std.biu* nxn(std.biv* self)
    {
        return (std.biu*)self;
    }



    internal static unsafe std.bit* nxo(std.bit* self, belleria.win.wpf.GetMoreOutOfFDDialogPImpl* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    /// <summary>
    /// Copies the pointer from source into self; tag is not read. nwh and occ use the same form.
    /// </summary>
    internal static unsafe std.biv* nxp(std.biv* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.GetMoreOutOfFDDialogPImpl** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }



    internal static unsafe belleria.win.wpf.GetMoreOutOfFDDialogPImpl** nxq(belleria.win.wpf.GetMoreOutOfFDDialogPImpl** _Arg)
    {
        return _Arg;
    }



    /// <summary>
    /// Sets up an empty cast list. Both words are zeroed first, so obb sees a zeroed object, and
    /// then the first word receives obb's result for arguments 0 and 0. The uint at offset 4,
    /// exposed by oav, stays 0. nzm, nzy, obi, oao and oce follow the same three steps.
    /// </summary>
    internal static unsafe FDCastList* nxt(FDCastList* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb((std.aqu*)self, 0, 0);
        return self;
    }



    /// <summary>
    /// Copy form that hands self and other, both viewed as std.ang, to nzm and returns self; it
    /// writes no field directly.
    /// </summary>
    [SpecialName]
    internal static unsafe FDCastList* nxt(FDCastList* self, FDCastList* other)
    {
        nzm((std.ang*)self, (std.ang*)other);
        return self;
    }



    /// <summary>
    /// Returns the controller pointer stored at offset 8 of the view controller; nyt reads the
    /// panel pointer at offset 4.
    /// </summary>
    internal static unsafe FWPFNavCastListController* nys(belleria.win.wpf.FWPFNavCastListViewController* self)
    {
        return (FWPFNavCastListController*)(*(int*)((int)self + 8));
    }



    internal static unsafe belleria.win.wpf.NavCastListPanel* nyt(belleria.win.wpf.FWPFNavCastListViewController* self)
    {
        return (belleria.win.wpf.NavCastListPanel*)(*(int*)((int)self + 4));
    }



    /// <summary>
    /// Returns the CastListViewEventHandler held in the bja slot. nyw, nyx and nyy set, free and
    /// allocate that slot under the same rules as nwz, nxa and nxb.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe belleria.win.FWPFNavCastListViewController.CastListViewEventHandler nyv(bja* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        return (belleria.win.FWPFNavCastListViewController.CastListViewEventHandler)gchandle.Target;
    }



    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bja* nyw(bja* self, belleria.win.FWPFNavCastListViewController.CastListViewEventHandler target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void nyx(bja* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bja* nyy(bja* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    /// <summary>
    /// The bjb slot holds a NavigatorCastListView: nza sets it, and nzb frees and zeroes it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.NavigatorCastListView nyz(bjb* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        return (NorlaNix.NavigatorCastListView)gchandle.Target;
    }



    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bjb* nza(bjb* self, NorlaNix.NavigatorCastListView target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void nzb(bjb* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    /// <summary>
    /// Copies a bjb slot by allocating a fresh handle to the same target rather than copying the
    /// handle value. Each slot therefore owns its own handle, and freeing one with nzb leaves the
    /// other usable. source must hold a live handle; a zeroed source throws.
    /// </summary>
    [SpecialName]
    internal static unsafe bjb* nzc(bjb* self, bjb* source)
    {
        IntPtr value = new IntPtr(*(int*)source);

        GCHandle gchandle = (GCHandle)value;
        IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);

        *(int*)self = (int)value2.ToPointer();
        return self;
    }



    /// <summary>
    /// Default form that allocates a handle with a null target, as nxb does.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bjb* nzc(bjb* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    internal static unsafe belleria.win.wpf.NavCastListPanel* nzd(std.bjd* self)
    {
        return (belleria.win.wpf.NavCastListPanel*)(*(int*)self);
    }



    /// <summary>
    /// Releases the NavCastListPanel through nzs only when the stored pointer is nonzero; the slot
    /// keeps its value.
    /// </summary>
    internal static unsafe void nze(std.bjd* self)
    {
        int num = *(int*)self;
        if (num != 0)
        {
            nzs((std.bjh*)self, num);
        }
    }



    internal static unsafe std.bjd* nzf(std.bjd* self, belleria.win.wpf.NavCastListPanel* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    /// <summary>
    /// The FDCastMember sits 8 bytes into the node that self points at. nzi, nzu, odb and odg
    /// compute the same address from their wrappers, and oai and obc compute it from a node
    /// directly. For example, a node at 0x5000 gives a member at 0x5008.
    /// </summary>
    internal static unsafe FDCastMember* nzh(std.biw* self)
    {
        return (FDCastMember*)(*(int*)self + 8);
    }



    internal static unsafe FDCastMember* nzi(std.biw* self)
    {
        return (FDCastMember*)(*(int*)self + 8);
    }



    /// <summary>
    /// True when the two wrappers hold different node addresses; nzk is its exact negation, and odc
    /// and ode repeat the pair. Only the stored addresses are compared, never the members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nzj(std.bix* self, std.bix* _Right)
    {
        return (byte)(((((*(int*)self == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0)) != 0;
    }



    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nzk(std.bix* self, std.bix* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
    }



    internal static unsafe std.ang* nzm(std.ang* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb((std.aqu*)self, 0, 0);
        return self;
    }



    /// <summary>
    /// Passes the pointer stored in self to hga with arguments 1 and 88; nzx passes the same pair.
    /// </summary>
    internal static unsafe void nzo(std.aoz* self)
    {
        hga(*(int*)self, 1u, 88u);
    }



    internal static unsafe FDCastMember* nzp(FDCastMember* _Val)
    {
        return _Val;
    }



    internal static unsafe belleria.win.wpf.NavCastListPanel** nzq(std.bjg* self)
    {
        return (belleria.win.wpf.NavCastListPanel**)self;
    }



    internal static unsafe std.bjh* nzr(std.bjg* self)
    {
        return (std.bjh*)self;
    }



    internal static unsafe FDCastMember* nzu(std.bix* self)
    {
        return (FDCastMember*)(*(int*)self + 8);
    }



    /// <summary>
    /// Returns other, not self; the self and nil arguments are ignored.
    /// </summary>
    internal static unsafe std.awv* nzv(std.awv* self, std.awv* other, std._Nil nil)
    {
        return other;
    }



    internal static unsafe std.awv* nzw(std.aqu* self)
    {
        return (std.awv*)self;
    }



    internal static unsafe void nzx(std.aqu* self)
    {
        hga(*(int*)self, 1u, 88u);
    }



    internal static unsafe std.aoz* nzy(std.aoz* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb((std.aqu*)self, 0, 0);
        return self;
    }



    internal static unsafe void nzz(std.ang* self)
    {
        oaq(self);
    }



    /// <summary>
    /// Copies the list's first word, which construction sets from obb, into result and returns
    /// result.
    /// </summary>
    internal static unsafe std.bix* oaa(std.ang* self, std.bix* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }



    internal static unsafe belleria.win.wpf.NavCastListPanel** oad(std.bji* self)
    {
        return (belleria.win.wpf.NavCastListPanel**)self;
    }



    internal static unsafe std.bjh* oae(std.bji* self)
    {
        return (std.bjh*)self;
    }



    internal static unsafe std.awv* oaf(std.azd* self)
    {
        return (std.awv*)self;
    }



    /// <summary>
    /// _Plist is not stored; only the node address ends up in self. oah, oas and ocp are the same.
    /// </summary>
    internal static unsafe std.biw* oag(std.biw* self, std.aue* _Pnode, std.aww* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }



    internal static unsafe std.bix* oah(std.bix* self, std.aue* _Pnode, std.aww* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }



    internal static unsafe FDCastMember* oai(std.aue* _Pnode)
    {
        return (FDCastMember*)((int)_Pnode + 8);
    }



    /// <summary>
    /// The std.aue node links: offset 0 is returned by oaj and oap, and offset 4 by oax and oaz.
    /// </summary>
    internal static unsafe std.aue** oaj(std.aue* _Pnode)
    {
        return (std.aue**)_Pnode;
    }



    /// <summary>
    /// Returns self and ignores _Al; oau, obm and obv likewise ignore their other argument.
    /// </summary>
    internal static unsafe std.aze* oak(std.aze* self, std.aze* _Al)
    {
        return self;
    }



    internal static unsafe std.aue** oal(std.aqu* self)
    {
        return (std.aue**)self;
    }



    internal static unsafe std.aue** wlp(std.aqu* self)
    {
        return (std.aue**)self;
    }



    internal static unsafe std.aww* oam(std.aqu* self)
    {
        return (std.aww*)self;
    }



    internal static unsafe std.aww* wlq(std.aqu* self)
    {
        return (std.aww*)self;
    }



    /// <summary>
    /// Passes a single node to hga with 1 and 88; self is not read. oat and oba pass a caller-given
    /// count with 88.
    /// </summary>
    internal static unsafe void oan(std.aqu* self, std.aue* _Pnode)
    {
        hga((void*)_Pnode, 1u, 88u);
    }



    internal static unsafe std.aqu* oao(std.aqu* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb(self, 0, 0);
        return self;
    }



    internal static unsafe std.aue** oap(std.aue* _Pnode)
    {
        return (std.aue**)_Pnode;
    }



    internal static unsafe std.aww* oar(std.azd* self)
    {
        return (std.aww*)self;
    }



    internal static unsafe std.aww* wlr(std.azd* self)
    {
        return (std.aww*)self;
    }



    internal static unsafe std.biz* oas(std.biz* self, std.aue* _Pnode, std.aww* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }



    internal static unsafe void oat(std.awv* self, std.aue* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 88u);
    }



    [SpecialName]
    internal static unsafe std.aze* oau(std.aze* self, std.aze* other)
    {
        return self;
    }



    /// <summary>
    /// Address of the uint at offset 4, which the list constructors above set to 0.
    /// </summary>
    internal static unsafe uint* oav(std.aqu* self)
    {
        return (uint*)((int)self + 4);
    }



    internal static unsafe std.awv* wln(std.aqu* self)
    {
        return (std.awv*)self;
    }



    /// <summary>
    /// Gets obb's result for arguments 0 and 0 without storing it, unlike oao, which keeps it in
    /// the first word.
    /// </summary>
    internal static unsafe std.aue* oaw(std.aqu* self)
    {
        return obb(self, 0, 0);
    }



    internal static unsafe std.aue** oax(std.aue* _Pnode)
    {
        return (std.aue**)((int)_Pnode + 4);
    }



    internal static unsafe std.awv* wlo(std.azd* self)
    {
        return (std.awv*)self;
    }



    internal static unsafe std.aue** oaz(std.aue* _Pnode)
    {
        return (std.aue**)((int)_Pnode + 4);
    }



    internal static unsafe void oba(std.aze* self, std.aue* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 88u);
    }



    internal static unsafe FDCastMember* obc(std.aue* _Pnode)
    {
        return (FDCastMember*)((int)_Pnode + 8);
    }



    /// <summary>
    /// Calls hfz with _Count, 88 and true, and returns the result as a std.aue pointer; obe is
    /// identical.
    /// </summary>
    internal static unsafe std.aue* obd(std.awv* self, uint _Count)
    {
        return (std.aue*)hfz(_Count, 88u, true);
    }



    internal static unsafe std.aue* obe(std.aze* self, uint _Count)
    {
        return (std.aue*)hfz(_Count, 88u, true);
    }



    internal static unsafe std.bjg* obh(std.bjg* self, belleria.win.wpf.NavCastListPanel* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    internal static unsafe std.aoz* obi(std.aoz* self, std.awv* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb((std.aqu*)self, 0, 0);
        return self;
    }



    internal static unsafe FDCastMember* obl(FDCastMember* _Val)
    {
        return _Val;
    }



    internal static unsafe std.awv* obm(std.awv* self, std.aze* _Right)
    {
        return self;
    }



    internal static unsafe std.aue** obn(std.aue** _Val)
    {
        return _Val;
    }



    /// <summary>
    /// Does nothing; och and ocv are also empty, so no step runs for the slot at _Ptr.
    /// </summary>
    internal static unsafe void obo(std.awv* self, std.aue** _Ptr)
    {
    }



    /// <summary>
    /// Zeroes both words but, unlike oao, does not call obb, so the first word stays 0; tag is not
    /// read. oct and obu do the same.
    /// </summary>
    internal static unsafe std.azd* obp(std.azd* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }



    /// <summary>
    /// Copies the node pointer from value into *_Ptr only when _Ptr is non-null, so a null target
    /// is skipped. ock and ocx are the same.
    /// </summary>
    internal static unsafe void obr(std.awv* self, std.aue** _Ptr, std.aue** value)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }



    internal static unsafe std.biz* obt(std.bix* self, std.biz* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }



    internal static unsafe std.aww* obu(std.aww* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }



    internal static unsafe std.awv* obv(std.awv* self)
    {
        return self;
    }



    internal static unsafe std.aze* oau(std.aze* self)
    {
        return self;
    }



    internal static unsafe std.bji* occ(std.bji* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.NavCastListPanel** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }



    internal static unsafe std.awv* ocd(std.awv* _Arg)
    {
        return _Arg;
    }



    /// <summary>
    /// _Al is not read, so the result matches oao.
    /// </summary>
    internal static unsafe std.aqu* oce(std.aqu* self, std.awv* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = (int)obb(self, 0, 0);
        return self;
    }



    internal static unsafe std.aze* ocg(std.aze* _Arg)
    {
        return _Arg;
    }



    internal static unsafe void och(std.aze* _Al, std.aue** _Ptr)
    {
    }



    internal static unsafe std.aue** ocj(std.aue** _Arg)
    {
        return _Arg;
    }



    internal static unsafe void ock(std.aze* _Al, std.aue** _Ptr, std.aue** value)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }



    /// <summary>
    /// Copies the node address from one wrapper type to another; obt does the same.
    /// </summary>
    internal static unsafe std.biy* ocm(std.biw* self, std.biy* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }



    internal static unsafe std.biy* ocp(std.biy* self, std.aue* _Pnode, std.aww* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }



    /// <summary>
    /// Returns the node address held in the wrapper.
    /// </summary>
    internal static unsafe std.aue* ocq(std.biz* self)
    {
        return (std.aue*)(*(int*)self);
    }



    internal static unsafe belleria.win.wpf.NavCastListPanel** ocs(belleria.win.wpf.NavCastListPanel** _Arg)
    {
        return _Arg;
    }



    internal static unsafe std.azd* oct(std.azd* self, std._One_then_variadic_args_t tag, std.awv* _Val1)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        return self;
    }



    internal static unsafe void ocv(std.aze* self, std.aue** _Ptr)
    {
    }



    internal static unsafe void ocx(std.aze* self, std.aue** _Ptr, std.aue** value)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }



    internal static unsafe FDCastMember* odb(std.biy* self)
    {
        return (FDCastMember*)(*(int*)self + 8);
    }



    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool odc(std.biz* self, std.biz* _Right)
    {
        return (byte)(((((*(int*)self == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0)) != 0;
    }



    internal static unsafe std.awv* obv(std.awv* self, std.awv* _Right)
    {
        return self;
    }



    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ode(std.biz* self, std.biz* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
    }



    internal static unsafe FDCastMember* odg(std.biz* self)
    {
        return (FDCastMember*)(*(int*)self + 8);
    }



    /// <summary>
    /// Returns the same fixed constant whatever self is; odi, odj and odk return that constant too,
    /// so no list state affects it.
    /// </summary>
    internal static unsafe uint odh(std.ang* self)
    {
        return 48806446u;
    }



    internal static unsafe uint odi(std.awv* self, std._Nil nil)
    {
        return 48806446u;
    }



    internal static unsafe uint odj(std.aze* _Al)
    {
        return 48806446u;
    }



    internal static unsafe uint odk(std.aze* self)
    {
        return 48806446u;
    }



    internal static unsafe FDCastMember* odl(FDCastMember* _Arg)
    {
        return _Arg;
    }



    internal static unsafe std.awv* odn(std.awv* _Arg)
    {
        return _Arg;
    }



    /// <summary>
    /// Writes value into the member at _Ptr through odr when _Ptr is non-null. flag is set true on
    /// both paths before the try ends, so the finally block acts only when odr throws, and the
    /// exception still propagates. odp and odq repeat this with other first arguments.
    /// </summary>
    internal static unsafe void odo(std.awv* self, FDCastMember* _Ptr, FDCastMember* value)
    {
        // ptr keeps the incoming address for use in the finally block.
        FDCastMember* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                odr(_Ptr, value);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }



    internal static unsafe void odp(std.aze* _Al, FDCastMember* _Ptr, FDCastMember* value)
    {
        FDCastMember* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                odr(_Ptr, value);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }



    internal static unsafe void odq(std.aze* self, FDCastMember* _Ptr, FDCastMember* value)
    {
        FDCastMember* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                odr(_Ptr, value);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }



    /// <summary>
    /// Empty; no step runs for this impl.
    /// </summary>
    internal static unsafe void oee(belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* self)
    {
    }



    /// <summary>
    /// Returns the impl pointer at offset 4 of the popover. wls reads the same field, and oem reads
    /// the controller pointer at offset 8.
    /// </summary>
    internal static unsafe belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* oei(belleria.win.wpf.FWPFSceneChartAttributesPopover* self)
    {
        return (belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl*)(*(int*)((int)self + 4));
    }



    internal static unsafe belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* wls(belleria.win.wpf.FWPFSceneChartAttributesPopover* self)
    {
        return (belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl*)(*(int*)((int)self + 4));
    }



    internal static unsafe FWPFNavCharactersController* oem(belleria.win.wpf.FWPFSceneChartAttributesPopover* self)
    {
        return (FWPFNavCharactersController*)(*(int*)((int)self + 8));
    }



    /// <summary>
    /// oen and oeo read the SceneChartAttributesPopover from the bjj slot with identical code. oep,
    /// oeq and the two oer forms set, free, copy and allocate that slot, as described for the bjb
    /// slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.SceneChartAttributesPopover oen(bjj* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        return (NorlaNix.SceneChartAttributesPopover)gchandle.Target;
    }



    [SecuritySafeCritical]
    internal static unsafe NorlaNix.SceneChartAttributesPopover oeo(bjj* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        return (NorlaNix.SceneChartAttributesPopover)gchandle.Target;
    }



    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bjj* oep(bjj* self, NorlaNix.SceneChartAttributesPopover target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void oeq(bjj* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    [SpecialName]
    internal static unsafe bjj* oer(bjj* self, bjj* source)
    {
        IntPtr value = new IntPtr(*(int*)source);

        GCHandle gchandle = (GCHandle)value;
        IntPtr value2 = (IntPtr)GCHandle.Alloc(gchandle.Target);

        *(int*)self = (int)value2.ToPointer();
        return self;
    }



    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bjj* oer(bjj* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    /// <summary>
    /// The bjk slot holds the popover event handler: oeu allocates it with a null target, oes sets
    /// it, and oet frees and zeroes it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bjk* oes(bjk* self, belleria.win.FWPFSceneChartAttributesPopover.FWPFSceneChartAttributesPopoverEventHandler target)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;

        gchandle.Target = target;
        return self;
    }



    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void oet(bjk* self)
    {
        IntPtr value = new IntPtr(*(int*)self);
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *(int*)self = 0;
    }



    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe bjk* oeu(bjk* self)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)value.ToPointer();
        return self;
    }



    internal static unsafe belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* oev(std.bjl* self)
    {
        return (belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl*)(*(int*)self);
    }



    /// <summary>
    /// Releases the popover impl through ofc only when the stored pointer is nonzero; self keeps
    /// its value.
    /// </summary>
    internal static unsafe void oew(std.bjl* self)
    {
        int num = *(int*)self;
        if (num != 0)
        {
            ofc((std.bjn*)self, num);
        }
    }



    internal static unsafe std.bjl* oex(std.bjl* self, belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }



    /// <summary>
    /// Moves the stored pointer forward by 24 bytes in place and returns self; for example, 0x6000
    /// becomes 0x6018. oez then reads that pointer as a std.fq.
    /// </summary>
    internal static unsafe std.aot* oey(std.aot* self)
    {
        *(int*)self += 24;
        return self;
    }



    internal static unsafe std.fq* oez(std.aot* self)
    {
        return (std.fq*)(*(int*)self);
    }



    /// <summary>
    /// Zero-offset views of the bjm owner slot, like nxi and nxj.
    /// </summary>
    internal static unsafe belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl** ofa(std.bjm* self)
    {
        return (belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl**)self;
    }



    internal static unsafe std.bjn* ofb(std.bjm* self)
    {
        return (std.bjn*)self;
    }

}
