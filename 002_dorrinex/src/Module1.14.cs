/*
 * Routes window messages and pre-translated messages from a frame object to its own handlers and
 * to a command-bars object kept at offset 128, and creates that object or runs profile calls on
 * it. The rest are low-level helpers for three-pointer containers (first, last, end of storage at
 * offsets 0, 4 and 8) with 4-, 8- and 28-byte elements. They allocate, free, grow by half and
 * relocate with memmove. Small accessors cover message registration, progress and status bar
 * fields, a tray balloon, a list control and an entries window.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Combines up to three handlers and returns 1 if any reports handled, else 0. For message 21 the
  /// window handler runs first, before the command bars get the message.
  /// </summary>
  internal static unsafe int tet(cru* self, uint message, uint wParam, int lParam, int* pResult)
  {
    int frameHandled = 0;
    int result;
    if (message == 21U)
      frameHandled = wgo((CWnd*) self, 21U, wParam, lParam, pResult);
    // The command-bars slot holds a raw pointer read as an unsigned word, so "> 0" means
    // "present".
    uint commandBars = *(uint*) ((IntPtr) self + 128);
    int barsHandled = 0;
    if (commandBars > 0U)
      barsHandled = wfo(commandBars, message, wParam, lParam, pResult);
    // Because && short-circuits, the final wgo call runs only when neither earlier handler
    // reported handled. For message 21 with both returning 0, wgo therefore runs twice.
    if (frameHandled == 0 && barsHandled == 0 && wgo((CWnd*) self, message, wParam, lParam, pResult) == 0)
      result = 0;
    else
      result = 1;
    return result;
  }

  /// <summary>
  /// Pre-translation hook: returns 1 when the window itself or the command bars consume the
  /// message, 0 otherwise.
  /// </summary>
  internal static unsafe int teu(cru* self, tagMSG* pMsg)
  {
    // Offsets 4 and 8 of the Win32 MSG structure hold the message id and wParam.
    uint messageId = *(uint*) ((IntPtr) pMsg + 4);
    if (messageId >= 256U && messageId <= 265U)
    {
      uint key = *(uint*) ((IntPtr) pMsg + 8);
      // Keys 9, 13 and 27 skip the focus test and always go on to translation. Any other key in
      // the range stops here, returning 0, when the focused window passes the uvn test against
      // wga().
      switch (key)
      {
        case 9:
        case 13:
        case 27:
          break;
        default:
          CWnd* focusWnd = uwt(GetFocus());
          if (focusWnd != null && uvn((CObject*) focusWnd, wga()) != 0)
            return 0;
          break;
      }
    }
    // The window's own translation has priority; the command bars only see the message if it was
    // not consumed.
    if (wgn((CWnd*) self, pMsg) != 0)
      return 1;
    uint commandBars = *(uint*) ((IntPtr) self + 128);
    if (commandBars > 0U && wfn(commandBars, pMsg) != 0)
      return 1;
    return 0;
  }

  /// <summary>
  /// Returns the raw command-bars pointer, which is null when none has been created or creation
  /// failed.
  /// </summary>
  internal static unsafe CXTPCommandBars* tev(cru* self) => *(CXTPCommandBars**) ((IntPtr) self + 128);

  /// <summary>
  /// Runs wfm, wfk (passing bSilent) and wgx on the stored object in that order, all with the same
  /// profile name. Does nothing when no command-bars object exists.
  /// </summary>
  internal static unsafe void tew(cru* self, sbyte* lpszProfileName, int bSilent)
  {
    uint commandBars = *(uint*) ((IntPtr) self + 128);
    if (commandBars <= 0U)
      return;
    wfm(commandBars, lpszProfileName);
    wfk(*(int*) ((IntPtr) self + 128), lpszProfileName, bSilent);
    wgx(vsl(*(int*) ((IntPtr) self + 128)), lpszProfileName);
  }

  /// <summary>
  /// Counterpart of tew: runs wfl, wfj (always passing 1) and wgw with the profile name. Also a
  /// no-op without a command-bars object.
  /// </summary>
  internal static unsafe void tex(cru* self, sbyte* lpszProfileName)
  {
    uint commandBars = *(uint*) ((IntPtr) self + 128);
    if (commandBars <= 0U)
      return;
    wfl(commandBars, lpszProfileName);
    wfj(*(int*) ((IntPtr) self + 128), lpszProfileName, 1);
    wgw(vsl(*(int*) ((IntPtr) self + 128)), lpszProfileName);
  }

  /// <summary>
  /// Replaces the command-bars object. Returns 1 on success and 0 when creating the new one fails.
  /// </summary>
  internal static unsafe int tey(cru* self, CRuntimeClass* pCommandBarsClass)
  {
    uint oldCommandBars = *(uint*) ((IntPtr) self + 128);
    if (oldCommandBars > 0U)
    {
      // Releases the old object and clears the slot before creating the new one, so the slot never
      // keeps a released pointer.
      vth(oldCommandBars);
      *(int*) ((IntPtr) self + 128) = 0;
    }
    CObject* commandBars = vif(pCommandBarsClass);
    *(int*) ((IntPtr) self + 128) = (int) commandBars;
    if (commandBars == null)
      return 0;
    // Links the new object to this window as its owner before wfq runs on it.
    wfp((CXTPCommandBars*) commandBars, (CWnd*) self);
    wfq(*(int*) ((IntPtr) self + 128));
    return 1;
  }

  /// <summary>
  /// Same as tfg: releases the 8-byte-element buffer and empties the container.
  /// </summary>
  internal static unsafe void tfb(std.dos* self) => tfg(self);

  internal static unsafe std.cde* tfd(std.cdc* self) => (std.cde*) self;

  internal static unsafe void tfe(std.cbz* self, TCommandItem** first, TCommandItem** last)
  {
  }

  /// <summary>
  /// True when last differs from end of storage, i.e. there is unused capacity left for another
  /// element.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tff(std.cbz* self) => *(int*) ((IntPtr) self + 8) != *(int*) ((IntPtr) self + 4);

  /// <summary>
  /// Frees the buffer and resets all three pointers to zero; an empty container (first == 0) is
  /// left untouched.
  /// </summary>
  internal static unsafe void tfg(std.dos* self)
  {
    uint begin = (uint) *(int*) self;
    if (begin <= 0U)
      return;
    // The byte count covers the whole capacity, not just the used part. Example: first 0x1000 and
    // end of storage 0x1018 give 24 bytes, three elements.
    mai(begin, (uint) (((int) *(uint*) ((IntPtr) self + 8) - (int) begin) / 8 * 8));
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe std.cde* tfh(std.cdy* self) => (std.cde*) self;

  internal static unsafe TCommandItem*** tfi(std.cdc* self) => (TCommandItem***) ((IntPtr) self + 8);

  internal static unsafe doq.dor** tfj(std.dot* self) => (doq.dor**) ((IntPtr) self + 8);

  internal static unsafe doq.dor** tfk(std.dot* self) => (doq.dor**) ((IntPtr) self + 4);

  internal static unsafe doq.dor** tfl(std.dot* self) => (doq.dor**) self;

  internal static unsafe std.dou* tfm(std.dot* self) => (std.dou*) self;

  internal static unsafe void tfn(std.dot* self)
  {
  }

  internal static unsafe void tfo(std.dos* self, doq.dor* _First, doq.dor* _Last)
  {
  }

  /// <summary>
  /// Capacity in 8-byte elements: (end of storage - first) &gt;&gt; 3.
  /// </summary>
  internal static unsafe uint tfp(std.dos* self) => *(uint*) ((IntPtr) self + 8) - *(uint*) self >> 3;

  /// <summary>
  /// Frees count * 8 bytes; count must match what was allocated.
  /// </summary>
  internal static unsafe void tfq(std.dou* self, doq.dor* _Ptr, uint _Count) => mai((void*) _Ptr, _Count * 8U);

  internal static unsafe std.dou* tfr(std.dov* self) => (std.dou*) self;

  internal static unsafe doq.dor** wys(std.dot* self) => (doq.dor**) ((IntPtr) self + 8);

  internal static unsafe doq.dor** wyt(std.dot* self) => (doq.dor**) self;

  internal static unsafe std.dow* tfs(std.dot* self) => (std.dow*) self;

  internal static unsafe std.dow* tft(std.dov* self) => (std.dow*) self;

  internal static unsafe std.dow* wyu(std.dot* self) => (std.dow*) self;

  internal static unsafe std.dow* wyv(std.dov* self) => (std.dow*) self;

  internal static unsafe TCommandItem** tfu(TCommandItem** _Arg) => _Arg;

  internal static unsafe TCommandItem** tfv(TCommandItem** _Ptr) => _Ptr;

  /// <summary>
  /// Copies one element pointer into the slot; the allocator argument is not used.
  /// </summary>
  internal static unsafe void tfw(std.cde* allocator, TCommandItem** _Ptr, TCommandItem** value) => *_Ptr = *value;

  internal static unsafe void tfy(doq.dor* _First, doq.dor* _Last, std.dou* _Al)
  {
  }

  /// <summary>
  /// Frees the old buffer, if any, and installs the new one. Example: newsize 3, newcapacity 4 give
  /// last = newvec+12 and end of storage = newvec+16.
  /// </summary>
  internal static unsafe void tga(std.cbz* self, TCommandItem** _Newvec, uint _Newsize, uint _Newcapacity)
  {
    uint oldVec = (uint) *(int*) self;
    if (oldVec > 0U)
      mai(oldVec, (uint) (((int) *(uint*) ((IntPtr) self + 8) - (int) oldVec) / 4 * 4));
    *(TCommandItem***) self = _Newvec;
    *(TCommandItem***) ((IntPtr) self + 4) = (TCommandItem**) ((IntPtr) _Newvec + (int) (_Newsize * 4U));
    *(TCommandItem***) ((IntPtr) self + 8) = (TCommandItem**) ((IntPtr) _Newvec + (int) (_Newcapacity * 4U));
  }

  /// <summary>
  /// Computes the capacity for growth to at least _Newsize. Normally it grows by half: capacity 10
  /// gives 15, or 20 if 20 is requested.
  /// </summary>
  internal static unsafe uint tgb(std.cbz* self, uint _Newsize)
  {
    uint capacity = (uint) (*(int*) ((IntPtr) self + 8) - *(int*) self >> 2);
    // If adding half would pass the element limit (uint.MaxValue/4, as in tgf), it returns exactly
    // _Newsize instead, which avoids overflow.
    if (capacity > 1073741823U - (capacity >> 1))
      return _Newsize;
    uint grown = capacity + (capacity >> 1);
    return grown >= _Newsize ? grown : _Newsize;
  }

  internal static unsafe void tgc(std.cbz* self, TCommandItem** _First, TCommandItem** _Last)
  {
  }

  /// <summary>
  /// memmove copies the byte range [_First, _Last), so overlapping source and destination are
  /// handled. The difference is in bytes, not elements.
  /// </summary>
  internal static unsafe void tgd(std.cbz* self, TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest) => memmove((void*) _Dest, (void*) _First, (uint) ((int) _Last - (int) _First));

  /// <summary>
  /// Same copy as tgd, but also returns the destination end (_Dest plus the copied bytes), where
  /// the next element would go.
  /// </summary>
  internal static unsafe TCommandItem** tge(std.cbz* self, TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest)
  {
    uint byteCount = (uint) ((int) _Last - (int) _First);
    memmove((void*) _Dest, (void*) _First, byteCount);
    return (TCommandItem**) ((IntPtr) _Dest + (int) byteCount);
  }

  /// <summary>
  /// Largest element count whose byte size (4 each) still fits in 32 bits.
  /// </summary>
  internal static unsafe uint tgf(std.cbz* self) => uint.MaxValue / 4U;

  internal static unsafe TCommandItem** tgg(std.cde* self, uint _Count)
  {
    uint byteCount = _Count << 2;
    // Counts above the limit would wrap when shifted, so uint.MaxValue bytes is passed to mgg
    // instead. Example: 1000 elements give 4000 bytes and use @new; 1024 give 4096 and use mgg.
    if (_Count > 1073741823U)
      byteCount = uint.MaxValue;
    else if (byteCount < 4096U)
      return byteCount != 0U ? (TCommandItem**) @new(byteCount) : null;
    return (TCommandItem**) mgg(byteCount);
  }

  /// <summary>
  /// Frees _Count * 4 bytes starting at _Ptr.
  /// </summary>
  internal static unsafe void tgh(std.cde* self, TCommandItem** _Ptr, uint _Count) => mai((void*) _Ptr, _Count * 4U);

  internal static unsafe uint tgi(std.cde* allocator) => uint.MaxValue / 4U;

  internal static unsafe TCommandItem*** wyr(std.cdc* self) => (TCommandItem***) ((IntPtr) self + 8);

  internal static unsafe std.cde* wyp(std.cdc* self) => (std.cde*) self;

  internal static unsafe void tgj(std.cdc* self)
  {
  }

  internal static unsafe void tgk(std.cbz* self, TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest, std.im tag) => memmove((void*) _Dest, (void*) _First, (uint) ((int) _Last - (int) _First));

  internal static unsafe uint tgl(std.cbz* self) => *(uint*) ((IntPtr) self + 8) - *(uint*) self >> 2;

  internal static unsafe std.cde* wyq(std.cdy* self) => (std.cde*) self;

  internal static unsafe void tgm(doq.dor* first, doq.dor* last, std.dou* allocator, std.im tag)
  {
  }

  internal static unsafe void tgn(TCommandItem** _First, TCommandItem** _Last, std.cde* _Al)
  {
  }

  /// <summary>
  /// Relocates raw pointer elements by byte copy and returns the end of the destination range; the
  /// allocator is not used.
  /// </summary>
  internal static unsafe TCommandItem** tgo(TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest, std.cde* _Al)
  {
    uint byteCount = (uint) ((int) _Last - (int) _First);
    memmove((void*) _Dest, (void*) _First, byteCount);
    return (TCommandItem**) ((IntPtr) _Dest + (int) byteCount);
  }

  internal static unsafe void tgp(TCommandItem** first, TCommandItem** last, std.cde* allocator, std.im tag)
  {
  }

  internal static unsafe TCommandItem** tgq(TCommandItem** _Src) => _Src;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* tgr(std._Really_trivial_ptr_iterator_tag* self, TCommandItem*** first, TCommandItem*** last) => self;

  /// <summary>
  /// Same byte copy as tgo; the tag arguments only select this overload.
  /// </summary>
  internal static unsafe TCommandItem** tgs(TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest, std.cde* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.im scalarTag)
  {
    uint byteCount = (uint) ((int) _Last - (int) _First);
    memmove((void*) _Dest, (void*) _First, byteCount);
    return (TCommandItem**) ((IntPtr) _Dest + (int) byteCount);
  }

  /// <summary>
  /// Stores _Src into *_Dest and returns _Dest for chaining.
  /// </summary>
  internal static unsafe TCommandItem*** tgt(TCommandItem*** _Dest, TCommandItem** _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe TCommandItem** tgu(TCommandItem** _First, TCommandItem** _Last, TCommandItem** _Dest)
  {
    uint byteCount = (uint) ((int) _Last - (int) _First);
    memmove((void*) _Dest, (void*) _First, byteCount);
    return (TCommandItem**) ((IntPtr) _Dest + (int) byteCount);
  }

  internal static unsafe void tif() => khr();

  /// <summary>
  /// Passes strText and the string stored at offset 164 of the control to uoi.
  /// </summary>
  internal static unsafe void tig(SECProgressCtrl* self, ATL.ko* strText) => uoi(strText, (ATL.ko*) ((IntPtr) self + 164));

  internal static unsafe void tih(SECProgressCtrl* self, ATL.ko* strToDisplay)
  {
  }

  /// <summary>
  /// Registers the message named by jju and keeps its id in jkd. RegisterWindowMessageA returns the
  /// same id for the same name within a session.
  /// </summary>
  internal static unsafe void til() => jkd = RegisterWindowMessageA(jju);

  internal static unsafe CRuntimeClass* tip() => whb();

  /// <summary>
  /// Stores the color in the control's field at offset 192.
  /// </summary>
  internal static unsafe void tiv(CAddProgressCtrl* self, uint color) => *(uint*) ((IntPtr) self + 192) = color;

  internal static unsafe void tix(CAddProgressCtrl* self, CDC* pDC, float fPctComplete, CRect rectEmpty, CRect rectFilled)
  {
  }

  internal static unsafe void tki() => khr();

  /// <summary>
  /// Ignores nFlags and point and only calls vwr on the window.
  /// </summary>
  internal static unsafe void tkj(CWnd* self, uint nFlags, CPoint point) => vwr(self);

  internal static unsafe void tkn() => jlp = RegisterWindowMessageA(jlg);

  /// <summary>
  /// Event data layout: pane pointer at 0, an int at 4 (read by tkq) and a point at 8 (returned by
  /// tkr).
  /// </summary>
  internal static unsafe CXTPStatusBarPane* tkp(StatusBarPaneMouseEventData* self) => *(CXTPStatusBarPane**) self;

  internal static unsafe int tkq(StatusBarPaneMouseEventData* self) => *(int*) ((IntPtr) self + 4);

  internal static unsafe CPoint* tkr(StatusBarPaneMouseEventData* self) => (CPoint*) ((IntPtr) self + 8);

  internal static unsafe CRuntimeClass* tks() => whm();

  /// <summary>
  /// Sets first, last and end of storage to zero: the empty-container state.
  /// </summary>
  internal static unsafe crr* tkx(crr* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Returns the address of the embedded object at offset 272, not a copy.
  /// </summary>
  internal static unsafe crr* tky(CAddStatusBar* self) => (crr*) ((IntPtr) self + 272);

  internal static unsafe AFX_MSGMAP* tld(CAddStatusBar* self) => tle();

  internal static unsafe std.crv* tlf(std.crv* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Iterator inequality: compares only the stored element addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tlh(std.dse* self, std.dse* _Right) => (*(int*) self == *(int*) _Right ? 1 : 0) == 0;

  internal static unsafe crr.crs* tlj(std.dsf* self) => *(crr.crs**) self;

  internal static unsafe std.csf* tlk(std.csf* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Returns an iterator at last (offset 4); tlm returns one at first (offset 0).
  /// </summary>
  internal static unsafe std.dsf* tll(std.crv* self, std.dsf* result)
  {
    *(int*) result = *(int*) ((IntPtr) self + 4);
    return result;
  }

  internal static unsafe std.dsf* tlm(std.crv* self, std.dsf* result)
  {
    *(int*) result = *(int*) self;
    return result;
  }

  internal static unsafe crr.crs* tlo(crr.crs* _Val) => _Val;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tlp(std.dse* self, std.dse* _Right) => *(int*) self == *(int*) _Right;

  /// <summary>
  /// Steps the iterator forward one 8-byte element.
  /// </summary>
  internal static unsafe std.dsf* tli(std.dsf* self)
  {
    *(IntPtr*) self += 8;
    return self;
  }

  internal static unsafe crr.crs* tlq(std.dsf* self) => *(crr.crs**) self;

  /// <summary>
  /// Sets the iterator to _Parg; the container argument is ignored.
  /// </summary>
  internal static unsafe std.dsf* tlr(std.dsf* self, crr.crs* _Parg, std._Container_base0* _Pvector)
  {
    *(IntPtr*) self = (IntPtr) _Parg;
    return self;
  }

  internal static unsafe void tls(std.dse* self, std.dse* other)
  {
  }

  internal static unsafe std.dse* tlt(std.dse* self)
  {
    *(IntPtr*) self += 8;
    return self;
  }

  internal static unsafe crr.crs* tlu(std.dse* self) => *(crr.crs**) self;

  internal static unsafe std.dse* tlv(std.dse* self, crr.crs* _Parg, std._Container_base0* _Pvector)
  {
    *(IntPtr*) self = (IntPtr) _Parg;
    return self;
  }

  internal static unsafe std.csn* tlw(std.csn* self, std._Zero_then_variadic_args_t tag)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe std.cso* tlx(std.cso* _Val) => _Val;

  internal static unsafe crr.crs* tly(crr.crs* _Val) => _Val;

  internal static unsafe std.cso* tlz(std.cso* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe std.csg* tma(std.csg* self) => self;

  internal static unsafe void tnm() => khr();

  internal static unsafe void tnq() => jng = RegisterWindowMessageA(jnb);

  internal static unsafe void** tnt(IPropertyStore** pp) => (void**) pp;

  internal static unsafe void tpe() => khr();

  internal static unsafe void tpi() => joc = RegisterWindowMessageA(jnz);

  /// <summary>
  /// Shows a tray balloon only when the tray field at offset 32 and the flag at offset 208 are both
  /// nonzero.
  /// </summary>
  internal static unsafe void tpo(NotificationHelperBase* self, PtString* strCaption, PtString* strMessage, uint nTimeout, uint bubbleIcon)
  {
    CSystemTray* systemTrayPtr = (CSystemTray*) ((IntPtr) self + 176);
    if (systemTrayPtr == null || *(int*) ((IntPtr) systemTrayPtr + 32) == 0 || *(int*) ((IntPtr) self + 208) == 0)
      return;
    // If wax reports 0, wba is called once and wax is checked again; the balloon is dropped if it
    // is still 0.
    if (wax((CSystemTray*) ((IntPtr) self + 176)) == 0)
      wba((CSystemTray*) ((IntPtr) self + 176));
    if (wax((CSystemTray*) ((IntPtr) self + 176)) == 0)
      return;
    sbyte* captionText = ups(strCaption);
    sbyte* messageText = ups(strMessage);
    // The message text comes before the caption in the wbb call, followed by the icon and then the
    // timeout.
    wbb((CSystemTray*) ((IntPtr) self + 176), messageText, captionText, bubbleIcon, nTimeout);
  }

  /// <summary>
  /// Reads the flag at offset 920 as a boolean.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tpp(NotificationHelperBase* self) => *(int*) ((IntPtr) self + 920) != 0;

  internal static unsafe void trc() => khr();

  /// <summary>
  /// Sends message 4105 with zero parameters to the window handle stored at offset 32 and returns
  /// the reply unchanged.
  /// </summary>
  internal static unsafe int trd(CListCtrl* self) => SendMessageA(*(int*) ((IntPtr) self + 32), 4105U, 0U, 0);

  internal static unsafe void trh() => jpg = RegisterWindowMessageA(jox);

  internal static unsafe dwn* tri(TListCtrl* self) => (dwn*) ((IntPtr) self + 136);

  /// <summary>
  /// Runs trk on the object, then frees its 12 bytes only if bit 0 of flags is set. Returns self
  /// either way.
  /// </summary>
  internal static unsafe void* trp(AkteKorbEventHandler* self, uint flags)
  {
    trk(self);
    if (((int) flags & 1) != 0)
      delete((void*) self, 12U);
    return (void*) self;
  }

  /// <summary>
  /// After vwr, sizes the child window at offset 128 to the full client area (0, 0, cx, cy), then
  /// calls whw on it with -1.
  /// </summary>
  internal static unsafe void trq(AkteEntriesWnd* self, uint nType, int cx, int cy)
  {
    vwr((CWnd*) self);
    wdg(*(int*) ((IntPtr) self + 128), 0, 0, cx, cy, 1);
    whw(*(int*) ((IntPtr) self + 128), -1);
  }

  /// <summary>
  /// Events 1 and 3 both go to tsa with the event data; any other event is ignored. Always returns
  /// 0.
  /// </summary>
  internal static unsafe int trt(AkteEntriesWnd* self, int @event, TListControlEventData* pData)
  {
    if (@event != 1)
    {
      if (@event == 3)
        tsa(self, pData);
    }
    else
      tsa(self, pData);
    return 0;
  }

  internal static unsafe AFX_MSGMAP* tsd(AkteEntriesWnd* self) => tse();

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tsf(std.dwp* self, std.dwp* _Right) => (*(IntPtr*) self == *(IntPtr*) _Right ? 1 : 0) == 0;

  internal static unsafe AkteEntriesDoc.EntryData* tsh(std.dwq* self) => *(AkteEntriesDoc.EntryData**) self;

  internal static unsafe AkteEntriesDoc.EntryData* tsi(std.dwq* self) => *(AkteEntriesDoc.EntryData**) self;

  internal static unsafe std.dwq* tsj(std.dwr* self, std.dwq* result)
  {
    *(IntPtr*) result = *(IntPtr*) ((IntPtr) self + 4);
    return result;
  }

  internal static unsafe std.dwq* tsk(std.dwr* self, std.dwq* result)
  {
    *(IntPtr*) result = *(IntPtr*) self;
    return result;
  }

  /// <summary>
  /// Clears the vector: runs tvq on each 28-byte entry, then sets last back to first. The buffer
  /// and capacity are kept.
  /// </summary>
  internal static unsafe void tsl(std.dwr* self)
  {
    AkteEntriesDoc.EntryData* end = *(AkteEntriesDoc.EntryData**) ((IntPtr) self + 4);
    AkteEntriesDoc.EntryData* current = *(AkteEntriesDoc.EntryData**) self;
    if ((nint) current != (nint) end)
    {
      do
      {
        tvq(current, 0U);
        current = (AkteEntriesDoc.EntryData*) ((IntPtr) current + 28);
      }
      while ((nint) current != (nint) end);
    }
    *(IntPtr*) ((IntPtr) self + 4) = *(IntPtr*) self;
  }

  /// <summary>
  /// Same as tsy: destroys the entries and frees the buffer.
  /// </summary>
  internal static unsafe void tsm(std.dwr* self) => tsy(self);

  internal static unsafe std.dwr* tsn(std.dwr* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe AkteEntriesDoc.EntryData* tsp(AkteEntriesDoc.EntryData* _Val) => _Val;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tsq(std.dwp* self, std.dwp* _Right) => *(IntPtr*) self == *(IntPtr*) _Right;

  internal static unsafe AkteEntriesDoc.EntryData* tsr(std.dwp* self) => *(AkteEntriesDoc.EntryData**) self;

  /// <summary>
  /// Steps the iterator forward one 28-byte entry.
  /// </summary>
  internal static unsafe std.dwq* tsg(std.dwq* self)
  {
    *(IntPtr*) self += 28;
    return self;
  }

  internal static unsafe std.dwq* tss(std.dwq* self, AkteEntriesDoc.EntryData* _Parg, std._Container_base0* _Pvector)
  {
    *(IntPtr*) self = (IntPtr) _Parg;
    return self;
  }

  internal static unsafe AkteEntriesDoc.EntryData** tst(std.dwt* self) => (AkteEntriesDoc.EntryData**) ((IntPtr) self + 4);

  internal static unsafe AkteEntriesDoc.EntryData** tsu(std.dwt* self) => (AkteEntriesDoc.EntryData**) self;

  internal static unsafe std.dwu* tsv(std.dwt* self) => (std.dwu*) self;

  internal static unsafe void tsw(std.dwt* self)
  {
  }

  internal static unsafe std.dwt* tsx(std.dwt* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Destroys every entry, frees the buffer and zeroes the three pointers. Does nothing when first
  /// is zero.
  /// </summary>
  internal static unsafe void tsy(std.dwr* self)
  {
    uint begin = (uint) *(int*) self;
    if (begin <= 0U)
      return;
    AkteEntriesDoc.EntryData* end = *(AkteEntriesDoc.EntryData**) ((IntPtr) self + 4);
    AkteEntriesDoc.EntryData* current = (AkteEntriesDoc.EntryData*) begin;
    if ((nint) current != (nint) end)
    {
      do
      {
        tvq(current, 0U);
        current = (AkteEntriesDoc.EntryData*) ((IntPtr) current + 28);
      }
      while ((nint) current != (nint) end);
    }
    uint buffer = (uint) *(int*) self;
    // Frees the full capacity rounded down to whole entries. Example: first 0x2000 and end of
    // storage 0x2054 give 84 bytes, three entries.
    mai(buffer, (uint) ((*(int*) ((IntPtr) self + 8) - (int) buffer) / 28 * 28));
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  /// <summary>
  /// Runs tvq on each entry in [_First, _Last) without freeing memory; an empty range does nothing.
  /// </summary>
  internal static unsafe void tsz(std.dwr* self, AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last)
  {
    AkteEntriesDoc.EntryData* current = _First;
    if ((nint) _First == (nint) _Last)
      return;
    do
    {
      tvq(current, 0U);
      current = (AkteEntriesDoc.EntryData*) ((IntPtr) current + 28);
    }
    while ((nint) current != (nint) _Last);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool tta(std.dwv* self, std.dwv* _Right) => *(dwn.dwo**) self == *(dwn.dwo**) _Right;

  internal static unsafe std.dwb* ttb(std.dww* self, std.dwb* result)
  {
    *(int*) result = *(int*) ((IntPtr) self + 4);
    return result;
  }

  internal static unsafe std.dwb* ttc(std.dww* self, std.dwb* result)
  {
    *(int*) result = *(int*) self;
    return result;
  }

  internal static unsafe void ttd(std.dww* self, dwn.dwo* _Val) => tte(self, _Val);

  internal static unsafe std.dwu* tth(std.dwx* self) => (std.dwu*) self;

  internal static unsafe void tti(std.dwp* self, std.dwp* other)
  {
  }

  /// <summary>
  /// Steps the iterator by 28 bytes, the entry size used throughout.
  /// </summary>
  internal static unsafe std.dwp* ttj(std.dwp* self)
  {
    *(IntPtr*) self += 28;
    return self;
  }

  internal static unsafe std.dwp* ttk(std.dwp* self, AkteEntriesDoc.EntryData* _Parg, std._Container_base0* _Pvector)
  {
    *(IntPtr*) self = (IntPtr) _Parg;
    return self;
  }

  internal static unsafe AkteEntriesDoc.EntryData** ttl(std.dwt* self) => (AkteEntriesDoc.EntryData**) ((IntPtr) self + 8);

  internal static unsafe std.dwy* ttm(std.dwt* self) => (std.dwy*) self;

  /// <summary>
  /// Capacity in 28-byte entries, computed from end of storage, not from last.
  /// </summary>
  internal static unsafe uint ttn(std.dwr* self) => (uint) ((*(int*) ((IntPtr) self + 8) - *(int*) self) / 28);

  /// <summary>
  /// Frees _Count * 28 bytes at _Ptr.
  /// </summary>
  internal static unsafe void tto(std.dwy* self, AkteEntriesDoc.EntryData* _Ptr, uint _Count) => mai((void*) _Ptr, _Count * 28U);

  internal static unsafe void ttp(std.dwv* self, std.dwv* other)
  {
  }

  internal static unsafe std.dwb* ttq(std.dwb* self, dwn.dwo* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) self = (int) _Parg;
    return self;
  }

  internal static unsafe dwn.dwo** ttr(std.dwz* self) => (dwn.dwo**) ((IntPtr) self + 4);

  internal static unsafe dwn.dwo** tts(std.dwz* self) => (dwn.dwo**) self;

  internal static unsafe std.dxa* ttt(std.dwz* self) => (std.dxa*) self;

  internal static unsafe std.dxb* ttu(std.dwz* self) => (std.dxb*) self;

  internal static unsafe void ttv(std.dww* self, dwn.dwo* first, dwn.dwo* last)
  {
  }

  /// <summary>
  /// True when last differs from end of storage, so another element fits without reallocating.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ttw(std.dww* self) => *(int*) ((IntPtr) self + 8) != *(int*) ((IntPtr) self + 4);

  internal static unsafe std.dwy* ttx(std.dwx* self) => (std.dwy*) self;

  internal static unsafe AkteEntriesDoc.EntryData** wzb(std.dwt* self) => (AkteEntriesDoc.EntryData**) ((IntPtr) self + 8);

  internal static unsafe AkteEntriesDoc.EntryData** wyy(std.dwt* self) => (AkteEntriesDoc.EntryData**) self;

  internal static unsafe std.dxa* tty(std.dxc* self) => (std.dxa*) self;

  internal static unsafe std.dxb* ttz(std.dxc* self) => (std.dxb*) self;

  internal static unsafe std.dwv* tua(std.dwv* self, dwn.dwo* _Parg, std._Container_base0* _Pvector)
  {
    *(int*) self = (int) _Parg;
    return self;
  }

  internal static unsafe dwn.dwo** tub(std.dwz* self) => (dwn.dwo**) ((IntPtr) self + 8);

  internal static unsafe dwn.dwo** wzd(std.dwz* self) => (dwn.dwo**) ((IntPtr) self + 4);

  internal static unsafe std.dwu* wyz(std.dwt* self) => (std.dwu*) self;

  internal static unsafe std.dxa* wzf(std.dwz* self) => (std.dxa*) self;

  internal static unsafe std.dwu* wza(std.dwx* self) => (std.dwu*) self;

  internal static unsafe std.dxa* wzi(std.dxc* self) => (std.dxa*) self;

  internal static unsafe std.dwu* tuc(std.dwu* _Val) => _Val;

  internal static unsafe AkteEntriesDoc.EntryData* tue(AkteEntriesDoc.EntryData* _Val) => _Val;

  internal static unsafe std.dwx* tuf(std.dwx* self, std._Zero_then_variadic_args_t tag)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Same destruction loop as tsz, with the allocator argument unused.
  /// </summary>
  internal static unsafe void tug(AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last, std.dwy* _Al)
  {
    AkteEntriesDoc.EntryData* current = _First;
    if ((nint) _First == (nint) _Last)
      return;
    do
    {
      tvq(current, 0U);
      current = (AkteEntriesDoc.EntryData*) ((IntPtr) current + 28);
    }
    while ((nint) current != (nint) _Last);
  }

  internal static unsafe std.dxa* tuh(std.dxa* _Val) => _Val;

  internal static unsafe dwn.dwo* tui(dwn.dwo* _Arg) => _Arg;

  internal static unsafe dwn.dwo* tuj(dwn.dwo* _Ptr) => _Ptr;

  internal static unsafe std.dwu* tum(std.dwu* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe std.dwy* tun(std.dwy* self) => self;

  /// <summary>
  /// Installs a new 8-byte-element buffer after freeing the old one. Example: newsize 2,
  /// newcapacity 5 give last = newvec+16 and end of storage = newvec+40.
  /// </summary>
  internal static unsafe void tup(std.dww* self, dwn.dwo* _Newvec, uint _Newsize, uint _Newcapacity)
  {
    uint oldVec = (uint) *(int*) self;
    if (oldVec > 0U)
      mai(oldVec, (uint) (((int) *(uint*) ((IntPtr) self + 8) - (int) oldVec) / 8 * 8));
    *(dwn.dwo**) self = _Newvec;
    *(dwn.dwo**) ((IntPtr) self + 4) = (dwn.dwo*) ((IntPtr) _Newvec + (int) (_Newsize * 8U));
    *(dwn.dwo**) ((IntPtr) self + 8) = (dwn.dwo*) ((IntPtr) _Newvec + (int) (_Newcapacity * 8U));
  }

  /// <summary>
  /// Grows capacity by half, or to _Newsize if that is larger. It returns _Newsize alone when
  /// growth would pass 536870911, the limit from tuu.
  /// </summary>
  internal static unsafe uint tuq(std.dww* self, uint _Newsize)
  {
    uint capacity = (uint) (*(int*) ((IntPtr) self + 8) - *(int*) self >> 3);
    if (capacity > 536870911U - (capacity >> 1))
      return _Newsize;
    uint grown = capacity + (capacity >> 1);
    return grown >= _Newsize ? grown : _Newsize;
  }

  internal static unsafe void tur(std.dww* self, dwn.dwo* _First, dwn.dwo* _Last)
  {
  }

  /// <summary>
  /// Hands the copy to tvh, passing the container itself as the allocator argument; tut does the
  /// same and returns tvh's result.
  /// </summary>
  internal static unsafe void tus(std.dww* self, dwn.dwo* _First, dwn.dwo* _Last, dwn.dwo* _Dest) => tvh(_First, _Last, _Dest, (std.dxb*) self);

  internal static unsafe dwn.dwo* tut(std.dww* self, dwn.dwo* _First, dwn.dwo* _Last, dwn.dwo* _Dest) => tvh(_First, _Last, _Dest, (std.dxb*) self);

  /// <summary>
  /// Largest count of 8-byte elements whose byte size fits in 32 bits.
  /// </summary>
  internal static unsafe uint tuu(std.dww* self) => 536870911U;

  /// <summary>
  /// Element count: (last - first) &gt;&gt; 3.
  /// </summary>
  internal static unsafe uint tuv(std.dww* self) => (uint) (*(int*) ((IntPtr) self + 4) - *(int*) self >> 3);
}
