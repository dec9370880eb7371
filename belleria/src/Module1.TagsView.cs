#pragma warning disable 436
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    [SecuritySafeCritical]
    internal static unsafe belleria.win.FWPFNavTagsViewController.TagsViewEventHandler GetEventHandlerTarget(GcRootTagsViewEventHandler* _This)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        return (belleria.win.FWPFNavTagsViewController.TagsViewEventHandler)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcRootTagsViewEventHandler* SetEventHandlerTarget(GcRootTagsViewEventHandler* _This, belleria.win.FWPFNavTagsViewController.TagsViewEventHandler value)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        gCHandle.Target = value;
        return _This;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeEventHandlerRoot(GcRootTagsViewEventHandler* _This)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        gCHandle.Free();
        *(int*)_This = 0;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootTagsViewEventHandler* AllocEventHandlerRoot(GcRootTagsViewEventHandler* _This)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)_This = (int)intPtr.ToPointer();
        return _This;
    }

    [SecuritySafeCritical]
    internal static unsafe NorlaNix.NavigatorTagsView GetTagsViewTarget(GcRootNavigatorTagsView* _This)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        return (NorlaNix.NavigatorTagsView)gCHandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootNavigatorTagsView* SetTagsViewTarget(GcRootNavigatorTagsView* _This, NorlaNix.NavigatorTagsView value)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        gCHandle.Target = value;
        return _This;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeTagsViewRoot(GcRootNavigatorTagsView* _This)
    {
        IntPtr pointer = new IntPtr(*(int*)_This);
        GCHandle gCHandle = (GCHandle)pointer;
        gCHandle.Free();
        *(int*)_This = 0;
    }

    [SpecialName]
    internal static unsafe GcRootNavigatorTagsView* CopyTagsViewRoot(GcRootNavigatorTagsView* _This, GcRootNavigatorTagsView* _Right)
    {
        IntPtr pointer = new IntPtr(*(int*)_Right);
        GCHandle source = (GCHandle)pointer;
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(source.Target);
        *(int*)_This = (int)intPtr.ToPointer();
        return _This;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe GcRootNavigatorTagsView* AllocTagsViewRoot(GcRootNavigatorTagsView* _This)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)_This = (int)intPtr.ToPointer();
        return _This;
    }

    internal static unsafe FWTagDefTable* GetTagDefTable(std.TagDefTablePtr* _This)
    {
        return (FWTagDefTable*)*(int*)_This;
    }

    internal static unsafe FWTagItemTable* GetTagItemTable(std.TagItemTablePtr* _This)
    {
        return (FWTagItemTable*)*(int*)_This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUuidSetEmpty(std.UuidSet* _This)
    {
        return *(int*)((nint)_This + 4) == 0;
    }

    internal static unsafe FDFontDesc* GetFontDesc(std.FontDescPtr* _This)
    {
        return (FDFontDesc*)*(int*)_This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContextMenuConstIteratorNotEqual(std.ContextMenuItemConstIterator* _This, std.ContextMenuItemConstIterator* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    internal static unsafe std.ContextMenuItemIterator* ContextMenuIteratorIncrement(std.ContextMenuItemIterator* _This)
    {
        *(int*)_This = *(int*)_This + 8;
        return _This;
    }

    internal static unsafe std.ContextMenuItemPtr* ContextMenuIteratorDereference(std.ContextMenuItemIterator* _This)
    {
        return (std.ContextMenuItemPtr*)*(int*)_This;
    }

    internal static unsafe std.ContextMenuItemIterator* ContextMenuVectorEnd(std.ContextMenuItemVector* _This, std.ContextMenuItemIterator* _V)
    {
        *(int*)_V = *(int*)((nint)_This + 4);
        return _V;
    }

    internal static unsafe std.ContextMenuItemIterator* ContextMenuVectorBegin(std.ContextMenuItemVector* _This, std.ContextMenuItemIterator* _V)
    {
        *(int*)_V = *(int*)_This;
        return _V;
    }

    internal static unsafe void DestroyContextMenuVector(std.ContextMenuItemVector* _This)
    {
        TidyContextMenuVector(_This);
    }

    internal static unsafe std.SceneRange* InitSceneRange(std.SceneRange* _This, FDScene* _First_arg, FDScene* _Last_arg)
    {
        *(int*)_This = (int)_First_arg;
        *(int*)((nint)_This + 4) = (int)_Last_arg;
        return _This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SceneConstIteratorNotEqual(std.SceneConstIterator* _This, std.SceneConstIterator* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    internal static unsafe std.SceneIterator* SceneIteratorIncrement(std.SceneIterator* _This)
    {
        *(int*)_This = *(int*)_This + 32;
        return _This;
    }

    internal static unsafe FDScene* SceneIteratorDereference(std.SceneIterator* _This)
    {
        return (FDScene*)*(int*)_This;
    }

    internal static unsafe uint SceneVectorSize(std.SceneVector* _This)
    {
        return (uint)((*(int*)((nint)_This + 4) - *(int*)_This) >> 5);
    }

    internal static unsafe std.SceneIterator* SceneVectorEnd(std.SceneVector* _This, std.SceneIterator* _V)
    {
        *(int*)_V = *(int*)((nint)_This + 4);
        return _V;
    }

    internal static unsafe std.SceneIterator* SceneVectorBegin(std.SceneVector* _This, std.SceneIterator* _V)
    {
        *(int*)_V = *(int*)_This;
        return _V;
    }

    internal static unsafe void DestroySceneVector(std.SceneVector* _This)
    {
        TidySceneVector(_This);
    }

    internal static unsafe FDContextMenuItem* GetContextMenuItem(std.ContextMenuItemPtr* _This)
    {
        return (FDContextMenuItem*)*(int*)_This;
    }

    internal static unsafe FDContextMenuItem* ContextMenuItemArrow(std.ContextMenuItemPtr* _This)
    {
        return (FDContextMenuItem*)*(int*)_This;
    }

    internal static unsafe void DestroyContextMenuItemPtr(std.ContextMenuItemPtr* _This)
    {
        uint counter = (uint)*(int*)((nint)_This + 4);
        if (counter != 0u)
        {
            DecrementReference(counter);
        }
    }

    internal static unsafe std.ContextMenuItemPtr* InitContextMenuItemPtr(std.ContextMenuItemPtr* _This)
    {
        *(int*)_This = 0;
        *(int*)((nint)_This + 4) = 0;
        return _This;
    }

    internal static unsafe belleria.win.wpf.NavTagsPanel* GetNavTagsPanel(std.NavTagsPanelPtr* _This)
    {
        return (belleria.win.wpf.NavTagsPanel*)*(int*)_This;
    }

    internal static unsafe void DestroyNavTagsPanelPtr(std.NavTagsPanelPtr* _This)
    {
        int panel = *(int*)_This;
        if (panel != 0)
        {
            DeleteNavTagsPanel((std.NavTagsPanelDeleter*)_This, panel);
        }
    }

    internal static unsafe std.NavTagsPanelPtr* InitNavTagsPanelPtr(std.NavTagsPanelPtr* _This, belleria.win.wpf.NavTagsPanel* _Ptr)
    {
        *(int*)_This = (int)_Ptr;
        return _This;
    }

    internal static unsafe void DestroyContextMenuItemPtrBase(std.ContextMenuItemPtrBase* _This)
    {
        uint counter = (uint)*(int*)((nint)_This + 4);
        if (counter != 0u)
        {
            DecrementReference(counter);
        }
    }

    internal static unsafe FDContextMenuItem* GetContextMenuItemFromBase(std.ContextMenuItemPtrBase* _This)
    {
        return (FDContextMenuItem*)*(int*)_This;
    }

    internal static unsafe std.ContextMenuItemPtrBase* InitContextMenuItemPtrBase(std.ContextMenuItemPtrBase* _This)
    {
        *(int*)_This = 0;
        *(int*)((nint)_This + 4) = 0;
        return _This;
    }

    internal static unsafe FWTagDefTable** TagDefTablePairFirst(std.TagDefTablePair* _This)
    {
        return (FWTagDefTable**)_This;
    }

    internal static unsafe std.TagDefTableDeleter* TagDefTablePairDeleter(std.TagDefTablePair* _This)
    {
        return (std.TagDefTableDeleter*)_This;
    }

    internal static unsafe FWTagItemTable** TagItemTablePairFirst(std.TagItemTablePair* _This)
    {
        return (FWTagItemTable**)_This;
    }

    internal static unsafe std.TagItemTableDeleter* TagItemTablePairDeleter(std.TagItemTablePair* _This)
    {
        return (std.TagItemTableDeleter*)_This;
    }

    internal static unsafe void FreeUuidTreeHead(std.UuidTreeScalar* _This)
    {
        DeallocateForCapacity((void*)*(int*)_This, 1u, 36u);
    }

    internal static unsafe uint UuidSetSize(std.UuidSet* _This)
    {
        return (uint)*(int*)((nint)_This + 4);
    }

    internal static unsafe FDFontDesc* GetFontDescPointer(std.FontDescPtr* _This)
    {
        return (FDFontDesc*)*(int*)_This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContextMenuConstIteratorEqual(std.ContextMenuItemConstIterator* _This, std.ContextMenuItemConstIterator* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    internal static unsafe std.ContextMenuItemConstIterator* ContextMenuConstIteratorIncrement(std.ContextMenuItemConstIterator* _This)
    {
        *(int*)_This = *(int*)_This + 8;
        return _This;
    }

    internal static unsafe std.ContextMenuItemPtr* ContextMenuConstIteratorDereference(std.ContextMenuItemConstIterator* _This)
    {
        return (std.ContextMenuItemPtr*)*(int*)_This;
    }

    internal static unsafe std.ContextMenuItemIterator* InitContextMenuIterator(std.ContextMenuItemIterator* _This, std.ContextMenuItemPtr* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        return _This;
    }

    internal static unsafe std.ContextMenuItemPtr** ContextMenuVectorLast(std.ContextMenuItemVectorScalar* _This)
    {
        return (std.ContextMenuItemPtr**)((nint)_This + 4);
    }

    internal static unsafe std.ContextMenuItemPtr** ContextMenuVectorFirst(std.ContextMenuItemVectorScalar* _This)
    {
        return (std.ContextMenuItemPtr**)_This;
    }

    internal static unsafe std.ContextMenuItemVectorStorage* GetContextMenuVectorStorage(std.ContextMenuItemVectorScalar* _This)
    {
        return (std.ContextMenuItemVectorStorage*)_This;
    }

    internal static unsafe void TidyContextMenuVector(std.ContextMenuItemVector* _This)
    {
        uint first = (uint)*(int*)_This;
        if (first != 0u)
        {
            std.ContextMenuItemPtr* last = (std.ContextMenuItemPtr*)*(int*)((nint)_This + 4);
            std.ContextMenuItemPtr* item = (std.ContextMenuItemPtr*)first;
            while (item != last)
            {
                uint counter = (uint)*(int*)((nint)item + 4);
                if (counter != 0u)
                {
                    DecrementReference(counter);
                }
                item = (std.ContextMenuItemPtr*)((nint)item + 8);
            }
            first = (uint)*(int*)_This;
            DeallocateForCapacity((void*)first, (uint)((int)((uint)*(int*)((nint)_This + 8) - first) >> 3), 8u);
            *(int*)_This = 0;
            *(int*)((nint)_This + 4) = 0;
            *(int*)((nint)_This + 8) = 0;
        }
    }

    internal static unsafe void FreeTagDefSortableTreeHead(std.TagDefSortableTreeScalar* _This)
    {
        DeallocateForCapacity((void*)*(int*)_This, 1u, 28u);
    }

    internal static unsafe FDScene* SceneRangeLast(std.SceneRange* _This)
    {
        return (FDScene*)*(int*)((nint)_This + 4);
    }

    internal static unsafe FDScene* SceneRangeFirst(std.SceneRange* _This)
    {
        return (FDScene*)*(int*)_This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SceneConstIteratorEqual(std.SceneConstIterator* _This, std.SceneConstIterator* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    internal static unsafe std.SceneConstIterator* SceneConstIteratorIncrement(std.SceneConstIterator* _This)
    {
        *(int*)_This = *(int*)_This + 32;
        return _This;
    }

    internal static unsafe FDScene* SceneConstIteratorDereference(std.SceneConstIterator* _This)
    {
        return (FDScene*)*(int*)_This;
    }

    internal static unsafe std.SceneIterator* InitSceneIterator(std.SceneIterator* _This, FDScene* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        return _This;
    }

    internal static unsafe FDScene** SceneVectorLast(std.SceneVectorScalar* _This)
    {
        return (FDScene**)((nint)_This + 4);
    }

    internal static unsafe FDScene** SceneVectorLastPointer(std.SceneVectorScalar* _This)
    {
        return (FDScene**)((nint)_This + 4);
    }

    internal static unsafe FDScene** SceneVectorFirst(std.SceneVectorScalar* _This)
    {
        return (FDScene**)_This;
    }

    internal static unsafe FDScene** SceneVectorFirstPointer(std.SceneVectorScalar* _This)
    {
        return (FDScene**)_This;
    }

    internal static unsafe std.SceneVectorStorage* GetSceneVectorStorage(std.SceneVectorScalar* _This)
    {
        return (std.SceneVectorStorage*)_This;
    }

    internal static unsafe void TidySceneVector(std.SceneVector* _This)
    {
        uint first = (uint)*(int*)_This;
        if (first != 0u)
        {
            DeallocateForCapacity((void*)first, (uint)((int)((uint)*(int*)((nint)_This + 8) - first) >> 5), 32u);
            *(int*)_This = 0;
            *(int*)((nint)_This + 4) = 0;
            *(int*)((nint)_This + 8) = 0;
        }
    }

    internal static unsafe void SwapContextMenuItemPtr(std.ContextMenuItemPtr* _This, std.ContextMenuItemPtr* _Other)
    {
        std._Ref_count_base* counter = (std._Ref_count_base*)*(int*)((nint)_This + 4);
        *(int*)((nint)_This + 4) = *(int*)((nint)_Other + 4);
        *(int*)((nint)_Other + 4) = (int)counter;
        FDContextMenuItem* item = (FDContextMenuItem*)*(int*)_This;
        *(int*)_This = *(int*)_Other;
        *(int*)_Other = (int)item;
    }

    [SpecialName]
    internal static unsafe std.ContextMenuItemPtr* InitContextMenuItemPtr(std.ContextMenuItemPtr* _This, std.ContextMenuItemPtr* _Other)
    {
        *(int*)_This = 0;
        *(int*)((nint)_This + 4) = 0;
        ConstructContextMenuItemPtr((std.ContextMenuItemPtrBase*)_This, (std.ContextMenuItemPtrBase*)_Other);
        return _This;
    }

    internal static unsafe belleria.win.wpf.NavTagsPanel** NavTagsPanelPairFirst(std.NavTagsPanelPair* _This)
    {
        return (belleria.win.wpf.NavTagsPanel**)_This;
    }

    internal static unsafe std.NavTagsPanelDeleter* NavTagsPanelPairDeleter(std.NavTagsPanelPair* _This)
    {
        return (std.NavTagsPanelDeleter*)_This;
    }

    internal static unsafe void SwapContextMenuItemPtrBase(std.ContextMenuItemPtrBase* _This, std.ContextMenuItemPtrBase* _Right)
    {
        std._Ref_count_base* counter = (std._Ref_count_base*)*(int*)((nint)_This + 4);
        *(int*)((nint)_This + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)counter;
        FDContextMenuItem* item = (FDContextMenuItem*)*(int*)_This;
        *(int*)_This = *(int*)_Right;
        *(int*)_Right = (int)item;
    }

    internal static unsafe FWTagDefTable** TagDefTableCompressedFirst(std.TagDefTableCompressedPair* _This)
    {
        return (FWTagDefTable**)_This;
    }

    internal static unsafe std.TagDefTableDeleter* TagDefTableCompressedDeleter(std.TagDefTableCompressedPair* _This)
    {
        return (std.TagDefTableDeleter*)_This;
    }

    internal static unsafe FWTagItemTable** TagItemTableCompressedFirst(std.TagItemTableCompressedPair* _This)
    {
        return (FWTagItemTable**)_This;
    }

    internal static unsafe std.TagItemTableDeleter* TagItemTableCompressedDeleter(std.TagItemTableCompressedPair* _This)
    {
        return (std.TagItemTableDeleter*)_This;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UuidSetIteratorNotEqual(std.UuidSetIterator* _This, std.UuidSetIterator* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UuidSetIteratorEqual(std.UuidSetIterator* _This, std.UuidSetIterator* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    internal static unsafe std.UuidSetIterator* InitUuidSetIterator(std.UuidSetIterator* _This, std.UuidNode* _Pnode, std.UuidTreeVal* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe uint* UuidTreeSize(std.UuidTreeScalar* _This)
    {
        return (uint*)((nint)_This + 4);
    }

    internal static unsafe std.UuidNode** UuidTreeHead(std.UuidTreeScalar* _This)
    {
        return (std.UuidNode**)_This;
    }

    internal static unsafe std.UuidTreeVal* GetUuidTreeVal(std.UuidTreeScalar* _This)
    {
        return (std.UuidTreeVal*)_This;
    }

    internal static unsafe std.UuidNodeAllocator* GetUuidTreeAllocator(std.UuidTreeScalar* _This)
    {
        return (std.UuidNodeAllocator*)_This;
    }

    internal static unsafe void FreeUuidNode(std.UuidTreeScalar* _This, std.UuidNode* _Pnode)
    {
        DeallocateForCapacity(_Pnode, 1u, 36u);
    }

    internal static unsafe std.UuidSetIterator* UuidSetBegin(std.UuidSet* _This, std.UuidSetIterator* _V)
    {
        *(int*)_V = *(int*)_This;
        return _V;
    }

    internal static unsafe FDFontDesc** FontDescPairFirst(std.FontDescPair* _This)
    {
        return (FDFontDesc**)_This;
    }

    internal static unsafe std.ContextMenuItemVectorStorage* GetContextMenuCompressedStorage(std.ContextMenuItemVectorPair* _This)
    {
        return (std.ContextMenuItemVectorStorage*)_This;
    }

    internal static unsafe void OrphanContextMenuConstIterator(std.ContextMenuItemConstIterator* _This, std.ContextMenuItemConstIterator* _Other)
    {
    }

    internal static unsafe std.ContextMenuItemConstIterator* InitContextMenuConstIterator(std.ContextMenuItemConstIterator* _This, std.ContextMenuItemPtr* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        return _This;
    }

    internal static unsafe void DeallocateContextMenuItems(std.ContextMenuItemAllocator* _This, std.ContextMenuItemPtr* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 8u);
    }

    internal static unsafe std.ContextMenuItemPtr** ContextMenuVectorEndOfStorage(std.ContextMenuItemVectorScalar* _This)
    {
        return (std.ContextMenuItemPtr**)((nint)_This + 8);
    }

    internal static unsafe std.ContextMenuItemAllocator* GetContextMenuVectorAllocator(std.ContextMenuItemVectorScalar* _This)
    {
        return (std.ContextMenuItemAllocator*)_This;
    }

    internal static unsafe void OrphanContextMenuVector(std.ContextMenuItemVectorScalar* _This)
    {
    }

    internal static unsafe void DestroyContextMenuRange(std.ContextMenuItemVector* _This, std.ContextMenuItemPtr* _First, std.ContextMenuItemPtr* _Last)
    {
        if (_First != _Last)
        {
            std.ContextMenuItemPtr* counterSlot = (std.ContextMenuItemPtr*)((nint)_First + 4);
            do
            {
                uint counter = (uint)*(int*)counterSlot;
                if (counter != 0u)
                {
                    DecrementReference(counter);
                }
                counterSlot = (std.ContextMenuItemPtr*)((nint)counterSlot + 8);
            }
            while ((nint)counterSlot - 4 != (nint)_Last);
        }
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableTreeHead(std.TagDefSortableTreeScalar* _This)
    {
        return (std.TagDefSortableNode**)_This;
    }

    internal static unsafe void FreeTagDefSortableNode(std.TagDefSortableTreeScalar* _This, std.TagDefSortableNode* _Pnode)
    {
        DeallocateForCapacity(_Pnode, 1u, 28u);
    }

    internal static unsafe std.TagDefSortableSetIterator* TagDefSortableSetBegin(std.TagDefSortableSet* _This, std.TagDefSortableSetIterator* _V)
    {
        *(int*)_V = *(int*)_This;
        return _V;
    }

    internal static unsafe std.SceneVectorStorage* GetSceneCompressedStorage(std.SceneVectorPair* _This)
    {
        return (std.SceneVectorStorage*)_This;
    }

    internal static unsafe void OrphanSceneConstIterator(std.SceneConstIterator* _This, std.SceneConstIterator* _Other)
    {
    }

    internal static unsafe std.SceneConstIterator* InitSceneConstIterator(std.SceneConstIterator* _This, FDScene* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_This = (int)_Parg;
        return _This;
    }

    internal static unsafe void DeallocateScenes(std.SceneAllocator* _This, FDScene* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 32u);
    }

    internal static unsafe FDScene** SceneVectorEndOfStorage(std.SceneVectorScalar* _This)
    {
        return (FDScene**)((nint)_This + 8);
    }

    internal static unsafe std.SceneVectorStorage* GetSceneVectorStorageAlt(std.SceneVectorScalar* _This)
    {
        return (std.SceneVectorStorage*)_This;
    }

    internal static unsafe std.SceneAllocator* GetSceneVectorAllocator(std.SceneVectorScalar* _This)
    {
        return (std.SceneAllocator*)_This;
    }

    internal static unsafe void OrphanSceneVector(std.SceneVectorScalar* _This)
    {
    }

    internal static unsafe void DestroySceneRange(std.SceneVector* _This, FDScene* _First, FDScene* _Last)
    {
    }

    internal static unsafe belleria.win.wpf.NavTagsPanel** NavTagsPanelCompressedFirst(std.NavTagsPanelCompressedPair* _This)
    {
        return (belleria.win.wpf.NavTagsPanel**)_This;
    }

    internal static unsafe std.NavTagsPanelDeleter* NavTagsPanelCompressedDeleter(std.NavTagsPanelCompressedPair* _This)
    {
        return (std.NavTagsPanelDeleter*)_This;
    }

    internal static unsafe std.UuidNode* UuidTreeIteratorNode(std.UuidTreeIteratorBase* _This)
    {
        return (std.UuidNode*)*(int*)_This;
    }

    internal static unsafe std.UuidTreeIteratorBase* InitUuidTreeIterator(std.UuidTreeIteratorBase* _This, std.UuidNode* _Pnode, std.UuidTreeVal* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.UuidTreeAllocPair* GetUuidTreeAllocPair(std.UuidTreePair* _This)
    {
        return (std.UuidTreeAllocPair*)_This;
    }

    internal static unsafe std.UuidTreeVal* UuidTreeAllocPairVal(std.UuidTreeAllocPair* _This)
    {
        return (std.UuidTreeVal*)_This;
    }

    internal static unsafe std.UuidNodeAllocator* UuidTreeAllocPairAllocator(std.UuidTreeAllocPair* _This)
    {
        return (std.UuidNodeAllocator*)_This;
    }

    internal static unsafe std.UuidSetIterator* InitUuidSetIteratorDefault(std.UuidSetIterator* _This)
    {
        InitUuidTreeIteratorBase((std.UuidTreeIteratorBase*)_This);
        return _This;
    }

    internal static unsafe void DeallocateUuidNodes(std.UuidNodeAllocator* _This, std.UuidNode* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 36u);
    }

    internal static unsafe uint* UuidTreeSizePointer(std.UuidTreeScalar* _This)
    {
        return (uint*)((nint)_This + 4);
    }

    internal static unsafe std.UuidTreeVal* UuidTreeValPointer(std.UuidTreeScalar* _This)
    {
        return (std.UuidTreeVal*)_This;
    }

    internal static unsafe FDUUID* UuidNodeValue(std.UuidNode* _Pnode)
    {
        return (FDUUID*)((nint)_Pnode + 16);
    }

    internal static unsafe std.UuidNode** UuidNodeRight(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)((nint)_Pnode + 8);
    }

    internal static unsafe std.UuidNode** UuidNodeParent(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)((nint)_Pnode + 4);
    }

    internal static unsafe std.UuidNode** UuidNodeLeft(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)_Pnode;
    }

    internal static unsafe sbyte* UuidNodeIsNil(std.UuidNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* UuidNodeColor(std.UuidNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe std.UuidNode** UuidSetRoot(std.UuidSet* _This)
    {
        return (std.UuidNode**)(*(int*)_This + 4);
    }

    internal static unsafe std.UuidNode** UuidSetRightmost(std.UuidSet* _This)
    {
        return (std.UuidNode**)(*(int*)_This + 8);
    }

    internal static unsafe std.UuidNode** UuidSetLeftmost(std.UuidSet* _This)
    {
        return (std.UuidNode**)*(int*)_This;
    }

    internal static unsafe FDFontDesc** FontDescCompressedFirst(std.FontDescCompressedPair* _This)
    {
        return (FDFontDesc**)_This;
    }

    internal static unsafe std.ContextMenuItemAllocator* GetContextMenuCompressedAllocator(std.ContextMenuItemVectorPair* _This)
    {
        return (std.ContextMenuItemAllocator*)_This;
    }

    internal static unsafe void DeallocateContextMenuItemsRebound(std.ContextMenuItemReboundAllocator* _This, std.ContextMenuItemPtr* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 8u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TagDefSortableIteratorNotEqual(std.TagDefSortableSetIterator* _This, std.TagDefSortableSetIterator* _Right)
    {
        return *(int*)_This != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TagDefSortableIteratorEqual(std.TagDefSortableSetIterator* _This, std.TagDefSortableSetIterator* _Right)
    {
        return *(int*)_This == *(int*)_Right;
    }

    internal static unsafe std.TagDefSortableSetIterator* InitTagDefSortableIterator(std.TagDefSortableSetIterator* _This, std.TagDefSortableNode* _Pnode, std.TagDefSortableTreeVal* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe void DeallocateTagDefSortableNodes(std.TagDefSortableNodeAllocator* _This, std.TagDefSortableNode* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 28u);
    }

    internal static unsafe std.TagDefSortableTreeVal* GetTagDefSortableTreeVal(std.TagDefSortableTreeScalar* _This)
    {
        return (std.TagDefSortableTreeVal*)_This;
    }

    internal static unsafe std.TagDefSortableNodeAllocator* GetTagDefSortableTreeAllocator(std.TagDefSortableTreeScalar* _This)
    {
        return (std.TagDefSortableNodeAllocator*)_This;
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeRight(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)((nint)_Pnode + 8);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeParent(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)((nint)_Pnode + 4);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeLeft(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)_Pnode;
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableSetLeftmost(std.TagDefSortableSet* _This)
    {
        return (std.TagDefSortableNode**)*(int*)_This;
    }

    internal static unsafe std.SceneVectorStorage* GetSceneCompressedStorageAlt(std.SceneVectorPair* _This)
    {
        return (std.SceneVectorStorage*)_This;
    }

    internal static unsafe std.SceneAllocator* GetSceneCompressedAllocator(std.SceneVectorPair* _This)
    {
        return (std.SceneAllocator*)_This;
    }

    internal static unsafe void DeallocateScenesRebound(std.SceneReboundAllocator* _This, FDScene* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 32u);
    }

    internal static unsafe std.TagDefSortableNode* TagDefSortableTreeIteratorNode(std.TagDefSortableTreeIteratorBase* _This)
    {
        return (std.TagDefSortableNode*)*(int*)_This;
    }

    internal static unsafe std.TagDefSortableTreeIteratorBase* InitTagDefSortableTreeIterator(std.TagDefSortableTreeIteratorBase* _This, std.TagDefSortableNode* _Pnode, std.TagDefSortableTreeVal* _Plist)
    {
        *(int*)_This = (int)_Pnode;
        return _This;
    }

    internal static unsafe std.UuidTreeAllocPair* GetUuidTreeAllocPairAlt(std.UuidTreePair* _This)
    {
        return (std.UuidTreeAllocPair*)_This;
    }

    internal static unsafe std.UuidTreeVal* UuidTreeAllocPairValAlt(std.UuidTreeAllocPair* _This)
    {
        return (std.UuidTreeVal*)_This;
    }

    internal static unsafe FDUUID* UuidNodeValueAlt(std.UuidNode* _Pnode)
    {
        return (FDUUID*)((nint)_Pnode + 16);
    }

    internal static unsafe std.UuidNode** UuidNodeRightAlt(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)((nint)_Pnode + 8);
    }

    internal static unsafe std.UuidNode** UuidNodeParentAlt(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)((nint)_Pnode + 4);
    }

    internal static unsafe std.UuidNode** UuidNodeLeftAlt(std.UuidNode* _Pnode)
    {
        return (std.UuidNode**)_Pnode;
    }

    internal static unsafe sbyte* UuidNodeIsNilAlt(std.UuidNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* UuidNodeColorAlt(std.UuidNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe void DeallocateUuidNodesRebound(std.UuidNodeReboundAllocator* _This, std.UuidNode* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 36u);
    }

    internal static unsafe std.UuidNode** UuidTreeHeadPointer(std.UuidTreeScalar* _This)
    {
        return (std.UuidNode**)_This;
    }

    internal static unsafe std.TagDefSortableTreeAllocPair* GetTagDefSortableTreeAllocPair(std.TagDefSortableTreePair* _This)
    {
        return (std.TagDefSortableTreeAllocPair*)_This;
    }

    internal static unsafe std.TagDefSortableTreeVal* TagDefSortableTreeAllocPairVal(std.TagDefSortableTreeAllocPair* _This)
    {
        return (std.TagDefSortableTreeVal*)_This;
    }

    internal static unsafe std.TagDefSortableNodeAllocator* TagDefSortableTreeAllocPairAllocator(std.TagDefSortableTreeAllocPair* _This)
    {
        return (std.TagDefSortableNodeAllocator*)_This;
    }

    internal static unsafe std.TagDefSortableSetIterator* InitTagDefSortableSetIteratorDefault(std.TagDefSortableSetIterator* _This)
    {
        InitTagDefSortableTreeIteratorBase((std.TagDefSortableTreeIteratorBase*)_This);
        return _This;
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeRightAlt(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)((nint)_Pnode + 8);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeParentAlt(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)((nint)_Pnode + 4);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableNodeLeftAlt(std.TagDefSortableNode* _Pnode)
    {
        return (std.TagDefSortableNode**)_Pnode;
    }

    internal static unsafe void DeallocateTagDefSortableNodesRebound(std.TagDefSortableNodeReboundAllocator* _This, std.TagDefSortableNode* _Ptr, uint _Count)
    {
        DeallocateForCapacity(_Ptr, _Count, 28u);
    }

    internal static unsafe uint* TagDefSortableTreeSize(std.TagDefSortableTreeScalar* _This)
    {
        return (uint*)((nint)_This + 4);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableTreeHeadPointer(std.TagDefSortableTreeScalar* _This)
    {
        return (std.TagDefSortableNode**)_This;
    }

    internal static unsafe FDTagDefSortable* TagDefSortableNodeValue(std.TagDefSortableNode* _Pnode)
    {
        return (FDTagDefSortable*)((nint)_Pnode + 16);
    }

    internal static unsafe sbyte* TagDefSortableNodeIsNil(std.TagDefSortableNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* TagDefSortableNodeColor(std.TagDefSortableNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableSetRoot(std.TagDefSortableSet* _This)
    {
        return (std.TagDefSortableNode**)(*(int*)_This + 4);
    }

    internal static unsafe std.TagDefSortableNode** TagDefSortableSetRightmost(std.TagDefSortableSet* _This)
    {
        return (std.TagDefSortableNode**)(*(int*)_This + 8);
    }

    internal static unsafe void EraseTagDefSortableSubtree(std.TagDefSortableSet* _This, std.TagDefSortableNode* _Rootnode)
    {
        std.TagDefSortableNode* node = _Rootnode;
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            EraseTagDefSortableSubtree(_This, (std.TagDefSortableNode*)*(int*)((nint)node + 8));
            std.TagDefSortableNode* left = (std.TagDefSortableNode*)*(int*)node;
            DeallocateForCapacity(node, 1u, 28u);
            node = left;
        }
    }

    internal static unsafe FDTagDefSortable* TagDefSortableNodeValueAlt(std.TagDefSortableNode* _Pnode)
    {
        return (FDTagDefSortable*)((nint)_Pnode + 16);
    }

    internal static unsafe sbyte* TagDefSortableNodeIsNilAlt(std.TagDefSortableNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* TagDefSortableNodeColorAlt(std.TagDefSortableNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal static unsafe std.TagDefSortableTreeVal* GetTagDefSortableTreeValAlt(std.TagDefSortableTreeScalar* _This)
    {
        return (std.TagDefSortableTreeVal*)_This;
    }

    internal static unsafe std.TagDefSortableTreeAllocPair* GetTagDefSortableTreeAllocPairAlt(std.TagDefSortableTreePair* _This)
    {
        return (std.TagDefSortableTreeAllocPair*)_This;
    }

    internal static unsafe std.TagDefSortableTreeVal* TagDefSortableTreeAllocPairValAlt(std.TagDefSortableTreeAllocPair* _This)
    {
        return (std.TagDefSortableTreeVal*)_This;
    }

    internal static unsafe std.NavTagsPanelPair* InitNavTagsPanelPair(std.NavTagsPanelPair* _This, belleria.win.wpf.NavTagsPanel* _Ptr)
    {
        *(int*)_This = (int)_Ptr;
        return _This;
    }

    internal static unsafe void SwapContextMenuItemPointers(FDContextMenuItem** _Left, FDContextMenuItem** _Right)
    {
        FDContextMenuItem* item = (FDContextMenuItem*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)item;
    }

    internal static unsafe std.UuidNode** AddressOfUuidNodePointer(std.UuidNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyUuidNodePointer(std.UuidNodeAllocator* _This, std.UuidNode** _Ptr)
    {
    }

    internal static unsafe FDUUID* AddressOfUuid(FDUUID* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyContextMenuItems(std.ContextMenuItemPtr* _First, std.ContextMenuItemPtr* _Last, std.ContextMenuItemAllocator* _Al)
    {
        if (_First != _Last)
        {
            std.ContextMenuItemPtr* counterSlot = (std.ContextMenuItemPtr*)((nint)_First + 4);
            do
            {
                uint counter = (uint)*(int*)counterSlot;
                if (counter != 0u)
                {
                    DecrementReference(counter);
                }
                counterSlot = (std.ContextMenuItemPtr*)((nint)counterSlot + 8);
            }
            while ((nint)counterSlot - 4 != (nint)_Last);
        }
    }

    internal static unsafe std.TagDefSortableNode** AddressOfTagDefSortableNodePointer(std.TagDefSortableNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyTagDefSortableNodePointer(std.TagDefSortableNodeAllocator* _This, std.TagDefSortableNode** _Ptr)
    {
    }

    internal static unsafe void DestroyScenes(FDScene* _First, FDScene* _Last, std.SceneAllocator* _Al)
    {
    }

    internal static unsafe FDTagDefSortable* AddressOfTagDefSortable(FDTagDefSortable* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyTagDefSortable(std.TagDefSortableNodeAllocator* _This, FDTagDefSortable* _Ptr)
    {
    }

    internal static unsafe void ClearSceneVector(std.SceneVector* _This)
    {
        *(int*)((nint)_This + 4) = *(int*)_This;
    }

    internal static unsafe void ResetContextMenuItemPtr(std.ContextMenuItemPtrBase* _This, FDContextMenuItem* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint counter = (uint)*(int*)((nint)_This + 4);
        if (counter != 0u)
        {
            DecrementReference(counter);
        }
        *(int*)((nint)_This + 4) = (int)_Other_rep;
        *(int*)_This = (int)_Other_ptr;
    }

    internal static unsafe void AssignSceneRange(std.SceneVector* _This, FDScene* _First, FDScene* _Last, std.forward_iterator_tag _Tag)
    {
        uint newSize = (uint)(((nint)_Last - (nint)_First) >> 5);
        int capacity = (*(int*)((nint)_This + 8) - *(int*)_This) >> 5;
        if ((uint)capacity < newSize)
        {
            uint oldCapacity = (uint)capacity;
            uint half = oldCapacity >> 1;
            uint geometric;
            if (134217727u - half < oldCapacity)
            {
                geometric = 0u;
            }
            else
            {
                geometric = half + oldCapacity;
            }
            uint newCapacity = geometric >= newSize ? geometric : newSize;
            TidySceneVector(_This);
            BuyScenes(_This, newCapacity);
        }
        FDScene* destination = (FDScene*)*(int*)_This;
        *(int*)((nint)_This + 4) = (int)CopyScenes(_First, _Last, destination, (std.SceneAllocator*)_This);
    }

    internal static unsafe std.NavTagsPanelCompressedPair* InitNavTagsPanelCompressed(std.NavTagsPanelCompressedPair* _This, std._Zero_then_variadic_args_t _Tag, belleria.win.wpf.NavTagsPanel** _Ptr)
    {
        *(int*)_This = *(int*)_Ptr;
        return _This;
    }

    internal static unsafe FDContextMenuItem** ForwardContextMenuItemPointer(FDContextMenuItem** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyUuidNodePointerRebound(std.UuidNodeReboundAllocator* _Al, std.UuidNode** _Ptr)
    {
    }

    internal static unsafe void DestroyContextMenuItemsTagged(std.ContextMenuItemPtr* _First, std.ContextMenuItemPtr* _Last, std.ContextMenuItemAllocator* _Al, std.NonScalarTag _Tag)
    {
        if (_First != _Last)
        {
            std.ContextMenuItemPtr* counterSlot = (std.ContextMenuItemPtr*)((nint)_First + 4);
            do
            {
                uint counter = (uint)*(int*)counterSlot;
                if (counter != 0u)
                {
                    DecrementReference(counter);
                }
                counterSlot = (std.ContextMenuItemPtr*)((nint)counterSlot + 8);
            }
            while ((nint)counterSlot - 4 != (nint)_Last);
        }
    }

    internal static unsafe void DestroyTagDefSortableNodePointerRebound(std.TagDefSortableNodeReboundAllocator* _Al, std.TagDefSortableNode** _Ptr)
    {
    }

    internal static unsafe void DestroyScenesTagged(FDScene* _First, FDScene* _Last, std.SceneAllocator* _Al, std.ScalarTag _Tag)
    {
    }

    internal static unsafe void DestroyTagDefSortableRebound(std.TagDefSortableNodeReboundAllocator* _Al, FDTagDefSortable* _Ptr)
    {
    }
}
#pragma warning restore 436
