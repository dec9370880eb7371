 internal unsafe partial class Module1
  {
      /// <summary>
      /// Releases the GCHandle whose value sits in the first 4 bytes of self, then zeroes that
      /// slot. GCHandle.FromIntPtr throws for a zero value, so a second call on the same slot, or a
      /// call on a slot never filled by rps, fails instead of doing nothing.
      /// </summary>
      [global::System.Diagnostics.DebuggerStepThrough]
      [global::System.Security.SecurityCritical]
      internal static void rpr(cmy* self)
      {
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          // The slot holds the handle's value as a 32-bit int, so it is widened back to an IntPtr
          // before the handle is rebuilt.
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Once freed, the handle no longer keeps its target alive. Zeroing the slot afterwards
          // marks it as empty for later checks.
          h.Free();
          {
              *(int*)self = 0;
          };
      }
      /// <summary>
      /// Fills the first 4 bytes of self with a new normal GCHandle whose target is null (the
      /// default of ObservableCollection&lt;string&gt;). Later reads through sax or say return null
      /// until a target is set, and rpr must eventually free it.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      [global::System.Diagnostics.DebuggerStepThrough]
      internal static cmy* rps(
          cmy* self)
      {
          // GCHandle.Alloc with a null object still yields a valid handle, so the slot is non-zero
          // after this call even though it refers to no collection.
          global::System.IntPtr objectHandle =
                             global::System.Runtime.InteropServices.GCHandle.ToIntPtr(
              global::System.Runtime.InteropServices.GCHandle.Alloc(default(global::
              System.Collections.ObjectModel.ObservableCollection<string>)));
          *(int*)self = (int)objectHandle.ToPointer();
          // Returns the same pointer it was given, so the call can be chained.
          return self;
      }
      /// <summary>
      /// Zeroes both 4-byte words of self, then replaces the first word with the result of rsx,
      /// read through self viewed as a cnj. rqx and rrr do the same steps.
      /// </summary>
      internal static global::std.cmu* rpu(
          global::std.cmu* self)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 0) = rsx(
              (global::std.cnj*)self);
          // The word at offset 4 stays 0. Only the word at offset 0 is replaced.
          return self;
      }
      /// <summary>
      /// Reads the unsigned word at offset 4 of self.
      /// </summary>
      internal static uint rpv(
          global::std.cna* self)
      {
          // For a cna this is the second 4-byte word. The first word is what rpw copies out.
          return *(uint*)((byte*)self + 4);
      }
      /// <summary>
      /// Copies the first 4-byte word of self into result and returns result, so the caller's
      /// storage receives the value.
      /// </summary>
      internal static global::std.cmv* rpw(
          global::std.cna* self,
          global::std.cmv* result)
      {
          *(int*)((byte*)result + 0) = *(int*)((byte*)self + 0);
          return result;
      }
      /// <summary>
      /// Reads the cnb pointer stored in the first word of self. rpz is an exact duplicate.
      /// </summary>
      internal static global::std.cnb* rpy(
          global::std.cmt* self)
      {
          return *(global::std.cnb**)((byte*)self + 0);
      }
      /// <summary>
      /// Same read as rpy: returns the cnb pointer at offset 0 of self.
      /// </summary>
      internal static global::std.cnb* rpz(
          global::std.cmt* self)
      {
          return *(global::std.cnb**)((byte*)self + 0);
      }
      /// <summary>
      /// Reads the word at offset 4 and passes it to hgf only when it is non-zero. rub and rux
      /// store a _Ref_count_base pointer in that slot, so the variable named count holds that
      /// pointer value, not a number of elements.
      /// </summary>
      internal static void rqa(
          global::std.cmt* self)
      {
          uint count = *(uint*)((byte*)self + 4);
          // A zero word means nothing was stored at offset 4, so hgf is skipped entirely.
          if (count != 0)
              hgf(count);
      }
      /// <summary>
      /// Starts self from two zero words, then hands self and _Other, both viewed as cnl, to rtr.
      /// Self's fields are therefore defined before rtr reads or writes them.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      internal static global::std.cmt* rqb(
          global::std.cmt* self,
          global::std.cmt* _Other)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          // rtr receives both pointers after self is cleared. Whatever self held before is
          // overwritten without being passed to hgf, so it should only be used on fresh storage.
          rtr(
              (global::std.cnl*)self,
              (global::std.cnl*)_Other);
          // Returns self after rtr has run.
          return self;
      }
      /// <summary>
      /// True when the FDRevisionObject pointers at offset 0 of the two iterators differ. rrb is
      /// the matching equality test.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool rqc(
          global::std.cmr* self,
          global::std.cmr* _Right)
      {
          // Only the addresses are compared, never the objects they point to. Two iterators over
          // equal elements in different storage compare as different.
          return (*(global::FDRevisionObject**)((byte*)self + 0)!=(global::FDRevisionObject*)(*(global::FDRevisionObject**)((byte*)_Right + 0))) ? true
                                                                                             : false;
      }
      /// <summary>
      /// Advances the stored FDRevisionObject address by 152 bytes, one element stride. For
      /// example, 0x1000 becomes 0x1098. rrc does the same for cmr.
      /// </summary>
      internal static global::std.cnc* rqd(
          global::std.cnc* self)
      {
          *(int*)((byte*)self + 0) += 152;
          // No bounds check is made, so stepping past the end value from rqg is the caller's
          // responsibility.
          return self;
      }
      /// <summary>
      /// Returns the FDRevisionObject address currently held by the iterator at offset 0.
      /// </summary>
      internal static global::FDRevisionObject* rqe(
          global::std.cnc* self)
      {
          // The result points into the same storage the iterator walks, so it stays valid only as
          // long as that storage does.
          return *(global::FDRevisionObject**)((byte*)self + 0);
      }
      /// <summary>
      /// Counts elements by taking the byte distance between the end word (offset 4) and the begin
      /// word (offset 0) and dividing by the 152-byte stride.
      /// </summary>
      internal static uint rqf(
          global::std.cnb* self)
      {
          // Example: begin 2000 and end 2456 give 456 / 152 = 3. Equal words give 0. The division
          // is done on signed ints before the cast to uint.
          return (uint)((*(int*)((byte*)self + 4) - *(int*)((byte*)self + 0)) / 152);
      }
      /// <summary>
      /// Writes the end address (offset 4 of self) into result. Together with rqh this gives the
      /// end and begin bounds that rqd steps between.
      /// </summary>
      internal static global::std.cnc* rqg(
          global::std.cnb* self,
          global::std.cnc* result)
      {
          *(global::FDRevisionObject**)((byte*)result + 0) = *(global::FDRevisionObject**)((byte*)self + 4);
          return result;
      }
      /// <summary>
      /// Writes the begin address (offset 0 of self) into result, the start point for stepping with
      /// rqd.
      /// </summary>
      internal static global::std.cnc* rqh(
          global::std.cnb* self,
          global::std.cnc* result)
      {
          *(global::FDRevisionObject**)((byte*)result + 0) = *(global::FDRevisionObject**)((byte*)self + 0);
          return result;
      }
      /// <summary>
      /// Returns the RevsDlgPImpl pointer held in the first word of self without changing it.
      /// </summary>
      internal static global::belleria.win.wpf.RevsDlgPImpl* rqi(
          global::std.cne* self)
      {
          return *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0);
      }
      /// <summary>
      /// If the held RevsDlgPImpl pointer is non-null, runs rrm on it and then passes it with size
      /// 92 to delete. The field itself is not cleared, so the caller must not use the pointer
      /// after this.
      /// </summary>
      internal static void rqj(
          global::std.cne* self)
      {
          // _Ptr is assigned only inside the null check, so rrm and delete never see a null
          // pointer.
          global::belleria.win.wpf.RevsDlgPImpl* _Ptr;
          global::belleria.win.wpf.RevsDlgPImpl* _Tmp = *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0);
          if (_Tmp != null)
          {
              _Ptr = _Tmp;
              // rrm runs before delete, so the object's contents are handled while its memory is
              // still owned.
              rrm(
                  _Ptr);
              // The 92 passed here matches the value used by rrk and rrl for the same type.
              delete((void*)_Ptr, 92u);
          }
      }
      /// <summary>
      /// Stores _Ptr in the first word of self, overwriting any previous pointer without passing it
      /// to rqj first.
      /// </summary>
      internal static global::std.cne* rqk(
          global::std.cne* self,
          global::belleria.win.wpf.RevsDlgPImpl* _Ptr)
      {
          *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0) = _Ptr;
          return self;
      }
      /// <summary>
      /// True when the cnf node pointers at offset 0 of both iterators are the same address.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool rql(
          global::std.cmv* self,
          global::std.cmv* _Right)
      {
          // Only the node addresses are compared, so two iterators into different lists are equal
          // only if they share a node.
          return (*(global::std.cnf**)((byte*)self + 0) == *(global::std.cnf**)((byte*)_Right + 0)) ? true : false;
      }
      /// <summary>
      /// Points the iterator at _Pnode. _Plist is accepted but not stored or read.
      /// </summary>
      internal static global::std.cmv* rqm(
          global::std.cmv* self,
          global::std.cnf* _Pnode,
          global::std.cng* _Plist)
      {
          *(global::std.cnf**)((byte*)self + 0) = _Pnode;
          return self;
      }
      /// <summary>
      /// Returns the address 8 bytes into the node, where the node's bhn payload begins. The first
      /// 8 bytes are link words.
      /// </summary>
      internal static global::std.bhn* rqn(
          global::std.cnf* _Pnode)
      {
          return (global::std.bhn*)((byte*)_Pnode + 8);
      }
      /// <summary>
      /// Returns the node address itself as a cnf**, i.e. the link word at offset 0. rqs is an
      /// exact duplicate.
      /// </summary>
      internal static global::std.cnf** rqo(
          global::std.cnf* _Pnode)
      {
          return (global::std.cnf**)_Pnode;
      }
      /// <summary>
      /// Returns the address of the unsigned word at offset 4 of a cnh, so the caller can read or
      /// update it in place.
      /// </summary>
      internal static uint* rqp(
          global::std.cnh* self)
      {
          return (uint*)((byte*)self + 4);
      }
      /// <summary>
      /// Returns the address of the first word of a cnh, viewed as a cnf* slot.
      /// </summary>
      internal static global::std.cnf** rqq(
          global::std.cnh* self)
      {
          return (global::std.cnf**)((byte*)self + 0);
      }
      /// <summary>
      /// Returns the same address as rqq, but viewed as a cng.
      /// </summary>
      internal static global::std.cng* rqr(
          global::std.cnh* self)
      {
          return (global::std.cng*)((byte*)self + 0);
      }
      /// <summary>
      /// Duplicate of rqo: the node's own address as a pointer to its link at offset 0.
      /// </summary>
      internal static global::std.cnf** rqs(
          global::std.cnf* _Pnode)
      {
          return (global::std.cnf**)_Pnode;
      }
      /// <summary>
      /// Same shape as rqa: the word at offset 4 goes to hgf only when it is non-zero. rux stores a
      /// _Ref_count_base pointer there.
      /// </summary>
      internal static void rqt(
          global::std.cni* self)
      {
          uint count = *(uint*)((byte*)self + 4);
          if (count != 0)
              hgf(count);
      }
      /// <summary>
      /// Returns the RevisionSetEdit pointer stored in the first word of self.
      /// </summary>
      internal static global::belleria.win.wpf.RevisionSetEdit* rqu(
          global::std.cni* self)
      {
          return *(global::belleria.win.wpf.RevisionSetEdit**)((byte*)self + 0);
      }
      /// <summary>
      /// Passes the cnt node held at offset 0 of self to hga, with a count of 1 and the size 20
      /// also used by hfz in rto and rtp. The field is not cleared afterwards.
      /// </summary>
      internal static void rqv(
          global::std.cnj* self)
      {
          hga((void*)*(global::std.cnt**)((byte*)self + 0),
              1,
              20);
      }
      /// <summary>
      /// Same steps as rpu and rrr: two zero words, then offset 0 set to the result of rsx. _Parg
      /// is not used.
      /// </summary>
      internal static global::std.cmz* rqx(
          global::std.cmz* self,
          global::std.cnk* _Parg)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 0) = rsx((global::std.cnj*)self);
          return self;
      }
      /// <summary>
      /// Third copy of the offset-4 check: the word is passed to hgf only when it is non-zero.
      /// </summary>
      internal static void rqy(
          global::std.cnl* self)
      {
          uint count = *(uint*)((byte*)self + 4);
          if (count != 0)
              hgf(count);
      }
      /// <summary>
      /// Returns the cnb pointer at offset 0 of a cnl, matching the pointer half written by rub.
      /// </summary>
      internal static global::std.cnb* rqz(
          global::std.cnl* self)
      {
          return *(global::std.cnb**)((byte*)self + 0);
      }
      /// <summary>
      /// Clears both words of a cnl, so a later rqy or rub finds 0 at offset 4 and skips hgf.
      /// </summary>
      internal static global::std.cnl* rra(
          global::std.cnl* self)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          return self;
      }
      /// <summary>
      /// Equality counterpart of rqc: true when both iterators hold the same FDRevisionObject
      /// address.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool rrb(
          global::std.cmr* self,
          global::std.cmr* _Right)
      {
          return (*(global::FDRevisionObject**)((byte*)self + 0)==(global::FDRevisionObject*)(*(global::FDRevisionObject**)((byte*)_Right + 0))) ? true : false;
      }
      /// <summary>
      /// Steps the iterator by one 152-byte element, the same stride rqf divides by.
      /// </summary>
      internal static global::std.cmr* rrc(
          global::std.cmr* self)
      {
          *(int*)((byte*)self + 0) += 152;
          return self;
      }
      /// <summary>
      /// Returns the FDRevisionObject address the iterator currently points at.
      /// </summary>
      internal static global::FDRevisionObject* rrd(
          global::std.cmr* self)
      {
          return *(global::FDRevisionObject**)((byte*)self + 0);
      }
      /// <summary>
      /// Points the iterator at _Parg. _Pvector is accepted but not stored, so the iterator carries
      /// no link back to its container.
      /// </summary>
      internal static global::std.cnc* rre(
          global::std.cnc* self,
          global::FDRevisionObject* _Parg,
          global::std._Container_base0* _Pvector)
      {
          *(global::FDRevisionObject**)((byte*)self + 0) = _Parg;
          return self;
      }
      /// <summary>
      /// Address of the word at offset 4 of a cnm, the end slot. wqc is an exact duplicate.
      /// </summary>
      internal static global::FDRevisionObject** rrf(
          global::std.cnm* self)
      {
          return (global::FDRevisionObject**)((byte*)self + 4);
      }
      /// <summary>
      /// Duplicate of rrf, returning the end slot at offset 4.
      /// </summary>
      internal static global::FDRevisionObject** wqc(
          global::std.cnm* self)
      {
          return (global::FDRevisionObject**)((byte*)self + 4);
      }
      /// <summary>
      /// Address of the begin slot at offset 0 of a cnm. wqd is an exact duplicate.
      /// </summary>
      internal static global::FDRevisionObject** rrg(
          global::std.cnm* self)
      {
          return (global::FDRevisionObject**)((byte*)self + 0);
      }
      /// <summary>
      /// Duplicate of rrg, returning the begin slot at offset 0.
      /// </summary>
      internal static global::FDRevisionObject** wqd(
          global::std.cnm* self)
      {
          return (global::FDRevisionObject**)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cnm as a cnn at the same address. wqe does the same.
      /// </summary>
      internal static global::std.cnn* rrh(
          global::std.cnm* self)
      {
          return (global::std.cnn*)((byte*)self + 0);
      }
      /// <summary>
      /// Address of the RevsDlgPImpl pointer slot at offset 0 of a cnp.
      /// </summary>
      internal static global::belleria.win.wpf.RevsDlgPImpl** rri(
          global::std.cnp* self)
      {
          return (global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cnp as a cnq at the same address, as rrz does for cnw.
      /// </summary>
      internal static global::std.cnq* rrj(
          global::std.cnp* self)
      {
          return (global::std.cnq*)((byte*)self + 0);
      }
      /// <summary>
      /// Same release steps as rqj but with the pointer passed directly: null does nothing,
      /// otherwise rrm then delete with 92. self is not read.
      /// </summary>
      internal static void rrk(
          global::std.cnq* self,
          global::belleria.win.wpf.RevsDlgPImpl* _Ptr)
      {
          // Guarding here means callers may pass an empty slot's value without checking it first.
          if (_Ptr != null)
          {
              rrm(
                  _Ptr);
              delete((void*)_Ptr, 92u);
          }
      }
      /// <summary>
      /// Runs rrm on self and then, only when bit 0 of flags is set, passes self with size 92 to
      /// delete. It returns self either way, so the caller must not use the result after the bit-0
      /// case.
      /// </summary>
      internal static void* rrl(
          global::belleria.win.wpf.RevsDlgPImpl* self,
          uint flags)
      {
          // rrm always runs, so flags = 0 handles the object's contents but keeps its memory.
          // Flags = 1 also releases the memory.
          rrm(
              self);
          // Only the lowest bit is tested. For example, flags 2 skips delete while flags 3
          // performs it.
          if ((flags & 1)!= 0)
              delete((void*)self, 92u);
          return self;
      }
      /// <summary>
      /// Views a cnr as a cng at the same address.
      /// </summary>
      internal static global::std.cng* rrn(
          global::std.cnr* self)
      {
          return (global::std.cng*)((byte*)self + 0);
      }
      /// <summary>
      /// Stores _Pnode in the iterator. _Plist is ignored, as in rqm.
      /// </summary>
      internal static global::std.cns* rro(
          global::std.cns* self,
          global::std.cnf* _Pnode,
          global::std.cng* _Plist)
      {
          *(global::std.cnf**)((byte*)self + 0) = _Pnode;
          return self;
      }
      /// <summary>
      /// Address of the head-node slot at offset 0 of a cnj.
      /// </summary>
      internal static global::std.cnt** rrp(
          global::std.cnj* self)
      {
          return (global::std.cnt**)((byte*)self + 0);
      }
      /// <summary>
      /// Passes _Pnode with count 1 and size 20 to hga. self is not read.
      /// </summary>
      internal static void rrq(
          global::std.cnj* self,
          global::std.cnt* _Pnode)
      {
          hga((void*)_Pnode,
              1,
              20);
      }
      /// <summary>
      /// Clears both words, then sets the head slot from rsx(self). The size word at offset 4 stays
      /// 0, so the structure starts with a head and no counted elements.
      /// </summary>
      internal static global::std.cnj* rrr(
          global::std.cnj* self,
          global::std.cnk* _Parg)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 0) = rsx(self);
          return self;
      }
      /// <summary>
      /// Copies the head pointer at offset 0 of a cmz into the iterator result.
      /// </summary>
      internal static global::std.cmq* rrt(
          global::std.cmz* self,
          global::std.cmq* result)
      {
          *(int*)((byte*)result + 0) = *(int*)((byte*)self + 0);
          return result;
      }
      /// <summary>
      /// Views a cnu as a cnn at the same address. wqg is an exact duplicate.
      /// </summary>
      internal static global::std.cnn* rrv(
          global::std.cnu* self)
      {
          return (global::std.cnn*)((byte*)self + 0);
      }
      /// <summary>
      /// Empty body: copying with it changes nothing in self.
      /// </summary>
      internal static void rrw(
          global::std.cmr* self,
          global::std.cmr* other)
      {
      }
      /// <summary>
      /// Same as rre but for a cmr iterator: stores _Parg and ignores _Pvector.
      /// </summary>
      internal static global::std.cmr* rrx(
          global::std.cmr* self,
          global::FDRevisionObject* _Parg,
          global::std._Container_base0* _Pvector)
      {
          *(global::FDRevisionObject**)((byte*)self + 0) = _Parg;
          return self;
      }
      /// <summary>
      /// Duplicate of rrh: a cnm viewed as cnn.
      /// </summary>
      internal static global::std.cnn* wqe(
          global::std.cnm* self)
      {
          return (global::std.cnn*)((byte*)self + 0);
      }
      /// <summary>
      /// Address of the RevsDlgPImpl pointer slot at offset 0 of a cnw.
      /// </summary>
      internal static global::belleria.win.wpf.RevsDlgPImpl** rry(
          global::std.cnw* self)
      {
          return (global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cnw as a cnq, which rrk can then take as its self.
      /// </summary>
      internal static global::std.cnq* rrz(
          global::std.cnw* self)
      {
          return (global::std.cnq*)((byte*)self + 0);
      }
      /// <summary>
      /// Inequality of two cmq iterators by their cnt node addresses at offset 0.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool rsa(
          global::std.cmq* self,
          global::std.cmq* _Right)
      {
          return (*(global::std.cnt**)((byte*)self + 0)!=*(global::std.cnt**)((byte*)_Right + 0)) ? true : false;
      }
      /// <summary>
      /// Equality of two cmq iterators by node address. This is the exact negation of rsa.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool rsb(
          global::std.cmq* self,
          global::std.cmq* _Right)
      {
          return (*(global::std.cnt**)((byte*)self + 0)==*(global::std.cnt**)((byte*)_Right + 0)) ? true : false;
      }
      /// <summary>
      /// Points the iterator at _Pnode. _Plist is not kept.
      /// </summary>
      internal static global::std.cmq* rsd(
          global::std.cmq* self,
          global::std.cnt* _Pnode,
          global::std.cnx* _Plist)
      {
          *(global::std.cnt**)((byte*)self + 0) = _Pnode;
          return self;
      }
      /// <summary>
      /// Passes _Count nodes starting at _Ptr to hga with the 20 used throughout for cnt nodes.
      /// self is not read.
      /// </summary>
      internal static void rse(
          global::std.cny* self,
          global::std.cnt* _Ptr,
          uint _Count)
      {
          hga((void*)_Ptr,
              _Count,
              20);
      }
      /// <summary>
      /// Views a cnj as a cnx at the same address. wqh is an exact duplicate.
      /// </summary>
      internal static global::std.cnx* rsf(
          global::std.cnj* self)
      {
          return (global::std.cnx*)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cnj as a cny at the same address.
      /// </summary>
      internal static global::std.cny* rsg(
          global::std.cnj* self)
      {
          return (global::std.cny*)((byte*)self + 0);
      }
      /// <summary>
      /// Overwrites only the head slot at offset 0 with a fresh rsx result. The word at offset 4
      /// and any old head are left as they were.
      /// </summary>
      internal static void rsh(
          global::std.cnj* self)
      {
          *(int*)((byte*)self + 0) = rsx(
              self);
      }
      /// <summary>
      /// Address of the cnt link at offset 8 of a node. rth follows this link recursively.
      /// </summary>
      internal static global::std.cnt** rsi(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 8);
      }
      /// <summary>
      /// Address of the cnt link at offset 4 of a node.
      /// </summary>
      internal static global::std.cnt** rsj(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 4);
      }
      /// <summary>
      /// Address of the cnt link at offset 0 of a node. rth follows this link in its loop.
      /// </summary>
      internal static global::std.cnt** rsk(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 0);
      }
      /// <summary>
      /// Reads the head node pointer at offset 0 of a cmz and returns it viewed as the address of
      /// its offset-0 link.
      /// </summary>
      internal static global::std.cnt** rsl(
          global::std.cmz* self)
      {
          return *(global::std.cnt***)((byte*)self + 0);
      }
      /// <summary>
      /// Duplicate of rrv.
      /// </summary>
      internal static global::std.cnn* wqg(
          global::std.cnu* self)
      {
          return (global::std.cnn*)((byte*)self + 0);
      }
      /// <summary>
      /// Returns the node pointer held by a cnz iterator.
      /// </summary>
      internal static global::std.cnt* rsn(
          global::std.cnz* self)
      {
          return *(global::std.cnt**)((byte*)self + 0);
      }
      /// <summary>
      /// Points a cnz iterator at _Pnode. _Plist is not kept.
      /// </summary>
      internal static global::std.cnz* rso(
          global::std.cnz* self,
          global::std.cnt* _Pnode,
          global::std.cnx* _Plist)
      {
          *(global::std.cnt**)((byte*)self + 0) = _Pnode;
          return self;
      }
      /// <summary>
      /// Views a coa as a cob at the same address. wqi is an exact duplicate.
      /// </summary>
      internal static global::std.cob* rsp(
          global::std.coa* self)
      {
          return (global::std.cob*)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cob as a cnx. wqj is an exact duplicate.
      /// </summary>
      internal static global::std.cnx* rsq(
          global::std.cob* self)
      {
          return (global::std.cnx*)((byte*)self + 0);
      }
      /// <summary>
      /// Views a cob as a cny.
      /// </summary>
      internal static global::std.cny* rsr(
          global::std.cob* self)
      {
          return (global::std.cny*)((byte*)self + 0);
      }
      /// <summary>
      /// Hands the iterator, viewed as a cnz, to rti and returns the same iterator, so it is
      /// updated in place.
      /// </summary>
      internal static global::std.cmq* rsc(
          global::std.cmq* self)
      {
          rti(
              (global::std.cnz*)((byte*)self + 0));
          return self;
      }
      /// <summary>
      /// Duplicate of rsi: the link at offset 8.
      /// </summary>
      internal static global::std.cnt** rss(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 8);
      }
      /// <summary>
      /// Duplicate of rsj: the link at offset 4.
      /// </summary>
      internal static global::std.cnt** rst(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 4);
      }
      /// <summary>
      /// Duplicate of rsk: the link at offset 0.
      /// </summary>
      internal static global::std.cnt** rsu(
          global::std.cnt* _Pnode)
      {
          return (global::std.cnt**)((byte*)_Pnode + 0);
      }
      /// <summary>
      /// Same as rse for a coc: passes _Count nodes at _Ptr with size 20 to hga.
      /// </summary>
      internal static void rsv(
          global::std.coc* self,
          global::std.cnt* _Ptr,
          uint _Count)
      {
          hga((void*)_Ptr,
              _Count,
              20);
      }
      /// <summary>
      /// Address of the unsigned word at offset 4 of a cnj, the slot rrr and rpu leave at 0.
      /// </summary>
      internal static uint* rsw(
          global::std.cnj* self)
      {
          return (uint*)((byte*)self + 4);
      }
      /// <summary>
      /// Duplicate of rrp: the head slot at offset 0.
      /// </summary>
      internal static global::std.cnt** wqf(
          global::std.cnj* self)
      {
          return (global::std.cnt**)((byte*)self + 0);
      }
      /// <summary>
      /// Address of the FDRevDlgAnalytic payload, 16 bytes into a node, after three 4-byte links
      /// and the two flag bytes.
      /// </summary>
      internal static global::FDRevDlgAnalytic* rta(
          global::std.cnt* _Pnode)
      {
          return (global::FDRevDlgAnalytic*)((byte*)_Pnode + 16);
      }
      /// <summary>
      /// Address of the flag byte at offset 13 of a node. rth stops descending at any node where
      /// this byte is non-zero.
      /// </summary>
      internal static sbyte* rtb(
          global::std.cnt* _Pnode)
      {
          return (sbyte*)((byte*)_Pnode + 13);
      }
      /// <summary>
      /// Address of the byte at offset 12 of a node, next to the offset-13 flag.
      /// </summary>
      internal static sbyte* rtc(
          global::std.cnt* _Pnode)
      {
          return (sbyte*)((byte*)_Pnode + 12);
      }
      /// <summary>
      /// Reads the head node from offset 0 of a cmz and returns the address of the head's offset-4
      /// link.
      /// </summary>
      internal static global::std.cnt** rte(
          global::std.cmz* self)
      {
          return (global::std.cnt**)((byte*)*(global::std.cnt***)((byte*)self + 0) + 4);
      }
      /// <summary>
      /// Like rte, but returns the address of the head's offset-8 link.
      /// </summary>
      internal static global::std.cnt** rtf(
          global::std.cmz* self)
      {
          return (global::std.cnt**)((byte*)*(global::std.cnt***)((byte*)self + 0) + 8);
      }
      /// <summary>
      /// Walks a subtree and hands each node whose offset-13 byte is 0 to hga, with count 1 and
      /// size 20. It recurses into the offset-8 link and loops along the offset-0 link, stopping at
      /// the first node whose byte at 13 is non-zero; that node itself is not handed to hga.
      /// </summary>
      internal static void rth(
          global::std.cmz* self,
          global::std.cnt* _Rootnode)
      {
          // _Tmp carries the next node so the current one can be handed off without its links
          // being read afterwards.
          global::std.cnt* _Tmp = _Rootnode;
          // If the starting node already has a non-zero byte at 13, nothing is done. Passing such
          // a sentinel node is therefore a no-op.
          if (*(sbyte*)((byte*)_Rootnode + 13)==0)
              do
              {
                  // The offset-8 side is finished first, so recursion depth grows with the length
                  // of offset-8 chains. The offset-0 side is handled by the loop instead of the
                  // call stack.
                  rth(self,*(global::std.cnt**)((byte*)_Tmp + 8));
                  // The offset-0 link is read before hga receives the node, because the node's
                  // fields cannot be relied on afterwards.
                  _Tmp = *(global::std.cnt**)((byte*)_Tmp + 0);
                  // Each node is passed to hga only after both of its links have been taken.
                  hga((void*)_Rootnode,
                      1,
                      20);
                  // The loop continues with the node reached through offset 0.
                  _Rootnode = _Tmp;
              } while (*(sbyte*)((byte*)_Tmp + 13)==0);
      }
      /// <summary>
      /// Duplicate of rta: the payload 16 bytes into a node.
      /// </summary>
      internal static global::FDRevDlgAnalytic* rtl(
          global::std.cnt* _Pnode)
      {
          return (global::FDRevDlgAnalytic*)((byte*)_Pnode + 16);
      }
      /// <summary>
      /// Duplicate of rtb: the flag byte at offset 13.
      /// </summary>
      internal static sbyte* rtm(
          global::std.cnt* _Pnode)
      {
          return (sbyte*)((byte*)_Pnode + 13);
      }
      /// <summary>
      /// Duplicate of rtc: the byte at offset 12.
      /// </summary>
      internal static sbyte* rtn(
          global::std.cnt* _Pnode)
      {
          return (sbyte*)((byte*)_Pnode + 12);
      }
      /// <summary>
      /// Gets storage for _Count nodes from hfz with size 20 and true, and returns it as a cnt
      /// pointer. self is not read. rtp is identical.
      /// </summary>
      internal static global::std.cnt* rto(
          global::std.cny* self,
          uint _Count)
      {
          return (global::std.cnt*)hfz(_Count,
              20,
              true);
      }
      /// <summary>
      /// Duplicate of rsf.
      /// </summary>
      internal static global::std.cnx* wqh(
          global::std.cnj* self)
      {
          return (global::std.cnx*)((byte*)self + 0);
      }
      /// <summary>
      /// Duplicate of rsp.
      /// </summary>
      internal static global::std.cob* wqi(
          global::std.coa* self)
      {
          return (global::std.cob*)((byte*)self + 0);
      }
      /// <summary>
      /// Duplicate of rsq.
      /// </summary>
      internal static global::std.cnx* wqj(
          global::std.cob* self)
      {
          return (global::std.cnx*)((byte*)self + 0);
      }
      /// <summary>
      /// Same request as rto, made through a coc.
      /// </summary>
      internal static global::std.cnt* rtp(
          global::std.coc* self,
          uint _Count)
      {
          return (global::std.cnt*)hfz(_Count,
              20,
              true);
      }
      /// <summary>
      /// Clears both words of a cmw, then hands it and _Px to ruc. The clear means ruc starts from
      /// an empty pair rather than leftover memory.
      /// </summary>
      internal static global::std.cmw* rtq(
          global::std.cmw* self,
          global::belleria.win.wpf.RevisionSetEdit* _Px)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          ruc(
              self,
              _Px);
          return self;
      }
      /// <summary>
      /// Stores _Ptr in the first word of a cnp and returns it.
      /// </summary>
      internal static global::std.cnp* rts(
          global::std.cnp* self,
          global::belleria.win.wpf.RevsDlgPImpl* _Ptr)
      {
          *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0) = _Ptr;
          return self;
      }
      /// <summary>
      /// Returns its argument unchanged. rtw, ruf, rui and rut are the same pass-through for other
      /// pointer types.
      /// </summary>
      internal static global::std.cnt** rtt(
          global::std.cnt** _Val)
      {
          return _Val;
      }
      /// <summary>
      /// Empty body: it has no effect. rtx, rue, ruh, ruu and ruv are likewise empty.
      /// </summary>
      internal static void rtu(
          global::std.cny* self,
          global::std.cnt** _Ptr)
      {
      }
      /// <summary>
      /// Only zeroes the two words of self. The tag, _Val1 and extraArgs arguments are not used.
      /// </summary>
      internal static global::std.coa* rtv(
          global::std.coa* self,
          global::std._One_then_variadic_args_t __unnamed000,
          global::std.cnk* _Val1,
          global::std._Zero_then_variadic_args_t* extraArgs)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          return self;
      }
      /// <summary>
      /// Pass-through of the payload pointer.
      /// </summary>
      internal static global::FDRevDlgAnalytic* rtw(
          global::FDRevDlgAnalytic* _Val)
      {
          return _Val;
      }
      /// <summary>
      /// Empty body with no effect on _Ptr.
      /// </summary>
      internal static void rtx(
          global::std.cny* self,
          global::FDRevDlgAnalytic* _Ptr)
      {
      }
      /// <summary>
      /// Copies one pointer-sized value from source into _Ptr. A null _Ptr makes the call do
      /// nothing. ruj and ruw are identical.
      /// </summary>
      internal static void rty(
          global::std.cny* self,
          global::std.cnt** _Ptr,
          global::std.cnt** source)
      {
          // Only the first 4 bytes are copied, so the value moved is a single pointer, not a whole
          // node.
          if (_Ptr != null)
              *(global::FDRevDlgAnalytic**)((byte*)_Ptr
                                             + 0) = *(global::FDRevDlgAnalytic**)((byte*)source + 0);
      }
      /// <summary>
      /// Clears both words of a cni, so a later rqt or rux finds 0 at offset 4.
      /// </summary>
      internal static global::std.cni* rtz(
          global::std.cni* self)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          return self;
      }
      /// <summary>
      /// Replaces the pointer pair in self. The old word at offset 4 goes to hgf if it is non-zero,
      /// then _Other_rep is stored at offset 4 and _Other_ptr at offset 0.
      /// </summary>
      internal static void rub(
          global::std.cnl* self,
          global::std.cnb* _Other_ptr,
          global::std._Ref_count_base* _Other_rep)
      {
          // The old value must be taken before the store below overwrites it. Otherwise it would
          // never reach hgf.
          uint count = *(uint*)((byte*)self + 4);
          if (count != 0)
              hgf(count);
          *(int*)((byte*)self + 4) = (int)_Other_rep;
          *(int*)((byte*)self + 0) = (int)_Other_ptr;
      }
      /// <summary>
      /// Copies the RevsDlgPImpl pointer from source into self. The source slot keeps its value, so
      /// both now hold the same pointer and only one should be released.
      /// </summary>
      internal static global::std.cnw* rud(
          global::std.cnw* self,
          global::std._Zero_then_variadic_args_t __unnamed000,
          global::belleria.win.wpf.RevsDlgPImpl** source)
      {
          *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)self + 0) = *(global::belleria.win.wpf.RevsDlgPImpl**)((byte*)source + 0);
          return self;
      }
      /// <summary>
      /// Empty body with no effect.
      /// </summary>
      internal static void rue(
          global::std.coc* _Al,
          global::std.cnt** _Ptr)
      {
      }
      /// <summary>
      /// Pass-through of the cnk pointer.
      /// </summary>
      internal static global::std.cnk* ruf(
          global::std.cnk* _Arg)
      {
          return _Arg;
      }
      /// <summary>
      /// Zeroes both words of a cob. The tag argument is not used.
      /// </summary>
      internal static global::std.cob* rug(
          global::std.cob* self,
          global::std._Zero_then_variadic_args_t tag)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          return self;
      }
      /// <summary>
      /// Empty body with no effect.
      /// </summary>
      internal static void ruh(
          global::std.coc* _Al,
          global::FDRevDlgAnalytic* _Ptr)
      {
      }
      /// <summary>
      /// Pass-through of the node-pointer address.
      /// </summary>
      internal static global::std.cnt** rui(
          global::std.cnt** _Arg)
      {
          return _Arg;
      }
      /// <summary>
      /// Same guarded pointer copy as rty, taking a coc as self.
      /// </summary>
      internal static void ruj(
          global::std.coc* _Al,
          global::std.cnt** _Ptr,
          global::std.cnt** source)
      {
          if (_Ptr != null)
              *(global::FDRevDlgAnalytic**)((byte*)_Ptr
                                             + 0) = *(global::FDRevDlgAnalytic**)((byte*)source + 0);
      }
      /// <summary>
      /// Zeroes both words of a cnx.
      /// </summary>
      internal static global::std.cnx* run(
          global::std.cnx* self)
      {
          *(int*)((byte*)self + 0) = 0;
          *(int*)((byte*)self + 4) = 0;
          return self;
      }
      /// <summary>
      /// Returns self unchanged. rur does the same for a coc.
      /// </summary>
      internal static global::std.cny* ruo(
          global::std.cny* self)
      {
          return self;
      }
      internal static global::std.coc* rur(
          global::std.coc* self)
      {
          return self;
      }
      /// <summary>
      /// Same replace-the-pair steps as rub, for a cmw holding a RevisionSetEdit.
      /// </summary>
      internal static void rus(
          global::std.cmw* self,
          global::belleria.win.wpf.RevisionSetEdit* _Px,
          global::std._Ref_count_base* _Rx)
      {
          // The old word at offset 4 is handed to hgf before _Rx takes its place.
          uint count = *(uint*)((byte*)self + 4);
          if (count != 0)
              hgf(count);
          *(int*)((byte*)self + 4) = (int)_Rx;
          *(int*)((byte*)self + 0) = (int)_Px;
      }
      /// <summary>
      /// Pass-through of the RevsDlgPImpl slot address.
      /// </summary>
      internal static global::belleria.win.wpf.RevsDlgPImpl** rut(
          global::belleria.win.wpf.RevsDlgPImpl** _Arg)
      {
          return _Arg;
      }
      /// <summary>
      /// Empty body with no effect.
      /// </summary>
      internal static void ruu(
          global::std.coc* self,
          global::std.cnt** _Ptr)
      {
      }
      /// <summary>
      /// Empty body with no effect.
      /// </summary>
      internal static void ruv(
          global::std.coc* self,
          global::FDRevDlgAnalytic* _Ptr)
      {
      }
      /// <summary>
      /// Third copy of the guarded pointer copy in rty.
      /// </summary>
      internal static void ruw(
          global::std.coc* self,
          global::std.cnt** _Ptr,
          global::std.cnt** source)
      {
          if (_Ptr != null)
              *(global::FDRevDlgAnalytic**)((byte*)_Ptr
                                             + 0) = *(global::FDRevDlgAnalytic**)((byte*)source + 0);
      }
      /// <summary>
      /// Same replace-the-pair steps as rub and rus, for a cni.
      /// </summary>
      internal static void rux(
          global::std.cni* self,
          global::belleria.win.wpf.RevisionSetEdit* _Other_ptr,
          global::std._Ref_count_base* _Other_rep)
      {
          // A non-zero old value at offset 4 goes to hgf first, so the new pair never shares the
          // slot with it.
          uint count = *(uint*)((byte*)self + 4);
          if (count != 0)
              hgf(count);
          *(int*)((byte*)self + 4) = (int)_Other_rep;
          *(int*)((byte*)self + 0) = (int)_Other_ptr;
      }
      /// <summary>
      /// Sets the string pointer to null first, then hands self and pSrc to rvr. The field
      /// therefore has a defined value before rvr runs.
      /// </summary>
      internal static CSpDynamicString* rvs(
          CSpDynamicString* self,
          char* pSrc)
      {
          *(char**)((byte*)self + 0) = default(char*);
          // rvr receives self already cleared, so anything self held before is not passed to
          // CoTaskMemFree here.
          rvr(
              self,
              pSrc);
          return self;
      }
      /// <summary>
      /// Fills the string pointer with the result of rvu(src). Self's previous value is not freed,
      /// so this is meant for fresh storage.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      internal static CSpDynamicString* rvs(
          CSpDynamicString* self,
          CSpDynamicString* src)
      {
          *(char**)((byte*)self + 0) = rvu(
              src);
          return self;
      }
      /// <summary>
      /// Passes the held pointer to CoTaskMemFree but leaves it in the field. Unlike rvw, a second
      /// call would hand the same pointer over again.
      /// </summary>
      internal static void rvt(
          CSpDynamicString* self)
      {
          CoTaskMemFree(*(char**)((byte*)self + 0));
      }
      /// <summary>
      /// Detaches the string: returns the pointer and nulls the field. A later rvt or rvw then
      /// gives CoTaskMemFree a null, which it ignores, and the caller becomes responsible for the
      /// returned memory.
      /// </summary>
      internal static char* rvv(
          CSpDynamicString* self)
      {
          char* _Tmp = *(char**)((byte*)self + 0);
          *(char**)((byte*)self + 0) = default(char*);
          return _Tmp;
      }
      /// <summary>
      /// Frees through CoTaskMemFree and then nulls the field, so repeated calls are harmless.
      /// </summary>
      internal static void rvw(
          CSpDynamicString* self)
      {
          CoTaskMemFree(*(char**)((byte*)self + 0));
          {
              *(char**)((byte*)self + 0) = null;
          };
      }
      /// <summary>
      /// Registers ryz with _atexit_m by passing its address as an unmanaged function pointer.
      /// </summary>
      internal static void ryy()
      {
          _atexit_m((delegate*<void>)(&ryz));
      }
      /// <summary>
      /// Passes the member at offset 0 of a cpx to scl. rzd, rzj and rzl follow the same pattern
      /// with sce, sbx and sbq.
      /// </summary>
      internal static void rzb(
          global::std.cpx* self)
      {
          scl((global::std.cqp*)((byte*)self + 0));
      }
      /// <summary>
      /// Passes the offset-0 member of a cpy to sce.
      /// </summary>
      internal static void rzd(
          global::std.cpy* self)
      {
          sce((global::std.cqn*)((byte*)self + 0));
      }
      /// <summary>
      /// Passes the offset-0 member of a cpz to sbx.
      /// </summary>
      internal static void rzj(
          global::std.cpz* self)
      {
          sbx((global::std.cql*)((byte*)self + 0));
      }
      /// <summary>
      /// Passes the offset-0 member of a cqa to sbq.
      /// </summary>
      internal static void rzl(
          global::std.cqa* self)
      {
          sbq((global::std.cqj*)((byte*)self + 0));
      }
      /// <summary>
      /// Wires the dialog: sets the dialog as the target of the handle slot 4 bytes into self,
      /// stores the handler at offset 0, sets the dialog's EventHandler from that stored handler,
      /// and gives its window an owner handle from vcd(0, 0).
      /// </summary>
      internal static void rzo(
          global::belleria.win.wpf.FWPFAssignVoicesPImpl* self,
          global::NorlaNix.AssignVoices dialog,
          global::belleria.win.FWPFAssignVoicesSheet.FWPFAssignVoicesEventHandler handler)
      {
          // The handle slot at self + 4 must already hold an allocated GCHandle (for example from
          // sbf), because sbd rebuilds the handle from it and only changes its target.
          global::belleria.win.wpf.FWPFAssignVoicesPImpl* _Pimpl = (global::belleria.win.wpf.FWPFAssignVoicesPImpl*)((byte*)self + 4);
          // This must come before sbb and sbc, which read the handle's target and would otherwise
          // return null.
          sbd((cqg*)((byte*)_Pimpl + 0),
               dialog);
          // The handler is stored first so sbh can read it back on the next step.
          sbi((cqh*)((byte*)self + 0),
               handler);
          // The value read back through sbh is cast to the dialog's own AssignVoicesEventHandler
          // type before being assigned.
          sbb((cqg*)((byte*)_Pimpl + 0)).EventHandler =
              (global::NorlaNix.AssignVoicesEventHandler)
              sbh((cqh*)((byte*)self + 0));
          // WindowInteropHelper takes a WPF Window, so the object returned by sbc is used as the
          // window being owned.
          new global::System.Windows.Interop.WindowInteropHelper(
              sbc((cqg*)((byte*)_Pimpl + 0))) {
                                                  // Owner is set to the handle returned by vcd(0, 0).
                                                  // The helper object itself is not kept after this
                                                  // statement.
                                                  Owner =
                                 new global::System.IntPtr((void*)vcd(0,
                                 0))} ;
      }
      /// <summary>
      /// Copies an FDVoicePrefs field by field: ints at 4 and 8, a short at 12, the member at 16
      /// through skj, and the FDCharacter at 24 through rzy. The word at offset 0 is never copied.
      /// </summary>
      internal static global::FDVoicePrefs* rzt(
          global::FDVoicePrefs* self,
          global::FDVoicePrefs* source)
      {
          *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
          *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
          *(short*)((byte*)self + 12) = *(short*)((byte*)source + 12);
          // skj is given the destination first and the source second, the same order rzt uses for
          // its own arguments.
          skj((std.hb*)((byte*)self + 16),
               (std.hb*)((byte*)source + 16));
          // The embedded FDCharacter is copied by rzy, so everything rzy copies applies here as
          // well.
          rzy((global::FDCharacter*)((byte*)self + 24),
               (global::FDCharacter*)((byte*)source + 24));
          return self;
      }
      /// <summary>
      /// Copies only the ints at 4 and 8 and the short at 12. Offset 0 is left unchanged, as in rzt
      /// and rzy.
      /// </summary>
      internal static global::FDStreamObject* rzx(
          global::FDStreamObject* self,
          global::FDStreamObject* source)
      {
          *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
          *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
          *(short*)((byte*)self + 12) = *(short*)((byte*)source + 12);
          // Returns the destination so copies can be chained.
          return self;
      }
      /// <summary>
      /// Copies the three leading fields, then the members at 16, 40 and 96 through wal and the
      /// member at 64 through sqf. sqf is called only when destination and source differ.
      /// </summary>
      internal static global::FDCharacter* rzy(
          global::FDCharacter* self,
          global::FDCharacter* source)
      {
          *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
          *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
          *(short*)((byte*)self + 12) = *(short*)((byte*)source + 12);
          // wal runs with destination first, and it runs even when self and source are the same
          // object.
          wal((std.fq*)((byte*)self + 16),
               (std.fq*)((byte*)source + 16));
          wal((std.fq*)((byte*)self + 40),
               (std.fq*)((byte*)source + 40));
          // The two local names differ only in letter case: _PTmp is the source member and _Ptmp
          // is the destination member.
          global::std.amb* _PTmp = (global::std.amb*)((byte*)source + 64), _Ptmp = (global::std.amb*)((byte*)self + 64);
          // The address test skips sqf when an object is copied onto itself, since both offsets
          // then resolve to the same address.
          if (_Ptmp != _PTmp)
              sqf((global::std.anp*)((byte*)_Ptmp + 0),
                   (global::std.anp*)((byte*)_PTmp + 0));
          // The last wal call copies the member at offset 96, after the guarded copy at 64.
          wal((global::std.fq*)((byte*)self + 96),
               (std.fq*)((byte*)source + 96));
          return self;
      }
      /// <summary>
      /// Copies the three leading fields and then the member at 16 through wal, as rzy does for its
      /// first member.
      /// </summary>
      internal static global::FDNameObject* rzz(
          global::FDNameObject* self,
          global::FDNameObject* source)
      {
          *(int*)((byte*)self + 4) = *(int*)((byte*)source + 4);
          *(int*)((byte*)self + 8) = *(int*)((byte*)source + 8);
          *(short*)((byte*)self + 12) = *(short*)((byte*)source + 12);
          // Offset 0 is again left as it was.
          wal((std.fq*)((byte*)self + 16),
               (std.fq*)((byte*)source + 16));
          return self;
      }
      /// <summary>
      /// Passes the int at offset 8 of the controller to vti and returns the result. sae, saf, sag
      /// and sah differ only in which of vti, vtm, vtj or vtk they call.
      /// </summary>
      internal static global::std.cqd* sae(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return vti(*(int*)((byte*)self + 8));
      }
      /// <summary>
      /// Passes the same offset-8 int to vtm.
      /// </summary>
      internal static global::std.cqe* saf(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return vtm(*(int*)((byte*)self + 8));
      }
      /// <summary>
      /// Passes the same offset-8 int to vtj, which yields an FDVoicePrefs.
      /// </summary>
      internal static global::FDVoicePrefs* sag(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return vtj(*(int*)((byte*)self + 8));
      }
      /// <summary>
      /// Passes the same offset-8 int to vtk, which yields an FDElementList.
      /// </summary>
      internal static global::FDElementList* sah(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return vtk(*(int*)((byte*)self + 8));
      }
      /// <summary>
      /// Writes the controller's held values back: rzt copies the FDVoicePrefs at offset 36 into
      /// the object from vtj. The other calls pair vtk with offset 12, vtm with offset 192 and vti
      /// with offset 180, the same pairs sak compares.
      /// </summary>
      internal static void sai(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          // Each of the four calls looks the int at offset 8 up again instead of reusing an
          // earlier result.
          vtl(vtk(*(int*)((byte*)self + 8)),
              (FDElementList*)((byte*)self+ 12));
          seu(vtm(*(int*)((byte*)self + 8)),
              (std.cqe*)((byte*)self+ 192));
          sej(vti(*(int*)((byte*)self + 8)),
              (std.cqd*)((byte*)self+ 180));
          // Because rzt skips offset 0, that word of the target FDVoicePrefs keeps its value.
          rzt(vtj(*(int*)((byte*)self + 8)),
              (FDVoicePrefs*)((byte*)self+ 36));
      }
      /// <summary>
      /// Calls vfv with the offset-8 int only when sak reports a difference.
      /// </summary>
      internal static void saj(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          // When sak is false, vfv is not called at all.
          if (sak(
              self))
              vfv(*(int*)((byte*)self + 8));
      }
      /// <summary>
      /// Returns false only when all four comparisons hold, and true otherwise. The &amp;&amp;
      /// chain stops at the first false test, so later lookups are skipped.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool sak(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          // Example: if tfi is true, tfj is true and vtb is false, neither the vtk lookup nor tfk
          // runs, and the method returns true.
          return ((tfi(vti(*(int*)((byte*)self + 8)),
              (std.cqd*)((byte*)self + 180)) && tfj(vtm(*(int*)((byte*)self + 8)),
              (std.cqe*)((byte*)self + 192))) && vtb(vtj(
              *(int*)((byte*)self + 8)),
              (FDVoicePrefs*)((byte*)self + 36))) && tfk((std.crs*)vtk(*(int*)((byte*)self + 8)),
              (std.crs*)((byte*)self + 12)) ? false : true;
      }
      /// <summary>
      /// Returns the FWPFAssignVoicesPImpl pointer stored at offset 4 of the controller. wqm is an
      /// exact duplicate.
      /// </summary>
      internal static global::belleria.win.wpf.FWPFAssignVoicesPImpl* sal(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return *(global::belleria.win.wpf.FWPFAssignVoicesPImpl**)((byte*)self + 4);
      }
      /// <summary>
      /// Duplicate of sal.
      /// </summary>
      internal static global::belleria.win.wpf.FWPFAssignVoicesPImpl* wqm(
          global::belleria.win.wpf.FWPFAssignVoicesController* self)
      {
          return *(global::belleria.win.wpf.FWPFAssignVoicesPImpl**)((byte*)self + 4);
      }
      /// <summary>
      /// When playback ends, closes the media manager first and then runs sat.
      /// </summary>
      internal static void OnMediaEnded(
          object sender,
          global::System.EventArgs args)
      {
          // Close runs before sat, so sat runs after the player is already shut.
          global::NorlaNix.FWPFMediaManager.Close();
          sat();
      }
      /// <summary>
      /// Forwards to FWPFMediaManager.Stop.
      /// </summary>
      internal static void san()
      {
          global::NorlaNix.FWPFMediaManager.Stop();
      }
      /// <summary>
      /// Forwards to FWPFMediaManager.Pause.
      /// </summary>
      internal static void sao()
      {
          global::NorlaNix.FWPFMediaManager.Pause();
      }
      /// <summary>
      /// Forwards to FWPFMediaManager.Close, the same call OnMediaEnded makes, but without running
      /// sat.
      /// </summary>
      internal static void sap()
      {
          global::NorlaNix.FWPFMediaManager.Close();
      }
      /// <summary>
      /// Forwards to FWPFMediaManager.Resume.
      /// </summary>
      internal static void saq()
      {
          global::NorlaNix.FWPFMediaManager.Resume();
      }
      /// <summary>
      /// Returns FWPFMediaManager.IsPaused, marshalled as a one-byte bool.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool sar()
      {
          return global::NorlaNix.FWPFMediaManager.IsPaused();
      }
      /// <summary>
      /// Returns FWPFMediaManager.IsSpeaking, marshalled as a one-byte bool.
      /// </summary>
      [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
      internal static bool sas()
      {
          return global::NorlaNix.FWPFMediaManager.IsSpeaking();
      }
      /// <summary>
      /// Reads the collection handle held by self, adds the value rvk produces from the actor's
      /// first member, and returns status 0 for every actor.
      /// </summary>
      internal static global::FDVisitorStatus sav(
          global::belleria.win.wpf.ac.__l2.com* self,
          global::FDPremiumActor* actor)
      {
          // If the handle's target is null, as after rps, Add is called on a null reference and
          // throws.
          sax(*(cqf**)((byte*)self + 0)).Add(
              rvk(
              (global::std.fq*)((byte*)actor + 0)));
          // The returned status does not depend on the actor or on what was added.
          return 0;
      }
      /// <summary>
      /// Stores the collection slot pointer in self so later sav calls can reach it.
      /// </summary>
      internal static global::belleria.win.wpf.ac.__l2.com* saw(
          global::belleria.win.wpf.ac.__l2.com* self,
          cqf* collection)
      {
          *(cqf**)((byte*)self + 0) = collection;
          return self;
      }
      /// <summary>
      /// Rebuilds the GCHandle from the int in the slot and returns its target as an
      /// ObservableCollection&lt;string&gt;. say is an exact duplicate.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      internal static global::System.Collections.ObjectModel.ObservableCollection<string>
                  sax(
          cqf* self)
      {
          // A zero slot, for example after saz, makes FromIntPtr throw.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // A null target casts to null without error, so callers can get null back.
          return (global::System.Collections.ObjectModel.ObservableCollection<string>)h.Target;
      }
      [global::System.Security.SecuritySafeCritical]
      internal static global::System.Collections.ObjectModel.ObservableCollection<string>
                  say(
          cqf* self)
      {
          // Same handle lookup as sax.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Returns the same collection as sax would for the same slot.
          return (global::System.Collections.ObjectModel.ObservableCollection<string>)h.Target;
      }
      /// <summary>
      /// Frees the collection handle and zeroes the slot, the cqf counterpart of rpr.
      /// </summary>
      [global::System.Diagnostics.DebuggerStepThrough]
      [global::System.Security.SecurityCritical]
      internal static void saz(
          cqf* self)
      {
          // The slot must hold a live handle. A zero or already-freed value makes the rebuild
          // fail.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // After Free the handle no longer keeps the collection alive, even if other code still
          // holds the int.
          h.Free();
          {
              *(int*)self = 0;
          };
      }
      /// <summary>
      /// Allocates a normal GCHandle for t and stores its value in the slot. The collection stays
      /// alive until saz frees it.
      /// </summary>
      internal static cqf*
          sba(
          cqf* self,
          global::System.Collections.ObjectModel.ObservableCollection<string> t)
      {
          // Any handle already in the slot is overwritten without being freed.
          global::System.IntPtr objectHandle =
                             global::System.Runtime.InteropServices.GCHandle.ToIntPtr(
              global::System.Runtime.InteropServices.GCHandle.Alloc(
              t));
          *(int*)self = (int)objectHandle.ToPointer();
          return self;
      }
      /// <summary>
      /// Returns the AssignVoices held by the slot's handle. sbc is an exact duplicate.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      internal static global::NorlaNix.AssignVoices sbb(
          cqg* self)
      {
          // The slot must hold a live handle, or FromIntPtr fails.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Returns null if no dialog has been set yet, such as right after the no-argument sbf.
          return (global::NorlaNix.AssignVoices)h.Target;
      }
      /// <summary>
      /// Same lookup as sbb. rzo uses it to get the window for WindowInteropHelper.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      internal static global::NorlaNix.AssignVoices sbc(
          cqg* self)
      {
          // Same handle rebuild as sbb.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Cast to AssignVoices as in sbb.
          return (global::NorlaNix.AssignVoices)h.Target;
      }
      /// <summary>
      /// Retargets the existing handle in the slot to t without allocating a new one. The slot
      /// value stays the same.
      /// </summary>
      [global::System.Security.SecurityCritical]
      [global::System.Diagnostics.DebuggerStepThrough]
      internal static cqg* sbd(
          cqg* self,
          global::NorlaNix.AssignVoices t)
      {
          // The slot must already hold an allocated handle, so sbf should have run first.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Setting Target on the rebuilt struct changes the shared handle, so every reader of the
          // slot now sees t.
          h.Target = t;
          return self;
      }
      /// <summary>
      /// Frees the dialog handle and zeroes the slot. Reading the slot afterwards fails until a new
      /// handle is stored.
      /// </summary>
      [global::System.Security.SecurityCritical]
      [global::System.Diagnostics.DebuggerStepThrough]
      internal static void sbe(
          cqg* self)
      {
          // The same zero-slot rule applies as in saz: a zero value makes FromIntPtr fail.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // The dialog is no longer kept alive by this handle once Free returns.
          h.Free();
          {
              *(int*)self = 0;
          };
      }
      /// <summary>
      /// Copy form: allocates a new handle for the same object r refers to, so self and r then hold
      /// separate handles that must each be freed.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      internal static cqg* sbf(
          cqg* self,
          cqg* r)
      {
          // r's handle is only read and stays valid. The object gains a second reference rather
          // than moving.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)r);
          *(int*)self =
              (int)global::System.Runtime.InteropServices.GCHandle.ToIntPtr(
              global::System.Runtime.InteropServices.GCHandle.Alloc(global::
              System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle).Target)
              ).
              ToPointer();
          // Returns self with its new handle stored.
          return self;
      }
      /// <summary>
      /// Default form: stores a fresh handle whose target is null. sbd can later retarget it, and
      /// sbe must eventually free it.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      [global::System.Diagnostics.DebuggerStepThrough]
      internal static cqg* sbf(
          cqg* self)
      {
          // Alloc on a null object still gives a valid non-zero handle, which sbd relies on.
          global::System.IntPtr objectHandle =
                             global::System.Runtime.InteropServices.GCHandle.ToIntPtr(
              global::System.Runtime.InteropServices.GCHandle.Alloc(default(global::
              NorlaNix.AssignVoices)));
          *(int*)self = (int)objectHandle.ToPointer();
          // Returns self so the call can be chained.
          return self;
      }
      /// <summary>
      /// Returns the FWPFAssignVoicesEventHandler held by the cqh slot's handle, cast from its
      /// target.
      /// </summary>
      [global::System.Security.SecuritySafeCritical]
      internal static global::belleria.win.FWPFAssignVoicesSheet.FWPFAssignVoicesEventHandler
                  sbg(
          cqh* self)
      {
          // As with the other slots, a zero value here makes the handle rebuild fail.
          global::System.IntPtr objectHandle = new global::System.IntPtr(*(int*)self);
          global::System.Runtime.InteropServices.GCHandle h = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
              objectHandle);
          // Returns null if the handle's target has not been set.
          return (global::belleria.win.FWPFAssignVoicesSheet.FWPFAssignVoicesEventHandler)h.Target;
      }
  }
