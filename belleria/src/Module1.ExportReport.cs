/*
 * Lets unmanaged-layout structures hold managed objects, and gives helpers for their owning
 * pointers, a goal map, dialog routing, colour scaling and a 48-byte-stride category array. Each
 * managed reference lives in a GCHandle whose value sits in a 4-byte slot. The slot goes through
 * Init (a handle with a null target), then Set/Get, then Free (which zeroes it). Copy allocates a
 * second handle to the same object. Owning holders store one raw pointer word, and goal entries
 * keep an object pointer plus a reference-count pointer. Move clears the source, Reset releases
 * the old count, and node or implementation deletion runs only for non-zero pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using NorlaNix;
internal partial class Module1
{
  /// <summary>
  /// Replaces the object rooted by the handle whose value sits in self's first 4 bytes and keeps
  /// the handle itself, so InitExportReportDialogRoot must have filled the slot first. Returns self
  /// so calls can be chained.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe djy* SetExportReportDialogRoot(djy* self, ExportReportDialog target)
  {
    // The slot stores the handle as a 32-bit integer, which is widened back to IntPtr and turned
    // into a GCHandle before use; every slot accessor below reads it the same way.
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Releases the handle and writes zero into the slot, so the dialog is no longer kept alive
  /// through it. A later Get or Set on this slot needs a fresh Init first, since zero is not a live
  /// handle.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeExportReportDialogRoot(djy* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates a normal handle with a null target, so Set can later change the target without
  /// allocating. Each Init pairs with exactly one Free.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe djy* InitExportReportDialogRoot(djy* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the rooted handler, or null if nothing was Set since Init; the cast throws if the slot
  /// roots an object of another type.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe belleria.win.exportReportDialog.ExportReportEventHandler GetExportReportHandlerRoot(djz* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (belleria.win.exportReportDialog.ExportReportEventHandler)handle.Target;
  }

  /// <summary>
  /// Same slot scheme as the dialog root: retargets the existing handle and returns self.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe djz* SetExportReportHandlerRoot(djz* self, belleria.win.exportReportDialog.ExportReportEventHandler target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Frees the handler's handle and zeroes the slot; Init must run again before reuse.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeExportReportHandlerRoot(djz* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates the handler slot's handle with a null target.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe djz* InitExportReportHandlerRoot(djz* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// The holder's only word is the raw implementation pointer; it is handed back without changing
  /// who owns it.
  /// </summary>
  internal static unsafe belleria.win.wpf.ExportReportDlgPImpl* GetExportReportImpl(std.bny* self)
  {
    return (belleria.win.wpf.ExportReportDlgPImpl*)*(Int32*)self;
  }

  /// <summary>
  /// Does nothing when the stored pointer is zero; otherwise passes the holder and the pointer
  /// value to urq. The holder word itself is not cleared here.
  /// </summary>
  internal static unsafe void DeleteExportReportImpl(std.bny* self)
  {
    Int32 value = *(Int32*)self ;
    if ((ulong)value != (ulong)0)
    {
      urq((std.dka*)self, value);
    }

  }

  /// <summary>
  /// Stores _Ptr as the holder's single word; the pointee is not copied.
  /// </summary>
  internal static unsafe std.bny* InitExportReportImplHolder(std.bny* self, belleria.win.wpf.ExportReportDlgPImpl* _Ptr)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// First and Second both return self's own address under different types, so both views refer to
  /// the same first word.
  /// </summary>
  internal static unsafe belleria.win.wpf.ExportReportDlgPImpl** ExportReportImplPairFirst(std.bol* self)
  {
    return (belleria.win.wpf.ExportReportDlgPImpl**)self;
  }

  internal static unsafe std.dka* ExportReportImplPairSecond(std.bol* self)
  {
    return (std.dka*)self;
  }

  internal static unsafe belleria.win.wpf.ExportReportDlgPImpl** ExportReportImplStorageFirst(std.bov* self)
  {
    return (belleria.win.wpf.ExportReportDlgPImpl**)self;
  }

  internal static unsafe std.dka* ExportReportImplStorageSecond(std.bov* self)
  {
    return (std.dka*)self;
  }

  /// <summary>
  /// Writes _Ptr into the pair's first word, the same layout InitExportReportImplHolder uses.
  /// </summary>
  internal static unsafe std.bol* InitExportReportImplPair(std.bol* self, belleria.win.wpf.ExportReportDlgPImpl* _Ptr)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// Copies the pointer value out of *source; the tag argument only selects this overload and is
  /// not read.
  /// </summary>
  internal static unsafe std.bov* InitExportReportImplStorage(std.bov* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.ExportReportDlgPImpl** source)
  {
    *(Int32*)self = *(Int32*)source;
    return self;
  }

  /// <summary>
  /// Returns its argument unchanged; the other Forward helpers below behave the same way for their
  /// types.
  /// </summary>
  internal static unsafe belleria.win.wpf.ExportReportDlgPImpl** ForwardExportReportImplPtr(belleria.win.wpf.ExportReportDlgPImpl** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// The sheet implementation keeps the handler slot at offset 0, the goals slot at offset 4 and a
  /// ProductivityDialog pointer at offset 8. Both slots must already hold handles from their Init
  /// calls. The goals object must be rooted before any combo box is read from it.
  /// </summary>
  internal static unsafe void InitProductivityGoalsSheetImpl(belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* self, NorlaNix.ProductivityGoals goals, belleria.win.FWPFProductivityGoalsSheet.FWPFProductivityGoalsSheetEventHandler handler)
  {
    SetProductivityGoalsRoot((dkb*)((byte*)self + 4), goals);
    SetProductivityGoalsHandlerRoot((dkc*)self, handler);
    // An owner window is attached only when both the dialog pointer and the HWND returned by oyc
    // are non-null; otherwise the WPF window opens with no native owner.
    belleria.win.wpf.ProductivityDialog* dialog = (belleria.win.wpf.ProductivityDialog*)*(Int32*)((byte*)self + 8);
    if (dialog != null)
    {
      HWND__* owner = oyc(dialog);
      if (owner != null)
      {
        // The goals object is cast to System.Windows.Window, so it must derive from Window or the
        // cast throws; setting Owner ties the WPF window to the native one.
        WindowInteropHelper helper = new WindowInteropHelper((System.Windows.Window)GetProductivityGoalsRootConst((dkb*)((byte*)self + 4)));
        helper.Owner = new IntPtr((void*)owner);
      }
    }

    // All three frequency combos get the same list, in the order GetGoalFrequencies returns it,
    // with the first entry selected. For example, four frequencies give each combo four items at
    // index 0.
    belleria.win.FWPFProductivityGoalsSheet.ComboBoxHelper comboHelper = new belleria.win.FWPFProductivityGoalsSheet.ComboBoxHelper();
    FDChartXAxisType[] goalFrequencyArray = comboHelper.GetGoalFrequencies();
    System.Windows.Controls.ComboBox[] combos = new System.Windows.Controls.ComboBox[3];
    combos[0] = GetProductivityGoalsRoot((dkb*)((byte*)self + 4)).pageGoalFreqCombo;
    combos[1] = GetProductivityGoalsRoot((dkb*)((byte*)self + 4)).wordGoalFreqCombo;
    combos[2] = GetProductivityGoalsRoot((dkb*)((byte*)self + 4)).timeGoalFreqCombo;
    int comboIndex = 0;
    while (comboIndex < combos.Length)
    {
      System.Windows.Controls.ComboBox frequencyCombo = combos[comboIndex];
      // Clearing first means running this setup again replaces the items instead of appending a
      // second copy.
      frequencyCombo.Items.Clear();
      for (int i = 0; i < goalFrequencyArray.Length; )
      {
        frequencyCombo.Items.Add((object)comboHelper.GetGoalFrequencyString(goalFrequencyArray[i]));
        i = (i + 1);
      }

      frequencyCombo.SelectedIndex = 0;
      comboIndex = (comboIndex + 1);
    }

    // The time goal type combo always gets exactly two items, minutes at index 0 and hours at
    // index 1, with minutes preselected.
    System.Windows.Controls.ComboBox combo = GetProductivityGoalsRoot((dkb*)((byte*)self + 4)).timeGoalTypeCombo;
    combo.Items.Clear();
    combo.Items.Add((object)belleria.win.FWPFProductivityGoalsSheet.ComboBoxHelper.kMinutesStr);
    combo.Items.Add((object)belleria.win.FWPFProductivityGoalsSheet.ComboBoxHelper.kHoursStr);
    combo.SelectedIndex = 0;
  }

  /// <summary>
  /// The controller's word at offset 4 is the sheet implementation pointer; the Const variant reads
  /// the same word.
  /// </summary>
  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* GetProductivityGoalsSheetImpl(belleria.win.wpf.FWPFProductivityGoalsController* self)
  {
    return (belleria.win.wpf.FWPFProductivityGoalsSheetPImpl*)*(Int32*)((byte*)self + 4);
  }

  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* GetProductivityGoalsSheetImplConst(belleria.win.wpf.FWPFProductivityGoalsController* self)
  {
    return (belleria.win.wpf.FWPFProductivityGoalsSheetPImpl*)*(Int32*)((byte*)self + 4);
  }

  /// <summary>
  /// Get and GetConst are identical reads of the goals slot; both return null until Set has run.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe NorlaNix.ProductivityGoals GetProductivityGoalsRoot(dkb* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (NorlaNix.ProductivityGoals)handle.Target;
  }

  [System.Security.SecuritySafeCritical]
  internal static unsafe NorlaNix.ProductivityGoals GetProductivityGoalsRootConst(dkb* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (NorlaNix.ProductivityGoals)handle.Target;
  }

  /// <summary>
  /// Retargets the goals slot's existing handle; InitProductivityGoalsSheetImpl relies on this
  /// before it touches any combo box.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe dkb* SetProductivityGoalsRoot(dkb* self, NorlaNix.ProductivityGoals target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Frees the goals handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeProductivityGoalsRoot(dkb* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates a new handle on the same target instead of copying the handle value. Self and other
  /// therefore each own a handle and must each be freed once, and freeing one leaves the other
  /// valid. The goals object is shared, not cloned.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe dkb* CopyProductivityGoalsRoot(dkb* self, dkb* other)
  {
    IntPtr value = (IntPtr)(*(Int32*)other) ;
    IntPtr handle ;
    GCHandle source = default  ;
    source = (GCHandle)value;
    handle = (IntPtr)GCHandle.Alloc(source.Target);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Starts the goals slot with a handle whose target is null.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe dkb* InitProductivityGoalsRoot(dkb* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the rooted sheet handler, or null before Set.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe belleria.win.FWPFProductivityGoalsSheet.FWPFProductivityGoalsSheetEventHandler GetProductivityGoalsHandlerRoot(dkc* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (belleria.win.FWPFProductivityGoalsSheet.FWPFProductivityGoalsSheetEventHandler)handle.Target;
  }

  /// <summary>
  /// Retargets the handler slot, which lies at offset 0 of the sheet implementation.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe dkc* SetProductivityGoalsHandlerRoot(dkc* self, belleria.win.FWPFProductivityGoalsSheet.FWPFProductivityGoalsSheetEventHandler target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Frees the handler handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeProductivityGoalsHandlerRoot(dkc* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates the handler slot's handle with a null target.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe dkc* InitProductivityGoalsHandlerRoot(dkc* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Reads the raw sheet implementation pointer from the holder's first word.
  /// </summary>
  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* GetGoalsSheetImpl(std.dkd* self)
  {
    return (belleria.win.wpf.FWPFProductivityGoalsSheetPImpl*)*(Int32*)self;
  }

  /// <summary>
  /// Skips zero; otherwise passes the holder and the pointer to utb, leaving the word as it was.
  /// </summary>
  internal static unsafe void DeleteGoalsSheetImpl(std.dkd* self)
  {
    Int32 value = *(Int32*)self ;
    if ((ulong)value != (ulong)0)
    {
      utb((std.dkf*)self, value);
    }

  }

  internal static unsafe std.dkd* InitGoalsSheetImplHolder(std.dkd* self, belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* _Ptr)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// Initialises the holder through pel and returns it.
  /// </summary>
  internal static unsafe std.bou* InitGoalMapNodeHolder(std.bou* self)
  {
    pel((std.boa*)self);
    return self;
  }

  /// <summary>
  /// Self's first word is a node address, and the entry starts 16 bytes into the node; a node at
  /// 0x2000 has its entry at 0x2010.
  /// </summary>
  internal static unsafe std.bnx* GoalMapNodeValue(std.bou* self)
  {
    return (std.bnx*)(*(Int32*)self + 16);
  }

  /// <summary>
  /// Both words are zeroed before pgt runs, so pgt sees a cleared object and offset 4 stays zero;
  /// then the first word takes pgt's result.
  /// </summary>
  internal static unsafe std.aaz* InitGoalMapIterator(std.aaz* self)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    *(Int32*)self = (Int32)pgt((std.boj*)self);
    return self;
  }

  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl** GoalsSheetImplPairFirst(std.dke* self)
  {
    return (belleria.win.wpf.FWPFProductivityGoalsSheetPImpl**)self;
  }

  internal static unsafe std.dkf* GoalsSheetImplPairSecond(std.dke* self)
  {
    return (std.dkf*)self;
  }

  /// <summary>
  /// Same address arithmetic as GoalMapNodeValue: node address plus 16.
  /// </summary>
  internal static unsafe std.bnx* GoalMapNodeValueConst(std.bou* self)
  {
    return (std.bnx*)(*(Int32*)self + 16);
  }

  /// <summary>
  /// Same sequence as InitGoalMapIterator; _Parg is not read.
  /// </summary>
  internal static unsafe std.bnr* InitGoalMapList(std.bnr* self, std.bok* _Parg)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    *(Int32*)self = (Int32)pgt((std.boj*)self);
    return self;
  }

  /// <summary>
  /// Exchanges both the object pointer at offset 0 and the reference-count pointer at offset 4
  /// between the holders. No count is changed, because each reference only moves to another holder.
  /// </summary>
  internal static unsafe void SwapGoalPointer(std.bno* self, std.bno* _Other)
  {
    std._Ref_count_base* refCount = (std._Ref_count_base*)*(Int32*)((byte*)self + 4);
    *(Int32*)((byte*)self + 4) = *(Int32*)((byte*)_Other + 4);
    *(Int32*)((byte*)_Other + 4) = (Int32)refCount;
    FDProductivityGoal* goal = (FDProductivityGoal*)*(Int32*)self;
    *(Int32*)self = *(Int32*)_Other;
    *(Int32*)_Other = (Int32)goal;
  }

  /// <summary>
  /// Copies both words, then zeroes the source, so only self holds the reference; the count is
  /// neither raised nor released.
  /// </summary>
  internal static unsafe std.bno* MoveGoalPointer(std.bno* self, std.bno* _Right)
  {
    *(Int32*)self = *(Int32*)_Right;
    *(Int32*)((byte*)self + 4) = *(Int32*)((byte*)_Right + 4);
    *(Int32*)_Right = 0;
    *(Int32*)((byte*)_Right + 4) = 0;
    return self;
  }

  internal static unsafe std.bnx* ForwardGoalPair(std.bnx* _Val)
  {
    return _Val;
  }

  /// <summary>
  /// Same two-word exchange as SwapGoalPointer, applied to node storage.
  /// </summary>
  internal static unsafe void SwapGoalNodeStorage(std.boc* self, std.boc* _Right)
  {
    std._Ref_count_base* refCount = (std._Ref_count_base*)*(Int32*)((byte*)self + 4);
    *(Int32*)((byte*)self + 4) = *(Int32*)((byte*)_Right + 4);
    *(Int32*)((byte*)_Right + 4) = (Int32)refCount;
    FDProductivityGoal* goal = (FDProductivityGoal*)*(Int32*)self;
    *(Int32*)self = *(Int32*)_Right;
    *(Int32*)_Right = (Int32)goal;
  }

  /// <summary>
  /// Same transfer as MoveGoalPointer: the source ends with both words zero.
  /// </summary>
  internal static unsafe std.boc* MoveGoalNodeStorage(std.boc* self, std.boc* _Right)
  {
    *(Int32*)self = *(Int32*)_Right;
    *(Int32*)((byte*)self + 4) = *(Int32*)((byte*)_Right + 4);
    *(Int32*)_Right = 0;
    *(Int32*)((byte*)_Right + 4) = 0;
    return self;
  }

  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl** GoalsSheetImplStorageFirst(std.dkh* self)
  {
    return (belleria.win.wpf.FWPFProductivityGoalsSheetPImpl**)self;
  }

  internal static unsafe std.dkf* GoalsSheetImplStorageSecond(std.dkh* self)
  {
    return (std.dkf*)self;
  }

  /// <summary>
  /// Clears both words, then stores pgt's result in the first; _Parg is unused.
  /// </summary>
  internal static unsafe std.boj* InitIteratorBase(std.boj* self, std.bok* _Parg)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    *(Int32*)self = (Int32)pgt(self);
    return self;
  }

  internal static unsafe std.dke* InitGoalsSheetImplPair(std.dke* self, belleria.win.wpf.FWPFProductivityGoalsSheetPImpl* _Ptr)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// utx fills result for the given key, and the same result pointer is returned.
  /// </summary>
  internal static unsafe std.dki* FindGoal(std.aaz* self, std.dki* result, FDProductivityGoal.FDGoalType* _Keyval)
  {
    utx(self, result, _Keyval);
    return result;
  }

  internal static unsafe std.bno* ForwardGoalPointer(std.bno* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Exchanges two raw goal pointers; nothing is counted or freed.
  /// </summary>
  internal static unsafe void SwapGoalRawPointers(FDProductivityGoal** _Left, FDProductivityGoal** _Right)
  {
    FDProductivityGoal* left = *_Left;
    *_Left = *_Right;
    *_Right = left;
  }

  /// <summary>
  /// Zeroes both words; the tag, _Val1 and source are not read.
  /// </summary>
  internal static unsafe std.boq* InitGoalNodeStorage(std.boq* self, std._One_then_variadic_args_t tag, std.bok* _Val1, std._Zero_then_variadic_args_t* source)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    return self;
  }

  /// <summary>
  /// Returns the address 12 bytes into self; nothing is read from it.
  /// </summary>
  internal static unsafe FDProductivityGoal* GoalEntryValue(std.dkj* self)
  {
    return (FDProductivityGoal*)((byte*)self + 12);
  }

  /// <summary>
  /// Produces an empty pair: no object and no reference count.
  /// </summary>
  internal static unsafe std.bno* InitGoalPointer(std.bno* self)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    return self;
  }

  internal static unsafe FDProductivityGoal* ForwardGoalRawPointer(FDProductivityGoal* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// The old count pointer is read and released through hgf before both words are overwritten, so
  /// the previous reference is not left behind. _Rx is stored without an increment, so the caller
  /// must hand over a reference it already owns.
  /// </summary>
  internal static unsafe void ResetGoalPointer(std.bno* self, FDProductivityGoal* _Px, std._Ref_count_base* _Rx)
  {
    uint refCount = (uint)(*(Int32*)((byte*)self + 4));
    if (refCount != 0u)
    {
      hgf(refCount);
    }

    *(Int32*)((byte*)self + 4) = (Int32)_Rx;
    *(Int32*)self = (Int32)_Px;
  }

  internal static unsafe std.dkh* InitGoalsSheetImplStorage(std.dkh* self, std._Zero_then_variadic_args_t tag, belleria.win.wpf.FWPFProductivityGoalsSheetPImpl** source)
  {
    *(Int32*)self = *(Int32*)source;
    return self;
  }

  internal static unsafe FDProductivityGoal** ForwardGoalRawPointerRef(FDProductivityGoal** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Zeroes both words; the tag is ignored.
  /// </summary>
  internal static unsafe std.bor* InitContainerProxy(std.bor* self, std._Zero_then_variadic_args_t tag)
  {
    *(Int32*)self = 0;
    *(Int32*)((byte*)self + 4) = 0;
    return self;
  }

  internal static unsafe std.boi* GoalMapAllocator(std.boi* self)
  {
    return self;
  }

  /// <summary>
  /// Stores pfj's result for the key into result's first word.
  /// </summary>
  internal static unsafe std.bou* GoalMapLookup(std.bnr* self, std.bou* result, FDProductivityGoal.FDGoalType* _Keyval)
  {
    *(Int32*)result = (Int32)pfj(self, _Keyval);
    return result;
  }

  internal static unsafe std.bot* GoalListAllocator(std.bot* self)
  {
    return self;
  }

  internal static unsafe belleria.win.wpf.FWPFProductivityGoalsSheetPImpl** ForwardGoalsSheetImplPtr(belleria.win.wpf.FWPFProductivityGoalsSheetPImpl** _Arg)
  {
    return _Arg;
  }

  internal static unsafe FDProductivityGoal.FDGoalType* ForwardGoalType(FDProductivityGoal.FDGoalType* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Stores the key's address, not its value, so the key must stay valid until ConstructGoalEntry
  /// reads through it.
  /// </summary>
  internal static unsafe std.dkk* InitGoalKeyTuple(std.dkk* self, FDProductivityGoal.FDGoalType* key)
  {
    *(Int32*)self = (Int32)key;
    return self;
  }

  /// <summary>
  /// uum builds a node from the key tuple and value arguments. uun then links it at _Where,
  /// receiving both the node and its entry at offset 16.
  /// </summary>
  internal static unsafe std.bou* EmplaceGoal(std.bnr* self, std.bou* result, std.bnq _Where, std.piecewise_construct_t* tag, std.dkk* keyArgs, std.ga* valueArgs)
  {
    std.bob* node = uum((std.boj*)self, tag, keyArgs, valueArgs);
    uun(self, result, _Where, (std.bnx*)((byte*)node + 16), node);
    return result;
  }

  internal static unsafe std.dkk* InitGoalKeyTupleValue(std.dkk* self, FDProductivityGoal.FDGoalType* _This_arg)
  {
    *(Int32*)self = (Int32)_This_arg;
    return self;
  }

  internal static unsafe std.dkk* ForwardGoalKeyTuple(std.dkk* _Arg)
  {
    return _Arg;
  }

  internal static unsafe std.bou* ForwardGoalMapNode(std.bou* _Arg)
  {
    return _Arg;
  }

  internal static unsafe std.bou* ForwardGoalMapNodeConst(std.bou* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Initialises the iterator through uus.
  /// </summary>
  internal static unsafe std.bnq* InitGoalListIterator(std.bnq* self)
  {
    uus((std.boa*)self);
    return self;
  }

  /// <summary>
  /// Resets the iterator's single word to zero.
  /// </summary>
  internal static unsafe std.bnq* ClearGoalListIterator(std.bnq* self)
  {
    *(Int32*)self = 0;
    return self;
  }

  /// <summary>
  /// The entry lies 16 bytes into the node, and its count pointer is at entry offset 8, after the
  /// key and the goal pointer. A non-null count is released first. Then the node goes to hga with 1
  /// and 28, and 28 is the 16-byte offset plus the 12-byte entry that ConstructGoalEntry lays out.
  /// </summary>
  internal static unsafe void FreeGoalNode(std.bnr* self, std.bob* _Newnode)
  {
    std.bnx* entry = (std.bnx*)((byte*)_Newnode + 16);
    uint refCount = (uint)(*(Int32*)((byte*)entry + 4 + 4));
    if (refCount != 0u)
    {
      hgf(refCount);
    }

    hga((void*)_Newnode, 1u, 28u);
  }

  /// <summary>
  /// Resets the iterator's word to zero.
  /// </summary>
  internal static unsafe std.boa* ClearGoalMapIterator(std.boa* self)
  {
    *(Int32*)self = 0;
    return self;
  }

  /// <summary>
  /// Stores the key's address in the argument pack.
  /// </summary>
  internal static unsafe std.dkl* InitGoalKeyArgs(std.dkl* self, FDProductivityGoal.FDGoalType* _Arg)
  {
    *(Int32*)self = (Int32)_Arg;
    return self;
  }

  /// <summary>
  /// Initialises the node holder through uus.
  /// </summary>
  internal static unsafe std.bou* InitGoalMapNodeConst(std.bou* self)
  {
    uus((std.boa*)self);
    return self;
  }

  /// <summary>
  /// All four size limits return the same constant; 153391689 times 28 is 4294967292, the largest
  /// multiple of 28 that fits in 32 bits.
  /// </summary>
  internal static unsafe uint GoalListMaxSize(std.bnr* self)
  {
    return 153391689u;
  }

  internal static unsafe uint GoalMapMaxSize(std.boi* self, std._Nil tag)
  {
    return 153391689u;
  }

  internal static unsafe uint GoalAllocatorMaxSize(std.bot* _Al)
  {
    return 153391689u;
  }

  internal static unsafe uint GoalNodeAllocatorMaxSize(std.bot* self)
  {
    return 153391689u;
  }

  /// <summary>
  /// Returns _Node unchanged; value is not read.
  /// </summary>
  internal static unsafe std.bob* ReuseGoalNode(std.bnr* self, std.bob* _Node, std.bnx* value)
  {
    return _Node;
  }

  /// <summary>
  /// Copies the key by value through the pointer stored in the tuple into offset 0. It zeroes the
  /// goal pointer pair at offsets 4 and 8, so a new entry holds no goal; _Val2 is ignored.
  /// </summary>
  internal static unsafe std.bnx* ConstructGoalEntry(std.bnx* self, std.piecewise_construct_t tag, std.dkk* _Val1, std.ga* _Val2)
  {
    FDProductivityGoal.FDGoalType* key = (FDProductivityGoal.FDGoalType*)*(Int32*)_Val1;
    *(Int32*)self = *(Int32*)key;
    std.bno* goal = (std.bno*)((byte*)self + 4);
    *(Int32*)goal = 0;
    *(Int32*)((byte*)goal + 4) = 0;
    return self;
  }

  /// <summary>
  /// Builds the same layout as ConstructGoalEntry; the index arguments are not read.
  /// </summary>
  internal static unsafe std.bnx* ConstructGoalEntryFromTuple(std.bnx* self, std.dkk* _Val1, std.ga* _Val2, std.abm firstIndices, std.abl secondIndices)
  {
    FDProductivityGoal.FDGoalType* key = (FDProductivityGoal.FDGoalType*)*(Int32*)_Val1;
    *(Int32*)self = *(Int32*)key;
    std.bno* goal = (std.bno*)((byte*)self + 4);
    *(Int32*)goal = 0;
    *(Int32*)((byte*)goal + 4) = 0;
    return self;
  }

  internal static unsafe std.dkk* ForwardGoalKeyTupleConst(std.dkk* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Returns the key pointer held in the tuple's first word.
  /// </summary>
  internal static unsafe FDProductivityGoal.FDGoalType* GoalKeyFromTuple(std.dkk* _Tuple)
  {
    return (FDProductivityGoal.FDGoalType*)*(Int32*)_Tuple;
  }

  /// <summary>
  /// Both notification callbacks ignore their event arguments and call ptl with self's word at
  /// offset 4 and true.
  /// </summary>
  internal static unsafe void OnNotification(bsc* self, FDNotification* notification)
  {
    ptl(*(Int32*)((byte*)self + 4), true);
  }

  internal static unsafe void OnDisplayBoardSizeChanged(belleria.win.wpf.DisplayBoardDelegate* self, FDDisplayBoard* board, FDUUID* currentID)
  {
    ptl(*(Int32*)((byte*)self + 4), true);
  }

  /// <summary>
  /// The dialog's implementation pointer is read from offset 168.
  /// </summary>
  internal static unsafe belleria.win.wpf.DialogImp* GetDialogImp(belleria.win.wpf.Dialog* self)
  {
    return (belleria.win.wpf.DialogImp*)*(Int32*)((byte*)self + 168);
  }

  /// <summary>
  /// Treats the Dialog as a CDialog at the same address and returns vvc's result.
  /// </summary>
  internal static unsafe int RunModalDialog(belleria.win.wpf.Dialog* self)
  {
    CDialog* dialog = (CDialog*)self;
    int result = vvc(dialog);
    return result;
  }

  /// <summary>
  /// Message numbers 258 and 265 return 0 without reaching vvb; every other message is forwarded
  /// and vvb's result is returned.
  /// </summary>
  internal static unsafe int PreTranslateDialogMessage(belleria.win.wpf.Dialog* self, tagMSG* msg)
  {
    uint message = (UInt32)msg->message;
    if (message == 258u | message == 265u)
    {
      return 0;
    }
    else
    {
      CDialog* dialog = (CDialog*)self;
      int result = vvb(dialog, msg);
      return result;
    }

  }

  /// <summary>
  /// A View keeps its implementation pointer at offset 144, not 168 as in Dialog.
  /// </summary>
  internal static unsafe belleria.win.wpf.DialogImp* GetViewDialogImp(belleria.win.wpf.View* self)
  {
    return (belleria.win.wpf.DialogImp*)*(Int32*)((byte*)self + 144);
  }

  internal static unsafe void OnDrawView(belleria.win.wpf.View* self, CDC* pDC)
  {
  }

  /// <summary>
  /// Retargets the HwndSource slot's existing handle, which must have been allocated already.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bsb* SetHwndSourceRoot(bsb* self, System.Windows.Interop.HwndSource target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Reads the source pointer, zeroes the source, then stores the pointer, so only self owns it
  /// afterwards. When self and _Right are the same holder, the pointer survives because the write
  /// comes last.
  /// </summary>
  internal static unsafe std.btg* MoveDialogImpHolder(std.btg* self, std.btg* _Right)
  {
    belleria.win.wpf.DialogImp* pointer = (belleria.win.wpf.DialogImp*)*(Int32*)_Right;
    *(Int32*)_Right = 0;
    *(Int32*)self = (Int32)pointer;
    return self;
  }

  /// <summary>
  /// An empty holder owns nothing.
  /// </summary>
  internal static unsafe std.btg* InitDialogImpHolder(std.btg* self)
  {
    *(Int32*)self = 0;
    return self;
  }

  internal static unsafe std.btg* ForwardDialogImpHolder(std.btg* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Stores _Ptr; _Dt is not read.
  /// </summary>
  internal static unsafe std.bvq* InitDialogImpTuple(std.bvq* self, belleria.win.wpf.DialogImp* _Ptr, std.bvr* _Dt)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// Copies the pointer out of *source; the tag and _Val1 are ignored.
  /// </summary>
  internal static unsafe std.bxe* InitDialogImpPair(std.bxe* self, std._One_then_variadic_args_t tag, std.bvr* _Val1, belleria.win.wpf.DialogImp** source)
  {
    *(Int32*)self = *(Int32*)source;
    return self;
  }

  /// <summary>
  /// The template ID is narrowed to 16 bits before uxg, so 65541 arrives as 5.
  /// </summary>
  internal static unsafe int CreateDialogFromTemplate(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
  {
    return uxg(self, (ushort)nIDTemplate, pParentWnd);
  }

  /// <summary>
  /// Scales 0 to 65535 onto 0 to 255, rounding halves away from zero: 257 gives 1, 32768 gives
  /// 127.502 and so 128, and 65535 gives 255.
  /// </summary>
  internal static byte ColorRefComponentToRgb(int component)
  {
    return (byte)Math.Round((double)component * (double)255 / (65535.0), MidpointRounding.AwayFromZero);
  }

  /// <summary>
  /// Multiplies by exactly 257, so rounding never changes the result: 128 gives 32896 and 255 gives
  /// 65535, which converts back to 255.
  /// </summary>
  internal static int RgbComponentToColorRef(int component)
  {
    return (int)Math.Round((double)component * (double)65535 / (255.0), MidpointRounding.AwayFromZero);
  }

  /// <summary>
  /// Reads the implementation pointer at offset 4.
  /// </summary>
  internal static unsafe belleria.win.wpf.RevSetEditDlgPImpl* GetRevisionSetEditImpl(belleria.win.wpf.RevisionSetEdit* self)
  {
    return (belleria.win.wpf.RevSetEditDlgPImpl*)*(Int32*)((byte*)self + 4);
  }

  /// <summary>
  /// The implementation pointer is at self plus 4, and the UI slot sits 172 bytes into that
  /// implementation. uxs(self) runs only when ShowDialog returns true, and the dialog result is
  /// returned either way.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ShowRevisionSetEdit(belleria.win.wpf.RevisionSetEdit* self)
  {
    bool expected = true;
    bool retValue = belleria.win.wpf.FWPFDisplayMgr.ShowDialog(GetRevisionSetEditUIRootConst((dks*)(*(Int32*)((byte*)self + 4) + 172)));
    if (retValue == expected)
    {
      uxs(self);
    }

    return retValue;
  }

  /// <summary>
  /// Keeps only the bits set in 772, that is 512, 256 and 4; 0xFFFF becomes 772 and 1 becomes 0.
  /// </summary>
  internal static unsafe int AdjustRevisionSetEditStyle(belleria.win.wpf.RevisionSetEdit* self, int style)
  {
    return style & 772;
  }

  /// <summary>
  /// True when the two iterators hold different addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CategoryIteratorsDiffer(std.dkq* self, std.dkq* _Right)
  {
    return (byte)((byte)(*(Int32*)self == *(Int32*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
  }

  /// <summary>
  /// Steps by 48 bytes, the same element size CategoryCount divides by.
  /// </summary>
  internal static unsafe std.dkq* AdvanceCategoryIterator(std.dkq* self)
  {
    *(Int32*)self = *(Int32*)self + 48;
    return self;
  }

  /// <summary>
  /// The iterator's word is the element address itself.
  /// </summary>
  internal static unsafe std.dkr* CategoryIteratorValue(std.dkq* self)
  {
    return (std.dkr*)*(Int32*)self;
  }

  /// <summary>
  /// Get and GetConst both return the rooted RevisionSetEditUI, or null before Set.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe NorlaNix.RevisionSetEditUI GetRevisionSetEditUIRoot(dks* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (NorlaNix.RevisionSetEditUI)handle.Target;
  }

  [System.Security.SecuritySafeCritical]
  internal static unsafe NorlaNix.RevisionSetEditUI GetRevisionSetEditUIRootConst(dks* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (NorlaNix.RevisionSetEditUI)handle.Target;
  }

  /// <summary>
  /// Retargets the UI slot's existing handle.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe dks* SetRevisionSetEditUIRoot(dks* self, NorlaNix.RevisionSetEditUI target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Frees the UI handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeRevisionSetEditUIRoot(dks* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Gives self its own handle on the same UI object, so each slot is freed separately.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe dks* CopyRevisionSetEditUIRoot(dks* self, dks* other)
  {
    IntPtr value = (IntPtr)(*(Int32*)other) ;
    IntPtr handle ;
    GCHandle source = default  ;
    source = (GCHandle)value;
    handle = (IntPtr)GCHandle.Alloc(source.Target);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Starts the UI slot with a null-target handle.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe dks* InitRevisionSetEditUIRoot(dks* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the rooted revision set handler, or null before Set.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe belleria.win.wpf.revSetEdit.RevisionSetEventHandler GetRevisionSetHandlerRoot(dkt* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (belleria.win.wpf.revSetEdit.RevisionSetEventHandler)handle.Target;
  }

  /// <summary>
  /// Retargets the handler slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe dkt* SetRevisionSetHandlerRoot(dkt* self, belleria.win.wpf.revSetEdit.RevisionSetEventHandler target)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Target = target;
    return self;
  }

  /// <summary>
  /// Frees the handler handle and zeroes the slot.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe void FreeRevisionSetHandlerRoot(dkt* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates the handler slot's handle with a null target.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe dkt* InitRevisionSetHandlerRoot(dkt* self)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(null);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the rooted RevisionSet.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe belleria.win.wpf.RevisionSet GetRevisionSetRoot(dku* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    return (belleria.win.wpf.RevisionSet)handle.Target;
  }

  /// <summary>
  /// Frees the RevisionSet handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void FreeRevisionSetRoot(dku* self)
  {
    IntPtr value = (IntPtr)(*(Int32*)self) ;
    GCHandle handle = (GCHandle)value ;
    handle.Free();
    *(Int32*)self = (Int32)(UInt32)0;
  }

  /// <summary>
  /// Allocates a separate handle on the shared RevisionSet, as the other Copy helpers do.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe dku* CopyRevisionSetRoot(dku* self, dku* other)
  {
    IntPtr value = (IntPtr)(*(Int32*)other) ;
    IntPtr handle ;
    GCHandle source = default  ;
    source = (GCHandle)value;
    handle = (IntPtr)GCHandle.Alloc(source.Target);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Allocates the handle directly on target, combining Init and Set in one step; it still needs
  /// one Free.
  /// </summary>
  internal static unsafe dku* InitRevisionSetRootWith(dku* self, belleria.win.wpf.RevisionSet target)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc(target);
    *(Int32*)self = (Int32)handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Reads the raw implementation pointer from the holder.
  /// </summary>
  internal static unsafe belleria.win.wpf.RevSetEditDlgPImpl* GetRevSetEditImpl(std.cnd* self)
  {
    return (belleria.win.wpf.RevSetEditDlgPImpl*)*(Int32*)self;
  }

  internal static unsafe belleria.win.wpf.RevSetEditDlgPImpl* GetRevSetEditImplConst(std.cnd* self)
  {
    return (belleria.win.wpf.RevSetEditDlgPImpl*)*(Int32*)self;
  }

  /// <summary>
  /// For a non-zero pointer, uzc runs on the implementation before delete releases its 176 bytes,
  /// so the object is still intact when uzc sees it. The holder word is left unchanged.
  /// </summary>
  internal static unsafe void DeleteRevSetEditImpl(std.cnd* self)
  {
    Int32 value = *(Int32*)self;
    if (value != 0)
    {
      belleria.win.wpf.RevSetEditDlgPImpl* impl = (belleria.win.wpf.RevSetEditDlgPImpl*)value;
      uzc(impl);
      delete((void*)impl, 176u);
    }

  }

  /// <summary>
  /// Stores _Ptr as the holder's only word.
  /// </summary>
  internal static unsafe std.cnd* InitRevSetEditImplHolder(std.cnd* self, belleria.win.wpf.RevSetEditDlgPImpl* _Ptr)
  {
    *(Int32*)self = (Int32)_Ptr;
    return self;
  }

  /// <summary>
  /// The begin address is at offset 0 and the end at offset 4, so the count is (end minus begin) /
  /// 48; with begin 4096 and end 4240 it is 3.
  /// </summary>
  internal static unsafe uint CategoryCount(std.dkv* self)
  {
    return (UInt32)((*(Int32*)((byte*)self + 4) - *(Int32*)self) / 48);
  }

  /// <summary>
  /// Copies the end address into result.
  /// </summary>
  internal static unsafe std.dkq* CategoryEnd(std.dkv* self, std.dkq* result)
  {
    *(Int32*)result = *(Int32*)((byte*)self + 4);
    return result;
  }

  /// <summary>
  /// Copies the begin address into result.
  /// </summary>
  internal static unsafe std.dkq* CategoryBegin(std.dkv* self, std.dkq* result)
  {
    *(Int32*)result = *(Int32*)self;
    return result;
  }

  internal static unsafe belleria.win.wpf.RevSetEditDlgPImpl* ForwardRevSetEditImplPtr(belleria.win.wpf.RevSetEditDlgPImpl* _Val)
  {
    return _Val;
  }
}
