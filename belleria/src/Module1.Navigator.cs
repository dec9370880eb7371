/*
 * Provides thin accessors over native object layouts for the navigator views. Most methods read or
 * write a 32-bit field at a fixed byte offset, return an address inside a structure, or forward to
 * another Module1 routine. Several work in pairs: jna, jnl and jno fill small state blocks that
 * the jmz, jnk and jnn predicates read back when table settings change, and joc then acts on the
 * flag jmz or jnk wrote. The GCHandle wrappers keep managed strings, dictionaries and navigator
 * objects reachable from native memory: jou allocates a handle, the getters and setters reuse it,
 * and jot or jrk free it and zero the slot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;


#nullable disable
internal partial class Module1
{
  /// <summary>
  /// Returns the address four bytes into the aik object; jbf, wde, jbg and wdf return that same
  /// address typed as agi or ob, so all of them name one embedded member.
  /// </summary>
  internal static unsafe void* jan(std.aik* self) => (void*) ((IntPtr) self + 4);

  /// <summary>
  /// Passes the embedded agi member, four bytes in, and value to iuk, the same call that jcl, jdf
  /// and jdx make on an agi pointer directly.
  /// </summary>
  internal static unsafe void jap(std.aik* self, std.aai* value)
  {
    iuk((belleria.win.wpf.af.__l2.agi*) ((IntPtr) self + 4), value);
  }

  /// <summary>
  /// Same four-byte offset as jan, for ail objects; jbi, wdg, jbj and wdh return that address under
  /// other types.
  /// </summary>
  internal static unsafe void* jat(std.ail* self) => (void*) ((IntPtr) self + 4);

  /// <summary>
  /// Reads the int stored four bytes into self and hands it to vdu with flag 1; jcr, jdd and jdw
  /// pass the same flag for agg targets, while the aim and agh variants pass 0.
  /// </summary>
  internal static unsafe void jav(std.ail* self)
  {
    vdu(*(int*) ((IntPtr) self + 4), 1);
  }

  /// <summary>
  /// Same four-byte offset for aim objects, shared with jbl, wdi, jbm and wdj.
  /// </summary>
  internal static unsafe void* jaz(std.aim* self) => (void*) ((IntPtr) self + 4);

  /// <summary>
  /// Same as jav but with flag 0, matching jcx, jdb and jdv on agh.
  /// </summary>
  internal static unsafe void jbb(std.aim* self)
  {
    vdu(*(int*) ((IntPtr) self + 4), 0);
  }

  /// <summary>
  /// Forwards the pointer and count to hga with the constant 8 and does not use self; jbh, jbk,
  /// jbp, jbs and jbv do the same for their element types.
  /// </summary>
  internal static unsafe void jbe(std.ain* self, std.aik* ptr, uint count) => hga((void*) ptr, count, 8U);

  internal static unsafe belleria.win.wpf.af.__l2.agi* jbf(std.aik* self) => (belleria.win.wpf.af.__l2.agi*) ((IntPtr) self + 4);

  internal static unsafe belleria.win.wpf.af.__l2.agi* wde(std.aik* self) => (belleria.win.wpf.af.__l2.agi*) ((IntPtr) self + 4);

  internal static unsafe std.ob* jbg(std.aik* self) => (std.ob*) ((IntPtr) self + 4);

  internal static unsafe void jbh(std.aio* self, std.ail* ptr, uint count) => hga((void*) ptr, count, 8U);

  internal static unsafe belleria.win.wpf.af.__l2.agg* jbi(std.ail* self) => (belleria.win.wpf.af.__l2.agg*) ((IntPtr) self + 4);

  internal static unsafe belleria.win.wpf.af.__l2.agg* wdg(std.ail* self) => (belleria.win.wpf.af.__l2.agg*) ((IntPtr) self + 4);

  internal static unsafe std.ob* jbj(std.ail* self) => (std.ob*) ((IntPtr) self + 4);

  internal static unsafe void jbk(std.aip* self, std.aim* ptr, uint count) => hga((void*) ptr, count, 8U);

  internal static unsafe belleria.win.wpf.af.__l2.agh* jbl(std.aim* self) => (belleria.win.wpf.af.__l2.agh*) ((IntPtr) self + 4);

  internal static unsafe belleria.win.wpf.af.__l2.agh* wdi(std.aim* self) => (belleria.win.wpf.af.__l2.agh*) ((IntPtr) self + 4);

  internal static unsafe std.ob* jbm(std.aim* self) => (std.ob*) ((IntPtr) self + 4);

  /// <summary>
  /// Unlike the aik, ail and aim accessors, aiq, ais and aiu are reinterpreted at offset zero, so
  /// the returned pointer equals self.
  /// </summary>
  internal static unsafe belleria.win.wpf.af.__l2.agi* jbn(std.aiq* self) => (belleria.win.wpf.af.__l2.agi*) self;

  internal static unsafe belleria.win.wpf.af.__l2.agi* wdk(std.aiq* self) => (belleria.win.wpf.af.__l2.agi*) self;

  internal static unsafe std.ob* jbo(std.aiq* self) => (std.ob*) self;

  internal static unsafe void jbp(std.air* self, std.aik* ptr, uint count) => hga((void*) ptr, count, 8U);

  internal static unsafe belleria.win.wpf.af.__l2.agg* jbq(std.ais* self) => (belleria.win.wpf.af.__l2.agg*) self;

  internal static unsafe belleria.win.wpf.af.__l2.agg* wdm(std.ais* self) => (belleria.win.wpf.af.__l2.agg*) self;

  internal static unsafe std.ob* jbr(std.ais* self) => (std.ob*) self;

  internal static unsafe void jbs(std.ait* self, std.ail* ptr, uint count) => hga((void*) ptr, count, 8U);

  internal static unsafe belleria.win.wpf.af.__l2.agh* jbt(std.aiu* self) => (belleria.win.wpf.af.__l2.agh*) self;

  internal static unsafe belleria.win.wpf.af.__l2.agh* wdo(std.aiu* self) => (belleria.win.wpf.af.__l2.agh*) self;

  internal static unsafe std.ob* jbu(std.aiu* self) => (std.ob*) self;

  internal static unsafe void jbv(std.aiv* self, std.aim* ptr, uint count) => hga((void*) ptr, count, 8U);

  /// <summary>
  /// Returns its argument unchanged, as do jck, jcq, jcw, jda, jdc, jde, jed, jeh and jel.
  /// </summary>
  internal static unsafe std.aai* jbw(std.aai* arg) => arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jbx(belleria.win.wpf.af.__l2.agh* arg) => true;

  /// <summary>
  /// Returns self without reading right; jcb, jce, jci, jco, jcu, jdg, jdi and jdk behave the same.
  /// </summary>
  internal static unsafe std.aip* jby(std.aip* self, std.ob* right) => self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jca(belleria.win.wpf.af.__l2.agg* arg) => true;

  internal static unsafe std.aio* jcb(std.aio* self, std.ob* right) => self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jcd(belleria.win.wpf.af.__l2.agi* arg) => true;

  internal static unsafe std.ain* jce(std.ain* self, std.ob* right) => self;

  internal static unsafe FDDirectoryFactory** jcg(FDDirectoryFactory** arg) => arg;

  internal static unsafe FWInternetConnectionVerifier** jch(FWInternetConnectionVerifier** arg) => arg;

  internal static unsafe std.ain* jci(std.ain* self, std.ob* right) => self;

  internal static unsafe belleria.win.wpf.af.__l2.agi* jck(belleria.win.wpf.af.__l2.agi* value) => value;

  /// <summary>
  /// The tag argument only selects this overload; the work is the same iuk call as jdf.
  /// </summary>
  internal static unsafe void jcl(std.er tag, belleria.win.wpf.af.__l2.agi* target, std.aai* value) => iuk(target, value);

  internal static unsafe std.aio* jco(std.aio* self, std.ob* right) => self;

  internal static unsafe belleria.win.wpf.af.__l2.agg* jcq(belleria.win.wpf.af.__l2.agg* value) => value;

  /// <summary>
  /// Reads the first int of target and forwards it to vdu with flag 1; jcx does the same with flag
  /// 0.
  /// </summary>
  internal static unsafe void jcr(std.er tag, belleria.win.wpf.af.__l2.agg* target) => vdu(*(int*) target, 1);

  internal static unsafe std.aip* jcu(std.aip* self, std.ob* right) => self;

  internal static unsafe belleria.win.wpf.af.__l2.agh* jcw(belleria.win.wpf.af.__l2.agh* value) => value;

  internal static unsafe void jcx(std.er tag, belleria.win.wpf.af.__l2.agh* target) => vdu(*(int*) target, 0);

  /// <summary>
  /// Each of wdf through wdp returns the same address as the matching jbg, jbj, jbm, jbo, jbr or
  /// jbu accessor.
  /// </summary>
  internal static unsafe std.ob* wdf(std.aik* self) => (std.ob*) ((IntPtr) self + 4);

  internal static unsafe std.ob* wdh(std.ail* self) => (std.ob*) ((IntPtr) self + 4);

  internal static unsafe std.ob* wdj(std.aim* self) => (std.ob*) ((IntPtr) self + 4);

  internal static unsafe std.ob* wdl(std.aiq* self) => (std.ob*) self;

  internal static unsafe std.ob* wdn(std.ais* self) => (std.ob*) self;

  internal static unsafe std.ob* wdp(std.aiu* self) => (std.ob*) self;

  internal static unsafe belleria.win.wpf.af.__l2.agh* jda(belleria.win.wpf.af.__l2.agh* arg) => arg;

  internal static unsafe void jdb(belleria.win.wpf.af.__l2.agh* obj) => vdu(*(int*) obj, 0);

  internal static unsafe belleria.win.wpf.af.__l2.agg* jdc(belleria.win.wpf.af.__l2.agg* arg) => arg;

  internal static unsafe void jdd(belleria.win.wpf.af.__l2.agg* obj) => vdu(*(int*) obj, 1);

  internal static unsafe belleria.win.wpf.af.__l2.agi* jde(belleria.win.wpf.af.__l2.agi* arg) => arg;

  internal static unsafe void jdf(belleria.win.wpf.af.__l2.agi* obj, std.aai* value) => iuk(obj, value);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jbx(belleria.win.wpf.af.__l2.agh* arg, std.ed tag) => true;

  internal static unsafe std.aiv* jdg(std.aiv* self, std.ob* right) => self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jca(belleria.win.wpf.af.__l2.agg* arg, std.ed tag) => true;

  internal static unsafe std.ait* jdi(std.ait* self, std.ob* right) => self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jcd(belleria.win.wpf.af.__l2.agi* arg, std.ed tag) => true;

  internal static unsafe std.air* jdk(std.air* self, std.ob* right) => self;

  internal static unsafe void jdv(belleria.win.wpf.af.__l2.agh* obj) => vdu(*(int*) obj, 0);

  internal static unsafe void jdw(belleria.win.wpf.af.__l2.agg* obj) => vdu(*(int*) obj, 1);

  internal static unsafe void jdx(belleria.win.wpf.af.__l2.agi* obj, std.aai* value) => iuk(obj, value);

  internal static unsafe belleria.win.wpf.af.__l2.agi* jed(belleria.win.wpf.af.__l2.agi* arg) => arg;

  internal static unsafe belleria.win.wpf.af.__l2.agg* jeh(belleria.win.wpf.af.__l2.agg* arg) => arg;

  internal static unsafe belleria.win.wpf.af.__l2.agh* jel(belleria.win.wpf.af.__l2.agh* arg) => arg;

  /// <summary>
  /// Returns a null handle for a null window; otherwise reads the 32-bit value 32 bytes into the
  /// CWnd object and returns it as the window handle.
  /// </summary>
  internal static unsafe HWND__* jft(CWnd* window) => (IntPtr) window != IntPtr.Zero ? (HWND__*) *(int*) ((IntPtr) window + 32) : (HWND__*) IntPtr.Zero;

  /// <summary>
  /// Hashes count bytes starting at first: each byte is XORed into the running value, which is then
  /// multiplied by a fixed constant with unsigned wraparound.
  /// </summary>
  internal static unsafe uint jfu(byte* first, uint count)
  {
    // With count 0 the loop never runs and this starting value is returned, so an empty range
    // hashes to this constant rather than to zero.
    uint hash = 2166136261U;
    uint index = 0;
    // Checking before the do/while keeps first from being read at all when count is zero.
    if (index < count)
    {
      do
      {
        // The byte is read as unsigned before the XOR, so values above 127 are not sign-extended;
        // the multiply wraps modulo 2^32 without error.
        hash = ((uint) *(byte*) ((IntPtr) first + (int) index) ^ hash) * 16777619U;
        ++index;
      }
      while (index < count);
    }
    return hash;
  }

  /// <summary>
  /// Does nothing; no state passes between the two containers.
  /// </summary>
  internal static unsafe void jfv(std._Container_base0* self, std._Container_base0* other)
  {
  }

  /// <summary>
  /// Always returns null, whatever self is.
  /// </summary>
  internal static unsafe std._Container_base0* jfw(std._Iterator_base0* self) => (std._Container_base0*) IntPtr.Zero;

  internal static unsafe void jfx(uint* counter, uint value) => *counter = value;

  /// <summary>
  /// Always returns null, whatever type is asked for.
  /// </summary>
  internal static unsafe void* jge(std._Ref_count_base* self, type_info* type) => (void*) IntPtr.Zero;

  internal static unsafe void jgg(void* first, void* second)
  {
  }

  /// <summary>
  /// Inequality is the negation of vef, so it stays consistent with whatever equality vef applies.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jgj(boost.uuids.uuid* lhs, boost.uuids.uuid* rhs) => !vef(lhs, rhs);

  /// <summary>
  /// The delegate callbacks jgq through jgt do nothing, and jgu always returns true, so calling
  /// them has no side effects.
  /// </summary>
  internal static unsafe void jgq(fd.navigator.v2.FDNavigatorDelegate* self, fd.navigator.v2.FDNavigator* navigator)
  {
  }

  internal static unsafe void jgr(fd.navigator.v2.FDNavigatorDelegate* self, std.wi* filters)
  {
  }

  internal static unsafe void jgs(fd.navigator.v2.FDNavigatorDelegate* self)
  {
  }

  internal static unsafe void jgt(fd.navigator.v2.FDNavigatorDelegate* self)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jgu(fd.navigator.v2.FDNavigatorDelegate* self) => true;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jgw(FDColor* lhs, FDColor* rhs) => !vie(lhs, rhs);

  /// <summary>
  /// Returns the address 16 bytes into the attributed string, typed as fq.
  /// </summary>
  internal static unsafe std.fq* jha(FDAttributedString* self) => (std.fq*) ((IntPtr) self + 16);

  /// <summary>
  /// True only when the int at offset 28 of the group equals 5.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jhb(FDTableTypes.ColumnGroup* group) => *(int*) ((IntPtr) group + 28) == 5;

  /// <summary>
  /// Reads the int at offset 52 of the table.
  /// </summary>
  internal static unsafe int jhc(FDDynamicTable* table) => *(int*) ((IntPtr) table + 52);

  /// <summary>
  /// Reads the int at offset 112 of the table and casts it to Direction without range checking.
  /// </summary>
  internal static unsafe FDDynamicTable.Direction jhd(FDDynamicTable* table) => (FDDynamicTable.Direction) *(int*) ((IntPtr) table + 112);

  /// <summary>
  /// Stores the flag as one byte at offset 8 of the table.
  /// </summary>
  internal static unsafe void jhe(FDDynamicTable* table, [MarshalAs(UnmanagedType.U1)] bool isLoadingPrefs)
  {
    *(bool*) ((IntPtr) table + 8) = isLoadingPrefs;
  }

  internal static unsafe void jhg(std.als* self) => jst((std.aoi*) self);

  /// <summary>
  /// Scales a 16-bit colour component to 8 bits with rounding: 65535 becomes 255, and 32768 gives
  /// 127.50…, which lround rounds to 128.
  /// </summary>
  internal static byte jhk(int component) => (byte) lround((double) component * 255.0 / 65535.0);

  /// <summary>
  /// Inverse scaling from 8 to 16 bits: 65535/255 is exactly 257, so 255 becomes 65535 and 128
  /// becomes 32896; passing 32896 back through jhk gives 128 again.
  /// </summary>
  internal static int jhl(int component) => lround((double) component * 65535.0 / 255.0);

  internal static unsafe void jhy(FDNavScriptNoteController* controller, [MarshalAs(UnmanagedType.U1)] bool state)
  {
  }

  internal static unsafe void jjr(std.alv* self) => jqc((std.amv*) self);

  /// <summary>
  /// Reads the pointer stored four bytes into the controller and returns it as the FDDynamic.
  /// </summary>
  internal static unsafe FDDynamic* jjw(fd.navigator.v2.win.FWNavController* controller) => (FDDynamic*) *(int*) ((IntPtr) controller + 4);

  internal static unsafe void jkj(std.alz* self) => jpq((std.amt*) self);

  internal static unsafe void jkl(std.amb* self) => jrg((std.anp*) self);

  /// <summary>
  /// Reads the int 16 bytes into the delegate and returns jlb's result for it.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jkp(fd.navigator.v2.win.FWNavigatorDelegate* self) => jlb(*(int*) ((IntPtr) self + 16));

  internal static unsafe void jkt(fd.navigator.v2.win.FWNavigatorDelegate* self, FDNotification* notification)
  {
  }

  /// <summary>
  /// Reads the value four bytes into the preference and passes it to hgf only when it is nonzero;
  /// jqw, jqy and jra repeat this for other types.
  /// </summary>
  internal static unsafe void jkz(FDPreference* preference)
  {
    uint value = *(uint*) ((IntPtr) preference + 4);
    if (value == 0U)
      return;
    hgf(value);
  }

  /// <summary>
  /// rowCount is ignored; the controller is simply passed to jmx.
  /// </summary>
  internal static unsafe void jlo(belleria.win.wpf.NavigatorViewController* controller, int rowCount) => jmx(controller);

  internal static unsafe FDDynamicTable* wdr(belleria.win.wpf.NavigatorViewController* controller) => jmd(controller);

  internal static unsafe void jmm(std.amf* self) => jpc((std.amn*) self);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jmz(
    belleria.win.wpf.ai.__l2.ajp* self,
    FDUUID* identifier,
    FDTableSettings* previousSettings,
    FDTableSettings* newSettings)
  {
    uint target = (uint) *(int*) self;
    // A null target or identifier gives address zero instead of the address four bytes into the
    // FDUUID, so both sides reach vef as pointers to their embedded uuid.
    int targetId = target != 0U ? (int) target + 4 : 0;
    nint identifierId;
    if (identifier == null)
    {
      identifierId = 0;
    }
    else
    {
      identifierId = (nint) identifier + 4;
    }
    // The result goes into byte 120 of the new settings whether or not it matched, so a mismatch
    // overwrites an earlier match flag with 0.
    byte matches = vef((boost.uuids.uuid*) identifierId, targetId) ? (byte) 1 : (byte) 0;
    *(byte*) ((IntPtr) newSettings + 120) = matches;
    // Only on a match is the string held in the state block passed to wal together with the string
    // at offset 72 of the new settings.
    if (matches != 0)
      wal((std.fq*) ((IntPtr) newSettings + 72), *(int*) ((IntPtr) self + 4));
    // Always returns true, whatever the comparison found.
    return true;
  }

  /// <summary>
  /// Fills the state block read by jmz, with the identifier in the first field and value in the
  /// second, and returns self.
  /// </summary>
  internal static unsafe belleria.win.wpf.ai.__l2.ajp* jna(
    belleria.win.wpf.ai.__l2.ajp* self,
    FDUUID* identifier,
    std.fq* value)
  {
    *(int*) self = (int) identifier;
    *(int*) ((IntPtr) self + 4) = (int) value;
    return self;
  }

  /// <summary>
  /// The navigator pointer at offset 8 may be null, in which case the search string is dropped
  /// without effect; jnh does the same for filters through vft.
  /// </summary>
  internal static unsafe void jng(belleria.win.wpf.NavigatorViewController* controller, std.fq* searchString)
  {
    uint navigator = (uint) *(int*) ((IntPtr) controller + 8);
    if (navigator == 0U)
      return;
    vfu(navigator, searchString);
  }

  internal static unsafe void jnh(belleria.win.wpf.NavigatorViewController* controller, std.fq* filterString)
  {
    uint navigator = (uint) *(int*) ((IntPtr) controller + 8);
    if (navigator == 0U)
      return;
    vft(navigator, filterString);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jnk(
    belleria.win.wpf.ah.__l2.ajq* self,
    FDUUID* identifier,
    FDTableSettings* previousSettings,
    FDTableSettings* newSettings)
  {
    uint target = (uint) *(int*) self;
    int targetId = target != 0U ? (int) target + 4 : 0;
    nint identifierId;
    if (identifier == null)
    {
      identifierId = 0;
    }
    else
    {
      identifierId = (nint) identifier + 4;
    }
    *(sbyte*) ((IntPtr) newSettings + 120) = vef((boost.uuids.uuid*) identifierId, targetId) ? (sbyte) 1 : (sbyte) 0;
    return true;
  }

  /// <summary>
  /// Stores the identifier that jnk compares against.
  /// </summary>
  internal static unsafe belleria.win.wpf.ah.__l2.ajq* jnl(belleria.win.wpf.ah.__l2.ajq* self, FDUUID* identifier)
  {
    *(int*) self = (int) identifier;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jnn(
    belleria.win.wpf.ad.__l2.ajr* self,
    FDUUID* identifier,
    FDTableSettings* previousSettings,
    FDTableSettings* newSettings)
  {
    uint target = (uint) *(int*) self;
    int targetId = target != 0U ? (int) target + 4 : 0;
    nint identifierId;
    if (identifier == null)
    {
      identifierId = 0;
    }
    else
    {
      identifierId = (nint) identifier + 4;
    }
    return !vef((boost.uuids.uuid*) identifierId, targetId);
  }

  internal static unsafe belleria.win.wpf.ad.__l2.ajr* jno(belleria.win.wpf.ad.__l2.ajr* self, FDUUID* identifier)
  {
    *(int*) self = (int) identifier;
    return self;
  }

  /// <summary>
  /// Stores the column index at offset 20 of the controller.
  /// </summary>
  internal static unsafe void jnv(belleria.win.wpf.NavigatorViewController* controller, int colIndex) => *(int*) ((IntPtr) controller + 20) = colIndex;

  /// <summary>
  /// jnw and wdu read the same field at offset 8 that jng and jnh use as the navigator, and may
  /// return null.
  /// </summary>
  internal static unsafe fd.navigator.v2.FDNavigator* jnw(belleria.win.wpf.NavigatorViewController* controller) => (fd.navigator.v2.FDNavigator*) *(int*) ((IntPtr) controller + 8);

  internal static unsafe fd.navigator.v2.FDNavigator* wdu(belleria.win.wpf.NavigatorViewController* controller) => (fd.navigator.v2.FDNavigator*) *(int*) ((IntPtr) controller + 8);

  /// <summary>
  /// jnx and wdv read the pointer at offset 4 of the controller.
  /// </summary>
  internal static unsafe belleria.win.wpf.NavigatorWinPImpl* jnx(belleria.win.wpf.NavigatorViewController* controller) => (belleria.win.wpf.NavigatorWinPImpl*) *(int*) ((IntPtr) controller + 4);

  internal static unsafe belleria.win.wpf.NavigatorWinPImpl* wdv(belleria.win.wpf.NavigatorViewController* controller) => (belleria.win.wpf.NavigatorWinPImpl*) *(int*) ((IntPtr) controller + 4);

  /// <summary>
  /// Reads the bottom pane controller pointer at offset 12.
  /// </summary>
  internal static unsafe FDNavBottomPaneController* jny(belleria.win.wpf.NavigatorViewController* controller) => (FDNavBottomPaneController*) *(int*) ((IntPtr) controller + 12);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool joc(
    belleria.win.wpf.ag.__l2.ajs* self,
    FDUUID* identifier,
    FDTableSettings* previousSettings,
    FDTableSettings* newSettings)
  {
    if (*(byte*) ((IntPtr) newSettings + 120) != (byte) 0)
      *(sbyte*) ((IntPtr) newSettings + 121) = (sbyte) 0;
    return true;
  }

  /// <summary>
  /// Stores the panel and aux view pointers in the first two fields of the block.
  /// </summary>
  internal static unsafe belleria.win.wpf.ab.__l25.ajt* jof(
    belleria.win.wpf.ab.__l25.ajt* self,
    fd.navigator.v2.FDNavigatorPanel* panel,
    fd.navigator.v2.AuxView* auxView)
  {
    *(int*) self = (int) panel;
    *(int*) ((IntPtr) self + 4) = (int) auxView;
    return self;
  }

  internal static unsafe belleria.win.wpf.ab.__l2.aju* joh(belleria.win.wpf.ab.__l2.aju* self, fd.navigator.v2.AuxView* auxView)
  {
    *(int*) self = (int) auxView;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool joo(std.amk* self, std.amk* right) => *(int*) self != *(int*) right;

  /// <summary>
  /// Advances the stored position by 24 bytes; joq then reads the element at that position as an
  /// FDColor.
  /// </summary>
  internal static unsafe std.amk* jop(std.amk* self)
  {
    *(int*) self += 24;
    return self;
  }

  internal static unsafe FDColor* joq(std.amk* self) => (FDColor*) *(int*) self;

  [SecuritySafeCritical]
  internal static unsafe string jor(aml* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    return (string) handle.Target;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe aml* jos(aml* self, string text)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    handle.Target = (object) text;
    return self;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void jot(aml* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    handle.Free();
    *(int*) self = 0;
  }

  /// <summary>
  /// Allocates a normal GCHandle for text and stores its pointer value in the first field as a
  /// 32-bit int; jot is the matching release.
  /// </summary>
  internal static unsafe aml* jou(aml* self, string text)
  {
    IntPtr handle = (IntPtr) GCHandle.Alloc((object) text);
    *(int*) self = (int) handle.ToPointer();
    return self;
  }

  /// <summary>
  /// Returns the address eight bytes past the pointer held in self; jpy and jqh use the same
  /// offset.
  /// </summary>
  internal static unsafe std.amm* jov(std.ajv* self) => (std.amm*) (*(int*) self + 8);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jow(std.ajo* self, std.ajo* right) => *(int*) self != *(int*) right;

  /// <summary>
  /// jvv writes the lookup result into result, which is returned so the call can be used as an
  /// expression.
  /// </summary>
  internal static unsafe std.ajv* jox(std.amn* self, std.ajv* result, int* keyValue)
  {
    jvv(self, result, keyValue);
    return result;
  }

  /// <summary>
  /// Runs jvn on the member four bytes in first, then calls jvs on self with 8.
  /// </summary>
  internal static unsafe void joy(std.amn* self)
  {
    jvn((std.apq*) ((IntPtr) self + 4));
    jvs(self, 8U);
  }

  /// <summary>
  /// Empty exactly when the int at offset 8 is zero.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jpa(std.amn* self) => *(int*) ((IntPtr) self + 8) == 0;

  /// <summary>
  /// jvq fills result from the member at offset 4.
  /// </summary>
  internal static unsafe std.ajv* jpb(std.amn* self, std.ajv* result)
  {
    jvq((std.apq*) ((IntPtr) self + 4), result);
    return result;
  }

  [SecuritySafeCritical]
  internal static unsafe IDictionary<string, object> jpf(amo* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    return (IDictionary<string, object>) handle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe amo* jpg(amo* self, IDictionary<string, object> dictionary)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    handle.Target = (object) dictionary;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jph(std.amp* self, std.amp* right) => *(int*) self != *(int*) right;

  /// <summary>
  /// Steps the position by 52 bytes; jpj reads it as FDAttributedString, and jpk and jpl do the
  /// same for amq.
  /// </summary>
  internal static unsafe std.amp* jpi(std.amp* self)
  {
    *(int*) self += 52;
    return self;
  }

  internal static unsafe FDAttributedString* jpj(std.amp* self) => (FDAttributedString*) *(int*) self;

  internal static unsafe std.amq* jpk(std.amq* self)
  {
    *(int*) self += 52;
    return self;
  }

  internal static unsafe FDAttributedString* jpl(std.amq* self) => (FDAttributedString*) *(int*) self;

  /// <summary>
  /// Takes the pointer out of self and zeroes the slot, so self no longer refers to the table; jpu
  /// does the same for the table delegate.
  /// </summary>
  internal static unsafe FWPFDynamicTable* jpm(std.amr* self)
  {
    int table = *(int*) self;
    *(int*) self = 0;
    return (FWPFDynamicTable*) table;
  }

  /// <summary>
  /// Records a first/last pointer pair; jpx, jqe and jrf build the same two-field range for other
  /// element types.
  /// </summary>
  internal static unsafe std.ajl* jpp(std.ajl* self, std.aly* first, std.aly* last)
  {
    *(int*) self = (int) first;
    *(int*) ((IntPtr) self + 4) = (int) last;
    return self;
  }

  internal static unsafe void jpt(std.amu* self) => ket((std.ams*) self);

  internal static unsafe FDDynamicTableDelegate* jpu(std.alx* self)
  {
    int tableDelegate = *(int*) self;
    *(int*) self = 0;
    return (FDDynamicTableDelegate*) tableDelegate;
  }

  /// <summary>
  /// Overwrites the stored pointer with ptr without reading the earlier value.
  /// </summary>
  internal static unsafe std.alx* jpw(std.alx* self, FDDynamicTableDelegate* ptr)
  {
    *(int*) self = (int) ptr;
    return self;
  }

  internal static unsafe std.ajk* jpx(std.ajk* self, std.alu* first, std.alu* last)
  {
    *(int*) self = (int) first;
    *(int*) ((IntPtr) self + 4) = (int) last;
    return self;
  }

  internal static unsafe std.alu* jpy(std.akh* self) => (std.alu*) (*(int*) self + 8);

  /// <summary>
  /// Unlike the other iterator comparisons here, this one tests for equality.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jpz(std.alk* self, std.alk* right) => *(int*) self == *(int*) right;

  /// <summary>
  /// jxh performs the lookup by key and writes into result.
  /// </summary>
  internal static unsafe std.alk* jqa(std.amv* self, std.alk* result, std.fq* keyValue)
  {
    jxh(self, result, keyValue);
    return result;
  }

  /// <summary>
  /// jxf fills result from the member at offset 4.
  /// </summary>
  internal static unsafe std.alk* jqb(std.amv* self, std.alk* result)
  {
    jxf((std.aqh*) ((IntPtr) self + 4), result);
    return result;
  }

  internal static unsafe std.ajj* jqe(
    std.ajj* self,
    fd.navigator.v2.win.TabEntry* first,
    fd.navigator.v2.win.TabEntry* last)
  {
    *(int*) self = (int) first;
    *(int*) ((IntPtr) self + 4) = (int) last;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool jqf(std.aka* self, std.aka* right) => *(int*) self != *(int*) right;

  internal static unsafe fd.navigator.v2.win.TabEntry* jqh(std.aka* self) => (fd.navigator.v2.win.TabEntry*) (*(int*) self + 8);

  /// <summary>
  /// Copies the position held in self into result and returns result.
  /// </summary>
  internal static unsafe std.aka* jqi(std.amw* self, std.aka* result)
  {
    *(int*) result = *(int*) self;
    return result;
  }

  internal static unsafe std.amx* jqm(std.amx* self) => self;

  internal static unsafe fd.navigator.v2.win.FWNavController* jqn(std.amy* self) => (fd.navigator.v2.win.FWNavController*) *(int*) self;

  internal static unsafe FDDynamic* jqr(std.alw* self) => (FDDynamic*) *(int*) self;

  /// <summary>
  /// Moves the FDDynamic pointer from right into self, leaving right zeroed so that only self
  /// refers to it afterwards.
  /// </summary>
  internal static unsafe std.alw* jqt(std.alw* self, std.alw* right)
  {
    FDDynamic* dynamic = (FDDynamic*) *(int*) right;
    *(int*) right = 0;
    *(int*) self = (int) dynamic;
    return self;
  }

  internal static unsafe void jqw(std.anh* self)
  {
    uint value = (uint) *(int*) ((IntPtr) self + 4);
    if (value == 0U)
      return;
    hgf(value);
  }

  /// <summary>
  /// Zeroes both 32-bit fields in one 64-bit write, so a later jqw finds zero at offset 4 and skips
  /// hgf; jqz and jrb do the same.
  /// </summary>
  internal static unsafe std.anh* jqx(std.anh* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe void jqy(std.ani* self)
  {
    uint value = (uint) *(int*) ((IntPtr) self + 4);
    if (value == 0U)
      return;
    hgf(value);
  }

  internal static unsafe std.ani* jqz(std.ani* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe void jra(std.anj* self)
  {
    uint value = (uint) *(int*) ((IntPtr) self + 4);
    if (value == 0U)
      return;
    hgf(value);
  }

  internal static unsafe std.anj* jrb(std.anj* self)
  {
    *(long*) self = 0L;
    return self;
  }

  internal static unsafe void jrd(std.anm* self) => jys(self);

  /// <summary>
  /// Zeroes three 32-bit fields: eight bytes at once plus the int at offset 8.
  /// </summary>
  internal static unsafe std.anm* jre(std.anm* self)
  {
    *(long*) self = 0L;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe std.ajm* jrf(std.ajm* self, std.ama* first, std.ama* last)
  {
    *(int*) self = (int) first;
    *(int*) ((IntPtr) self + 4) = (int) last;
    return self;
  }

  [SecuritySafeCritical]
  internal static unsafe NorlaNix.Navigator jrh(ans* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    return (NorlaNix.Navigator) handle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe NorlaNix.Navigator jri(ans* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    return (NorlaNix.Navigator) handle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe ans* jrj(ans* self, NorlaNix.Navigator navigator)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    handle.Target = (object) navigator;
    return self;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void jrk(ans* self)
  {
    GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*) self));
    handle.Free();
    *(int*) self = 0;
  }
}
