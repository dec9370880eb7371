/*
 * Native memory helpers for table settings: accessors, construction and release routines, and
 * comparisons that read and write fixed byte offsets of caller-owned structures. The hash tables
 * share one layout: a float maximum load factor at offset 0, a list object from offset 4, the
 * element count at 8, the bucket array pointer at 12 and the bucket count at 28. Several methods
 * compute a load factor from offsets 8 and 28, and mmo grows the bucket count when it passes the
 * limit. Shared-pointer pairs keep the object pointer at offset 0 and the reference-count block at
 * offset 4; the old block is released before the new pair is stored. Per-key predicates compare a
 * UUID with one captured in a closure and set or clear flag bytes at offsets 120 and 121 of an
 * FDTableSettings target.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Native release of a block given only its pointer; with SetLastError set, the OS error code
    /// can be read after the call.
    /// </summary>
    [DllImport(
        "",
        EntryPoint = "",
        SetLastError = true,
        CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete([In] void* pointer);

    /// <summary>
    /// Overload that also receives a size; mra and mri call it from their finally blocks when
    /// construction does not finish.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete([In] void* pointer, [In] uint size);

    /// <summary>
    /// Compares two UUIDs in native code; the result is marshalled as a one-byte bool. mwh, mwn and
    /// mwt pass it addresses four bytes into their objects, or zero when the object pointer is
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return:
        MarshalAs(
        UnmanagedType.U1)]
    internal static extern unsafe bool vef([In] boost.uuids.uuid* left, [In] boost.uuids.uuid* right);

    /// <summary>
    /// Native routine that mra calls on the column storage, passing the options, the alignment, the
    /// data type and an int value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FDTableTypes.Column* jlu(
        [In] FDTableTypes.Column* column,
        [In] std.fq* options,
        [In] FD.Alignment alignment,
        [In] FDTableTypes.Column.DataType dataType,
        [In] int value);

    /// <summary>
    /// Grows the bucket count when the load factor (element count at offset 8 divided by bucket
    /// count at offset 28) is above the maximum stored at offset 0. For example, 9 elements in 8
    /// buckets with a maximum of 1.0 gives 1.125, so 8 becomes 64; at 1024 buckets the count only
    /// doubles.
    /// </summary>
    internal static unsafe void mmo(std.anp* self)
    {
        uint newBucketCount;
        uint bucketCount;
        float maxLoadFactor;

        maxLoadFactor = (float)(*((float*)self));
        bucketCount = (uint)(*((int*)((nint)((void*)self) + (nint)28)));
        // The division is done in double, then rounded to float before the comparison.
        if ((double)maxLoadFactor < (double)(float)((double)(float)((double)(*((uint*)((nint)((void*)self) + (nint)8)))) / (double)(float)((double)bucketCount)))
        {
            newBucketCount = bucketCount;
            // Below 512 buckets the count is multiplied by 8 (shift by 3); from 512 up to just
            // under 536870911 it doubles; at or above that it stays the same, which keeps the
            // shift from overflowing 32 bits.
            if (newBucketCount < 512U)
            {
                newBucketCount = newBucketCount << 3;
            }
            else if (newBucketCount < 536870911U)
            {
                newBucketCount = newBucketCount << 1;
            }

            // kia receives the new bucket count first, then mpd runs on the same table; they are
            // called in that order.
            kia(self, newBucketCount);
            mpd(self);
        }
    }

    /// <summary>
    /// Returns self unchanged and copies nothing from _Right.
    /// </summary>
    [SpecialName]
    internal static unsafe std.auz* mms(std.auz* self, std.auz* _Right) => self;

    [SpecialName]
    internal static unsafe std.bbl* mmt(std.bbl* self, std.bbl* other) => self;

    /// <summary>
    /// Sets both 4-byte words of the object to zero and returns it.
    /// </summary>
    internal static unsafe std.bad* mmu(std.bad* self)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        *((int*)((void*)((nint)((void*)self) + (nint)4))) = (int)0;
        return self;
    }

    [SpecialName]
    internal static unsafe std.ayf* mmv(std.ayf* self, std.ayf* _Right) => self;

    /// <summary>
    /// Reads the first 4-byte word of self and returns it as a pointer. mmx, mmy, mmz, moh, moq and
    /// mpa work the same way on their own types.
    /// </summary>
    internal static unsafe FDTableTypes.ColumnGroup* mmw(std.akb* self) => (FDTableTypes.ColumnGroup*)(*((int*)self));

    internal static unsafe std.agf* mmx(std.akc* self) => (std.agf*)(*((int*)self));

    internal static unsafe FDTableTypes.ColumnPrefs* mmy(std.akd* self) => (FDTableTypes.ColumnPrefs*)(*((int*)self));

    internal static unsafe std.fq* mmz(std.ake* self) => (std.fq*)(*((int*)self));

    /// <summary>
    /// Passes the block, its element count and an element size of 8 to hga. The mn*, mo* and mp*
    /// helpers of this kind pass 8 or 12, depending on the element type.
    /// </summary>
    internal static unsafe void mnk(std.bdy* self, std.bdk* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    /// <summary>
    /// Returns the address 4 bytes into self as a typed pointer. wjw returns the same address, and
    /// mnm returns it as std.ob*.
    /// </summary>
    internal static unsafe belleria.win.wpf.ab.__l2.aju* mnl(std.bdk* self) => (belleria.win.wpf.ab.__l2.aju*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ab.__l2.aju* wjw(std.bdk* self) => (belleria.win.wpf.ab.__l2.aju*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mnm(std.bdk* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe void mnn(std.bdz* self, std.bdl* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)12U);
    }

    internal static unsafe belleria.win.wpf.ab.__l25.ajt* mno(std.bdl* self) => (belleria.win.wpf.ab.__l25.ajt*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ab.__l25.ajt* wjy(std.bdl* self) => (belleria.win.wpf.ab.__l25.ajt*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mnp(std.bdl* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe void mnq(std.bea* self, std.bdm* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ag.__l2.ajs* mnr(std.bdm* self) => (belleria.win.wpf.ag.__l2.ajs*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ag.__l2.ajs* wka(std.bdm* self) => (belleria.win.wpf.ag.__l2.ajs*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mns(std.bdm* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe void mnt(std.beb* self, std.bdn* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ad.__l2.ajr* mnu(std.bdn* self) => (belleria.win.wpf.ad.__l2.ajr*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ad.__l2.ajr* wkc(std.bdn* self) => (belleria.win.wpf.ad.__l2.ajr*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mnv(std.bdn* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe void mnw(std.bec* self, std.bdo* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ah.__l2.ajq* mnx(std.bdo* self) => (belleria.win.wpf.ah.__l2.ajq*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ah.__l2.ajq* wke(std.bdo* self) => (belleria.win.wpf.ah.__l2.ajq*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mny(std.bdo* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe void mnz(std.bed* self, std.bdt* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)12U);
    }

    internal static unsafe belleria.win.wpf.ai.__l2.ajp* moa(std.bdt* self) => (belleria.win.wpf.ai.__l2.ajp*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe belleria.win.wpf.ai.__l2.ajp* wkg(std.bdt* self) => (belleria.win.wpf.ai.__l2.ajp*)((void*)((nint)((void*)self) + (nint)4));

    internal static unsafe std.ob* mob(std.bdt* self) => (std.ob*)((void*)((nint)((void*)self) + (nint)4));

    /// <summary>
    /// Stores the node pointer in the first word of the iterator; _Plist is not stored.
    /// </summary>
    internal static unsafe std.alg* moc(std.alg* self, std.bbz* _Pnode, std.bca* _Plist)
    {
        *((std.bbz**)((void*)((nint)((void*)self) + (nint)0))) = (std.bbz*)(_Pnode);
        return self;
    }

    [SpecialName]
    internal static unsafe std.bal* mod(std.bal* self, std.bal* other) => self;

    [SpecialName]
    internal static unsafe std.bam* mog(std.bam* self, std.bam* other) => self;

    internal static unsafe std.awk* moh(std.akg* self) => (std.awk*)(*((int*)self));

    /// <summary>
    /// Sets the stored pointer word to zero and returns self.
    /// </summary>
    internal static unsafe std.akg* ktp(std.akg* self)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        return self;
    }

    /// <summary>
    /// Address of the second 4-byte slot of bucket _Bucket, with 8-byte buckets starting at the
    /// pointer read from offset 12. With a base of 0x1000 and bucket 3 this gives 0x101C; wgz gives
    /// 0x1018.
    /// </summary>
    internal static unsafe std.ald* wgy(std.amt* self, uint _Bucket) => (std.ald*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)) + 4);

    internal static unsafe std.ald* wgz(std.amt* self, uint _Bucket) => (std.ald*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)));

    /// <summary>
    /// Maximum load factor, read as a float from offset 0.
    /// </summary>
    internal static unsafe float mom(std.amt* self) => (float)(*((float*)self));

    /// <summary>
    /// Current load factor: element count divided by bucket count. With a bucket count of 0 the
    /// floating-point division gives +Infinity, or NaN when the element count is also 0.
    /// </summary>
    internal static unsafe float mon(std.amt* self) => (float)((float)((double)((float)((double)(*((uint*)((nint)((void*)self) + (nint)8)))) / (double)(float)((double)(*((uint*)((nint)((void*)self) + (nint)28)))))));

    /// <summary>
    /// Bucket count, read from offset 28.
    /// </summary>
    internal static unsafe uint moo(std.amt* self) => (uint)(*((int*)((void*)((nint)((void*)self) + (nint)28))));

    /// <summary>
    /// Passes the list object at offset 4, the result slot and _Where on to knt, then returns the
    /// caller's result pointer.
    /// </summary>
    internal static unsafe std.aln* kfn(std.amt* self, std.aln* result, std.alj _Where)
    {
        knt((std.aqd*)((void*)((nint)((void*)self) + (nint)4)), result, (std.alj)_Where);
        return result;
    }

    [SpecialName]
    internal static unsafe std.bao* mop(std.bao* self, std.bao* other) => self;

    internal static unsafe std.atu* moq(std.akh* self) => (std.atu*)(*((int*)self));

    internal static unsafe std.akh* koi(std.akh* self)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        return self;
    }

    /// <summary>
    /// Same bucket arithmetic as wgy and wgz, applied to std.amv: 8 bytes per bucket, base pointer
    /// at offset 12, +4 for the second slot.
    /// </summary>
    internal static unsafe std.ale* whf(std.amv* self, uint _Bucket) => (std.ale*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)) + 4);

    internal static unsafe std.ale* whg(std.amv* self, uint _Bucket) => (std.ale*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)));

    internal static unsafe float mov(std.amv* self) => (float)(*((float*)self));

    internal static unsafe float mow(std.amv* self) => (float)((float)((double)((float)((double)(*((uint*)((nint)((void*)self) + (nint)8)))) / (double)(float)((double)(*((uint*)((nint)((void*)self) + (nint)28)))))));

    internal static unsafe uint mox(std.amv* self) => (uint)(*((int*)((void*)((nint)((void*)self) + (nint)28))));

    /// <summary>
    /// Passes the list at offset 4 on to kom and returns result.
    /// </summary>
    internal static unsafe std.alo* kgh(std.amv* self, std.alo* result, std.alk _Where)
    {
        kom((std.aqh*)((void*)((nint)((void*)self) + (nint)4)), result, (std.alk)_Where);
        return result;
    }

    /// <summary>
    /// Returns a fixed constant; self is not read.
    /// </summary>
    internal static unsafe uint moy(std.amw* self) => (uint)(119304647U);

    [SpecialName]
    internal static unsafe std.bat* moz(std.bat* self, std.bat* other) => self;

    internal static unsafe std.axi* mpa(std.aki* self) => (std.axi*)(*((int*)self));

    internal static unsafe std.aki* kvq(std.aki* self)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        return self;
    }

    /// <summary>
    /// Bucket slot addresses for std.anp, the table that mmo resizes; whr gives the first slot and
    /// this method gives the slot 4 bytes after it.
    /// </summary>
    internal static unsafe std.alf* whq(std.anp* self, uint _Bucket) => (std.alf*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)) + 4);

    internal static unsafe std.alf* whr(std.anp* self, uint _Bucket) => (std.alf*)((int)(_Bucket * 8U) + *((int*)((nint)((void*)self) + (nint)12)));

    internal static unsafe float mpf(std.anp* self) => (float)(*((float*)self));

    /// <summary>
    /// Load factor of the std.anp table, computed in the same way as mmo's check.
    /// </summary>
    internal static unsafe float mpg(std.anp* self) => (float)((float)((double)((float)((double)(*((uint*)((nint)((void*)self) + (nint)8)))) / (double)(float)((double)(*((uint*)((nint)((void*)self) + (nint)28)))))));

    internal static unsafe uint mph(std.anp* self) => (uint)(*((int*)((void*)((nint)((void*)self) + (nint)28))));

    /// <summary>
    /// Passes the list at offset 4 on to kpv and returns result.
    /// </summary>
    internal static unsafe std.alp* kie(std.anp* self, std.alp* result, std.all _Where)
    {
        kpv((std.ard*)((void*)((nint)((void*)self) + (nint)4)), result, (std.all)_Where);
        return result;
    }

    [SpecialName]
    internal static unsafe std.bbm* mpi(std.bbm* self, std.bbm* other) => self;

    /// <summary>
    /// Reinterprets self as another pointer type at the same address, with no offset. mpk and the
    /// later mp* and mq* accessors follow the same pattern.
    /// </summary>
    internal static unsafe belleria.win.wpf.ab.__l2.aju* mpj(std.beg* self) => (belleria.win.wpf.ab.__l2.aju*)(((void*)self));

    internal static unsafe belleria.win.wpf.ab.__l2.aju* wki(std.beg* self) => (belleria.win.wpf.ab.__l2.aju*)(((void*)self));

    internal static unsafe std.ob* mpk(std.beg* self) => (std.ob*)(((void*)self));

    internal static unsafe void mpm(std.beh* self, std.bdk* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ab.__l25.ajt* mpn(std.bei* self) => (belleria.win.wpf.ab.__l25.ajt*)(((void*)self));

    internal static unsafe belleria.win.wpf.ab.__l25.ajt* wkk(std.bei* self) => (belleria.win.wpf.ab.__l25.ajt*)(((void*)self));

    internal static unsafe std.ob* mpo(std.bei* self) => (std.ob*)(((void*)self));

    internal static unsafe void mpp(std.bej* self, std.bdl* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)12U);
    }

    internal static unsafe belleria.win.wpf.ag.__l2.ajs* mpq(std.bek* self) => (belleria.win.wpf.ag.__l2.ajs*)(((void*)self));

    internal static unsafe belleria.win.wpf.ag.__l2.ajs* wkm(std.bek* self) => (belleria.win.wpf.ag.__l2.ajs*)(((void*)self));

    internal static unsafe std.ob* mpr(std.bek* self) => (std.ob*)(((void*)self));

    internal static unsafe void mps(std.bel* self, std.bdm* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ad.__l2.ajr* mpt(std.bem* self) => (belleria.win.wpf.ad.__l2.ajr*)(((void*)self));

    internal static unsafe belleria.win.wpf.ad.__l2.ajr* wko(std.bem* self) => (belleria.win.wpf.ad.__l2.ajr*)(((void*)self));

    internal static unsafe std.ob* mpu(std.bem* self) => (std.ob*)(((void*)self));

    internal static unsafe void mpv(std.ben* self, std.bdn* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ah.__l2.ajq* mpw(std.beo* self) => (belleria.win.wpf.ah.__l2.ajq*)(((void*)self));

    internal static unsafe belleria.win.wpf.ah.__l2.ajq* wkq(std.beo* self) => (belleria.win.wpf.ah.__l2.ajq*)(((void*)self));

    internal static unsafe std.ob* mpx(std.beo* self) => (std.ob*)(((void*)self));

    internal static unsafe void mpy(std.bep* self, std.bdo* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)8U);
    }

    internal static unsafe belleria.win.wpf.ai.__l2.ajp* mpz(std.beq* self) => (belleria.win.wpf.ai.__l2.ajp*)(((void*)self));

    internal static unsafe belleria.win.wpf.ai.__l2.ajp* wks(std.beq* self) => (belleria.win.wpf.ai.__l2.ajp*)(((void*)self));

    internal static unsafe std.ob* mqa(std.beq* self) => (std.ob*)(((void*)self));

    internal static unsafe void mqb(std.ber* self, std.bdt* _Ptr, uint _Count)
    {
        hga((void*)(_Ptr), (uint)(_Count), (uint)12U);
    }

    /// <summary>
    /// Address of element _Pos in an array of 4-byte entries whose base pointer is the first word
    /// of self; for _Pos 5 this is the base plus 20.
    /// </summary>
    internal static unsafe std.ald* wij(std.aqc* self, uint _Pos) => (std.ald*)((int)(_Pos * 4U) + *((int*)self));

    /// <summary>
    /// Copies the iterator's first word (its node pointer) into result and returns result.
    /// </summary>
    internal static unsafe std.ald* mqc(std.aln* self, std.ald* result)
    {
        *((int*)result) = *((int*)self);
        return result;
    }

    internal static unsafe float* wfg(std.amt* self) => (float*)(((void*)self));

    /// <summary>
    /// Element count of the table, read from offset 8.
    /// </summary>
    internal static unsafe uint mqf(std.amt* self) => (uint)(*((int*)((nint)((void*)self) + (nint)8)));

    internal static unsafe std.ale* wiq(std.aqg* self, uint _Pos) => (std.ale*)((int)(_Pos * 4U) + *((int*)self));

    internal static unsafe std.ale* mqg(std.alo* self, std.ale* result)
    {
        *((int*)result) = *((int*)self);
        return result;
    }

    internal static unsafe float* wfj(std.amv* self) => (float*)(((void*)self));

    internal static unsafe uint mqj(std.amv* self) => (uint)(*((int*)((nint)((void*)self) + (nint)8)));

    internal static unsafe uint mqk(std.awq* self, std._Nil other) => (uint)(119304647U);

    internal static unsafe std.alf* wix(std.arc* self, uint _Pos) => (std.alf*)((int)(_Pos * 4U) + *((int*)self));

    internal static unsafe std.alf* mql(std.alp* self, std.alf* result)
    {
        *((int*)result) = *((int*)self);
        return result;
    }

    internal static unsafe float* wfs(std.anp* self) => (float*)(((void*)self));

    internal static unsafe uint mqo(std.anp* self) => (uint)(*((int*)((nint)((void*)self) + (nint)8)));

    /// <summary>
    /// Reads the word at offset 4 of the list object; mqq and mqs do the same for their list types.
    /// </summary>
    internal static unsafe uint mqp(std.aqd* self) => (uint)(*((int*)((nint)((void*)self) + (nint)4)));

    internal static unsafe uint mqq(std.aqh* self) => (uint)(*((int*)((nint)((void*)self) + (nint)4)));

    internal static unsafe uint mqr(std.ayy* _Al) => (uint)(119304647U);

    internal static unsafe uint mqs(std.ard* self) => (uint)(*((int*)((nint)((void*)self) + (nint)4)));

    internal static unsafe float* whx(std.aqe* self) => (float*)(((void*)self));

    /// <summary>
    /// Pointer to the 4-byte word at offset 4 of self.
    /// </summary>
    internal static unsafe uint* wil(std.atq* self) => (uint*)(((void*)((nint)((void*)self) + (nint)4)));

    internal static unsafe uint* wir(std.atw* self) => (uint*)(((void*)((nint)((void*)self) + (nint)4)));

    internal static unsafe uint mqt(std.ayy* self) => (uint)(119304647U);

    internal static unsafe uint* wiz(std.auo* self) => (uint*)(((void*)((nint)((void*)self) + (nint)4)));

    internal static unsafe float* wjf(std.baf* self) => (float*)(((void*)self));

    internal static unsafe FDTableSettings* mqu(FDTableSettings* _Arg) => _Arg;

    /// <summary>
    /// Replaces the contents of a shared-pointer pair. A non-zero old count block at offset 4 goes
    /// to hgf before it is overwritten. The new block is then stored at offset 4 and the new
    /// pointer at offset 0. The same sequence repeats in mre, mrf, mrg and mrh.
    /// </summary>
    internal static unsafe void mqz(std.amy* self, fd.navigator.v2.win.FWNavController* _Px, std._Ref_count_base* _Rx)
    {
        uint oldRef;

        oldRef = (uint)(*((int*)((void*)((nint)((void*)self) + (nint)4))));
        if (oldRef != 0U)
        {
            hgf(oldRef);
        }
        {
            *((std._Ref_count_base**)((void*)((nint)((void*)self) + (nint)4))) = (std._Ref_count_base*)(_Rx);
            *((fd.navigator.v2.win.FWNavController**)((void*)((nint)((void*)self) + (nint)0))) = (fd.navigator.v2.win.FWNavController*)(_Px);
        }
    }

    /// <summary>
    /// Constructs a column in the storage at _Ptr through jlu, dereferencing alignment, dataType
    /// and value into plain arguments. A null _Ptr skips jlu but still counts as constructed.
    /// </summary>
    internal static unsafe void mra(std.ayh* self, FDTableTypes.Column* _Ptr, std.fq* options, FD.Alignment* alignment, FDTableTypes.Column.DataType* dataType, int* value)
    {
        FDTableTypes.Column* allocated;
        bool constructed;

        allocated = (FDTableTypes.Column*)(_Ptr);
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                jlu((FDTableTypes.Column*)(_Ptr), (std.fq*)(options), (FD.Alignment)(*((int*)alignment)), (FDTableTypes.Column.DataType)(*((int*)dataType)), (int)(*value));
            }
            // Set only after jlu returns, so the finally block can tell whether an exception left
            // the column unfinished.
            constructed = true;
        }
        finally
        {
            // Reached with the flag still false only when jlu threw; the storage is then handed to
            // delete before the exception continues.
            if (!constructed)
            {
                delete((void*)(allocated), (uint)(_Ptr));
            }
        }
    }

    /// <summary>
    /// Returns true for any argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrb(belleria.win.wpf.ai.__l2.ajp* _Arg) => (bool)((bool)(true));

    internal static unsafe std.bed* mrc(std.bed* self, std.ob* _Right) => self;

    /// <summary>
    /// Shared-pointer reset for the characters controller: same release-then-store order as mqz.
    /// </summary>
    internal static unsafe void mre(std.anw* self, FWPFNavCharactersController* _Px, std._Ref_count_base* _Rx)
    {
        uint oldRef;

        oldRef = (uint)(*((int*)((void*)((nint)((void*)self) + (nint)4))));
        if (oldRef != 0U)
        {
            hgf(oldRef);
        }
        {
            *((std._Ref_count_base**)((void*)((nint)((void*)self) + (nint)4))) = (std._Ref_count_base*)(_Rx);
            *((FWPFNavCharactersController**)((void*)((nint)((void*)self) + (nint)0))) = (FWPFNavCharactersController*)(_Px);
        }
    }

    internal static unsafe void mrf(std.anw* self, FWPFNavTagsController* _Px, std._Ref_count_base* _Rx)
    {
        uint oldRef;

        oldRef = (uint)(*((int*)((void*)((nint)((void*)self) + (nint)4))));
        if (oldRef != 0U)
        {
            hgf(oldRef);
        }
        {
            *((std._Ref_count_base**)((void*)((nint)((void*)self) + (nint)4))) = (std._Ref_count_base*)(_Rx);
            *((FWPFNavTagsController**)((void*)((nint)((void*)self) + (nint)0))) = (FWPFNavTagsController*)(_Px);
        }
    }

    internal static unsafe void mrg(std.anw* self, FWPFNavCastListController* _Px, std._Ref_count_base* _Rx)
    {
        uint oldRef;

        oldRef = (uint)(*((int*)((void*)((nint)((void*)self) + (nint)4))));
        if (oldRef != 0U)
        {
            hgf(oldRef);
        }
        {
            *((std._Ref_count_base**)((void*)((nint)((void*)self) + (nint)4))) = (std._Ref_count_base*)(_Rx);
            *((FWPFNavCastListController**)((void*)((nint)((void*)self) + (nint)0))) = (FWPFNavCastListController*)(_Px);
        }
    }

    /// <summary>
    /// Like mre, but the stored pointer is 128 bytes past _Px. The null check keeps a null _Px null
    /// instead of turning it into address 128.
    /// </summary>
    internal static unsafe void mrh(std.anw* self, FWNavScriptNoteController* _Px, std._Ref_count_base* _Rx)
    {
        uint oldRef;
        FWNavScriptNoteController* _Unaligned_Px;

        if (_Px != null)
        {
            _Unaligned_Px = (FWNavScriptNoteController*)((void*)((nint)((void*)_Px) + (nint)128));
        }
        else
        {
            _Unaligned_Px = default;
        }
        {
            oldRef = (uint)(*((int*)((void*)((nint)((void*)self) + (nint)4))));
            if (oldRef != 0U)
            {
                hgf(oldRef);
            }
            {
                *((std._Ref_count_base**)((void*)((nint)((void*)self) + (nint)4))) = (std._Ref_count_base*)(_Rx);
                *((FWNavScriptNoteController**)((void*)((nint)((void*)self) + (nint)0))) = (FWNavScriptNoteController*)(_Unaligned_Px);
            }
        }
    }

    /// <summary>
    /// Copy-constructs settings at _Ptr from source through mww. If mww throws, the finally block
    /// passes the storage to delete.
    /// </summary>
    internal static unsafe void mri(std.axb* self, FDTableSettings* _Ptr, FDTableSettings* source)
    {
        FDTableSettings* allocated;
        bool constructed;

        allocated = (FDTableSettings*)(_Ptr);
        constructed = false;
        try
        {
            if (_Ptr != null)
            {
                mww((FDTableSettings*)(_Ptr), (FDTableSettings*)(source));
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)(allocated), (uint)(_Ptr));
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrj(belleria.win.wpf.ah.__l2.ajq* _Arg) => (bool)((bool)(true));

    internal static unsafe std.bec* mrk(std.bec* self, std.ob* _Right) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrm(belleria.win.wpf.ad.__l2.ajr* _Arg) => (bool)((bool)(true));

    internal static unsafe std.beb* mrn(std.beb* self, std.ob* _Right) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrp(belleria.win.wpf.ag.__l2.ajs* _Arg) => (bool)((bool)(true));

    internal static unsafe std.bea* mrq(std.bea* self, std.ob* _Right) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrs(belleria.win.wpf.ab.__l25.ajt* _Arg) => (bool)((bool)(true));

    internal static unsafe std.bdz* mrt(std.bdz* self, std.ob* _Right) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mrv(belleria.win.wpf.ab.__l2.aju* _Arg) => (bool)((bool)(true));

    internal static unsafe std.bdy* mrw(std.bdy* self, std.ob* _Right) => self;

    internal static unsafe std.ajv* msc(std.ajv* _Arg) => _Arg;

    internal static unsafe std.awq* msd(std.awq* self, std.amx* _Right) => self;

    internal static unsafe fd.navigator.v2.win.TabEntry* mse(fd.navigator.v2.win.TabEntry* _Arg) => _Arg;

    internal static unsafe std._Any_tag* msj(std._Any_tag* self, std.dr* other) => self;

    internal static unsafe std.om* mso(std.om* self, std._One_then_variadic_args_t tag, std.nw* _Val1)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        *((int*)((void*)((nint)((void*)self) + (nint)4))) = (int)0;
        return self;
    }

    internal static unsafe std.mp* msp(std.hb* self, std.fq* _Val, std.hb._Copy_tag copyTag, std.dr anyTag) => (std.mp*)(((void*)nca((std.ld*)((void*)self), (std.fq*)(_Val))));

    internal static unsafe int msq(std.fq* _First, std.fq* _Last, std.random_access_iterator_tag iteratorTag) => (int)((int)((long)(((void*)((nint)((void*)_Last) - (nint)((void*)_First)))) / (long)((nint)24)));

    internal static unsafe std.aly* msw(std.aly* _Arg) => _Arg;

    internal static unsafe std.alu* mta(std.alu* _Arg) => _Arg;

    internal static unsafe std.ama* mte(std.ama* _Arg) => _Arg;

    internal static unsafe std.awf* mtg(std.awf* self, std.aps* _Right) => self;

    internal static unsafe std.ayr* mth(std.ayr* self, std.aqf* _Right) => self;

    internal static unsafe std.ayw* mti(std.ayw* self, std.aqi* _Right) => self;

    internal static unsafe void mtj(std.axb* _Al, FDTableSettings* _Ptr)
    {
        nfu(_Ptr);
    }

    internal static unsafe std.azm* mtk(std.azm* self, std.are* _Right) => self;

    internal static unsafe void mtm(std.avf* _Al, FDTableTypes.ColumnGroup* _Ptr)
    {
        jme((FDTableTypes.ColumnGroup*)(_Ptr));
    }

    internal static unsafe void mtp(std.avl* _Al, FDTableTypes.ColumnPrefs* _Ptr)
    {
        nft((FDTableTypes.ColumnPrefs*)(_Ptr), (uint)((int)0));
    }

    internal static unsafe std._Any_tag* mts(std._Any_tag* self, std.ed* other) => self;

    internal static unsafe void mtt(std.atf* _Al, std.ali* _Ptr)
    {
    }

    internal static unsafe void mtu(std.ato* _Al, std.ald* _Ptr)
    {
    }

    internal static unsafe void mtv(std.ats* _Al, std.ale* _Ptr)
    {
    }

    internal static unsafe void mtw(std.aum* _Al, std.alf* _Ptr)
    {
    }

    internal static unsafe void mtx(std.auz* _Al, std.ayc* _Ptr)
    {
    }

    internal static unsafe std.ali* muc(std.ali* _Arg) => _Arg;

    internal static unsafe std.ald* mue(std.ald* _Arg) => _Arg;

    internal static unsafe std.ale* mug(std.ale* _Arg) => _Arg;

    internal static unsafe std.alf* mui(std.alf* _Arg) => _Arg;

    internal static unsafe std.ayc* muk(std.ayc* _Arg) => _Arg;

    internal static unsafe FWPFDynamicTable** mum(FWPFDynamicTable** _Arg) => _Arg;

    internal static unsafe std.aty* mun(std.aty* self, std._One_then_variadic_args_t tag, std.awq* _Val1)
    {
        *((int*)((void*)((nint)((void*)self) + (nint)0))) = (int)0;
        *((int*)((void*)((nint)((void*)self) + (nint)4))) = (int)0;
        return self;
    }

    internal static unsafe FDNavigatorPalette** mup(FDNavigatorPalette** _Arg) => _Arg;

    internal static unsafe FDTableSettings* muq(FDTableSettings* _Src) => _Src;

    internal static unsafe FDTableSettings** mus(FDTableSettings** _Dest, FDTableSettings* _Src)
    {
        *((FDTableSettings**)((void*)((nint)((void*)_Dest) + (nint)0))) = (FDTableSettings*)(((void*)_Src));
        return _Dest;
    }

    internal static unsafe FDTableTypes.Column* mut(FDTableTypes.Column* _Src) => _Src;

    internal static unsafe FDTableTypes.Column** muv(FDTableTypes.Column** _Dest, FDTableTypes.Column* _Src)
    {
        *((FDTableTypes.Column**)((void*)((nint)((void*)_Dest) + (nint)0))) = (FDTableTypes.Column*)(((void*)_Src));
        return _Dest;
    }

    internal static unsafe void muy(std.bcp* self, std.bbz** _Ptr)
    {
    }

    internal static unsafe void muz(std.bcp* self, ank** _Ptr)
    {
    }

    internal static unsafe std.ath** mva(std.ath** _Arg) => _Arg;

    internal static unsafe void mvb(std.ayk* _Al, std.ath** _Ptr, std.ath** source)
    {
        if (_Ptr != null)
        {
            *((std.ath**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.ath*)(*((std.ath**)source));
        }
    }

    internal static unsafe std.awk** mvc(std.awk** _Arg) => _Arg;

    internal static unsafe void mvd(std.ban* _Al, std.awk** _Ptr, std.awk** source)
    {
        if (_Ptr != null)
        {
            *((std.awk**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.awk*)(*((std.awk**)source));
        }
    }

    internal static unsafe std.atu** mve(std.atu** _Arg) => _Arg;

    internal static unsafe void mvf(std.bap* _Al, std.atu** _Ptr, std.atu** source)
    {
        if (_Ptr != null)
        {
            *((std.atu**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.atu*)(*((std.atu**)source));
        }
    }

    internal static unsafe std.aqj** mvg(std.aqj** _Arg) => _Arg;

    internal static unsafe void mvh(std.ayy* _Al, std.aqj** _Ptr, std.aqj** source)
    {
        if (_Ptr != null)
        {
            *((std.aqj**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.aqj*)(*((std.aqj**)source));
        }
    }

    internal static unsafe std.axi** mvi(std.axi** _Arg) => _Arg;

    internal static unsafe void mvj(std.bau* _Al, std.axi** _Ptr, std.axi** source)
    {
        if (_Ptr != null)
        {
            *((std.axi**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.axi*)(*((std.axi**)source));
        }
    }

    internal static unsafe std.aye** mvk(std.aye** _Arg) => _Arg;

    internal static unsafe void mvl(std.bbm* _Al, std.aye** _Ptr, std.aye** source)
    {
        if (_Ptr != null)
        {
            *((std.aye**)((void*)((nint)((void*)_Ptr) + (nint)0))) = (std.aye*)(*((std.aye**)source));
        }
    }

    internal static unsafe std.bdy* mvm(std.bdy* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ab.__l2.aju* mvo(belleria.win.wpf.ab.__l2.aju* _Val) => _Val;

    internal static unsafe std.bdz* mvs(std.bdz* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ab.__l25.ajt* mvu(belleria.win.wpf.ab.__l25.ajt* _Val) => _Val;

    internal static unsafe std.bea* mvy(std.bea* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ag.__l2.ajs* mwa(belleria.win.wpf.ag.__l2.ajs* _Val) => _Val;

    /// <summary>
    /// Clears the bool at offset 121 of target when the byte at offset 120 is non-zero; mwn and mwt
    /// write that byte. Always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mwb(std.alm tag, belleria.win.wpf.ag.__l2.ajs* closure, FDUUID* uuid, FDTableSettings* settings, FDTableSettings* target)
    {
        if (*((byte*)((void*)((nint)((void*)target) + (nint)120))) != 0)
        {
            *((bool*)((void*)((nint)((void*)target) + (nint)121))) = (bool)((bool)(false));
        }

        return (bool)((bool)(true));
    }

    internal static unsafe std.beb* mwe(std.beb* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ad.__l2.ajr* mwg(belleria.win.wpf.ad.__l2.ajr* _Val) => _Val;

    /// <summary>
    /// Returns true when the given UUID does not equal the captured one. The closure's first word
    /// points to the captured object, whose UUID starts 4 bytes in; FDUUID also holds its UUID 4
    /// bytes in.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mwh(std.alm tag, belleria.win.wpf.ad.__l2.ajr* closure, FDUUID* uuid, FDTableSettings* settings, FDTableSettings* target)
    {
        int capturedId;
        nint uuidAddress;
        uint captured;

        // A null captured pointer passes 0 instead of 4, so vef gets a zero address rather than
        // one 4 bytes past null.
        captured = (uint)(*((int*)closure));
        if (captured != 0U)
        {
            capturedId = (int)captured + 4;
        }
        else
        {
            capturedId = 0;
        }
        // The same null handling for the caller's UUID.
        if (uuid != null)
        {
            uuidAddress = (nint)((void*)uuid) + (nint)4;
        }
        else
        {
            uuidAddress = 0;
        }

        return !vef((boost.uuids.uuid*)uuidAddress, (boost.uuids.uuid*)capturedId);
    }

    internal static unsafe std.bec* mwk(std.bec* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ah.__l2.ajq* mwm(belleria.win.wpf.ah.__l2.ajq* _Val) => _Val;

    /// <summary>
    /// Writes whether the UUID matches the captured one into the byte at offset 120 of target;
    /// always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mwn(std.alm tag, belleria.win.wpf.ah.__l2.ajq* closure, FDUUID* uuid, FDTableSettings* settings, FDTableSettings* target)
    {
        int capturedId;
        nint uuidAddress;
        uint captured;

        captured = (uint)(*((int*)closure));
        if (captured != 0U)
        {
            capturedId = (int)captured + 4;
        }
        else
        {
            capturedId = 0;
        }
        if (uuid != null)
        {
            uuidAddress = (nint)((void*)uuid) + (nint)4;
        }
        else
        {
            uuidAddress = 0;
        }

        *((bool*)((void*)((nint)((void*)target) + (nint)120))) = vef((boost.uuids.uuid*)uuidAddress, (boost.uuids.uuid*)capturedId);
        return (bool)((bool)(true));
    }

    internal static unsafe std.bed* mwq(std.bed* self, std.ob* _Right) => self;

    internal static unsafe belleria.win.wpf.ai.__l2.ajp* mws(belleria.win.wpf.ai.__l2.ajp* _Val) => _Val;

    /// <summary>
    /// Like mwn, it records the UUID match at offset 120. On a match it also calls wal with
    /// target's field at offset 72 and the pointer held in the closure's second word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mwt(std.alm tag, belleria.win.wpf.ai.__l2.ajp* closure, FDUUID* uuid, FDTableSettings* settings, FDTableSettings* target)
    {
        byte matched;
        int capturedId;
        nint uuidAddress;
        uint captured;

        captured = (uint)(*((int*)closure));
        if (captured != 0U)
        {
            capturedId = (int)captured + 4;
        }
        else
        {
            capturedId = 0;
        }
        if (uuid != null)
        {
            uuidAddress = (nint)((void*)uuid) + (nint)4;
        }
        else
        {
            uuidAddress = 0;
        }

        matched = (byte)(vef((boost.uuids.uuid*)uuidAddress, (boost.uuids.uuid*)capturedId) ? 1 : 0);
        *((byte*)((void*)((nint)((void*)target) + (nint)120))) = matched;
        // When the UUIDs differ, offset 72 of target is left as it was.
        if (matched != 0)
        {
            wal((std.fq*)((void*)((nint)((void*)target) + (nint)72)), (std.fq*)(*((int*)((nint)((void*)closure) + (nint)4))));
        }
        return (bool)((bool)(true));
    }

    /// <summary>
    /// Address 4 bytes into self; mxe, mxk and mxq do the same for their types.
    /// </summary>
    internal static unsafe void* mwy(std.beu* self) => (void*)((nint)((void*)self) + (nint)4);

    internal static unsafe void* mxe(std.bev* self) => (void*)((nint)((void*)self) + (nint)4);

    internal static unsafe void* mxk(std.bew* self) => (void*)((nint)((void*)self) + (nint)4);

    internal static unsafe void* mxq(std.bex* self) => (void*)((nint)((void*)self) + (nint)4);
}
