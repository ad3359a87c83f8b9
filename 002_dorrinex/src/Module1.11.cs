/*
 * Low-level helpers that read and write native objects through raw pointers and fixed byte
 * offsets, with 4-byte pointer and int slots. Most are pointer casts, identity pass-throughs, or
 * small builders that fill two to four int fields and return the same pointer so calls can be
 * chained. Several copy a pointer range with memmove and return the end of the destination. Others
 * wrap Win32 window, rectangle and message calls using the handle stored at offset 32 of a window
 * object, release owned objects, and track notification state in fields of a helper object. Three
 * of them store registered window-message ids in static fields.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal unsafe static std.cxh* wxc(std.cxk* b)
    {
        // Reinterprets the same address as another type; no data moves.
        return (std.cxh*)(void*)b;
    }

    internal unsafe static a.go* rny(a.go* _Arg)
    {
        return _Arg;
    }

    internal unsafe static int* rnz(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a pair of ints. The first int is read from the start of the object _Val1 points to,
    /// and the second from _Val2. Both pass through identity helpers, so the result is just the two
    /// raw values at offsets 0 and 4 of b.
    /// </summary>
    internal unsafe static std.cxn* roa(std.cxn* b, a.go* _Val1, int* _Val2)
    {
        *((int*)(void*)b) = *(int*)(void*)rnz((int*)(void*)rny(_Val1));
        *((int*)(void*)((IntPtr)(void*)b + 4)) = *(int*)(void*)rnz(_Val2);
        return b;
    }

    internal unsafe static std.cxn* rob(std.cxn* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Creates a node from d with rou, then links it in with rov. The false flag and the address 16
    /// bytes into the node, where the stored value starts, are passed on. The result goes into c,
    /// which is returned for chaining.
    /// </summary>
    internal unsafe static std.cxo* roc(std.cwx* b, std.cxo* c, std.cxn* d)
    {
        std.cxc* val;
        val = rou((std.cxe*)(void*)b, d);
        rov(b, c, false, (std.cww*)((IntPtr)(void*)val + 16), val);
        return c;
    }

    internal unsafe static a.av* rod(a.av* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-int pair build as roa, with the first int taken from an a.av object.
    /// </summary>
    internal unsafe static std.cxn* roe(std.cxn* b, a.av* _Val1, int* _Val2)
    {
        *((int*)(void*)b) = *(int*)(void*)rnz((int*)(void*)rod(_Val1));
        *((int*)(void*)((IntPtr)(void*)b + 4)) = *(int*)(void*)rnz(_Val2);
        return b;
    }

    internal unsafe static a.bg* rof(a.bg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-int pair build, with the first int read from an a.bg object.
    /// </summary>
    internal unsafe static std.cxn* rog(std.cxn* b, a.bg* _Val1, int* _Val2)
    {
        *((int*)(void*)b) = *(int*)(void*)rnz((int*)(void*)rof(_Val1));
        *((int*)(void*)((IntPtr)(void*)b + 4)) = *(int*)(void*)rnz(_Val2);
        return b;
    }

    internal unsafe static a.bi* roh(a.bi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-int pair build, with the first int read from an a.bi object.
    /// </summary>
    internal unsafe static std.cxn* roi(std.cxn* b, a.bi* _Val1, int* _Val2)
    {
        *((int*)(void*)b) = *(int*)(void*)rnz((int*)(void*)roh(_Val1));
        *((int*)(void*)((IntPtr)(void*)b + 4)) = *(int*)(void*)rnz(_Val2);
        return b;
    }

    internal unsafe static a.ax* roj(a.ax* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-int pair build, with the first int read from an a.ax object.
    /// </summary>
    internal unsafe static std.cxn* rok(std.cxn* b, a.ax* _Val1, int* _Val2)
    {
        *((int*)(void*)b) = *(int*)(void*)rnz((int*)(void*)roj(_Val1));
        *((int*)(void*)((IntPtr)(void*)b + 4)) = *(int*)(void*)rnz(_Val2);
        return b;
    }

    internal unsafe static void rom(std.cxm* __unnamed000, std.cxc** _Ptr)
    {
    }

    /// <summary>
    /// Zero-initializes the two int slots at offsets 0 and 4. The tag argument only selects this
    /// overload.
    /// </summary>
    internal unsafe static std.cxj* ron(std.cxj* b, std._Zero_then_variadic_args_t A_0)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        return b;
    }

    internal unsafe static void roo(DorrinexDumpConfiguration.ExceptionConfig* A_0, DorrinexDumpConfiguration.ExceptionConfig* A_1, std.cxh* A_2, std.im A_3)
    {
    }

    internal unsafe static std.cxc** rop(std.cxc** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the block [_First, _Last) to _Dest byte for byte and returns the address just past
    /// the copy. memmove allows the ranges to overlap. With _First equal to _Last, zero bytes are
    /// copied and _Dest is returned.
    /// </summary>
    internal unsafe static DorrinexDumpConfiguration.ExceptionConfig* roq(DorrinexDumpConfiguration.ExceptionConfig* _First, DorrinexDumpConfiguration.ExceptionConfig* _Last, DorrinexDumpConfiguration.ExceptionConfig* _Dest, std.cxh* _Al)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (DorrinexDumpConfiguration.ExceptionConfig*)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    /// <summary>
    /// Turns an element count into a byte size at 12 bytes per element, saturating instead of
    /// wrapping. 357913941 is the largest count whose product fits, since 357913941 * 12 =
    /// 4294967292. A count of 357913942 would overflow, so it yields uint.MaxValue. For example, 10
    /// gives 120.
    /// </summary>
    internal static uint ror(uint _Count)
    {
        uint result;
        if (_Count <= 357913941u)
        {
            result = _Count * 12u;
        }
        else
        {
            result = uint.MaxValue;
        }
        return result;
    }

    /// <summary>
    /// Clears the two int slots at offsets 0 and 4 and returns the same pointer.
    /// </summary>
    internal unsafe static std.cxd* ros(std.cxd* b)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        return b;
    }

    internal unsafe static std.cxm* rot(std.cxm* b)
    {
        return b;
    }

    /// <summary>
    /// Hinted variant of roc. rpm builds the node from the piecewise arguments, and rpn inserts it
    /// near _Where. Like roc, it passes the address 16 bytes into the node.
    /// </summary>
    internal unsafe static std.cwv* row(std.cwx* b, std.cwv* c, std.cwb _Where, std.piecewise_construct_t* d, std.brf* e, std.ne* h)
    {
        std.cxc* val;
        val = rpm((std.cxe*)(void*)b, d, e, h);
        rpn(b, c, _Where, (std.cww*)((IntPtr)(void*)val + 16), val);
        return c;
    }

    internal unsafe static DorrinexDumpConfiguration.ExceptionConfig* roz(DorrinexDumpConfiguration.ExceptionConfig* _Src)
    {
        return _Src;
    }

    internal unsafe static std._Really_trivial_ptr_iterator_tag* rpa(std._Really_trivial_ptr_iterator_tag* b, DorrinexDumpConfiguration.ExceptionConfig** A_0, DorrinexDumpConfiguration.ExceptionConfig** A_1)
    {
        return b;
    }

    /// <summary>
    /// Tag-dispatched form of the same memmove range copy as roq. Only the pointer arguments are
    /// used; the extra tag parameters just select the overload.
    /// </summary>
    internal unsafe static DorrinexDumpConfiguration.ExceptionConfig* rpb(DorrinexDumpConfiguration.ExceptionConfig* _First, DorrinexDumpConfiguration.ExceptionConfig* _Last, DorrinexDumpConfiguration.ExceptionConfig* _Dest, std.cxh* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.im __unnamed005)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (DorrinexDumpConfiguration.ExceptionConfig*)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    /// <summary>
    /// Stores the pointer as a 32-bit int in the slot _Dest points to.
    /// </summary>
    internal unsafe static DorrinexDumpConfiguration.ExceptionConfig** rpc(DorrinexDumpConfiguration.ExceptionConfig** _Dest, DorrinexDumpConfiguration.ExceptionConfig* _Src)
    {
        *((int*)(void*)_Dest) = (int)_Src;
        return _Dest;
    }

    /// <summary>
    /// Runs rpi on the object and returns it unchanged.
    /// </summary>
    internal unsafe static std.cwv* rpd(std.cwv* b)
    {
        rpi((std.cxl*)(void*)b);
        return b;
    }

    /// <summary>
    /// Frees a node through mai with a fixed size of 44 bytes; b is not used.
    /// </summary>
    internal unsafe static void rpe(std.cxe* b, std.cxc* _Pnode)
    {
        mai(_Pnode, 44u);
    }

    internal unsafe static std.cwb* rph(std.cwb* b)
    {
        rpi((std.cxl*)(void*)b);
        return b;
    }

    internal unsafe static std.cww* rpk(std.cww* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.cwv* rpo(std.cwv* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.cwv* rpp(std.cwv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Third copy of the memmove range helper. The byte count is _Last minus _First, so three
    /// 12-byte entries move 36 bytes and the return value is _Dest + 36.
    /// </summary>
    internal unsafe static DorrinexDumpConfiguration.ExceptionConfig* rpq(DorrinexDumpConfiguration.ExceptionConfig* _First, DorrinexDumpConfiguration.ExceptionConfig* _Last, DorrinexDumpConfiguration.ExceptionConfig* _Dest)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (DorrinexDumpConfiguration.ExceptionConfig*)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    /// <summary>
    /// Sets the single int slot at offset 0 to zero.
    /// </summary>
    internal unsafe static std.cwb* rlf(std.cwb* b)
    {
        *((int*)(void*)b) = 0;
        return b;
    }

    /// <summary>
    /// Returns a fixed constant and ignores b; rpt returns the same value.
    /// </summary>
    internal unsafe static uint rpr(std.cwx* b)
    {
        return 97612893u;
    }

    /// <summary>
    /// Reads the int at offset 4 of the object and returns it as unsigned.
    /// </summary>
    internal unsafe static uint rps(std.cwx* b)
    {
        return (uint)(*((int*)(void*)((IntPtr)(void*)b + 4)));
    }

    internal unsafe static std.cxl* rlv(std.cxl* b)
    {
        *((int*)(void*)b) = 0;
        return b;
    }

    internal unsafe static uint rpt(std.cxm* A_0)
    {
        return 97612893u;
    }

    internal unsafe static std.cxm* wxe(std.cxe* b)
    {
        return (std.cxm*)(void*)b;
    }

    internal unsafe static std.cxm* wxf(std.cxj* b)
    {
        return (std.cxm*)(void*)b;
    }

    /// <summary>
    /// Returns _Node unchanged; the object and the value pointer are ignored.
    /// </summary>
    internal unsafe static std.cxc* rpv(std.cwx* b, std.cxc* _Node, std.cww* __unnamed001)
    {
        return _Node;
    }

    /// <summary>
    /// Forwards to the ANSI GetMessageA. As with that API, the caller sees -1 on error, 0 for
    /// WM_QUIT, and nonzero otherwise.
    /// </summary>
    internal unsafe static int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        return GetMessageA(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
    }

    /// <summary>
    /// Fills x at offset 0 and y at offset 4.
    /// </summary>
    internal unsafe static CPoint* kcx(CPoint* b, int initX, int initY)
    {
        *((int*)(void*)b) = initX;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = initY;
        return b;
    }

    /// <summary>
    /// Splits a packed 32-bit value into coordinates. The low 16 bits become x and the high 16 bits
    /// become y, each sign-extended through short. For example, 0xFFFF0005 gives x = 5 and y = -1.
    /// </summary>
    internal unsafe static CPoint* kcx(CPoint* b, int dwPoint)
    {
        *((int*)(void*)b) = (short)dwPoint;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = (short)(dwPoint >>> 16);
        return b;
    }

    /// <summary>
    /// Zeroes all four rectangle edges: left, top, right and bottom at offsets 0, 4, 8 and 12.
    /// </summary>
    internal unsafe static CRect* qqz(CRect* b)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 8)) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 12)) = 0;
        return b;
    }

    /// <summary>
    /// Width as right minus left; it is negative if the edges are reversed.
    /// </summary>
    internal unsafe static int rrg(CRect* b)
    {
        return *((int*)(void*)((IntPtr)(void*)b + 8)) - *((int*)(void*)b);
    }

    /// <summary>
    /// Height as bottom minus top, read from offsets 12 and 4.
    /// </summary>
    internal unsafe static int rrh(CRect* b)
    {
        return *((int*)(void*)((IntPtr)(void*)b + 12)) - *((int*)(void*)((IntPtr)(void*)b + 4));
    }

    /// <summary>
    /// Writes the rectangle's midpoint into c. Integer division truncates, so left 1 and right 4
    /// give x = 2.
    /// </summary>
    internal unsafe static CPoint* rri(CRect* b, CPoint* c)
    {
        *((int*)(void*)c) = (*((int*)(void*)b) + *((int*)(void*)((IntPtr)(void*)b + 8))) / 2;
        *((int*)(void*)((IntPtr)(void*)c + 4)) = (*((int*)(void*)((IntPtr)(void*)b + 4)) + *((int*)(void*)((IntPtr)(void*)b + 12))) / 2;
        return c;
    }

    /// <summary>
    /// The rectangle fields match tagRECT, so the same memory is passed straight to PtInRect.
    /// </summary>
    internal unsafe static int rrj(CRect* b, tagPOINT point)
    {
        return PtInRect((tagRECT*)(void*)b, point);
    }

    internal unsafe static void rrk(CRect* b)
    {
        SetRectEmpty((tagRECT*)(void*)b);
    }

    internal unsafe static void rrl(CRect* b, int x, int y)
    {
        OffsetRect((tagRECT*)(void*)b, x, y);
    }

    internal unsafe static int rrm(CRect* b, tagRECT* lpRect1, tagRECT* lpRect2)
    {
        return UnionRect((tagRECT*)(void*)b, lpRect1, lpRect2);
    }

    /// <summary>
    /// Shrinks the rectangle in place by adding l to left and t to top and subtracting r from right
    /// and b from bottom. For example, (0,0,100,50) with 5 on each side becomes (5,5,95,45).
    /// Nothing keeps left at or below right afterwards.
    /// </summary>
    internal unsafe static void rrn(CRect* c, int l, int t, int r, int b)
    {
        *((int*)(void*)c) = *((int*)(void*)c) + l;
        *((int*)(void*)((IntPtr)(void*)c + 4)) = *((int*)(void*)((IntPtr)(void*)c + 4)) + t;
        *((int*)(void*)((IntPtr)(void*)c + 8)) = *((int*)(void*)((IntPtr)(void*)c + 8)) - r;
        *((int*)(void*)((IntPtr)(void*)c + 12)) = *((int*)(void*)((IntPtr)(void*)c + 12)) - b;
    }

    internal unsafe static void rrs()
    {
        khr();
    }

    /// <summary>
    /// Uses the handle stored at offset 32 of the window object and converts *lpPoint from client
    /// to screen coordinates in place.
    /// </summary>
    internal unsafe static void rrt(CWnd* b, tagPOINT* lpPoint)
    {
        ClientToScreen((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)b + 32))), lpPoint);
    }

    /// <summary>
    /// Looks up the window that has mouse capture and maps the handle to an object through uwt.
    /// </summary>
    internal unsafe static CWnd* rru()
    {
        return uwt((HWND__*)(void*)GetCapture());
    }

    /// <summary>
    /// Gives capture to this window and returns the previous capture holder through uwt.
    /// </summary>
    internal unsafe static CWnd* rrv(CWnd* b)
    {
        return uwt((HWND__*)(void*)SetCapture((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)b + 32)))));
    }

    internal unsafe static CWnd* rrw(CWnd* b)
    {
        return uwt((HWND__*)(void*)GetParent((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)b + 32)))));
    }

    /// <summary>
    /// A null new parent is passed to SetParent as a null handle; otherwise its handle at offset 32
    /// is used. The old parent returned by SetParent is mapped through uwt.
    /// </summary>
    internal unsafe static CWnd* rrx(CWnd* b, CWnd* pWndNewParent)
    {
        HWND__* ptr;
        if (pWndNewParent == null)
        {
            ptr = null;
        }
        else
        {
            ptr = (HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)pWndNewParent + 32)));
        }
        HWND__* hWndNewParent;
        hWndNewParent = ptr;
        return uwt((HWND__*)(void*)SetParent((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)b + 32))), hWndNewParent));
    }

    internal unsafe static void rry(CWnd* b, uint nFlags, CPoint point)
    {
        vwr(b);
    }

    internal unsafe static void rsc()
    {
        // Registers the message string iks and keeps the id in ilm. RegisterWindowMessageA returns
        // the same id for the same string across processes, and 0 on failure.
        ilm = RegisterWindowMessageA(iks);
    }

    internal unsafe static CRuntimeClass* rse()
    {
        return vzb();
    }

    /// <summary>
    /// Stores the update flag as an int at offset 136.
    /// </summary>
    internal unsafe static void rsj(CAddMdiTabClientWnd* b, int bUpdate)
    {
        *((int*)(void*)((IntPtr)(void*)b + 136)) = bUpdate;
    }

    internal unsafe static void rsm(CAddMdiTabClientWnd.CAddWorkspace.CMyButton* b)
    {
        vyt((CXTPTabManagerNavigateButton*)(void*)b);
    }

    /// <summary>
    /// The process flag is one byte at offset 212; rst reads the same byte back.
    /// </summary>
    internal unsafe static void rss(CAddMdiTabClientWnd.CAddWorkspace* b, [MarshalAs(UnmanagedType.U1)] bool bProcess)
    {
        *((bool*)(void*)((IntPtr)(void*)b + 212)) = bProcess;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool rst(CAddMdiTabClientWnd.CAddWorkspace* b)
    {
        return *((bool*)(void*)((IntPtr)(void*)b + 212));
    }

    /// <summary>
    /// Finds the workspace whose tab list contains pSelectedItem, then posts message ilj to the
    /// windows of that workspace's tabs. Each non-selected tab whose window passes the uvn test
    /// receives wParam 0 right away. The selected tab receives wParam 1 only after all others, so
    /// it is notified last. Handling stops after the first matching workspace. A null item or an
    /// item found in no workspace posts nothing.
    /// </summary>
    internal unsafe static void rsw(CAddMdiTabClientWnd* b, CXTPTabManagerItem* pSelectedItem)
    {
        if (pSelectedItem != null)
        {
            CAddMdiTabClientWnd.CAddWorkspace* val;
            CWnd* ptr;
            CXTPTabManagerItem* val2;
            int num;
            int num2;
            int num3;
            Dorrinex.CLI.MFC.TNETMDIChild* val3 = null;
            // Workspaces are read by index from 0 up to the count vze returns; null entries are
            // skipped.
            for (num3 = 0; num3 < vze((CXTPTabClientWnd*)(void*)b); num3++)
            {
                val = (CAddMdiTabClientWnd.CAddWorkspace*)vzf((CXTPTabClientWnd*)(void*)b, num3);
                if (val == null)
                {
                    continue;
                }
                for (num2 = 0; num2 < vyc((CXTPTabManager*)(void*)val); num2++)
                {
                    // The inner loop only locates the item. When it matches, the whole list is
                    // scanned again below and the method returns; otherwise it moves to the next
                    // index.
                    if ((CXTPTabManagerItem*)(void*)vyd((CXTPTabManager*)(void*)val, num2) == pSelectedItem)
                    {
                        for (num = 0; num < vyc((CXTPTabManager*)(void*)val); num++)
                        {
                            val2 = vyd((CXTPTabManager*)(void*)val, num);
                            if (val2 == null)
                            {
                                continue;
                            }
                            int num4;
                            // num4 is 1 only for the selected item, and that item never reaches
                            // the PostMessageA below, so the value posted there is 0.
                            num4 = ((val2 == pSelectedItem) ? 1 : 0);
                            HWND__* hWnd;
                            // Tabs without a window handle, or whose handle maps to no object, are
                            // skipped.
                            hWnd = uyd(val2);
                            if (hWnd == null)
                            {
                                continue;
                            }
                            ptr = uwt(hWnd);
                            if (!(ptr == null) && uvn((CObject*)(void*)ptr, vyn()) != 0)
                            {
                                if (val2 == pSelectedItem)
                                {
                                    val3 = (Dorrinex.CLI.MFC.TNETMDIChild*)(void*)ptr;
                                }
                                else
                                {
                                    PostMessageA((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)ptr + 32))), ilj, (uint)(byte)num4, 0u);
                                }
                            }
                        }
                        if (val3 != null)
                        {
                            PostMessageA((HWND__*)(void*)(*((int*)(void*)((IntPtr)(void*)val3 + 32))), ilj, 1u, 0u);
                        }
                    }
                    else
                    {
                        continue;
                    }
                    return;
                }
            }
        }
    }

    internal unsafe static AFX_MSGMAP* rtp(CAddMdiTabClientWnd* b)
    {
        return rtq();
    }

    internal unsafe static void rtt(CAddContextMenuButton* b)
    {
        vtr((CXTPControlButton*)(void*)b);
    }

    /// <summary>
    /// Runs an action chosen by the mode stored at offset 324, but only when the int at offset 316
    /// is nonzero. Mode 0 calls rtl with the values at 316 and 320, and mode 1 calls rtm with the
    /// value at 316; both need a nonzero value at 320. Mode 2 calls rtn regardless of 320, and any
    /// other mode does nothing. vyp is called in every case, even when no action ran.
    /// </summary>
    internal unsafe static void rtu(CAddContextMenuButton* b)
    {
        uint num;
        num = (uint)(*((int*)(void*)((IntPtr)(void*)b + 316)));
        if (num != 0)
        {
            int num2;
            num2 = *((int*)(void*)((IntPtr)(void*)b + 324));
            if (num2 == 0)
            {
                uint num3;
                num3 = (uint)(*((int*)(void*)((IntPtr)(void*)b + 320)));
                if (num3 != 0)
                {
                    rtl(num, num3);
                }
            }
            else if (num2 == 1)
            {
                if ((uint)(*((int*)(void*)((IntPtr)(void*)b + 320))) != 0)
                {
                    rtm(num);
                }
            }
            else if (num2 == 2)
            {
                rtn(num);
            }
        }
        vyp((CXTPControl*)(void*)b);
    }

    /// <summary>
    /// Bounds-checked element access. The count is at offset 8 and the base of 4-byte slots at
    /// offset 4, so index 2 with base 0x1000 yields 0x1008. A negative or too-large index goes to
    /// AfxThrowInvalidArgException.
    /// </summary>
    internal unsafe static CXTPTabClientWnd.CWorkspace** rtv(aom* b, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *((int*)(void*)((IntPtr)(void*)b + 8)))
        {
            return (CXTPTabClientWnd.CWorkspace**)(void*)(nIndex * 4 + *((int*)(void*)((IntPtr)(void*)b + 4)));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Same checked lookup as rtv.
    /// </summary>
    internal unsafe static CXTPTabClientWnd.CWorkspace** rtw(aom* b, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *((int*)(void*)((IntPtr)(void*)b + 8)))
        {
            return (CXTPTabClientWnd.CWorkspace**)(void*)(nIndex * 4 + *((int*)(void*)((IntPtr)(void*)b + 4)));
        }
        AfxThrowInvalidArgException();
        return null;
    }

    internal unsafe static void rvj()
    {
        khr();
    }

    internal unsafe static void rvn()
    {
        // Registers ipl and keeps the message id in ipo, as rsc does for ilm.
        ipo = RegisterWindowMessageA(ipl);
    }

    internal unsafe static Dorrinex.CLI.BO.TPortalDocumentHandler* rwn(std.dba* b)
    {
        return (Dorrinex.CLI.BO.TPortalDocumentHandler*)(void*)(*((int*)(void*)b));
    }

    /// <summary>
    /// Releases the owned handler. If the stored pointer is nonzero, wag runs on it first and its
    /// 12 bytes are then freed. The slot itself is not cleared here.
    /// </summary>
    internal unsafe static void rwo(std.dba* b)
    {
        Dorrinex.CLI.BO.TPortalDocumentHandler* ptr;
        int num;
        num = *((int*)(void*)b);
        if (num != 0)
        {
            ptr = (Dorrinex.CLI.BO.TPortalDocumentHandler*)num;
            wag(ptr);
            delete(ptr, 12u);
        }
    }

    internal unsafe static TMultiDocumentManager* rwp(std.dbb* b)
    {
        return (TMultiDocumentManager*)(void*)(*((int*)(void*)b));
    }

    /// <summary>
    /// Same release pattern for the manager: war runs first, then 28 bytes are freed, but only when
    /// the stored pointer is nonzero.
    /// </summary>
    internal unsafe static void rwq(std.dbb* b)
    {
        TMultiDocumentManager* ptr;
        int num;
        num = *((int*)(void*)b);
        if (num != 0)
        {
            ptr = (TMultiDocumentManager*)num;
            war(ptr);
            delete(ptr, 28u);
        }
    }

    /// <summary>
    /// Returns the pointer stored in the second slot at offset 4; rws returns the first slot at
    /// offset 0.
    /// </summary>
    internal unsafe static MDStore.Document** rwr(std.dbc* b)
    {
        return (MDStore.Document**)(void*)(*((int*)(void*)((IntPtr)(void*)b + 4)));
    }

    internal unsafe static MDStore.Document** rws(std.dbc* b)
    {
        return (MDStore.Document**)(void*)(*((int*)(void*)b));
    }

    internal unsafe static Dorrinex.CLI.BO.TPortalDocumentHandler** rwt(std.dbd* b)
    {
        return (Dorrinex.CLI.BO.TPortalDocumentHandler**)(void*)b;
    }

    internal unsafe static std.dbe* rwu(std.dbd* b)
    {
        return (std.dbe*)(void*)b;
    }

    /// <summary>
    /// Releases the object given in _Ptr, not the one stored in b: null is ignored, otherwise wag
    /// runs and 12 bytes are freed.
    /// </summary>
    internal unsafe static void rwv(std.dbe* b, Dorrinex.CLI.BO.TPortalDocumentHandler* _Ptr)
    {
        Dorrinex.CLI.BO.TPortalDocumentHandler* ptr;
        ptr = _Ptr;
        if (ptr != null)
        {
            wag(ptr);
            delete(ptr, 12u);
        }
    }

    internal unsafe static TMultiDocumentManager** rww(std.dbf* b)
    {
        return (TMultiDocumentManager**)(void*)b;
    }

    internal unsafe static std.dbg* rwx(std.dbf* b)
    {
        return (std.dbg*)(void*)b;
    }

    internal unsafe static TMultiDocumentManager* rwy(std.dbb* b)
    {
        return (TMultiDocumentManager*)(void*)(*((int*)(void*)b));
    }

    /// <summary>
    /// Releases _Ptr with war and a 28-byte free, skipping null.
    /// </summary>
    internal unsafe static void rwz(std.dbg* b, TMultiDocumentManager* _Ptr)
    {
        TMultiDocumentManager* ptr;
        ptr = _Ptr;
        if (ptr != null)
        {
            war(ptr);
            delete(ptr, 28u);
        }
    }

    /// <summary>
    /// Returns the address of the second slot at offset 4, not its contents; rxb returns the first
    /// slot's address.
    /// </summary>
    internal unsafe static MDStore.Document*** rxa(std.dbh* b)
    {
        return (MDStore.Document***)((IntPtr)(void*)b + 4);
    }

    internal unsafe static MDStore.Document*** rxb(std.dbh* b)
    {
        return (MDStore.Document***)(void*)b;
    }

    internal unsafe static std.clj* rxc(std.clj* b, std.clj* _Al)
    {
        return b;
    }

    /// <summary>
    /// Sets up an empty buffer of pointer slots with room for _Newcapacity entries. All three
    /// fields (begin, current end, capacity end) are cleared first, so a false return for capacity
    /// 0 leaves a valid empty state. Above 1073741823 entries, capacity times 4 no longer fits in
    /// 32 bits, so qiw is called before allocating. For capacity 3, begin and current end equal the
    /// allocation and the capacity end is 12 bytes further.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool rxd(std.cla* b, uint _Newcapacity)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 8)) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823u)
        {
            qiw();
        }
        WFDataEntry** ptr;
        ptr = qjd((std.clj*)(void*)b, _Newcapacity);
        *((int*)(void*)b) = (int)ptr;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = (int)ptr;
        *((int*)(void*)((IntPtr)(void*)b + 8)) = (int)((IntPtr)(void*)ptr + (int)_Newcapacity * 4);
        return true;
    }

    /// <summary>
    /// wag always runs. Bit 0 of A_0 decides whether the 12 bytes are also freed. b is returned in
    /// both cases, and after freeing it no longer points to live memory.
    /// </summary>
    internal unsafe static void* rxe(Dorrinex.CLI.BO.TPortalDocumentHandler* b, uint A_0)
    {
        wag(b);
        if ((A_0 & 1) != 0)
        {
            delete(b, 12u);
        }
        return b;
    }

    /// <summary>
    /// Same as rxe for the manager: war always runs, and the 28-byte free happens only when bit 0
    /// of A_0 is set.
    /// </summary>
    internal unsafe static void* rxf(TMultiDocumentManager* b, uint A_0)
    {
        war(b);
        if ((A_0 & 1) != 0)
        {
            delete(b, 28u);
        }
        return b;
    }

    internal unsafe static Dorrinex.CLI.BO.TPortalDocumentHandler** rxg(std.dbi* b)
    {
        return (Dorrinex.CLI.BO.TPortalDocumentHandler**)(void*)b;
    }

    internal unsafe static std.dbe* rxh(std.dbi* b)
    {
        return (std.dbe*)(void*)b;
    }

    internal unsafe static TMultiDocumentManager** rxi(std.dbj* b)
    {
        return (TMultiDocumentManager**)(void*)b;
    }

    internal unsafe static std.dbg* rxj(std.dbj* b)
    {
        return (std.dbg*)(void*)b;
    }

    internal unsafe static std.dbk* rxk(std.dbh* b)
    {
        return (std.dbk*)(void*)b;
    }

    internal unsafe static std.dbk* rxl(std.dbl* b)
    {
        return (std.dbk*)(void*)b;
    }

    /// <summary>
    /// Stores the pointer, taking no action on whatever the slot held before.
    /// </summary>
    internal unsafe static std.dbb* rxm(std.dbb* b, TMultiDocumentManager* _Ptr)
    {
        *((int*)(void*)b) = (int)_Ptr;
        return b;
    }

    internal unsafe static std.dba* rxn(std.dba* b, Dorrinex.CLI.BO.TPortalDocumentHandler* _Ptr)
    {
        *((int*)(void*)b) = (int)_Ptr;
        return b;
    }

    /// <summary>
    /// Clears the three slots at offsets 0, 4 and 8; the allocator argument is not used.
    /// </summary>
    internal unsafe static std.cli* rxo(std.cli* b, std.clj* _Al)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 8)) = 0;
        return b;
    }

    /// <summary>
    /// Copies the pointer slots in [_First, _Last) with memmove. Three entries move 12 bytes, and
    /// _Dest + 12 is returned.
    /// </summary>
    internal unsafe static WFDataEntry** rxp(std.cla* b, WFDataEntry** _First, WFDataEntry** _Last, WFDataEntry** _Dest)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (WFDataEntry**)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    internal unsafe static std.dbf* rxq(std.dbf* b, TMultiDocumentManager* _Ptr)
    {
        *((int*)(void*)b) = (int)_Ptr;
        return b;
    }

    internal unsafe static std.dbd* rxr(std.dbd* b, Dorrinex.CLI.BO.TPortalDocumentHandler* _Ptr)
    {
        *((int*)(void*)b) = (int)_Ptr;
        return b;
    }

    internal unsafe static std.clj* rxs(std.clj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Clears three slots like rxo; the allocator is ignored.
    /// </summary>
    internal unsafe static std.clq* rxt(std.clq* b, std._One_then_variadic_args_t __unnamed000, std.clj* _Val1)
    {
        *((int*)(void*)b) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 4)) = 0;
        *((int*)(void*)((IntPtr)(void*)b + 8)) = 0;
        return b;
    }

    internal unsafe static WFDataEntry** rxu(WFDataEntry** _First, WFDataEntry** _Last, WFDataEntry** _Dest, std.clj* _Al)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (WFDataEntry**)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    /// <summary>
    /// Copies one pointer value from *c into the slot.
    /// </summary>
    internal unsafe static std.dbj* rxv(std.dbj* b, std._Zero_then_variadic_args_t __unnamed000, TMultiDocumentManager** c)
    {
        *((int*)(void*)b) = *(int*)(void*)c;
        return b;
    }

    internal unsafe static std.dbi* rxw(std.dbi* b, std._Zero_then_variadic_args_t __unnamed000, Dorrinex.CLI.BO.TPortalDocumentHandler** c)
    {
        *((int*)(void*)b) = *(int*)(void*)c;
        return b;
    }

    internal unsafe static std._Really_trivial_ptr_iterator_tag* rxx(std._Really_trivial_ptr_iterator_tag* b, WFDataEntry*** A_0, WFDataEntry*** A_1)
    {
        return b;
    }

    /// <summary>
    /// Tag-dispatched overload of the same pointer-range memmove copy.
    /// </summary>
    internal unsafe static WFDataEntry** rxy(WFDataEntry** _First, WFDataEntry** _Last, WFDataEntry** _Dest, std.clj* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.im __unnamed005)
    {
        uint num;
        num = (uint)((nint)(void*)_Last - (nint)(void*)_First);
        memmove(_Dest, _First, num);
        return (WFDataEntry**)(void*)((IntPtr)(void*)_Dest + (int)num);
    }

    internal unsafe static TMultiDocumentManager** rxz(TMultiDocumentManager** _Arg)
    {
        return _Arg;
    }

    internal unsafe static Dorrinex.CLI.BO.TPortalDocumentHandler** rya(Dorrinex.CLI.BO.TPortalDocumentHandler** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void rzl()
    {
        khr();
    }

    internal unsafe static void rzp()
    {
        // Registers iqs and stores the resulting id in ira.
        ira = RegisterWindowMessageA(iqs);
    }

    /// <summary>
    /// The first int of the event arguments holds the event code that sai examines.
    /// </summary>
    internal unsafe static int rzq(TrayIconEventArgs* b)
    {
        return *((int*)(void*)b);
    }

    /// <summary>
    /// Exposes the flag byte at offset 8, the byte sai sets to 1 when it handles an event.
    /// </summary>
    internal unsafe static bool* rzr(TrayIconEventArgs* b)
    {
        return (bool*)((IntPtr)(void*)b + 8);
    }

    /// <summary>
    /// Events 0, 1 and 3 call saf, while 2, negative codes and anything above 3 are ignored. The
    /// return is 0 whatever the event.
    /// </summary>
    internal unsafe static int sah(OfficeManagerNotificationHelper* b, int @event, TFileEventArgs* args)
    {
        if (@event >= 0)
        {
            if (@event <= 1)
            {
                saf(b);
            }
            else if (@event == 3)
            {
                saf(b);
            }
        }

        return 0;
    }

    /// <summary>
    /// A null argument block gives -1. Subtracting 1 as unsigned makes num &lt;= 1 true only for
    /// codes 1 and 2, because code 0 wraps to uint.MaxValue. Those codes are handled only when the
    /// int at offset 160 is nonzero.
    /// </summary>
    internal unsafe static int sai(OfficeManagerNotificationHelper* b, int @event, TrayIconEventArgs* args)
    {
        if (args == null)
        {
            return -1;
        }
        uint num;
        num = (uint)(*((int*)(void*)args) - 1);
        if (num <= 1 && *((int*)(void*)((IntPtr)(void*)b + 160)) != 0)
        {
            CSystemTray* ptr;
            *((sbyte*)(void*)((IntPtr)(void*)args + 8)) = 1;
            // When the int at 216 is nonzero, the tray object embedded at offset 184 is checked
            // with wax, and waz runs only if that check passes.
            if (*((int*)(void*)((IntPtr)(void*)b + 216)) != 0)
            {
                ptr = (CSystemTray*)((IntPtr)(void*)b + 184);
                if (wax(ptr) != 0)
                {
                    waz(ptr);
                }
            }
            qxw(*((int*)(void*)((IntPtr)(void*)b + 160)));
        }

        return 0;
    }

    /// <summary>
    /// Acts as a one-time latch on the byte at 924. A second call while it is set returns -1
    /// without change, and the first returns 0 after setting it. sak clears the latch.
    /// </summary>
    internal unsafe static int saj(OfficeManagerNotificationHelper* b)
    {
        if (sal(b))
        {
            return -1;
        }
        *((sbyte*)(void*)((IntPtr)(void*)b + 924)) = 1;
        return 0;
    }

    internal unsafe static void sak(OfficeManagerNotificationHelper* b)
    {
        if (sal(b))
        {
            *((sbyte*)(void*)((IntPtr)(void*)b + 924)) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sal(OfficeManagerNotificationHelper* b)
    {
        return *((bool*)(void*)((IntPtr)(void*)b + 924));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sam(OfficeManagerNotificationHelper* b)
    {
        // True when the int at offset 928 is nonzero.
        return *((int*)(void*)((IntPtr)(void*)b + 928)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sar(std.ddd* b, std.ddd* _Right)
    {
        // Iterators compare equal when their stored element pointers match.
        return *((int*)(void*)b) == *(int*)(void*)_Right;
    }

    /// <summary>
    /// Fills a with the pointer stored at offset 4 of b; sat uses offset 0.
    /// </summary>
    internal unsafe static std.dcm* sas(std.dde* b, std.dcm* a)
    {
        *((int*)(void*)a) = *((int*)(void*)((IntPtr)(void*)b + 4));
        return a;
    }

    internal unsafe static std.dcm* sat(std.dde* b, std.dcm* a)
    {
        *((int*)(void*)a) = *((int*)(void*)b);
        return a;
    }

    internal unsafe static void sau(std.dde* b, dcz.dda* _Val)
    {
        sav(b, _Val);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool say(std.ddf* b, std.ddf* _Right)
    {
        return *((int*)(void*)b) == *(int*)(void*)_Right;
    }

    internal unsafe static std.dcn* saz(std.ddg* b, std.dcn* a)
    {
        *((int*)(void*)a) = *((int*)(void*)((IntPtr)(void*)b + 4));
        return a;
    }

    internal unsafe static std.dcn* sba(std.ddg* b, std.dcn* a)
    {
        *((int*)(void*)a) = *((int*)(void*)b);
        return a;
    }

    internal unsafe static void sbb(std.ddg* b, ddb.ddc* _Val)
    {
        sbc(b, _Val);
    }

    internal unsafe static void sbf(std.ddd* b, std.ddd* A_0)
    {
    }

    internal unsafe static std.dcm* sbg(std.dcm* b, dcz.dda* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(void*)b) = (int)_Parg;
        return b;
    }

    internal unsafe static dcz.dda** sbh(std.ddh* b)
    {
        return (dcz.dda**)((IntPtr)(void*)b + 4);
    }

    internal unsafe static dcz.dda** sbi(std.ddh* b)
    {
        return (dcz.dda**)(void*)b;
    }

    internal unsafe static std.ddi* sbj(std.ddh* b)
    {
        return (std.ddi*)(void*)b;
    }

    internal unsafe static std.ddj* sbk(std.ddh* b)
    {
        return (std.ddj*)(void*)b;
    }

    internal unsafe static void sbl(std.dde* b, dcz.dda* A_0, dcz.dda* A_1)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sbm(std.dde* b)
    {
        // Compares the pointers at offsets 8 and 4 and returns true when they differ.
        return ((nint)(*((int*)(void*)((IntPtr)(void*)b + 8))) != (nint)(*((int*)(void*)((IntPtr)(void*)b + 4)))) ? true : false;
    }

    internal unsafe static void sbn(std.ddf* b, std.ddf* A_0)
    {
    }

    /// <summary>
    /// Stores the element pointer; the container argument is ignored.
    /// </summary>
    internal unsafe static std.dcn* sbo(std.dcn* b, ddb.ddc* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(void*)b) = (int)_Parg;
        return b;
    }

    internal unsafe static ddb.ddc** sbp(std.ddk* b)
    {
        return (ddb.ddc**)((IntPtr)(void*)b + 4);
    }

    internal unsafe static ddb.ddc** sbq(std.ddk* b)
    {
        return (ddb.ddc**)(void*)b;
    }

    internal unsafe static std.ddl* sbr(std.ddk* b)
    {
        return (std.ddl*)(void*)b;
    }

    internal unsafe static std.ddm* sbs(std.ddk* b)
    {
        return (std.ddm*)(void*)b;
    }

    internal unsafe static void sbt(std.ddg* b, ddb.ddc* A_0, ddb.ddc* A_1)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sbu(std.ddg* b)
    {
        // Same test as sbm: true when the slots at offsets 8 and 4 hold different values.
        return ((nint)(*((int*)(void*)((IntPtr)(void*)b + 8))) != (nint)(*((int*)(void*)((IntPtr)(void*)b + 4)))) ? true : false;
    }

    internal unsafe static std.ddi* sbv(std.ddn* b)
    {
        return (std.ddi*)(void*)b;
    }

    internal unsafe static std.ddj* sbw(std.ddn* b)
    {
        return (std.ddj*)(void*)b;
    }

    internal unsafe static std.ddd* sbx(std.ddd* b, dcz.dda* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(void*)b) = (int)_Parg;
        return b;
    }

    /// <summary>
    /// Returns the address of the third slot at offset 8. wxg and sbh return the slot at offset 4.
    /// </summary>
    internal unsafe static dcz.dda** sby(std.ddh* b)
    {
        return (dcz.dda**)((IntPtr)(void*)b + 8);
    }

    internal unsafe static dcz.dda** wxg(std.ddh* b)
    {
        return (dcz.dda**)((IntPtr)(void*)b + 4);
    }

    internal unsafe static std.ddl* sbz(std.ddo* b)
    {
        return (std.ddl*)(void*)b;
    }

    internal unsafe static std.ddm* sca(std.ddo* b)
    {
        return (std.ddm*)(void*)b;
    }

    internal unsafe static std.ddf* scb(std.ddf* b, ddb.ddc* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(void*)b) = (int)_Parg;
        return b;
    }

    /// <summary>
    /// Address of the third slot at offset 8; wxk and sbp give offset 4.
    /// </summary>
    internal unsafe static ddb.ddc** scc(std.ddk* b)
    {
        return (ddb.ddc**)((IntPtr)(void*)b + 8);
    }

    internal unsafe static ddb.ddc** wxk(std.ddk* b)
    {
        return (ddb.ddc**)((IntPtr)(void*)b + 4);
    }

    internal unsafe static std.ddi* wxi(std.ddh* b)
    {
        return (std.ddi*)(void*)b;
    }

    internal unsafe static std.ddl* wxm(std.ddk* b)
    {
        return (std.ddl*)(void*)b;
    }

    internal unsafe static std.ddi* wxo(std.ddn* b)
    {
        return (std.ddi*)(void*)b;
    }

    internal unsafe static std.ddl* wxr(std.ddo* b)
    {
        return (std.ddl*)(void*)b;
    }

    internal unsafe static std.ddi* scf(std.ddi* _Val)
    {
        return _Val;
    }

    internal unsafe static dcz.dda* scg(dcz.dda* _Arg)
    {
        return _Arg;
    }

    internal unsafe static dcz.dda* sch(dcz.dda* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std.ddl* sck(std.ddl* _Val)
    {
        return _Val;
    }

    internal unsafe static ddb.ddc* scl(ddb.ddc* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ddb.ddc* scm(ddb.ddc* _Ptr)
    {
        return _Ptr;
    }
}
