/*
 * Low-level helpers that work on raw 32-bit memory layouts for the pie-chart and inclusivity panel
 * code and for the tags navigation view controller. A growable buffer of 56-byte FWPFPieChartSlice
 * records is kept as three pointers (first, last, end of storage) and is managed by size,
 * capacity, growth, append and move helpers; a two-element array of such buffers is moved one
 * element at a time. An InclusivityView and a panel event handler are reached from unmanaged
 * memory through GCHandles stored as 4-byte values, with separate create, read, replace and free
 * steps that callers must pair. WPF helpers measure elements at unconstrained size and center text
 * labels on a Canvas. The tags controller methods refresh tables and restore table selections from
 * saved settings.
 */
using System;

internal partial class Module1

{

	/// <summary>
	/// Native rounding entry used by olq to turn a scaled double into the nearest integer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("*", EntryPoint="lround", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static System.Int32 lround(System.Double value);

    /// <summary>
    /// Native thiscall constructor that builds a slice in place at _This from a value, a color and
    /// a std.fq argument, and returns _This.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged), System.Runtime.InteropServices.DllImport("*", EntryPoint="??0FWPFPieChartSlice@@QAE@NABVFDColor@@ABV?$function@$$A6AXPAV12@@Z@std@@@Z", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall), System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe extern static FWPFPieChartSlice* oky(FWPFPieChartSlice* _This, System.Double value, FDColor* color, std.fq* arg);

	internal unsafe static belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl** ofe(std.bjo* _This) { return (belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl**)_This; }

	internal unsafe static std.bjn* off(std.bjo* _This) { return (std.bjn*)_This; }

	/// <summary>
	/// Stores the pointer as a 4-byte integer in the first word of _This, so the layout assumes
	/// pointers fit in 32 bits.
	/// </summary>
	internal unsafe static std.bjm* ofh(std.bjm* _This, belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl* _Ptr) { *(System.Int32*)_This = (System.Int32)_Ptr; return _This; }

	/// <summary>
	/// Measures a null-terminated byte string by scanning for the first zero byte, then forwards
	/// the length to the four-argument overload. For example "abc" passes n = 3; an empty string
	/// skips the scan and passes 0.
	/// </summary>
	internal unsafe static std.fq* hya(std.fq* _This, System.UInt32 _Off, System.SByte* _Ptr)

	{

		if (*_Ptr == 0)
		{

			return hya(_This, _Off, _Ptr, 0U);

		}

		else
		{
			var itr = _Ptr;

			while (*itr != 0)
				itr += 1;

			var n = itr - _Ptr;

			return hya(_This, _Off, _Ptr, (System.UInt32)n);

		}

	}

	/// <summary>
	/// Copies both 4-byte coordinates of an FDPoint into a pm, which has the same two-int layout.
	/// </summary>
	internal unsafe static pm* ldi(pm* _This, FDPoint* source)

	{

		*(System.Int32*)_This = *(System.Int32*)source;

		*(System.Int32*)((System.Int32)_This+4) = *(System.Int32*)((System.Int32)source+4);

		return _This;

	}

	/// <summary>
	/// Subtracts rhs from lhs one coordinate at a time into result, e.g. (10,7) - (4,2) = (6,5);
	/// result may alias either input because each word is read before it is written.
	/// </summary>
	internal unsafe static FDPoint* ofj(FDPoint* result, FDPoint* lhs, FDPoint* rhs)

	{

		*(System.Int32*)result = *(System.Int32*)lhs - *(System.Int32*)rhs;

		*(System.Int32*)((System.Int32)result+4) = *(System.Int32*)((System.Int32)lhs+4) - *(System.Int32*)((System.Int32)rhs+4);

		return result;

	}

	internal unsafe static std.bjo* ofk(std.bjo* _This, std._Zero_then_variadic_args_t tag, belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl** _Ptr) { *(System.Int32*)_This = *(System.Int32*)_Ptr; return _This; }

	/// <summary>
	/// Treats aau as two points, one at offset 0 and one at offset 8, and returns their sum: an aau
	/// holding (3,4) then (10,20) gives (13,24).
	/// </summary>
	internal unsafe static FDPoint* ofl(aau* _This, FDPoint* result)

	{

		*(System.Int32*)result = *(System.Int32*)((System.Int32)_This+8) + *(System.Int32*)_This;

		*(System.Int32*)((System.Int32)result+4) = *(System.Int32*)((System.Int32)_This+8+4) + *(System.Int32*)((System.Int32)_This+4);

		return result;

	}

	/// <summary>
	/// Sets only the first (horizontal) coordinate; ogl shows that offset 0 is used as the left
	/// position and offset 4 as the top.
	/// </summary>
	internal unsafe static void ofm(FDPoint* _This, System.Int32* value)

	{

		*(System.Int32*)_This = *value;

	}

	/// <summary>
	/// Sets only the second (vertical) coordinate at offset 4.
	/// </summary>
	internal unsafe static void ofn(FDPoint* _This, System.Int32* value)

	{

		*(System.Int32*)((System.Int32)_This+4) = *value;

	}

	/// <summary>
	/// Same single-field setters as ofm and ofn, but for a pm.
	/// </summary>
	internal unsafe static void ofo(pm* _This, System.Int32* value)

	{

		*(System.Int32*)_This = *value;

	}

	internal unsafe static void ofp(pm* _This, System.Int32* value)

	{

		*(System.Int32*)((System.Int32)_This+4) = *value;

	}

	internal unsafe static belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl** ofq(belleria.win.wpf.FWPFSceneChartAttributesPopoverPImpl** _Arg) { return _Arg; }

	/// <summary>
	/// Adds a pm offset to an FDPoint coordinate by coordinate, e.g. (5,5) + (2,-1) = (7,4).
	/// </summary>
	internal unsafe static FDPoint* ofr(FDPoint* result, FDPoint* lhs, pm* rhs)
	{

		*(System.Int32*)result = *(System.Int32*)lhs + *(System.Int32*)rhs;

		*(System.Int32*)((System.Int32)result+4) = *(System.Int32*)((System.Int32)lhs+4) + *(System.Int32*)((System.Int32)rhs+4);

		return result;

	}

	/// <summary>
	/// ogc and wlt read the same field, the PImpl pointer stored at offset 4 of the panel.
	/// </summary>
	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl* ogc(belleria.win.wpf.FWPFInclusivityPanel* _This) { return *(belleria.win.wpf.FWPFInclusivityPanelPImpl**)((System.Int32)_This+4); }

	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl* wlt(belleria.win.wpf.FWPFInclusivityPanel* _This) { return *(belleria.win.wpf.FWPFInclusivityPanelPImpl**)((System.Int32)_This+4); }

	/// <summary>
	/// The nav characters controller pointer sits at offset 8 of the panel, after the PImpl
	/// pointer.
	/// </summary>
	internal unsafe static FWPFNavCharactersController* ogd(belleria.win.wpf.FWPFInclusivityPanel* _This) { return *(FWPFNavCharactersController**)((System.Int32)_This+8); }

	/// <summary>
	/// Measuring with infinite width and height lets the element report its natural size, which
	/// DesiredSize then holds; the closure argument is not used.
	/// </summary>
	internal unsafe static System.Windows.Size ogh(belleria.win.wpf.z.__l2.bjr* closure, System.Windows.UIElement uiObject)
	{

		var constraintSize = new System.Windows.Size(System.Double.PositiveInfinity, System.Double.PositiveInfinity);

		uiObject.Measure(constraintSize);

		return uiObject.DesiredSize;

	}

	/// <summary>
	/// Closure setup that keeps pointers to the caller's point and value rather than copies, so
	/// those locals must stay alive for as long as the closure is used.
	/// </summary>
	internal unsafe static belleria.win.wpf.w.__l15.bjt* ogk(belleria.win.wpf.w.__l15.bjt* _This, FDPoint* point, System.Int32* value)

	{

		*(FDPoint**)_This = point;

		*(System.Int32**)((System.Int32)_This+4) = value;

		return _This;

	}

	/// <summary>
	/// Centers a label on a point: after an unconstrained measure it subtracts half the size from
	/// each coordinate. For a center of (100,50) and a 40x20 label, left is 80 and top is 40. The
	/// label is then added to the canvas children, so each call adds one more child.
	/// </summary>
	internal unsafe static void ogl(belleria.win.wpf.w.__l15.bju* closure, System.Windows.Controls.Canvas labelCanvas, System.Windows.Controls.TextBlock label, FDPoint* labelCenter)

	{

		var constraintSize = new System.Windows.Size(System.Double.PositiveInfinity, System.Double.PositiveInfinity);

		label.Measure(constraintSize);

		var labelSize = label.DesiredSize;

		System.Double psb = *(System.Int32*)((System.Int32)labelCenter+4) - labelSize.Height*0.5;

		System.Double lsb = *(System.Int32*)labelCenter - labelSize.Width*0.5;

		System.Windows.Controls.Canvas.SetTop(label, psb);

		System.Windows.Controls.Canvas.SetLeft(label, lsb);

		labelCanvas.Children.Add(label);

	}

	internal unsafe static belleria.win.wpf.w.__l15.bju* ogm(belleria.win.wpf.w.__l15.bju* _This, belleria.win.wpf.z.__l2.bjr* measurer) { *(belleria.win.wpf.z.__l2.bjr**)_This = measurer; return _This; }

	/// <summary>
	/// Fills a six-pointer closure at offsets 0 to 20; every field is a pointer to caller state,
	/// including the labeler and centroid-label closures.
	/// </summary>
	internal unsafe static belleria.win.wpf.w.__l15.bjv* ogo(belleria.win.wpf.w.__l15.bjv* _This, belleria.win.wpf.w.__l15.bju* labeler, belleria.win.wpf.w.__l15.bjt* centroidLabel, FDPoint* point, System.UInt32* sliceIndex, System.UInt32* count, System.Int32* value)
	{

		*(belleria.win.wpf.w.__l15.bju**)_This = labeler;

		*(belleria.win.wpf.w.__l15.bjt**)((System.Int32)_This+4) = centroidLabel;

		*(FDPoint**)((System.Int32)_This+8) = point;

		*(System.UInt32**)((System.Int32)_This+12) = sliceIndex;

		*(System.UInt32**)((System.Int32)_This+16) = count;

		*(System.Int32**)((System.Int32)_This+20) = value;

		return _This;

	}

	/// <summary>
	/// Like ogo but with five fields, and value comes before sliceIndex here, so the two closure
	/// layouts are not interchangeable.
	/// </summary>
	internal unsafe static belleria.win.wpf.w.__l15.bjw* ogq(belleria.win.wpf.w.__l15.bjw* _This, belleria.win.wpf.w.__l15.bju* labeler, belleria.win.wpf.w.__l15.bjt* centroidLabel, FDPoint* point, System.Int32* value, System.UInt32* sliceIndex)
	{

		*(belleria.win.wpf.w.__l15.bju**)_This = labeler;

		*(belleria.win.wpf.w.__l15.bjt**)((System.Int32)_This+4) = centroidLabel;

		*(FDPoint**)((System.Int32)_This+8) = point;

		*(System.Int32**)((System.Int32)_This+12) = value;

		*(System.UInt32**)((System.Int32)_This+16) = sliceIndex;

		return _This;

	}

	/// <summary>
	/// Stores the view wrapper, a pointer to the controller pointer, and the measurer closure at
	/// offsets 0, 4 and 8.
	/// </summary>
	internal unsafe static belleria.win.wpf.z.__l2.bjs* ogr(belleria.win.wpf.z.__l2.bjs* _This, bjx* view, FWPFNavCharactersController** controller, belleria.win.wpf.z.__l2.bjr* measurer)
	{

		*(bjx**)_This = view;

		*(FWPFNavCharactersController***)((System.Int32)_This+4) = controller;

		*(belleria.win.wpf.z.__l2.bjr**)((System.Int32)_This+8) = measurer;

		return _This;

	}

	/// <summary>
	/// Move-assigns a two-element array of 12-byte buffers. Each source element is found at the
	/// same byte distance from _Right as dest is from _This, so element 1 of _Right goes to element
	/// 1 of _This.
	/// </summary>
	internal unsafe static std.bjy* ogu(std.bjy* _This, std.bjy* _Right)

	{

		var dest = _This;

		var remaining = 2U;

		do

		{

			oht((std.bkc*)dest, (std.bkc*)(((System.Int32)_Right-(System.Int32)(_This))+(System.Int32)(dest)));

			dest = (std.bjy*)((System.Int32)(dest)+12);

			remaining = remaining - 1;

		}	while (remaining > 0);

		return _This;

	}

	/// <summary>
	/// Slice iterators compare by address only, and ogz steps them by the 56-byte slice size.
	/// </summary>
	internal unsafe static System.Boolean ogy(std.bjz* _This, std.bjz* _Right) { return *((System.Int32*)(_This)) != *((System.Int32*)(_Right)); }

	internal unsafe static std.bjz* ogz(std.bjz* _This) { *((System.Int32*)(_This)) = (*((System.Int32*)(_This))+56); return _This; }

	internal unsafe static FWPFPieChartSlice* oha(std.bjz* _This) { return *((FWPFPieChartSlice**)(_This)); }

	/// <summary>
	/// bka and bkb iterate over 12-byte buffer elements, so ohc and oih advance them by 12.
	/// </summary>
	internal unsafe static System.Boolean ohb(std.bka* _This, std.bka* _Right) { return *((System.Int32*)(_This)) != *((System.Int32*)(_Right)); }

	internal unsafe static std.bkb* ohc(std.bkb* _This) { *((System.Int32*)(_This)) = (*((System.Int32*)(_This))+12); return _This; }

	internal unsafe static std.bkc* ohd(std.bkb* _This) { return *((std.bkc**)(_This)); }

	/// <summary>
	/// Reads the GCHandle stored as a 4-byte value in the wrapper and casts its target; a handle
	/// created by the parameterless ohh yields null here.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static NorlaNix.InclusivityView ohe(bjx* _This)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		return (NorlaNix.InclusivityView)gcHandle.Target;

	}

	/// <summary>
	/// Replaces the target of the existing handle in place, so no new handle is allocated and the
	/// 4-byte value stays the same.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static bjx* ohf(bjx* _This, NorlaNix.InclusivityView t)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		gcHandle.Target = t;

		return _This;

	}

	/// <summary>
	/// Frees the handle and zeroes the stored value; any later read through this wrapper would cast
	/// a zero handle, so it must be reinitialized first.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void ohg(bjx* _This)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		gcHandle.Free();

		*(System.Int32*)_This = (System.Int32)0;

	}

	/// <summary>
	/// Copying allocates a second, independent handle to the same target, so each wrapper owns and
	/// must free its own handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static bjx* ohh(bjx* _This, bjx* r)
	{

		// Extract the underlying reference

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)r);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		// Create a new GCHandle to the referenced object

		System.IntPtr newHandle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gcHandle.Target);

		*(System.Int32*)_This = (System.Int32)newHandle.ToPointer();

		return _This;

	}

	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static bjx* ohh(bjx* _This)
	{

		// This constructor allocates with no target wrapped in GCHandle

		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((System.Object)null);

		*(System.Int32*)_This = (System.Int32)handle.ToPointer();

		return _This;

	}

	/// <summary>
	/// Same handle-wrapper pattern as ohe to ohh, for the inclusivity panel event handler held in
	/// bkd.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static belleria.win.FWPFInclusivityPanel.FWPFInclusivityPanelEventHandler ohi(bkd* _This)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		return (belleria.win.FWPFInclusivityPanel.FWPFInclusivityPanelEventHandler)gcHandle.Target;

	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static bkd* ohj(bkd* _This, belleria.win.FWPFInclusivityPanel.FWPFInclusivityPanelEventHandler t)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		gcHandle.Target = t;

		return _This;

	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void ohk(bkd* _This)
	{

		System.IntPtr handle = new System.IntPtr(*(System.Int32*)_This);

		System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)handle;

		gcHandle.Free();

		*(System.Int32*)_This = (System.Int32)0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal unsafe static bkd* ohl(bkd* _This)
	{

		// This constructor allocates with no target wrapped in GCHandle

		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((System.Object)null);

		*(System.Int32*)_This = (System.Int32)handle.ToPointer();

		return _This;

	}

	/// <summary>
	/// Returns element _Pos of the two-element buffer array at a 12-byte stride; no bounds check is
	/// made.
	/// </summary>
	internal unsafe static std.bkc* ohm(std.bjy* _This, System.UInt32 _Pos) { return ((std.bkc*)(((System.Int32)(System.UInt32)(_Pos*12))+(System.Int32)(_This))); }

	/// <summary>
	/// The end iterator is 24 bytes past the start, just after the second 12-byte element.
	/// </summary>
	internal unsafe static std.bkb* ohn(std.bjy* _This, std.bkb* result) { *(System.Int32*)result = ((System.Int32)_This+24); return result; }

	internal unsafe static std.bkb* oho(std.bjy* _This, std.bkb* result) { *(std.bjy**)result = _This; return result; }

	/// <summary>
	/// A buffer is empty when its first and last pointers are equal.
	/// </summary>
	internal unsafe static System.Boolean ohp(std.bkc* _This) { return *(System.Int32*)_This == *(System.Int32*)((System.Int32)_This+4); }

	/// <summary>
	/// ohq yields the last pointer (one past the final slice) and ohr the first.
	/// </summary>
	internal unsafe static std.bjz* ohq(std.bkc* _This, std.bjz* result) { *(FWPFPieChartSlice**)result = *(FWPFPieChartSlice**)((System.Int32)_This+4); return result; }

	internal unsafe static std.bjz* ohr(std.bkc* _This, std.bjz* result) { *(FWPFPieChartSlice**)result = *(FWPFPieChartSlice**)_This; return result; }

	internal unsafe static void ohs(std.bkc* _This) { oik(_This); }

	/// <summary>
	/// Move assignment: the self check keeps oik from releasing the storage that would then be
	/// copied back. The destination's own storage goes to oik before the three words are taken
	/// over, and the source is zeroed so it no longer refers to the moved storage.
	/// </summary>
	internal unsafe static std.bkc* oht(std.bkc* _This, std.bkc* _Right)

	{

		if (_This != _Right)

		{

			oik(_This);

			*(System.Int32*)(_This) = *(System.Int32*)(_Right);

			*(System.Int32*)((System.Int32)_This+4) = *(System.Int32*)((System.Int32)_Right+4);

			*(System.Int32*)((System.Int32)_This+8) = *(System.Int32*)((System.Int32)_Right+8);

			*(System.Int32*)(_Right) = 0;

			*(System.Int32*)((System.Int32)_Right+4) = 0;

			*(System.Int32*)((System.Int32)_Right+8) = 0;

		}

		return _This;

	}

	/// <summary>
	/// Sets first, last and end of storage to null, the empty state that ohp and the size helpers
	/// read as zero slices.
	/// </summary>
	internal unsafe static std.bkc* ohu(std.bkc* _This) { *(std.bkc**)(_This) = null; *(std.bkc**)((System.Int32)_This+4) = null; *(std.bkc**)((System.Int32)_This+8) = null; return _This; }

	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl* ohv(std.bke* _This) { return *((belleria.win.wpf.FWPFInclusivityPanelPImpl**)(_This)); }

	/// <summary>
	/// Passes the held PImpl pointer to oio only when it is nonzero, so an empty holder does
	/// nothing.
	/// </summary>
	internal unsafe static void ohw(std.bke* _This)

	{

		System.Int32 _Ptr = *((System.Int32*)(_This));

		if (_Ptr != 0)

		{

			oio((std.bkk*)(_This), _Ptr);

		}

	}

	internal unsafe static std.bke* ohx(std.bke* _This, belleria.win.wpf.FWPFInclusivityPanelPImpl* _Ptr) { *(belleria.win.wpf.FWPFInclusivityPanelPImpl**)_This = _Ptr; return _This; }

	internal unsafe static System.Boolean ohy(std.bjz* _This, std.bjz* _Right) { return *((System.Int32*)(_This)) == *((System.Int32*)(_Right)); }

	internal unsafe static std.bjz* ohz(std.bjz* _This, FWPFPieChartSlice* _Parg, std._Container_base0* _Pvector) { *(System.Int32*)_This = (System.Int32)_Parg; return _This; }

	/// <summary>
	/// oia and wlu return the address of the last pointer, oib and wlv the first, oiu and wma the
	/// end-of-storage pointer.
	/// </summary>
	internal unsafe static FWPFPieChartSlice** oia(std.bkf* _This) { return (FWPFPieChartSlice**)((System.Int32)_This+4); }

	internal unsafe static FWPFPieChartSlice** oib(std.bkf* _This) { return (FWPFPieChartSlice**)_This; }

	internal unsafe static std.bkg* oic(std.bkf* _This) { return (std.bkg*)_This; }

	internal unsafe static std.bkh* oid(std.bkf* _This) { return (std.bkh*)_This; }

	internal unsafe static void oie(std.bkf* _This, std.bkh* _Al) {  }

	internal unsafe static std.bkf* oif(std.bkf* _This) { *(std.bkf**)(_This) = null; *(std.bkf**)((System.Int32)_This+4) = null; *(std.bkf**)((System.Int32)_This+8) = null; return _This; }

	internal unsafe static System.Boolean oig(std.bka* _This, std.bka* _Right) { return *((System.Int32*)(_This)) == *((System.Int32*)(_Right)); }

	internal unsafe static std.bka* oih(std.bka* _This) { *((System.Int32*)(_This)) = (*((System.Int32*)(_This))+12); return _This; }

	internal unsafe static std.bkc* oii(std.bka* _This) { return *((std.bkc**)(_This)); }

	/// <summary>
	/// Builds a buffer-element iterator at _Parg plus _Off elements of 12 bytes; oiw does the same
	/// for bka.
	/// </summary>
	internal unsafe static std.bkb* oij(std.bkb* result, std.bkc* _Parg, System.UInt32 _Off) { *((System.Int32*)(result)) = (System.Int32)(((System.Int32)(System.UInt32)(_Off*12))+(System.Int32)(_Parg)); return result; }

	/// <summary>
	/// Takes over the three words of _Right and zeroes it without releasing anything in _This, so
	/// the destination must not already own storage.
	/// </summary>
	internal unsafe static void oil(std.bkc* _This, std.bkc* _Right)
	{

		*(System.Int32*)_This = *(System.Int32*)_Right;

		*(System.Int32*)((System.Int32)_This+4) = *(System.Int32*)((System.Int32)_Right+4);

		*(System.Int32*)((System.Int32)_This+8) = *(System.Int32*)((System.Int32)_Right+8);

		*(System.Int32*)_Right = 0;

		*(System.Int32*)((System.Int32)_Right+4) = 0;

		*(System.Int32*)((System.Int32)_Right+8) = 0;

	}

	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl** oim(std.bkj* _This) { return (belleria.win.wpf.FWPFInclusivityPanelPImpl**)_This; }

	internal unsafe static std.bkk* oin(std.bkj* _This) { return (std.bkk*)_This; }

	internal unsafe static std.bkg* oiq(std.bkl* _This) { return (std.bkg*)_This; }

	internal unsafe static std.bkh* oir(std.bkl* _This) { return (std.bkh*)_This; }

	internal unsafe static void ois(std.bjz* _This, std.bjz* _Right) {  }

	/// <summary>
	/// Releases storage for _Count slices of 56 bytes each through hga; the allocator argument is
	/// not used.
	/// </summary>
	internal unsafe static void oit(std.bkh* _This, FWPFPieChartSlice* _Ptr, System.UInt32 _Count) { hga((void*)_Ptr, _Count, (System.UInt32)56U); }

	internal unsafe static FWPFPieChartSlice** oiu(std.bkf* _This) { return (FWPFPieChartSlice**)((System.Int32)_This+8); }

	internal unsafe static FWPFPieChartSlice** wlu(std.bkf* _This) { return (FWPFPieChartSlice**)((System.Int32)_This+4); }

	internal unsafe static FWPFPieChartSlice** wlv(std.bkf* _This) { return (FWPFPieChartSlice**)_This; }

	internal unsafe static void oiv(std.bkf* _This) {  }

	internal unsafe static std.bka* oiw(std.bka* result, std.bkc* _Parg, System.UInt32 _Off) { *(System.Int32*)result = (System.Int32)(((System.Int32)(System.UInt32)(_Off*12))+(System.Int32)(_Parg)); return result; }

	/// <summary>
	/// Same transfer as the two-argument oil; the tag argument only selects this overload.
	/// </summary>
	internal unsafe static void oil(std.bkc* _This, std.bkc* _Right, std.dr tag)
	{

		*(System.Int32*)_This = *(System.Int32*)_Right;

		*(System.Int32*)((System.Int32)_This+4) = *(System.Int32*)((System.Int32)_Right+4);

		*(System.Int32*)((System.Int32)_This+8) = *(System.Int32*)((System.Int32)_Right+8);

		*(System.Int32*)_Right = 0;

		*(System.Int32*)((System.Int32)_Right+4) = 0;

		*(System.Int32*)((System.Int32)_Right+8) = 0;

	}

	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl** oiy(std.bkm* _This) { return (belleria.win.wpf.FWPFInclusivityPanelPImpl**)_This; }

	internal unsafe static std.bkk* oiz(std.bkm* _This) { return (std.bkk*)_This; }

	internal unsafe static std.bkg* wlw(std.bkf* _This) { return (std.bkg*)_This; }

	internal unsafe static void oja(std.bkf* _This, std.bkf* _Right) {  }

	internal unsafe static void ojb(std.bkn* _This, FWPFPieChartSlice* _Ptr, System.UInt32 _Count) { hga((void*)_Ptr, _Count, (System.UInt32)56U); }

	internal unsafe static std.bkg* wly(std.bkl* _This) { return (std.bkg*)_This; }

	/// <summary>
	/// Appends one slice. When last has reached the end of storage, ojq is asked to make room for
	/// one more before the new end is read. The slice is built in place at the old last position
	/// and last then moves forward 56 bytes, so size grows by exactly one.
	/// </summary>
	internal unsafe static void ojd(std.bkc* _This, FWPFPieChartSlice* slice)

	{

		if (*((System.Int32*)((System.Int32)_This + 4)) == *((System.Int32*)((System.Int32)_This + 8)))

		{

			ojq(_This, 1U);

		}



		var end = (FWPFPieChartSlice*)*((System.Int32*)((System.Int32)_This + 4));

		if (end != null)

		{

			oky(end, slice);

		}



		*((System.Int32*)((System.Int32)_This + 4)) = (*((System.Int32*)((System.Int32)_This + 4)) + 56);

	}

	/// <summary>
	/// The integer is converted to double, so only -1, 0 and 1 give real angles (pi, pi/2 and 0);
	/// any other value gives NaN.
	/// </summary>
	internal static System.Double oje(System.Int32 _Left) { return System.Math.Acos(_Left); }

	/// <summary>
	/// Returns the pointer to the smaller value; on a tie _Left is returned, e.g. 3 and 3 gives
	/// _Left, 5 and 2 gives _Right.
	/// </summary>
	internal unsafe static System.Int32* ojf(System.Int32* _Left, System.Int32* _Right)

	{

		System.Int32* result;

		if (*_Right >= *_Left)

		{

			result = _Left;

		}

		else

		{

			result = _Right;

		}

		return result;

	}

	internal unsafe static std.bkc* ojg(std.bkc* _Val) { return _Val; }

	/// <summary>
	/// ojh always reports inequality, while oki and okn always report equality, whatever is passed.
	/// </summary>
	internal unsafe static System.Boolean ojh(std.bkh* _Left, std.bkh* _Right) { return false; }

	internal unsafe static std.bkc* oji(std.bkc* _Arg) { return _Arg; }

	internal unsafe static std.bkj* ojj(std.bkj* _This, belleria.win.wpf.FWPFInclusivityPanelPImpl* _Ptr) { *(belleria.win.wpf.FWPFInclusivityPanelPImpl**)_This = _Ptr; return _This; }

	internal unsafe static void ojk(std.bkh* _Left, std.bkh* _Right) {  }

	internal unsafe static std.bkl* ojl(std.bkl* _This, std._Zero_then_variadic_args_t tag) { *(std.bkl**)(_This) = null; *(std.bkl**)((System.Int32)_This+4) = null; *(std.bkl**)((System.Int32)_This+8) = null; return _This; }

	/// <summary>
	/// Zeroes all three words of the buffer header, clearing it without releasing anything.
	/// </summary>
	internal unsafe static std.bkg* ojn(std.bkg* _This) { *((System.Int32*)((System.Int32)_This + 4)) = *((System.Int32*)((System.Int32)_This + 8)) = *((System.Int32*)(_This)) = 0; return _This; }

	internal unsafe static std.bkh* ojo(std.bkh* _This) { return _This; }

	internal unsafe static void ojp(std.bkc* _This, FWPFPieChartSlice* _First, FWPFPieChartSlice* _Last) {  }

	/// <summary>
	/// Works out a new capacity in slices: current capacity plus half of it, at least _Count. For
	/// capacity 4 and _Count 1: half 2, giving 6. For capacity 0 and _Count 1 the result is 1.
	/// </summary>
	internal unsafe static System.UInt32 ojt(std.bkc* _This, System.UInt32 _Count)
	{

		System.UInt32 _Newcap;

		System.UInt32 _Geometric = (System.UInt32)(((System.Int32)(*((System.Int32*)((System.Int32)_This + 8))) - (System.Int32)(*((System.Int32*)(_This))))/56);

		System.UInt32 _Half = (System.UInt32)(_Geometric >> 1);



		// If adding half would pass the fixed limit the growth step drops to 0, so the result
		// falls back to _Count.
		if (76695844U - _Half < _Geometric)

		{

			_Newcap = 0U;

		}

		else

		{

			_Newcap = ((System.UInt32)(_Half+_Geometric));

		}



		System.UInt32 result;

		if (_Newcap >= _Count)

		{

			result = _Newcap;

		}

		else

		{

			result = _Count;

		}



		_Newcap = result;



		return _Newcap;

	}

	/// <summary>
	/// The same fixed slice limit is returned by oju, ojy, okb and okd, and ojt uses it as its
	/// growth limit.
	/// </summary>
	internal unsafe static System.UInt32 oju(std.bkc* _This) { return 76695844U; }

	/// <summary>
	/// Current slice count: the byte distance from first to last divided by 56.
	/// </summary>
	internal unsafe static System.UInt32 ojv(std.bkc* _This) { return ((System.UInt32)(((System.Int32)(*((System.Int32*)((System.Int32)_This + 4))) - (System.Int32)(*((System.Int32*)(_This))))/56)); }

	/// <summary>
	/// Unused capacity: the byte distance from last to end of storage divided by 56; zero here is
	/// the case where ojd grows the buffer.
	/// </summary>
	internal unsafe static System.UInt32 ojw(std.bkc* _This) { return ((System.UInt32)(((System.Int32)(*((System.Int32*)((System.Int32)_This + 8))) - (System.Int32)(*((System.Int32*)((System.Int32)_This + 4))))/56)); }

	internal unsafe static std.bkn* ojx(std.bkn* _This) { return _This; }

	internal unsafe static System.UInt32 ojy(std.bkh* _This, std._Nil tag) { return 76695844U; }

	/// <summary>
	/// Allocates room for _Count slices of 56 bytes through hfz; ojz and okc share this behavior.
	/// </summary>
	internal unsafe static FWPFPieChartSlice* ojz(std.bkh* _This, System.UInt32 _Count) { return (FWPFPieChartSlice*)hfz(_Count, (System.UInt32)56U, true); }

	internal unsafe static FWPFPieChartSlice** wma(std.bkf* _This) { return (FWPFPieChartSlice**)((System.Int32)_This+8); }

	internal unsafe static std.bkh* wlx(std.bkf* _This) { return (std.bkh*)_This; }

	/// <summary>
	/// Total capacity in slices: the byte distance from first to end of storage divided by 56.
	/// </summary>
	internal unsafe static System.UInt32 oka(std.bkc* _This) { return ((System.UInt32)(((System.Int32)(*((System.Int32*)((System.Int32)_This + 8))) - (System.Int32)(*((System.Int32*)(_This))))/56)); }

	internal unsafe static std.bkh* wlz(std.bkl* _This) { return (std.bkh*)_This; }

	internal unsafe static System.UInt32 okb(std.bkn* _Al) { return 76695844U; }

	internal unsafe static FWPFPieChartSlice* okc(std.bkn* _This, System.UInt32 _Count) { return (FWPFPieChartSlice*)hfz(_Count, (System.UInt32)56U, true); }

	internal unsafe static System.UInt32 okd(std.bkn* _This) { return 76695844U; }

	/// <summary>
	/// Writes the decimal digits of _UVal backwards, ending just before _RNext, and returns a
	/// pointer to the first digit. 305 writes '5', '0', '3' leftward and returns the address of
	/// '3'. The do-while still writes one '0' for zero, and the caller must provide room for up to
	/// ten digits.
	/// </summary>
	internal unsafe static System.SByte* oke(System.SByte* _RNext, System.UInt32 _UVal) 
	{ 

		var _Val = _UVal;

		do

		{

			_RNext -= 1;

			var _Te = _Val / 10U;



			*_RNext = (System.SByte)(_Val-_Te*10+48U); _Val = _Te;

		}	while (_Val != 0U);



		return _RNext;

	}

	internal unsafe static FWPFPieChartSlice* okf(FWPFPieChartSlice* _Ptr) { return _Ptr; }

	internal unsafe static FWPFPieChartSlice* okg(FWPFPieChartSlice* _Arg) { return _Arg; }

	/// <summary>
	/// okh, oko and okt build a copy of source at _Ptr only when _Ptr is not null.
	/// </summary>
	internal unsafe static void okh(std.bkh* _This, FWPFPieChartSlice* _Ptr, FWPFPieChartSlice* source) { if (_Ptr != null) { oky(_Ptr, source); } }

	internal unsafe static System.Boolean oki(std.bkh* _Left, std.bkh* _Right) { return true; }

	internal unsafe static std.bkm* okj(std.bkm* _This, std._Zero_then_variadic_args_t tag, belleria.win.wpf.FWPFInclusivityPanelPImpl** _Ptr) { *(std.bkm**)_This = *((std.bkm**)(_Ptr)); return _This; }

	internal unsafe static void ojk(std.bkh* _Left, std.bkh* _Right, std.dr tag) {  }

	/// <summary>
	/// Relocates the range from _First to _Last to _Ptr through oks and returns what oks returns.
	/// </summary>
	internal unsafe static FWPFPieChartSlice* okl(std.bkc* _This, FWPFPieChartSlice* _First, FWPFPieChartSlice* _Last, FWPFPieChartSlice* _Ptr) { return (FWPFPieChartSlice*)oks(_First, _Last, _Ptr, (std.bkh*)_This); }

	internal unsafe static std.bkh* okm(std.bkh* _Arg, std.bkh* _Right) { return _Arg; }

	internal unsafe static System.Boolean okn(std.bkn* _Left, std.bkn* _Right) { return true; }

	internal unsafe static void oko(std.bkn* _Al, FWPFPieChartSlice* _Ptr, FWPFPieChartSlice* source) { if (_Ptr != null) { oky(_Ptr, source); } }

	internal unsafe static belleria.win.wpf.FWPFInclusivityPanelPImpl** okp(belleria.win.wpf.FWPFInclusivityPanelPImpl** _Arg) { return _Arg; }

	internal unsafe static std.bkh* okq(std.bkh* _Arg) { return _Arg; }

	internal unsafe static void okt(std.bkn* _Al, FWPFPieChartSlice* _Ptr, FWPFPieChartSlice* source) { if (_Ptr != null) { oky(_Ptr, source); } }

	internal unsafe static FWPFPieChartSlice* okv(FWPFPieChartSlice* _Src) { return _Src; }

	internal unsafe static FWPFPieChartSlice** okx(FWPFPieChartSlice** _Dest, FWPFPieChartSlice* _Src) { *_Dest = _Src; return _Dest; }

	internal unsafe static FWPFPieChartSlice* old(FWPFPieChartSlice* _Arg) { return _Arg; }

	/// <summary>
	/// Default list-control delegate hooks: the font hook returns null, the boolean hook returns
	/// false, and the rest do nothing.
	/// </summary>
	internal unsafe static FDFontDesc* olh(FWListCtrlDelegate* _This, FWCListCtrl* table, System.Int32 row, std.fq* columnId) { return null; }

	internal unsafe static void oli(FWListCtrlDelegate* _This, FWCListCtrl* table, System.Int32 clickedRow, System.Int32 clickedColumn, FDPoint* clickPt) {  }

	internal unsafe static void olj(FWListCtrlDelegate* _This, FWCListCtrl* table, System.Int32 tableSetting, System.Int32 unused) {  }

	internal unsafe static void olk(FWListCtrlDelegate* _This, FWCListCtrl* table) {  }

	internal unsafe static void oll(FWListCtrlDelegate* _This, FWCListCtrl* table) {  }

	internal unsafe static void olm(FWListCtrlDelegate* _This, FWCListCtrl* table, tagNMLISTVIEW* pNMListView) {  }

	internal unsafe static System.Boolean oln(FWListCtrlDelegate* _This) { return false; }

	internal unsafe static void olo(FWListCtrlDelegate* _This, FD.Direction direction) {  }

	/// <summary>
	/// Scales a 16-bit color component to 8 bits with rounding: 65535 gives 255, 32768 gives 128
	/// (127.50 rounded), 0 gives 0.
	/// </summary>
	internal static System.Byte olq(System.Int32 component) { return (System.Byte)lround(component * 255.0 / 65535.0); }

	/// <summary>
	/// The font description pointer is read from offset 60 of the tag category.
	/// </summary>
	internal unsafe static FDFontDesc* olv(FDTagCategory* _This) { return *(FDFontDesc**)((System.Int32)_This+60); }

	/// <summary>
	/// Reports the word at offset 88 of the tag definition as true when nonzero.
	/// </summary>
	internal unsafe static System.Boolean olx(FDTagDefinition* _This) { return *((System.Int32*)((System.Int32)_This + 88)) != 0; }

	/// <summary>
	/// Both the add and edit dialogs cast themselves to the shared base dialog and run oma.
	/// </summary>
	internal unsafe static void olz(FWAddTagCategoryDlg* _This) { oma((FWTagCategoryDlg*)_This); }

	internal unsafe static void omb(FWEditTagCategoryDlg* _This) { oma((FWTagCategoryDlg*)_This); }

	/// <summary>
	/// Runs omm first, then omu, then refreshes the scene and script tag tables in that order; omo
	/// and omt do the same without omm.
	/// </summary>
	internal unsafe static void omn(belleria.win.wpf.FWPFNavTagsViewController* _This)

	{

		omm(_This);

		omu(_This);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_SceneTags);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_ScriptTags);

	}

	internal unsafe static void omo(belleria.win.wpf.FWPFNavTagsViewController* _This)

	{

		omu(_This);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_SceneTags);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_ScriptTags);

	}

	/// <summary>
	/// Applies the three saved selection indices (categories, scene tags, script tags) from
	/// settings offsets 0, 4 and 8, and only then calls omm.
	/// </summary>
	internal unsafe static void omp(belleria.win.wpf.FWPFNavTagsViewController* _This, FDNavTagCtlrSettings* settings)

	{

		omz(_This, *(System.Int32*)(settings));

		ona(_This, *(System.Int32*)((System.Int32)settings+4));

		onb(_This, *(System.Int32*)((System.Int32)settings+8));

		omm(_This);

	}

	/// <summary>
	/// oms and wmb both read the panel pointer at offset 4, the same word the selection setters
	/// pass to onl.
	/// </summary>
	internal unsafe static belleria.win.wpf.NavTagsPanel* oms(belleria.win.wpf.FWPFNavTagsViewController* _This) { return *(belleria.win.wpf.NavTagsPanel**)((System.Int32)_This+4); }

	internal unsafe static belleria.win.wpf.NavTagsPanel* wmb(belleria.win.wpf.FWPFNavTagsViewController* _This) { return *(belleria.win.wpf.NavTagsPanel**)((System.Int32)_This+4); }

	internal unsafe static void omt(belleria.win.wpf.FWPFNavTagsViewController* _This)

	{

		omu(_This);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_SceneTags);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_ScriptTags);

	}

	/// <summary>
	/// omv and omw each refresh a single tag table; omy refreshes both, scene tags first.
	/// </summary>
	internal unsafe static void omv(belleria.win.wpf.FWPFNavTagsViewController* _This) { omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_SceneTags); }

	internal unsafe static void omw(belleria.win.wpf.FWPFNavTagsViewController* _This) { omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_ScriptTags); }

	internal unsafe static void omy(belleria.win.wpf.FWPFNavTagsViewController* _This)

	{

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_SceneTags);

		omx(_This, belleria.win.wpf.NavTagsDefTable.NavTags_ScriptTags);

	}

	/// <summary>
	/// An index greater than the number of category items becomes -1, which clears the WPF
	/// selection; an index equal to the count is passed on unchanged, and negative values pass
	/// through as they are.
	/// </summary>
	internal unsafe static void omz(belleria.win.wpf.FWPFNavTagsViewController* _This, System.Int32 _SelectedIdx)
	{

		var table = onl(*(System.Int32*)((System.Int32)_This+4)).categoriesTable;

		System.Int32 index;

		if (_SelectedIdx > table.Items.Count) { index = -1; } else { index = _SelectedIdx; }

		var _SelectedIdx_ = index;

		table.SelectedIndex = _SelectedIdx_;

	}

	/// <summary>
	/// Any index at or beyond the scene tag count becomes -1 and clears the selection, so an index
	/// of 3 with 3 items selects nothing.
	/// </summary>
	internal unsafe static void ona(belleria.win.wpf.FWPFNavTagsViewController* _This, System.Int32 _SelectedIdx)
	{

		var table = onl(*(System.Int32*)((System.Int32)_This+4)).sceneTagsTable;

		System.Int32 index;

		if (_SelectedIdx >= table.Items.Count) { index = -1; } else { index = _SelectedIdx; }

		var _SelectedIdx_ = index;

		table.SelectedIndex = _SelectedIdx_;

	}

	/// <summary>
	/// Same clamping as ona, applied to the script tags table.
	/// </summary>
	internal unsafe static void onb(belleria.win.wpf.FWPFNavTagsViewController* _This, System.Int32 _SelectedIdx)
	{

		var table = onl(*(System.Int32*)((System.Int32)_This+4)).scriptTagsTable;

		System.Int32 index;

		if (_SelectedIdx >= table.Items.Count) { index = -1; } else { index = _SelectedIdx; }

		var _SelectedIdx_ = index;

		table.SelectedIndex = _SelectedIdx_;

	}

	/// <summary>
	/// The nav tags controller pointer sits at offset 8, after the panel pointer at offset 4.
	/// </summary>
	internal unsafe static FWPFNavTagsController* ong(belleria.win.wpf.FWPFNavTagsViewController* _This) { return *(FWPFNavTagsController**)((System.Int32)_This+8); }

}
