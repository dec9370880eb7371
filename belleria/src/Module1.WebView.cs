internal partial class Module1 {
    /// <summary>
    /// Passes all five arguments unchanged to isy; isv below differs only in taking an afb first
    /// argument and forwarding to isz.
    /// </summary>
    internal static unsafe void isu(std.aeb* _Al, std.abp* _Ptr, std.piecewise_construct_t* tag, std.afa* first, std.ga* second)
    {
        isy(_Al, _Ptr, tag, first, second);
    }

    internal static unsafe void isv(std.aeb* _Al, std.abp* _Ptr, std.piecewise_construct_t* tag, std.afb* first, std.ga* second)
    {
        isz(_Al, _Ptr, tag, first, second);
    }

    internal static unsafe void isw(std.aeb* self, std.abp* _Ptr, std.abp* source)
    {
        // The target address is saved up front so the finally block can still hand it to delete if
        // constructing into it throws.
        std.abp* allocated = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null)
            {
                // isx builds the object at _Ptr from source; a null _Ptr skips this step but still
                // counts as success, so nothing is released.
                isx(_Ptr, source);
            }

            constructed = true;
        }
        finally
        {
            // constructed is still false only when isx threw; the storage is released and the
            // exception keeps propagating to the caller.
            if (!constructed)
            {
                delete((void*)allocated, (void*)_Ptr);
            }
        }
    }

    internal static unsafe std.afa* itg(std.afa* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* ith(std.afa* _Tuple)
    {
        // The tuple's first 4-byte slot holds a pointer value, which is read and returned, so the
        // result points at what the tuple refers to, not into the tuple itself; itj below does the
        // same for afb.
        return (int*)(*(int*)_Tuple);
    }

    internal static unsafe std.afb* iti(std.afb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* itj(std.afb* _Tuple)
    {
        return (int*)(*(int*)_Tuple);
    }

    internal static unsafe int* itk(int* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ito(std.aai* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Val)
    {
        // The flag goes through vda as one byte, 1 for true and 0 for false; the return value is
        // the argument itself, not a value read back from storage. itq and itr below use the same
        // encoding.
        vda((byte*)self, (byte)(_Val ? 1 : 0));
        return _Val;
    }

    internal static unsafe void itq(std._Atomic_bool* _Atom, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Value)
    {
        vda((byte*)_Atom, (byte)(_Value ? 1 : 0));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool itr(std._Atomic_bool* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        vda((byte*)self, (byte)(value ? 1 : 0));
        return value;
    }

    internal static unsafe NorlaNix.WebViewWindow itu(belleria.win.wpf.WebViewWindow* self)
    {
        // The native window object keeps a handle to its managed window at offset 0 and one to the
        // WebView2 control at offset 8; ivp, ivs and iwt free it as 12 bytes.
        return ive((agn*)self);
    }

    internal static unsafe Microsoft.Web.WebView2.Wpf.WebView2 itv(belleria.win.wpf.WebViewWindow* self)
    {
        return iuv((agl*)((nint)self + 8));
    }

    internal static unsafe void iug(belleria.win.wpf.af.__l2.agh* self)
    {
        // Passes the captured window value to vdu with 0; iui below differs only in passing 1.
        vdu(*(int*)self, 0);
    }

    internal static unsafe belleria.win.wpf.af.__l2.agh* iuh(belleria.win.wpf.af.__l2.agh* self, CWnd** source)
    {
        *(int*)self = *(int*)source;
        // Copies the CWnd pointer held at source, so the stored value is the window current at
        // capture time and is unaffected if source changes later.
        return self;
    }

    internal static unsafe void iui(belleria.win.wpf.af.__l2.agg* self)
    {
        vdu(*(int*)self, 1);
    }

    internal static unsafe belleria.win.wpf.af.__l2.agg* iuj(belleria.win.wpf.af.__l2.agg* self, CWnd** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }

    internal static unsafe void iuk(belleria.win.wpf.af.__l2.agi* self, std.aai* stop)
    {
        // Spins with no sleep or yield until vdt reports true for the member at offset 56 of the
        // controller stored by iul; the calling thread is fully occupied for the whole wait, and
        // if vdt never succeeds the loop never ends.
        while (!vdt(*(int*)self + 56))
        {
        }

        // The stop flag becomes 1 only after that wait succeeds, so a thread polling stop sees it
        // set strictly after vdt has returned true.
        vda((byte*)stop, 1);
    }

    /// <summary>
    /// Stores the controller pointer as a 4-byte value, the width every pointer field in this class
    /// uses; iuk later adds 56 to it.
    /// </summary>
    internal static unsafe belleria.win.wpf.af.__l2.agi* iul(belleria.win.wpf.af.__l2.agi* self, belleria.win.wpf.WebViewWindowController* _This)
    {
        *(int*)self = (int)_This;
        return self;
    }

    internal static unsafe void ium(belleria.win.wpf.WebViewWindowController* self)
    {
        // Offset 56 of the controller is the FDScopedHandler member that iuo also hands to vdn and
        // that iuk's wait inspects.
        vdn((FDScopedHandler*)((nint)self + 56));
    }

    internal static unsafe void iun(belleria.win.wpf.WebViewWindowController* self)
    {
        // iup must pass first: a controller with no native window, no managed window, or a window
        // that is neither active nor visible is left untouched.
        if (iup(self))
        {
            // iuo runs before Close so its one-time teardown happens while the window still
            // exists.
            iuo(self);
            ((System.Windows.Window)ivd((agn*)(*(int*)self))).Close();
        }
    }

    internal static unsafe void iuo(belleria.win.wpf.WebViewWindowController* self)
    {
        // The byte at offset 96 makes teardown one-shot: it is set before any work, so a repeat or
        // reentrant call returns at once. Example: the first call sees 0, sets 1, then runs vdm
        // and vdn; a second call sees 1 and does nothing.
        if (*(byte*)((nint)self + 96) == 0)
        {
            *(sbyte*)((nint)self + 96) = 1;
            // vdm receives the value from ixv before the scoped handler at offset 56 goes to vdn;
            // this order holds on every first call.
            vdm(ixv());
            vdn((FDScopedHandler*)((nint)self + 56));
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool iup(belleria.win.wpf.WebViewWindowController* self)
    {
        // The first field is the native window pointer; 0 means no window has been attached.
        int window = *(int*)self;
        if (window == 0)
            return false;

        // ive reads the GCHandle at offset 0 of that window; a null target means the managed
        // window is gone or not yet set.
        NorlaNix.WebViewWindow view = ive((agn*)window);
        if (object.ReferenceEquals(view, null))
            return false;

        // Either flag is enough: a visible but inactive window passes, and so does an active one
        // that reports not visible.
        if (!(((System.Windows.Window)view).IsActive || ((System.Windows.UIElement)view).IsVisible))
            return false;

        return true;
    }

    internal static unsafe void iuq(belleria.win.wpf.WebViewWindowController* self)
    {
        int window = *(int*)self;
        if (window != 0)
        {
            // The WebView2 handle lives 8 bytes into the native window. Each link is checked, and
            // CoreWebView2 stays null until the control has finished initialising, so an early
            // call deletes nothing and raises nothing.
            var webView = iuv((agl*)(window + 8));
            if (!object.ReferenceEquals(webView, null))
            {
                var core = webView.CoreWebView2;
                if (!object.ReferenceEquals(core, null))
                {
                    // Removes every cookie the control's cookie manager holds for its profile, not
                    // only those of the current page.
                    core.CookieManager.DeleteAllCookies();
                }
            }
        }
    }

    internal static unsafe int iur(belleria.win.wpf.WebViewWindowController* self)
    {
        int window = *(int*)self;
        // -1 signals that no count could be obtained, whether from a missing window, control or
        // core or a failed query; an existing but empty cookie store yields 0.
        if (window == 0)
            return -1;

        var webView = iuv((agl*)(window + 8));
        if (object.ReferenceEquals(webView, null))
            return -1;

        var core = webView.CoreWebView2;
        if (object.ReferenceEquals(core, null))
            return -1;

        int count = -1;
        try
        {
            // A null URI asks the cookie manager for every cookie rather than those for one
            // address.
            var cookiesTask = core.CookieManager.GetCookiesAsync((string)null);
            // Wait blocks the calling thread until the query ends; a faulted or cancelled task
            // makes Wait throw, so failures normally reach the catch and the IsFaulted test is a
            // second guard.
            cookiesTask.Wait();
            if (cookiesTask.IsCompleted && !cookiesTask.IsFaulted)
            {
                var cookies = cookiesTask.Result;
                if (cookies != null)
                {
                    count = cookies.Count;
                }
            }
        }
        catch (System.Exception ex)
        {
            // The HRESULT is computed but not used; the exception is swallowed and count stays -1.
            System.Runtime.InteropServices.Marshal.GetHRForException(ex);
        }

        return count;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Web.WebView2.Wpf.WebView2 iuu(agl* self)
    {
        // The slot holds a GCHandle as a 4-byte int; rebuilding it through IntPtr and reading
        // Target yields the managed control. A slot already zeroed by iux gives an unallocated
        // handle, and Target then throws InvalidOperationException instead of returning null.
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        return (Microsoft.Web.WebView2.Wpf.WebView2)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Web.WebView2.Wpf.WebView2 iuv(agl* self)
    {
        // Identical to iuu; both only read the slot and leave the handle allocated.
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        return (Microsoft.Web.WebView2.Wpf.WebView2)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe agl* iuw(agl* self, Microsoft.Web.WebView2.Wpf.WebView2 target)
    {
        // Replaces the target of the handle already in the slot and allocates nothing, so iuy must
        // have run first and the slot must not be zero.
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        handle.Target = target;
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void iux(agl* self)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        // Free releases the handle so the control can be collected; zeroing the slot means a later
        // read or free through it sees no handle instead of reusing the released one.
        handle.Free();
        *(int*)self = 0;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe agl* iuy(agl* self)
    {
        // A normal handle with a null target is allocated so iuw can later set the control without
        // allocating. Lifecycle: iuy, then iuw, reads through iuu or iuv, and finally iux, which
        // is the only place the handle is freed.
        System.IntPtr handleRaw = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)self = (int)handleRaw.ToPointer();
        return self;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe belleria.win.wpf.WebViewWindowDelegate iuz(agm* self)
    {
        // Same handle layout as the WebView2 slot, here holding a WebViewWindowDelegate; ivc
        // allocates, iva sets the target and ivb frees and zeroes.
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        return (belleria.win.wpf.WebViewWindowDelegate)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe agm* iva(agm* self, belleria.win.wpf.WebViewWindowDelegate target)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        handle.Target = target;
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ivb(agm* self)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe agm* ivc(agm* self)
    {
        System.IntPtr handleRaw = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)self = (int)handleRaw.ToPointer();
        return self;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe NorlaNix.WebViewWindow ivd(agn* self)
    {
        // ivd and ive read the window handle identically; iun goes through ivd and iup through
        // ive.
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        return (NorlaNix.WebViewWindow)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe NorlaNix.WebViewWindow ive(agn* self)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        return (NorlaNix.WebViewWindow)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe agn* ivf(agn* self, NorlaNix.WebViewWindow target)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        handle.Target = target;
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ivg(agn* self)
    {
        nint handleRaw = new System.IntPtr(*(int*)self);
        var handle = (System.Runtime.InteropServices.GCHandle)handleRaw;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe agn* ivh(agn* self, agn* other)
    {
        nint otherHandleRaw = new System.IntPtr(*(int*)other);
        var otherHandle = (System.Runtime.InteropServices.GCHandle)otherHandleRaw;
        // The copy gets a second, independent handle to the same window instead of sharing other's
        // handle, so self and other must each be freed through ivg. Example: after copying,
        // freeing other leaves self's target intact.
        System.IntPtr copyRaw = (nint)System.Runtime.InteropServices.GCHandle.Alloc(otherHandle.Target);
        *(int*)self = (int)copyRaw.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe agn* ivh(agn* self)
    {
        // This overload starts empty: a fresh handle with a null target, with the window set later
        // through ivf.
        System.IntPtr handleRaw = (nint)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(int*)self = (int)handleRaw.ToPointer();
        return self;
    }

    internal static unsafe void ivi(std.agk* self)
    {
        iwx((std.agw*)self);
    }

    internal static unsafe void ivk(std.agr* self, FDErrorHandler* _Ptr)
    {
        // The new pointer is installed before the old object is destroyed, so anything reached
        // during destruction already sees the replacement.
        FDErrorHandler* previous = (FDErrorHandler*)(*(int*)self);
        *(int*)self = (int)_Ptr;
        if (previous != null)
        {
            // vdd destroys the old handler and then its 64 bytes are freed; a null previous skips
            // both.
            vdd(previous);
            delete((void*)previous, 64u);
        }
    }

    internal static unsafe FDErrorHandler* ivl(std.agr* self)
    {
        return (FDErrorHandler*)(*(int*)self);
    }

    internal static unsafe void ivm(std.agr* self)
    {
        // Destroys the held handler if there is one but does not clear the slot; ivn writes 0 so a
        // holder starts out empty.
        int stored = *(int*)self;
        if (stored != 0)
        {
            FDErrorHandler* handler = (FDErrorHandler*)stored;
            vdd(handler);
            delete((void*)handler, 64u);
        }
    }

    internal static unsafe std.agr* ivn(std.agr* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void ivp(std.agt* self, belleria.win.wpf.WebViewWindow* _Ptr)
    {
        // Same replace-then-destroy order as ivk; a previous window goes through itx and is then
        // freed as 12 bytes.
        belleria.win.wpf.WebViewWindow* previous = (belleria.win.wpf.WebViewWindow*)(*(int*)self);
        *(int*)self = (int)_Ptr;
        if (previous != null)
        {
            itx(previous);
            delete((void*)previous, 12u);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ivq(std.agt* self)
    {
        // True when a window is held, false for an empty holder.
        return *(int*)self != 0;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow* ivr(std.agt* self)
    {
        return (belleria.win.wpf.WebViewWindow*)(*(int*)self);
    }

    internal static unsafe void ivs(std.agt* self)
    {
        // Destroys the held window through itx and frees its 12 bytes; a zero slot is skipped, and
        // the slot itself is not cleared.
        int stored = *(int*)self;
        if (stored != 0)
        {
            belleria.win.wpf.WebViewWindow* window = (belleria.win.wpf.WebViewWindow*)stored;
            itx(window);
            delete((void*)window, 12u);
        }
    }

    internal static unsafe std.agt* ivt(std.agt* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ivu(std.agj* self)
    {
        // The pointer at offset 36 decides emptiness: nonzero means a target is held. ivw, hkc,
        // iwd and iwm all clear that same field to start empty.
        return *(int*)((nint)self + 36) != 0;
    }

    internal static unsafe void ivv(std.agj* self)
    {
        // agj is handled as an ags here; iwl forwards the same way to ixc.
        ixc((std.ags*)self);
    }

    internal static unsafe std.agj* ivw(std.agj* self)
    {
        *(int*)((nint)self + 36) = 0;
        return self;
    }

    internal static unsafe std.gx* hkc(std.gx* self, void* unused)
    {
        *(int*)((nint)self + 36) = 0;
        return self;
    }

    internal static unsafe uint ikz(std.fq* self, sbyte* _Ptr, uint _Off)
    {
        uint length;
        // An empty string takes this shortcut and never enters the loop, which advances before
        // testing and would otherwise step past the terminator.
        if (*_Ptr == 0)
        {
            length = 0;
        }
        else
        {
            sbyte* cursor = _Ptr;

            do
            {
                cursor += 1;
            }
            while (*cursor != 0);

            // Length is the distance from the start to the terminator. Example: for "abc" the
            // cursor advances three times and stops on the zero byte, giving 3; the four-argument
            // ikz receives that length along with _Off.
            length = (uint)(int)((nint)cursor - (nint)_Ptr);
        }

        return ikz(self, _Ptr, _Off, length);
    }

    internal static unsafe uint ikz(std.fq* self, std.fq* _Right, uint _Off)
    {
        sbyte* data;
        // The string's length is at offset 16 and its capacity at offset 20.
        uint size = (uint)(*(int*)((nint)_Right + 16));
        // A capacity of 16 or more means the characters are on the heap and offset 0 holds their
        // address; below 16 they sit inline from offset 0. Example: capacity 15 reads inline,
        // capacity 31 follows the pointer.
        if (16u <= (uint)(*(int*)((nint)_Right + 20)))
        {
            data = (sbyte*)(*(int*)_Right);
        }
        else
        {
            data = (sbyte*)_Right;
        }

        return ikz(self, data, _Off, size);
    }

    internal static unsafe uint ivy(std.fq* self)
    {
        // Reads the same length field at offset 16 that ikz uses.
        return (uint)(*(int*)((nint)self + 16));
    }

    internal static unsafe belleria.win.wpf.WebViewWindow* ivz(belleria.win.wpf.WebViewWindow* _Val)
    {
        return _Val;
    }

    internal static unsafe FDErrorHandler* iwa(FDErrorHandler* _Val)
    {
        return _Val;
    }

    internal static unsafe void iwc(std.agw* self)
    {
        iwx(self);
    }

    internal static unsafe std.agw* iwd(std.agw* self)
    {
        *(int*)((nint)self + 36) = 0;
        return self;
    }

    internal static unsafe FDErrorHandler** iwe(std.agz* self)
    {
        // The holder's first field is the pointer itself, so its address doubles as the address of
        // the stored FDErrorHandler pointer; iwz, wct and wcw rely on the same layout.
        return (FDErrorHandler**)self;
    }

    internal static unsafe std.aha* iwf(std.agz* self)
    {
        return (std.aha*)self;
    }

    internal static unsafe FDErrorHandler* iwg(std.agr* self)
    {
        return (FDErrorHandler*)(*(int*)self);
    }

    internal static unsafe FDErrorHandler* iwh(std.agr* self)
    {
        return (FDErrorHandler*)(*(int*)self);
    }

    internal static unsafe void iwi(std.aha* self, FDErrorHandler* _Ptr)
    {
        // A null pointer is ignored; otherwise the handler is destroyed by vdd and its 64 bytes
        // freed. iwr below does the same for a window with itx and 12 bytes.
        if (_Ptr != null)
        {
            vdd(_Ptr);
            delete((void*)_Ptr, 64u);
        }
    }

    internal static unsafe std.ahb* iwj(std.ags* self)
    {
        return (std.ahb*)(*(int*)((nint)self + 36));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool iwk(std.ags* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    internal static unsafe void iwl(std.ags* self)
    {
        ixc(self);
    }

    internal static unsafe std.ags* iwm(std.ags* self)
    {
        *(int*)((nint)self + 36) = 0;
        return self;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow** iwn(std.ahc* self)
    {
        return (belleria.win.wpf.WebViewWindow**)self;
    }

    internal static unsafe std.ahd* iwo(std.ahc* self)
    {
        return (std.ahd*)self;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow* iwp(std.agt* self)
    {
        return (belleria.win.wpf.WebViewWindow*)(*(int*)self);
    }

    internal static unsafe belleria.win.wpf.WebViewWindow* iwq(std.agt* self)
    {
        return (belleria.win.wpf.WebViewWindow*)(*(int*)self);
    }

    internal static unsafe void iwr(std.ahd* self, belleria.win.wpf.WebViewWindow* _Ptr)
    {
        if (_Ptr != null)
        {
            itx(_Ptr);
            delete((void*)_Ptr, 12u);
        }
    }

    internal static unsafe void* iws(FDErrorHandler* self, uint flags)
    {
        // The destructor always runs, and bit 0 of flags decides whether memory is freed too.
        // Example: flags 1 destroys and frees 64 bytes, flags 0 only destroys and leaves the
        // memory to its owner. self is returned either way, even when it was just freed.
        vdd(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 64u);
        }

        return (void*)self;
    }

    internal static unsafe void* iwt(belleria.win.wpf.WebViewWindow* self, uint flags)
    {
        // Same pattern for the window: itx always runs, and 12 bytes are freed only when bit 0 is
        // set.
        itx(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }

        return (void*)self;
    }

    internal static unsafe void* iwu(std.agw* self)
    {
        return (void*)self;
    }

    internal static unsafe void iwv(std.agw* self, std.ahf* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    internal static unsafe std.ahf* iww(std.agw* self)
    {
        return (std.ahf*)(*(int*)((nint)self + 36));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool iwy(std.agw* self)
    {
        return *(int*)((nint)self + 36) == 0;
    }

    internal static unsafe FDErrorHandler** iwz(std.ahk* self)
    {
        return (FDErrorHandler**)self;
    }

    internal static unsafe std.aha* ixa(std.ahk* self)
    {
        return (std.aha*)self;
    }

    internal static unsafe FDErrorHandler** wct(std.agz* self)
    {
        return (FDErrorHandler**)self;
    }

    internal static unsafe void ixb(std.ags* self, std.ahb* _Ptr)
    {
        *(int*)((nint)self + 36) = (int)_Ptr;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow** ixd(std.ahl* self)
    {
        return (belleria.win.wpf.WebViewWindow**)self;
    }

    internal static unsafe std.ahd* ixe(std.ahl* self)
    {
        return (std.ahd*)self;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow** wcu(std.ahc* self)
    {
        return (belleria.win.wpf.WebViewWindow**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ixf(std.agw* self)
    {
        // True when the pointer at offset 36 equals the object's own address, not merely when it
        // is nonzero; ixg below makes the same test on an ags.
        return *(int*)((nint)self + 36) == (nint)self;
    }

    internal static unsafe FDErrorHandler** wcw(std.ahk* self)
    {
        return (FDErrorHandler**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ixg(std.ags* self)
    {
        return *(int*)((nint)self + 36) == (nint)self;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow** wcx(std.ahl* self)
    {
        return (belleria.win.wpf.WebViewWindow**)self;
    }

    internal static unsafe void* wcv(std.agw* self)
    {
        return (void*)self;
    }

    internal static unsafe void* ixh(std.ags* self)
    {
        return (void*)self;
    }

    /// <summary>
    /// Layout is x at 0, y at 4, width at 8, height at 12, and the center is origin plus half the
    /// extent with integer division toward zero. Example: x 10 and width 5 give 10 + 2 = 12; width
    /// -5 gives 10 - 2 = 8.
    /// </summary>
    internal static unsafe FDPoint* ixi(aau* rect, FDPoint* center)
    {
        *(int*)center = *(int*)((nint)rect + 8) / 2 + *(int*)rect;
        *(int*)((nint)center + 4) = *(int*)((nint)rect + 12) / 2 + *(int*)((nint)rect + 4);
        return center;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ixj(aau* rect)
    {
        // A rectangle counts as empty when its width or height is zero or negative. Example: width
        // 100 and height 0 is empty; width 1 and height 1 is not.
        bool hasArea = *(int*)((nint)rect + 8) > 0 && *(int*)((nint)rect + 12) > 0;
        return !hasArea;
    }

    internal static unsafe FDPoint* ixk(FDPoint* point, int* x, int* y)
    {
        *(int*)point = *x;
        *(int*)((nint)point + 4) = *y;
        return point;
    }

    internal static unsafe int ixl(FDPoint* point)
    {
        return *(int*)point;
    }

    internal static unsafe int ixm(FDPoint* point)
    {
        return *(int*)((nint)point + 4);
    }

    internal static unsafe int ixn(pm* size)
    {
        return *(int*)size;
    }

    internal static unsafe int ixo(pm* size)
    {
        return *(int*)((nint)size + 4);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ixu(std.gx* _Other, void* nullPtr)
    {
        // Comparing against null: true when offset 36 is set, matching iyk; the second argument is
        // not read.
        return *(int*)((nint)_Other + 36) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ixw(std.agt* _Left, void* nullPtr)
    {
        // ixw, izh and izo test a stored pointer for zero; izs and izv are the opposite test.
        return *(int*)_Left == 0;
    }

    internal static unsafe std.agz* ixx(std.agz* self, FDErrorHandler* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    internal static unsafe std.ahc* ixy(std.ahc* self, belleria.win.wpf.WebViewWindow* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow* ixz(belleria.win.wpf.WebViewWindow* _Val)
    {
        return _Val;
    }

    internal static unsafe FDErrorHandler* iya(FDErrorHandler* _Val)
    {
        return _Val;
    }

    internal static unsafe FDDirectoryFactory* iyb(std.aib* self)
    {
        // Reads the held factory pointer without giving up ownership, unlike izd.
        return (FDDirectoryFactory*)(*(int*)self);
    }

    internal static unsafe std.aib* iyd(std.aib* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe FWInternetConnectionVerifier* iyf(std.aic* self)
    {
        return (FWInternetConnectionVerifier*)(*(int*)self);
    }

    internal static unsafe std.aic* iyh(std.aic* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void iyj(std.agj* self, std.agj* _Right)
    {
        // Forwards to iyx, treating both agj values as ags, the same layout ivv and iwl assume.
        iyx((std.ags*)self, (std.ags*)_Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool iyk(std.gx* self)
    {
        return *(int*)((nint)self + 36) != 0;
    }

    internal static unsafe FWInternetConnectionVerifier** iyn(std.aid* self)
    {
        return (FWInternetConnectionVerifier**)self;
    }

    internal static unsafe std.aie* iyo(std.aid* self)
    {
        return (std.aie*)self;
    }

    internal static unsafe FDDirectoryFactory** iyp(std.aif* self)
    {
        return (FDDirectoryFactory**)self;
    }

    internal static unsafe std.aig* iyq(std.aif* self)
    {
        return (std.aig*)self;
    }

    internal static unsafe FWInternetConnectionVerifier** iyz(std.aih* self)
    {
        return (FWInternetConnectionVerifier**)self;
    }

    internal static unsafe std.aie* iza(std.aih* self)
    {
        return (std.aie*)self;
    }

    internal static unsafe FWInternetConnectionVerifier** wda(std.aid* self)
    {
        return (FWInternetConnectionVerifier**)self;
    }

    internal static unsafe FDDirectoryFactory** izb(std.aii* self)
    {
        return (FDDirectoryFactory**)self;
    }

    internal static unsafe std.aig* izc(std.aii* self)
    {
        return (std.aig*)self;
    }

    internal static unsafe FDDirectoryFactory** wdb(std.aif* self)
    {
        return (FDDirectoryFactory**)self;
    }

    internal static unsafe FDDirectoryFactory* izd(std.aib* self)
    {
        // Releases ownership: the held factory pointer is returned and the slot cleared without
        // destroying anything, so the caller becomes responsible for it; the read has to come
        // before the clear. ize does the same for the verifier.
        int released = *(int*)self;
        *(int*)self = 0;
        return (FDDirectoryFactory*)released;
    }

    internal static unsafe FWInternetConnectionVerifier* ize(std.aic* self)
    {
        int released = *(int*)self;
        *(int*)self = 0;
        return (FWInternetConnectionVerifier*)released;
    }

    internal static unsafe void* wcy(std.ags* self)
    {
        return (void*)self;
    }

    internal static unsafe FWInternetConnectionVerifier** wdc(std.aih* self)
    {
        return (FWInternetConnectionVerifier**)self;
    }

    internal static unsafe FDDirectoryFactory** wdd(std.aii* self)
    {
        return (FDDirectoryFactory**)self;
    }

    internal static unsafe std.agj* izg(std.agj* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool izh(std.aib* _Left, void* nullPtr)
    {
        return *(int*)_Left == 0;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agh* izi(belleria.win.wpf.af.__l2.agh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agg* izk(belleria.win.wpf.af.__l2.agg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agi* izm(belleria.win.wpf.af.__l2.agi* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool izo(std.aic* _Left, void* nullPtr)
    {
        return *(int*)_Left == 0;
    }

    /// <summary>
    /// Copies the pointer held at source; the tag argument only selects this overload and is never
    /// read, and izq, jak and jal follow the same pattern.
    /// </summary>
    internal static unsafe std.ahk* izp(std.ahk* self, std._Zero_then_variadic_args_t tag, FDErrorHandler** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }

    internal static unsafe std.ahl* izq(std.ahl* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.WebViewWindow** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }

    internal static unsafe std.aif* izr(std.aif* self, FDDirectoryFactory* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool izs(std.aib* _Left, void* _Right)
    {
        return *(int*)_Left != 0;
    }

    internal static unsafe std.aib* izt(std.aib* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aid* izu(std.aid* self, FWInternetConnectionVerifier* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool izv(std.aic* _Left, void* _Right)
    {
        return *(int*)_Left != 0;
    }

    internal static unsafe std.aic* izw(std.aic* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aig* izx(std.aig* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aie* izy(std.aie* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ags* izz(std.ags* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jaa(std.aib* self)
    {
        return *(int*)self != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool jab(std.aic* self)
    {
        return *(int*)self != 0;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agh* jac(belleria.win.wpf.af.__l2.agh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agg* jae(belleria.win.wpf.af.__l2.agg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.af.__l2.agi* jag(belleria.win.wpf.af.__l2.agi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FDErrorHandler** jai(FDErrorHandler** _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.WebViewWindow** jaj(belleria.win.wpf.WebViewWindow** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aii* jak(std.aii* self, std._Zero_then_variadic_args_t tag, FDDirectoryFactory** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }

    internal static unsafe std.aih* jal(std.aih* self, std._Zero_then_variadic_args_t tag, FWInternetConnectionVerifier** source)
    {
        *(int*)self = *(int*)source;
        return self;
    }
}
