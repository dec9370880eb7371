/*
 * These helpers build, test, copy and destroy native objects through raw pointers at fixed byte
 * offsets, for table columns, table settings, column groups and column prefs, plus several
 * controller and pointer-holder objects. Most methods return their argument unchanged. Others
 * construct in place by zeroing 4-byte words of the target, sometimes then storing a value
 * returned by another helper into the first word. Range helpers either step a pointer by a fixed
 * element size and call a per-element routine until the end pointer, or hand a whole byte span to
 * memmove. The extern declarations at the top supply the native release, memmove and
 * column-construction routines that the guarded placement constructors and copy helpers call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using fd.navigator.v2.win;
using belleria.win.wpf;

internal partial class Module1
{
	/// <summary>
	/// One-pointer native release. The guarded constructors below call the two-argument overload
	/// instead.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// Copies p2 bytes from p1 to p0, correctly even when the two spans overlap, and returns p0.
	/// The backward range-copy helpers depend on that overlap handling.
	/// </summary>
	[DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Two-argument release. It is called only from the finally blocks of the guarded placement
	/// constructors, and only when construction did not finish.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	/// <summary>
	/// Builds a column in place at p0 from text, an alignment, a data type and an int, and returns
	/// the column pointer. lsd calls it after dereferencing each of those arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe FDTableTypes.Column* jlu(FDTableTypes.Column* p0, std.fq* p1, FD.Alignment p2, FDTableTypes.Column.DataType p3, int p4);

	/// <summary>
	/// Returns the address of the node's second 4-byte word, reinterpreted as a pointer-to-pointer.
	/// For example, a node at 0x1000 yields 0x1004. Nothing at that address is read.
	/// </summary>
	internal static unsafe std.bbz** lrd(std.bbz* _Pnode)
	{
		return (std.bbz**)((byte*)_Pnode + 4);
	}

	internal static unsafe void lre(std.bcp* self, std.bbz* _Ptr, uint _Count)
	{
		// self is not used. Only the pointer, the count and the fixed 12 reach hga.
		hga(_Ptr, _Count, 12u);
	}

	internal static unsafe std.axa* wiu(std.awz* self)
	{
		// A plain pointer reinterpretation with no offset. The result is valid only while the
		// target layout begins at offset 0 of self.
		return (std.axa*)self;
	}

	internal static unsafe uint lrf(std.axb* self)
	{
		// Returns a fixed constant without reading self, so every instance gives the same value.
		return 31580641u;
	}

	internal static unsafe std.axv* wjb(std.auw* self)
	{
		return (std.axv*)self;
	}

	internal static unsafe uint lrg(std.ayh* self)
	{
		return 119304647u;
	}

	/// <summary>
	/// Lays out three fields: start at offset 0, end at offset 4 and the flag byte at offset 8. For
	/// example, start 3, end 7 and true give words 3 and 7 followed by a set byte. The method
	/// returns self so the caller can use the built record directly.
	/// </summary>
	internal static unsafe ok* lde(ok* self, int* start, int* end, [MarshalAs(UnmanagedType.U1)] bool includesEOF)
	{
		*(int*)self = *start;
		*(int*)((byte*)self + 4) = *end;
		*(bool*)((byte*)self + 8) = includesEOF;
		return self;
	}

	/// <summary>
	/// Pass-through that returns its argument unchanged, with no copy or conversion. The other
	/// one-line helpers of this shape in the file behave the same way.
	/// </summary>
	internal static unsafe FDUUID* lrl(FDUUID* _Arg)
	{
		return _Arg;
	}

	internal static unsafe FDTableSettings* lrm(FDTableSettings* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges the two pointer slots through a temporary. When both arguments address the same
	/// slot, the value ends up unchanged.
	/// </summary>
	internal static unsafe void lrn(std.aye** _Left, std.aye** _Right)
	{
		std.aye* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal static unsafe uint* lro(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fd.navigator.v2.win.v.__l2.aku* lrp(fd.navigator.v2.win.v.__l2.aku* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fd.navigator.v2.win.v.__l2.akv* lrq(fd.navigator.v2.win.v.__l2.akv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fd.navigator.v2.win.v.__l2.akw* lrr(fd.navigator.v2.win.v.__l2.akw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe fd.navigator.v2.win.v.__l2.akx* lrs(fd.navigator.v2.win.v.__l2.akx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.NavigatorViewController* lrt(belleria.win.wpf.NavigatorViewController* _Arg)
	{
		return _Arg;
	}

	internal static unsafe FDDynamicTableDelegate** lru(FDDynamicTableDelegate** _Arg)
	{
		return _Arg;
	}

	internal static unsafe FWPFDynamicTable** lrv(FWPFDynamicTable** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Both 4-byte words are cleared before mcw receives self and the new pointer, so mcw starts
	/// from an all-zero object. If mcw throws, self is left zeroed rather than holding stale
	/// memory.
	/// </summary>
	internal static unsafe std.amy* lrw(std.amy* self, fd.navigator.v2.win.FWNavController* _Px)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		// Hands self and the pointer to mcw only after the clear above.
		mcw(self, _Px);
		return self;
	}

	/// <summary>
	/// True only when the first word of _Left is zero. The second argument is never read, so a zero
	/// word gives true whatever is passed there.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lry(std.bbv* _Left, void* __unnamed001)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) != 0;
	}

	internal static unsafe FDTableTypes.Column* lrz(FDTableTypes.Column* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe FD.Alignment* lsa(FD.Alignment* _Arg)
	{
		return _Arg;
	}

	internal static unsafe FDTableTypes.Column.DataType* lsb(FDTableTypes.Column.DataType* _Arg)
	{
		return _Arg;
	}

	internal static unsafe int* lsc(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement construction of a column at _Ptr, guarded by the constructed flag. A null _Ptr
	/// marks success and returns without building anything, so the finally block releases nothing.
	/// self is unused. The pointer arguments are dereferenced here, so each must be valid whenever
	/// _Ptr is not null.
	/// </summary>
	internal static unsafe void lsd(std.arr* self, FDTableTypes.Column* _Ptr, std.fq* text, FD.Alignment* alignment, FDTableTypes.Column.DataType* dataType, int* number)
	{
		FDTableTypes.Column* target = _Ptr;
		bool constructed = false;
		try
		{
			// A null target is treated as a finished construction, so no release happens and no
			// column is built.
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			// If jlu throws, constructed stays false and the finally block releases target before
			// the exception continues.
			jlu(_Ptr, text, *alignment, *dataType, *number);
			constructed = true;
		}
		finally
		{
			// Reached with constructed false only when jlu threw, so a completed column is never
			// released here.
			if (!constructed) delete(target, (uint)_Ptr);
		}
	}

	internal static unsafe belleria.win.wpf.ai.__l2.ajp* lse(belleria.win.wpf.ai.__l2.ajp* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same shape as lrw: the two words are zeroed first and mdb then receives the characters
	/// controller pointer. The three methods that follow repeat this with mdc, mdd and mde and
	/// their own controller types.
	/// </summary>
	internal static unsafe std.anw* lsg(std.anw* self, FWPFNavCharactersController* _Px)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		mdb(self, _Px);
		return self;
	}

	internal static unsafe std.anw* lsh(std.anw* self, FWPFNavTagsController* _Px)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		// Identical to the step above, except that mdc receives the tags controller pointer.
		mdc(self, _Px);
		return self;
	}

	internal static unsafe std.anw* lsi(std.anw* self, FWPFNavCastListController* _Px)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		// Same pattern again, with mdd and the cast-list controller pointer.
		mdd(self, _Px);
		return self;
	}

	internal static unsafe std.anw* lsj(std.anw* self, FWNavScriptNoteController* _Px)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		// Same pattern again, with mde and the script-note controller pointer.
		mde(self, _Px);
		return self;
	}

	/// <summary>
	/// Tests only the first word of _Left for zero. The second parameter is ignored, as in lry.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lsk(std.anw* _Left, void* __unnamed001)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) != 0;
	}

	internal static unsafe FDTableSettings* lsl(FDTableSettings* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copy-constructs settings at _Ptr from source, using the same constructed-flag guard as lsd.
	/// A null _Ptr returns at once, and a throw from mww releases target in the finally block.
	/// </summary>
	internal static unsafe void lsm(std.auh* self, FDTableSettings* _Ptr, FDTableSettings* source)
	{
		FDTableSettings* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
				return;
			}
			// mww gets the destination and the source pointer unchanged. self is not consulted.
			mww(_Ptr, source);
			constructed = true;
		}
		finally
		{
			if (!constructed) delete(target, (uint)_Ptr);
		}
	}

	internal static unsafe belleria.win.wpf.ah.__l2.ajq* lsn(belleria.win.wpf.ah.__l2.ajq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ad.__l2.ajr* lsp(belleria.win.wpf.ad.__l2.ajr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// True when the first word is zero. lyv below returns the opposite result for the same type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lsr(std.gv* _Left, void* __unnamed001)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) != 0;
	}

	internal static unsafe belleria.win.wpf.ag.__l2.ajs* lss(belleria.win.wpf.ag.__l2.ajs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ab.__l25.ajt* lsu(belleria.win.wpf.ab.__l25.ajt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe belleria.win.wpf.ab.__l2.aju* lsw(belleria.win.wpf.ab.__l2.aju* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.fq* lsy(std.fq* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.fq* lsz(std.fq* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reinterprets self at offset 0 as the type mry expects, then forwards the pointer and value
	/// unchanged.
	/// </summary>
	internal static unsafe void lta(std.aso* self, std.fq* _Ptr, std.fq* value)
	{
		mry((std.aou*)self, _Ptr, value);
	}

	/// <summary>
	/// Equality built on ijz: the result is true only when ijz returns 0. For example, a return of
	/// -1 or 1 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool inu(std.fq* _Left, sbyte* _Right)
	{
		return ((ijz(_Left, _Right) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe std.agf* ltb(std.agf* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe ok* ltc(ok* _Arg)
	{
		return _Arg;
	}

	internal static unsafe FDFontDesc* ltd(FDFontDesc* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 4-byte word stored at value into the first word of self. The tag argument only
	/// selects this overload and carries no data.
	/// </summary>
	internal static unsafe std.atn* ltg(std.atn* self, std._Zero_then_variadic_args_t __unnamed000, FDDynamicTableDelegate** value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	internal static unsafe std.amx* lth(std.amx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// After both words are cleared, the result of mbh(self, 0, 0), truncated to 32 bits, becomes
	/// the first word. The second word stays zero. The allocator argument is not read.
	/// </summary>
	internal static unsafe std.aql* lti(std.aql* self, std.amx* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)mbh(self, 0, 0);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ltk(std.amy* _Left, void* __unnamed001)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Stores the word from value into self. The tag and _Val1 are not read.
	/// </summary>
	internal static unsafe std.atz* ltl(std.atz* self, std._One_then_variadic_args_t __unnamed000, std.aqp* _Val1, FDDynamic** value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	internal static unsafe std.auu* ltm(std.auu* self, std._Zero_then_variadic_args_t __unnamed000, belleria.win.wpf.NavigatorWinPImpl** value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	internal static unsafe std.ate* ltn(std.ate* self, std._One_then_variadic_args_t __unnamed000, std.apn* _Val1, FDTableTypes.Column** value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	/// <summary>
	/// Returns true for every pair of arguments, so any two instances compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lto(std.apv* _Left, std.apv* _Right)
	{
		return true;
	}

	internal static unsafe std.asb* ltp(std.asb* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes three consecutive words, 12 bytes at offsets 0, 4 and 8. The tag and _Val1 are
	/// ignored. The other three-word initialisers in this file follow the same layout.
	/// </summary>
	internal static unsafe std.avd* ltq(std.avd* self, std._One_then_variadic_args_t __unnamed000, std.asb* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.arr* lts(std.arr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.auw* ltt(std.auw* self, std._One_then_variadic_args_t __unnamed000, std.arr* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.asf* ltu(std.asf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.adv* ltv(std.adv* self, std._One_then_variadic_args_t __unnamed000, std.asf* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.asl* ltx(std.asl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.avj* lty(std.avj* self, std._One_then_variadic_args_t __unnamed000, std.asl* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.nw* lua(std.nw* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Like lti, but the first word comes from kxo(self). _Parg and _Al are not read.
	/// </summary>
	internal static unsafe std.ld* lub(std.ld* self, std.sn* _Parg, std.nw* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)kxo(self);
		return self;
	}

	internal static unsafe std.aou* lud(std.aou* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.avn* lue(std.avn* self, std._One_then_variadic_args_t __unnamed000, std.aou* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.aso* luf(std.aso* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.avn* lug(std.avn* self, std._One_then_variadic_args_t __unnamed000, std.aso* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.aps* lui(std.aps* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns self without touching memory. _Val1 is ignored.
	/// </summary>
	internal static unsafe std.bal* luj(std.bal* self, std.aps* _Val1)
	{
		return self;
	}

	internal static unsafe std.zs* luk(std.zs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._One_then_variadic_args_t* lul(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ajw* lum(std.ajw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe float* lun(float* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the float from value into the first 4 bytes of self. The tag and _Val1 are not read.
	/// </summary>
	internal static unsafe std.aym* luo(std.aym* self, std._One_then_variadic_args_t __unnamed000, std.ajw* _Val1, float* value)
	{
		*(float*)self = *value;
		return self;
	}

	/// <summary>
	/// Has an empty body, so calling it has no effect.
	/// </summary>
	internal static unsafe void lgo(std.apv* _Left, std.apv* _Right, std.dr __unnamed002)
	{
	}

	internal static unsafe std.aqf* luq(std.aqf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bam* lur(std.bam* self, std.aqf* _Val1)
	{
		return self;
	}

	internal static unsafe std.atn* lus(std.atn* self, std._One_then_variadic_args_t __unnamed000, std.aqb* _Val1, FDDynamicTableDelegate** value)
	{
		*(int*)self = *(int*)value;
		return self;
	}

	internal static unsafe std.aqi* luu(std.aqi* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bao* luv(std.bao* self, std.aqi* _Val1)
	{
		return self;
	}

	internal static unsafe std.are* lux(std.are* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bat* luy(std.bat* self, std.are* _Val1)
	{
		return self;
	}

	internal static unsafe std.avf* luz(std.avf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.avh* lva(std.avh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ajz* lvb(std.ajz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ajy* lvc(std.ajy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.baf* lvd(std.baf* self, std._One_then_variadic_args_t __unnamed000, std.ajy* _Val1, float* value)
	{
		*(float*)self = *value;
		return self;
	}

	internal static unsafe std.avl* lve(std.avl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.oo* lvf(std.oo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.aou* lvg(std.aou* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.atf* lvh(std.atf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ayi* lvi(std.ayi* self, std._One_then_variadic_args_t __unnamed000, std.atf* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe void lvj(std.ayk* _Al, std.ath** _Ptr)
	{
	}

	/// <summary>
	/// Passes the address 4 bytes into _Ptr to mll, skipping the first word. _Al is unused.
	/// </summary>
	internal static unsafe void lvk(std.ayk* _Al, std.amm* _Ptr)
	{
		mll((amo*)((byte*)_Ptr + 4));
	}

	/// <summary>
	/// Clear-then-store construction, as in lti, but with max. Here max is a helper of this class
	/// taking self and two zeros, not a numeric maximum.
	/// </summary>
	internal static unsafe std.atj* lvm(std.atj* self, std.aps* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)max(self, 0, 0);
		return self;
	}

	internal static unsafe std.ato* lvn(std.ato* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ayn* lvo(std.ayn* self, std._One_then_variadic_args_t __unnamed000, std.ato* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.atq* lvp(std.atq* self, std.aqf* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)maz(self, 0, 0);
		return self;
	}

	internal static unsafe std.ats* lvq(std.ats* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ayt* lvr(std.ayt* self, std._One_then_variadic_args_t __unnamed000, std.ats* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.atw* lvs(std.atw* self, std.aqi* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)mbd(self, 0, 0);
		return self;
	}

	internal static unsafe void lvt(std.ayy* _Al, std.aqj** _Ptr)
	{
	}

	/// <summary>
	/// Calls nfu on each settings element from _First up to, but not including, _Last, advancing
	/// 136 bytes per element. If _First equals _Last, nothing runs. For example, 0x2000 to 0x2110
	/// spans 272 bytes and visits two elements. _Last must lie a whole number of 136-byte steps
	/// past _First, or the loop never meets it.
	/// </summary>
	internal static unsafe void lvu(FDTableSettings* _First, FDTableSettings* _Last, std.auh* _Al, std.ed __unnamed003)
	{
		while (_First != _Last)
		{
			nfu(_First);
			_First = (FDTableSettings*)((byte*)_First + 136);
		}
	}

	internal static unsafe std.aum* lvv(std.aum* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.azi* lvw(std.azi* self, std._One_then_variadic_args_t __unnamed000, std.aum* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.auo* lvx(std.auo* self, std.are* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)mbj(self, 0, 0);
		return self;
	}

	internal static unsafe std._Ref_count_base** lvy(std._Ref_count_base** _Arg)
	{
		return _Arg;
	}

	internal static unsafe FDNavBottomPaneController** lvz(FDNavBottomPaneController** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lwa(std.azx* _Al, std.auv** _Ptr)
	{
	}

	internal static unsafe std.aya* lwc(std.aya* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.azz* lwd(std.azz* self, std._One_then_variadic_args_t __unnamed000, std.aya* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe std.ayf* lwe(std.ayf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.avb* lwf(std.avb* self, std.ayf* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)mbm(self, 0, 0);
		return self;
	}

	/// <summary>
	/// Same range walk as lvu, with jme per element and a 60-byte stride. For example, 120 bytes
	/// means two groups.
	/// </summary>
	internal static unsafe void lwg(FDTableTypes.ColumnGroup* _First, FDTableTypes.ColumnGroup* _Last, std.asb* _Al, std.ed __unnamed003)
	{
		while (_First != _Last)
		{
			jme(_First);
			_First = (FDTableTypes.ColumnGroup*)((byte*)_First + 60);
		}
	}

	/// <summary>
	/// Range walk with a 52-byte stride, calling nft(element, 0) on each element. As before, an
	/// empty range does nothing.
	/// </summary>
	internal static unsafe void lwj(FDTableTypes.ColumnPrefs* _First, FDTableTypes.ColumnPrefs* _Last, std.asl* _Al, std.ed __unnamed003)
	{
		while (_First != _Last)
		{
			nft(_First, 0u);
			_First = (FDTableTypes.ColumnPrefs*)((byte*)_First + 52);
		}
	}

	internal static unsafe void lwk(std.oo* _Al, std.mp** _Ptr)
	{
	}

	internal static unsafe std.sn* lwl(std.sn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.om* lwm(std.om* self, std._Zero_then_variadic_args_t __unnamed000)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Forwards to mtr, using default general-iterator and any tags to pick its overload. _Al is
	/// passed through.
	/// </summary>
	internal static unsafe std.ali* lwo(std.ali* _First, std.ali* _Last, std.ali* _Dest, std.awa* _Al)
	{
		return mtr(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
	}

	internal static unsafe void lwp(std.ali* _First, std.ali* _Last, std.awa* _Al, std.ed __unnamed003)
	{
	}

	internal static unsafe void lwq(std.ald* _First, std.ald* _Last, std.awh* _Al, std.ed __unnamed003)
	{
	}

	internal static unsafe void lwr(std.ban* _Al, std.awk** _Ptr)
	{
	}

	internal static unsafe void lws(std.ale* _First, std.ale* _Last, std.awm* _Al, std.ed __unnamed003)
	{
	}

	internal static unsafe void lwt(std.bap* _Al, std.atu** _Ptr)
	{
	}

	internal static unsafe void lwv(std.bar* _Al, std.awx** _Ptr)
	{
	}

	internal static unsafe void lww(std.alf* _First, std.alf* _Last, std.axf* _Al, std.ed __unnamed003)
	{
	}

	internal static unsafe void lwx(std.bau* _Al, std.axi** _Ptr)
	{
	}

	internal static unsafe void lwy(std.azx* _Al, HWND__** _Ptr)
	{
	}

	internal static unsafe void lwz(std.ayc* _First, std.ayc* _Last, std.aya* _Al, std.ed __unnamed003)
	{
	}

	internal static unsafe void lxa(std.bbm* _Al, std.aye** _Ptr)
	{
	}

	internal static unsafe std.ali* lxc(std.ali* _Src)
	{
		return _Src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* lxe(std._Trivially_copyable_ptr_iterator_tag* self, std.ali** _First, std.ali** _Last)
	{
		return self;
	}

	/// <summary>
	/// Backward copy: the byte span [_First, _Last) is moved so that it ends at _Dest. The start of
	/// the destination is returned. For example, _First 0x100, _Last 0x10C and _Dest 0x200 give 12
	/// bytes written at 0x1F4 and return 0x1F4. Because memmove is used, overlapping spans are
	/// handled.
	/// </summary>
	internal static unsafe std.ali* lxf(std.ali* _First, std.ali* _Last, std.ali* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		return (std.ali*)memmove((byte*)_Dest - (int)bytes, _First, bytes);
	}

	internal static unsafe std.ald* lxg(std.ald* _First, std.ald* _Last, std.ald* _Dest, std.awh* _Al)
	{
		return mty(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
	}

	internal static unsafe void lxh(std.ban* _Al, std.aly* _Ptr)
	{
		mja(_Ptr, 0u);
	}

	internal static unsafe std.ale* lxi(std.ale* _First, std.ale* _Last, std.ale* _Dest, std.awm* _Al)
	{
		return mtz(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
	}

	internal static unsafe void lxj(std.bap* _Al, std.alu* _Ptr)
	{
		jjq(_Ptr);
	}

	internal static unsafe void lxk(std.bar* _Al, bas** _Ptr)
	{
	}

	internal static unsafe std.alf* lxl(std.alf* _First, std.alf* _Last, std.alf* _Dest, std.axf* _Al)
	{
		return mua(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
	}

	internal static unsafe void lxm(std.bau* _Al, std.ama* _Ptr)
	{
		mjc(_Ptr, 0u);
	}

	internal static unsafe std.auv** lxn(std.auv** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the old pointer's word into _Ptr only when _Ptr is not null. A null _Ptr skips the
	/// write entirely.
	/// </summary>
	internal static unsafe void lxo(std.azx* _Al, std.auv** _Ptr, std.auv** _Old_ptr)
	{
		if (_Ptr != null) *(int*)_Ptr = *(int*)_Old_ptr;
	}

	internal static unsafe std.ayc* lxp(std.ayc* _First, std.ayc* _Last, std.ayc* _Dest, std.aya* _Al)
	{
		return mub(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
	}

	internal static unsafe std.mp** lxr(std.mp** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lxs(std.oo* _Al, std.mp** _Ptr, std.mp** _Old_ptr)
	{
		if (_Ptr != null) *(int*)_Ptr = *(int*)_Old_ptr;
	}

	internal static unsafe std.ald* lxu(std.ald* _Src)
	{
		return _Src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* lxw(std._Trivially_copyable_ptr_iterator_tag* self, std.ald** _First, std.ald** _Last)
	{
		return self;
	}

	/// <summary>
	/// Same backward memmove as lxf, applied to a different element type. The destination end is
	/// _Dest and its start is returned.
	/// </summary>
	internal static unsafe std.ald* lxx(std.ald* _First, std.ald* _Last, std.ald* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		return (std.ald*)memmove((byte*)_Dest - (int)bytes, _First, bytes);
	}

	internal static unsafe std.ale* lxy(std.ale* _Src)
	{
		return _Src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* lya(std._Trivially_copyable_ptr_iterator_tag* self, std.ale** _First, std.ale** _Last)
	{
		return self;
	}

	/// <summary>
	/// Another instance of the backward memmove copy, for its own element type.
	/// </summary>
	internal static unsafe std.ale* lyb(std.ale* _First, std.ale* _Last, std.ale* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		return (std.ale*)memmove((byte*)_Dest - (int)bytes, _First, bytes);
	}

	internal static unsafe std.awx** lyc(std.awx** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lyd(std.bar* _Al, std.awx** _Ptr, std.awx** _Old_ptr)
	{
		if (_Ptr != null) *(int*)_Ptr = *(int*)_Old_ptr;
	}

	internal static unsafe std.alf* lye(std.alf* _Src)
	{
		return _Src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* lyg(std._Trivially_copyable_ptr_iterator_tag* self, std.alf** _First, std.alf** _Last)
	{
		return self;
	}

	/// <summary>
	/// Backward memmove copy: the span is placed immediately before _Dest.
	/// </summary>
	internal static unsafe std.alf* lyh(std.alf* _First, std.alf* _Last, std.alf* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		return (std.alf*)memmove((byte*)_Dest - (int)bytes, _First, bytes);
	}

	internal static unsafe std.ayc* lyi(std.ayc* _Src)
	{
		return _Src;
	}

	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* lyk(std._Trivially_copyable_ptr_iterator_tag* self, std.ayc** _First, std.ayc** _Last)
	{
		return self;
	}

	/// <summary>
	/// Backward memmove copy: the return value is _Dest minus the span length in bytes.
	/// </summary>
	internal static unsafe std.ayc* lyl(std.ayc* _First, std.ayc* _Last, std.ayc* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		uint bytes = (uint)((byte*)_Last - (byte*)_First);
		return (std.ayc*)memmove((byte*)_Dest - (int)bytes, _First, bytes);
	}

	/// <summary>
	/// Stores the table pointer into the first slot of self and returns self. No other field is
	/// touched.
	/// </summary>
	internal static unsafe std.apx* lyq(std.apx* self, FWPFDynamicTable* _Ptr)
	{
		*(FWPFDynamicTable**)self = _Ptr;
		return self;
	}

	/// <summary>
	/// Reinterprets self at offset 0 so that it can reuse mbh after the same two-word clear that
	/// lti performs.
	/// </summary>
	internal static unsafe std.aow* lyr(std.aow* self, std.awq* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)mbh((std.aql*)self, 0, 0);
		return self;
	}

	internal static unsafe std.aqo* lyt(std.aqo* self, FDDynamic* _Ptr)
	{
		*(FDDynamic**)self = _Ptr;
		return self;
	}

	/// <summary>
	/// The inverse of lsr: true only when the first word is non-zero. _Right is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lyv(std.gv* _Left, void* _Right)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) == 0;
	}

	internal static unsafe std.gv* lyw(std.gv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbx* lyx(std.bbx* self, FDNavigatorPalette* _Ptr)
	{
		*(FDNavigatorPalette**)self = _Ptr;
		return self;
	}

	/// <summary>
	/// True when the first word is non-zero, the opposite of lry.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lyy(std.bbv* _Left, void* _Right)
	{
		return ((*(int*)_Left == 0) ? 1 : 0) == 0;
	}

	internal static unsafe std.bbv* lyz(std.bbv* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.awq* lza(std.awq* self, std.ayy* _Right)
	{
		return self;
	}

	internal static unsafe void lzb(fd.navigator.v2.win.FWNavController** _Left, fd.navigator.v2.win.FWNavController** _Right)
	{
		fd.navigator.v2.win.FWNavController* temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	/// <summary>
	/// Reinterprets self as the settings allocator type and forwards the range and destination to
	/// mii.
	/// </summary>
	internal static unsafe FDTableSettings* lzc(std.anm* self, FDTableSettings* _First, FDTableSettings* _Last, FDTableSettings* _Ptr)
	{
		return mii(_First, _Last, _Ptr, (std.auh*)self);
	}

	internal static unsafe std.kx* lzd(std.kx* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The same forwarding pattern for columns, with self reinterpreted for mij.
	/// </summary>
	internal static unsafe FDTableTypes.Column* lze(std.ame* self, FDTableTypes.Column* _First, FDTableTypes.Column* _Last, FDTableTypes.Column* _Ptr)
	{
		return mij(_First, _Last, _Ptr, (std.arr*)self);
	}

	internal static unsafe std.agf* lzf(std.acc* self, std.agf* _First, std.agf* _Last, std.agf* _Ptr)
	{
		return mik(_First, _Last, _Ptr, (std.asf*)self);
	}

	internal static unsafe std.bby* lzg(std.bby* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwarding for this element type: mil receives self reinterpreted at offset 0.
	/// </summary>
	internal static unsafe std.fq* lzh(std.wi* self, std.fq* _First, std.fq* _Last, std.fq* _Ptr)
	{
		return mil(_First, _Last, _Ptr, (std.aso*)self);
	}

	internal static unsafe std.bbz** lzi(std.bbz** _Val)
	{
		return _Val;
	}

	internal static unsafe void lzj(std.bcl* self, std.bbz** _Ptr)
	{
	}

	internal static unsafe ank** lzk(ank** _Val)
	{
		return _Val;
	}

	internal static unsafe void lzl(std.bcl* self, ank** _Ptr)
	{
	}

	/// <summary>
	/// Zeroes all three words of self, 12 bytes in total. It takes no arguments besides self.
	/// </summary>
	internal static unsafe std.ayj* lzp(std.ayj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Returns the value that lvm stores into the first word, but writes nothing itself.
	/// </summary>
	internal static unsafe std.ath* lzq(std.atj* self)
	{
		return max(self, 0, 0);
	}

	internal static unsafe std.apv* lzr(std.apv* self, std.apv* _Right)
	{
		return self;
	}

	/// <summary>
	/// Clears only the word at byte offset 36 and leaves every other field of self as it was.
	/// </summary>
	internal static unsafe std.ams* lzs(std.ams* self)
	{
		*(int*)((byte*)self + 36) = 0;
		return self;
	}
}
