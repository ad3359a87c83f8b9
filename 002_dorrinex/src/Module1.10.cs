internal partial class Module1
{
    /// <summary>
    /// Appends one 28-byte element at the vector's current end, read from offset 4 of self. It
    /// copies the leading int, then copies the remainder starting at offset 4 through wmx. Finally
    /// it advances the end pointer by 28 bytes, so the next call writes directly after this
    /// element.
    /// </summary>
    internal static unsafe void rdh(std.csz* self, TMandantListEventData.MandantInfo* value)
    {
        TMandantListEventData.MandantInfo* _Last = *(int*)((nint)self + 4);
        *(int*)_Last = *(int*)value;

        // The int at offset 0 is copied as-is, while the part at offset 4 goes through wmx. The
        // order matters because the end pointer must not move until the whole element is in place.
        wmx((std.ie*)((nint)_Last + 4), (std.ie*)((nint)value + 4));

        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 28;
    }

    /// <summary>
    /// Identity pass-through that returns its argument unchanged.
    /// </summary>
    internal static unsafe crn.cro* rdj(crn.cro* _Arg)
    {
        return _Arg;
    }
    internal static unsafe TMandantListEventData.MandantInfo* rdl(TMandantListEventData.MandantInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds an element in place at _Ptr from source, using the same two-part copy as rdh: the int
    /// at offset 0 directly, and offset 4 onward through wmx. The allocator argument is not used.
    /// </summary>
    internal static unsafe void rdm(std.csd* allocator, TMandantListEventData.MandantInfo* _Ptr, TMandantListEventData.MandantInfo* source)
    {
        *(int*)_Ptr = *(int*)source;

        wmx((std.ie*)((nint)_Ptr + 4), (std.ie*)((nint)source + 4));
    }

    /// <summary>
    /// Assigns _Val into an existing element with the same two-part copy and returns self so
    /// assignments can be chained.
    /// </summary>
    internal static unsafe TMandantListEventData.MandantInfo* wwl(TMandantListEventData.MandantInfo* self, TMandantListEventData.MandantInfo* _Val)
    {
        *(int*)self = *(int*)_Val;

        wmx((std.ie*)((nint)self + 4), (std.ie*)((nint)_Val + 4));

        return self;
    }

    /// <summary>
    /// Forwards straight to khr with no other work.
    /// </summary>
    internal static unsafe void rez()
    {
        khr();
    }
    /// <summary>
    /// Registers the message named by idb with RegisterWindowMessageA. The returned message id is
    /// stored in the shared field idf, where other code can read it.
    /// </summary>
    internal static unsafe void rfd()
    {
        idf = RegisterWindowMessageA(idb);
    }

    /// <summary>
    /// Zeroes the three 4-byte fields of a CCmdParam and returns it, so the object starts with no
    /// pointers and no storage.
    /// </summary>
    internal static unsafe CCmdParam* rff(CCmdParam* self)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }

    /// <summary>
    /// Decides whether a command-line token is a switch. It is one only when it is at least two
    /// characters long, starts with '-' and its second character is not a digit.
    /// </summary>
    internal static unsafe bool rfg(CCmdLine* self, sbyte* pParam)
    {
        // A null token is never a switch.
        if (pParam == null)
        {
            return false;
        }

        // Walks to the terminating zero to get the string length without calling strlen.
        sbyte* end = pParam;
        sbyte firstChar = *pParam;

        if (firstChar != 0)
        {
            do
            {
                end = (sbyte*)((nint)end + 1);
            }
            while (*end != 0);
        }

        // One-character and empty tokens are rejected. For "-", end - pParam is 1, so the result
        // is false.
        if ((nint)end - (nint)pParam <= 1)
        {
            return false;
        }

        // 45 is '-'. For "-v", isdigit('v') is 0 and the result is true; for "-5", it is false, so
        // negative numbers are treated as values rather than switches.
        if (firstChar == 45)
        {
            return isdigit(*(sbyte*)((nint)pParam + 1)) == 0;
        }

        return false;
    }

    /// <summary>
    /// Returns the address 16 bytes past the node that the iterator at self points to, which is
    /// where this tree's nodes keep their value.
    /// </summary>
    internal static unsafe std.aqf* rfl(std.aey* self)
    {
        return *(int*)self + 16;
    }

    /// <summary>
    /// Clears the iterator so it points at no node.
    /// </summary>
    internal static unsafe std.aey* lty(std.aey* self)
    {
        *(int*)self = 0;

        return self;
    }

    /// <summary>
    /// Reads the int at offset 4, the element count kept by this container.
    /// </summary>
    internal static unsafe uint rfn(std.qv* self)
    {
        return (uint)(*(int*)((nint)self + 4));
    }
    /// <summary>
    /// Indexes an array of 24-byte elements whose base pointer sits at offset 0. For example, _Pos
    /// 3 gives base + 72.
    /// </summary>
    internal static unsafe std.ie* rfo(std.qb* self, uint _Pos)
    {
        return (int)(_Pos * 24u) + *(int*)self;
    }
    internal static unsafe std.aqf* rfp(std.iy* self)
    {
        return *(int*)self + 16;
    }
    internal static unsafe std.iy* luz(std.iy* self)
    {
        *(int*)self = 0;

        return self;
    }

    internal static unsafe std.aew* wod(std.acn* self)
    {
        return (std.aew*)self;
    }
    internal static unsafe std.aco* rfq(std.acn* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe std.ie* rfr(std.qv* self, std.aex* _Pnode)
    {
        return (std.ie*)((nint)_Pnode + 16);
    }
    /// <summary>
    /// Wraps the lower-bound node found by rfx into the result iterator.
    /// </summary>
    internal static unsafe std.aey* rfs(std.qv* self, std.aey* result, std.ie* _Keyval)
    {
        *(int*)result = rfx(self, _Keyval);
        return result;
    }
    internal static unsafe std.agz* wpa(std.agy* self)
    {
        return (std.agz*)self;
    }
    internal static unsafe std.aco* rft(std.agy* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe std.aew* wpb(std.agz* self)
    {
        return (std.aew*)self;
    }
    internal static unsafe std.aia* lvn(std.aia* self)
    {
        *(int*)self = 0;

        return self;
    }

    internal static unsafe std.ie* rfu(std.qv* self, std.aqf* _Val)
    {
        return (std.ie*)_Val;
    }
    /// <summary>
    /// Negates mxu, so this returns true exactly when mxu reports false for the two operands.
    /// </summary>
    internal static unsafe bool okh(std.ie* _Left, sbyte* _Right)
    {
        return !mxu(_Left, _Right);
    }
    /// <summary>
    /// Forwards an insert of _Val to rgd with a default tag value and no hint, and hands back the
    /// result that rgd fills in.
    /// </summary>
    internal static unsafe std.cux* rfw(
        std.qv* self,
        std.cux* result,
        std.aqf* _Val
    )
    {
        std._Not_a_node_tag _NFirst;
        rgd(self, result, false, _Val, _NFirst);
        return result;
    }

    /// <summary>
    /// Lower-bound search over a binary tree with this layout: left child at +0, root (read from
    /// the head) at +4, right child at +8, nil flag byte at +13 and key at +16. It returns the
    /// first node whose key is not less than _Keyval, or the head node when every key is smaller.
    /// </summary>
    internal static unsafe std.aex* rfx(
        std.qv* self,
        std.ie* _Keyval)
    {
        std.aex* _Trynode;
        // The head node is the starting answer, so a missing key or an empty tree returns the
        // head.
        std.aex* _Wherenode = *(int*)self;
        _Trynode = *(int*)((nint)_Wherenode + 4);

        // A nonzero byte at offset 13 marks a nil sentinel. When the root is already nil, the tree
        // is empty and the loop is skipped.
        if (*(sbyte*)((nint)_Trynode + 13) == 0)
        {
            do
            {
                // When the node's key sorts before the wanted key, the search moves right and
                // keeps the current answer.
                if (ngh((std.ie*)((nint)_Trynode + 16), _Keyval) < 0)
                {
                    _Trynode = *(int*)((nint)_Trynode + 8);
                }
                else
                {
                    // Otherwise this node becomes the best candidate so far and the search
                    // continues to the left, looking for a smaller key that still qualifies.
                    _Wherenode = _Trynode;
                    _Trynode = *(int*)_Trynode;
                }
            }
            while (*(sbyte*)((nint)_Trynode + 13) == 0);
        }

        return _Wherenode;
    }

    internal static unsafe std.ie* rfy(std.aqf* _Val)
    {
        return (std.ie*)_Val;
    }
    /// <summary>
    /// Overload taking a source object; it delegates the work to lei and returns self.
    /// </summary>
    internal static unsafe CCmdParam* rff(
        CCmdParam* self,
        CCmdParam* _Right)
    {
        lei((std.qb*)self, (std.qb*)_Right);
        return self;
    }
    /// <summary>
    /// Ordering predicate: true when _Left sorts strictly before _Right according to ngh.
    /// </summary>
    internal static unsafe bool rfz(
        std.qv* self,
        std.ie* _Left,
        std.ie* _Right)
    {
        return ngh(_Left, _Right) < 0;
    }
    internal static unsafe std.aco* wwn(std.acn* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe std.adx* rga(std.adx* self, std.adx* _Al)
    {
        return self;
    }
    internal static unsafe std.aco* wwo(std.agy* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe CCmdParam* rgb(CCmdParam* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.aqf* rgc(std.aqf* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Clears the three pointer fields. The allocator argument is ignored.
    /// </summary>
    internal static unsafe std.adw* rge(std.adw* self, std.adx* _Al)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }
    /// <summary>
    /// Resets the iterator through rgi and returns it.
    /// </summary>
    internal static unsafe std.aey* rgf(std.aey* self)
    {
        rgi((std.aia*)self);
        return self;
    }
    internal static unsafe void rgg(std.qv* self, std._Not_a_node_tag _Param_1)
    {
    }
    internal static unsafe std.iy* rgh(std.iy* self)
    {
        rgi((std.aia*)self);
        return self;
    }
    internal static unsafe std.aqf* rgj(std.aqf* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.adx* rgn(std.adx* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Clears the three pointer fields and ignores the tag and allocator arguments.
    /// </summary>
    internal static unsafe std.agj* rgo(
        std.agj* self,
        std._One_then_variadic_args_t _Param_1,
        std.adx* _Val1)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }
    /// <summary>
    /// Returns a fixed limit that does not depend on self.
    /// </summary>
    internal static unsafe uint rgp(std.qv* self)
    {
        return 82595524u;
    }
    internal static unsafe uint rgq(std.aha* allocator)
    {
        return 82595524u;
    }
    internal static unsafe std.aha* wpc(std.acn* self)
    {
        return (std.aha*)self;
    }
    internal static unsafe std.aha* wpk(std.agz* self)
    {
        return (std.aha*)self;
    }
    /// <summary>
    /// Builds a new node for _Val through rgu. The tag argument only selects this overload.
    /// </summary>
    internal static unsafe std.aex* rgr(
        std.qv* self,
        std._Not_a_node_tag _Param_1,
        std.aqf* _Val)
    {
        return rgu((std.acn*)self, _Val);
    }
    internal static unsafe std.aey* rgs(std.aey* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.aey* rgt(std.aey* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Releases a tree node by passing its fixed 52-byte size to mai.
    /// </summary>
    internal static unsafe void rgv(std.acn* self, std.aex* _Pnode)
    {
        mai((void*)_Pnode, 52u);
    }
    /// <summary>
    /// Move-assigns a CCmdParam by moving its three pointer fields through wwq.
    /// </summary>
    internal static unsafe CCmdParam* wwp(CCmdParam* self, CCmdParam* _Right)
    {
        wwq((std.qb*)self, (std.qb*)_Right);
        return self;
    }
    /// <summary>
    /// Takes over all three pointer fields from _Right and then zeroes them in _Right. After the
    /// call, only self refers to the storage, and _Right is left empty.
    /// </summary>
    internal static unsafe std.qb* wwq(std.qb* self, std.qb* _Right)
    {
        *(int*)self = *(int*)_Right;

        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);

        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);

        *(int*)_Right = 0;

        *(int*)((nint)_Right + 4) = 0;

        *(int*)((nint)_Right + 8) = 0;

        return self;
    }
    /// <summary>
    /// Same transfer as wwq, selected by the tag argument and without a return value.
    /// </summary>
    internal static unsafe void rgz(std.qb* self, std.qb* _Right, std.im tag)
    {
        *(int*)self = *(int*)_Right;

        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);

        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);

        *(int*)_Right = 0;

        *(int*)((nint)_Right + 4) = 0;

        *(int*)((nint)_Right + 8) = 0;
    }
    internal static unsafe void rha(std.adw* self, std.adw* _Right)
    {
    }
    internal static unsafe std.adx* rhb(std.adx* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.qb* rhc(std.qb* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// ANSI wrapper that reads an integer from an INI file through GetPrivateProfileIntA, returning
    /// nDefault when the key is absent.
    /// </summary>
    internal static unsafe uint GetPrivateProfileInt(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName)
    {
        return GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
    }
    /// <summary>
    /// ANSI wrapper over DeleteFileA, which returns nonzero on success.
    /// </summary>
    internal static unsafe int DeleteFile(sbyte* lpFileName)
    {
        return DeleteFileA(lpFileName);
    }
    /// <summary>
    /// Finds the last occurrence of character _c with _mbsrchr, which treats the string as
    /// multibyte, and returns a pointer to it or null.
    /// </summary>
    internal static unsafe sbyte* _tcsrchr(sbyte* _s1, uint _c)
    {
        return (sbyte*)_mbsrchr((byte*)_s1, _c);
    }
    /// <summary>
    /// Same multibyte last-occurrence search as _tcsrchr under another name.
    /// </summary>
    internal static unsafe sbyte* wwr(sbyte* _S, uint _C)
    {
        return (sbyte*)_mbsrchr((byte*)_S, _C);
    }
    /// <summary>
    /// Returns the current time from _time64 and also stores it through _Time when that pointer is
    /// non-null.
    /// </summary>
    internal static unsafe long rhd(long* _Time)
    {
        return _time64(_Time);
    }
    internal static unsafe void rip()
    {
        khr();
    }
    /// <summary>
    /// Returns a pointer to the byte at offset 1 of the PtTime.
    /// </summary>
    internal static unsafe sbyte* rit(PtTime* self)
    {
        return (sbyte*)((nint)self + 1);
    }
    /// <summary>
    /// Returns a pointer to the byte at offset 2 of the PtTime.
    /// </summary>
    internal static unsafe sbyte* riu(PtTime* self)
    {
        return (sbyte*)((nint)self + 2);
    }
    /// <summary>
    /// Returns a pointer to the byte at offset 5 of the PtDateTime.
    /// </summary>
    internal static unsafe sbyte* riv(PtDateTime* self)
    {
        return (sbyte*)((nint)self + 5);
    }
    /// <summary>
    /// Returns a pointer to the byte at offset 6 of the PtDateTime.
    /// </summary>
    internal static unsafe sbyte* riw(PtDateTime* self)
    {
        return (sbyte*)((nint)self + 6);
    }
    /// <summary>
    /// Registers the message named by ifm and keeps its id in the shared field ifq.
    /// </summary>
    internal static unsafe void rix()
    {
        ifq = RegisterWindowMessageA(ifm);
    }
    internal static unsafe void DllNotificationHandler(uint NotificationReason, _LDR_DLL_NOTIFICATION_DATA* NotificationData, void* Context)
    {
    }
    /// <summary>
    /// Treats self as the underlying tree type and hands it to rjr.
    /// </summary>
    internal static unsafe void riz(std.cwn* self)
    {
        rjr((std.cwx*)self);
    }
    /// <summary>
    /// Exception filter entry point that forwards to rji with false and 0 as the extra arguments
    /// and returns rji's result.
    /// </summary>
    internal static unsafe int rjj(_EXCEPTION_POINTERS* pExceptionInfo)
    {
        return rji(pExceptionInfo, false, 0);
    }
    /// <summary>
    /// MiniDumpWriteDump callback. It returns 1 to keep callbacks coming and 0 to stop. It also
    /// edits the module write flags so that unneeded module data is left out of the dump.
    /// </summary>
    internal static unsafe int MyMiniDumpCallback(void* pParam, _MINIDUMP_CALLBACK_INPUT* pInput, _MINIDUMP_CALLBACK_OUTPUT* pOutput)
    {
        int result = 0;

        // When either pointer is null, the result is 0 and the output is left untouched.
        if (pInput == null)
        {
            result = 0;
        }
        else if (pOutput != null)
        {
            // Offset 8 of MINIDUMP_CALLBACK_INPUT, in its 32-bit layout, is CallbackType. Value 0
            // is ModuleCallback.
            switch (*(int*)((nint)pInput + 8))
            {
                case 0:
                    // When ifu is clear, the module is kept but its data section is cleared unless
                    // IsDataSectionNeeded says otherwise.
                    if (!ifu)
                    {
                        // Offset 12 is the start of the module callback data; its first field is
                        // the module's full path.
                        if (!IsDataSectionNeeded(*(int*)((nint)pInput + 12)))
                        {
                            *(int*)pOutput = *(int*)pOutput & -3;
                        }
                    }
                    else
                    {
                        // When ifu is set, the module write flags are checked for bit 0x10,
                        // ModuleReferencedByMemory.
                        uint flags = (uint)(*(int*)pOutput);

                        // Modules not referenced by memory have ModuleWriteModule (bit 1) cleared,
                        // which leaves them out of the dump.
                        if ((flags & 16u) == 0u)
                        {
                            *(int*)pOutput = (int)flags & -2;
                        }
                    }

                    // Module callbacks always return 1 so that dump writing continues.
                    result = 1;

                    break;

                case 1:
                    result = 1;

                    break;

                case 2:
                    result = 1;

                    break;

                case 3:
                    result = 1;
                    break;

                case 4:
                    result = 1;

                    break;

                // CallbackType 5 is MemoryCallback. Returning 0 tells the writer that no extra
                // memory ranges are added.
                case 5:
                    result = 0;
                    break;
            }
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Iterator inequality: compares the stored node pointers.
    /// </summary>
    internal static unsafe bool rjk(std.cwb* self, std.cwb* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }
    internal static unsafe bool rjl(std.cwb* self, std.cwb* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }
    /// <summary>
    /// Address of the value 16 bytes into the current node.
    /// </summary>
    internal static unsafe std.cww* rjn(std.cwv* self)
    {
        return *(int*)self + 16;
    }
    /// <summary>
    /// Returns an iterator to the head node held in self's first field.
    /// </summary>
    internal static unsafe std.cwv* rjp(std.cwx* self, std.cwv* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Zeroes the head pointer and the size, then asks rme for a fresh head node. The order matters
    /// because rme is given the cleared object.
    /// </summary>
    internal static unsafe std.cwn* rjt(std.cwn* self)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)self = rme((std.cxe*)self);

        return self;
    }

    internal static unsafe bool rju(std.cwy* self, std.cwy* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }
    /// <summary>
    /// Dereferences the vector iterator to the ExceptionConfig it points at.
    /// </summary>
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rjw(std.cwz* self)
    {
        return *(int*)self;
    }
    /// <summary>
    /// Iterator at the vector's end: the size pointer at offset 4.
    /// </summary>
    internal static unsafe std.cwz* rjx(std.cxa* self, std.cwz* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    /// <summary>
    /// Iterator at the vector's first element, at offset 0.
    /// </summary>
    internal static unsafe std.cwz* rjy(std.cxa* self, std.cwz* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe void rjz(std.cxa* self, DorrinexDumpConfiguration.ExceptionConfig* _Val)
    {
        rka(self, _Val);
    }
    internal static unsafe void rkc(std.cxa* self)
    {
        rky(self);
    }
    /// <summary>
    /// Empty vector: first, last and capacity-end pointers all set to zero.
    /// </summary>
    internal static unsafe std.cxa* rkd(std.cxa* self)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }
    internal static unsafe std.cww* rke(std.cww* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Advances the list/tree iterator through rlu and returns it.
    /// </summary>
    internal static unsafe std.cwv* rjm(std.cwv* self)
    {
        rlu((std.cxl*)self);
        return self;
    }
    internal static unsafe std.cww* rkf(std.cwv* self)
    {
        return *(int*)self + 16;
    }
    /// <summary>
    /// Points the iterator at _Pnode. _Plist is accepted but not stored.
    /// </summary>
    internal static unsafe std.cwv* rkg(std.cwv* self, std.cxc* _Pnode, std.cxd* _Plist)
    {
        *(int*)self = _Pnode;
        return self;
    }

    internal static unsafe std.cxc** rkh(std.cxd* self)
    {
        return *(int*)self;
    }
    internal static unsafe std.cxd* rki(std.cxe* self)
    {
        return (std.cxd*)self;
    }
    internal static unsafe std.aco* rkj(std.cxe* self)
    {
        return (std.aco*)self;
    }
    /// <summary>
    /// Releases the head node that the first field points to, passing the 44-byte node size to mai.
    /// </summary>
    internal static unsafe void rkk(std.cxe* self)
    {
        mai(*(int*)self, 44u);
    }
    internal static unsafe std.ie* rkl(std.cwx* self, std.cxc* _Pnode)
    {
        return (std.ie*)((nint)_Pnode + 16);
    }
    /// <summary>
    /// Finds the lower bound of _Keyval with rmz and returns it as an iterator.
    /// </summary>
    internal static unsafe std.cwv* rkn(std.cwx* self, std.cwv* result, std.ie* _Keyval)
    {
        *(int*)result = rmz(self, _Keyval);
        return result;
    }
    internal static unsafe std.cwx* rko(std.cwx* self, std.aco* _Parg)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)self = rme((std.cxe*)self);

        return self;
    }
    internal static unsafe bool rkp(std.cwy* self, std.cwy* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rkq(std.cwy* self)
    {
        return *(int*)self;
    }
    /// <summary>
    /// Pre-increment: advances the pointer by one 12-byte ExceptionConfig.
    /// </summary>
    internal static unsafe std.cwz* rjv(std.cwz* self)
    {
        *(int*)self = *(int*)self + 12;
        return self;
    }
    internal static unsafe std.cwz* rkr(
        std.cwz* self,
        DorrinexDumpConfiguration.ExceptionConfig* _Parg,
        std._Container_base0* _Pvector)
    {
        *(int*)self = _Parg;
        return self;
    }
    /// <summary>
    /// Address of the vector's last pointer (offset 4).
    /// </summary>
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** rks(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)((nint)self + 4);
    }
    /// <summary>
    /// Address of the vector's first pointer (offset 0).
    /// </summary>
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** rkt(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)self;
    }
    internal static unsafe std.cxg* rku(std.cxf* self)
    {
        return (std.cxg*)self;
    }
    internal static unsafe std.cxh* rkv(std.cxf* self)
    {
        return (std.cxh*)self;
    }
    internal static unsafe std.cxf* rkw(std.cxf* self)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }

    internal static unsafe void rkx(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _First,
        DorrinexDumpConfiguration.ExceptionConfig* _Last)
    {
    }
    /// <summary>
    /// Frees the vector's buffer and empties it. The byte count passed to mai is the capacity in
    /// bytes: (end - first) / 12 * 12. A null first pointer means nothing has been allocated, so
    /// nothing happens.
    /// </summary>
    internal static unsafe void rky(std.cxa* self)
    {
        uint first = (uint)(*(int*)self);

        if (first != 0u)
        {
            // For example, first 0x2000 and capacity end 0x2024 give (0x24 / 12) * 12 = 36 bytes,
            // which is three elements.
            mai(
                (void*)first,
                (uint)((*(int*)((nint)self + 8) - (int)first) / 12 *
                12));
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }
    /// <summary>
    /// True when there is spare capacity, that is, when the last pointer is still short of the
    /// capacity end.
    /// </summary>
    internal static unsafe bool rkz(std.cxa* self)
    {
        int result;

        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }
    internal static unsafe std.cxj* rla(std.cxi* self)
    {
        return (std.cxj*)self;
    }
    internal static unsafe std.aco* rlb(std.cxi* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe std.cxd* rlc(std.cxj* self)
    {
        return (std.cxd*)self;
    }
    internal static unsafe std.cwb* rld(std.cwb* self)
    {
        rlu((std.cxl*)self);
        return self;
    }
    internal static unsafe std.cww* rle(std.cwb* self)
    {
        return *(int*)self + 16;
    }
    internal static unsafe std.cwb* rlf(std.cwb* self, std.cxc* _Pnode, std.cxd* _Plist)
    {
        *(int*)self = _Pnode;
        return self;
    }
    /// <summary>
    /// Releases a single 44-byte node through mai.
    /// </summary>
    internal static unsafe void rlg(std.cxe* self, std.cxc* _Pnode)
    {
        mai((void*)_Pnode, 44u);
    }
    /// <summary>
    /// Same head-node setup as rjt: clear both fields and then obtain the head from rme.
    /// </summary>
    internal static unsafe std.cxe* rlh(std.cxe* self, std.aco* _Parg)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)self = rme(self);

        return self;
    }
    internal static unsafe std.ie* rli(std.cwx* self, std.cww* _Val)
    {
        return (std.ie*)_Val;
    }
    internal static unsafe std.cxg* rlk(std.cxk* self)
    {
        return (std.cxg*)self;
    }
    internal static unsafe std.cxh* rll(std.cxk* self)
    {
        return (std.cxh*)self;
    }

    internal static unsafe void rlm(
        std.cwy* self,
        std.cwy* _Right)
    {
    }
    /// <summary>
    /// Advances the const iterator by 12 bytes, one element.
    /// </summary>
    internal static unsafe std.cwy* rln(std.cwy* self)
    {
        *(int*)self = *(int*)self + 12;
        return self;
    }
    internal static unsafe std.cwy* rlo(
        std.cwy* self,
        DorrinexDumpConfiguration.ExceptionConfig* _Parg,
        std._Container_base0* _Pvector)
    {
        *(int*)self = _Parg;
        return self;
    }
    /// <summary>
    /// Address of the capacity-end pointer at offset 8. wxd returns the same address.
    /// </summary>
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** rlp(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)((nint)self + 8);
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** wxd(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)((nint)self + 8);
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** wwu(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)((nint)self + 4);
    }
    internal static unsafe void rlq(std.cxf* self)
    {
    }

    internal static unsafe void rlr(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _First,
        DorrinexDumpConfiguration.ExceptionConfig* _Last)
    {
    }
    /// <summary>
    /// Capacity in elements: (capacity end - first) / 12.
    /// </summary>
    internal static unsafe uint rls(std.cxa* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 12);
    }
    /// <summary>
    /// Frees _Count elements by passing _Count * 12 bytes to mai.
    /// </summary>
    internal static unsafe void rlt(std.cxh* self, DorrinexDumpConfiguration.ExceptionConfig* _Ptr, uint _Count)
    {
        mai((void*)_Ptr, _Count * 12u);
    }
    internal static unsafe std.cxl* rlv(
        std.cxl* self,
        std.cxc* _Pnode,
        std.cxd* _Plist)
    {
        *(int*)self = _Pnode;
        return self;
    }
    internal static unsafe std.cxm* rlw(std.cxe* self)
    {
        return (std.cxm*)self;
    }
    /// <summary>
    /// Replaces the head pointer with a new head from rme without releasing the old one, so callers
    /// must own or release the old head first.
    /// </summary>
    internal static unsafe void rlx(std.cxe* self)
    {
        *(int*)self = rme(self);
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig** wwv(std.cxf* self)
    {
        return (DorrinexDumpConfiguration.ExceptionConfig**)self;
    }
    internal static unsafe std.cxg* www(std.cxf* self)
    {
        return (std.cxg*)self;
    }
    internal static unsafe std.cxm* rlz(std.cxj* self)
    {
        return (std.cxm*)self;
    }
    /// <summary>
    /// Address of the right-child link at offset 8 of the head node.
    /// </summary>
    internal static unsafe std.cxc** rmb(std.cxd* self)
    {
        return *(int*)self + 8;
    }
    /// <summary>
    /// Address of the root link at offset 4 of the head node.
    /// </summary>
    internal static unsafe std.cxc** rmc(std.cxd* self)
    {
        return *(int*)self + 4;
    }
    internal static unsafe std.cxg* wxb(std.cxk* self)
    {
        return (std.cxg*)self;
    }
    internal static unsafe std.cxc* rmj(std.cxm* self, uint _Count)
    {
        uint _Bytes = _Count * 44u;
        void* memory;

        // Counts above this limit would make _Count * 44 exceed the uint range. mgg is asked for
        // uint.MaxValue instead of a wrapped-around small size.
        if (97612893u < _Count)
        {
            memory = mgg(uint.MaxValue);
        }
        else if (_Bytes >= 4096u)
        {
            // For example, 100 nodes need 4400 bytes and take the mgg path, while 10 nodes need
            // 440 bytes and use @new.
            memory = mgg(_Bytes);
        }
        else if (_Bytes != 0u)
        {
            memory = @new(_Bytes);
        }
        else
        {
            memory = null;
        }

        return (std.cxc*)memory;
    }

    internal static unsafe void rmk(std.cxm* self, std.cxc* _Ptr, uint _Count)
    {
        mai((void*)_Ptr, _Count * 44u);
    }
    /// <summary>
    /// Builds a pair from a pointer and an int copied out of _Val2. rmn through rmq do the same for
    /// other pointer types.
    /// </summary>
    internal static unsafe std.cxn* rml(std.cxn* self, a.go* _Val1, int* _Val2)
    {
        *(int*)self = _Val1;

        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Creates a node from _Val with rou, then inserts it through rov, using the node's value at
    /// offset 16 as the key. The result receives the outcome.
    /// </summary>
    internal static unsafe std.cxo* rmm(std.cwn* self, std.cxo* result, std.cxn* _Val)
    {
        std.cxc* _Trynode = rou((std.cxe*)self, _Val);
        rov((std.cwx*)self, result, false, (std.cww*)((nint)_Trynode + 16), _Trynode);

        return result;
    }
    internal static unsafe std.cxn* rmn(std.cxn* self, a.av* _Val1, int* _Val2)
    {
        *(int*)self = _Val1;

        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe std.cxn* rmo(std.cxn* self, a.bg* _Val1, int* _Val2)
    {
        *(int*)self = _Val1;

        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe std.cxn* rmp(std.cxn* self, a.bi* _Val1, int* _Val2)
    {
        *(int*)self = _Val1;

        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe std.cxn* rmq(std.cxn* self, a.ax* _Val1, int* _Val2)
    {
        *(int*)self = _Val1;

        *(int*)((nint)self + 4) = *(int*)_Val2;
        return self;
    }
    internal static unsafe std.cxd* rmr(std.cxd* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Searches for _Keyval through rol and returns what it writes into result.
    /// </summary>
    internal static unsafe std.cxo* rms(
        std.cwn* self,
        std.cxo* result,
        std.ie* _Keyval)
    {
        rol(self, result, _Keyval);
        return result;
    }
    internal static unsafe std.cxg* rmt(std.cxg* _Val)
    {
        return _Val;
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rmu(
        DorrinexDumpConfiguration.ExceptionConfig* _Arg)
    {
        return _Arg;
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rmv(
        DorrinexDumpConfiguration.ExceptionConfig* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe std.cww* rmy(std.cww* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same lower-bound walk as rfx, over the tree that stores ExceptionConfig-related nodes. Nodes
    /// have left at +0, parent/root at +4, right at +8, nil flag at +13 and key at +16. The head
    /// node is returned when no key is at least _Keyval.
    /// </summary>
    internal static unsafe std.cxc* rmz(std.cwx* self, std.ie* _Keyval)
    {
        std.cxc* _Trynode;
        std.cxc* _Wherenode = *(int*)self;
        _Trynode = *(int*)((nint)_Wherenode + 4);

        if (*(sbyte*)((nint)_Trynode + 13) == 0)
        {
            do
            {
                if (ngh((std.ie*)((nint)_Trynode + 16), _Keyval) < 0)
                {
                    _Trynode = *(int*)((nint)_Trynode + 8);
                }
                else
                {
                    _Wherenode = _Trynode;
                    _Trynode = *(int*)_Trynode;
                }
            }
            while (*(sbyte*)((nint)_Trynode + 13) == 0);
        }

        return _Wherenode;
    }
    internal static unsafe std.cxk* rna(
        std.cxk* self,
        std._Zero_then_variadic_args_t _Param_1)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;

        return self;
    }
    internal static unsafe void rnb(std.cxm* _Al, std.cxc* _Ptr)
    {
        mai((void*)_Ptr, 44u);
    }
    internal static unsafe std.cxi* rnc(
        std.cxi* self,
        std._One_then_variadic_args_t _Param_1,
        std.aco* _Val1,
        std._Zero_then_variadic_args_t* _Param_3)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        return self;
    }
    internal static unsafe std.ie* rnd(std.cww* _Val)
    {
        return (std.ie*)_Val;
    }
    internal static unsafe void rne(DorrinexDumpConfiguration.ExceptionConfig* _First, DorrinexDumpConfiguration.ExceptionConfig* _Last, std.cxh* _Al)
    {
    }
    internal static unsafe std.cxc** rng(std.cxc** _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Stores the node pointer from _Val into _Ptr, ignoring the allocator.
    /// </summary>
    internal static unsafe void rnh(std.cxm* allocator, std.cxc** _Ptr, std.cxc** _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    internal static unsafe void rnk(std.cxm* allocator, std.cxc* _Ptr, uint _Count)
    {
        mai((void*)_Ptr, _Count * 44u);
    }

    internal static unsafe std.cxd* wws(std.cxe* self)
    {
        return (std.cxd*)self;
    }
    /// <summary>
    /// Strict-weak-ordering predicate built on ngh.
    /// </summary>
    internal static unsafe bool rnl(
        std.cwx* self,
        std.ie* _Left,
        std.ie* _Right)
    {
        return ngh(_Left, _Right) < 0;
    }
    internal static unsafe std.cxg* rnm(std.cxg* self)
    {
        *(int*)self = 0;

        *(int*)((nint)self + 4) = 0;

        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Swaps in a new buffer. It frees the old one, if any, at its full capacity size, then sets
    /// first to _Newvec, last to first + _Newsize * 12 and end to first + _Newcapacity * 12. The
    /// caller must already have moved the elements into _Newvec.
    /// </summary>
    internal static unsafe void rno(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _Newvec,
        uint _Newsize,
        uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);

        if (first != 0u)
        {
            mai(
                (void*)first,
                (uint)((*(int*)((nint)self + 8) - (int)first) / 12 *
                12));
        }
        *(int*)self = _Newvec;

        *(int*)((nint)self + 4) = (int)((int)_Newsize * 12 + (nint)_Newvec);

        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 12 + (nint)_Newvec);
    }
    /// <summary>
    /// Picks a new capacity. It grows by half of the old capacity, but never returns less than
    /// _Newsize. When the growth would pass the limit, it returns _Newsize unchanged.
    /// </summary>
    internal static unsafe uint rnp(std.cxa* self, uint _Newsize)
    {
        uint result;
        uint _Oldcapacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 12);
        uint candidate;
        uint half = _Oldcapacity >> 1;
        // Written as capacity > limit - half so that the test itself cannot overflow.
        if (_Oldcapacity > 357913941u - half)
        {
            result = _Newsize;
        }
        else
        {
            // For example, an old capacity of 4 gives a half of 2 and a grown value of 6. A
            // _Newsize of 5 yields 6, and a _Newsize of 9 yields 9.
            uint grown = half + _Oldcapacity;

            if (grown >= _Newsize)
            {
                candidate = grown;
            }
            else
            {
                candidate = _Newsize;
            }

            result = candidate;
        }

        return result;
    }

    internal static unsafe void rnq(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _First,
        DorrinexDumpConfiguration.ExceptionConfig* _Last,
        DorrinexDumpConfiguration.ExceptionConfig* _Dest)
    {
        // Relocates elements bytewise with memmove, so overlapping source and destination ranges
        // are handled.
        memmove(
            (void*)_Dest,
            (void*)_First,
            (uint)(int)((nint)_Last - (nint)_First));
    }

    /// <summary>
    /// Moves [_First, _Last) to _Dest and returns the address just past the copied bytes. For
    /// example, three elements (36 bytes) return _Dest + 36.
    /// </summary>
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rnr(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _First,
        DorrinexDumpConfiguration.ExceptionConfig* _Last,
        DorrinexDumpConfiguration.ExceptionConfig* _Dest)
    {
        uint _Count = (uint)(int)((nint)_Last - (nint)_First);

        memmove((void*)_Dest, (void*)_First, _Count);

        return (DorrinexDumpConfiguration.ExceptionConfig*)((int)_Count + (nint)_Dest);
    }
    /// <summary>
    /// Upper bound on the element count, matching the limit checked in rnu and rnp.
    /// </summary>
    internal static unsafe uint rns(std.cxa* self)
    {
        return 357913941u;
    }
    /// <summary>
    /// Size in elements: (last - first) / 12.
    /// </summary>
    internal static unsafe uint rnt(std.cxa* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 12);
    }
    internal static unsafe DorrinexDumpConfiguration.ExceptionConfig* rnu(std.cxh* self, uint _Count)
    {
        uint _Bytes = _Count * 12u;
        void* memory;

        // Counts above this limit would wrap _Count * 12, so mgg is asked for uint.MaxValue
        // instead.
        if (357913941u < _Count)
        {
            memory = mgg(uint.MaxValue);
        }
        else if (_Bytes >= 4096u)
        {
            memory = mgg(_Bytes);
        }
        else if (_Bytes != 0u)
        {
            memory = @new(_Bytes);
        }
        else
        {
            memory = null;
        }

        return (DorrinexDumpConfiguration.ExceptionConfig*)memory;
    }
    internal static unsafe std.cxh* rnv(std.cxh* self)
    {
        return self;
    }

    internal static unsafe std.cxj* wwy(std.cxi* self)
    {
        return (std.cxj*)self;
    }
    internal static unsafe std.cxd* wxa(std.cxj* self)
    {
        return (std.cxd*)self;
    }
    internal static unsafe std.aco* wwt(std.cxe* self)
    {
        return (std.aco*)self;
    }
    internal static unsafe uint rnw(std.cxh* allocator)
    {
        return 357913941u;
    }

    internal static unsafe std.cxh* wwx(std.cxf* self)
    {
        return (std.cxh*)self;
    }

    /// <summary>
    /// Tag-selected overload of the bytewise relocation in rnq, using memmove over the byte span of
    /// the range.
    /// </summary>
    internal static unsafe void rnx(
        std.cxa* self,
        DorrinexDumpConfiguration.ExceptionConfig* _First,
        DorrinexDumpConfiguration.ExceptionConfig* _Last,
        DorrinexDumpConfiguration.ExceptionConfig* _Dest,
        std.im tag)
    {
        memmove(
            (void*)_Dest,
            (void*)_First,
            (uint)(int)((nint)_Last - (nint)_First));
    }

    internal static unsafe std.aco* wwz(std.cxi* self)
    {
        return (std.aco*)self;
    }
}
