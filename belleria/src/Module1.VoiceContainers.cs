/*
 * Raw-memory helpers for four parallel families of hash tables, with their node lists, bucket
 * arrays and pointer holders, plus callable wrappers that collect actors and range comparisons
 * over actors and characters. Each table keeps a float limit at offset 0, a node list at offset 4
 * whose element count sits at offset 8, a pointer to its bucket array at offset 12 and a bucket
 * count at offset 28. The accessors read these fields directly, and CheckSize compares count over
 * buckets with the limit to decide when to regrow. Nodes are reached through one-word iterators
 * whose payload starts 8 bytes into the node. Many members only return an argument or do nothing
 * (Forward, Move, Assign, DestroyElement, ConstructAllocator), and each family repeats the same
 * bodies with different pointer types.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Passes the source range, destination and allocator to uci along with default-constructed
    /// iterator and any-type tags, and returns whatever uci returns.
    /// </summary>
    internal static unsafe std.cph* UninitializedMove(std.cph* _First, std.cph* _Last, std.cph* _Dest, std.cvw* _Al) {
        return uci(_First, _Last, _Dest, _Al, default(std._General_ptr_iterator_tag), default(std._Any_tag));
    }
    /// <summary>
    /// Stores the source pointer into the slot _Dest points to and returns that slot. _Dest is not
    /// checked for null.
    /// </summary>
    internal static unsafe std.cph** ConstructPointer(std.cph** _Dest, std.cph* _Src) {
        *_Dest = _Src;
        return _Dest;
    }
    /// <summary>
    /// Does nothing, so no cleanup happens for a cqo element through this overload.
    /// </summary>
    internal static unsafe void DestroyElement(std.cyb* allocator, std.cqo* _Ptr) {
    }
    /// <summary>
    /// Moves the block [_First, _Last) so that it ends at _Dest and returns the new start of the
    /// block. For example, with _First at offset 100, _Last at 112 and _Dest at 200, 12 bytes are
    /// moved to 188..200 and 188 is returned.
    /// </summary>
    internal static unsafe std.cpe* CopyBackward(std.cpe* _First, std.cpe* _Last, std.cpe* _Dest) {
        // The byte distance is truncated to uint, so _First must not lie after _Last; otherwise
        // the count wraps to a huge value.
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        // memmove allows source and destination to overlap, which a backward copy inside one
        // buffer needs. Its return value, the destination start, is the result.
        return (std.cpe*)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }
    /// <summary>
    /// Same backward move as the cpe overload, for cpf ranges.
    /// </summary>
    internal static unsafe std.cpf* CopyBackward(std.cpf* _First, std.cpf* _Last, std.cpf* _Dest) {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        return (std.cpf*)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }
    /// <summary>
    /// Same backward move as the cpe overload, for cpg ranges.
    /// </summary>
    internal static unsafe std.cpg* CopyBackward(std.cpg* _First, std.cpg* _Last, std.cpg* _Dest) {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        return (std.cpg*)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }
    /// <summary>
    /// Same backward move as the cpe overload, for cph ranges.
    /// </summary>
    internal static unsafe std.cph* CopyBackward(std.cph* _First, std.cph* _Last, std.cph* _Dest) {
        uint byteCount = (uint)((byte*)_Last - (byte*)_First);
        return (std.cph*)memmove((byte*)_Dest - byteCount, _First, byteCount);
    }
    /// <summary>
    /// Writes the pointer held in *value into the first word of the pair and returns the pair. The
    /// tag argument only selects this overload.
    /// </summary>
    internal static unsafe std.cyo* ConstructCompressedPair(std.cyo* pair, std._Zero_then_variadic_args_t tag, FDPremiumVoices** value) {
        *(FDPremiumVoices**)pair = *value;
        return pair;
    }
    /// <summary>
    /// Copies the pointer *value into *_Ptr. A null destination is skipped silently and nothing is
    /// written.
    /// </summary>
    internal static unsafe void ConstructElement(std.cwk* allocator, std.ctx** _Ptr, std.ctx** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Same null-guarded pointer copy as the ctx overload, for cud pointers.
    /// </summary>
    internal static unsafe void ConstructElement(std.cwp* allocator, std.cud** _Ptr, std.cud** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Same null-guarded pointer copy, for cuj pointers.
    /// </summary>
    internal static unsafe void ConstructElement(std.cww* allocator, std.cuj** _Ptr, std.cuj** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Same null-guarded pointer copy, for cup pointers.
    /// </summary>
    internal static unsafe void ConstructElement(std.cxe* allocator, std.cup** _Ptr, std.cup** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// Tears down the payload that starts 8 bytes into the node. When bit 0 of flags is set it also
    /// frees the node with size 504. It returns the node pointer either way, so a caller must not
    /// use that pointer after asking for the free.
    /// </summary>
    internal static unsafe void* DeletingDestructor(std.cxo* node, uint flags) {
        twh((FDElement*)((byte*)node + 8));
        // Only the low bit matters. For example, flags 1 or 3 free the node, while 0 or 2 leave
        // its memory allocated.
        if ((flags & 1u) != 0u) {
            delete(node, 504u);
        }
        return node;
    }
    /// <summary>
    /// Runs the same payload teardown as DeletingDestructor but never frees the node itself.
    /// </summary>
    internal static unsafe void Destroy(std.cxo* node) {
        twh((FDElement*)((byte*)node + 8));
    }
    /// <summary>
    /// The stored callable begins 4 bytes into the czb wrapper. This is the same address that
    /// GetCallable and GetCallableBase return for czb.
    /// </summary>
    internal static unsafe void* GetStorage(std.czb* callable) {
        return (byte*)callable + 4;
    }
    /// <summary>
    /// Reads the int kept at offset 4 of the wrapper, passes it to sax, and adds rvk of the actor
    /// to the object sax returns. It always returns the default FDVisitorStatus, whatever was
    /// added.
    /// </summary>
    internal static unsafe FDVisitorStatus CollectActor(std.czb* callable, FDPremiumActor* actor) {
        sax(*(int*)((byte*)callable + 4)).Add(rvk((std.fq*)actor));
        return default(FDVisitorStatus);
    }
    /// <summary>
    /// Leaves target unchanged and returns it. _Right is never read.
    /// </summary>
    internal static unsafe std.ctv* Assign(std.ctv* target, std.ctv* _Right) {
        return target;
    }
    /// <summary>
    /// An iterator's first word is a node pointer, and the node's value starts 8 bytes in. The
    /// iterator must not be empty (null), or the result is an address computed from null.
    /// </summary>
    internal static unsafe std.cqi* GetValuePointer(std.cpe* iterator) {
        return (std.cqi*)(*(byte**)iterator + 8);
    }
    /// <summary>
    /// Makes the iterator empty by nulling its single node-pointer word.
    /// </summary>
    internal static unsafe std.cpe* ConstructEmpty(std.cpe* iterator) {
        *(void**)iterator = null;
        return iterator;
    }
    /// <summary>
    /// Zeroes both 4-byte words of the range, at offsets 0 and 4.
    /// </summary>
    internal static unsafe std.cty* ConstructEmptyRange(std.cty* range) {
        *(int*)range = 0;
        *(int*)((byte*)range + 4) = 0;
        return range;
    }
    /// <summary>
    /// Regrows the table when the element count divided by the bucket count exceeds the float
    /// stored at offset 0. The new bucket count goes to slg, then tyk runs on the table. Equal to
    /// the limit does not trigger a regrow.
    /// </summary>
    internal static unsafe void CheckSize(std.cqj* table) {
        uint newBucketCount, bucketCount;
        float maxLoadFactor = *(float*)table;
        bucketCount = *(uint*)((byte*)table + 28);
        // The division is done in float. A bucket count of zero gives infinity for a non-empty
        // table, which triggers growth, or NaN for an empty one, which never compares greater and
        // so skips growth.
        if (maxLoadFactor < (float)*(uint*)((byte*)table + 8) / (float)bucketCount) {
            newBucketCount = bucketCount;
            // Small tables grow eightfold and larger ones double. For example, 8 buckets become
            // 64, and 1024 become 2048. From 536870911 upward the count is passed on unchanged.
            if (newBucketCount < 512u) {
                newBucketCount = newBucketCount << 3;
            } else if (newBucketCount < 536870911u) {
                newBucketCount = newBucketCount << 1;
            }
            // The resize call gets the new bucket count before tyk runs, so tyk sees the table
            // after the buckets have changed.
            slg(table, newBucketCount);
            tyk(table);
        }
    }
    internal static unsafe std.cub* Assign(std.cub* target, std.cub* _Right) {
        return target;
    }
    internal static unsafe std.cqk* GetValuePointer(std.cpf* iterator) {
        return (std.cqk*)(*(byte**)iterator + 8);
    }
    internal static unsafe std.cpf* ConstructEmpty(std.cpf* iterator) {
        *(void**)iterator = null;
        return iterator;
    }
    internal static unsafe std.cue* ConstructEmptyRange(std.cue* range) {
        *(int*)range = 0;
        *(int*)((byte*)range + 4) = 0;
        return range;
    }
    /// <summary>
    /// Same growth rule as the cqj CheckSize, with sma doing the resize and tyt running afterwards.
    /// </summary>
    internal static unsafe void CheckSize(std.cql* table) {
        uint newBucketCount, bucketCount;
        float maxLoadFactor = *(float*)table;
        bucketCount = *(uint*)((byte*)table + 28);
        if (maxLoadFactor < (float)*(uint*)((byte*)table + 8) / (float)bucketCount) {
            newBucketCount = bucketCount;
            if (newBucketCount < 512u) {
                newBucketCount = newBucketCount << 3;
            } else if (newBucketCount < 536870911u) {
                newBucketCount = newBucketCount << 1;
            }
            sma(table, newBucketCount);
            tyt(table);
        }
    }
    internal static unsafe std.cuh* Assign(std.cuh* target, std.cuh* _Right) {
        return target;
    }
    internal static unsafe std.cqm* GetValuePointer(std.cpg* iterator) {
        return (std.cqm*)(*(byte**)iterator + 8);
    }
    internal static unsafe std.cpg* ConstructEmpty(std.cpg* iterator) {
        *(void**)iterator = null;
        return iterator;
    }
    internal static unsafe std.cuk* ConstructEmptyRange(std.cuk* range) {
        *(int*)range = 0;
        *(int*)((byte*)range + 4) = 0;
        return range;
    }
    /// <summary>
    /// Same growth rule, with smv doing the resize and tzc running afterwards.
    /// </summary>
    internal static unsafe void CheckSize(std.cqn* table) {
        uint newBucketCount, bucketCount;
        float maxLoadFactor = *(float*)table;
        bucketCount = *(uint*)((byte*)table + 28);
        if (maxLoadFactor < (float)*(uint*)((byte*)table + 8) / (float)bucketCount) {
            newBucketCount = bucketCount;
            if (newBucketCount < 512u) {
                newBucketCount = newBucketCount << 3;
            } else if (newBucketCount < 536870911u) {
                newBucketCount = newBucketCount << 1;
            }
            smv(table, newBucketCount);
            tzc(table);
        }
    }
    internal static unsafe std.cun* Assign(std.cun* target, std.cun* _Right) {
        return target;
    }
    internal static unsafe std.cqo* GetValuePointer(std.cph* iterator) {
        return (std.cqo*)(*(byte**)iterator + 8);
    }
    internal static unsafe std.cph* ConstructEmpty(std.cph* iterator) {
        *(void**)iterator = null;
        return iterator;
    }
    internal static unsafe std.cuq* ConstructEmptyRange(std.cuq* range) {
        *(int*)range = 0;
        *(int*)((byte*)range + 4) = 0;
        return range;
    }
    /// <summary>
    /// Same growth rule, with snq doing the resize and tzl running afterwards.
    /// </summary>
    internal static unsafe void CheckSize(std.cqp* table) {
        uint newBucketCount, bucketCount;
        float maxLoadFactor = *(float*)table;
        bucketCount = *(uint*)((byte*)table + 28);
        if (maxLoadFactor < (float)*(uint*)((byte*)table + 8) / (float)bucketCount) {
            newBucketCount = bucketCount;
            if (newBucketCount < 512u) {
                newBucketCount = newBucketCount << 3;
            } else if (newBucketCount < 536870911u) {
                newBucketCount = newBucketCount << 1;
            }
            snq(table, newBucketCount);
            tzl(table);
        }
    }
    /// <summary>
    /// Returns a fixed limit. The allocator argument is never read.
    /// </summary>
    internal static unsafe uint MaxSize(std.hb* allocator) {
        return 107374182u;
    }
    /// <summary>
    /// Hands the block, its element count and the constant 8 to hga, which does the release.
    /// </summary>
    internal static unsafe void Deallocate(std.czc* allocator, std.czb* _Ptr, uint _Count) {
        hga(_Ptr, _Count, 8u);
    }
    /// <summary>
    /// For czb wrappers the callable sits 4 bytes past the wrapper start. The const and base
    /// variants below compute the same address.
    /// </summary>
    internal static unsafe belleria.win.wpf.ac.__l2.com* GetCallable(std.czb* callable) {
        return (belleria.win.wpf.ac.__l2.com*)((byte*)callable + 4);
    }
    internal static unsafe belleria.win.wpf.ac.__l2.com* GetCallableConst(std.czb* callable) {
        return (belleria.win.wpf.ac.__l2.com*)((byte*)callable + 4);
    }
    internal static unsafe std.ob* GetCallableBase(std.czb* callable) {
        return (std.ob*)((byte*)callable + 4);
    }
    /// <summary>
    /// Copies nothing, leaves target as it was, and returns it.
    /// </summary>
    internal static unsafe std.cxu* Assign(std.cxu* target, std.cxu* source) {
        return target;
    }
    /// <summary>
    /// A holder is a single pointer word, and this returns what it holds, which may be null after
    /// ConstructEmpty.
    /// </summary>
    internal static unsafe std.ctx* GetPointer(std.cos* holder) {
        return *(std.ctx**)holder;
    }
    internal static unsafe std.cos* ConstructEmpty(std.cos* holder) {
        *(void**)holder = null;
        return holder;
    }
    /// <summary>
    /// The bucket array pointer is at table offset 12, and each bucket takes 8 bytes: a first
    /// iterator and then a last iterator. For example, bucket 3 gives its last slot at byte 28 of
    /// the array.
    /// </summary>
    internal static unsafe std.cpe* GetBucketLast(std.cqj* table, uint _Bucket) {
        return (std.cpe*)(*(byte**)((byte*)table + 12) + _Bucket * 8u + 4);
    }
    /// <summary>
    /// Returns the first-iterator slot of the bucket, at byte _Bucket*8 of the array. For example,
    /// bucket 3 gives byte 24. Nothing checks _Bucket against the bucket count.
    /// </summary>
    internal static unsafe std.cpe* GetBucketFirst(std.cqj* table, uint _Bucket) {
        return (std.cpe*)(*(byte**)((byte*)table + 12) + _Bucket * 8u);
    }
    /// <summary>
    /// Reads the same float at offset 0 that CheckSize compares against.
    /// </summary>
    internal static unsafe float GetMaxLoadFactor(std.cqj* table) {
        return *(float*)table;
    }
    /// <summary>
    /// Computes the same count-over-buckets ratio that CheckSize tests, so it carries the same
    /// float behaviour when the bucket count is zero.
    /// </summary>
    internal static unsafe float GetLoadFactor(std.cqj* table) {
        return (float)*(uint*)((byte*)table + 8) / (float)*(uint*)((byte*)table + 28);
    }
    internal static unsafe uint GetBucketCount(std.cqj* table) {
        return *(uint*)((byte*)table + 28);
    }
    /// <summary>
    /// Lets the node list embedded at offset 4 build the iterator for _Where into result, through
    /// sra, and returns result.
    /// </summary>
    internal static unsafe std.cpm* MakeIterator(std.cqj* table, std.cpm* result, std.cpi _Where) {
        sra((std.csg*)((byte*)table + 4), result, _Where);
        return result;
    }
    internal static unsafe std.cxw* Assign(std.cxw* target, std.cxw* source) {
        return target;
    }
    internal static unsafe std.cud* GetPointer(std.cot* holder) {
        return *(std.cud**)holder;
    }
    internal static unsafe std.cot* ConstructEmpty(std.cot* holder) {
        *(void**)holder = null;
        return holder;
    }
    /// <summary>
    /// Same bucket addressing as the cqj overload: bucket*8 + 4 into the array at offset 12.
    /// </summary>
    internal static unsafe std.cpf* GetBucketLast(std.cql* table, uint _Bucket) {
        return (std.cpf*)(*(byte**)((byte*)table + 12) + _Bucket * 8u + 4);
    }
    /// <summary>
    /// Same bucket addressing for the first slot: bucket*8.
    /// </summary>
    internal static unsafe std.cpf* GetBucketFirst(std.cql* table, uint _Bucket) {
        return (std.cpf*)(*(byte**)((byte*)table + 12) + _Bucket * 8u);
    }
    internal static unsafe float GetMaxLoadFactor(std.cql* table) {
        return *(float*)table;
    }
    internal static unsafe float GetLoadFactor(std.cql* table) {
        return (float)*(uint*)((byte*)table + 8) / (float)*(uint*)((byte*)table + 28);
    }
    internal static unsafe uint GetBucketCount(std.cql* table) {
        return *(uint*)((byte*)table + 28);
    }
    /// <summary>
    /// Same as the cqj MakeIterator, delegating to sru on the list at offset 4.
    /// </summary>
    internal static unsafe std.cpn* MakeIterator(std.cql* table, std.cpn* result, std.cpj _Where) {
        sru((std.csk*)((byte*)table + 4), result, _Where);
        return result;
    }
    internal static unsafe std.cxy* Assign(std.cxy* target, std.cxy* source) {
        return target;
    }
    internal static unsafe std.cuj* GetPointer(std.cou* holder) {
        return *(std.cuj**)holder;
    }
    internal static unsafe std.cou* ConstructEmpty(std.cou* holder) {
        *(void**)holder = null;
        return holder;
    }
    /// <summary>
    /// Same bucket addressing as the cqj overload, for cqn tables.
    /// </summary>
    internal static unsafe std.cpg* GetBucketLast(std.cqn* table, uint _Bucket) {
        return (std.cpg*)(*(byte**)((byte*)table + 12) + _Bucket * 8u + 4);
    }
    internal static unsafe std.cpg* GetBucketFirst(std.cqn* table, uint _Bucket) {
        return (std.cpg*)(*(byte**)((byte*)table + 12) + _Bucket * 8u);
    }
    internal static unsafe float GetMaxLoadFactor(std.cqn* table) {
        return *(float*)table;
    }
    internal static unsafe float GetLoadFactor(std.cqn* table) {
        return (float)*(uint*)((byte*)table + 8) / (float)*(uint*)((byte*)table + 28);
    }
    internal static unsafe uint GetBucketCount(std.cqn* table) {
        return *(uint*)((byte*)table + 28);
    }
    /// <summary>
    /// Same as the cqj MakeIterator, delegating to ssq.
    /// </summary>
    internal static unsafe std.cpo* MakeIterator(std.cqn* table, std.cpo* result, std.cpk _Where) {
        ssq((std.csn*)((byte*)table + 4), result, _Where);
        return result;
    }
    internal static unsafe std.cya* Assign(std.cya* target, std.cya* source) {
        return target;
    }
    internal static unsafe std.cup* GetPointer(std.cov* holder) {
        return *(std.cup**)holder;
    }
    internal static unsafe std.cov* ConstructEmpty(std.cov* holder) {
        *(void**)holder = null;
        return holder;
    }
    /// <summary>
    /// Same bucket addressing as the cqj overload, for cqp tables.
    /// </summary>
    internal static unsafe std.cph* GetBucketLast(std.cqp* table, uint _Bucket) {
        return (std.cph*)(*(byte**)((byte*)table + 12) + _Bucket * 8u + 4);
    }
    internal static unsafe std.cph* GetBucketFirst(std.cqp* table, uint _Bucket) {
        return (std.cph*)(*(byte**)((byte*)table + 12) + _Bucket * 8u);
    }
    internal static unsafe float GetMaxLoadFactor(std.cqp* table) {
        return *(float*)table;
    }
    internal static unsafe float GetLoadFactor(std.cqp* table) {
        return (float)*(uint*)((byte*)table + 8) / (float)*(uint*)((byte*)table + 28);
    }
    internal static unsafe uint GetBucketCount(std.cqp* table) {
        return *(uint*)((byte*)table + 28);
    }
    /// <summary>
    /// Same as the cqj MakeIterator, delegating to stn.
    /// </summary>
    internal static unsafe std.cpp* MakeIterator(std.cqp* table, std.cpp* result, std.cpl _Where) {
        stn((std.csr*)((byte*)table + 4), result, _Where);
        return result;
    }
    /// <summary>
    /// Returns the same fixed limit as the hb overload. The nil tag only picks this overload.
    /// </summary>
    internal static unsafe uint MaxSize(std.nw* allocator, std._Nil nil) {
        return 107374182u;
    }
    /// <summary>
    /// Unlike czb, a czd wrapper keeps its callable at offset 0, so the wrapper pointer itself is
    /// returned.
    /// </summary>
    internal static unsafe belleria.win.wpf.ac.__l2.com* GetCallable(std.czd* callable) {
        return (belleria.win.wpf.ac.__l2.com*)callable;
    }
    internal static unsafe belleria.win.wpf.ac.__l2.com* GetCallableConst(std.czd* callable) {
        return (belleria.win.wpf.ac.__l2.com*)callable;
    }
    internal static unsafe std.ob* GetCallableBase(std.czd* callable) {
        return (std.ob*)callable;
    }
    /// <summary>
    /// Releases in the same way as the czc Deallocate, through hga with the constant 8.
    /// </summary>
    internal static unsafe void Deallocate(std.cze* allocator, std.czb* _Ptr, uint _Count) {
        hga(_Ptr, _Count, 8u);
    }
    /// <summary>
    /// The vector's first word points to an array of 4-byte iterator slots, and this returns the
    /// address of slot _Pos. For example, _Pos 5 is byte 20. The address is computed directly, so
    /// _Pos must be within the vector.
    /// </summary>
    internal static unsafe std.cpe* ElementAt(std.csf* vector, uint _Pos) {
        return (std.cpe*)(*(byte**)vector + _Pos * 4u);
    }
    /// <summary>
    /// Both iterator kinds are one node-pointer word, so the conversion copies that word into
    /// target.
    /// </summary>
    internal static unsafe std.cpe* ToNodeIterator(std.cpm* source, std.cpe* target) {
        *(void**)target = *(void**)source;
        return target;
    }
    /// <summary>
    /// Gives writable access to the float limit at offset 0 that CheckSize reads.
    /// </summary>
    internal static unsafe float* GetMaxLoadFactorRef(std.cqj* table) {
        return (float*)table;
    }
    /// <summary>
    /// Reads the element count at offset 8, which is the size field of the list embedded at offset
    /// 4.
    /// </summary>
    internal static unsafe uint GetSize(std.cqj* table) {
        return *(uint*)((byte*)table + 8);
    }
    /// <summary>
    /// Same 4-byte slot addressing as the csf ElementAt.
    /// </summary>
    internal static unsafe std.cpf* ElementAt(std.csj* vector, uint _Pos) {
        return (std.cpf*)(*(byte**)vector + _Pos * 4u);
    }
    internal static unsafe std.cpf* ToNodeIterator(std.cpn* source, std.cpf* target) {
        *(void**)target = *(void**)source;
        return target;
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cql* table) {
        return (float*)table;
    }
    internal static unsafe uint GetSize(std.cql* table) {
        return *(uint*)((byte*)table + 8);
    }
    /// <summary>
    /// Same 4-byte slot addressing as the csf ElementAt.
    /// </summary>
    internal static unsafe std.cpg* ElementAt(std.csm* vector, uint _Pos) {
        return (std.cpg*)(*(byte**)vector + _Pos * 4u);
    }
    internal static unsafe std.cpg* ToNodeIterator(std.cpo* source, std.cpg* target) {
        *(void**)target = *(void**)source;
        return target;
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cqn* table) {
        return (float*)table;
    }
    internal static unsafe uint GetSize(std.cqn* table) {
        return *(uint*)((byte*)table + 8);
    }
    /// <summary>
    /// Same 4-byte slot addressing as the csf ElementAt.
    /// </summary>
    internal static unsafe std.cph* ElementAt(std.csq* vector, uint _Pos) {
        return (std.cph*)(*(byte**)vector + _Pos * 4u);
    }
    internal static unsafe std.cph* ToNodeIterator(std.cpp* source, std.cph* target) {
        *(void**)target = *(void**)source;
        return target;
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cqp* table) {
        return (float*)table;
    }
    internal static unsafe uint GetSize(std.cqp* table) {
        return *(uint*)((byte*)table + 8);
    }
    internal static unsafe uint MaxSize(std.oo* _Al) {
        return 107374182u;
    }
    /// <summary>
    /// The list keeps its element count in the word at offset 4.
    /// </summary>
    internal static unsafe uint GetSize(std.csg* list) {
        return *(uint*)((byte*)list + 4);
    }
    internal static unsafe uint GetSize(std.csk* list) {
        return *(uint*)((byte*)list + 4);
    }
    /// <summary>
    /// The float at offset 0 of these traits objects is exposed by address, matching the table
    /// layout.
    /// </summary>
    internal static unsafe float* GetMaxLoadFactorRef(std.csh* traits) {
        return (float*)traits;
    }
    internal static unsafe uint GetSize(std.csn* list) {
        return *(uint*)((byte*)list + 4);
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cso* traits) {
        return (float*)traits;
    }
    internal static unsafe uint GetSize(std.csr* list) {
        return *(uint*)((byte*)list + 4);
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.css* traits) {
        return (float*)traits;
    }
    /// <summary>
    /// Returns the same fixed limit as the other oo and hb size queries.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.oo* allocator) {
        return 107374182u;
    }
    /// <summary>
    /// Returns the address of the count word at offset 4, so callers can update the size in place.
    /// </summary>
    internal static unsafe uint* GetSizeRef(std.ctz* list) {
        return (uint*)((byte*)list + 4);
    }
    internal static unsafe uint* GetSizeRef(std.cuf* list) {
        return (uint*)((byte*)list + 4);
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cws* traits) {
        return (float*)traits;
    }
    internal static unsafe uint* GetSizeRef(std.cul* list) {
        return (uint*)((byte*)list + 4);
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cwz* traits) {
        return (float*)traits;
    }
    internal static unsafe uint* GetSizeRef(std.cur* list) {
        return (uint*)((byte*)list + 4);
    }
    internal static unsafe float* GetMaxLoadFactorRef(std.cxh* traits) {
        return (float*)traits;
    }
    /// <summary>
    /// Returns its argument unchanged. The Forward and Move overloads in this file all behave this
    /// way.
    /// </summary>
    internal static unsafe FDPremiumActor* Forward(FDPremiumActor* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Returns the node untouched. Neither the allocator nor value is read.
    /// </summary>
    internal static unsafe std.mp* PassNode(std.hb* allocator, std.mp* _Node, std.fq* value) {
        return _Node;
    }
    internal static unsafe std.dx* Forward(std.dx* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Converts both ends of the first range and the start of the second to cpq through their
    /// conversions, then lets uge do the element-wise comparison with the predicate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.cpd _First1, std.cpd _Last1, std.cpd _First2, std.cms* _Pred) {
        std.cpq unwrappedFirst2;
        std.cpq unwrappedLast1 = _Last1;
        std.cpd unwrappedFirst1 = _First1;
        unwrappedFirst2 = _First2;
        return uge(unwrappedFirst1, unwrappedLast1, unwrappedFirst2, _Pred);
    }
    /// <summary>
    /// Returns true for every argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Accepts(belleria.win.wpf.ac.__l2.com* _Arg) {
        return true;
    }
    /// <summary>
    /// Returns the allocator unchanged and never reads _Right. The other ConstructAllocator and
    /// RebindAllocator overloads behave the same way.
    /// </summary>
    internal static unsafe std.czc* ConstructAllocator(std.czc* allocator, std.ob* _Right) {
        return allocator;
    }
    internal static unsafe std.cqi* Forward(std.cqi* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cqk* Forward(std.cqk* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cqm* Forward(std.cqm* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cqo* Forward(std.cqo* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cwk* ConstructAllocator(std.cwk* allocator, std.csi* _Right) {
        return allocator;
    }
    internal static unsafe std.cwp* ConstructAllocator(std.cwp* allocator, std.csl* _Right) {
        return allocator;
    }
    internal static unsafe std.cww* ConstructAllocator(std.cww* allocator, std.csp* _Right) {
        return allocator;
    }
    internal static unsafe std.cxe* ConstructAllocator(std.cxe* allocator, std.cst* _Right) {
        return allocator;
    }
    /// <summary>
    /// Does nothing. The same holds for the other DestroyElement overloads on node iterators.
    /// </summary>
    internal static unsafe void DestroyElement(std.ctv* _Al, std.cpe* _Ptr) {
    }
    internal static unsafe void DestroyElement(std.cub* _Al, std.cpf* _Ptr) {
    }
    internal static unsafe void DestroyElement(std.cuh* _Al, std.cpg* _Ptr) {
    }
    internal static unsafe void DestroyElement(std.cun* _Al, std.cph* _Ptr) {
    }
    internal static unsafe std.cpe* Forward(std.cpe* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpf* Forward(std.cpf* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpg* Forward(std.cpg* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cph* Forward(std.cph* _Arg) {
        return _Arg;
    }
    internal static unsafe FDPremiumVoices** Forward(FDPremiumVoices** _Arg) {
        return _Arg;
    }
    internal static unsafe std.ctx** Forward(std.ctx** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Same null-guarded pointer copy as ConstructElement, reached through a different allocator
    /// type.
    /// </summary>
    internal static unsafe void AllocatorConstruct(std.cxv* _Al, std.ctx** _Ptr, std.ctx** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe std.cud** Forward(std.cud** _Arg) {
        return _Arg;
    }
    internal static unsafe void AllocatorConstruct(std.cxx* _Al, std.cud** _Ptr, std.cud** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe std.cuj** Forward(std.cuj** _Arg) {
        return _Arg;
    }
    internal static unsafe void AllocatorConstruct(std.cxz* _Al, std.cuj** _Ptr, std.cuj** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe std.cup** Forward(std.cup** _Arg) {
        return _Arg;
    }
    internal static unsafe void AllocatorConstruct(std.cyb* _Al, std.cup** _Ptr, std.cup** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe std.czc* RebindAllocator(std.czc* allocator, std.ob* _Right) {
        return allocator;
    }
    internal static unsafe belleria.win.wpf.ac.__l2.com* Move(belleria.win.wpf.ac.__l2.com* _Val) {
        return _Val;
    }
    /// <summary>
    /// Same collection as CollectActor on a czb wrapper, except that the int is read from offset 0
    /// of the collector itself.
    /// </summary>
    internal static unsafe FDVisitorStatus CollectActor(std.bqx tag, belleria.win.wpf.ac.__l2.com* collector, FDPremiumActor* actor) {
        sax(*(int*)collector).Add(rvk((std.fq*)actor));
        return default(FDVisitorStatus);
    }
    internal static unsafe std.ob* GetCallableBaseConst(std.czb* callable) {
        return (std.ob*)((byte*)callable + 4);
    }
    /// <summary>
    /// Returns the argument pointer as is.
    /// </summary>
    internal static unsafe void* GetRawPointer(std.csb* value) {
        return value;
    }
    internal static unsafe std.ob* GetCallableBaseConst(std.czd* callable) {
        return (std.ob*)callable;
    }
    /// <summary>
    /// Returns a second fixed limit, different from the one used by the hb, nw and oo overloads.
    /// The list argument is never read.
    /// </summary>
    internal static unsafe uint MaxSize(std.csg* list) {
        return 178956970u;
    }
    internal static unsafe uint MaxSize(std.csk* list) {
        return 178956970u;
    }
    internal static unsafe uint MaxSize(std.csn* list) {
        return 178956970u;
    }
    internal static unsafe uint MaxSize(std.csr* list) {
        return 178956970u;
    }
    internal static unsafe uint MaxSize(std.cwk* allocator, std._Nil nil) {
        return 178956970u;
    }
    /// <summary>
    /// The allocator sits at offset 0 of the list, so the list pointer is reinterpreted as the
    /// allocator.
    /// </summary>
    internal static unsafe std.cwk* GetAllocator(std.ctz* list) {
        return (std.cwk*)list;
    }
    internal static unsafe uint MaxSize(std.cwp* allocator, std._Nil nil) {
        return 178956970u;
    }
    internal static unsafe std.cwp* GetAllocator(std.cuf* list) {
        return (std.cwp*)list;
    }
    internal static unsafe uint MaxSize(std.cww* allocator, std._Nil nil) {
        return 178956970u;
    }
    internal static unsafe std.cww* GetAllocator(std.cul* list) {
        return (std.cww*)list;
    }
    internal static unsafe uint MaxSize(std.cxe* allocator, std._Nil nil) {
        return 178956970u;
    }
    internal static unsafe std.cxe* GetAllocator(std.cur* list) {
        return (std.cxe*)list;
    }
    /// <summary>
    /// Same reinterpretation as the ctz GetAllocator: the allocator is at offset 0 of the list.
    /// </summary>
    internal static unsafe std.cwk* GetAllocator(std.cvn* list) {
        return (std.cwk*)list;
    }
    internal static unsafe uint MaxSize(std.cxv* _Al) {
        return 178956970u;
    }
    internal static unsafe std.cwp* GetAllocator(std.cvr* list) {
        return (std.cwp*)list;
    }
    internal static unsafe uint MaxSize(std.cxx* _Al) {
        return 178956970u;
    }
    internal static unsafe std.cww* GetAllocator(std.cvv* list) {
        return (std.cww*)list;
    }
    internal static unsafe uint MaxSize(std.cxz* _Al) {
        return 178956970u;
    }
    internal static unsafe std.cxe* GetAllocator(std.cvz* list) {
        return (std.cxe*)list;
    }
    internal static unsafe uint MaxSize(std.cyb* _Al) {
        return 178956970u;
    }
    /// <summary>
    /// Returns the same second fixed limit as the MaxSize overloads for these allocator types.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.cxv* allocator) {
        return 178956970u;
    }
    internal static unsafe uint AllocatorMaxSize(std.cxx* allocator) {
        return 178956970u;
    }
    internal static unsafe uint AllocatorMaxSize(std.cxz* allocator) {
        return 178956970u;
    }
    internal static unsafe uint AllocatorMaxSize(std.cyb* allocator) {
        return 178956970u;
    }
    internal static unsafe belleria.win.wpf.ac.__l2.com* Forward(belleria.win.wpf.ac.__l2.com* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Same as the tagged CollectActor: the int at offset 0 of the object goes to sax, and rvk of
    /// the actor is added to the result.
    /// </summary>
    internal static unsafe FDVisitorStatus CollectActor(belleria.win.wpf.ac.__l2.com* _Obj, FDPremiumActor* actor) {
        sax(*(int*)_Obj).Add(rvk((std.fq*)actor));
        return default(FDVisitorStatus);
    }
    internal static unsafe std.cpe* Move(std.cpe* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpf* Move(std.cpf* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpg* Move(std.cpg* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cph* Move(std.cph* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Converts _First2 to cpq and lets uge compare the ranges. The two iterator tags only select
    /// this overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.cpq _First1, std.cpq _Last1, std.cpd _First2, std.cms* _Pred, std.input_iterator_tag firstTag, std.input_iterator_tag secondTag) {
        std.cpq unwrappedFirst2 = _First2;
        return uge(_First1, _Last1, unwrappedFirst2, _Pred);
    }
    /// <summary>
    /// Builds the element at _Ptr from the two source pointers through uig. A null _Ptr skips
    /// construction entirely.
    /// </summary>
    internal static unsafe void ConstructAt(std.azm* allocator, std.ama* _Ptr, std.fq* first, std.fq* second) {
        if (_Ptr != null) {
            uig(_Ptr, first, second);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Accepts(belleria.win.wpf.ac.__l2.com* callable, std.ed argument) {
        return true;
    }
    internal static unsafe std.cze* ConstructAllocator(std.cze* allocator, std.ob* source) {
        return allocator;
    }
    /// <summary>
    /// Copy-constructs a character at _Ptr from source through vsw. A null _Ptr skips the copy but
    /// still counts as success.
    /// </summary>
    internal static unsafe void ConstructCharacter(std.cta* allocator, FDCharacter* _Ptr, FDCharacter* source) {
        FDCharacter* target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                vsw(_Ptr, source);
            }
            // The flag is set only after vsw has returned, so the finally block can tell normal
            // completion from an exception.
            constructed = true;
        } finally {
            // Reached only when vsw threw. delete is called with the pointer before the exception
            // keeps propagating.
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }
    internal static unsafe std.cpm* Forward(std.cpm* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpn* Forward(std.cpn* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpo* Forward(std.cpo* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cpp* Forward(std.cpp* _Arg) {
        return _Arg;
    }
    internal static unsafe std.cxv* ConstructAllocator(std.cxv* allocator, std.csi* source) {
        return allocator;
    }
    internal static unsafe std.cxx* ConstructAllocator(std.cxx* allocator, std.csl* source) {
        return allocator;
    }
    internal static unsafe std.cxz* ConstructAllocator(std.cxz* allocator, std.csp* source) {
        return allocator;
    }
    internal static unsafe std.cyb* ConstructAllocator(std.cyb* allocator, std.cst* source) {
        return allocator;
    }
    internal static unsafe void DestroyElement(std.ctv* allocator, std.cpe* _Ptr, std.dr tag) {
    }
    internal static unsafe void DestroyElement(std.cub* allocator, std.cpf* _Ptr, std.dr tag) {
    }
    internal static unsafe void DestroyElement(std.cuh* allocator, std.cpg* _Ptr, std.dr tag) {
    }
    internal static unsafe void DestroyElement(std.cun* allocator, std.cph* _Ptr, std.dr tag) {
    }
    /// <summary>
    /// Null-guarded pointer copy that is the same as ConstructElement and AllocatorConstruct for
    /// ctx.
    /// </summary>
    internal static unsafe void TraitsConstruct(std.cxv* allocator, std.ctx** _Ptr, std.ctx** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe void TraitsConstruct(std.cxx* allocator, std.cud** _Ptr, std.cud** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe void TraitsConstruct(std.cxz* allocator, std.cuj** _Ptr, std.cuj** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    internal static unsafe void TraitsConstruct(std.cyb* allocator, std.cup** _Ptr, std.cup** value) {
        if (_Ptr != null) {
            *_Ptr = *value;
        }
    }
    /// <summary>
    /// The holder is one pointer word, and this returns the character it points to, possibly null.
    /// </summary>
    internal static unsafe FDCharacter* GetPointer(std.cpc* holder) {
        return *(FDCharacter**)holder;
    }
    /// <summary>
    /// Same single-word holder read, returning the actor pointer.
    /// </summary>
    internal static unsafe FDActor* GetPointer(std.coi* holder) {
        return *(FDActor**)holder;
    }
    /// <summary>
    /// Copies the node-pointer word from source to target, as the other ToNodeIterator overloads
    /// do.
    /// </summary>
    internal static unsafe std.cpq* ToNodeIterator(std.cpd* source, std.cpq* target) {
        *(void**)target = *(void**)source;
        return target;
    }
    /// <summary>
    /// Does the same as the CollectActor overload on a collector object: the int at offset 0 goes
    /// to sax, and rvk of the actor is added to the result.
    /// </summary>
    internal static unsafe FDVisitorStatus ApplyCollector(belleria.win.wpf.ac.__l2.com* _Obj, FDPremiumActor* actor) {
        sax(*(int*)_Obj).Add(rvk((std.fq*)actor));
        return default(FDVisitorStatus);
    }
    /// <summary>
    /// Compares two actor ranges pair by pair with vsv and returns false at the first pair it
    /// rejects. An empty first range returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(FDActor* _First1, FDActor* _Last1, FDActor* _First2, std.cms* _Pred) {
        FDActor* current = _First1;
        if (_First1 != _Last1) {
            // The byte distance between the ranges is computed once, so each partner is found by
            // adding it to the current element. For example, ranges 240 bytes apart compare
            // element k with the element 240 bytes further on.
            int offset = (int)((byte*)_First2 - (byte*)_First1);
            do {
                if (!vsv(current, (FDActor*)((byte*)current + offset))) {
                    return false;
                }
                // The walk steps 120 bytes per element, so the span from _First1 to _Last1 must be
                // a multiple of 120 for the loop to reach _Last1 and stop.
                current = (FDActor*)((byte*)current + 120);
            } while (current != _Last1);
        }
        return true;
    }
    /// <summary>
    /// Same pairwise walk as the FDActor Equal, using vsu on characters with the same 120-byte step
    /// and the same empty-range result of true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(FDCharacter* _First1, FDCharacter* _Last1, FDCharacter* _First2, std.cms* _Pred) {
        FDCharacter* current = _First1;
        if (_First1 != _Last1) {
            int offset = (int)((byte*)_First2 - (byte*)_First1);
            do {
                if (!vsu(current, (FDCharacter*)((byte*)current + offset))) {
                    return false;
                }
                current = (FDCharacter*)((byte*)current + 120);
            } while (current != _Last1);
        }
        return true;
    }
    /// <summary>
    /// Same null-guarded uig construction as the azm ConstructAt, reached through a bau allocator.
    /// </summary>
    internal static unsafe void ConstructAt(std.bau* _Al, std.ama* _Ptr, std.fq* first, std.fq* second) {
        if (_Ptr != null) {
            uig(_Ptr, first, second);
        }
    }
    internal static unsafe FDCharacter* Forward(FDCharacter* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Same copy-with-cleanup as the cta ConstructCharacter: vsw copies into _Ptr, and the finally
    /// block calls delete only when vsw threw.
    /// </summary>
    internal static unsafe void ConstructCharacter(std.cvh* _Al, FDCharacter* _Ptr, FDCharacter* source) {
        FDCharacter* target = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                vsw(_Ptr, source);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }
    /// <summary>
    /// Returns the actor pointer unchanged.
    /// </summary>
    internal static unsafe FDActor* Forward(FDActor* _Arg) {
        return _Arg;
    }
}
