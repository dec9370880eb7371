/*
 * Provides pointer-level helpers for a WPF desktop program: range comparisons, overflow-checked
 * arithmetic, and small wrappers around critical sections, heaps, BSTRs, VARIANTs, handles and
 * registry keys. They also connect native dialog objects to managed WPF windows. Objects are
 * reached through raw pointers and fixed byte offsets, so each helper depends on the layout of the
 * struct it reads. Managed objects are held through a GCHandle value stored in a __pObject field.
 * Such a handle is allocated with a null target, given a target, read back, and finally freed,
 * after which the field is set to null. The message box, splash page and export report dialogs
 * each keep a pointer to an implementation object that holds these handle roots. They show or
 * close their windows through FWPFDisplayMgr or Window.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Interop;

internal partial class Module1
{
    /// <summary>
    /// Each of these five helpers returns its pointer argument unchanged.
    /// </summary>
    internal static unsafe std.cpe* ugp(std.cpe* _Arg) => _Arg;

    internal static unsafe std.cpf* ugr(std.cpf* _Arg) => _Arg;

    internal static unsafe std.cpg* ugt(std.cpg* _Arg) => _Arg;

    internal static unsafe std.cph* ugv(std.cph* _Arg) => _Arg;

    internal static unsafe belleria.win.wpf.ac.__l2.com* ugz(belleria.win.wpf.ac.__l2.com* _Arg) => _Arg;

    /// <summary>
    /// Reports whether two FDActor ranges match element by element, with vsv deciding each pair;
    /// the second range is walked in step with the first from _First2. An empty first range gives
    /// true, and the first pair that fails stops the walk with false.
    /// </summary>
    internal static unsafe bool uhf(FDActor *_First1, FDActor *_Last1, FDActor *_First2, std.cms *_Pred, std.ed _Tag)
    {
        if (_First1 != _Last1)
        {
            // The byte distance between the two starts stays fixed, so adding it to _First1 yields
            // the matching element of the second range; with starts 0x1000 and 0x2000, the element
            // at 0x1040 is compared with the one at 0x2040.
            nint num = (nint)_First2 - (nint)_First1;
            do
            {
                if (!vsv(_First1, (FDActor *)(num + (nint)_First1)))
                    return false;
                ++_First1;
            }
            while (_First1 != _Last1);
        }

        return true;
    }

    /// <summary>
    /// Same walk as uhf, over FDCharacter ranges with vsu comparing each pair.
    /// </summary>
    internal static unsafe bool uhh(FDCharacter *_First1, FDCharacter *_Last1, FDCharacter *_First2, std.cms *_Pred, std.ed _Tag)
    {
        if (_First1 != _Last1)
        {
            nint num = (nint)_First2 - (nint)_First1;
            do
            {
                if (!vsu(_First1, (FDCharacter *)(num + (nint)_First1)))
                    return false;
                ++_First1;
            }
            while (_First1 != _Last1);
        }

        return true;
    }

    /// <summary>
    /// A null _Ptr makes this a no-op; otherwise _Ptr and the range from _First to _Last go to uig.
    /// </summary>
    internal static unsafe void uhk(std.bau *_Alloc, std.ama *_Ptr, std.fq *_First, std.fq *_Last)
    {
        if (_Ptr == null)
            return;
        uig(_Ptr, _First, _Last);
    }

    /// <summary>
    /// Passes _Ptr and _Val to vsw; a null _Ptr skips vsw and deletes nothing.
    /// </summary>
    internal static unsafe void uhm(std.cvh *_Alloc, FDCharacter *_Ptr, FDCharacter *_Val)
    {
        FDCharacter *pFDCharacter = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                vsw(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            // flag is still false only when vsw threw, so the storage goes to delete and the
            // exception keeps propagating without leaving that memory behind.
            if (!flag)
                delete((void *)pFDCharacter, (void *)_Ptr);
        }
    }

    /// <summary>
    /// Two iterators compare equal exactly when the pointer stored at their start holds the same
    /// value; uic is the opposite test.
    /// </summary>
    internal static unsafe bool uhz(std.cpq *_Left, std.cpq *_Right) => *(nint *)_Left != *(nint *)_Right;

    /// <summary>
    /// Treats the iterator as a pointer to an FDAction pointer and returns the address of that
    /// action's target field, not a copy of it.
    /// </summary>
    internal static unsafe FDElement *uib(std.cpq *_This) => &(*(FDAction **)_This)->target;

    internal static unsafe bool uic(std.cpq *_Left, std.cpq *_Right) => *(nint *)_Left == *(nint *)_Right;

    /// <summary>
    /// Predicate adapters whose result comes from vsv, vsu or vst applied to the two elements.
    /// </summary>
    internal static unsafe bool uid(std.cms *_Pred, FDActor *_Left, FDActor *_Right) => vsv(_Left, _Right);

    internal static unsafe bool uie(std.cms *_Pred, FDCharacter *_Left, FDCharacter *_Right) => vsu(_Left, _Right);

    internal static unsafe bool uif(std.cms *_Pred, FDElement *_Left, FDElement *_Right) => vst(_Left, _Right);

    /// <summary>
    /// Non-positive codes pass through unchanged; positive codes keep their low 16 bits and gain
    /// fixed high bits, so 5 becomes 2147942405 as uint, which reads as -2147024891 as int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) => (int)x <= 0 ? (int)x : (int)(x & (uint)ushort.MaxValue | 2147942400U);

    /// <summary>
    /// Multiplies in 64 bits so the product cannot wrap before the check; 65536 × 65536 =
    /// 4294967296 exceeds uint.MaxValue, so the error code is returned and *piResult is left as it
    /// was.
    /// </summary>
    internal static unsafe int uiq(uint *piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > (ulong)uint.MaxValue)
            return -2147024362;
        *piResult = (uint)num;
        return 0;
    }

    /// <summary>
    /// Same checked multiply as uiq.
    /// </summary>
    internal static unsafe int uir(uint *piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > (ulong)uint.MaxValue)
            return -2147024362;
        *piResult = (uint)num;
        return 0;
    }

    /// <summary>
    /// Raises a structured exception with the given code and flags and no arguments.
    /// </summary>
    internal static unsafe void uis(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0U, (void **)null);
    }

    /// <summary>
    /// One specific HRESULT becomes an MFC memory exception and every other value goes to
    /// AfxThrowOleException; both throw, so the second call is not reached after the first.
    /// </summary>
    internal static void uit(int hr)
    {
        if (hr == -2147024882)
            AfxThrowMemoryException();
        AfxThrowOleException(hr);
    }

    internal static unsafe void uiv(ATL.CComCriticalSection *_this)
    {
    }

    /// <summary>
    /// Returns 0 when vun succeeds; on failure the thread's last Win32 error is converted by the
    /// same rule as HRESULT_FROM_WIN32, so a positive error code reaches the caller as a negative
    /// HRESULT.
    /// </summary>
    internal static unsafe int uiw(ATL.CComCriticalSection *_this)
    {
        int num1 = 0;
        if (vun((_RTL_CRITICAL_SECTION *) _this, 0U, 0U) == 0)
        {
            uint lastError = GetLastError();
            uint num2;
            if ((int) lastError <= 0)
            {
                num2 = lastError;
            }
            else
            {
                num2 = lastError & (uint)ushort.MaxValue | 2147942400U;
            }
            num1 = (int) num2;
        }
        return num1;
    }

    internal static unsafe int uix(ATL.CComCriticalSection *_this)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION *) _this);
        return 0;
    }

    /// <summary>
    /// The instance handle is read from the pointer-sized slot 4 bytes into the module object.
    /// </summary>
    internal static unsafe HINSTANCE__ *uiy(ATL.CAtlBaseModule *_this) => *(HINSTANCE__ **)((nint)_this + 4);

    /// <summary>
    /// The heap helpers all use the heap handle stored 4 bytes into the CWin32Heap and pass no
    /// flags; ujc returns early on null, so HeapFree never receives a null block.
    /// </summary>
    internal static unsafe void *ujb(ATL.CWin32Heap *_this, uint nBytes) => HeapAlloc(*(void **)((nint)_this + 4), 0U, nBytes);

    internal static unsafe void ujc(ATL.CWin32Heap *_this, void *p)
    {
        if (p == null)
            return;
        HeapFree(*(void **)((nint)_this + 4), 0U, p);
    }

    internal static unsafe uint uje(ATL.CWin32Heap *_this, void *p) => HeapSize(*(void **)((nint)_this + 4), 0U, p);

    /// <summary>
    /// Copies src's string into _this. When src holds a string but the copy comes back null, uit
    /// throws with the code it maps to a memory exception; a null source leaves m_str null without
    /// throwing.
    /// </summary>
    internal static unsafe ATL.CComBSTR *ujj(ATL.CComBSTR *_this, ATL.CComBSTR *src) { char *pszDest = ujk(src); _this->m_str = pszDest; if (src->m_str != (char *)null && pszDest == (char *)null) uit(-2147024882); return _this; }

    /// <summary>
    /// Allocates by byte length rather than by scanning for a terminator, so the copy keeps the
    /// exact length of the source, embedded null characters included.
    /// </summary>
    internal static unsafe char *ujk(ATL.CComBSTR *_this) { if (_this->m_str == (char *)null) return (char *)null; return SysAllocStringByteLen(_this->m_str, SysStringByteLen(_this->m_str)); }

    internal static unsafe bool ujl(ATL.CComBSTR *_this) => _this->m_str == (char *)null;

    /// <summary>
    /// vt is cleared first because VariantCopy releases whatever the destination holds before
    /// copying, and uninitialized memory must not be read as a live value. On failure the variant
    /// is left with type 10 and lVal holding the failing HRESULT, then uit throws.
    /// </summary>
    internal static unsafe ATL.CComVariant *uks(ATL.CComVariant *_this, ATL.CComVariant *varSrc) { _this->vt = (ushort)0; int hr = VariantCopy((tagVARIANT *) _this, (tagVARIANT *) varSrc); if (hr < 0) { _this->vt = (ushort)10; _this->lVal = hr; uit(hr); }  return _this; }

    /// <summary>
    /// Unlike uks and uku, a failure is returned to the caller instead of thrown, and the
    /// destination is not marked.
    /// </summary>
    internal static unsafe int ukt(ATL.CComVariant *_this, tagVARIANT *pSrc) { int hr = VariantCopy((tagVARIANT *) _this, pSrc);  return hr; }

    internal static unsafe void uku(ATL.CComVariant *_this, tagVARIANT *pSrc) { int hr = VariantCopy((tagVARIANT *) _this, pSrc); if (hr < 0) { _this->vt = (ushort)10; _this->lVal = hr; uit(hr); } }

    /// <summary>
    /// Sets up an empty string block: no manager, a reference count of 2, zero length and capacity,
    /// and two zero characters in the data buffer.
    /// </summary>
    internal static unsafe ATL.CNilStringData *ukw(ATL.CNilStringData *_this) { _this->m_pStringMgr = (ATL.IAtlStringMgr *)null; _this->m_nRefs = 2; _this->m_nDataLength = 0; _this->m_nAllocLength = 0; _this->m_achData[0] = '\0'; _this->m_achData[1] = '\0'; return _this; }

    internal static unsafe void ukx(ATL.CNilStringData *_this, ATL.IAtlStringMgr *pMgr) { _this->m_pStringMgr = pMgr; }

    internal static unsafe ATL.CFileTimeSpan *uky(ATL.CFileTimeSpan *_this, ATL.CFileTimeSpan *span) { _this->m_span = span->m_span; return _this; }

    internal static int _AfxInitManaged() => 0;

    /// <summary>
    /// Calls ved on the member 20 bytes into _this and returns _this.
    /// </summary>
    internal static unsafe CArchive *ukz(CArchive *_this, CArchive *arSrc) { ved((ATL.aft *)((nint)_this + 20)); return _this; }

    internal static unsafe CDumpContext *ula(CDumpContext *_this, CDumpContext *dcSrc)
    {
        CDumpContext* cdumpContextPtr = _this;
        return cdumpContextPtr;
    }

    /// <summary>
    /// Moves ownership: the source is cleared before _this takes the value, so afterward only one
    /// CHandle holds the handle; passing the same object twice keeps the handle.
    /// </summary>
    internal static unsafe ATL.CHandle *ulb(ATL.CHandle *_this, ATL.CHandle *h) { void* pHandle = *(void **)h; *(void **)h = null; *(void **)_this = pHandle; return _this; }

    internal static unsafe void ulc(ATL.CHandle *_this, void *h) { *(void **)_this = h; }

    /// <summary>
    /// Detaches: returns the handle and clears the field, so closing it becomes the caller's job.
    /// </summary>
    internal static unsafe void *uld(ATL.CHandle *_this) { void* pHandle = *(void **)_this; *(void **)_this = null; return pHandle; }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories *uln(ATL.CAtlReleaseManagedClassFactories *_this)
    {
        ATL.CAtlReleaseManagedClassFactories* atlReleaseManagedClassFactoriesPtr = _this;
        return atlReleaseManagedClassFactoriesPtr;
    }

    /// <summary>
    /// Registers ulq to run at process exit through the managed atexit list.
    /// </summary>
    internal static unsafe void ulp() => _atexit_m((delegate*<void>)&ulq);

    /// <summary>
    /// Moves the key handle and both companion fields from key into _this, clearing key so the same
    /// handle is not held twice.
    /// </summary>
    internal static unsafe ATL.CRegKey *ulr(ATL.CRegKey *_this, ATL.CRegKey *key) { HKEY__* m_hKey = key->m_hKey; uint num = (uint)key->m_nx; ATL.CAtlTransactionManager* y = key->m_y; key->m_hKey = (HKEY__*) null; key->m_nx = 0; key->m_y = (ATL.CAtlTransactionManager*) null; _this->m_hKey = m_hKey; _this->m_nx = unchecked (num); _this->m_y = y; return _this; }

    /// <summary>
    /// Detaches the key handle and resets the other two fields, leaving _this empty.
    /// </summary>
    internal static unsafe HKEY__ *uls(ATL.CRegKey *_this) { HKEY__* m_hKey = _this->m_hKey; _this->m_hKey = (HKEY__*) null; _this->m_nx = 0; _this->m_y = (ATL.CAtlTransactionManager*) null; return m_hKey; }

    /// <summary>
    /// Stores hKey and resets the other two fields; nothing _this held before is closed here.
    /// </summary>
    internal static unsafe void ult(ATL.CRegKey *_this, HKEY__ *hKey) { _this->m_hKey = hKey; _this->m_nx = 0; _this->m_y = (ATL.CAtlTransactionManager*) null; }

    /// <summary>
    /// Accepts only a non-null structure whose cbSize is 44, returning an error code otherwise. For
    /// a valid structure, the int 28 bytes in is zeroed and the critical section 4 bytes in is
    /// initialized, and that result is returned.
    /// </summary>
    internal static unsafe int ulv(ATL._ATL_WIN_MODULE70 *pWinModule)
    {
        int num;
        if (pWinModule == null || pWinModule->cbSize != 44)
        {
            num = -2147024809;
        }
        else
        {
            *(int *)((nint)pWinModule + 28) = 0;
            num = uiw((ATL.CComCriticalSection *)((nint)pWinModule + 4));
        }
        return num;
    }

    internal static unsafe ATL.IAtlStringMgr *umd(ATL.CAtlStringMgr *_this)
    {
        ATL.IAtlStringMgr* atlStringMgrPtr = (ATL.IAtlStringMgr*) _this;
        return atlStringMgrPtr;
    }

    internal static unsafe bool ume()
    {
        uly();
        return true;
    }

    /// <summary>
    /// guc is set only after uly returns, so if uly throws the flag stays false.
    /// </summary>
    internal static unsafe void umi()
    {
        uly();
        guc = true;
    }

    /// <summary>
    /// The index must lie in [0, _csz): with _csz 3, index 2 returns the third element and index 3
    /// raises a structured exception. The null return is reached only if RaiseException returns.
    /// </summary>
    internal static unsafe ushort *umm(ATL.dcg *_this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < ((ATL.dcg *)_this)->_csz)
            return *(ushort **)_this + nIndex;
        RaiseException(3221225612U, 1U, 0U, (void **) null);
        return (ushort *) null;
    }

    /// <summary>
    /// Frees the buffer and clears the pointer, then zeroes both counts, so calling it again does
    /// not free the same buffer twice.
    /// </summary>
    internal static unsafe void umn(ATL.dcg *_this) { void* num = *(void **)_this; if (num != null) { free(num);  *(void **)_this = null; }  *(int *)((nint)_this + 4) = 0; *(int *)((nint)_this + 8) = 0; }

    internal static unsafe int umo(ATL.dcg *_this) => ((ATL.dcg *)_this)->_csz;

    /// <summary>
    /// Starts the object in the same empty state that umn returns it to: no buffer and both counts
    /// zero.
    /// </summary>
    internal static unsafe ATL.dcg *ump(ATL.dcg *_this) { *(void **)_this = null; *(int *)((nint)_this + 4) = 0; *(int *)((nint)_this + 8) = 0; return _this; }

    /// <summary>
    /// Compares the headroom uint.MaxValue - tLeft with tRight, so the sum is never computed when
    /// it would wrap; 4294967290 + 10 has headroom 5, which is below 10, so the error code is
    /// returned without writing *ptResult.
    /// </summary>
    internal static unsafe int umx(uint *ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Each constructor from here through unu returns _this and leaves both the object and
    /// pszCategoryName untouched.
    /// </summary>
    internal static unsafe ATL.dcr *umy(ATL.dcr *_this, char *pszCategoryName)
    {
        ATL.dcr *dcrPtr = _this;
        return dcrPtr;
    }

    internal static unsafe ATL.dct *umz(ATL.dct *_this, char *pszCategoryName)
    {
        ATL.dct *dctPtr = _this;
        return dctPtr;
    }

    internal static unsafe ATL.dcv *una(ATL.dcv *_this, char *pszCategoryName)
    {
        ATL.dcv *dcvPtr = _this;
        return dcvPtr;
    }

    internal static unsafe ATL.dcx *unb(ATL.dcx *_this, char *pszCategoryName)
    {
        ATL.dcx *dcxPtr = _this;
        return dcxPtr;
    }

    internal static unsafe ATL.dcz *unc(ATL.dcz *_this, char *pszCategoryName)
    {
        ATL.dcz *dczPtr = _this;
        return dczPtr;
    }

    internal static unsafe ATL.ddb *und(ATL.ddb *_this, char *pszCategoryName)
    {
        ATL.ddb *ddbPtr = _this;
        return ddbPtr;
    }

    internal static unsafe ATL.ddd *une(ATL.ddd *_this, char *pszCategoryName)
    {
        ATL.ddd *dddPtr = _this;
        return dddPtr;
    }

    internal static unsafe ATL.ddf *unf(ATL.ddf *_this, char *pszCategoryName)
    {
        ATL.ddf *ddfPtr = _this;
        return ddfPtr;
    }

    internal static unsafe ATL.ddh *ung(ATL.ddh *_this, char *pszCategoryName)
    {
        ATL.ddh *ddhPtr = _this;
        return ddhPtr;
    }

    internal static unsafe ATL.ddj *unh(ATL.ddj *_this, char *pszCategoryName)
    {
        ATL.ddj *ddjPtr = _this;
        return ddjPtr;
    }

    internal static unsafe ATL.ddl *uni(ATL.ddl *_this, char *pszCategoryName)
    {
        ATL.ddl *ddlPtr = _this;
        return ddlPtr;
    }

    internal static unsafe ATL.ddn *unj(ATL.ddn *_this, char *pszCategoryName)
    {
        ATL.ddn *ddnPtr = _this;
        return ddnPtr;
    }

    internal static unsafe ATL.ddp *unk(ATL.ddp *_this, char *pszCategoryName)
    {
        ATL.ddp *ddpPtr = _this;
        return ddpPtr;
    }

    internal static unsafe ATL.ddr *unl(ATL.ddr *_this, char *pszCategoryName)
    {
        ATL.ddr *ddrPtr = _this;
        return ddrPtr;
    }

    internal static unsafe ATL.ddt *unm(ATL.ddt *_this, char *pszCategoryName)
    {
        ATL.ddt *ddtPtr = _this;
        return ddtPtr;
    }

    internal static unsafe ATL.ddv *unn(ATL.ddv *_this, char *pszCategoryName)
    {
        ATL.ddv *ddvPtr = _this;
        return ddvPtr;
    }

    internal static unsafe ATL.ddx *uno(ATL.ddx *_this, char *pszCategoryName)
    {
        ATL.ddx *ddxPtr = _this;
        return ddxPtr;
    }

    internal static unsafe ATL.ddz *unp(ATL.ddz *_this, char *pszCategoryName)
    {
        ATL.ddz *ddzPtr = _this;
        return ddzPtr;
    }

    internal static unsafe ATL.deb *unq(ATL.deb *_this, char *pszCategoryName)
    {
        ATL.deb *debPtr = _this;
        return debPtr;
    }

    internal static unsafe ATL.ded *unr(ATL.ded *_this, char *pszCategoryName)
    {
        ATL.ded *dedPtr = _this;
        return dedPtr;
    }

    internal static unsafe ATL.def *uns(ATL.def *_this, char *pszCategoryName)
    {
        ATL.def *defPtr = _this;
        return defPtr;
    }

    internal static unsafe ATL.deh *unt(ATL.deh *_this, char *pszCategoryName)
    {
        ATL.deh *dehPtr = _this;
        return dehPtr;
    }

    internal static unsafe ATL.dej *unu(ATL.dej *_this, char *pszCategoryName)
    {
        ATL.dej *dejPtr = _this;
        return dejPtr;
    }

    /// <summary>
    /// Same checked unsigned add as umx.
    /// </summary>
    internal static unsafe int unv(uint *ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Signed form of the checked add; with non-negative operands such as 2147483640 + 10, the
    /// headroom 7 is below 10, so the error code is returned and *ptResult is left unchanged.
    /// </summary>
    internal static unsafe int unw(int *ptResult, int tLeft, int tRight)
    {
        if (2147483647 - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void unx(ATL.dcg *_this) => umn(_this);

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work: n 10
    /// with nAlign 8 gives 17 &amp; ~7 = 16, while n 16 stays 16.
    /// </summary>
    internal static int uny(int n, uint nAlign) => (int) nAlign + n - 1 & (int) ~((uint) nAlign - 1);

    /// <summary>
    /// The implementation pointer sits 4 bytes into the MessageBox.
    /// </summary>
    internal static unsafe belleria.win.wpf.MessageBoxPImpl *uoa(belleria.win.wpf.MessageBox *_this)
    {
        belleria.win.wpf.MessageBoxPImpl* messageBoxPimplPtr = *(belleria.win.wpf.MessageBoxPImpl **)((nint)_this + 4);
        return messageBoxPimplPtr;
    }

    /// <summary>
    /// Shows the managed message box held in the handle root 4 bytes into the implementation.
    /// </summary>
    internal static unsafe void uoo(belleria.win.wpf.MessageBox *_this) { belleria.win.wpf.FWPFDisplayMgr.ShowDialog(uow((djp *)((nint)uoa(_this) + 4))); }

    /// <summary>
    /// The handler root sits at the start of the implementation, and its CloseDialog closes the
    /// box.
    /// </summary>
    internal static unsafe void uop(belleria.win.wpf.MessageBox *_this) { upa((djq *)uoa(_this)).CloseDialog(); }

    /// <summary>
    /// The int 12 bytes in selects the button set: a value of 2 means Yes/No answers and anything
    /// else means OK/Cancel. This method records the affirmative answer and uor the negative one,
    /// both in the slot 8 bytes in that uos returns.
    /// </summary>
    internal static unsafe void uoq(belleria.win.wpf.MessageBox *_this) { if (*(int *)((nint)_this + 12) != 2) *(DialogResponse *)((nint)_this + 8) = DialogResponse.OK; else *(DialogResponse *)((nint)_this + 8) = DialogResponse.Yes; }

    internal static unsafe void uor(belleria.win.wpf.MessageBox *_this) { if (*(int *)((nint)_this + 12) != 2) *(DialogResponse *)((nint)_this + 8) = DialogResponse.Cancel; else *(DialogResponse *)((nint)_this + 8) = DialogResponse.No; }

    internal static unsafe DialogResponse uos(belleria.win.wpf.MessageBox *_this) => *(DialogResponse *)((nint)_this + 8);

    /// <summary>
    /// The flag lives in the byte 24 bytes in; uou treats any nonzero byte as true.
    /// </summary>
    internal static unsafe void uot(belleria.win.wpf.MessageBox *_this, bool state) { *(bool *)((nint)_this + 24) = state; }

    internal static unsafe bool uou(belleria.win.wpf.MessageBox *_this) => *(byte *)((nint)_this + 24) != 0;

    /// <summary>
    /// Reads the managed object held by the GCHandle whose value is stored in __pObject; the handle
    /// must have been allocated by uoz and not yet freed by uoy.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.MessageBox uov(djp *_this) => (NorlaNix.MessageBox) ((GCHandle) new IntPtr(_this->__pObject)).Target;

    [SecuritySafeCritical]
    internal static unsafe NorlaNix.MessageBox uow(djp *_this) => (NorlaNix.MessageBox) ((GCHandle) new IntPtr(_this->__pObject)).Target;

    /// <summary>
    /// GCHandle is a struct, but setting Target changes the shared handle-table entry, so the new
    /// target is seen by every later read of __pObject.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe djp *uox(djp *_this, NorlaNix.MessageBox t)
    {
        GCHandle handle = (GCHandle) new IntPtr(_this->__pObject);
        handle.Target = (object) t;
        return _this;
    }

    /// <summary>
    /// Frees the handle and then nulls the field, so the stale handle value is not kept in the
    /// object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void uoy(djp *_this)
    {
        ((GCHandle) new IntPtr(_this->__pObject)).Free();
        _this->__pObject = null;
    }

    /// <summary>
    /// Allocates a normal handle with no target yet; uox gives it a target before uov or uow cast
    /// what it holds.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe djp *uoz(djp *_this)
    {
        IntPtr pObject = (IntPtr) GCHandle.Alloc((object) null);
        _this->__pObject = pObject.ToPointer();
        return _this;
    }

    /// <summary>
    /// The djq wrappers follow the same allocate, set, read and free sequence for the message box's
    /// event handler.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe belleria.win.wpf.MessageBoxEventHandler upa(djq *_this) => (belleria.win.wpf.MessageBoxEventHandler) ((GCHandle) new IntPtr(_this->__pObject)).Target;

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe djq *upb(djq *_this, belleria.win.wpf.MessageBoxEventHandler t)
    {
        GCHandle handle = (GCHandle) new IntPtr(_this->__pObject);
        handle.Target = (object) t;
        return _this;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void upc(djq *_this)
    {
        ((GCHandle) new IntPtr(_this->__pObject)).Free();
        _this->__pObject = null;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe djq *upd(djq *_this)
    {
        IntPtr pObject = (IntPtr) GCHandle.Alloc((object) null);
        _this->__pObject = pObject.ToPointer();
        return _this;
    }

    /// <summary>
    /// upe reads the held implementation pointer; upf releases it through upj only when it is
    /// non-null.
    /// </summary>
    internal static unsafe belleria.win.wpf.MessageBoxPImpl *upe(std.ha *_this) => *(belleria.win.wpf.MessageBoxPImpl **)_this;

    internal static unsafe void upf(std.ha *_this) { belleria.win.wpf.MessageBoxPImpl* messageBoxPimplPtr = *(belleria.win.wpf.MessageBoxPImpl **) _this; if (messageBoxPimplPtr == null) return; upj((std.djr *)_this, messageBoxPimplPtr); }

    internal static unsafe std.ha *upg(std.ha *_this, belleria.win.wpf.MessageBoxPImpl *_Ptr) { *(belleria.win.wpf.MessageBoxPImpl **)_this = _Ptr;  return _this; }

    /// <summary>
    /// These accessors return the same address viewed either as the pointer slot or as the
    /// allocator.
    /// </summary>
    internal static unsafe belleria.win.wpf.MessageBoxPImpl **uph(std.lb *_this)
    {
        belleria.win.wpf.MessageBoxPImpl** messageBoxPimplPptr = (belleria.win.wpf.MessageBoxPImpl **)_this;
        return messageBoxPimplPptr;
    }

    internal static unsafe std.djr *upi(std.lb *_this)
    {
        std.djr* pAlloc = (std.djr *)_this;
        return pAlloc;
    }

    internal static unsafe belleria.win.wpf.MessageBoxPImpl **upl(std.mn *_this)
    {
        belleria.win.wpf.MessageBoxPImpl** messageBoxPimplPptr = (belleria.win.wpf.MessageBoxPImpl **)_this;
        return messageBoxPimplPptr;
    }

    internal static unsafe std.djr *upm(std.mn *_this)
    {
        std.djr* pAlloc = (std.djr *)_this;
        return pAlloc;
    }

    internal static unsafe std.lb *upn(std.lb *_this, belleria.win.wpf.MessageBoxPImpl *_Ptr) { *(belleria.win.wpf.MessageBoxPImpl **)_this = _Ptr;  return _this; }

    /// <summary>
    /// Copies the pointer value out of *_Right; the source slot keeps its value as well.
    /// </summary>
    internal static unsafe std.mn *upo(std.mn *_this, std._Zero_then_variadic_args_t _Tag, belleria.win.wpf.MessageBoxPImpl **_Right) { *(belleria.win.wpf.MessageBoxPImpl **)_this = *_Right;  return _this; }

    internal static unsafe belleria.win.wpf.MessageBoxPImpl **upp(belleria.win.wpf.MessageBoxPImpl **_Arg)
    {
        belleria.win.wpf.MessageBoxPImpl** messageBoxPimplPptr = _Arg;
        return messageBoxPimplPptr;
    }

    /// <summary>
    /// Stores the splash page and its handler in the implementation's two handle roots. When a
    /// ProductivityDialog pointer is present 8 bytes in and oyc yields a window handle, that native
    /// window becomes the WPF window's owner, so the splash page stays above it and minimizes with
    /// it.
    /// </summary>
    internal static unsafe void upu(belleria.win.wpf.FWPFProductivitySplashPagePImpl *_this, NorlaNix.ProductivitySplashPage A_0, belleria.win.FWPFProductivitySplashPage.FWPFProductivitySplashPageEventHandler A_1)
    {
        belleria.win.wpf.FWPFProductivitySplashPagePImpl* tPtr = (belleria.win.wpf.FWPFProductivitySplashPagePImpl *)((nint)_this + 4);
        uqb((djs *)tPtr, A_0);
        uqe((djt *)_this, A_1);
        belleria.win.wpf.ProductivityDialog* pProdDialog = *(belleria.win.wpf.ProductivityDialog **)((nint)_this + 8);
        HWND__* hwnd;
        if (pProdDialog != null && (hwnd = oyc(pProdDialog)) != null)
        {
            new WindowInteropHelper((Window) uqa((djs *)tPtr)).Owner = new IntPtr((void*) hwnd);
        }
    }

    /// <summary>
    /// upy and wuv both read the implementation pointer 4 bytes into the controller.
    /// </summary>
    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl *upy(belleria.win.wpf.FWPFProductivitySplashPageController *_this) => *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **)((nint)_this + 4);

    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl *wuv(belleria.win.wpf.FWPFProductivitySplashPageController *_this) => *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **)((nint)_this + 4);

    [SecuritySafeCritical]
    internal static unsafe NorlaNix.ProductivitySplashPage uqa(djs *_this) => (NorlaNix.ProductivitySplashPage) ((GCHandle) new IntPtr(_this->__pObject)).Target;

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe djs *uqb(djs *_this, NorlaNix.ProductivitySplashPage t)
    {
        GCHandle handle = (GCHandle) new IntPtr(_this->__pObject);
        handle.Target = (object) t;
        return _this;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void uqc(djs *_this)
    {
        ((GCHandle) new IntPtr(_this->__pObject)).Free();
        _this->__pObject = null;
    }

    /// <summary>
    /// Copying allocates a new handle to the same target instead of sharing r's handle value, so
    /// each wrapper frees only its own handle.
    /// </summary>
    internal static unsafe djs *uqd(djs *_this, djs *r) { IntPtr pObject = (IntPtr) GCHandle.Alloc(((GCHandle) new IntPtr(r->__pObject)).Target); _this->__pObject = pObject.ToPointer();  return _this; }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe djs *uqd(djs *_this)
    {
        IntPtr pObject = (IntPtr) GCHandle.Alloc((object) null);
        _this->__pObject = pObject.ToPointer();
        return _this;
    }

    /// <summary>
    /// djt wraps the splash page event handler with the same sequence as djs.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe djt *uqe(djt *_this, belleria.win.FWPFProductivitySplashPage.FWPFProductivitySplashPageEventHandler t)
    {
        GCHandle handle = (GCHandle) new IntPtr(_this->__pObject);
        handle.Target = (object) t;
        return _this;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void uqf(djt *_this)
    {
        ((GCHandle) new IntPtr(_this->__pObject)).Free();
        _this->__pObject = null;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe djt *uqg(djt *_this)
    {
        IntPtr pObject = (IntPtr) GCHandle.Alloc((object) null);
        _this->__pObject = pObject.ToPointer();
        return _this;
    }

    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl *uqh(std.dju *_this)
    {
        belleria.win.wpf.FWPFProductivitySplashPagePImpl* pimplPtr = *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **) _this;
        return pimplPtr;
    }

    /// <summary>
    /// Releases the implementation through uqm only when the pointer is non-null.
    /// </summary>
    internal static unsafe void uqi(std.dju *_this) { belleria.win.wpf.FWPFProductivitySplashPagePImpl* pimplPtr = *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **) _this; if (pimplPtr == null) return; uqm((std.djw *)_this, pimplPtr); }

    internal static unsafe std.dju *uqj(std.dju *_this, belleria.win.wpf.FWPFProductivitySplashPagePImpl *_Ptr) { *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **)_this = _Ptr;  return _this; }

    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl **uqk(std.djv *_this)
    {
        belleria.win.wpf.FWPFProductivitySplashPagePImpl** pimplPptr = (belleria.win.wpf.FWPFProductivitySplashPagePImpl **)_this;
        return pimplPptr;
    }

    internal static unsafe std.djw *uql(std.djv *_this)
    {
        std.djw* pAlloc = (std.djw *)_this;
        return pAlloc;
    }

    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl **uqo(std.djx *_this)
    {
        belleria.win.wpf.FWPFProductivitySplashPagePImpl** pimplPptr = (belleria.win.wpf.FWPFProductivitySplashPagePImpl **)_this;
        return pimplPptr;
    }

    internal static unsafe std.djw *uqp(std.djx *_this)
    {
        std.djw* pAlloc = (std.djw *)_this;
        return pAlloc;
    }

    internal static unsafe std.djv *uqq(std.djv *_this, belleria.win.wpf.FWPFProductivitySplashPagePImpl *_Ptr) { *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **)_this = _Ptr;  return _this; }

    internal static unsafe std.djx *uqr(std.djx *_this, std._Zero_then_variadic_args_t _Tag, belleria.win.wpf.FWPFProductivitySplashPagePImpl **_Right) { *(belleria.win.wpf.FWPFProductivitySplashPagePImpl **)_this = *_Right;  return _this; }

    internal static unsafe belleria.win.wpf.FWPFProductivitySplashPagePImpl **uqs(belleria.win.wpf.FWPFProductivitySplashPagePImpl **_Arg)
    {
        belleria.win.wpf.FWPFProductivitySplashPagePImpl** pimplPptr = _Arg;
        return pimplPptr;
    }

    /// <summary>
    /// The implementation pointer lives 4 bytes into the dialog; inside it, the window root is 4
    /// bytes in and the handler root is at the start.
    /// </summary>
    internal static unsafe belleria.win.wpf.ExportReportDlgPImpl *uqt(belleria.win.wpf.ExportReportDialog *_this) => *(belleria.win.wpf.ExportReportDlgPImpl **)((nint)_this + 4);

    /// <summary>
    /// If the display manager reports the window as showing but it is hidden, the window is
    /// replaced and then shown with the delegate kept from the old handler. If it is visible, the
    /// method returns so the window is not shown twice; in every other case it is shown directly.
    /// </summary>
    internal static unsafe void uqz(belleria.win.wpf.ExportReportDialog *_this)
    {
        if (belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ExportReport"))
        {
            if (((System.Windows.UIElement)urc((djy *)((nint)uqt(_this) + 4))).Visibility == Visibility.Hidden)
            {
                // The delegate is taken from the old handler before that handler's root is
                // overwritten, so ura can pass it on to the new handler.
                belleria.win.wpf.ExportReportDelegate exportDelegate = urh(uqt(_this)).mDelegate;
                ((System.Windows.Window)urc((djy *)((nint)uqt(_this) + 4))).Close();
                // A closed window cannot be shown again: a fresh dialog and its handler, with the same
                // delegate, take its place.
                SetExportReportDialogRoot((djy *)((nint)uqt(_this) + 4), new NorlaNix.ExportReportDialog());
                SetExportReportHandlerRoot((djz *)uqt(_this), new belleria.win.exportReportDialog.ExportReportEventHandler(urc((djy *)((nint)uqt(_this) + 4))));
                ura(_this, exportDelegate);
            }
            else if (((System.Windows.UIElement)urc((djy *)((nint)uqt(_this) + 4))).Visibility == Visibility.Visible)
            {
                return;
            }
        }
        belleria.win.wpf.FWPFDisplayMgr.ShowDialog(urd((djy *)((nint)uqt(_this) + 4)));
        urh(uqt(_this));
    }

    internal static unsafe void ura(belleria.win.wpf.ExportReportDialog *_this, belleria.win.wpf.ExportReportDelegate exportDelegate) { urh(uqt(_this)).SetDelegate(exportDelegate); }

    /// <summary>
    /// Closes the window only when the display manager reports it as showing.
    /// </summary>
    internal static unsafe void urb(belleria.win.wpf.ExportReportDialog *_this) { if (!belleria.win.wpf.FWPFDisplayMgr.IsWindowShowing("ExportReport")) return; ((System.Windows.Window)urc((djy *)((nint)uqt(_this) + 4))).Close(); }

    /// <summary>
    /// urc and urd read the same handle root.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe NorlaNix.ExportReportDialog urc(djy *_this) => (NorlaNix.ExportReportDialog) ((GCHandle) new IntPtr(_this->__pObject)).Target;

    [SecuritySafeCritical]
    internal static unsafe NorlaNix.ExportReportDialog urd(djy *_this) => (NorlaNix.ExportReportDialog) ((GCHandle) new IntPtr(_this->__pObject)).Target;
}
