/*
 * Low-level helpers that work on raw memory through fixed byte offsets and hand managed objects
 * across that memory. They cover a growable array of 52-byte ListItem entries whose begin, end and
 * capacity-end addresses sit at offsets 0, 4 and 8, and rectangle and window wrappers that call
 * Win32. Other helpers switch WPF element opacity, and GCHandle slots hold objects such as the
 * revisions dialog UI. rfp and rfq add entries, calling rgj first when the array is full, and rgn
 * works out the grown capacity. rpe runs the dialog through handle slots, which rpp creates, rpl
 * and rpm read, rpn retargets and rpo frees.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

internal unsafe partial class Module1
{
	/// <summary>
	/// Only the first 32-bit word of each operand is compared; anything stored after it plays no
	/// part in equality.
	/// </summary>
	internal static unsafe bool rfg(
		std.dy* _Left,
		std.dy* _Right)
	{
		return *(int*)_Left == *(int*)_Right;
	}

	/// <summary>
	/// The address in _Parg is stored as the first word; _Pstring is never read.
	/// </summary>
	internal static unsafe std.dy* rfh(
		std.dy* _This,
		char* _Parg,
		std._Container_base0* _Pstring)
	{
		*(int*)_This = (int)_Parg;
		return _This;
	}

	internal static unsafe void* rfj(
		std.cks* _This)
	{
		return _This;
	}

	internal static unsafe void rfk(
		std.clc* _Val,
		std.clc* _Alloc)
	{
	}

	internal static unsafe void rfl(
		std.dy* _Left,
		std.dy* _Right)
	{
	}

	internal static unsafe char* rfn(
		d.pi* _Array)
	{
		// The result points 42 bytes past the start of _Array, typed as a char pointer.
		return (char*)((byte*)_Array + 42);
	}

	/// <summary>
	/// X at offset 0 and Y at offset 4 are copied from the CPoint into the FDPoint, and the
	/// destination is returned so calls can be chained.
	/// </summary>
	internal static unsafe FDPoint* ixk(
		FDPoint* _Arg_0,
		CPoint* _Pobj)
	{
		*(int*)_Arg_0 = *(int*)_Pobj;
		*(int*)((byte*)_Arg_0 + 4) = *(int*)((byte*)_Pobj + 4);
		return _Arg_0;
	}

	/// <summary>
	/// Appends one entry. The words at offsets 4 and 8 hold the end and capacity-end addresses;
	/// when they are equal the array is full, so rgj(_This, 1) runs first to make room. Then rjw
	/// builds the entry at the end address and end moves forward by one 52-byte entry. End is read
	/// again after rgj because growing may move the storage.
	/// </summary>
	internal static unsafe void rfp(
		std.ckh* _This,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		if (*(int*)((byte*)_This + 4) == *(int*)((byte*)_This + 8))
		{
			rgj(_This, 1u);
		}
		rjw((std.clm*)_This, (ListItem*)(*(int*)((byte*)_This + 4)), _Al, _Parg, _Pnode);
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + 52;
	}

	/// <summary>
	/// Same append steps as rfp, but the entry is built with rjx instead of rjw.
	/// </summary>
	internal static unsafe void rfq(
		std.ckh* _This,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		if (*(int*)((byte*)_This + 4) == *(int*)((byte*)_This + 8))
		{
			rgj(_This, 1u);
		}
		rjx((std.clm*)_This, (ListItem*)(*(int*)((byte*)_This + 4)), _Al, _Parg, _Pnode);
		*(int*)((byte*)_This + 4) = *(int*)((byte*)_This + 4) + 52;
	}

	internal static unsafe ListItemType* rfr(
		ListItemType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ckw* rfv(
		std.ckw* _Arg_0,
		belleria.win.wpf.FWPFTutorialPopoverPImpl* _Ptr)
	{
		*(int*)_Arg_0 = (int)_Ptr;
		return _Arg_0;
	}

	/// <summary>
	/// Returns false whatever the two arguments hold.
	/// </summary>
	internal static unsafe bool rfw(
		std.lv* _Left,
		std.lv* _Right)
	{
		return false;
	}

	internal static unsafe std.il* rfy(
		std.il* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// All three words (begin, end, capacity end) are set to zero, which rgp, rgq and rgw then read
	/// as an empty array with no capacity; _Al is not read.
	/// </summary>
	internal static unsafe std.ckz* rfz(
		std.ckz* _This,
		std._Zero_then_variadic_args_t _Al)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe void rga(
		std.lv* _Left,
		std.lv* _Right)
	{
	}

	/// <summary>
	/// Calls rmc(entry, 0) on each 52-byte entry from _First up to but not including _Last. An
	/// empty range does nothing, and _Last must be reachable from _First in whole 52-byte steps or
	/// the loop never meets it.
	/// </summary>
	internal static unsafe void rgc(
		ListItem* _First,
		ListItem* _Last,
		std.cla* _Al)
	{
		ListItem* i = _First;
		if (_First != _Last)
		{
			do
			{
				rmc(i, 0u);
				i = (ListItem*)((byte*)i + 52);
			}
			while (i != _Last);
		}
	}

	internal static unsafe void rgd(
		std.ckq** _First,
		std.ckq** _Last,
		std.clf* _Al)
	{
	}

	internal static unsafe char* rge(
		char* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Clears only the word at offset 36 and leaves the rest of the object as it was.
	/// </summary>
	internal static unsafe std.cks* rgf(
		std.cks* _This)
	{
		*(int*)((byte*)_This + 36) = 0;
		return _This;
	}

	internal static unsafe std.cku* rgg(
		std.cku* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)((byte*)_This + 8) = 0;
		return _This;
	}

	internal static unsafe std.cla* rgh(
		std.cla* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void rgi(
		std.ckh* _This,
		ListItem* _First,
		ListItem* _Last)
	{
	}

	internal static unsafe std.lv* iap(
		std.lv* _This)
	{
		return _This;
	}

	/// <summary>
	/// Counts the characters before the terminating NUL and hands the text with that count to the
	/// three-argument rfi. "abc" gives 3; an empty string gives 0 without any scan.
	/// </summary>
	internal static unsafe std.il* rfi(
		std.il* _This,
		char* _Ptr)
	{
		uint _Count = 0u;
		if (*_Ptr != '\0')
		{
			char* _End = _Ptr;
			do
			{
				_End++;
			}
			while (*_End != '\0');
			// Subtracting two char pointers yields a character count, not a byte count.
			_Count = (uint)(_End - _Ptr);
		}
		return rfi(_This, _Ptr, _Count);
	}

	internal static unsafe std.nl* hrq(
		std.nl* _This)
	{
		return _This;
	}

	/// <summary>
	/// Chooses a new capacity of the old capacity plus half of it, but never less than _Count. Old
	/// capacity 10 gives 15, so _Count 12 returns 15 and _Count 20 returns 20. If growth would pass
	/// 82595524, the geometric value becomes 0 and _Count is returned as is.
	/// </summary>
	internal static unsafe uint rgn(
		std.ckh* _This,
		uint _Count)
	{
		uint _Oldcapacity = (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 52);
		uint _Half = _Oldcapacity >> 1;
		// The limit is tested as 82595524 - half < old rather than by adding, so the sum is never
		// formed when it would pass the cap.
		uint _Geometric = 82595524u - _Half < _Oldcapacity ? 0u : _Half + _Oldcapacity;
		return _Geometric < _Count ? _Count : _Geometric;
	}

	internal static unsafe uint rgo(
		std.ckh* _This)
	{
		return 82595524u;
	}

	/// <summary>
	/// Number of entries in use is (end - begin) / 52; rgq gives the free slots as (capacity end -
	/// end) / 52, and rgw gives the whole capacity.
	/// </summary>
	internal static unsafe uint rgp(
		std.ckh* _This)
	{
		return (uint)((*(int*)((byte*)_This + 4) - *(int*)_This) / 52);
	}

	internal static unsafe uint rgq(
		std.ckh* _This)
	{
		return (uint)((*(int*)((byte*)_This + 8) - *(int*)((byte*)_This + 4)) / 52);
	}

	internal static unsafe std.clm* rgr(
		std.clm* _This)
	{
		return _This;
	}

	/// <summary>
	/// Subtraction binds tighter than the shift, so this is (left - right) &gt;&gt; 1 on the first
	/// words. A 10-byte gap gives 5; rgt does the same with an eb on the left.
	/// </summary>
	internal static unsafe int rgs(
		std.dy* _This,
		std.dy* _Right)
	{
		return *(int*)_This - *(int*)_Right >> 1;
	}

	internal static unsafe int rgt(
		std.eb* _This,
		std.dy* _Right)
	{
		return *(int*)_This - *(int*)_Right >> 1;
	}

	internal static unsafe uint rgu(
		std.cla* _This,
		std._Nil _Count)
	{
		return 82595524u;
	}

	/// <summary>
	/// Requests room for _Count entries of 52 bytes each from hfz; rgy makes the same request.
	/// </summary>
	internal static unsafe ListItem* rgv(
		std.cla* _This,
		uint _Count)
	{
		return (ListItem*)hfz(_Count, 52u, true);
	}

	/// <summary>
	/// wpk, wpd and wpe give the addresses of the capacity-end (offset 8), end (offset 4) and begin
	/// (offset 0) words of the same vector.
	/// </summary>
	internal static unsafe ListItem** wpk(
		std.ckt* _PVector)
	{
		return (ListItem**)((byte*)_PVector + 8);
	}

	internal static unsafe ListItem** wpd(
		std.ckt* _PVector)
	{
		return (ListItem**)((byte*)_PVector + 4);
	}

	internal static unsafe ListItem** wpe(
		std.ckt* _PVector)
	{
		return (ListItem**)_PVector;
	}

	internal static unsafe std.cla* wpl(
		std.ckt* _PVector)
	{
		return (std.cla*)_PVector;
	}

	internal static unsafe uint rgw(
		std.ckh* _This)
	{
		return (uint)((*(int*)((byte*)_This + 8) - *(int*)_This) / 52);
	}

	internal static unsafe std.cla* wpn(
		std.ckz* _PVector)
	{
		return (std.cla*)_PVector;
	}

	internal static unsafe uint rgx(
		std.clm* _Al)
	{
		return 82595524u;
	}

	internal static unsafe std.cku* wpg(
		std.ckt* _PVector)
	{
		return (std.cku*)_PVector;
	}

	internal static unsafe ListItem* rgy(
		std.clm* _This,
		uint _Count)
	{
		return (ListItem*)hfz(_Count, 52u, true);
	}

	internal static unsafe std.cku* wpj(
		std.ckz* _PVector)
	{
		return (std.cku*)_PVector;
	}

	internal static unsafe uint rgz(
		std.clm* _This)
	{
		return 82595524u;
	}

	/// <summary>
	/// Writes the decimal digits of _UVal backwards into the chars just before _RNext and returns a
	/// pointer to the first digit. 305 writes '5', '0' and '3' at _RNext-1, -2 and -3 and returns
	/// _RNext-3. Because the loop body runs before the test, 0 still writes one '0'.
	/// </summary>
	internal static unsafe char* rha(
		char* _RNext,
		uint _UVal)
	{
		uint _Val = _UVal;
		do
		{
			_RNext -= 1;
			uint _Tmp = _Val / 10;
			// Adding 48, the character code of '0', turns the remainder 0–9 into its digit
			// character.
			_RNext[0] = (char)(_Val - _Tmp * 10 + 48);
			_Val = _Tmp;
		}
		while (_Val != 0);
		return _RNext;
	}

	internal static unsafe std.il* rhc(
		std.il* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ListItem* rhd(
		ListItem* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int* rhe(
		int* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.il* rhf(
		std.il* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void rhg(
		std.cla* _This,
		ListItem* _Objs,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		rjw((std.clm*)_This, _Objs, _Al, _Parg, _Pnode);
	}

	internal static unsafe void rhh(
		std.cla* _This,
		ListItem* _Objs,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		rjx((std.clm*)_This, _Objs, _Al, _Parg, _Pnode);
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rhi(
		belleria.win.wpf.aa.__l6.cke* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rhk(
		belleria.win.wpf.ae.__l2.ckg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rhm(
		belleria.win.wpf.ae.__l2.ckf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The popover pointer that _Args_1 points to is stored as the first word; _Tag is not read.
	/// </summary>
	internal static unsafe std.cle* rho(
		std.cle* _This,
		std._Zero_then_variadic_args_t _Tag,
		belleria.win.wpf.FWPFTutorialPopoverPImpl** _Args_1)
	{
		*(int*)_This = *(int*)_Args_1;
		return _This;
	}

	/// <summary>
	/// Returns true whatever the arguments hold, as do rhw, rjy, rkb and rke.
	/// </summary>
	internal static unsafe bool rhp(
		std.lv* _Left,
		std.lv* _Right)
	{
		return true;
	}

	internal static unsafe void rga(
		std.lv* _Left,
		std.lv* _Right,
		std.dr _IteratorFlags)
	{
	}

	/// <summary>
	/// Same destruction loop as rgc, calling rmc on each 52-byte entry, but it steps _First itself
	/// forward; an empty range does nothing.
	/// </summary>
	internal static unsafe void rhq(
		ListItem* _First,
		ListItem* _Last,
		std.cla* _Al,
		std.ed _AlFlags)
	{
		if (_First != _Last)
		{
			do
			{
				rmc(_First, 0u);
				_First = (ListItem*)((byte*)_First + 52);
			}
			while (_First != _Last);
		}
	}

	internal static unsafe void rhr(
		std.ckq** _First,
		std.ckq** _Last,
		std.clf* _Al,
		std.dr _AlFlags)
	{
	}

	/// <summary>
	/// Hands the range and destination to rij, passing the vector itself as its allocator argument.
	/// </summary>
	internal static unsafe ListItem* rht(
		std.ckh* _This,
		ListItem* _First,
		ListItem* _Last,
		ListItem* _Where)
	{
		return rij(_First, _Last, _Where, (std.cla*)_This);
	}

	internal static unsafe std.lv* rhu(
		std.lv* _This,
		std.lv* _Right)
	{
		return _This;
	}

	internal static unsafe bool rhw(
		std.nl* _Left,
		std.nl* _Right)
	{
		return true;
	}

	internal static unsafe char* rhy(
		char* _Src)
	{
		return _Src;
	}

	internal static unsafe void rhz(
		std.clm* _This,
		ListItem* _Objs,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		rjw(_This, _Objs, _Al, _Parg, _Pnode);
	}

	internal static unsafe void ria(
		std.clm* _This,
		ListItem* _Objs,
		std.fq* _Al,
		int* _Parg,
		std.il* _Pnode)
	{
		rjx(_This, _Objs, _Al, _Parg, _Pnode);
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rib(
		belleria.win.wpf.aa.__l6.cke* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rid(
		belleria.win.wpf.ae.__l2.ckg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rif(
		belleria.win.wpf.ae.__l2.ckf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.FWPFTutorialPopoverPImpl** rih(
		belleria.win.wpf.FWPFTutorialPopoverPImpl** _Val)
	{
		return _Val;
	}

	internal static unsafe void rii(
		std.cla* _This,
		ListItem* _Ptr)
	{
		rmc(_Ptr, 0u);
	}

	/// <summary>
	/// The payload of these list nodes starts 4 bytes in; rir and rix use the same offset.
	/// </summary>
	internal static unsafe void* ril(
		std.clu* _Node_base)
	{
		return (byte*)_Node_base + 4;
	}

	/// <summary>
	/// The int stored 4 bytes into the node is turned into an object by rbu, cast to UIElement and
	/// made fully opaque. rit does the same but sets 0, which hides the element; in WPF, Opacity
	/// does not change layout, so the element keeps its space.
	/// </summary>
	internal static unsafe void rin(
		std.clu* _Node_ptr)
	{
		((UIElement)rbu(*(int*)((byte*)_Node_ptr + 4))).Opacity = 1.0;
	}

	internal static unsafe void* rir(
		std.clv* _Node_base)
	{
		return (byte*)_Node_base + 4;
	}

	internal static unsafe void rit(
		std.clv* _Node_ptr)
	{
		((UIElement)rbu(*(int*)((byte*)_Node_ptr + 4))).Opacity = 0.0;
	}

	internal static unsafe void* rix(
		std.clw* _Node_base)
	{
		return (byte*)_Node_base + 4;
	}

	/// <summary>
	/// Each argument pointer is dereferenced and the values go to rat together with the node
	/// payload address, 4 bytes in.
	/// </summary>
	internal static unsafe void riz(
		std.clw* _Node_ptr,
		int* _Args_2,
		std.fq* _Args_3,
		ListItemType* _Args_4)
	{
		rat((belleria.win.wpf.aa.__l6.cke*)((byte*)_Node_ptr + 4), *_Args_2, _Args_3, *_Args_4);
	}

	/// <summary>
	/// Passes the node pointer, the count and an element size of 8 to hga; rjf and rjq also use 8,
	/// while rji and rjt use 12.
	/// </summary>
	internal static unsafe void rjc(
		std.clx* _This,
		std.clu* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 8u);
	}

	/// <summary>
	/// rjd, wpq, rje and wpr all return the same address, 4 bytes into the node, under different
	/// pointer types.
	/// </summary>
	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rjd(
		std.clu* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckf*)((byte*)_This + 4);
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* wpq(
		std.clu* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckf*)((byte*)_This + 4);
	}

	internal static unsafe std.ob* rje(
		std.clu* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	internal static unsafe void rjf(
		std.cly* _This,
		std.clv* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 8u);
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rjg(
		std.clv* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckg*)((byte*)_This + 4);
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* wps(
		std.clv* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckg*)((byte*)_This + 4);
	}

	internal static unsafe std.ob* rjh(
		std.clv* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	internal static unsafe void rji(
		std.clz* _This,
		std.clw* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 12u);
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rjj(
		std.clw* _This)
	{
		return (belleria.win.wpf.aa.__l6.cke*)((byte*)_This + 4);
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* wpu(
		std.clw* _This)
	{
		return (belleria.win.wpf.aa.__l6.cke*)((byte*)_This + 4);
	}

	internal static unsafe std.ob* rjk(
		std.clw* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	/// <summary>
	/// For cma, cmc and cme the payload begins at offset 0, so these helpers only retype the
	/// pointer, unlike the clu, clv and clw nodes.
	/// </summary>
	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rjl(
		std.cma* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckf*)_This;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* wpw(
		std.cma* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckf*)_This;
	}

	internal static unsafe std.ob* rjm(
		std.cma* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe void rjn(
		std.cmb* _This,
		std.clu* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 8u);
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rjo(
		std.cmc* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckg*)_This;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* wpy(
		std.cmc* _This)
	{
		return (belleria.win.wpf.ae.__l2.ckg*)_This;
	}

	internal static unsafe std.ob* rjp(
		std.cmc* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe void rjq(
		std.cmd* _This,
		std.clv* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 8u);
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rjr(
		std.cme* _This)
	{
		return (belleria.win.wpf.aa.__l6.cke*)_This;
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* wqa(
		std.cme* _This)
	{
		return (belleria.win.wpf.aa.__l6.cke*)_This;
	}

	internal static unsafe std.ob* rjs(
		std.cme* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe void rjt(
		std.cmf* _This,
		std.clw* _Ptr,
		uint _Count)
	{
		hga(_Ptr, _Count, 12u);
	}

	internal static unsafe std.nl* rju(
		std.nl* _This)
	{
		return _This;
	}

	internal static unsafe bool rjy(
		belleria.win.wpf.aa.__l6.cke* _Left)
	{
		return true;
	}

	internal static unsafe std.clz* rjz(
		std.clz* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe bool rkb(
		belleria.win.wpf.ae.__l2.ckg* _Left)
	{
		return true;
	}

	internal static unsafe std.cly* rkc(
		std.cly* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe bool rke(
		belleria.win.wpf.ae.__l2.ckf* _Left)
	{
		return true;
	}

	internal static unsafe std.clx* rkf(
		std.clx* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe void rkh(
		std.clm* _This,
		ListItem* _Ptr)
	{
		rmc(_Ptr, 0u);
	}

	internal static unsafe ListItem* rki(
		ListItem* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Stores _Src in the slot _Dest points to and returns _Dest.
	/// </summary>
	internal static unsafe ListItem** rkk(
		ListItem** _Dest,
		ListItem* _Src)
	{
		_Dest[0] = _Src;
		return _Dest;
	}

	internal static unsafe std.clx* rkl(
		std.clx* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rkn(
		belleria.win.wpf.ae.__l2.ckf* _Left)
	{
		return _Left;
	}

	/// <summary>
	/// Same opacity switch as rin, but the value for rbu is read at offset 0 of the ckf itself;
	/// _Tag is not read.
	/// </summary>
	internal static unsafe void rko(
		std.er _Tag,
		belleria.win.wpf.ae.__l2.ckf* _Left)
	{
		((UIElement)rbu(*(int*)_Left)).Opacity = 1.0;
	}

	internal static unsafe std.cly* rkr(
		std.cly* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rkt(
		belleria.win.wpf.ae.__l2.ckg* _Left)
	{
		return _Left;
	}

	/// <summary>
	/// Hides the element by setting opacity 0, reading the value for rbu at offset 0 of the ckg.
	/// </summary>
	internal static unsafe void rku(
		std.er _Tag,
		belleria.win.wpf.ae.__l2.ckg* _Left)
	{
		((UIElement)rbu(*(int*)_Left)).Opacity = 0.0;
	}

	internal static unsafe std.clz* rkx(
		std.clz* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rkz(
		belleria.win.wpf.aa.__l6.cke* _Left)
	{
		return _Left;
	}

	/// <summary>
	/// Dereferences the three argument pointers and calls rat; _Tag is not read.
	/// </summary>
	internal static unsafe void rla(
		std.er _Tag,
		belleria.win.wpf.aa.__l6.cke* _Left,
		int* _Args_2,
		std.fq* _Args_3,
		ListItemType* _Args_4)
	{
		rat(_Left, *_Args_2, _Args_3, *_Args_4);
	}

	internal static unsafe std.ob* wpr(
		std.clu* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	internal static unsafe std.ob* wpt(
		std.clv* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	internal static unsafe std.ob* wpv(
		std.clw* _This)
	{
		return (std.ob*)((byte*)_This + 4);
	}

	internal static unsafe void* wpp(
		std.cks* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ob* wpx(
		std.cma* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe std.ob* wpz(
		std.cmc* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe std.ob* wqb(
		std.cme* _This)
	{
		return (std.ob*)_This;
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rld(
		belleria.win.wpf.aa.__l6.cke* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void rle(
		belleria.win.wpf.aa.__l6.cke* _Obj,
		int* _Args_0,
		std.fq* _Args_1,
		ListItemType* _Args_2)
	{
		rat(_Obj, *_Args_0, _Args_1, *_Args_2);
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rlf(
		belleria.win.wpf.ae.__l2.ckg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// rlg and rmf set opacity 0, and rli and rmg set 1, each on the element rbu returns for the
	/// object's first word.
	/// </summary>
	internal static unsafe void rlg(
		belleria.win.wpf.ae.__l2.ckg* _Obj)
	{
		((UIElement)rbu(*(int*)_Obj)).Opacity = 0.0;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rlh(
		belleria.win.wpf.ae.__l2.ckf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void rli(
		belleria.win.wpf.ae.__l2.ckf* _Obj)
	{
		((UIElement)rbu(*(int*)_Obj)).Opacity = 1.0;
	}

	internal static unsafe std.lv* rlj(
		std.lv* _This,
		std.nl* _Right)
	{
		return _This;
	}

	internal static unsafe bool rjy(
		belleria.win.wpf.aa.__l6.cke* _Left,
		std.ed _Flags)
	{
		return true;
	}

	internal static unsafe std.cmf* rlk(
		std.cmf* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe bool rkb(
		belleria.win.wpf.ae.__l2.ckg* _Left,
		std.ed _Flags)
	{
		return true;
	}

	internal static unsafe std.cmd* rlm(
		std.cmd* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe bool rke(
		belleria.win.wpf.ae.__l2.ckf* _Left,
		std.ed _Flags)
	{
		return true;
	}

	internal static unsafe std.cmb* rlo(
		std.cmb* _Node_base,
		std.ob* _Oper)
	{
		return _Node_base;
	}

	internal static unsafe void rlq(
		std.clm* _This,
		ListItem* _Ptr)
	{
		rmc(_Ptr, 0u);
	}

	internal static unsafe void rme(
		belleria.win.wpf.aa.__l6.cke* _Obj,
		int* _Args_0,
		std.fq* _Args_1,
		ListItemType* _Args_2)
	{
		rat(_Obj, *_Args_0, _Args_1, *_Args_2);
	}

	internal static unsafe void rmf(
		belleria.win.wpf.ae.__l2.ckg* _Obj)
	{
		((UIElement)rbu(*(int*)_Obj)).Opacity = 0.0;
	}

	internal static unsafe void rmg(
		belleria.win.wpf.ae.__l2.ckf* _Obj)
	{
		((UIElement)rbu(*(int*)_Obj)).Opacity = 1.0;
	}

	internal static unsafe ListItem* rmh(
		ListItem* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// rao links the node only when _Where is non-null; a null _Where leaves _Node untouched. rnk
	/// and rnv follow the same rule.
	/// </summary>
	internal static unsafe void rml(
		std.cla* _This,
		ListItem* _Where,
		ListItem* _Node)
	{
		if (_Where != null)
		{
			rao(_Where, _Node);
		}
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckf* rmo(
		belleria.win.wpf.ae.__l2.ckf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ae.__l2.ckg* rms(
		belleria.win.wpf.ae.__l2.ckg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.aa.__l6.cke* rmw(
		belleria.win.wpf.aa.__l6.cke* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ListItem* rnj(
		ListItem* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void rnk(
		std.clm* _This,
		ListItem* _Where,
		ListItem* _Newnode)
	{
		if (_Where != null)
		{
			rao(_Where, _Newnode);
		}
	}

	internal static unsafe void rnv(
		std.clm* _This,
		ListItem* _Where,
		ListItem* _Newnode)
	{
		if (_Where != null)
		{
			rao(_Where, _Newnode);
		}
	}

	/// <summary>
	/// CRect holds left and top at offsets 0 and 4 and right and bottom at 8 and 12. This returns
	/// the bottom-right point and roj returns the top-left.
	/// </summary>
	internal static unsafe CPoint* roi(
		CRect* _This)
	{
		return (CPoint*)((byte*)_This + 8);
	}

	internal static unsafe CPoint* roj(
		CRect* _This)
	{
		return (CPoint*)_This;
	}

	/// <summary>
	/// Moves the rectangle across to x while keeping its width. Left 10 and right 30 with x = 50
	/// give right 70 and left 50. Right is updated first because it needs the old left.
	/// </summary>
	internal static unsafe void rok(
		CRect* _This,
		int x)
	{
		*(int*)((byte*)_This + 8) = *(int*)((byte*)_This + 8) + (x - *(int*)_This);
		*(int*)_This = x;
	}

	/// <summary>
	/// Moves the rectangle down to y while keeping its height, updating bottom from the old top
	/// before top is changed.
	/// </summary>
	internal static unsafe void rol(
		CRect* _This,
		int y)
	{
		*(int*)((byte*)_This + 12) = *(int*)((byte*)_This + 12) + (y - *(int*)((byte*)_This + 4));
		*(int*)((byte*)_This + 4) = y;
	}

	/// <summary>
	/// Does rok and rol in one call, so both width and height are kept.
	/// </summary>
	internal static unsafe void rom(
		CRect* _This,
		int x,
		int y)
	{
		*(int*)((byte*)_This + 8) = *(int*)((byte*)_This + 8) + (x - *(int*)_This);
		*(int*)_This = x;
		*(int*)((byte*)_This + 12) = *(int*)((byte*)_This + 12) + (y - *(int*)((byte*)_This + 4));
		*(int*)((byte*)_This + 4) = y;
	}

	/// <summary>
	/// The window handle sits at offset 32 of CWnd. The point is changed in place from client to
	/// screen coordinates by Win32 ClientToScreen.
	/// </summary>
	internal static unsafe void ron(
		CWnd* _This,
		tagPOINT* lpPoint)
	{
		ClientToScreen(*(int*)((byte*)_This + 32), lpPoint);
	}

	/// <summary>
	/// Releases the device context handle stored at offset 4 of pDC for this window and returns
	/// what ReleaseDC reports.
	/// </summary>
	internal static unsafe int roo(
		CWnd* _This,
		CDC* pDC)
	{
		return ReleaseDC(*(int*)((byte*)_This + 32), *(int*)((byte*)pDC + 4));
	}

	/// <summary>
	/// Gets the window's device context and wraps it with vrq. Win32 expects each GetDC to be
	/// matched by a ReleaseDC, which roo provides.
	/// </summary>
	internal static unsafe CDC* rop(
		CWnd* _This)
	{
		int hDC = GetDC(*(int*)((byte*)_This + 32));
		return vrq(hDC);
	}

	internal static unsafe tagRECT* roq(
		CRect* _This)
	{
		return (tagRECT*)_This;
	}

	internal static unsafe void ror(
		CWnd* _This,
		tagRECT* lpRect)
	{
		GetWindowRect(*(int*)((byte*)_This + 32), lpRect);
	}

	/// <summary>
	/// Reads the word at offset 4 of the dialog as its RevsDlgPImpl pointer.
	/// </summary>
	internal static unsafe belleria.win.wpf.RevsDlgPImpl* ros(
		belleria.win.wpf.RevisionsDialog* _This)
	{
		return (belleria.win.wpf.RevsDlgPImpl*)(*(int*)((byte*)_This + 4));
	}

	/// <summary>
	/// Scales a value given at 96 DPI by the value vqr returns and rounds to the nearest int. With
	/// 144, 10 becomes 15; with 120, 10 becomes 12.5, which lroundf rounds away from zero to 13.
	/// </summary>
	internal static int rot(
		int number)
	{
		float scale = vqr(default(FDCoreUtils.FDDpiSteps));
		return (int)lroundf((float)((double)(float)number * (double)scale / (double)96f));
	}

	/// <summary>
	/// Both words are zeroed before rsx is called, so rsx sees a cleared object; its result then
	/// replaces the first word.
	/// </summary>
	internal static unsafe FDRevDlgAnalytics* rou(
		FDRevDlgAnalytics* _This)
	{
		*(int*)_This = 0;
		*(int*)((byte*)_This + 4) = 0;
		*(int*)_This = rsx((std.cnj*)_This);
		return _This;
	}

	/// <summary>
	/// Depth-first search of the WPF visual tree. Each child is tested and then its whole subtree
	/// is searched before the next sibling, and the first ScrollViewer found is returned. depObj
	/// itself is never tested; null input, or no match anywhere below, gives null.
	/// </summary>
	internal static ScrollViewer rox(
		DependencyObject depObj)
	{
		if (depObj != null)
		{
			int idx2 = 0;
			while (idx2 < VisualTreeHelper.GetChildrenCount(depObj))
			{
				DependencyObject child = VisualTreeHelper.GetChild(depObj, idx2);
				ScrollViewer view = child as ScrollViewer;
				if (view != null)
				{
					return view;
				}
				ScrollViewer sub = rox(child);
				if (sub != null)
				{
					return sub;
				}
				idx2++;
			}
		}
		return null;
	}

	/// <summary>
	/// Scrolls the list's inner ScrollViewer by one unit when the point is near an edge and reports
	/// the direction. Y below 32 scrolls up and returns -1, or returns 0 when already at the top; Y
	/// more than 10 past the bottom limit, that is above ActualHeight - 10, scrolls down and
	/// returns 1. Anything else returns 0, as do a null list or a list with no ScrollViewer.
	/// </summary>
	internal static int roy(
		ListView listView,
		Point posInListView)
	{
		int scrollRes2 = 0;
		if (listView == null)
		{
			return 0;
		}
		ScrollViewer view = rox(listView);
		if (view == null)
		{
			return 0;
		}
		double offsetY = posInListView.Y;
		double offset = view.VerticalOffset;
		if (offsetY < 32.0)
		{
			if (offset == 0.0)
			{
				scrollRes2 = 0;
			}
			else
			{
				offset -= 1.0;
				// Clamping keeps an offset below 1 from going negative; for example 0.4 becomes 0,
				// and the result is still -1.
				if (offset < 0.0)
				{
					offset = 0.0;
				}
				scrollRes2 = -1;
			}
		}
		else if (offsetY > listView.ActualHeight - 10.0)
		{
			offset += 1.0;
			scrollRes2 = 1;
		}
		// The viewer is told to scroll only when the offset actually changed, so the "already at
		// top" and middle cases leave it alone.
		if (offset != view.VerticalOffset)
		{
			view.ScrollToVerticalOffset(offset);
		}
		return scrollRes2;
	}

	/// <summary>
	/// The word at offset 4 is the dialog's implementation object. The UI comes from the GCHandle
	/// slot 88 bytes into it and is shown through FWPFDisplayMgr.ShowDialog. On a true result, vsa
	/// and then vrz (with offset 76) run. The UI is fetched again and SaveSettings is called
	/// whether or not the dialog was accepted, and the ShowDialog result is returned.
	/// </summary>
	internal static unsafe bool rpe(
		belleria.win.wpf.RevisionsDialog* _This)
	{
		NorlaNix.RevisionsDialogUI dlgUI = rpm((cmx*)(*(int*)((byte*)_This + 4) + 88));
		bool retval = belleria.win.wpf.FWPFDisplayMgr.ShowDialog(dlgUI);
		if (retval)
		{
			vsa(*(int*)((byte*)_This + 4));
			vrz(*(int*)((byte*)_This + 4) + 76);
		}
		dlgUI = rpl((cmx*)(*(int*)((byte*)_This + 4) + 88));
		dlgUI.SaveSettings();
		return retval;
	}

	/// <summary>
	/// True when the first words of the two operands differ.
	/// </summary>
	internal static unsafe bool rpg(
		std.cmv* _Left,
		std.cmv* _Right)
	{
		return *(int*)_Left != *(int*)_Right;
	}

	/// <summary>
	/// Returns the address 8 bytes past the pointer held in the first word.
	/// </summary>
	internal static unsafe std.bhn* rpi(
		std.cmv* _This)
	{
		return (std.bhn*)(*(int*)_This + 8);
	}

	internal static unsafe belleria.win.wpf.RevisionSetEdit* rpj(
		std.cmw* _Arg_0)
	{
		return (belleria.win.wpf.RevisionSetEdit*)(*(int*)_Arg_0);
	}

	/// <summary>
	/// The word at offset 4 goes to hgf only when it is nonzero, so an empty owner does nothing.
	/// </summary>
	internal static unsafe void rpk(
		std.cmw* _This)
	{
		uint p = (uint)(*(int*)((byte*)_This + 4));
		if (p != 0u)
		{
			hgf(p);
		}
	}

	/// <summary>
	/// Treats the slot's int as a GCHandle and returns its target cast to the dialog UI; rpm is
	/// identical. The slot must hold a handle made by rpp, because a slot zeroed by rpo makes
	/// GCHandle.FromIntPtr throw.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe NorlaNix.RevisionsDialogUI rpl(
		cmx* _This)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		return (NorlaNix.RevisionsDialogUI)handle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe NorlaNix.RevisionsDialogUI rpm(
		cmx* _This)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		return (NorlaNix.RevisionsDialogUI)handle.Target;
	}

	/// <summary>
	/// Retargets the existing handle instead of allocating a new one, so the slot keeps the same
	/// handle value.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe cmx* rpn(
		cmx* _This,
		NorlaNix.RevisionsDialogUI _Source)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		handle.Target = _Source;
		return _This;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, leaving it marked empty; after that, rpl, rpm, rpn and
	/// rpo can no longer use the slot.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void rpo(
		cmx* _This)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		handle.Free();
		*(int*)_This = 0;
	}

	/// <summary>
	/// The copy gets a new handle to the same target rather than sharing _Right's handle, so each
	/// slot owns a handle that rpo can free on its own.
	/// </summary>
	internal static unsafe cmx* rpp(
		cmx* result,
		cmx* _Right)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(*(int*)_Right));
		*(int*)result = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt32();
		return result;
	}

	/// <summary>
	/// Fills the slot with a new handle whose target is null, ready for rpn to set the object
	/// later.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe cmx* rpp(
		cmx* _This)
	{
		*(int*)_This = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
		return _This;
	}

	/// <summary>
	/// Same retargeting as rpn, but for a cmy slot that holds a RevisionsEventHandler.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe cmy* rpq(
		cmy* _This,
		belleria.win.revisionsDialog.RevisionsEventHandler _Source)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)_This));
		handle.Target = _Source;
		return _This;
	}
}
