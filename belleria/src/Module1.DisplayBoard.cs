internal partial class Module1
{
    internal static unsafe std.brg* qlb(std.brg* self)
    {
        *(int*)((nint)self + 8) = *(int*)((nint)self + 8) + -1;
        return self;
    }

    internal static unsafe std.bqt* qlc(std.bqt* self, std.bxl* _Pnode, std.byw* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe FDPoint* qld(FDPoint* self, pn* other)
    {
        *(int*)self = *(int*)self + *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + *(int*)((nint)other + 4);
        return self;
    }

    internal static unsafe std.cbs* qlf(std.cbs* self, double* _This_arg, double* value)
    {
        *(int*)self = (int)value;
        *(int*)((nint)self + 4) = (int)_This_arg;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qlh(boost.iterators.brl* f1, boost.iterators.brl* f2, boost.mpl.ep tag)
    {
        return *(int*)((nint)f1 + 8) == *(int*)((nint)f2 + 8);
    }

    internal static unsafe void qli(std.bub* self, std.bub* _Other)
    {
        qli(self, *(int*)_Other, *(int*)((nint)_Other + 4));
    }

    internal static unsafe FDDataID* qlj(FDDataID* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bth* qlk(std.bth* _Arg)
    {
        return _Arg;
    }

    internal static unsafe j.__l2.bql* qln(j.__l2.bql* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bqr* qlq(std.bqr* self, std.bqr _First, std.bqr _Last, FDUUID* _Val)
    {
        std.ed tag = default;
        qqa(self, _First, _Last, _Val, tag);
        return self;
    }

    internal static unsafe std.bwk* qls(std.bwk* self, std._Zero_then_variadic_args_t tag, FWPFBeatBoardPane** value)
    {
        *(int*)self = *(int*)value;
        return self;
    }

    internal static unsafe std.buv* qlt(std.buv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qib(std.bvl* self, std.bvl* _Other, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Throw)
    {
        qke(self, *(int*)_Other, *(int*)((nint)_Other + 4), _Throw);
    }

    internal static unsafe void qlw(std.bvc* self, std.bvc* _Other, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Throw)
    {
        qoa(self, *(int*)_Other, *(int*)((nint)_Other + 4), _Throw);
    }

    internal static unsafe std.bxe* qlx(std.bxe* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.DialogImp** value)
    {
        *(int*)self = *(int*)value;
        return self;
    }

    internal static unsafe std.bwh* qly(std.bwh* self, std._Zero_then_variadic_args_t tag, FDMemObject** value)
    {
        *(int*)self = *(int*)value;
        return self;
    }

    internal static unsafe std.btu* qlz(std.btu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.caf* qma(std.caf* self, std.btu* allocator)
    {
        return self;
    }

    internal static unsafe std.buv* qmb(std.buv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.byj* qmc(std.byj* self, std.bxd* allocator)
    {
        return self;
    }

    internal static unsafe void qmd(std.bxd* _Al, FDUUID** _Ptr)
    {
    }

    internal static unsafe std.bxd* qme(std.bxd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bwd* qmf(std.bwd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.byr* qmg(std.byr* self, std._One_then_variadic_args_t tag, std.bwd* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bwf* qmh(std.bwf* self, std.btu* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)qok(self, 0, 0);
        return self;
    }

    internal static unsafe FDDisplayBoardDelegate** qmi(FDDisplayBoardDelegate** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qmj(sbyte* first, sbyte* last, std.lx* allocator, std.dr tag)
    {
    }

    internal static unsafe std.og* qmk(std.og* self, std.bxd* allocator)
    {
        return self;
    }

    internal static unsafe void qmm(std.cae* _Al, std.bxa** _Ptr)
    {
    }

    internal static unsafe void qmn(std.bqq* _First, std.bqq* _Last, std.bxi* _Al, std.ed tag)
    {
    }

    internal static unsafe void qmo(std.cah* _Al, std.bxl** _Ptr)
    {
    }

    internal static unsafe std.bqq* qmq(std.bqq* _First, std.bqq* _Last, std.bqq* _Dest, std.bxi* _Al)
    {
        std._Any_tag anyTag = default;
        std._General_ptr_iterator_tag categoryTag = default;
        return qso(_First, _Last, _Dest, _Al, categoryTag, anyTag);
    }

    internal static unsafe std.bqq* qms(std.bqq* _Src)
    {
        return _Src;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* qmu(std._Trivially_copyable_ptr_iterator_tag* self, std.bqq** first, std.bqq** last)
    {
        return self;
    }

    internal static unsafe std.bqq* qmv(std.bqq* _First, std.bqq* _Last, std.bqq* _Dest, std._Trivially_copyable_ptr_iterator_tag tag)
    {
        // The byte count is taken from the source range and the block is copied to end at _Dest,
        // so _Dest is the end of the destination, as in a backward copy. The return value is that
        // destination's start.
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        // memmove is used because the source and destination ranges may overlap inside the same
        // buffer.
        return (std.bqq*)memmove((void*)((nint)_Dest - (int)byteCount), (void*)_First, byteCount);
    }

    internal static unsafe boost.mpl.ep* qnb(boost.mpl.ep* p)
    {
        return p;
    }

    internal static unsafe std.bys* qnf(std.bys* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.cai* qni(std.bqq* self)
    {
        // The stored value starts 8 bytes into the node, after the node's leading fields.
        return (std.cai*)(*(int*)self + 8);
    }

    internal static unsafe std.bqq* qfe(std.bqq* self)
    {
        *(int*)self = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qnj(std.bqs* self, std.bqs* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe std.bxl* qnk(std.bwf* self)
    {
        return qok(self, 0, 0);
    }

    internal static unsafe void qnm(std.brv* self)
    {
        float maxLoadFactor = *(float*)self;
        uint bucketCount = (uint)(*(int*)((nint)self + 28));
        // The table grows only when size divided by bucket count exceeds the stored maximum load
        // factor; reaching it exactly does not trigger a rehash.
        if (maxLoadFactor < (float)(uint)(*(int*)((nint)self + 8)) / (float)bucketCount)
        {
            uint newBucketCount = bucketCount;
            if (newBucketCount < 512u)
            {
                // Small tables grow eightfold so a burst of inserts causes few rehashes; for
                // example 64 buckets become 512.
                newBucketCount = newBucketCount << 3;
            }
            else if (newBucketCount < 536870911u)
            {
                // Larger tables only double, and this stops at 536870911 buckets so the count
                // cannot overflow; past that the count stays the same and the rehash still runs.
                newBucketCount = newBucketCount << 1;
            }
            // The bucket count must be updated before the rehash so elements land in buckets of
            // the new size.
            qal(self, newBucketCount);
            qon(self);
        }
    }

    internal static unsafe uint qnn(std.brv* self, std.fq* _Keyval)
    {
        uint hash = juf((std.ajz*)self, _Keyval);
        // The mask at offset 24 is applied to the hash instead of a modulo, which only gives a
        // valid bucket while the bucket count is a power of two; for example a hash of 77 with
        // mask 7 picks bucket 5.
        return (uint)(*(int*)((nint)self + 24)) & hash;
    }

    internal static unsafe std.ga* qnu(std.ccc* self)
    {
        return (std.ga*)self;
    }

    internal static unsafe std.ga* qnv(std.ccb* self)
    {
        return (std.ga*)self;
    }

    internal static unsafe FDUUID* qob(std.buv* self, uint _Count)
    {
        // Allocates _Count elements of 20 bytes each; the third argument is passed to hfz as true.
        return (FDUUID*)hfz(_Count, 20u, true);
    }

    internal static unsafe std.buv* qoc(std.buv* self, std.buv* _Right)
    {
        return self;
    }

    internal static unsafe std.bxl* qof(std.bqs* self)
    {
        return (std.bxl*)(*(int*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qog(std.bqs* self, std.bqs* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.cai* qoj(std.bqs* self)
    {
        return (std.cai*)(*(int*)self + 8);
    }

    internal static unsafe std.bqs* qfs(std.bqs* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.bqq* qop(std.brv* self, uint _Bucket)
    {
        // Each bucket takes 8 bytes in the array at offset 12; this returns its second word, 4
        // bytes past the first word returned by qoq.
        return (std.bqq*)((int)(_Bucket * 8u) + *(int*)((nint)self + 12) + 4);
    }

    internal static unsafe std.bqq* qoq(std.brv* self, uint _Bucket)
    {
        return (std.bqq*)((int)(_Bucket * 8u) + *(int*)((nint)self + 12));
    }

    internal static unsafe float qor(std.brv* self)
    {
        return *(float*)self;
    }

    internal static unsafe float qos(std.brv* self)
    {
        // The current load factor, size over bucket count; for example 12 elements in 8 buckets
        // gives 1.5. It is unguarded, so a zero bucket count divides by zero.
        return (float)(uint)(*(int*)((nint)self + 8)) / (float)(uint)(*(int*)((nint)self + 28));
    }

    internal static unsafe uint qot(std.brv* self)
    {
        return (uint)(*(int*)((nint)self + 28));
    }

    internal static unsafe std.bqu* qnt(std.brv* self, std.bqu* result, std.bqt _Where)
    {
        qom((std.btt*)((nint)self + 4), result, _Where);
        return result;
    }

    internal static unsafe std.bqr* qou(std.bqr* self, uint _Off, std._Container_base12* _Pdeque)
    {
        *(int*)self = (int)_Pdeque;
        *(int*)((nint)self + 4) = (int)_Off;
        return self;
    }

    internal static unsafe FDUUID** qov(std.bwt* self, uint _Count)
    {
        // Allocates _Count pointer slots of 4 bytes each.
        return (FDUUID**)hfz(_Count, 4u, true);
    }

    internal static unsafe uint qox(std.bss* self)
    {
        // A fixed maximum element count reported for 20-byte elements.
        return 214748364u;
    }

    internal static unsafe void qoy(std.bvc* self, FDItem* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        // The old control block is released before the new pointer and control block are stored,
        // so the previous owner's count drops once.
        uint oldRep = (uint)(*(int*)((nint)self + 4));
        if (oldRep != 0u)
        {
            // hgf runs only when a control block is present; an empty pointer has nothing to
            // release.
            hgf(oldRep);
        }
        *(int*)((nint)self + 4) = (int)_Other_rep;
        *(int*)self = (int)_Other_ptr;
    }

    internal static unsafe FDUUID* qoz(std.bxd* self, uint _Count)
    {
        return (FDUUID*)hfz(_Count, 20u, true);
    }

    internal static unsafe std.bqq* qpa(std.bts* self, uint _Pos)
    {
        return (std.bqq*)((int)(_Pos * 4u) + *(int*)self);
    }

    internal static unsafe std.bqq* qpb(std.bqu* self, std.bqq* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.bxl* qpd(std.byu* self, uint _Count)
    {
        return (std.bxl*)hfz(_Count, 36u, true);
    }

    internal static unsafe std.byw* woq(std.bwf* self)
    {
        return (std.byw*)self;
    }

    internal static unsafe float* wnw(std.brv* self)
    {
        return (float*)self;
    }

    internal static unsafe uint qpf(std.brv* self)
    {
        return (uint)(*(int*)((nint)self + 8));
    }

    internal static unsafe std.cek* qpg(std.cek* self, uint _Off, std._Container_base12* _Pdeque)
    {
        *(int*)self = (int)_Pdeque;
        *(int*)((nint)self + 4) = (int)_Off;
        return self;
    }

    internal static unsafe FDUUID** qph(std.byj* self, uint _Count)
    {
        return (FDUUID**)hfz(_Count, 4u, true);
    }

    internal static unsafe uint qpi(std.buv* self, std._Nil nil)
    {
        return 214748364u;
    }

    internal static unsafe std.byw* wot(std.cag* self)
    {
        return (std.byw*)self;
    }

    internal static unsafe std.bxl* qpj(std.cah* self, uint _Count)
    {
        return (std.bxl*)hfz(_Count, 36u, true);
    }

    internal static unsafe uint qpk(std.btt* self)
    {
        return (uint)(*(int*)((nint)self + 4));
    }

    internal static unsafe uint qpl(std.bxd* _Al)
    {
        return 214748364u;
    }

    internal static unsafe uint* wop(std.bwf* self)
    {
        return (uint*)((nint)self + 4);
    }

    internal static unsafe uint qpm(std.bxd* self)
    {
        return 214748364u;
    }

    internal static unsafe std.bqq* qpo(std.bqq* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void qpp(std.brh* self, FDBeatDisplayBoard* _Px, std._Ref_count_base* _Rx)
    {
        // Releases the previous control block first, as in qoy, then takes over _Px and _Rx
        // without changing their counts here.
        uint oldRep = (uint)(*(int*)((nint)self + 4));
        if (oldRep != 0u)
        {
            hgf(oldRep);
        }
        *(int*)((nint)self + 4) = (int)_Rx;
        *(int*)self = (int)_Px;
        // When the new object is not null, the field at offset 12 of the object is set up with the
        // same pointer and control block, so the object can later reach its own owner.
        if (_Px != null)
        {
            // This is skipped for null so that no object field is touched for an empty pointer.
            qtz((std.bvl*)((nint)_Px + 12), _Px, _Rx);
        }
    }

    internal static unsafe std.ccb* qpq(std.ccb* self, std._Exact_args_t tag, double* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }

    internal static unsafe std.cew* qpr(std.cew* self, double* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qps(boost.iterators.brp* self, boost.iterators.brp* x)
    {
        return *(int*)((nint)self + 8) == *(int*)((nint)x + 8);
    }

    internal static unsafe std.fq* qpu(std.cai* _Val)
    {
        return (std.fq*)_Val;
    }

    internal static unsafe std.cai* qpw(std.cai* _Arg)
    {
        return _Arg;
    }

    internal static unsafe j.__l2.bql* qpy(j.__l2.bql* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FWPFBeatBoardPane** qqb(FWPFBeatBoardPane** _Arg)
    {
        return _Arg;
    }

    internal static unsafe belleria.win.wpf.DialogImp** qqd(belleria.win.wpf.DialogImp** _Arg)
    {
        return _Arg;
    }

    internal static unsafe FDMemObject** qqe(FDMemObject** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qqf(std.bxd* self, FDUUID** _Ptr)
    {
    }

    internal static unsafe std.bxi* qqg(std.bxi* self, std.bwd* _Right)
    {
        return self;
    }

    internal static unsafe std.cag* qqh(std.cag* self, std._One_then_variadic_args_t tag, std.btu* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void qqj(std.cae* self, std.bxa** _Ptr)
    {
    }

    internal static unsafe void qqk(std.bxi* self, std.bqq* _Ptr)
    {
    }

    internal static unsafe void qql(std.cah* self, std.bxl** _Ptr)
    {
    }

    internal static unsafe std.bqq* qqn(std.bqq* _First, std.bqq* _Last, std.bqq* _Dest, std.bxi* _Al)
    {
        std._Any_tag anyTag = default;
        std._General_ptr_iterator_tag categoryTag = default;
        return qso(_First, _Last, _Dest, _Al, categoryTag, anyTag);
    }

    internal static unsafe std.bqq** qqo(std.bqq** _Dest, std.bqq* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe std.bqq* qqr(std.bqq* _First, std.bqq* _Last, std.bqq* _Dest)
    {
        // Same backward copy as qmv: _Dest marks the end of the target, and the copy starts
        // byteCount bytes before it.
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        return (std.bqq*)memmove((void*)((nint)_Dest - (int)byteCount), (void*)_First, byteCount);
    }

    internal static unsafe FDUUID** qqw(FDUUID** _First, FDUUID** _Last, FDUUID** _Dest, std.bwt* _Al)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        // Forward copy of a pointer range; memmove tolerates overlap. The returned pointer is one
        // past the last byte written.
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (FDUUID**)((nint)_Dest + (int)byteCount);
    }

    internal static unsafe void qqy(FDUUID** _First, FDUUID** _Last, std.bwt* _Al)
    {
    }

    internal static unsafe std.buv* qqz(std.buv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qra(std.byu* self, std.bxl** _Ptr, std.bxl** value)
    {
        // A null target slot is skipped silently and nothing is written.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }

    internal static unsafe void* qre(std.cez* self)
    {
        return (void*)((nint)self + 4);
    }

    internal static unsafe FDVisitorStatus qrg(std.cez* self, FDDisplayBoard* board)
    {
        return psw((j.__l2.bql*)((nint)self + 4), board);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bwd* qrj(std.bwd* self, std.bwd* _Right)
    {
        return self;
    }

    internal static unsafe std.byw* qrk(std.byw* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.bqr* qrm(std.bqr* self)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
        return self;
    }

    internal static unsafe FDUUID* qrn(std.bqr* self)
    {
        return qrw((std.cek*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qro(std.cek* self, std.cek* _Right)
    {
        // Only the offsets are compared, so the two iterators must belong to the same container
        // for the result to mean anything.
        return *(int*)((nint)self + 4) != *(int*)((nint)_Right + 4);
    }

    internal static unsafe void qrp(std.cff* self, std.cez* _Ptr, uint _Count)
    {
        // Frees _Count blocks of 12 bytes each.
        hga((void*)_Ptr, _Count, 12u);
    }

    internal static unsafe j.__l2.bql* qrq(std.cez* self)
    {
        return (j.__l2.bql*)((nint)self + 4);
    }

    internal static unsafe j.__l2.bql* wov(std.cez* self)
    {
        return (j.__l2.bql*)((nint)self + 4);
    }

    internal static unsafe std.ob* qrr(std.cez* self)
    {
        return (std.ob*)((nint)self + 4);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.caf* qrs(std.caf* self, std.caf* other)
    {
        return self;
    }

    internal static unsafe uint qrt(std.btt* self)
    {
        // A fixed maximum element count reported for 36-byte nodes.
        return 119304647u;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qru(std.cek* self, std.cek* _Right)
    {
        return *(int*)((nint)self + 4) == *(int*)((nint)_Right + 4);
    }

    internal static unsafe std.cek* qrv(std.cek* self)
    {
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
        return self;
    }

    internal static unsafe j.__l2.bql* qrx(std.cfj* self)
    {
        return (j.__l2.bql*)self;
    }

    internal static unsafe j.__l2.bql* wox(std.cfj* self)
    {
        return (j.__l2.bql*)self;
    }

    internal static unsafe std.ob* qry(std.cfj* self)
    {
        return (std.ob*)self;
    }

    internal static unsafe void qrz(std.cfk* self, std.cez* _Ptr, uint _Count)
    {
        hga((void*)_Ptr, _Count, 12u);
    }

    internal static unsafe uint qsa(std.byu* self, std._Nil nil)
    {
        return 119304647u;
    }

    internal static unsafe std.byu* wor(std.bwf* self)
    {
        return (std.byu*)self;
    }

    internal static unsafe std.byu* wou(std.cag* self)
    {
        return (std.byu*)self;
    }

    internal static unsafe uint qsb(std.cah* _Al)
    {
        return 119304647u;
    }

    internal static unsafe uint qsc(std.cah* self)
    {
        return 119304647u;
    }

    internal static unsafe FDDisplayBoard* qsd(FDDisplayBoard* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qse(FDBeatDisplayBoard* _Ptr, std._Ref_count_base* _Refptr, FDDisplayBoard* unused)
    {
        // Same setup as in qpp: only a non-null object has the field at offset 12 set from the
        // pointer and control block.
        if (_Ptr != null)
        {
            qtz((std.bvl*)((nint)_Ptr + 12), _Ptr, _Refptr);
        }
    }

    internal static unsafe double* qsf(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bqu* qsh(std.bqu* _Arg)
    {
        return _Arg;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qsi(j.__l2.bql* _Arg)
    {
        // Always true; the visitor argument is not examined.
        return true;
    }

    internal static unsafe std.cff* qsj(std.cff* self, std.ob* _Right)
    {
        return self;
    }

    internal static unsafe std.byu* qsm(std.byu* self, std.btu* _Right)
    {
        return self;
    }

    internal static unsafe void qsn(std.bwd* _Al, std.bqq* _Ptr)
    {
    }

    internal static unsafe std.bqq* qsp(std.bqq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FDUUID** qss(FDUUID** _Src)
    {
        return _Src;
    }

    internal static unsafe FDUUID** qst(FDUUID** _First, FDUUID** _Last, FDUUID** _Dest, std.bwt* _Al)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (FDUUID**)((nint)_Dest + (int)byteCount);
    }

    internal static unsafe FDUUID*** qsu(FDUUID*** _Dest, FDUUID** _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe void qsw(FDUUID** first, FDUUID** last, std.bwt* allocator, std.dr tag)
    {
    }

    internal static unsafe std.bxl** qsx(std.bxl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qsy(std.cah* _Al, std.bxl** _Ptr, std.bxl** value)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }

    internal static unsafe std.cff* qsz(std.cff* self, std.ob* _Right)
    {
        return self;
    }

    internal static unsafe j.__l2.bql* qtb(j.__l2.bql* _Val)
    {
        return _Val;
    }

    internal static unsafe FDVisitorStatus qtc(std.bqx tag, j.__l2.bql* visitor, FDDisplayBoard* board)
    {
        return psw(visitor, board);
    }

    internal static unsafe std.ob* wow(std.cez* self)
    {
        return (std.ob*)((nint)self + 4);
    }

    internal static unsafe void* wom(std.btr* self)
    {
        return (void*)self;
    }

    internal static unsafe std.ob* woy(std.cfj* self)
    {
        return (std.ob*)self;
    }

    internal static unsafe j.__l2.bql* qtf(j.__l2.bql* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FDVisitorStatus qtg(j.__l2.bql* _Obj, FDDisplayBoard* board)
    {
        return psw(_Obj, board);
    }

    internal static unsafe std.bqq* qth(std.bqq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void qti(FDBeatDisplayBoard* _Ptr, std.cgm* _Es, std._Ref_count_base* _Refptr)
    {
        qtz((std.bvl*)_Es, _Ptr, _Refptr);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qsi(j.__l2.bql* visitor, std.ed tag)
    {
        return true;
    }

    internal static unsafe std.cfk* qtk(std.cfk* self, std.ob* other)
    {
        return self;
    }

    internal static unsafe std.cah* qtn(std.cah* self, std.btu* allocator)
    {
        return self;
    }

    internal static unsafe void qto(std.bwd* allocator, std.bqq* _Ptr, std.dr tag)
    {
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* qts(std._Really_trivial_ptr_iterator_tag* self, FDUUID*** first, FDUUID*** last)
    {
        return self;
    }

    internal static unsafe FDUUID** qtt(FDUUID** _First, FDUUID** _Last, FDUUID** _Dest, std.bwt* allocator, std._Really_trivial_ptr_iterator_tag categoryTag, std.dr tag)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (FDUUID**)((nint)_Dest + (int)byteCount);
    }

    internal static unsafe void qtu(std.cah* self, std.bxl** _Ptr, std.bxl** value)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)value;
        }
    }

    internal static unsafe FDVisitorStatus qty(j.__l2.bql* _Obj, FDDisplayBoard* board)
    {
        return psw(_Obj, board);
    }

    internal static unsafe std.bqq* quc(std.bqq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FDUUID** que(FDUUID** _First, FDUUID** _Last, FDUUID** _Dest)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (FDUUID**)((nint)_Dest + (int)byteCount);
    }

    internal static unsafe j.__l2.bql* quh(j.__l2.bql* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bth* pxg(std.bth* self, std.bth* _Right)
    {
        // Ownership moves: the source is cleared before self takes the pointer, so only one holder
        // keeps the object.
        FDMemObject* released = (FDMemObject*)(*(int*)_Right);
        *(int*)_Right = 0;
        *(int*)self = (int)released;
        return self;
    }

    internal static unsafe FDMemObject* qux(std.bth* self)
    {
        // Hands the pointer to the caller and leaves self empty; after this the caller is
        // responsible for the object.
        int released = *(int*)self;
        *(int*)self = 0;
        return (FDMemObject*)released;
    }

    internal static unsafe FDMemObject** wnx(std.btv* self)
    {
        return (FDMemObject**)self;
    }

    internal static unsafe FDMemObject** woj(std.bwh* self)
    {
        return (FDMemObject**)self;
    }

    internal static unsafe std.btw* qva(std.btw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.btv* qvb(std.btv* self, FDMemObject* _Ptr, std.btw* _Dt)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    internal static unsafe std.bwh* qvc(std.bwh* self, std._One_then_variadic_args_t tag, std.btw* _Val1, FDMemObject** value)
    {
        *(int*)self = *(int*)value;
        return self;
    }

    internal static unsafe CMFCDynamicLayout* qvh(CWnd* self)
    {
        return (CMFCDynamicLayout*)(*(int*)((nint)self + 88));
    }

    internal static unsafe int qvi(CRect* self)
    {
        // Width of the rectangle, right minus left; it is negative when the rectangle is inverted.
        return *(int*)((nint)self + 8) - *(int*)self;
    }

    internal static unsafe int qvj(CRect* self)
    {
        // Height of the rectangle, bottom minus top.
        return *(int*)((nint)self + 12) - *(int*)((nint)self + 4);
    }

    internal static unsafe void qvk(CWnd* self, tagRECT* lpRect)
    {
        // The window handle is read from offset 32 of the CWnd object.
        GetClientRect((HWND__*)(*(int*)((nint)self + 32)), lpRect);
    }

    internal static unsafe CRect* qvl(CRect* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 12) = 0;
        return self;
    }

    internal static unsafe int qvm(CWnd* self, int nSBFlags, uint nArrowFlags)
    {
        return EnableScrollBar((HWND__*)(*(int*)((nint)self + 32)), (uint)nSBFlags, nArrowFlags);
    }

    internal static unsafe HICON__* qvn(CWinApp* self, char* lpszResourceName)
    {
        // Resource type 12 is the cursor group type, so the module that holds the cursor resource
        // is the one searched.
        return LoadCursorW(AfxFindResourceHandle(lpszResourceName, 12), lpszResourceName);
    }

    internal static unsafe CWinApp* AfxGetApp()
    {
        // The application object is read from offset 4 of the module state, so this must run where
        // a module state is current.
        return (CWinApp*)(*(int*)((nint)AfxGetModuleState() + 4));
    }

    internal static unsafe HICON__* qvo(CWinApp* self, uint nIDResource)
    {
        // A numeric ID is passed in the low word of a string pointer, the Win32 convention for
        // integer resource names; IDs above 65535 are truncated.
        char* resourceName = (char*)(ushort)nIDResource;
        // Resource type 14 is the icon group type.
        return LoadIconW(AfxFindResourceHandle(resourceName, 14), resourceName);
    }

    internal static unsafe CWnd* qvp()
    {
        return vpi(GetFocus());
    }

    internal static unsafe belleria.win.wpf.TemplateChooserDlgPImpl* qvq(belleria.win.wpf.TemplateChooserDialog* self)
    {
        return (belleria.win.wpf.TemplateChooserDlgPImpl*)(*(int*)((nint)self + 4));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qvt(FDCommandImp* self)
    {
        // Always reports true, whatever the state of the command.
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qvu(FDCommandImp* self)
    {
        // Always reports false.
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qvv(FDCommandImp* self, FDCommandUIObject* uiObject)
    {
        // Always reports false, and uiObject is ignored.
        return false;
    }

    internal static unsafe void qwe(FDFileSpec* self)
    {
        uint refCount = (uint)(*(int*)((nint)self + 4));
        // Only a present control block is released.
        if (refCount != 0u)
        {
            hgf(refCount);
        }
    }

    internal static System.Windows.Controls.Button qwh(System.Windows.DependencyObject depObj, int tag)
    {
        if (depObj != null)
        {
            // The child count is read again on every pass; the search goes depth first, checking
            // each child before walking into it.
            for (int x = 0; x < System.Windows.Media.VisualTreeHelper.GetChildrenCount(depObj); x++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(depObj, x);
                if (child is System.Windows.Controls.Button item)
                {
                    // A Tag that is not a boxed int, for example a string "5", never matches.
                    if (item.Tag is int itemTag && itemTag == tag)
                    {
                        return item;
                    }
                }

                // Buttons nested anywhere below are found too; the first match in visual order
                // wins.
                System.Windows.Controls.Button childItem = qwh(child, tag);
                if (childItem != null)
                {
                    return childItem;
                }
            }
        }
        // A null root or no matching button gives null.
        return null;
    }

    internal static unsafe System.Windows.Controls.ListBox qwk(belleria.win.wpf.TemplateChooserDlgPImpl* self)
    {
        return qxg((cjt*)((nint)self + 4)).templateFilesList;
    }

    internal static unsafe System.Windows.Controls.ListBox qwl(belleria.win.wpf.TemplateChooserDlgPImpl* self)
    {
        return qxg((cjt*)((nint)self + 4)).categoriesList;
    }

    internal static unsafe void qwq(belleria.win.wpf.TemplateChooserDialog* self)
    {
        belleria.win.wpf.FWPFDisplayMgr.ShowDialog(qxh((cjt*)(*(int*)((nint)self + 4) + 4)));
    }

    internal static unsafe void* qwx(FDTemplatePreviewMgr* self, uint flags)
    {
        vqz(self);
        // Bit 0 of flags asks for the memory to be freed after the destructor runs. Without it,
        // only the destructor runs, for objects whose storage is owned elsewhere.
        if ((flags & 1u) != 0u)
        {
            // Frees 16 bytes.
            delete((void*)self, 16u);
        }
        return (void*)self;
    }

    internal static unsafe IShellItem** qwy(ATL.cjq* self)
    {
        return (IShellItem**)self;
    }

    internal static unsafe IShellItem* qwz(ATL.cjq* self)
    {
        return (IShellItem*)(*(int*)self);
    }

    internal static unsafe ATL.cjp* qxb(ATL.cjp* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe ATL.cjs* qxd(ATL.cjr* self)
    {
        return (ATL.cjs*)(*(int*)self);
    }

    internal static unsafe ATL.cjo* qxf(ATL.cjo* self)
    {
        *(int*)self = 0;
        return self;
    }
}
