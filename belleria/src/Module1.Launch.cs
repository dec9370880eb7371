/*
 * Low-level helpers behind the launch and what's-new dialogs: they construct, copy and move native
 * objects by fixed byte offsets, and keep managed WPF windows and event handlers reachable from
 * native memory through GCHandle values stored in 4-byte slots. A handle slot is used in a fixed
 * order: InitHandle allocates a handle with a null target, a Set method points it at an object, a
 * Get method reads it back, and FreeHandle releases it and zeroes the slot. The show methods
 * follow the pointer at offset 4 of a dialog to its implementation object, then read the handle
 * slot at offset 4 of that object to reach the managed window. The guarded Construct-style helpers
 * copy a source into a target through a named copy routine and pass the target block to @delete if
 * that routine throws. Many overloads only hand back the pointer they receive.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns true without reading either argument, so a caller that tests the result always takes
    /// the true branch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InvokeSizeLambda(fd.navigator.v2.win.v.__l2.akx* lambda, std.ed args)
    {
        return true;
    }

    /// <summary>
    /// Returns result as passed; key is not read and nothing is written.
    /// </summary>
    internal static std.bfd* Emplace(std.bfd* result, std.ob* key)
    {
        return result;
    }

    /// <summary>
    /// Each Forward overload returns the pointer it is given, unchanged.
    /// </summary>
    internal static std.ajv* Forward(std.ajv* arg)
    {
        return arg;
    }

    internal static void Construct(std.ayy* allocator, fd.navigator.v2.win.TabEntry* target, fd.navigator.v2.win.TabEntry* source)
    {
        fd.navigator.v2.win.TabEntry* block = target;
        // Set true only after the copy returns; the finally block relies on it to tell a finished
        // copy from a thrown one.
        bool constructed = false;
        try
        {
            if (target != null)
            {
                jiq(target, source);
            }
            constructed = true;
        }
        finally
        {
            // Only a throw from the copy call leaves this false, since the null-target path also
            // sets the flag.
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static FDTableTypes.ColumnGroup* Forward(FDTableTypes.ColumnGroup* arg)
    {
        return arg;
    }

    /// <summary>
    /// Same guarded copy as the TabEntry overload, using jmg on a ColumnGroup.
    /// </summary>
    internal static void Construct(std.avf* allocator, FDTableTypes.ColumnGroup* target, FDTableTypes.ColumnGroup* source)
    {
        FDTableTypes.ColumnGroup* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                jmg(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static std.agf* Forward(std.agf* arg)
    {
        return arg;
    }

    internal static FDTableTypes.ColumnPrefs* Forward(FDTableTypes.ColumnPrefs* arg)
    {
        return arg;
    }

    /// <summary>
    /// Same guarded copy, using nmv on a ColumnPrefs.
    /// </summary>
    internal static void Construct(std.avl* allocator, FDTableTypes.ColumnPrefs* target, FDTableTypes.ColumnPrefs* source)
    {
        FDTableTypes.ColumnPrefs* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nmv(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    /// <summary>
    /// Casts the allocator to std.oo* and hands everything to nnr, the routine
    /// ConstructElement(std.oo*) calls directly. There is no null check or cleanup here.
    /// </summary>
    internal static void Construct(std.nw* allocator, std.fq* target, std.fq* source)
    {
        nnr((std.oo*)allocator, target, source);
    }

    /// <summary>
    /// Delegates to nlc with no null check or cleanup of its own.
    /// </summary>
    internal static void Construct(std.aou* allocator, std.fq* target, std.fq* source)
    {
        nlc(allocator, target, source);
    }

    /// <summary>
    /// Same guarded copy pattern, using nov.
    /// </summary>
    internal static void Construct(std.ayr* allocator, std.aly* target, std.aly* source)
    {
        std.aly* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nov(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy pattern, using now.
    /// </summary>
    internal static void Construct(std.ayw* allocator, std.alu* target, std.alu* source)
    {
        std.alu* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                now(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    /// <summary>
    /// Same guarded copy pattern, using nox.
    /// </summary>
    internal static void Construct(std.azm* allocator, std.ama* target, std.ama* source)
    {
        std.ama* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nox(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static std.ali* Forward(std.ali* arg)
    {
        return arg;
    }

    internal static std.ald* Forward(std.ald* arg)
    {
        return arg;
    }

    internal static std.ale* Forward(std.ale* arg)
    {
        return arg;
    }

    internal static std.alf* Forward(std.alf* arg)
    {
        return arg;
    }

    internal static std.ayc* Forward(std.ayc* arg)
    {
        return arg;
    }

    /// <summary>
    /// Copies through wku only when target is non-null. There is no try/finally here, so if wku
    /// throws, target's storage is left to the caller.
    /// </summary>
    internal static void Construct(std.auh* allocator, FDTableSettings* target, FDTableSettings* source)
    {
        if (target != null)
        {
            wku(target, source);
        }
    }

    /// <summary>
    /// Unguarded like the FDTableSettings overload, using wdq on a Column.
    /// </summary>
    internal static void Construct(std.arr* allocator, FDTableTypes.Column* target, FDTableTypes.Column* source)
    {
        if (target != null)
        {
            wdq(target, source);
        }
    }

    internal static belleria.win.wpf.ab.__l2.aju* Forward(belleria.win.wpf.ab.__l2.aju* arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.ab.__l25.ajt* Forward(belleria.win.wpf.ab.__l25.ajt* arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.ag.__l2.ajs* Forward(belleria.win.wpf.ag.__l2.ajs* arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.ad.__l2.ajr* Forward(belleria.win.wpf.ad.__l2.ajr* arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.ah.__l2.ajq* Forward(belleria.win.wpf.ah.__l2.ajq* arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.ai.__l2.ajp* Forward(belleria.win.wpf.ai.__l2.ajp* arg)
    {
        return arg;
    }

    /// <summary>
    /// Repeats Construct for the same element type: same copy routine, same null skip, same delete
    /// when the copy throws.
    /// </summary>
    internal static void ConstructElement(std.ayy* allocator, fd.navigator.v2.win.TabEntry* target, fd.navigator.v2.win.TabEntry* source)
    {
        fd.navigator.v2.win.TabEntry* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                jiq(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructElement(std.avf* allocator, FDTableTypes.ColumnGroup* target, FDTableTypes.ColumnGroup* source)
    {
        FDTableTypes.ColumnGroup* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                jmg(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructElement(std.avl* allocator, FDTableTypes.ColumnPrefs* target, FDTableTypes.ColumnPrefs* source)
    {
        FDTableTypes.ColumnPrefs* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nmv(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    /// <summary>
    /// Passes the allocator to nnr without a cast, since it already has the type nnr takes in the
    /// Construct(std.nw*) overload.
    /// </summary>
    internal static void ConstructElement(std.oo* allocator, std.fq* target, std.fq* source)
    {
        nnr(allocator, target, source);
    }

    internal static void ConstructElement(std.ban* allocator, std.aly* target, std.aly* source)
    {
        std.aly* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nov(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructElement(std.bap* allocator, std.alu* target, std.alu* source)
    {
        std.alu* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                now(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructElement(std.bau* allocator, std.ama* target, std.ama* source)
    {
        std.ama* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nox(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static FDTableSettings* Forward(FDTableSettings* arg)
    {
        return arg;
    }

    /// <summary>
    /// Unguarded copy through wku, as in Construct for FDTableSettings.
    /// </summary>
    internal static void ConstructElement(std.axb* allocator, FDTableSettings* target, FDTableSettings* source)
    {
        if (target != null)
        {
            wku(target, source);
        }
    }

    internal static FDTableTypes.Column* Forward(FDTableTypes.Column* arg)
    {
        return arg;
    }

    internal static void ConstructElement(std.ayh* allocator, FDTableTypes.Column* target, FDTableTypes.Column* source)
    {
        if (target != null)
        {
            wdq(target, source);
        }
    }

    /// <summary>
    /// Returns its argument; no address is computed.
    /// </summary>
    internal static std.agf* AddressOf(std.agf* arg)
    {
        return arg;
    }

    internal static fd.navigator.v2.win.v.__l2.akx* Forward(fd.navigator.v2.win.v.__l2.akx* arg)
    {
        return arg;
    }

    internal static fd.navigator.v2.win.v.__l2.akw* Forward(fd.navigator.v2.win.v.__l2.akw* arg)
    {
        return arg;
    }

    internal static fd.navigator.v2.win.v.__l2.akv* Forward(fd.navigator.v2.win.v.__l2.akv* arg)
    {
        return arg;
    }

    internal static fd.navigator.v2.win.v.__l2.aku* Forward(fd.navigator.v2.win.v.__l2.aku* arg)
    {
        return arg;
    }

    /// <summary>
    /// Zeroes both 4-byte words (offsets 0 and 4) before nou runs, so nou starts from an empty
    /// target rather than leftover memory. other is the source.
    /// </summary>
    [SpecialName]
    internal static std.aoj* CopySharedPtr(std.aoj* target, std.aoj* other)
    {
        *(int*)target = 0;
        *(int*)((byte*)target + 4) = 0;
        nou((std.asa*)target, (std.asa*)other);
        return target;
    }

    /// <summary>
    /// Sets both words to zero. A later SetPointerAndRep on this target then finds a zero second
    /// word and skips hgf.
    /// </summary>
    internal static std.asa* InitSharedPtr(std.asa* target)
    {
        *(int*)target = 0;
        *(int*)((byte*)target + 4) = 0;
        return target;
    }

    /// <summary>
    /// Same guarded nov copy as Construct(std.ayr*) and ConstructElement(std.ban*).
    /// </summary>
    internal static void ConstructInPlace(std.ban* allocator, std.aly* target, std.aly* source)
    {
        std.aly* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nov(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructInPlace(std.bap* allocator, std.alu* target, std.alu* source)
    {
        std.alu* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                now(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    internal static void ConstructInPlace(std.bau* allocator, std.ama* target, std.ama* source)
    {
        std.ama* block = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                nox(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)block, (void*)target);
            }
        }
    }

    /// <summary>
    /// Unguarded wku copy; a throw leaves the storage to the caller.
    /// </summary>
    internal static void ConstructInPlace(std.axb* allocator, FDTableSettings* target, FDTableSettings* source)
    {
        if (target != null)
        {
            wku(target, source);
        }
    }

    internal static void ConstructInPlace(std.ayh* allocator, FDTableTypes.Column* target, FDTableTypes.Column* source)
    {
        if (target != null)
        {
            wdq(target, source);
        }
    }

    /// <summary>
    /// Returns pair untouched; first and second are not stored in it.
    /// </summary>
    internal static std.bek* InitPair(std.bek* pair, std._One_then_variadic_args_t tag, std.ob* first, belleria.win.wpf.ag.__l2.ajs* second)
    {
        return pair;
    }

    /// <summary>
    /// Copies three 32-bit words (offsets 0, 4 and 8) from source to target, then zeroes source, so
    /// only target holds them afterward. Example: source {A, A+96, A+144} becomes target's contents
    /// and source reads {0, 0, 0}. target and source must be different objects, or the zeroing
    /// wipes the moved words.
    /// </summary>
    internal static std.amg* MoveVector(std.amg* target, std.amg* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
        *(int*)source = 0;
        *(int*)((byte*)source + 4) = 0;
        *(int*)((byte*)source + 8) = 0;
        return target;
    }

    /// <summary>
    /// Reads the old second word before overwriting it. A nonzero value goes to hgf first, then the
    /// new rep and pointer are stored. target must already hold valid words, for example from
    /// InitSharedPtr; otherwise whatever sits at offset 4 is handed to hgf.
    /// </summary>
    internal static void SetPointerAndRep(std.asa* target, void* otherPtr, std._Ref_count_base* otherRep)
    {
        uint rep = *(uint*)((byte*)target + 4);
        if (rep != 0u)
        {
            hgf(rep);
        }
        *(std._Ref_count_base**)((byte*)target + 4) = otherRep;
        *(void**)target = otherPtr;
    }

    /// <summary>
    /// Same three-word transfer as MoveVector; tag is not read and nothing is returned.
    /// </summary>
    internal static void MoveVectorData(std.amg* target, std.amg* source, std.dr tag)
    {
        *(int*)target = *(int*)source;
        *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
        *(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
        *(int*)source = 0;
        *(int*)((byte*)source + 4) = 0;
        *(int*)((byte*)source + 8) = 0;
    }

    /// <summary>
    /// Empty body; nothing is copied or cleared.
    /// </summary>
    internal static void MoveEmpty(std.asn* target, std.asn* source)
    {
    }

    internal static std.bek* InitPairCopy(std.bek* pair, std._One_then_variadic_args_t tag, std.ob* first, belleria.win.wpf.ag.__l2.ajs* second)
    {
        return pair;
    }

    internal static std.bek* InitPairMove(std.bek* pair, std._One_then_variadic_args_t tag, std.ob* first, belleria.win.wpf.ag.__l2.ajs* second)
    {
        return pair;
    }

    internal static std.bfc* InitPair(std.bfc* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akx* second)
    {
        return pair;
    }

    internal static std.bfe* InitPair(std.bfe* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akw* second)
    {
        return pair;
    }

    internal static std.bfg* InitPair(std.bfg* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akv* second)
    {
        return pair;
    }

    internal static std.bfi* InitPair(std.bfi* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.aku* second)
    {
        return pair;
    }

    internal static std.amg* Forward(std.amg* arg)
    {
        return arg;
    }

    internal static std.bfi* InitPairCopy(std.bfi* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.aku* second)
    {
        return pair;
    }

    internal static std.bfg* InitPairCopy(std.bfg* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akv* second)
    {
        return pair;
    }

    internal static std.bfe* InitPairCopy(std.bfe* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akw* second)
    {
        return pair;
    }

    internal static std.bfc* InitPairCopy(std.bfc* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akx* second)
    {
        return pair;
    }

    /// <summary>
    /// The first word of keyArgs points at an int key, which is copied into the node's first 4
    /// bytes. Offset 4 then gets a new GC handle with a null target. valueArgs is not read, so the
    /// value stays empty until a Set call.
    /// </summary>
    internal static std.amm* ConstructMapNode(std.amm* node, std.piecewise_construct_t tag, std.afb* keyArgs, std.ga* valueArgs)
    {
        int* key = *(int**)keyArgs;
        *(int*)node = *key;
        InitHandle((amo*)((byte*)node + 4));
        return node;
    }

    internal static std.bfc* InitPairMove(std.bfc* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akx* second)
    {
        return pair;
    }

    internal static std.bfe* InitPairMove(std.bfe* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akw* second)
    {
        return pair;
    }

    internal static std.bfg* InitPairMove(std.bfg* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.akv* second)
    {
        return pair;
    }

    internal static std.bfi* InitPairMove(std.bfi* pair, std._One_then_variadic_args_t tag, std.ob* first, fd.navigator.v2.win.v.__l2.aku* second)
    {
        return pair;
    }

    /// <summary>
    /// Same node setup as the other ConstructMapNode; the index arguments are ignored.
    /// </summary>
    internal static std.amm* ConstructMapNode(std.amm* node, std.afb* keyArgs, std.ga* valueArgs, std.abm keyIndices, std.abl valueIndices)
    {
        int* key = *(int**)keyArgs;
        *(int*)node = *key;
        InitHandle((amo*)((byte*)node + 4));
        return node;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr as a 32-bit integer in
    /// the slot. The handle stays allocated until it is freed with GCHandle.Free.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static amo* InitHandle(amo* slot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)slot = handle.ToInt32();
        return slot;
    }

    /// <summary>
    /// Uses the int at offset 32 of the window object as the window handle. A null rectangle makes
    /// InvalidateRect mark the whole client area, and a nonzero bErase asks for the background to
    /// be erased.
    /// </summary>
    internal static void Invalidate(CWnd* window, int bErase)
    {
        InvalidateRect(*(int*)((byte*)window + 32), null, bErase);
    }

    internal static void* Allocate(uint nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Serialize, AssertValid, Dump and DoDataExchange all have empty bodies and touch neither
    /// argument.
    /// </summary>
    internal static void Serialize(CObject* obj, CArchive* ar)
    {
    }

    internal static void AssertValid(CObject* obj)
    {
    }

    internal static void Dump(CObject* obj, CDumpContext* dc)
    {
    }

    internal static void DoDataExchange(CWnd* window, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Reads the same handle word at offset 32 as Invalidate. EnableWindow with 0 blocks input;
    /// Enable passes 1 to allow it again.
    /// </summary>
    internal static void Disable(CWnd* window)
    {
        EnableWindow(*(int*)((byte*)window + 32), 0);
    }

    internal static void Enable(CWnd* window)
    {
        EnableWindow(*(int*)((byte*)window + 32), 1);
    }

    internal static ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal static void Free(void* p)
    {
        @delete(p);
    }

    /// <summary>
    /// The implementation pointer sits at offset 4 of the dialog; ShowWhatsNew reads the same word.
    /// </summary>
    internal static belleria.win.wpf.WhatsNewDlgPImpl* GetWhatsNewImpl(belleria.win.wpf.WhatsNewDialog* dialog)
    {
        return *(belleria.win.wpf.WhatsNewDlgPImpl**)((byte*)dialog + 4);
    }

    /// <summary>
    /// Two hops: it reads the implementation pointer at dialog offset 4, treats offset 4 inside
    /// that object as the handle slot for the WhatsNew window, and shows that window through
    /// FWPFDisplayMgr. Unlike ShowOnLaunch, it does not check whether another window is already
    /// showing.
    /// </summary>
    internal static void ShowWhatsNew(belleria.win.wpf.WhatsNewDialog* dialog)
    {
        belleria.win.wpf.FWPFDisplayMgr.ShowDialog(GetWhatsNew((bhj*)(*(byte**)((byte*)dialog + 4) + 4)));
    }

    /// <summary>
    /// Rebuilds the GCHandle from the 32-bit slot value and casts its target. A slot that went
    /// through InitHandle but never SetWhatsNew yields null. A zero slot makes FromIntPtr throw
    /// InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static NorlaNix.WhatsNew GetWhatsNew(bhj* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        return (NorlaNix.WhatsNew)handle.Target;
    }

    /// <summary>
    /// Retargets the existing handle instead of allocating a new one, so InitHandle must already
    /// have run on this slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bhj* SetWhatsNew(bhj* slot, NorlaNix.WhatsNew window)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Target = window;
        return slot;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. After that, Get, Set or a second FreeHandle on the
    /// slot throws until InitHandle runs again.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandle(bhj* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Free();
        *(int*)slot = 0;
    }

    /// <summary>
    /// Same allocation as the amo overload: a null-target handle stored as 32 bits.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static bhj* InitHandle(bhj* slot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)slot = handle.ToInt32();
        return slot;
    }

    /// <summary>
    /// Retargets the existing handle to the WhatsNew event handler; InitHandle(bhk*) must run
    /// first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bhk* SetHandler(bhk* slot, belleria.win.whatsNewDialog.WhatsNewEventHandler handler)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Target = handler;
        return slot;
    }

    /// <summary>
    /// Frees the handler's handle and zeroes the slot; the same one-free rule as the bhj overload
    /// applies.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeHandle(bhk* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Free();
        *(int*)slot = 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static bhk* InitHandle(bhk* slot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)slot = handle.ToInt32();
        return slot;
    }

    /// <summary>
    /// Elements are 48 bytes each, counted from the base pointer in the vector's first word.
    /// Position 2 gives base + 96. There is no bounds check, so position must be below Count.
    /// </summary>
    internal static std.bhn* ElementAt(std.bhm* vector, uint position)
    {
        return (std.bhn*)(*(byte**)vector + position * 48u);
    }

    /// <summary>
    /// Subtracts the first word from the second and divides by the 48-byte element size. Example:
    /// first 0x1000 and second 0x1090 give 144 bytes, which is 3 elements.
    /// </summary>
    internal static uint Count(std.bhm* vector)
    {
        return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 48);
    }

    internal static belleria.win.wpf.WhatsNewDlgPImpl* Get(std.bho* owner)
    {
        return *(belleria.win.wpf.WhatsNewDlgPImpl**)owner;
    }

    /// <summary>
    /// Calls nsr only for a nonzero pointer, so an empty owner does nothing. The slot is not
    /// cleared, so a second call hands the same pointer to nsr again.
    /// </summary>
    internal static void DestroyImpl(std.bho* owner)
    {
        int impl = *(int*)owner;
        if (impl != 0)
        {
            nsr((std.bhr*)owner, impl);
        }
    }

    /// <summary>
    /// Stores impl in the first word; any earlier pointer there is overwritten, not released.
    /// </summary>
    internal static std.bho* InitUniquePtr(std.bho* owner, belleria.win.wpf.WhatsNewDlgPImpl* impl)
    {
        *(belleria.win.wpf.WhatsNewDlgPImpl**)owner = impl;
        return owner;
    }

    /// <summary>
    /// The vector's end pointer is its second word and its begin pointer its first, matching the
    /// words Count subtracts.
    /// </summary>
    internal static std.bhn** GetLast(std.bhp* vector)
    {
        return (std.bhn**)((byte*)vector + 4);
    }

    internal static std.bhn** GetFirst(std.bhp* vector)
    {
        return (std.bhn**)vector;
    }

    internal static belleria.win.wpf.WhatsNewDlgPImpl** GetPointerSlot(std.bhq* pair)
    {
        return (belleria.win.wpf.WhatsNewDlgPImpl**)pair;
    }

    internal static std.bhr* GetDeleter(std.bhq* pair)
    {
        return (std.bhr*)pair;
    }

    internal static std.bhs* GetAllocator(std.bhp* vector)
    {
        return (std.bhs*)vector;
    }

    internal static belleria.win.wpf.WhatsNewDlgPImpl** GetPointerSlot(std.bht* pair)
    {
        return (belleria.win.wpf.WhatsNewDlgPImpl**)pair;
    }

    internal static std.bhr* GetDeleter(std.bht* pair)
    {
        return (std.bhr*)pair;
    }

    internal static std.bhs* GetAllocator(std.bhv* pair)
    {
        return (std.bhs*)pair;
    }

    /// <summary>
    /// A 48-byte element holds two 24-byte items: the first at offset 0, the second at 24.
    /// </summary>
    internal static std.fq* GetFirstItem(std.bhn* tuple)
    {
        return (std.fq*)tuple;
    }

    internal static std.fq* GetSecondItem(std.bhn* tuple)
    {
        return (std.fq*)((byte*)tuple + 24);
    }

    internal static std.bhq* InitUniquePtr(std.bhq* owner, belleria.win.wpf.WhatsNewDlgPImpl* impl)
    {
        *(belleria.win.wpf.WhatsNewDlgPImpl**)owner = impl;
        return owner;
    }

    /// <summary>
    /// Copies the pointer value read through impl into the pair's first word; impl's own slot keeps
    /// its value.
    /// </summary>
    internal static std.bht* InitCompressedPair(std.bht* pair, std._Zero_then_variadic_args_t tag, belleria.win.wpf.WhatsNewDlgPImpl** impl)
    {
        *(int*)pair = *(int*)impl;
        return pair;
    }

    internal static belleria.win.wpf.WhatsNewDlgPImpl** Forward(belleria.win.wpf.WhatsNewDlgPImpl** arg)
    {
        return arg;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl* GetOnLaunchImpl(belleria.win.wpf.OnLaunchDialog* dialog)
    {
        return *(belleria.win.wpf.OnLaunchDlgPImpl**)((byte*)dialog + 4);
    }

    /// <summary>
    /// The result always has a value; it is never null.
    /// </summary>
    internal static bool? ToNullable([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        bool? result = new bool?(bValue);
        return result;
    }

    /// <summary>
    /// Follows the implementation object's handle slot at offset 4 to the OnLaunch window and
    /// returns its lstRecentFiles control.
    /// </summary>
    internal static System.Windows.Controls.ListBox GetRecentFilesList(belleria.win.wpf.OnLaunchDlgPImpl* impl)
    {
        return GetOnLaunch((bia*)((byte*)impl + 4)).lstRecentFiles;
    }

    /// <summary>
    /// Shows the OnLaunch window only when neither "OnLaunchWindow" nor "WhatsNewWindow" is
    /// reported as showing; otherwise it does nothing. The pointer path to the window matches
    /// ShowWhatsNew.
    /// </summary>
    internal static void ShowOnLaunch(belleria.win.wpf.OnLaunchDialog* dialog)
    {
        if (!belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("OnLaunchWindow") && !belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("WhatsNewWindow"))
        {
            belleria.win.wpf.FWPFDisplayMgr.ShowDialog(GetOnLaunchWindow((bia*)(*(byte**)((byte*)dialog + 4) + 4)));
        }
    }

    /// <summary>
    /// Iterators compare only the node pointer in their first word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(std.bhx* left, std.bhx* right)
    {
        return *(int*)left == *(int*)right;
    }

    /// <summary>
    /// The value lives 16 bytes into the node. GetValuePointer and GetKey use the same offset, so
    /// the int key is the value's first field.
    /// </summary>
    internal static std.bhy* GetValue(std.bhx* iterator)
    {
        return (std.bhy*)(*(byte**)iterator + 16);
    }

    /// <summary>
    /// Copies the map's first word into the iterator's node pointer; InitIterator and LowerBound
    /// fill the same word.
    /// </summary>
    internal static std.bhx* MakeEndIterator(std.bhz* map, std.bhx* result)
    {
        *(int*)result = *(int*)map;
        return result;
    }

    /// <summary>
    /// Casts the handle's target to OnLaunch; this returns null before SetOnLaunch and throws on a
    /// zero slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static NorlaNix.OnLaunch GetOnLaunch(bia* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        return (NorlaNix.OnLaunch)handle.Target;
    }

    /// <summary>
    /// Same body as GetOnLaunch.
    /// </summary>
    [SecuritySafeCritical]
    internal static NorlaNix.OnLaunch GetOnLaunchWindow(bia* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        return (NorlaNix.OnLaunch)handle.Target;
    }

    /// <summary>
    /// Retargets the existing handle; InitHandle(bia*) must run first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bia* SetOnLaunch(bia* slot, NorlaNix.OnLaunch window)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Target = window;
        return slot;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandle(bia* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Free();
        *(int*)slot = 0;
    }

    /// <summary>
    /// Allocates a second, independent handle to the same target object rather than copying the
    /// handle value. target and source must each be freed separately, and the window object itself
    /// is shared, not cloned. target's previous slot value is overwritten, so it should hold no
    /// live handle.
    /// </summary>
    [SpecialName]
    internal static bia* CopyHandle(bia* target, bia* source)
    {
        GCHandle sourceHandle = GCHandle.FromIntPtr(new IntPtr(*(int*)source));
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target));
        *(int*)target = handle.ToInt32();
        return target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static bia* InitHandle(bia* slot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)slot = handle.ToInt32();
        return slot;
    }

    /// <summary>
    /// Returns the stored OnLaunchEventHandler, or null if SetHandler has not run since InitHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static belleria.win.onLaunchDialog.OnLaunchEventHandler GetHandler(bib* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        return (belleria.win.onLaunchDialog.OnLaunchEventHandler)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bib* SetHandler(bib* slot, belleria.win.onLaunchDialog.OnLaunchEventHandler handler)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Target = handler;
        return slot;
    }

    /// <summary>
    /// Frees and zeroes the slot; the slot needs InitHandle again before any further Get, Set or
    /// Free.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeHandle(bib* slot)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
        handle.Free();
        *(int*)slot = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static bib* InitHandle(bib* slot)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)slot = handle.ToInt32();
        return slot;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl* Get(std.bic* owner)
    {
        return *(belleria.win.wpf.OnLaunchDlgPImpl**)owner;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl* GetTarget(std.bic* owner)
    {
        return *(belleria.win.wpf.OnLaunchDlgPImpl**)owner;
    }

    internal static void DestroyImpl(std.bic* owner)
    {
        belleria.win.wpf.OnLaunchDlgPImpl* impl = *(belleria.win.wpf.OnLaunchDlgPImpl**)owner;
        if (impl != null)
        {
            nts(impl);
            @delete((void*)impl, 8u);
        }
    }

    internal static std.bic* InitUniquePtr(std.bic* owner, belleria.win.wpf.OnLaunchDlgPImpl* impl)
    {
        *(belleria.win.wpf.OnLaunchDlgPImpl**)owner = impl;
        return owner;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl* Forward(belleria.win.wpf.OnLaunchDlgPImpl* arg)
    {
        return arg;
    }

    internal static std.bhy* Forward(std.bhy* arg)
    {
        return arg;
    }

    /// <summary>
    /// Reads the node pointer from the holder's first word.
    /// </summary>
    internal static std.big* GetNode(std.bif* holder)
    {
        return *(std.big**)holder;
    }

    internal static std.bhy* GetValuePointer(std.bhx* iterator)
    {
        return (std.bhy*)(*(byte**)iterator + 16);
    }

    /// <summary>
    /// Stores only the node; list is not recorded in the iterator.
    /// </summary>
    internal static std.bhx* InitIterator(std.bhx* iterator, std.big* node, std.bih* list)
    {
        *(std.big**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// GetHeadSlot, GetList and GetContainerBase all return the same address under different types,
    /// since the head pointer sits at offset 0.
    /// </summary>
    internal static std.big** GetHeadSlot(std.bii* pair)
    {
        return (std.big**)pair;
    }

    internal static std.bih* GetList(std.bii* pair)
    {
        return (std.bih*)pair;
    }

    internal static std.act* GetContainerBase(std.bii* pair)
    {
        return (std.act*)pair;
    }

    /// <summary>
    /// map is not read; the key is the int 16 bytes into the node.
    /// </summary>
    internal static int* GetKey(std.bhz* map, std.big* node)
    {
        return (int*)((byte*)node + 16);
    }

    /// <summary>
    /// nvt does the search on map and key; its node pointer becomes the result iterator's first
    /// word.
    /// </summary>
    internal static std.bhx* LowerBound(std.bhz* map, std.bhx* result, int* key)
    {
        *(std.big**)result = nvt(map, key);
        return result;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl** GetPointerSlot(std.bij* pair)
    {
        return (belleria.win.wpf.OnLaunchDlgPImpl**)pair;
    }

    internal static std.bik* GetDeleter(std.bij* pair)
    {
        return (std.bik*)pair;
    }

    internal static belleria.win.wpf.OnLaunchDlgPImpl* GetStored(std.bic* owner)
    {
        return *(belleria.win.wpf.OnLaunchDlgPImpl**)owner;
    }

    /// <summary>
    /// Same steps as DestroyImpl(std.bic*), but it takes the pointer directly and does not read the
    /// deleter.
    /// </summary>
    internal static void DeleteImpl(std.bik* deleter, belleria.win.wpf.OnLaunchDlgPImpl* impl)
    {
        if (impl != null)
        {
            nts(impl);
            @delete((void*)impl, 8u);
        }
    }
}
