/*
 * Reads and writes native objects at fixed byte offsets on a 32-bit layout, where every pointer is
 * held as a four-byte int. One group walks and tears down two kinds of binary tree node, 20 and 28
 * bytes long, with link words at offsets 0, 4 and 8, flag bytes at 12 and 13, and a value from 16.
 * Another group handles single-pointer owner slots and values whose second pair word is passed to
 * hgf when it is non-zero. The SprintTimer and SprintTimerDialog wrappers hold an impl pointer at
 * offset 4, and a GCHandle word inside that impl reaches the managed handler or dialog.
 * AllocHandle must run before GetHandler or SetHandler, and FreeHandle must come last.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// The two-argument overload of delete is called later in this file with an object address and
    /// its byte size: 12 for the std.bnx value and 4 for SprintTimerPImpl.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    [SpecialName]
    internal static unsafe std.bot* AssignAllocator(std.bot* a, std.bot* A_0)
    {
        return a;
    }

    /// <summary>
    /// The size word is the second 32-bit slot, after the head pointer at offset 0. InitTree zeroes
    /// it.
    /// </summary>
    internal static unsafe uint* GetSizePtr(std.boj* a)
    {
        return (uint*)((nint)a + 4);
    }

    /// <summary>
    /// ValOf and AllocatorOf both return a itself, reinterpreted, so the value part and the
    /// allocator part share offset 0.
    /// </summary>
    internal static unsafe std.boh* ValOf(std.boj* a)
    {
        return (std.boh*)a;
    }

    internal static unsafe std.bok* AllocatorOf(std.boj* a)
    {
        return (std.bok*)a;
    }

    internal static unsafe void CopyAllocatorNoOp(std.boj* a, std.boj* _Right)
    {
    }

    /// <summary>
    /// Node links are left at offset 0, parent at 4 and right at 8. GetLeft, GetParent, LeftOf,
    /// ParentOf and RightOf below use the same offsets.
    /// </summary>
    internal static unsafe std.bob** GetRight(std.bob* _Pnode)
    {
        return (std.bob**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bob** GetParent(std.bob* _Pnode)
    {
        return (std.bob**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bob** GetLeft(std.bob* _Pnode)
    {
        return (std.bob**)_Pnode;
    }

    /// <summary>
    /// This returns the head node pointer stored in the container's first word, not the address of
    /// that word.
    /// </summary>
    internal static unsafe std.bob** HeadOf(std.bnr* a)
    {
        return (std.bob**)*(int*)a;
    }

    internal static unsafe std.boe* IteratorNode(std.bod* a)
    {
        return (std.boe*)*(int*)a;
    }

    internal static unsafe std.box* AllocatorOf(std.bop* a)
    {
        return (std.box*)a;
    }

    /// <summary>
    /// The 20-byte element size matches AllocateNodes for std.boe and the size EraseSubtree passes
    /// to hga. The allocator argument is not read.
    /// </summary>
    internal static unsafe void DeallocateNodes(std.boy* a, std.boe* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 20u);
    }

    internal static unsafe uint* GetSizePtr(std.bog* a)
    {
        return (uint*)((nint)a + 4);
    }

    /// <summary>
    /// The value starts at 16: three link words (12 bytes), the colour byte at 12 and the nil byte
    /// at 13, with bytes 14 and 15 not touched here. A four-byte int then fills the 20-byte node.
    /// </summary>
    internal static unsafe int* NodeValue(std.boe* _Pnode)
    {
        return (int*)((nint)_Pnode + 16);
    }

    internal static unsafe sbyte* IsNilOf(std.boe* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* ColorOf(std.boe* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// This dereferences the head pointer and adds 4, giving the address of the head node's parent
    /// link. RightmostOf uses the head's offset-8 link in the same way.
    /// </summary>
    internal static unsafe std.boe** RootOf(std.bnt* a)
    {
        return (std.boe**)(*(int*)a + 4);
    }

    internal static unsafe std.boe** RightmostOf(std.bnt* a)
    {
        return (std.boe**)(*(int*)a + 8);
    }

    /// <summary>
    /// Recursion goes only into right subtrees, and left children are followed by the loop, so
    /// stack depth grows with right chains. Example for root R with children L and Q: Q is recursed
    /// into and handed to hga, then R goes to hga, then the loop moves to L. A node whose byte 13
    /// is non-zero is never handed to hga, whether at entry or in the loop.
    /// </summary>
    internal static unsafe void EraseSubtree(std.bnt* a, std.boe* _Rootnode)
    {
        std.boe* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                // The right link is read at offset 8 and that subtree is cleared before this node
                // is released.
                EraseSubtree(a, (std.boe*)*(int*)((nint)node + 8));
                // The left link is saved before hga receives the node, so the walk never reads a
                // node after handing it over.
                node = (std.boe*)*(int*)node;
                // hga always receives _Rootnode, which trails node by one step. The pair is kept
                // in step by the assignment that follows.
                hga((void*)_Rootnode, 1u, 20u);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
    }

    internal static unsafe std.bok* AllocatorOf(std.boq* a)
    {
        return (std.bok*)a;
    }

    internal static unsafe std.boh* ValOf(std.bor* a)
    {
        return (std.boh*)a;
    }

    internal static unsafe std.bnq* Tidy(std.bnq* a)
    {
        pel((std.boa*)a);
        return a;
    }

    internal static unsafe std.bob** RightOf(std.bob* _Pnode)
    {
        return (std.bob**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bob** ParentOf(std.bob* _Pnode)
    {
        return (std.bob**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bob** LeftOf(std.bob* _Pnode)
    {
        return (std.bob**)_Pnode;
    }

    internal static unsafe void DeallocateNodes(std.bot* a, std.bob* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 28u);
    }

    internal static unsafe sbyte* IsNilOf(std.bob* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* ColorOf(std.bob* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe std.bob** RootOf(std.bnr* a)
    {
        return (std.bob**)(*(int*)a + 4);
    }

    internal static unsafe std.bob** RightmostOf(std.bnr* a)
    {
        return (std.bob**)(*(int*)a + 8);
    }

    /// <summary>
    /// This follows the same walk as the 20-byte version, but each node's value holds a pair whose
    /// second word must go to hgf before the node goes to hga.
    /// </summary>
    internal static unsafe void EraseSubtree(std.bnr* a, std.bob* _Rootnode)
    {
        std.bob* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                EraseSubtree(a, (std.bob*)*(int*)((nint)node + 8));
                node = (std.bob*)*(int*)node;
                // The value is 12 bytes at node offset 16: an int key, then a pointer word at +4
                // and a second word at +8. 16 + 12 gives the 28-byte node size.
                std.bnx* value = (std.bnx*)((nint)_Rootnode + 16);
                // 4 + 4 picks the pair's second word, which is at node offset 24.
                uint rep = (uint)(*(int*)((nint)value + 4 + 4));
                // A zero word means the pair is empty, and hgf is skipped.
                if (rep != 0u)
                {
                    hgf(rep);
                }
                hga((void*)_Rootnode, 1u, 28u);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
    }

    internal static unsafe sbyte* GetColor(std.boe* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// The 20-byte size must agree with DeallocateNodes and EraseSubtree for std.boe. The two
    /// AllocateNodes overloads for std.boe are identical.
    /// </summary>
    internal static unsafe std.boe* AllocateNodes(std.box* a, uint _Count)
    {
        return (std.boe*)hfz(_Count, 20u, true);
    }

    internal static unsafe sbyte* GetIsNil(std.bob* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* GetColor(std.bob* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe std.boe* AllocateNodes(std.boy* a, uint _Count)
    {
        return (std.boe*)hfz(_Count, 20u, true);
    }

    /// <summary>
    /// This zeroes four 32-bit words, 16 bytes in all. GetWordAt8 and GetWordAt12 read back the
    /// third and fourth.
    /// </summary>
    internal static unsafe aau* InitEmpty(aau* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 8 + 4) = 0;
        return a;
    }

    internal static unsafe int GetWordAt8(aau* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal static unsafe int GetWordAt12(aau* a)
    {
        return *(int*)((nint)a + 12);
    }

    /// <summary>
    /// A positive offset calls pae that many times, and a negative one calls pib that many times.
    /// Zero does nothing. Example: 3 calls pae three times and leaves remaining at 0, so the second
    /// branch is skipped. -2 skips the first branch and calls pib twice.
    /// </summary>
    internal static unsafe void Advance(std.bnp* _Where, int _Off)
    {
        int remaining = _Off;
        if (0 < _Off)
        {
            do
            {
                pae((std.bod*)_Where);
                remaining--;
            }
            while (remaining > 0);
        }
        if (remaining < 0)
        {
            // For int.MinValue, the negation wraps back to int.MinValue, and the uint cast then
            // gives 2147483648, the correct step count.
            uint count = (uint)(-remaining);
            do
            {
                pib((std.bod*)_Where);
                count--;
            }
            while (count > 0u);
        }
    }

    /// <summary>
    /// Only the stored pointer word is tested. The second parameter is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(std.bno* _Left, void* __unnamed001)
    {
        return *(int*)_Left == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(std.bnm* _Left, void* __unnamed001)
    {
        return *(int*)_Left == 0;
    }

    internal static unsafe std.aaz* Forward(std.aaz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.acv* StorePointer(std.acv* a, belleria.win.wpf.ProductivityDlgPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal static unsafe std.bnx* Forward(std.bnx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.boi* ConvertAllocator(std.boi* a, std.bot* _Right)
    {
        return a;
    }

    internal static unsafe std.boi* Forward(std.boi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both words are zeroed before pgt is called. The head word is then overwritten with pgt's
    /// result, and the size at offset 4 stays 0.
    /// </summary>
    internal static unsafe std.boj* InitTree(std.boj* a, std.bok* _Parg, std.boi* _Al)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = (int)pgt(a);
        return a;
    }

    internal static unsafe std.bnr* Forward(std.bnr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.boe** Forward(std.boe** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyElement(std.box* a, std.boe** _Ptr)
    {
    }

    /// <summary>
    /// Every InitPair overload zeroes two words and ignores its other arguments.
    /// </summary>
    internal static unsafe std.boo* InitPair(std.boo* a, std._One_then_variadic_args_t __unnamed000, std.act* _Val1, std._Zero_then_variadic_args_t* b)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe std.bob** Forward(std.bob** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyElement(std.boi* a, std.bob** _Ptr)
    {
    }

    /// <summary>
    /// The key is the first word of the stored value, so the value's address is also the key's
    /// address.
    /// </summary>
    internal static unsafe FDProductivityGoal.FDGoalType* GoalTypeOf(std.bnx* _Val)
    {
        return (FDProductivityGoal.FDGoalType*)_Val;
    }

    internal static unsafe void SwapAllocators(std.bok* _Left, std.bok* _Right)
    {
    }

    /// <summary>
    /// This is a plain three-step exchange through a temporary. Swap below does the same.
    /// </summary>
    internal static unsafe void SwapPointers(std.bob** _Left, std.bob** _Right)
    {
        std.bob* temp = (std.bob*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }

    internal static unsafe int* Forward(int* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyElement(std.box* a, int* _Ptr)
    {
    }

    internal static unsafe std.bnx* Move(std.bnx* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Only the pair's second word, at +8, is passed to hgf, and only when it is non-zero. The
    /// pointer word at +4 is left as it is.
    /// </summary>
    internal static unsafe void DestroyElement(std.boi* a, std.bnx* _Ptr)
    {
        uint rep = (uint)(*(int*)((nint)_Ptr + 4 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    /// <summary>
    /// When _Ptr is null, nothing is written. Otherwise one word is copied from b.
    /// </summary>
    internal static unsafe void ConstructElement(std.box* a, std.boe** _Ptr, std.boe** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
        }
    }

    internal static unsafe FDProductivityMgrFactory* GetPointer(std.bpa* a)
    {
        return (FDProductivityMgrFactory*)*(int*)a;
    }

    internal static unsafe std.bpa* InitNull(std.bpa* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Unlike InitTree, this replaces only the head word and leaves the size untouched.
    /// </summary>
    internal static unsafe void ResetHead(std.boj* a)
    {
        *(int*)a = (int)pgt(a);
    }

    /// <summary>
    /// The comparison is strict, so equal keys give false in both directions. Examples: 2 against 5
    /// gives true, 5 against 2 gives false, and 3 against 3 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeyLess(std.bnr* a, FDProductivityGoal.FDGoalType* _Left, FDProductivityGoal.FDGoalType* _Right)
    {
        return *(int*)_Left < *(int*)_Right;
    }

    internal static unsafe FDProductivityGoal* GetPointer(std.bno* a)
    {
        return (FDProductivityGoal*)*(int*)a;
    }

    internal static unsafe FDBarChartData* GetPointer(std.bnm* a)
    {
        return (FDBarChartData*)*(int*)a;
    }

    /// <summary>
    /// The byte at offset 4 is the flag, and any non-zero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SentryOk(std.ka.sentry* a)
    {
        return *(byte*)((nint)a + 4) != 0;
    }

    internal static unsafe FDProductivityMgrFactory** PointerSlot(std.bpb* a)
    {
        return (FDProductivityMgrFactory**)a;
    }

    internal static unsafe std.bpc* DeleterOf(std.bpb* a)
    {
        return (std.bpc*)a;
    }

    /// <summary>
    /// The old second word at offset 4 is passed to hgf before it is overwritten. The new pair is
    /// stored as given, and nothing is called on _Other_rep.
    /// </summary>
    internal static unsafe void SetPointerAndRep(std.boc* a, FDProductivityGoal* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint rep = (uint)(*(int*)((nint)a + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
        *(int*)((nint)a + 4) = (int)_Other_rep;
        *(int*)a = (int)_Other_ptr;
    }

    internal static unsafe FDBarChartData* GetPointer(std.bom* a)
    {
        return (FDBarChartData*)*(int*)a;
    }

    internal static unsafe FDProductivityMgrFactory** PointerSlot(std.bpd* a)
    {
        return (FDProductivityMgrFactory**)a;
    }

    internal static unsafe std.bpc* DeleterOf(std.bpd* a)
    {
        return (std.bpc*)a;
    }

    internal static unsafe FDProductivityMgrFactory** GetPointerSlot(std.bpb* a)
    {
        return (FDProductivityMgrFactory**)a;
    }

    /// <summary>
    /// The slot is zeroed after its value is read. IsNull and HasValue then report empty, and the
    /// caller holds the only copy of the pointer.
    /// </summary>
    internal static unsafe FDProductivityMgrFactory* Release(std.bpa* a)
    {
        int pointer = *(int*)a;
        *(int*)a = 0;
        return (FDProductivityMgrFactory*)pointer;
    }

    /// <summary>
    /// A 28-byte node is 16 bytes of links and flags plus the 12-byte value. FreeNode and
    /// EraseSubtree pass the same size to hga.
    /// </summary>
    internal static unsafe std.bob* AllocateNodes(std.boi* a, uint _Count)
    {
        return (std.bob*)hfz(_Count, 28u, true);
    }

    internal static unsafe FDProductivityMgrFactory** GetPointerSlot(std.bpd* a)
    {
        return (FDProductivityMgrFactory**)a;
    }

    internal static unsafe std.bob* AllocateNodes(std.bot* a, uint _Count)
    {
        return (std.bob*)hfz(_Count, 28u, true);
    }

    internal static unsafe void SwapAllocatorsNoOp(std.bok* _Left, std.bok* _Right)
    {
    }

    internal static unsafe void Swap(std.bob** _Left, std.bob** _Right)
    {
        std.bob* temp = (std.bob*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(std.bpa* _Left, void* __unnamed001)
    {
        return *(int*)_Left == 0;
    }

    /// <summary>
    /// This follows the same steps as the two-argument Advance but counts _Off down in place. After
    /// a positive run _Off is 0, so the negative branch cannot also run.
    /// </summary>
    internal static unsafe void Advance(std.bnp* _Where, int _Off, std.bidirectional_iterator_tag __unnamed002)
    {
        if (0 < _Off)
        {
            do
            {
                pae((std.bod*)_Where);
                _Off--;
            }
            while (_Off > 0);
        }
        if (_Off < 0)
        {
            uint count = (uint)(-_Off);
            do
            {
                pib((std.bod*)_Where);
                count--;
            }
            while (count > 0u);
        }
    }

    internal static unsafe std.boi* Move(std.boi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// One word is copied from b, which makes this slot refer to the same object as b.
    /// </summary>
    internal static unsafe std.adm* InitFromPointer(std.adm* a, std._Zero_then_variadic_args_t __unnamed000, belleria.win.wpf.ProductivityDlgPImpl** b)
    {
        *(int*)a = *(int*)b;
        return a;
    }

    internal static unsafe std.bot* Forward(std.bot* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.boq* InitPair(std.boq* a, std._One_then_variadic_args_t __unnamed000, std.bok* _Val1, std._One_then_variadic_args_t* b, std.boi* c)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void DestroyElement(std.boy* _Al, std.boe** _Ptr)
    {
    }

    internal static unsafe std.bop* InitPair(std.bop* a, std._Zero_then_variadic_args_t A_0)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void DestroyElement(std.bot* _Al, std.bob** _Ptr)
    {
    }

    internal static unsafe void DestroyElement(std.boy* _Al, int* _Ptr)
    {
    }

    internal static unsafe void DestroyElement(std.bot* _Al, std.bnx* _Ptr)
    {
        uint rep = (uint)(*(int*)((nint)_Ptr + 4 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    internal static unsafe std.boe** Move(std.boe** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructElement(std.boy* _Al, std.boe** _Ptr, std.boe** a)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)a;
        }
    }

    /// <summary>
    /// The pointer is written as a 32-bit word at offset 0, the same word GetPointer and Release
    /// read.
    /// </summary>
    internal static unsafe std.bpb* StorePointer(std.bpb* a, FDProductivityMgrFactory* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotNull(std.bpa* _Left, void* _Right)
    {
        return *(int*)_Left != 0;
    }

    internal static unsafe std.bpa* Forward(std.bpa* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bpc* Forward(std.bpc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructElement(std.boi* a, std.bob** _Ptr, std.bob** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
        }
    }

    /// <summary>
    /// pib is called once, and the same iterator is returned so calls can be chained.
    /// </summary>
    internal static unsafe std.bnp* Decrement(std.bnp* a)
    {
        pib((std.bod*)a);
        return a;
    }

    internal static unsafe std.bof* InitPair(std.bof* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe std.box* Forward(std.box* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasValue(std.bpa* a)
    {
        return *(int*)a != 0;
    }

    internal static unsafe std.boy* Forward(std.boy* a)
    {
        return a;
    }

    internal static unsafe std.bok* Forward(std.bok* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bob** Move(std.bob** _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.ProductivityDlgPImpl** Forward(belleria.win.wpf.ProductivityDlgPImpl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bok* Move(std.bok* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bor* InitPair(std.bor* a, std._One_then_variadic_args_t __unnamed000, std.boi* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void DestroyAt(std.boy* a, std.boe** _Ptr)
    {
    }

    internal static unsafe void DestroyAt(std.bot* a, std.bob** _Ptr)
    {
    }

    internal static unsafe void DestroyAt(std.boy* a, int* _Ptr)
    {
    }

    /// <summary>
    /// The two-word pair at +4 is handled like the other std.bnx destroy helpers: only its second
    /// word goes to hgf.
    /// </summary>
    internal static unsafe void DestroyAt(std.bot* a, std.bnx* _Ptr)
    {
        uint rep = (uint)(*(int*)((nint)_Ptr + 4 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    internal static unsafe void ConstructAt(std.boy* a, std.boe** _Ptr, std.boe** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
        }
    }

    internal static unsafe std.bpd* InitFromPointer(std.bpd* a, std._Zero_then_variadic_args_t __unnamed000, FDProductivityMgrFactory** b)
    {
        *(int*)a = *(int*)b;
        return a;
    }

    internal static unsafe std.bob** AddressOf(std.bob** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructElement(std.bot* _Al, std.bob** _Ptr, std.bob** a)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)a;
        }
    }

    /// <summary>
    /// The second word is always passed to hgf when it is non-zero. Bit 0 of A_0 decides whether
    /// delete also receives the 12-byte block. Example: A_0 = 1 does both, A_0 = 0 does only hgf. a
    /// is returned either way.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestructor(std.bnx* a, uint A_0)
    {
        uint rep = (uint)(*(int*)((nint)a + 4 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)a, 12u);
        }
        return (void*)a;
    }

    internal static unsafe void Destruct(std.bnx* a)
    {
        uint rep = (uint)(*(int*)((nint)a + 4 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    internal static unsafe std.boh* InitPair(std.boh* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe std.boi* ConvertAllocator(std.boi* a, std.boi* _Right)
    {
        return a;
    }

    /// <summary>
    /// The tag arguments only select this overload. The value is passed on to piy together with the
    /// container.
    /// </summary>
    internal static unsafe std.bob* BuyNode(std.bnr* a, std.bnx* _Val, std.bnr._Copy_tag __unnamed001, std.ed __unnamed002)
    {
        return piy((std.boj*)a, _Val);
    }

    internal static unsafe FDProductivityMgrFactory** Forward(FDProductivityMgrFactory** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructAt(std.bot* a, std.bob** _Ptr, std.bob** b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
        }
    }

    /// <summary>
    /// Only the node is passed to hga here. Unlike EraseSubtree, the value's second pair word is
    /// not sent to hgf first.
    /// </summary>
    internal static unsafe void FreeNode(std.boj* a, std.bob* _Pnode)
    {
        hga((void*)_Pnode, 1u, 28u);
    }

    internal static unsafe std.bnx* AddressOf(std.bnx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The key word is copied, and the target pair at +4 is zeroed before pff receives it along
    /// with the source pair at b + 4. pff therefore starts from an empty pair and not from
    /// uninitialized bytes.
    /// </summary>
    internal static unsafe void ConstructElement(std.boi* a, std.bnx* _Ptr, std.bnx* b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
            std.bno* shared = (std.bno*)((nint)_Ptr + 4);
            *(int*)shared = 0;
            *(int*)((nint)shared + 4) = 0;
            pff((std.boc*)shared, (std.boc*)((nint)b + 4));
        }
    }

    internal static unsafe void ConstructElement(std.bot* _Al, std.bnx* _Ptr, std.bnx* a)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)a;
            std.bno* shared = (std.bno*)((nint)_Ptr + 4);
            *(int*)shared = 0;
            *(int*)((nint)shared + 4) = 0;
            pff((std.boc*)shared, (std.boc*)((nint)a + 4));
        }
    }

    internal static unsafe void ConstructAt(std.bot* a, std.bnx* _Ptr, std.bnx* b)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)b;
            std.bno* shared = (std.bno*)((nint)_Ptr + 4);
            *(int*)shared = 0;
            *(int*)((nint)shared + 4) = 0;
            pff((std.boc*)shared, (std.boc*)((nint)b + 4));
        }
    }

    /// <summary>
    /// This follows the same steps as the ConstructElement overloads above but has no null check,
    /// so a must be valid.
    /// </summary>
    [SpecialName]
    internal static unsafe std.bnx* CopyConstruct(std.bnx* a, std.bnx* A_0)
    {
        *(int*)a = *(int*)A_0;
        std.bno* shared = (std.bno*)((nint)a + 4);
        *(int*)shared = 0;
        *(int*)((nint)shared + 4) = 0;
        pff((std.boc*)shared, (std.boc*)((nint)A_0 + 4));
        return a;
    }

    /// <summary>
    /// The remainder is computed in double and takes the sign of _X. Example: fmodf(-7, 3) gives
    /// -1. A zero _Y gives NaN.
    /// </summary>
    internal static float fmodf(float _X, float _Y)
    {
        return (float)((double)_X % (double)_Y);
    }

    /// <summary>
    /// The result rounds toward positive infinity. Example: -1.5 gives -1 and 1.2 gives 2.
    /// </summary>
    internal static float ceilf(float _X)
    {
        return (float)Math.Ceiling((double)_X);
    }

    internal static float fabsf(float _X)
    {
        return (float)Math.Abs((double)_X);
    }

    /// <summary>
    /// ImplOf and GetImpl are identical. Both read the impl pointer stored at offset 4.
    /// </summary>
    internal static unsafe belleria.win.wpf.SprintTimerPImpl* ImplOf(belleria.win.wpf.SprintTimer* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl*)*(int*)((nint)a + 4);
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* GetImpl(belleria.win.wpf.SprintTimer* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl*)*(int*)((nint)a + 4);
    }

    /// <summary>
    /// The impl's first word becomes a handle with a null target. Until SetHandler stores a
    /// handler, GetHandler returns null and the forwarding calls below throw.
    /// </summary>
    internal static unsafe belleria.win.wpf.SprintTimerPImpl* ConstructImpl(belleria.win.wpf.SprintTimerPImpl* a)
    {
        AllocHandle((bpg*)a);
        return a;
    }

    internal static unsafe void DestructImpl(belleria.win.wpf.SprintTimerPImpl* a)
    {
        FreeHandle((bpg*)a);
    }

    /// <summary>
    /// Each forwarding method follows the same path: it reads the impl pointer at offset 4, treats
    /// the impl's first word as a GCHandle, and calls into the handler it holds.
    /// </summary>
    internal static unsafe void StartTimerWithDuration(belleria.win.wpf.SprintTimer* a, int duration, belleria.win.wpf.TimerUnits units)
    {
        GetHandler((bpg*)*(int*)((nint)a + 4)).StartTimerWithDuration(duration, units);
    }

    internal static unsafe void StartStopwatch(belleria.win.wpf.SprintTimer* a)
    {
        GetHandler((bpg*)*(int*)((nint)a + 4)).StartStopwatch();
    }

    internal static unsafe void EndTimer(belleria.win.wpf.SprintTimer* a)
    {
        GetHandler((bpg*)*(int*)((nint)a + 4)).EndTimer();
    }

    internal static unsafe void PauseTimer(belleria.win.wpf.SprintTimer* a)
    {
        GetHandler((bpg*)*(int*)((nint)a + 4)).PauseTimer();
    }

    internal static unsafe void ResumeTimer(belleria.win.wpf.SprintTimer* a)
    {
        GetHandler((bpg*)*(int*)((nint)a + 4)).ResumeTimer();
    }

    /// <summary>
    /// The cast truncates toward zero. Example: 90.9 seconds gives 90.
    /// </summary>
    internal static unsafe int GetLastAccessedSeconds(belleria.win.wpf.SprintTimer* a)
    {
        TimeSpan lastAccessed = GetHandler((bpg*)*(int*)((nint)a + 4)).mLastAccessedTime;
        return (int)lastAccessed.TotalSeconds;
    }

    /// <summary>
    /// With no timer, the result depends only on whether mCurDuration equals kTimeInvalid. With a
    /// timer, mLastAccessedTime is used, or NewTime(false) when that is kTimeInvalid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFinished(belleria.win.wpf.SprintTimer* a)
    {
        belleria.win.sprintTimer.SprintTimerEventHandler handler = GetHandler((bpg*)*(int*)((nint)a + 4));
        if (handler.mTimer == null)
        {
            return handler.mCurDuration == belleria.win.sprintTimer.SprintTimerEventHandler.kTimeInvalid;
        }
        TimeSpan current = handler.mLastAccessedTime;
        if (current == belleria.win.sprintTimer.SprintTimerEventHandler.kTimeInvalid)
        {
            current = handler.NewTime(false);
        }
        // For type 0, the timer counts as finished below one second. Example: 0.4 s gives true and
        // 1.0 s gives false. Other types fall through to the mCurDuration check.
        if ((int)handler.mType == 0)
        {
            return current < TimeSpan.FromSeconds(1.0);
        }
        return handler.mCurDuration == belleria.win.sprintTimer.SprintTimerEventHandler.kTimeInvalid;
    }

    /// <summary>
    /// Here the pair starts at offset 8, so its second word is read at 12.
    /// </summary>
    internal static unsafe void Destruct(FDNotification* a)
    {
        uint rep = (uint)(*(int*)((nint)a + 8 + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    /// <summary>
    /// Converting a zero word to GCHandle throws InvalidOperationException, so this must not be
    /// called after FreeHandle. A target of another type makes the cast throw, and a null target
    /// yields null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe belleria.win.sprintTimer.SprintTimerEventHandler GetHandler(bpg* a)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        return (belleria.win.sprintTimer.SprintTimerEventHandler)handle.Target;
    }

    /// <summary>
    /// This replaces the target of the existing handle and allocates nothing. The slot word stays
    /// the same.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe bpg* SetHandler(bpg* a, belleria.win.sprintTimer.SprintTimerEventHandler t)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// The slot is zeroed after Free, so the freed handle value is not kept in the slot. A second
    /// call would then fail on the zero word.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandle(bpg* a)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        handle.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// A normal handle with a null target is allocated, and its value is stored as a 32-bit word in
    /// the impl's first slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bpg* AllocHandle(bpg* a)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = (int)value.ToPointer();
        return a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* GetPointer(std.bpi* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl*)*(int*)a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* Dereference(std.bpi* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl*)*(int*)a;
    }

    /// <summary>
    /// The handle is freed before delete receives the 4-byte impl, because the handle value is
    /// stored inside that block.
    /// </summary>
    internal static unsafe void DestroyOwned(std.bpi* a)
    {
        int raw = *(int*)a;
        if (raw != 0)
        {
            belleria.win.wpf.SprintTimerPImpl* impl = (belleria.win.wpf.SprintTimerPImpl*)raw;
            if (impl != null)
            {
                FreeHandle((bpg*)impl);
                delete((void*)impl, 4u);
            }
        }
    }

    internal static unsafe std.bpi* StorePointer(std.bpi* a, belleria.win.wpf.SprintTimerPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    /// <summary>
    /// The second word at offset 4 goes to hgf only when it is non-zero. The first word is not
    /// read.
    /// </summary>
    internal static unsafe void ReleaseRef(std.bpj* a)
    {
        uint rep = (uint)(*(int*)((nint)a + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* Forward(belleria.win.wpf.SprintTimerPImpl* _Val)
    {
        return _Val;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl** PointerSlot(std.bpl* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl**)a;
    }

    internal static unsafe std.bpm* DeleterOf(std.bpl* a)
    {
        return (std.bpm*)a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* GetRaw(std.bpi* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl*)*(int*)a;
    }

    /// <summary>
    /// A null pointer is ignored. Otherwise the same free-then-delete order as DestroyOwned
    /// applies.
    /// </summary>
    internal static unsafe void DeleteImpl(std.bpm* a, belleria.win.wpf.SprintTimerPImpl* _Ptr)
    {
        if (_Ptr != null)
        {
            FreeHandle((bpg*)_Ptr);
            delete((void*)_Ptr, 4u);
        }
    }

    internal static unsafe void ReleaseRef(std.bpn* a)
    {
        uint rep = (uint)(*(int*)((nint)a + 4));
        if (rep != 0u)
        {
            hgf(rep);
        }
    }

    /// <summary>
    /// FreeHandle always runs. Bit 0 of A_0 decides whether delete also receives the 4-byte impl,
    /// and a is returned either way.
    /// </summary>
    internal static unsafe void* ScalarDeletingDestructor(belleria.win.wpf.SprintTimerPImpl* a, uint A_0)
    {
        FreeHandle((bpg*)a);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)a, 4u);
        }
        return (void*)a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl** PointerSlot(std.bpo* a)
    {
        return (belleria.win.wpf.SprintTimerPImpl**)a;
    }

    internal static unsafe std.bpm* DeleterOf(std.bpo* a)
    {
        return (std.bpm*)a;
    }

    internal static unsafe std.bpl* StorePointer(std.bpl* a, belleria.win.wpf.SprintTimerPImpl* _Ptr)
    {
        *(int*)a = (int)_Ptr;
        return a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl* Move(belleria.win.wpf.SprintTimerPImpl* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bpo* InitFromPointer(std.bpo* a, std._Zero_then_variadic_args_t __unnamed000, belleria.win.wpf.SprintTimerPImpl** b)
    {
        *(int*)a = *(int*)b;
        return a;
    }

    internal static unsafe belleria.win.wpf.SprintTimerPImpl** Forward(belleria.win.wpf.SprintTimerPImpl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.SprintTimerDlgPImpl* ImplOf(belleria.win.wpf.SprintTimerDialog* a)
    {
        return (belleria.win.wpf.SprintTimerDlgPImpl*)*(int*)((nint)a + 4);
    }

    /// <summary>
    /// The dialog handle is at offset 4 inside the dialog impl, not at 0, so 4 is added after the
    /// impl pointer is read. Close is then called on the managed dialog.
    /// </summary>
    internal static unsafe void CloseDialog(belleria.win.wpf.SprintTimerDialog* a)
    {
        GetDialog((bpp*)(*(int*)((nint)a + 4) + 4)).Close();
    }

    /// <summary>
    /// GetDialog and DialogOf are identical, and the zero-word and null-target rules of GetHandler
    /// apply here too.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.SprintDialog GetDialog(bpp* a)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        return (NorlaNix.SprintDialog)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe NorlaNix.SprintDialog DialogOf(bpp* a)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        return (NorlaNix.SprintDialog)handle.Target;
    }

    /// <summary>
    /// Like SetHandler, this only swaps the target of the existing handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bpp* SetDialog(bpp* a, NorlaNix.SprintDialog t)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Like FreeHandle, the slot is zeroed after Free, so later GetDialog calls on this slot throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDialogHandle(bpp* a)
    {
        nint value = new IntPtr(*(int*)a);
        GCHandle handle = (GCHandle)value;
        handle.Free();
        *(int*)a = 0;
    }
}
