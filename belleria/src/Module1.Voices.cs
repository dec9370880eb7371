internal partial class Module1
{
    /// <summary>
    /// Returns the address of the link slot at byte offset 8 of a cvb node. szu treats this slot as
    /// the subtree it recurses into before it moves along the link at offset 0.
    /// </summary>
    internal static unsafe std.cvb** sug(std.cvb* _Pnode)
    {
        return (std.cvb**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Address of the cvb link slot at offset 4. Together with the slots at 0 and 8, this makes up
    /// the three pointer fields at the front of a cvb node, ahead of the flag bytes at offsets 12
    /// and 13.
    /// </summary>
    internal static unsafe std.cvb** suh(std.cvb* _Pnode)
    {
        return (std.cvb**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Address of the link slot at offset 0, the link szu follows with its loop rather than by
    /// recursion.
    /// </summary>
    internal static unsafe std.cvb** sui(std.cvb* _Pnode)
    {
        return (std.cvb**)_Pnode;
    }

    /// <summary>
    /// Reads the first 32-bit word of the container and returns it unchanged. szr and szs add their
    /// offsets to this same word.
    /// </summary>
    internal static unsafe std.cvb** suj(std.crp* a)
    {
        return *(int*)a;
    }

    /// <summary>
    /// Fills in a position object by writing the node pointer into its first word. Only _Pnode is
    /// kept, and a is returned so the call can be chained.
    /// </summary>
    internal static unsafe std.cve* sul(std.cve* a, std.cvd* _Pnode, std.cwc* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Inequality of two positions, judged only by their first words: true exactly when they hold
    /// different node pointers. It always gives the opposite of sun for the same pair.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool sum(std.cox* a, std.cox* _Right)
    {
        return (byte)((((*(int*)a == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Equality of two positions: true only when both first words hold the same node pointer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool sun(std.cox* a, std.cox* _Right)
    {
        return (byte)((*(int*)a == *(int*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Passes _Count cvd nodes at _Ptr to hga with a per-node size of 24, the same size tac uses
    /// for cvd nodes.
    /// </summary>
    internal static unsafe void sup(std.cwd* a, std.cvd* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Views the container through another pointer type at the same address. This cast and the
    /// similar ones below change only the type, never the address.
    /// </summary>
    internal static unsafe std.cwc* suq(std.ctm* a)
    {
        return (std.cwc*)a;
    }

    internal static unsafe std.cwd* sur(std.ctm* a)
    {
        return (std.cwd*)a;
    }

    /// <summary>
    /// cvd node link slot at offset 8. cvd nodes use the same three-link front layout as cvb nodes,
    /// but they are 24 bytes in size.
    /// </summary>
    internal static unsafe std.cvd** sus(std.cvd* _Pnode)
    {
        return (std.cvd**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// cvd link slot at offset 4.
    /// </summary>
    internal static unsafe std.cvd** sut(std.cvd* _Pnode)
    {
        return (std.cvd**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// cvd link slot at offset 0, the link tao follows in its loop.
    /// </summary>
    internal static unsafe std.cvd** suu(std.cvd* _Pnode)
    {
        return (std.cvd**)_Pnode;
    }

    /// <summary>
    /// Returns the first 32-bit word of the crq container, the same word tal and tam add 4 and 8
    /// to.
    /// </summary>
    internal static unsafe std.cvd** suv(std.crq* a)
    {
        return *(int*)a;
    }

    /// <summary>
    /// Stores the ctn node pointer in the first word of the position and returns that position.
    /// </summary>
    internal static unsafe std.cpq* sux(std.cpq* a, std.ctn* _Pnode, std.cto* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// Passes _Count ctn nodes to hga at 504 bytes each. tar uses the same size for this node type.
    /// </summary>
    internal static unsafe void suy(std.cwe* a, std.ctn* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 504u);
    }

    /// <summary>
    /// Address of the unsigned count field stored at offset 4 of the ctp object, after the word at
    /// offset 0 that sva exposes.
    /// </summary>
    internal static unsafe uint* suz(std.ctp* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cwe* sva(std.ctp* a)
    {
        return (std.cwe*)a;
    }

    /// <summary>
    /// Link slot at offset 4 of a ctn node. The element starts right after it, at offset 8, as tas
    /// shows.
    /// </summary>
    internal static unsafe std.ctn** svb(std.ctn* _Pnode)
    {
        return (std.ctn**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Stores _Ptr in the slot at offset 36 of the arj object. sve reads this slot, and svf and svg
    /// test it.
    /// </summary>
    internal static unsafe void svd(std.arj* a, std.axs* _Ptr)
    {
        *(int*)((nint)a + 36) = _Ptr;
    }

    /// <summary>
    /// Reads back the pointer held at offset 36.
    /// </summary>
    internal static unsafe std.axs* sve(std.arj* a)
    {
        return *(int*)((nint)a + 36);
    }

    /// <summary>
    /// True when the slot at offset 36 holds the address of the arj object itself. This differs
    /// from svg's zero test: a non-null slot can still point back at its own object.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool svf(std.arj* a)
    {
        return (byte)((*(int*)((nint)a + 36) == (nint)a) ? 1 : 0) != 0;
    }

    /// <summary>
    /// True when the slot at offset 36 is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool svg(std.arj* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Requests _Count contiguous 120-byte FDActor objects from hfz. With 32-bit sizes, szb's limit
    /// of 35791394 is the largest count that fits: 35791394 × 120 = 4294967280, and one more would
    /// pass 2^32.
    /// </summary>
    internal static unsafe FDActor* svh(std.cvg* a, uint _Count)
    {
        return (FDActor*)hfz(_Count, 120u, true);
    }

    /// <summary>
    /// Same request for 120-byte FDCharacter objects, bounded by sza's 35791394.
    /// </summary>
    internal static unsafe FDCharacter* svi(std.cvh* a, uint _Count)
    {
        return (FDCharacter*)hfz(_Count, 120u, true);
    }

    /// <summary>
    /// Returns a unchanged; the second operand plays no part in the result.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bau* svj(std.bau* a, std.bau* A_0)
    {
        return a;
    }

    /// <summary>
    /// Runs kpu on the member at offset 4 first, then passes the whole object to kia with size 8.
    /// The member is therefore handled while its enclosing object is still intact.
    /// </summary>
    internal static unsafe void svk(std.anp* a)
    {
        kpu((std.ard*)((nint)a + 4));
        kia(a, 8u);
    }

    internal static unsafe std.sn* wjv(std.ol* a)
    {
        return (std.sn*)a;
    }

    /// <summary>
    /// Returns the first word of the cwf position as its cvd node.
    /// </summary>
    internal static unsafe std.cvd* svl(std.cwf* a)
    {
        return *(int*)a;
    }

    /// <summary>
    /// Returns the first word of the cwg position as its cvb node. suc passes a cow position to taw
    /// through this cwg view.
    /// </summary>
    internal static unsafe std.cvb* svm(std.cwg* a)
    {
        return *(int*)a;
    }

    internal static unsafe void* svn(std.csb* a)
    {
        return a;
    }

    internal static unsafe std.cvk* svo(std.cwh* a)
    {
        return (std.cvk*)a;
    }

    internal static unsafe std.cwi* svp(std.cvm* a)
    {
        return (std.cwi*)a;
    }

    /// <summary>
    /// Copies the start word at offset 0 into the word at offset 4. tbd's length becomes zero,
    /// while the word at offset 8, and so svx's capacity, is left alone. Example: start 0x1000 and
    /// word 0x1010 both become 0x1000, so tbd returns 0.
    /// </summary>
    internal static unsafe void svs(std.csf* a)
    {
        *(int*)((nint)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Forwards _Where, _Count and _Val to tbc along with b as its output slot, then returns b so
    /// the caller can use the result directly.
    /// </summary>
    internal static unsafe std.cwj* svt(std.csf* a, std.cwj* b, std.coy _Where, uint _Count, std.cpe* _Val)
    {
        tbc(a, b, _Where, _Count, _Val);
        return b;
    }

    /// <summary>
    /// Address of element _Pos, stepping 4 bytes from the start pointer at offset 0. For example,
    /// _Pos 3 gives start + 12. The index is not compared with tbd, so callers must keep _Pos below
    /// the length.
    /// </summary>
    internal static unsafe std.cpe* svu(std.csf* a, uint _Pos)
    {
        return ((int)(_Pos * 4u)) + (*(int*)a);
    }

    /// <summary>
    /// Element limit for 4-byte elements: 1073741823 is 2^30 − 1, one less than 2^32 / 4. It does
    /// not depend on the object.
    /// </summary>
    internal static unsafe uint svv(std.csf* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Writes the start pointer into b, giving a position at the first element.
    /// </summary>
    internal static unsafe std.cwj* svw(std.csf* a, std.cwj* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Capacity in elements: the bytes between the start word at offset 0 and the word at offset 8,
    /// shifted right by 2. For example, 0x2000 and 0x2020 differ by 32 bytes, giving 8 elements.
    /// </summary>
    internal static unsafe uint svx(std.csf* a)
    {
        return (uint)((int)(*(int*)((nint)a + 8) - (*(int*)a)) >> 2);
    }

    /// <summary>
    /// Passes _Count 4-byte elements at _Ptr to hga, matching the 4-byte size tbb requests from
    /// hfz.
    /// </summary>
    internal static unsafe void svy(std.ctv* a, std.cpe* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Stores a ctx node pointer in the first word of the cpm position.
    /// </summary>
    internal static unsafe std.cpm* svz(std.cpm* a, std.ctx* _Pnode, std.cty* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// ctx nodes are handed to hga at 24 bytes each: two links at offsets 0 and 4, then the value
    /// at offset 8.
    /// </summary>
    internal static unsafe void swa(std.cwk* a, std.ctx* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Unsigned count field at offset 4 of ctz.
    /// </summary>
    internal static unsafe uint* swb(std.ctz* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cty* wra(std.ctz* a)
    {
        return (std.cty*)a;
    }

    internal static unsafe std.cwk* swc(std.ctz* a)
    {
        return (std.cwk*)a;
    }

    internal static unsafe std.ctx** swd(std.ctx* _Pnode)
    {
        return (std.ctx**)((nint)_Pnode + 4);
    }

    internal static unsafe std.ctx** swe(std.ctx* _Pnode)
    {
        return (std.ctx**)_Pnode;
    }

    /// <summary>
    /// Passes exactly one 24-byte ctx node to hga; the count is fixed at 1.
    /// </summary>
    internal static unsafe void swf(std.ctr* a, std.ctx* _Pnode)
    {
        hga(_Pnode, 1u, 24u);
    }

    /// <summary>
    /// Both overloads copy the first word of the csg object into b; only the result type differs.
    /// </summary>
    internal static unsafe std.cos* swg(std.csg* a, std.cos* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cpe* swg(std.csg* a, std.cpe* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cvo* swh(std.cwm* a)
    {
        return (std.cvo*)a;
    }

    internal static unsafe std.cwn* swi(std.cvq* a)
    {
        return (std.cwn*)a;
    }

    /// <summary>
    /// Same length reset as svs, for csj: the word at offset 4 becomes the start word and capacity
    /// is kept.
    /// </summary>
    internal static unsafe void swl(std.csj* a)
    {
        *(int*)((nint)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Forwards the request to tbo with b as its output slot and returns b.
    /// </summary>
    internal static unsafe std.cwo* swm(std.csj* a, std.cwo* b, std.coz _Where, uint _Count, std.cpf* _Val)
    {
        tbo(a, b, _Where, _Count, _Val);
        return b;
    }

    /// <summary>
    /// Address of element _Pos at 4 bytes per element from the start pointer; _Pos must stay below
    /// tbp.
    /// </summary>
    internal static unsafe std.cpf* swn(std.csj* a, uint _Pos)
    {
        return ((int)(_Pos * 4u)) + (*(int*)a);
    }

    internal static unsafe uint swo(std.csj* a)
    {
        return 1073741823u;
    }

    internal static unsafe std.cwo* swp(std.csj* a, std.cwo* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// csj capacity, (word at 8 − word at 0) / 4.
    /// </summary>
    internal static unsafe uint swq(std.csj* a)
    {
        return (uint)((int)(*(int*)((nint)a + 8) - (*(int*)a)) >> 2);
    }

    internal static unsafe void swr(std.cub* a, std.cpf* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal static unsafe std.cpn* sws(std.cpn* a, std.cud* _Pnode, std.cue* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// cud nodes are also 24 bytes, with links at offsets 0 and 4 and the value at offset 8.
    /// </summary>
    internal static unsafe void swt(std.cwp* a, std.cud* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    internal static unsafe uint* swu(std.cuf* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cue* wrd(std.cuf* a)
    {
        return (std.cue*)a;
    }

    internal static unsafe std.cwp* swv(std.cuf* a)
    {
        return (std.cwp*)a;
    }

    internal static unsafe std.cud** sww(std.cud* _Pnode)
    {
        return (std.cud**)((nint)_Pnode + 4);
    }

    internal static unsafe std.cud** swx(std.cud* _Pnode)
    {
        return (std.cud**)_Pnode;
    }

    /// <summary>
    /// Passes a single cud node to hga.
    /// </summary>
    internal static unsafe void swy(std.cts* a, std.cud* _Pnode)
    {
        hga(_Pnode, 1u, 24u);
    }

    /// <summary>
    /// Overloads copying the first word of the csk object into b.
    /// </summary>
    internal static unsafe std.cot* swz(std.csk* a, std.cot* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cpf* swz(std.csk* a, std.cpf* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cws* sxa(std.cwr* a)
    {
        return (std.cws*)a;
    }

    internal unsafe static std.cws* wtl(std.cwr* a) {
        return (std.cws*)a;
    }

    /// <summary>
    /// Reads the float stored at offset 0 of cws.
    /// </summary>
    internal static unsafe float* sxb(std.cws* a)
    {
        return (float*)a;
    }

    internal unsafe static std.con* sxc(std.cws* a) {
        return (std.con*)a;
    }

    internal unsafe static std.aap* sxd(std.csh* a) {
        return (std.aap*)a;
    }

    internal static unsafe std.cvs* sxe(std.cwt* a)
    {
        return (std.cvs*)a;
    }

    internal unsafe static std.cwu* sxf(std.cvu* a) {
        return (std.cwu*)a;
    }

    /// <summary>
    /// Empties the csm range by setting the word at offset 4 to the start word, keeping capacity.
    /// </summary>
    internal static unsafe void sxi(std.csm* a)
    {
        *(int*)((nint)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Forwards to tcb with b as its output slot and returns b.
    /// </summary>
    internal static unsafe std.cwv* sxj(std.csm* a, std.cwv* b, std.cpa _Where, uint _Count, std.cpg* _Val)
    {
        tcb(a, b, _Where, _Count, _Val);
        return b;
    }

    /// <summary>
    /// Address of element _Pos, 4 bytes each; the caller keeps _Pos below tcc.
    /// </summary>
    internal static unsafe std.cpg* sxk(std.csm* a, uint _Pos)
    {
        return ((int)(_Pos * 4u)) + (*(int*)a);
    }

    internal static unsafe uint sxl(std.csm* a)
    {
        return 1073741823u;
    }

    internal static unsafe std.cwv* sxm(std.csm* a, std.cwv* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// csm capacity in 4-byte elements from the words at offsets 0 and 8.
    /// </summary>
    internal static unsafe uint sxn(std.csm* a)
    {
        return (uint)((int)(*(int*)((nint)a + 8) - (*(int*)a)) >> 2);
    }

    internal static unsafe void sxo(std.cuh* a, std.cpg* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal static unsafe std.cpo* sxp(std.cpo* a, std.cuj* _Pnode, std.cuk* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// cuj nodes are 24 bytes, the size that sxv and tch also use.
    /// </summary>
    internal static unsafe void sxq(std.cww* a, std.cuj* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    internal static unsafe uint* sxr(std.cul* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cuk* wrg(std.cul* a)
    {
        return (std.cuk*)a;
    }

    internal static unsafe std.cww* sxs(std.cul* a)
    {
        return (std.cww*)a;
    }

    internal static unsafe std.cuj** sxt(std.cuj* _Pnode)
    {
        return (std.cuj**)((nint)_Pnode + 4);
    }

    internal static unsafe std.cuj** sxu(std.cuj* _Pnode)
    {
        return (std.cuj**)_Pnode;
    }

    /// <summary>
    /// Passes a single cuj node to hga.
    /// </summary>
    internal static unsafe void sxv(std.ctt* a, std.cuj* _Pnode)
    {
        hga(_Pnode, 1u, 24u);
    }

    internal static unsafe std.cou* sxw(std.csn* a, std.cou* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cpg* sxw(std.csn* a, std.cpg* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cwz* sxx(std.cwy* a)
    {
        return (std.cwz*)a;
    }

    internal unsafe static std.cwz* wts(std.cwy* a) {
        return (std.cwz*)a;
    }

    /// <summary>
    /// FNV-1a 32-bit hash of the first four bytes of the Speed key, in address order. It starts
    /// from 2166136261, and for each byte it XORs the byte in, then multiplies by 16777619 with
    /// 32-bit wraparound. A first byte of 1 gives 2166136261 ^ 1 = 2166136260 before the first
    /// multiply. Byte-equal keys always hash alike, and the container a is never read.
    /// </summary>
    internal static unsafe uint sxy(std.cxa* a, FDVoiceSpec.Speed* _Keyval)
    {
        return ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    /// <summary>
    /// Reads the float stored at offset 0 of cwz.
    /// </summary>
    internal static unsafe float* sxz(std.cwz* a)
    {
        return (float*)a;
    }

    internal unsafe static std.coo* sya(std.cwz* a) {
        return (std.coo*)a;
    }

    internal unsafe static std.cop* syb(std.cso* a) {
        return (std.cop*)a;
    }

    internal unsafe static std.cvw* syc(std.cxb* a) {
        return (std.cvw*)a;
    }

    internal static unsafe std.cxc* syd(std.cvy* a)
    {
        return (std.cxc*)a;
    }

    /// <summary>
    /// Empties the csq range by setting the word at offset 4 to the start word; the word at offset
    /// 8 is untouched.
    /// </summary>
    internal static unsafe void syg(std.csq* a)
    {
        *(int*)((nint)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Forwards to tco with b as its output slot and returns b.
    /// </summary>
    internal static unsafe std.cxd* syh(std.csq* a, std.cxd* b, std.cpb _Where, uint _Count, std.cph* _Val)
    {
        tco(a, b, _Where, _Count, _Val);
        return b;
    }

    /// <summary>
    /// Address of element _Pos, 4 bytes each, from the start pointer; _Pos must stay below tcp.
    /// </summary>
    internal static unsafe std.cph* syi(std.csq* a, uint _Pos)
    {
        return ((int)(_Pos * 4u)) + (*(int*)a);
    }

    internal static unsafe uint syj(std.csq* a)
    {
        return 1073741823u;
    }

    internal static unsafe std.cxd* syk(std.csq* a, std.cxd* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// csq capacity, computed like svx.
    /// </summary>
    internal static unsafe uint syl(std.csq* a)
    {
        return (uint)((int)(*(int*)((nint)a + 8) - (*(int*)a)) >> 2);
    }

    internal static unsafe void sym(std.cun* a, std.cph* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal static unsafe std.cpp* syn(std.cpp* a, std.cup* _Pnode, std.cuq* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    /// <summary>
    /// cup nodes are 24 bytes, matching syt and tcu.
    /// </summary>
    internal static unsafe void syo(std.cxe* a, std.cup* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    internal static unsafe uint* syp(std.cur* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cuq* wrj(std.cur* a)
    {
        return (std.cuq*)a;
    }

    internal static unsafe std.cxe* syq(std.cur* a)
    {
        return (std.cxe*)a;
    }

    internal static unsafe std.cup** syr(std.cup* _Pnode)
    {
        return (std.cup**)((nint)_Pnode + 4);
    }

    internal static unsafe std.cup** sys(std.cup* _Pnode)
    {
        return (std.cup**)_Pnode;
    }

    /// <summary>
    /// Passes a single cup node to hga.
    /// </summary>
    internal static unsafe void syt(std.ctu* a, std.cup* _Pnode)
    {
        hga(_Pnode, 1u, 24u);
    }

    internal static unsafe std.cov* syu(std.csr* a, std.cov* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cph* syu(std.csr* a, std.cph* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe std.cxh* syv(std.cxg* a)
    {
        return (std.cxh*)a;
    }

    internal unsafe static std.cxh* wtz(std.cxg* a) {
        return (std.cxh*)a;
    }

    /// <summary>
    /// Same FNV-1a computation as sxy, here over the first four bytes of a Pitch key. A Speed key
    /// and a Pitch key with identical bytes therefore produce the same value.
    /// </summary>
    internal static unsafe uint syw(std.cxi* a, FDVoiceSpec.Pitch* _Keyval)
    {
        return ((((*(byte*)_Keyval ^ 2166136261u) * 16777619u ^ *(byte*)((nint)_Keyval + 1)) * 16777619u ^ *(byte*)((nint)_Keyval + 2)) * 16777619u ^ *(byte*)((nint)_Keyval + 3)) * 16777619u;
    }

    /// <summary>
    /// Reads the float stored at offset 0 of cxh.
    /// </summary>
    internal static unsafe float* syx(std.cxh* a)
    {
        return (float*)a;
    }

    internal unsafe static std.coq* syy(std.cxh* a) {
        return (std.coq*)a;
    }

    internal unsafe static std.cor* syz(std.css* a) {
        return (std.cor*)a;
    }

    /// <summary>
    /// Count limit for 120-byte elements, floor(2^32 / 120) = 35791394, used with svi's allocation
    /// size.
    /// </summary>
    internal static unsafe uint sza(std.cvh* _Al)
    {
        return 35791394u;
    }

    /// <summary>
    /// The same 120-byte limit, for svh's FDActor allocation.
    /// </summary>
    internal static unsafe uint szb(std.cvg* _Al)
    {
        return 35791394u;
    }

    internal static unsafe std.cxm* szc(std.cxl* a)
    {
        return (std.cxm*)a;
    }

    internal static unsafe std.cwa* szd(std.cxm* a)
    {
        return (std.cwa*)a;
    }

    internal static unsafe std.cwb* sze(std.cxm* a)
    {
        return (std.cwb*)a;
    }

    /// <summary>
    /// Runs taw on the position viewed as cwg, then returns the same position, so the step and its
    /// result share one object.
    /// </summary>
    internal static unsafe std.cow* suc(std.cow* a)
    {
        taw((std.cwg*)a);
        return a;
    }

    /// <summary>
    /// Stores the cvb node pointer in the first word of the cow position.
    /// </summary>
    internal static unsafe std.cow* szf(std.cow* a, std.cvb* _Pnode, std.cwa* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cvb** szg(std.cvb* _Pnode)
    {
        return (std.cvb**)((nint)_Pnode + 8);
    }

    internal static unsafe std.cvb** szh(std.cvb* _Pnode)
    {
        return (std.cvb**)((nint)_Pnode + 4);
    }

    internal static unsafe std.cvb** szi(std.cvb* _Pnode)
    {
        return (std.cvb**)_Pnode;
    }

    /// <summary>
    /// cvb nodes are handed to hga at 520 bytes each, the size szu uses when freeing a tree.
    /// </summary>
    internal static unsafe void szj(std.cxn* a, std.cvb* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 520u);
    }

    /// <summary>
    /// Unsigned count field at offset 4 of ctl; wrp gives the word at offset 0.
    /// </summary>
    internal static unsafe uint* szk(std.ctl* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal unsafe static std.cvb** wrp(std.ctl* a) {
        return (std.cvb**)a;
    }

    /// <summary>
    /// Start of the value area at offset 16 of a cvb node, after the three links and the two flag
    /// bytes. szu finds an FDElement 8 bytes into this area.
    /// </summary>
    internal static unsafe std.cxo* szn(std.cvb* _Pnode)
    {
        return (std.cxo*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Flag byte at offset 13. szu stops its walk at any node where this byte is nonzero.
    /// </summary>
    internal static unsafe sbyte* szo(std.cvb* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    /// <summary>
    /// Byte at offset 12 of a cvb node.
    /// </summary>
    internal static unsafe sbyte* szp(std.cvb* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// Adds 4 to the head pointer held in the first word, giving the address of the head's link
    /// slot at offset 4, the slot suh addresses for any node.
    /// </summary>
    internal static unsafe std.cvb** szr(std.crp* a)
    {
        return (*(int*)a) + 4;
    }

    /// <summary>
    /// Same as szr but with offset 8, the head's slot that sug addresses.
    /// </summary>
    internal static unsafe std.cvb** szs(std.crp* a)
    {
        return (*(int*)a) + 8;
    }

    /// <summary>
    /// Frees the subtree under _Rootnode. Along the chain of offset-0 links it first recursively
    /// frees the offset-8 subtree, then reads the offset-0 link, passes the FDElement at node + 24
    /// to twh, and gives the 520-byte node to hga. Recursion depth grows only in the offset-8
    /// direction, because the offset-0 direction is a loop. A node whose byte at 13 is nonzero ends
    /// the walk and is not freed, so starting at such a node does nothing.
    /// </summary>
    internal static unsafe void szu(std.crp* a, std.cvb* _Rootnode)
    {
        std.cvb* pointer = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                szu(a, *(int*)((nint)pointer + 8));
                // The next node is read before the current one goes to hga, so the loop never
                // reads a node after handing it off.
                pointer = *(int*)pointer;
                std.cxo* pointer2 = (std.cxo*)((nint)_Rootnode + 16);
                // The element goes to twh before the node storage holding it goes to hga.
                twh((FDElement*)((nint)pointer2 + 8));
                hga(_Rootnode, 1u, 520u);
                _Rootnode = pointer;
            } while (*(sbyte*)((nint)pointer + 13) == 0);
        }
    }

    internal static unsafe std.cxq* szv(std.cxp* a)
    {
        return (std.cxq*)a;
    }

    internal static unsafe std.cwc* szw(std.cxq* a)
    {
        return (std.cwc*)a;
    }

    internal static unsafe std.cwd* szx(std.cxq* a)
    {
        return (std.cwd*)a;
    }

    /// <summary>
    /// Runs tau on the position viewed as cwf and returns the same position.
    /// </summary>
    internal static unsafe std.cox* suo(std.cox* a)
    {
        tau((std.cwf*)a);
        return a;
    }

    internal static unsafe std.cox* szy(std.cox* a, std.cvd* _Pnode, std.cwc* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cvd** szz(std.cvd* _Pnode)
    {
        return (std.cvd**)((nint)_Pnode + 8);
    }

    internal static unsafe std.cvd** taa(std.cvd* _Pnode)
    {
        return (std.cvd**)((nint)_Pnode + 4);
    }

    internal static unsafe std.cvd** tab(std.cvd* _Pnode)
    {
        return (std.cvd**)_Pnode;
    }

    /// <summary>
    /// Passes _Count 24-byte cvd nodes to hga.
    /// </summary>
    internal static unsafe void tac(std.cxr* a, std.cvd* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    internal static unsafe uint* tad(std.ctm* a)
    {
        return (uint*)((nint)a + 4);
    }

    internal static unsafe std.cvd** wrq(std.ctm* a)
    {
        return (std.cvd**)a;
    }

    /// <summary>
    /// Value area at offset 16 of a cvd node, after the links and the flag bytes at 12 and 13.
    /// </summary>
    internal static unsafe std.cxs* tah(std.cvd* _Pnode)
    {
        return (std.cxs*)((nint)_Pnode + 16);
    }

    internal static unsafe sbyte* tai(std.cvd* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* taj(std.cvd* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// Head pointer from the first word plus 4: the address of the head's offset-4 link slot.
    /// </summary>
    internal static unsafe std.cvd** tal(std.crq* a)
    {
        return (*(int*)a) + 4;
    }

    /// <summary>
    /// Head pointer plus 8: the head's offset-8 slot.
    /// </summary>
    internal static unsafe std.cvd** tam(std.crq* a)
    {
        return (*(int*)a) + 8;
    }

    /// <summary>
    /// Same walk as szu, over 24-byte cvd nodes: recurse on offset 8, loop along offset 0, stop at
    /// a nonzero byte at 13. Nothing is called on the value before each node goes to hga.
    /// </summary>
    internal static unsafe void tao(std.crq* a, std.cvd* _Rootnode)
    {
        std.cvd* pointer = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                tao(a, *(int*)((nint)pointer + 8));
                pointer = *(int*)pointer;
                hga(_Rootnode, 1u, 24u);
                _Rootnode = pointer;
            } while (*(sbyte*)((nint)pointer + 13) == 0);
        }
    }

    internal static unsafe std.cwe* tap(std.cvf* a)
    {
        return (std.cwe*)a;
    }

    internal static unsafe std.ctn** taq(std.ctn* _Pnode)
    {
        return (std.ctn**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Passes _Count 504-byte ctn nodes to hga.
    /// </summary>
    internal static unsafe void tar(std.cxt* a, std.ctn* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 504u);
    }

    /// <summary>
    /// FDElement at offset 8 of a ctn node, right after the links at offsets 0 and 4.
    /// </summary>
    internal static unsafe FDElement* tas(std.ctn* _Pnode)
    {
        return (FDElement*)((nint)_Pnode + 8);
    }

    internal static unsafe void* tat(std.arj* a)
    {
        return (void*)a;
    }

    internal static unsafe std.cwf* tav(std.cwf* a, std.cvd* _Pnode, std.cwc* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cwg* tax(std.cwg* a, std.cvb* _Pnode, std.cwa* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cwi* tay(std.cwh* a)
    {
        return (std.cwi*)a;
    }

    /// <summary>
    /// Builds a position over cpe elements by storing _Parg in its first word; the container
    /// argument is not stored.
    /// </summary>
    internal static unsafe std.cwj* taz(std.cwj* a, std.cpe* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = _Parg;
        return a;
    }

    internal static unsafe uint tba(std.cvk* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Requests _Count 4-byte elements from hfz. tbe and svy pass these back to hga with the same
    /// element size.
    /// </summary>
    internal static unsafe std.cpe* tbb(std.cvk* a, uint _Count)
    {
        return (std.cpe*)hfz(_Count, 4u, true);
    }

    /// <summary>
    /// Pointer slot at offset 8 of cvm; wru gives the slot at offset 0.
    /// </summary>
    internal unsafe static std.cpe** wrs(std.cvm* a) {
        return (std.cpe**)((nint)a + 8);
    }

    internal unsafe static std.cpe** wru(std.cvm* a) {
        return (std.cpe**)a;
    }

    internal unsafe static std.cvk* wrv(std.cvm* a) {
        return (std.cvk*)a;
    }

    /// <summary>
    /// Length in elements: the bytes between the words at offsets 0 and 4, divided by 4. For
    /// example, 0x1000 and 0x100C give 3. This stays at or below svx's capacity while the word at 4
    /// does not pass the word at 8.
    /// </summary>
    internal static unsafe uint tbd(std.csf* a)
    {
        return (uint)((int)(*(int*)((nint)a + 4) - (*(int*)a)) >> 2);
    }

    internal static unsafe void tbe(std.cxu* a, std.cpe* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal unsafe static std.cty* wrw(std.cvn* a) {
        return (std.cty*)a;
    }

    internal static unsafe std.cwk* tbf(std.cvn* a)
    {
        return (std.cwk*)a;
    }

    /// <summary>
    /// Stores a ctx node pointer in the first word of a and returns a.
    /// </summary>
    internal static unsafe std.cpe* tbg(std.cpe* a, std.ctx* _Pnode, std.cty* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.ctx** tbh(std.ctx* _Pnode)
    {
        return (std.ctx**)((nint)_Pnode + 4);
    }

    internal static unsafe void tbi(std.cxv* a, std.ctx* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Value at offset 8 of a 24-byte ctx node, which leaves 16 bytes for it after the two links.
    /// </summary>
    internal static unsafe std.cqi* tbj(std.ctx* _Pnode)
    {
        return (std.cqi*)((nint)_Pnode + 8);
    }

    internal unsafe static std.cwn* tbk(std.cwm* a) {
        return (std.cwn*)a;
    }

    /// <summary>
    /// Position over cpf elements holding _Parg in its first word.
    /// </summary>
    internal static unsafe std.cwo* tbl(std.cwo* a, std.cpf* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = _Parg;
        return a;
    }

    internal static unsafe uint tbm(std.cvo* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Requests _Count 4-byte cpf elements from hfz.
    /// </summary>
    internal static unsafe std.cpf* tbn(std.cvo* a, uint _Count)
    {
        return (std.cpf*)hfz(_Count, 4u, true);
    }

    internal unsafe static std.cpf** wrz(std.cvq* a) {
        return (std.cpf**)((nint)a + 8);
    }

    internal unsafe static std.cpf** wsb(std.cvq* a) {
        return (std.cpf**)a;
    }

    internal unsafe static std.cvo* wsc(std.cvq* a) {
        return (std.cvo*)a;
    }

    /// <summary>
    /// csj length, (word at 4 − word at 0) / 4.
    /// </summary>
    internal static unsafe uint tbp(std.csj* a)
    {
        return (uint)((int)(*(int*)((nint)a + 4) - (*(int*)a)) >> 2);
    }

    internal static unsafe void tbq(std.cxw* a, std.cpf* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal unsafe static std.cue* wsd(std.cvr* a) {
        return (std.cue*)a;
    }

    internal static unsafe std.cwp* tbr(std.cvr* a)
    {
        return (std.cwp*)a;
    }

    internal static unsafe std.cpf* tbs(std.cpf* a, std.cud* _Pnode, std.cue* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cud** tbt(std.cud* _Pnode)
    {
        return (std.cud**)((nint)_Pnode + 4);
    }

    internal static unsafe void tbu(std.cxx* a, std.cud* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Value at offset 8 of a 24-byte cud node.
    /// </summary>
    internal static unsafe std.cqk* tbv(std.cud* _Pnode)
    {
        return (std.cqk*)((nint)_Pnode + 8);
    }

    internal unsafe static std.aap* tbw(std.cwr* a) {
        return (std.aap*)a;
    }

    internal unsafe static std.cwu* tbx(std.cwt* a) {
        return (std.cwu*)a;
    }

    internal static unsafe std.cwv* tby(std.cwv* a, std.cpg* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = _Parg;
        return a;
    }

    internal static unsafe uint tbz(std.cvs* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Requests _Count 4-byte cpg elements from hfz.
    /// </summary>
    internal static unsafe std.cpg* tca(std.cvs* a, uint _Count)
    {
        return (std.cpg*)hfz(_Count, 4u, true);
    }

    internal unsafe static std.cpg** wsh(std.cvu* a) {
        return (std.cpg**)((nint)a + 8);
    }

    internal unsafe static std.cpg** wsj(std.cvu* a) {
        return (std.cpg**)a;
    }

    internal unsafe static std.cvs* wsk(std.cvu* a) {
        return (std.cvs*)a;
    }

    /// <summary>
    /// csm length, (word at 4 − word at 0) / 4.
    /// </summary>
    internal static unsafe uint tcc(std.csm* a)
    {
        return (uint)((int)(*(int*)((nint)a + 4) - (*(int*)a)) >> 2);
    }

    internal static unsafe void tcd(std.cxy* a, std.cpg* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal unsafe static std.cuk* wsl(std.cvv* a) {
        return (std.cuk*)a;
    }

    internal static unsafe std.cww* tce(std.cvv* a)
    {
        return (std.cww*)a;
    }

    internal static unsafe std.cpg* tcf(std.cpg* a, std.cuj* _Pnode, std.cuk* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cuj** tcg(std.cuj* _Pnode)
    {
        return (std.cuj**)((nint)_Pnode + 4);
    }

    internal static unsafe void tch(std.cxz* a, std.cuj* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Value at offset 8 of a 24-byte cuj node.
    /// </summary>
    internal static unsafe std.cqm* tci(std.cuj* _Pnode)
    {
        return (std.cqm*)((nint)_Pnode + 8);
    }

    internal unsafe static std.cop* tcj(std.cwy* a) {
        return (std.cop*)a;
    }

    internal unsafe static std.cxc* tck(std.cxb* a) {
        return (std.cxc*)a;
    }

    internal static unsafe std.cxd* tcl(std.cxd* a, std.cph* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = _Parg;
        return a;
    }

    internal static unsafe uint tcm(std.cvw* a, std._Nil A_0)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Requests _Count 4-byte cph elements from hfz.
    /// </summary>
    internal static unsafe std.cph* tcn(std.cvw* a, uint _Count)
    {
        return (std.cph*)hfz(_Count, 4u, true);
    }

    internal unsafe static std.cph** wsp(std.cvy* a) {
        return (std.cph**)((nint)a + 8);
    }

    internal unsafe static std.cph** wsr(std.cvy* a) {
        return (std.cph**)a;
    }

    internal unsafe static std.cvw* wss(std.cvy* a) {
        return (std.cvw*)a;
    }

    /// <summary>
    /// csq length, (word at 4 − word at 0) / 4.
    /// </summary>
    internal static unsafe uint tcp(std.csq* a)
    {
        return (uint)((int)(*(int*)((nint)a + 4) - (*(int*)a)) >> 2);
    }

    internal static unsafe void tcq(std.cya* a, std.cph* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 4u);
    }

    internal unsafe static std.cuq* wst(std.cvz* a) {
        return (std.cuq*)a;
    }

    internal static unsafe std.cxe* tcr(std.cvz* a)
    {
        return (std.cxe*)a;
    }

    internal static unsafe std.cph* tcs(std.cph* a, std.cup* _Pnode, std.cuq* _Plist)
    {
        *(int*)a = _Pnode;
        return a;
    }

    internal static unsafe std.cup** tct(std.cup* _Pnode)
    {
        return (std.cup**)((nint)_Pnode + 4);
    }

    internal static unsafe void tcu(std.cyb* a, std.cup* _Ptr, uint _Count)
    {
        hga(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Value at offset 8 of a 24-byte cup node.
    /// </summary>
    internal static unsafe std.cqo* tcv(std.cup* _Pnode)
    {
        return (std.cqo*)((nint)_Pnode + 8);
    }

    internal unsafe static std.cor* tcw(std.cxg* a) {
        return (std.cor*)a;
    }

    /// <summary>
    /// Same offset-16 value area as szn, for cvb nodes.
    /// </summary>
    internal static unsafe std.cxo* tcz(std.cvb* _Pnode)
    {
        return (std.cxo*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Same offset-13 flag byte that ends the szu walk.
    /// </summary>
    internal static unsafe sbyte* tda(std.cvb* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    internal static unsafe sbyte* tdb(std.cvb* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    internal unsafe static std.cwa* wsx(std.ctl* a) {
        return (std.cwa*)a;
    }

    /// <summary>
    /// Same offset-16 value area as tah, for cvd nodes.
    /// </summary>
    internal static unsafe std.cxs* tde(std.cvd* _Pnode)
    {
        return (std.cxs*)((nint)_Pnode + 16);
    }
}
