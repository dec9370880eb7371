/*
 * Provides raw-memory helpers for several structures: scene vectors, reference-counted pointers,
 * integer sets and goal maps kept in trees, stream buffers, and a productivity dashboard window.
 * Every structure is read and written at fixed byte offsets, so the helpers depend on one shared
 * layout. Tree objects keep a head node pointer at offset 0 and an element count at offset 4, and
 * tree nodes keep their value at offset 16. The productivity dialog keeps an implementation
 * pointer at offset 4, whose two slots hold 32-bit GCHandle values for an event handler and a
 * dashboard window. The handle helpers create, retarget and free those slots, and the dialog
 * methods first check whether "ProductivityWindow" is showing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

internal partial class Module1
{
    /// <summary>
    /// Grows capacity by half of the current capacity but never returns less than _Count. Capacity
    /// is the byte span between the ints at offsets 8 and 0, divided by 32 through the shift.
    /// Example: a 320-byte span gives old 10, half 5 and grown 15; with _Count 12 the result is 15,
    /// and with _Count 20 it is 20.
    /// </summary>
    internal static unsafe uint SceneVectorCalculateGrowth(std.bli* self, uint _Count)
    {
        uint newCapacity, grownCapacity;
        uint oldCapacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 5);
        uint half = oldCapacity >> 1;
        // Tests the room left below 134217727 instead of adding first, so the sum is never formed
        // when it would pass that limit. In that case grown becomes 0, and _Count is returned
        // whenever it is above 0.
        if (134217727u - half < oldCapacity)
        {
            grownCapacity = 0u;
        }
        else
        {
            grownCapacity = half + oldCapacity;
        }
        newCapacity = grownCapacity;
        uint chosen;
        if (grownCapacity >= _Count)
        {
            chosen = newCapacity;
        }
        else
        {
            chosen = _Count;
        }
        newCapacity = chosen;
        return newCapacity;
    }
    /// <summary>
    /// The subtraction binds before the shift, so the byte span is divided by 32: a 96-byte span
    /// gives 3.
    /// </summary>
    internal static unsafe uint SceneVectorCapacity(std.bli* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 5);
    }
    /// <summary>
    /// Asks hfz for _Count elements of 32 bytes, the same element size the distance and capacity
    /// helpers divide by; self is not read.
    /// </summary>
    internal static unsafe FDScene* SceneAllocatorAllocate(std.bmp* self, uint _Count)
    {
        return (FDScene*)hfz(_Count, 32u, true);
    }
    internal static unsafe FDScene** SceneVectorEndOfStorage(std.blz* self)
    {
        return (FDScene**)((nint)self + 8);
    }
    internal static unsafe uint SceneVectorMaxSize(std.bli* self)
    {
        return 134217727u;
    }
    internal static unsafe uint SceneAllocatorMaxSize(std.bmp* self, std._Nil unused)
    {
        return 134217727u;
    }
    internal static unsafe std.bmp* SceneVectorGetAllocator(std.blz* self)
    {
        return (std.bmp*)self;
    }
    /// <summary>
    /// Makes the same request as SceneAllocatorAllocate through the wrapping allocator type; self
    /// is not read.
    /// </summary>
    internal static unsafe FDScene* SceneWrapAllocatorAllocate(std.bmy* self, uint _Count)
    {
        return (FDScene*)hfz(_Count, 32u, true);
    }
    internal static unsafe std.bmp* SceneValueGetAllocator(std.bmo* self)
    {
        return (std.bmp*)self;
    }
    internal static unsafe uint SceneWrapAllocatorMaxSizeStatic(std.bmy* _Al)
    {
        return 134217727u;
    }
    internal static unsafe uint SceneWrapAllocatorMaxSize(std.bmy* self)
    {
        return 134217727u;
    }
    /// <summary>
    /// Counts 32-byte elements between the two pointers: pointers 96 bytes apart give 3. A _Last
    /// placed before _First gives a negative count.
    /// </summary>
    internal static unsafe int SceneDistance(FDScene* _First, FDScene* _Last)
    {
        return (int)((nint)_Last - (nint)_First >> 5);
    }
    /// <summary>
    /// Passes the vector itself as the allocator argument to owm, reinterpreting self in the same
    /// way the get-allocator helpers reinterpret their object.
    /// </summary>
    internal static unsafe FDScene* SceneVectorUninitializedMove(std.bli* self, FDScene* _First, FDScene* _Last, FDScene* _Ptr)
    {
        return owm(_First, _Last, _Ptr, (std.bmp*)self);
    }
    internal static unsafe belleria.win.wpf.NavTagsPanel** ForwardNavTagsPanel(belleria.win.wpf.NavTagsPanel** _Arg)
    {
        return _Arg;
    }
    internal static unsafe void DestroyTagPointer(std.bna* allocator, std.bmg** _Ptr)
    {
    }
    internal static unsafe std.bld* ForwardSharedPointer(std.bld* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Reads the counter field at offset 4 and hands it to hgf only when it is non-zero. An empty
    /// pointer, with both fields zeroed as SharedPointerConstruct leaves them, is therefore
    /// released without any call. The other release helpers repeat this pattern.
    /// </summary>
    internal static unsafe void DestroySharedPointer(std.bml* allocator, std.bld* _Ptr)
    {
        uint counter = (uint)(*(int*)((nint)_Ptr + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    internal static unsafe void DestroyTagDefPointer(std.bnd* allocator, std.bmn** _Ptr)
    {
    }
    internal static unsafe void DestroyTagDefSortable(std.bnd* allocator, FDTagDefSortable* _Ptr)
    {
    }
    internal static unsafe int SceneDistanceRandomAccess(FDScene* _First, FDScene* _Last, std.random_access_iterator_tag __unnamed002)
    {
        return (int)((nint)_Last - (nint)_First >> 5);
    }
    internal static unsafe void DestroySharedPointerStatic(std.bmv* _Al, std.bld* _Ptr)
    {
        uint counter = (uint)(*(int*)((nint)_Ptr + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    internal static unsafe FDScene* UnwrapSceneIterator(FDScene* _Src)
    {
        return _Src;
    }
    internal static unsafe FDScene* UnwrapSceneIteratorUnchecked(FDScene* _Src)
    {
        return _Src;
    }
    internal static unsafe FDScene** RewrapSceneIterator(FDScene** _Dest, FDScene* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }
    internal static unsafe void DestroySharedPointerInAllocator(std.bmv* allocator, std.bld* _Ptr)
    {
        uint counter = (uint)(*(int*)((nint)_Ptr + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    /// <summary>
    /// Releases the pointer like the other helpers, then frees the 8-byte object itself only when
    /// bit 1 of flags is set. Self is returned in both cases, so with flags 0 the memory stays with
    /// the caller.
    /// </summary>
    internal static unsafe void* DeleteSharedPointer(std.bld* self, uint flags)
    {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }
        return (void*)self;
    }
    internal static unsafe FDScene* ForwardScene(FDScene* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Copies source into _Ptr through vjy inside try/finally. If vjy throws, constructed stays
    /// false and the finally block passes the saved pointer to delete before the exception
    /// continues. A null _Ptr skips the copy but still counts as constructed, so nothing is
    /// deleted.
    /// </summary>
    internal static unsafe void ConstructScene(std.bmp* allocator, FDScene* _Ptr, FDScene* source)
    {
        FDScene* _User = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                vjy(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_User, (void*)_Ptr);
            }
        }
    }
    internal static unsafe FDScene* ForwardSceneArgument(FDScene* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Uses the same guarded construction as ConstructScene; the allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructSceneStatic(std.bmy* _Al, FDScene* _Ptr, FDScene* source)
    {
        FDScene* _User = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                vjy(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_User, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Uses the same guarded construction as ConstructScene; the allocator argument is not read.
    /// </summary>
    internal static unsafe void ConstructSceneInWrapAllocator(std.bmy* allocator, FDScene* _Ptr, FDScene* source)
    {
        FDScene* _User = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                vjy(_Ptr, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)_User, (void*)_Ptr);
            }
        }
    }
    internal static float abs(float _Xx)
    {
        return (float)Math.Abs(_Xx);
    }
    /// <summary>
    /// Widens to double for Math.Ceiling and narrows the result back to float: 2.1f gives 3 and
    /// -2.1f gives -2.
    /// </summary>
    internal static float ceil(float _Xx)
    {
        return (float)Math.Ceiling(_Xx);
    }
    /// <summary>
    /// The C# remainder on floats keeps the sign of the dividend, so fmod(-5.5f, 2f) is -1.5f. A
    /// zero divisor yields NaN.
    /// </summary>
    internal static float fmod(float _Xx, float _Yx)
    {
        return (float)(_Xx % _Yx);
    }

    /// <summary>
    /// Keeps only the low 8 bits: 65 stays 65, and 255 becomes -1 as an sbyte.
    /// </summary>
    internal static unsafe sbyte IntTypeToChar(int* _Meta)
    {
        return (sbyte)(*_Meta);
    }
    /// <summary>
    /// Goes through byte, so a char of -1 becomes 255. This keeps every real character distinct
    /// from the EndOfFile value -1.
    /// </summary>
    internal static unsafe int CharToIntType(sbyte* _Ch)
    {
        return (byte)(*_Ch);
    }
    internal static unsafe bool IntTypeEquals(int* _Left, int* _Right)
    {
        return (byte)((*_Left == *_Right) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Maps -1 to 0 and returns any other value unchanged, so the result is never the end-of-file
    /// value.
    /// </summary>
    internal static unsafe int NotEndOfFile(int* _Meta)
    {
        int value = *_Meta;
        int result;
        if (-1 == value)
        {
            result = 0;
        }
        else
        {
            result = value;
        }
        return result;
    }
    internal static int EndOfFile()
    {
        return -1;
    }
    /// <summary>
    /// Scales both int coordinates of lhs by multiplier and passes each product through vnl. Both
    /// lhs fields are read before result is written, so result may point at lhs. Example: (3, 4)
    /// times 1.5 stores vnl(4.5) and vnl(6.0).
    /// </summary>
    internal static unsafe FDPoint* MultiplyPoint(FDPoint* result, FDPoint* lhs, double multiplier)
    {
        int x, scaledX;
        int scaledY = vnl((*(int*)((nint)lhs + 4) * multiplier));
        x = *(int*)lhs;
        scaledX = vnl((x * multiplier));
        *(int*)result = scaledX;
        *(int*)((nint)result + 4) = scaledY;
        return result;
    }
    /// <summary>
    /// Reads the dialog's implementation pointer from offset 4. The dashboard methods below read
    /// the same pointer and use its slot at 0 for the event handler handle and its slot at 4 for
    /// the dashboard handle.
    /// </summary>
    internal static unsafe belleria.win.wpf.ProductivityDlgPImpl* GetProductivityDialogImpl(belleria.win.wpf.ProductivityDialog* self)
    {
        return *(belleria.win.wpf.ProductivityDlgPImpl**)((nint)self + 4);
    }
    /// <summary>
    /// Copies the float at offset 0 directly and delegates the field at offset 4 to hkp. Returns
    /// self so assignments can chain.
    /// </summary>
    internal static unsafe fd.timeFormatting.TimeRepresentation* AssignTimeRepresentation(fd.timeFormatting.TimeRepresentation* self, fd.timeFormatting.TimeRepresentation* _Right)
    {
        *(float*)self = *(float*)_Right;
        hkp((std.fq*)((nint)self + 4), (std.fq*)((nint)_Right + 4));
        return self;
    }
    /// <summary>
    /// Brings the dashboard up for controller. If the window is showing and visible, it only takes
    /// focus and the method returns. If it is showing but hidden, the old window is closed and
    /// replaced, together with a new handler. In that case, and when no window is showing, setup
    /// runs on the window in the slot. Any other Visibility value also falls through to setup on
    /// the current window.
    /// </summary>
    internal static unsafe void ShowProductivityDialog(belleria.win.wpf.ProductivityDialog* self, FWProductivityDashboardController* controller)
    {
        if (belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            if (DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Visibility == Visibility.Hidden)
            {
                DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Close();
                // A closed window cannot be shown again: a fresh dashboard and its handler take its place.
                DashboardHandleAssign((bnu*)(*(int*)((nint)self + 4) + 4), new NorlaNix.ProductivityDashboard());
                // Builds the new handler around the dashboard just stored, read back from its
                // handle, so the two slots hold a matching pair.
                EventHandlerHandleAssign((bnv*)*(int*)((nint)self + 4), new belleria.win.productivityDialog.ProductivityEventHandler(DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)), self));
            }
            else if (DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Visibility == Visibility.Visible)
            {
                DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Focus();
                // Returning here skips the delegate, Show and Setup calls below for a window that
                // is already visible.
                return;
            }
        }
        // Sets the delegate before the window is shown and runs Setup only after Show; every path
        // that reaches this point keeps that order.
        EventHandlerHandleArrow((bnv*)*(int*)((nint)self + 4)).SetDelegateWith(controller);
        belleria.win.wpf.FWPFDisplayMgr.Show(DashboardHandleValue((bnu*)(*(int*)((nint)self + 4) + 4)));
        EventHandlerHandleArrow((bnv*)*(int*)((nint)self + 4)).Setup();
        DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Focus();
    }
    internal static unsafe void FocusProductivityDialog(belleria.win.wpf.ProductivityDialog* self)
    {
        if (belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Focus();
        }
    }
    internal static unsafe void ShowProductivitySplashPage(belleria.win.wpf.ProductivityDialog* self)
    {
        // Allocates 8 bytes and constructs the splash controller in them with upv. If upv throws,
        // the finally block frees the 8 bytes. A null allocation skips construction, and upz then
        // receives a null controller.
        belleria.win.wpf.FWPFProductivitySplashPageController* memory = (belleria.win.wpf.FWPFProductivitySplashPageController*)@new(8u);
        bool constructed = false;
        belleria.win.wpf.FWPFProductivitySplashPageController* splashController;
        try
        {
            if (memory != null)
            {
                splashController = upv(memory, self);
            }
            else
            {
                splashController = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory, 8u);
            }
        }
        upz(splashController);
    }
    /// <summary>
    /// Closes the window only when it is showing; otherwise the call does nothing.
    /// </summary>
    internal static unsafe void CloseProductivityDialog(belleria.win.wpf.ProductivityDialog* self)
    {
        if (belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            DashboardHandleArrow((bnu*)(*(int*)((nint)self + 4) + 4)).Close();
        }
    }
    /// <summary>
    /// Returns a null handle when the window is not showing. EnsureHandle creates the Win32 handle
    /// if the WPF window has none yet, and the value is cut to 32 bits to fit the HWND__ pointer.
    /// </summary>
    internal static unsafe HWND__* GetProductivityDialogWindowHandle(belleria.win.wpf.ProductivityDialog* self)
    {
        if (!belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            return (HWND__*)0;
        }
        return (HWND__*)new WindowInteropHelper(DashboardHandleValue((bnu*)(*(int*)((nint)self + 4) + 4))).EnsureHandle().ToInt32();
    }
    /// <summary>
    /// When the window is not showing, sets all four ints of rect to 0, so the caller always gets a
    /// defined rectangle. Otherwise the event handler fills rect.
    /// </summary>
    internal static unsafe aau* GetProductivityBarChartRect(belleria.win.wpf.ProductivityDialog* self, aau* rect)
    {
        if (!belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            *(int*)rect = 0;
            *(int*)((nint)rect + 4) = 0;
            *(int*)((nint)rect + 8) = 0;
            *(int*)((nint)rect + 8 + 4) = 0;
            return rect;
        }
        EventHandlerHandleArrow((bnv*)*(int*)((nint)self + 4)).GetBarChartRect(rect);
        return rect;
    }
    /// <summary>
    /// Refreshes the goals only while the window is showing.
    /// </summary>
    internal static unsafe void RefreshProductivityGoals(belleria.win.wpf.ProductivityDialog* self)
    {
        if (belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow"))
        {
            EventHandlerHandleArrow((bnv*)*(int*)((nint)self + 4)).RefreshGoals();
        }
    }
    internal static unsafe bool IsProductivityDialogShowing(belleria.win.wpf.ProductivityDialog* self)
    {
        return belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ProductivityWindow");
    }
    internal static unsafe void DestroyStringBuffer(std.bns* self)
    {
        // Works on the sub-object at offset 104, calling ozp on it first and vlr second.
        std.bns* buffer = (std.bns*)((nint)self + 104);
        ozp(buffer);
        vlr((std.kd*)buffer);
    }
    /// <summary>
    /// An iterator holds only a node pointer, so two iterators differ exactly when their node
    /// pointers differ.
    /// </summary>
    internal static unsafe bool IntSetIteratorNotEquals(std.bnp* self, std.bnp* _Right)
    {
        return (byte)(((byte)((*(int*)self == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Advances the iterator in place through pae and returns the same object so calls can chain.
    /// </summary>
    internal static unsafe std.bnp* IntSetIteratorIncrement(std.bnp* self)
    {
        pae((std.bod*)self);
        return self;
    }
    /// <summary>
    /// The integer lives at offset 16 of the current node, the same offset that IntSetNodeValue
    /// uses.
    /// </summary>
    internal static unsafe int* IntSetIteratorValue(std.bnp* self)
    {
        return (int*)(*(int*)self + 16);
    }
    /// <summary>
    /// The set is empty exactly when the count at offset 4 is zero.
    /// </summary>
    internal static unsafe bool IntSetIsEmpty(std.bnt* self)
    {
        return (byte)((*(int*)((nint)self + 4) == 0) ? 1 : 0) != 0;
    }
    internal static unsafe uint IntSetSize(std.bnt* self)
    {
        return (uint)(*(int*)((nint)self + 4));
    }
    /// <summary>
    /// End is the head node, copied from offset 0 into result. A loop stops when its iterator's
    /// node equals this one.
    /// </summary>
    internal static unsafe std.bnp* IntSetEnd(std.bnt* self, std.bnp* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// The slot holds a 32-bit GCHandle value, and casting it back recovers the handle whose Target
    /// is the dashboard. A slot zeroed by DashboardHandleFree throws InvalidOperationException on
    /// that cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorlaNix.ProductivityDashboard DashboardHandleArrow(bnu* self)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        return (NorlaNix.ProductivityDashboard)gcHandle.Target;
    }
    /// <summary>
    /// Performs the same read as DashboardHandleArrow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorlaNix.ProductivityDashboard DashboardHandleValue(bnu* self)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        return (NorlaNix.ProductivityDashboard)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the existing handle instead of allocating a new one. The slot value stays the
    /// same, and the previous dashboard is no longer referenced through it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bnu* DashboardHandleAssign(bnu* self, NorlaNix.ProductivityDashboard t)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        gcHandle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot. After this, the read and assign helpers fail until
    /// DashboardHandleInit stores a new handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void DashboardHandleFree(bnu* self)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        gcHandle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// Allocates a handle with a null target and stores it as 32 bits. Reads return null until an
    /// assign sets a target.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bnu* DashboardHandleInit(bnu* self)
    {
        System.IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = ptr.ToInt32();
        return self;
    }
    /// <summary>
    /// Follows the same handle pattern as the dashboard slot, for the event handler held in the
    /// implementation's slot at offset 0.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe belleria.win.productivityDialog.ProductivityEventHandler EventHandlerHandleArrow(bnv* self)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        return (belleria.win.productivityDialog.ProductivityEventHandler)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the event handler handle in place, like DashboardHandleAssign.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bnv* EventHandlerHandleAssign(bnv* self, belleria.win.productivityDialog.ProductivityEventHandler t)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        gcHandle.Target = t;
        return self;
    }
    /// <summary>
    /// Frees the handler handle and zeroes its slot; later reads throw until EventHandlerHandleInit
    /// runs again.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void EventHandlerHandleFree(bnv* self)
    {
        System.IntPtr ptr = (nint)(*(int*)self);
        GCHandle gcHandle = (GCHandle)ptr;
        gcHandle.Free();
        *(int*)self = 0;
    }
    /// <summary>
    /// Allocates an empty handler handle, as DashboardHandleInit does for the dashboard.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bnv* EventHandlerHandleInit(bnv* self)
    {
        System.IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = ptr.ToInt32();
        return self;
    }

    /// <summary>
    /// Goal map iterators are equal exactly when their node pointers are equal.
    /// </summary>
    internal static unsafe bool GoalMapIteratorEquals(std.bnq* self, std.bnq* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
    }
    /// <summary>
    /// The goal pair starts at node offset 16. Its first field is the goal type key, since
    /// GoalMapKeyOf reads the pair pointer as the key.
    /// </summary>
    internal static unsafe std.bnx* GoalMapIteratorValue(std.bnq* self)
    {
        return (std.bnx*)(*(int*)self + 16);
    }
    internal static unsafe bool GoalMapIsEmpty(std.bnr* self)
    {
        return (byte)((*(int*)((nint)self + 4) == 0) ? 1 : 0) != 0;
    }
    internal static unsafe std.bnq* GoalMapEnd(std.bnr* self, std.bnq* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.aaz* AssignGoalMap(std.aaz* self, std.aaz* _Right)
    {
        // Delegates to pbb with both maps read as goal trees, then returns self.
        pbb((std.bnr*)self, (std.bnr*)_Right);
        return self;
    }
    internal static unsafe FDProductivityGoal* GoalSharedPointerGet(std.bno* self)
    {
        return *(FDProductivityGoal**)self;
    }
    internal static unsafe void GoalSharedPointerRelease(std.bno* self)
    {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    /// <summary>
    /// Zeroes both fields of self before pff copies from _Other, so pff always starts from an empty
    /// pointer.
    /// </summary>
    internal static unsafe std.bno* GoalSharedPointerCopy(std.bno* self, std.bno* _Other)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        pff((std.boc*)self, (std.boc*)_Other);
        return self;
    }
    /// <summary>
    /// Zeroes the head and count, then stores the node that pdn returns for this tree as the head.
    /// </summary>
    internal static unsafe std.bnn* IntSetConstruct(std.bnn* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(std.boe**)self = pdn((std.bog*)self);
        return self;
    }
    internal static unsafe void SharedPointerRelease(std.bnm* self)
    {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    internal static unsafe std.bnm* SharedPointerConstruct(std.bnm* self, void* unused)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static unsafe belleria.win.wpf.ProductivityDlgPImpl* DialogImplPointerGet(std.acb* self)
    {
        return *(belleria.win.wpf.ProductivityDlgPImpl**)self;
    }
    /// <summary>
    /// Hands the pointer and self, as the deleter, to pbh only when the pointer is not null.
    /// </summary>
    internal static unsafe void DialogImplPointerDestroy(std.acb* self)
    {
        belleria.win.wpf.ProductivityDlgPImpl* impl = *(belleria.win.wpf.ProductivityDlgPImpl**)self;
        if (impl != null)
        {
            pbh((std.bon*)self, impl);
        }
    }
    internal static unsafe std.acb* DialogImplPointerConstruct(std.acb* self, belleria.win.wpf.ProductivityDlgPImpl* _Ptr)
    {
        *(belleria.win.wpf.ProductivityDlgPImpl**)self = _Ptr;
        return self;
    }
    /// <summary>
    /// Counts bytes up to the terminating zero and passes the pointer and count to hkl. An empty
    /// string skips the scan and gives 0. For "abc" the scan stops at index 3 and gives 3; the
    /// terminator is never counted.
    /// </summary>
    internal static unsafe std.fq* AssignCString(std.fq* self, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end = (sbyte*)((nint)end + 1);
            }
            while (*end != 0);
            length = (uint)(int)((nint)end - (nint)_Ptr);
        }
        return hkl(self, _Ptr, length);
    }
    /// <summary>
    /// Returns the byte at the position vmc gives, zero-extended to 0..255 so it never equals -1.
    /// It gives -1 when vmc is null, and returns the byte directly when vmc is below vlz.
    /// Otherwise, and only while flag bit 4 at offset 60 is clear and vma is non-null, it may reset
    /// the range through vlx before reading. Any other case returns -1.
    /// </summary>
    internal static unsafe int StreamBufferUnderflow(std.qy* self)
    {
        if (vmc((std.kc*)self) == null)
        {
            return -1;
        }
        if ((nuint)(nint)vmc((std.kc*)self) < (nuint)(nint)vlz((std.kc*)self))
        {
            return (byte)(*vmc((std.kc*)self));
        }
        if ((*(int*)((nint)self + 60) & 4) == 0)
        {
            if (vma((std.kc*)self) != null)
            {
                // Continues when either vma or the pointer kept at offset 56 lies beyond vmc.
                if ((nuint)(nint)vma((std.kc*)self) > (nuint)(nint)vmc((std.kc*)self) || !((uint)(*(int*)((nint)self + 56)) <= (nuint)(nint)vmc((std.kc*)self)))
                {
                    // Raises the pointer at offset 56 to vma when it is lower, so it never stays
                    // below vma before vlx receives it as the third argument.
                    if (!((uint)(*(int*)((nint)self + 56)) >= (nuint)(nint)vma((std.kc*)self)))
                    {
                        *(sbyte**)((nint)self + 56) = vma((std.kc*)self);
                    }
                    vlx((std.kc*)self, vmd((std.kc*)self), vmc((std.kc*)self), *(sbyte**)((nint)self + 56));
                    return (byte)(*vmc((std.kc*)self));
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Steps one byte back, returning -1 when vmc is null or not above vmd. If _Meta is a real
    /// value that differs from the preceding byte while flag bit 2 at offset 60 is set, it also
    /// fails. Otherwise vly(-1) runs, and _Meta, when it is not -1, is written where vmc then
    /// points. Example: _Meta 65 over a previous byte 66 with bit 2 clear writes 65 and returns 65.
    /// </summary>
    internal static unsafe int StreamBufferPutBackFail(std.qy* self, int _Meta)
    {
        if (vmc((std.kc*)self) != null)
        {
            if ((nuint)(nint)vmc((std.kc*)self) > (nuint)(nint)vmd((std.kc*)self))
            {
                if (_Meta != -1)
                {
                    sbyte* previous = (sbyte*)((nint)vmc((std.kc*)self) - 1);
                    if ((sbyte)_Meta != *previous && (*(int*)((nint)self + 60) & 2) != 0)
                    {
                        return -1;
                    }
                }
                vly((std.kc*)self, -1);
                if (_Meta != -1)
                {
                    *vmc((std.kc*)self) = (sbyte)_Meta;
                }
                int result;
                // Returns 0 rather than -1 for a put-back of end-of-file, so that success stays
                // distinct from failure.
                if (_Meta == -1)
                {
                    result = 0;
                }
                else
                {
                    result = _Meta;
                }
                return result;
            }
        }
        return -1;
    }
    internal static unsafe std.bnx* ForwardGoalPair(std.bnx* _Val)
    {
        return _Val;
    }
    internal static unsafe std.bob* GoalMapIteratorNode(std.boa* self)
    {
        return *(std.bob**)self;
    }
    internal static unsafe void GoalPointerBaseRelease(std.boc* self)
    {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    internal static unsafe FDProductivityGoal* GoalPointerBaseGet(std.boc* self)
    {
        return *(FDProductivityGoal**)self;
    }
    internal static unsafe std.boc* GoalPointerBaseConstruct(std.boc* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static unsafe bool IntSetIteratorEquals(std.bnp* self, std.bnp* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
    }
    internal static unsafe std.bnp* IntSetIteratorConstruct(std.bnp* self, std.boe* _Pnode, std.bof* _Plist)
    {
        *(std.boe**)self = _Pnode;
        return self;
    }
    /// <summary>
    /// Set node layout: left link at 0, parent at 4, right at 8, a flag byte at 13 and the value at
    /// 16, in 20 bytes per node, the size the free helpers pass to hga.
    /// </summary>
    internal static unsafe int* IntSetNodeValue(std.boe* _Pnode)
    {
        return (int*)((nint)_Pnode + 16);
    }
    internal static unsafe uint* IntSetSizeField(std.bog* self)
    {
        return (uint*)((nint)self + 4);
    }
    internal static unsafe std.boe** IntSetHeadField(std.bog* self)
    {
        return (std.boe**)self;
    }
    internal static unsafe std.bof* IntSetTreeData(std.bog* self)
    {
        return (std.bof*)self;
    }
    internal static unsafe void IntSetFreeHead(std.bog* self)
    {
        // Frees the head node as a single 20-byte element.
        hga((void*)(nint)(uint)(*(int*)self), 1u, 20u);
    }
    internal static unsafe std.boe** IntSetHead(std.bnt* self)
    {
        return (std.boe**)*(int*)self;
    }
    internal static unsafe std.bnt* IntSetConstruct(std.bnt* self, std.act* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(std.boe**)self = pdn((std.bog*)self);
        return self;
    }
    internal static unsafe std.bnx* GoalMapIteratorValueUnchecked(std.bnq* self)
    {
        return (std.bnx*)(*(int*)self + 16);
    }
    internal static unsafe std.bnq* GoalMapIteratorConstruct(std.bnq* self, std.bob* _Pnode, std.boh* _Plist)
    {
        *(std.bob**)self = _Pnode;
        return self;
    }
    internal static unsafe std.boi* GoalMapNodeAllocatorCopy(std.boi* self, std.boi* result, std._Nil unused)
    {
        return result;
    }
    internal static unsafe std.bob** GoalTreeHeadField(std.boj* self)
    {
        return (std.bob**)self;
    }
    internal static unsafe std.boh* GoalTreeData(std.boj* self)
    {
        return (std.boh*)self;
    }
    internal static unsafe std.boi* GoalTreeNodeAllocator(std.boj* self)
    {
        return (std.boi*)self;
    }
    internal static unsafe std.bok* GoalTreeComparator(std.boj* self)
    {
        return (std.bok*)self;
    }
    internal static unsafe void GoalTreeFreeHead(std.boj* self)
    {
        // Frees the goal tree head as a single 28-byte element; goal nodes are larger than set
        // nodes.
        hga((void*)(nint)(uint)(*(int*)self), 1u, 28u);
    }
    internal static unsafe FDProductivityGoal.FDGoalType* GoalMapNodeKey(std.bnr* self, std.bob* _Pnode)
    {
        // The key is read at offset 16, where the goal pair starts.
        return (FDProductivityGoal.FDGoalType*)((nint)_Pnode + 16);
    }
    internal static unsafe std.bnq* GoalMapSearch(std.bnr* self, std.bnq* result, FDProductivityGoal.FDGoalType* _Keyval)
    {
        *(std.bob**)result = pfj(self, _Keyval);
        return result;
    }
    internal static unsafe uint GoalMapSize(std.bnr* self)
    {
        return (uint)(*(int*)((nint)self + 4));
    }
    internal static unsafe bool GoalTypeLess(std.bok* self, FDProductivityGoal.FDGoalType* _Left, FDProductivityGoal.FDGoalType* _Right)
    {
        // Orders goal types by their first int, so a key of 1 sorts before a key of 2.
        return (byte)((*(int*)_Left < *(int*)_Right) ? 1 : 0) != 0;
    }
    internal static unsafe void PointerBaseRelease(std.bom* self)
    {
        uint counter = (uint)(*(int*)((nint)self + 4));
        if (counter != 0u)
        {
            hgf(counter);
        }
    }
    internal static unsafe std.bom* PointerBaseConstruct(std.bom* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    internal static unsafe belleria.win.wpf.ProductivityDlgPImpl** DialogImplPairPointer(std.acv* self)
    {
        return (belleria.win.wpf.ProductivityDlgPImpl**)self;
    }
    internal static unsafe std.bon* DialogImplPairDeleter(std.acv* self)
    {
        return (std.bon*)self;
    }
    internal static unsafe void StreamBufferTidy(std.qy* self)
    {
        // When flag bit 1 at offset 60 is set, frees the bytes from vmd up to vlw (if vma is
        // non-null) or up to vlz, with the difference as the length.
        if ((*(int*)((nint)self + 60) & 1) != 0)
        {
            sbyte* end;
            if (vma((std.kc*)self) != null)
            {
                end = vlw((std.kc*)self);
            }
            else
            {
                end = vlz((std.kc*)self);
            }
            uint length = (uint)(int)((nint)end - (nint)vmd((std.kc*)self));
            hga((void*)vmd((std.kc*)self), length, 1u);
        }
        // Clears the pointers through vlx and vlu and zeroes offset 56. The final mask with -2
        // clears only bit 1, so the other flags survive.
        vlx((std.kc*)self, null, null, null);
        vlu((std.kc*)self, null, null);
        *(int*)((nint)self + 56) = 0;
        *(int*)((nint)self + 60) = *(int*)((nint)self + 60) & -2;
    }
    internal static unsafe long StreamPositionValue(std.lz* self)
    {
        // Adds the long at offset 8 to the long at offset 0: 100 and 20 give 120.
        return *(long*)((nint)self + 8) + *(long*)self;
    }
    internal static unsafe std.boa* GoalMapConstIteratorConstruct(std.boa* self, std.bob* _Pnode, std.boh* _Plist)
    {
        *(std.bob**)self = _Pnode;
        return self;
    }
    internal static unsafe std.bod* IntSetConstIteratorConstruct(std.bod* self, std.boe* _Pnode, std.bof* _Plist)
    {
        *(std.boe**)self = _Pnode;
        return self;
    }
    internal static unsafe std.bop* IntSetGetValue(std.boo* self)
    {
        return (std.bop*)self;
    }
    internal static unsafe std.bof* IntSetValueData(std.bop* self)
    {
        return (std.bof*)self;
    }
    internal static unsafe std.boe** IntSetNodeRight(std.boe* _Pnode)
    {
        return (std.boe**)((nint)_Pnode + 8);
    }
    internal static unsafe std.boe** IntSetNodeParent(std.boe* _Pnode)
    {
        return (std.boe**)((nint)_Pnode + 4);
    }
    internal static unsafe sbyte* IntSetNodeIsNil(std.boe* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }
    internal static unsafe std.boe** IntSetHeadFieldMutable(std.bog* self)
    {
        return (std.boe**)self;
    }
    internal static unsafe std.bof* IntSetTreeDataMutable(std.bog* self)
    {
        return (std.bof*)self;
    }
    internal static unsafe void IntSetFreeNode(std.bog* self, std.boe* _Pnode)
    {
        // Frees one 20-byte set node.
        hga((void*)_Pnode, 1u, 20u);
    }
    internal static unsafe std.bog* IntSetTreeConstruct(std.bog* self, std.act* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(std.boe**)self = pdn(self);
        return self;
    }
    internal static unsafe std.boe** IntSetNodeLeft(std.boe* _Pnode)
    {
        return (std.boe**)_Pnode;
    }
    internal static unsafe std.bor* GoalTreeValue(std.boq* self)
    {
        return (std.bor*)self;
    }
    internal static unsafe std.bok* GoalTreeValueComparator(std.boq* self)
    {
        return (std.bok*)self;
    }
    internal static unsafe std.boh* GoalTreeValueData(std.bor* self)
    {
        return (std.boh*)self;
    }
    internal static unsafe std.boi* GoalTreeValueNodeAllocator(std.bor* self)
    {
        return (std.boi*)self;
    }
    internal static unsafe std.bnx* GoalMapNodeValue(std.bob* _Pnode)
    {
        return (std.bnx*)((nint)_Pnode + 16);
    }
    internal static unsafe std.bot* GoalMapAllocatorCopy(std.bot* self, std.bot* _Al)
    {
        return self;
    }
    internal static unsafe uint* GoalTreeSizeField(std.boj* self)
    {
        return (uint*)((nint)self + 4);
    }
    internal static unsafe std.bob** GoalTreeHeadFieldMutable(std.boj* self)
    {
        return (std.bob**)self;
    }
    internal static unsafe std.boi* GoalTreeNodeAllocatorMutable(std.boj* self)
    {
        return (std.boi*)self;
    }
    internal static unsafe void GoalTreeFreeNode(std.boj* self, std.bob* _Pnode)
    {
        // Frees one 28-byte goal node.
        hga((void*)_Pnode, 1u, 28u);
    }
    internal static unsafe std.bnx* GoalMapNodeValueMutable(std.bob* _Pnode)
    {
        return (std.bnx*)((nint)_Pnode + 16);
    }
    internal static unsafe FDProductivityGoal.FDGoalType* GoalMapKeyOf(std.bnr* self, std.bnx* _Val)
    {
        return (FDProductivityGoal.FDGoalType*)_Val;
    }
    internal static unsafe std.bok* GoalMapComparatorCopy(std.bnr* self, std.bok* result)
    {
        return result;
    }
    internal static unsafe std.bou* GoalMapEnd(std.bnr* self, std.bou* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }
    /// <summary>
    /// Exchanges the head pointers and counts of the two maps. No node is copied or allocated, and
    /// the third argument is not read.
    /// </summary>
    internal static unsafe void GoalMapSwap(std.bnr* self, std.bnr* _Right, std.dr __unnamed001)
    {
        uint size;
        std.bob* head = *(std.bob**)self;
        *(int*)self = *(int*)_Right;
        *(std.bob**)_Right = head;
        size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }
    internal static unsafe belleria.win.wpf.ProductivityDlgPImpl** DialogImplPairPointer(std.adm* self)
    {
        return (belleria.win.wpf.ProductivityDlgPImpl**)self;
    }
    internal static unsafe std.bon* DialogImplPairDeleter(std.adm* self)
    {
        return (std.bon*)self;
    }
    /// <summary>
    /// Builds a flag word from mode bits. Bit 1 clear gives 4, bit 2 clear adds 2, bit 8 adds 8,
    /// and bit 4 adds 16. Examples: mode 1 gives 2, mode 2 gives 4, mode 3 gives 0, and mode 8
    /// gives 4|2|8 = 14.
    /// </summary>
    internal static unsafe int StreamBufferModeFlags(std.qy* self, int _Mode)
    {
        int state = 0;
        int initial;
        if ((_Mode & 1) != 0)
        {
            initial = state;
        }
        else
        {
            initial = 4;
        }
        state = initial;
        if ((_Mode & 2) == 0)
        {
            state = state | 2;
        }
        if ((_Mode & 8) != 0)
        {
            state = state | 8;
        }
        if ((_Mode & 4) != 0)
        {
            state = state | 16;
        }
        return state;
    }
    internal static unsafe std.bop* IntSetGetValueMutable(std.boo* self)
    {
        return (std.bop*)self;
    }
    internal static unsafe std.bof* IntSetValueDataMutable(std.bop* self)
    {
        return (std.bof*)self;
    }
    internal static unsafe std.boe** IntSetNodeLeftField(std.boe* _Pnode)
    {
        return (std.boe**)_Pnode;
    }
    internal static unsafe void IntSetDeallocateNodes(std.box* self, std.boe* _Ptr, uint _Count)
    {
        // Frees _Count contiguous 20-byte set nodes starting at _Ptr.
        hga((void*)_Ptr, _Count, 20u);
    }
    internal static unsafe std.box* IntSetNodeAllocator(std.bog* self)
    {
        return (std.box*)self;
    }
    internal static unsafe void IntSetAllocateHead(std.bog* self)
    {
        *(std.boe**)self = pdn(self);
    }
    internal static unsafe std.boe** IntSetNodeRightField(std.boe* _Pnode)
    {
        return (std.boe**)((nint)_Pnode + 8);
    }
    internal static unsafe std.boe** IntSetNodeParentField(std.boe* _Pnode)
    {
        return (std.boe**)((nint)_Pnode + 4);
    }
    internal static unsafe std.bor* GoalTreeValueMutable(std.boq* self)
    {
        return (std.bor*)self;
    }
    internal static unsafe std.boi* GoalTreeValueNodeAllocatorMutable(std.bor* self)
    {
        return (std.boi*)self;
    }
    internal static unsafe std.bou* GoalMapMutableIteratorConstruct(std.bou* self, std.bob* _Pnode, std.boh* _Plist)
    {
        *(std.bob**)self = _Pnode;
        return self;
    }
    internal static unsafe bool GoalMapIteratorNotEquals(std.bnq* self, std.bnq* _Right)
    {
        // True when the two iterators point at different nodes.
        return (byte)((((byte)((*(int*)self == *(int*)_Right) ? 1 : 0) == 0)) ? 1 : 0) != 0;
    }
    internal static unsafe void GoalTreeDeallocateNodes(std.boi* self, std.bob* _Ptr, uint _Count)
    {
        // Frees _Count contiguous 28-byte goal nodes starting at _Ptr.
        hga((void*)_Ptr, _Count, 28u);
    }
}
