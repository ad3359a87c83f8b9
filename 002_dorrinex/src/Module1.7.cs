internal partial class Module1
{
    /// <summary>
    /// Zeroes the two 32-bit fields at byte offsets 4 and 8 of the transfer object and leaves the
    /// first four bytes and everything past offset 12 as they were. The EZ and KAPST initializers
    /// apply the same two-field reset to their layouts. None of the matching Release methods undoes
    /// anything, so an Init call carries no cleanup duty.
    /// </summary>
    internal static unsafe void InitLstTransferObject(LST_TransferObject* transfer)
    {
        *(int*)((byte*)transfer + 4) = 0;
        *(int*)((byte*)transfer + 8) = 0;
    }

    /// <summary>
    /// Empty, so releasing after InitLstTransferObject neither frees nor resets the two zeroed
    /// fields.
    /// </summary>
    internal static unsafe void ReleaseLstTransferObject(LST_TransferObject* transfer)
    {
    }

    /// <summary>
    /// Same reset of offsets 4 and 8 as InitLstTransferObject, applied to the EZ layout.
    /// </summary>
    internal static unsafe void InitEzTransferObject(EZ_TransferObject* transfer)
    {
        *(int*)((byte*)transfer + 4) = 0;
        *(int*)((byte*)transfer + 8) = 0;
    }

    internal static unsafe void ReleaseEzTransferObject(EZ_TransferObject* transfer)
    {
    }

    /// <summary>
    /// Same reset of offsets 4 and 8, applied to the KAPST layout.
    /// </summary>
    internal static unsafe void InitKapstTransferObject(KAPST_TransferObject* transfer)
    {
        *(int*)((byte*)transfer + 4) = 0;
        *(int*)((byte*)transfer + 8) = 0;
    }

    internal static unsafe void ReleaseKapstTransferObject(KAPST_TransferObject* transfer)
    {
    }

    /// <summary>
    /// Returns -1 without writing to infos, whatever the year. A caller that reads infos after this
    /// call sees only what the buffer held before.
    /// </summary>
    internal static unsafe int GetMapBaseInfo(TSteuernKommGUI* gui,
        int nJahr,
        SteuMapBaseInfo* infos)
    {
        return -1;
    }

    /// <summary>
    /// Like GetMapBaseInfo, this reports -1 and leaves infos untouched for any year.
    /// </summary>
    internal static unsafe int GetMapFormularSetInfo(TSteuernKommGUI* gui,
        int nJahr,
        SteuMapFormularSetInfo* infos)
    {
        return -1;
    }

    /// <summary>
    /// Also returns -1 with infos untouched, so all three info queries in this group give the same
    /// result.
    /// </summary>
    internal static unsafe int GetFormularInfos(TGSTKommGUI* gui,
        int nJahr,
        Steu_FormularInfos* infos)
    {
        return -1;
    }

    /// <summary>
    /// Delegates entirely to khr, as InitializeGlobalsSecond does, so either entry point runs
    /// exactly the same work.
    /// </summary>
    internal static unsafe void InitializeGlobalsFirst()
    {
        khr();
    }

    /// <summary>
    /// Registers the name held in gse through RegisterWindowMessageA and stores the returned
    /// message ID in gsh. Windows hands back the same ID for the same name in every process and
    /// returns 0 on failure, so gsh is 0 when registration failed.
    /// </summary>
    internal static unsafe void RegisterFirstWindowMessage()
    {
        gsh = RegisterWindowMessageA(gse);
    }

    /// <summary>
    /// Reinterprets the unsigned server value as int for the 32-bit field at offset 4. The bit
    /// pattern is kept, so values above int.MaxValue are stored unchanged and read back as negative
    /// ints.
    /// </summary>
    internal static unsafe void SetDdeServerItemData(TDDEServerItem* item,
        uint server)
    {
        *(int*)((byte*)item + 4) = (int)server;
    }

    /// <summary>
    /// Returns the server pointer itself reinterpreted as a list, so the list must sit at offset 0
    /// of TDDEServer. Nothing is copied; writes through the result change the server.
    /// </summary>
    internal static unsafe CPtrList* GetDdeServerList(TDDEServer* server)
    {
        return (CPtrList*)server;
    }

    /// <summary>
    /// Forwards to kxe with the global pTApp as the first argument and passes kxe's return code
    /// through unchanged.
    /// </summary>
    internal static unsafe int SendMessageHandler(TModulDll* pM,
        TAppMessage* pMessage)
    {
        return kxe(pTApp, pM, pMessage);
    }

    /// <summary>
    /// Calls ozx on the record and reports 0 unconditionally, so the return value never shows how
    /// ozx went.
    /// </summary>
    internal static unsafe int CloseModulDll(ModulDLL* dll)
    {
        ozx(dll);
        return 0;
    }

    /// <summary>
    /// The first pointer-sized field of ModulDLL holds the module, and result receives it before
    /// any check. When that field is null and force is nonzero, ozu is tried, and only a 0 from ozu
    /// counts as success. Returns 0 if the module was already present or ozu returned 0; otherwise
    /// returns -1 with result left null.
    /// </summary>
    internal static unsafe int GetModulDll(ModulDLL* dll,
        TModulDll** result,
        int force)
    {
        TModulDll* modul = *(TModulDll**)dll;
        *result = modul;
        if (modul == null)
        {
            // With force equal to 0, ozu is never called, and a missing module gives -1 straight
            // away.
            if (force != 0 && ozu(dll) == 0)
            {
                *result = *(TModulDll**)dll;
                return 0;
            }

            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Makes two case-insensitive _stricmp comparisons: first against the string at offset 116, the
    /// slot GetPrimaryName copies, then against offset 124, the slot GetAlternateName copies. A
    /// match on the first returns 1 without checking the second. For example, a primary name "ABC"
    /// and a searched name "abc" give 1.
    /// </summary>
    internal static unsafe int IsModulName(ModulDLL* dll,
        PtString* name)
    {
        sbyte* searched = ups(name);
        if (_stricmp(ups((PtString*)((byte*)dll + 116)), searched) == 0)
        {
            return 1;
        }

        // The searched name is fetched through ups a second time, not taken from the earlier
        // result, before the alternate-name comparison.
        searched = ups(name);
        return _stricmp(ups((PtString*)((byte*)dll + 124)), searched) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Matches when the 32-bit value at dll+132 equals the int at index+168 and the 16-bit value at
    /// dll+136 equals the int at index+164. The short is widened to int before comparing, so an
    /// index value outside -32768..32767 can never match.
    /// </summary>
    internal static unsafe int IsMandantenProjekt(ModulDLL* dll,
        MandantenProjektIndex* index)
    {
        if (*(int*)((byte*)dll + 132) == *(int*)((byte*)index + 168) &&
            *(short*)((byte*)dll + 136) == *(int*)((byte*)index + 164))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Same test as the overload above, but against plain nr and vj. The short field at offset 136
    /// is sign-extended, so a stored 5 matches vj 5, and no vj above 32767 matches.
    /// </summary>
    internal static unsafe int IsMandantenProjekt(ModulDLL* dll,
        int nr,
        int vj)
    {
        if (*(int*)((byte*)dll + 132) == nr &&
            *(short*)((byte*)dll + 136) == vj)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Pointer identity against the first field, the same slot GetModulDll reads. Two distinct
    /// module objects never compare equal here, even if their contents match.
    /// </summary>
    internal static unsafe int IsModulDll(ModulDLL* dll,
        TModulDll* modul)
    {
        return *(TModulDll**)dll == modul ? 1 : 0;
    }

    /// <summary>
    /// Hands upi the result and the string at offset 124, the alternate slot that IsModulName
    /// checks second.
    /// </summary>
    internal static unsafe void GetAlternateName(ModulDLL* dll,
        PtString* result)
    {
        upi(result, (PtString*)((byte*)dll + 124));
    }

    /// <summary>
    /// Hands upi the result and the string at offset 116, the primary slot that IsModulName checks
    /// first.
    /// </summary>
    internal static unsafe void GetPrimaryName(ModulDLL* dll,
        PtString* result)
    {
        upi(result, (PtString*)((byte*)dll + 116));
    }

    /// <summary>
    /// When kwd(pTApp) reports true, no change is attempted and 0 is returned. Otherwise kxf's
    /// result is passed back as is.
    /// </summary>
    internal static unsafe int ChangeModul(TModulDll* pModul)
    {
        if (kwd(pTApp))
        {
            return 0;
        }

        return kxf(pTApp, pModul);
    }

    /// <summary>
    /// Writes cx at offset 0 and cy at offset 4. It returns the same pointer so the call can be
    /// used in place of a constructor expression.
    /// </summary>
    internal static unsafe CSize* InitSize(CSize* size,
        int initCX,
        int initCY)
    {
        *(int*)size = initCX;
        *(int*)((byte*)size + 4) = initCY;
        return size;
    }

    /// <summary>
    /// Reads the head node pointer stored at offset 4 of the list. Null means the list is empty,
    /// and GetNext and GetAt reject a null position.
    /// </summary>
    internal static unsafe __POSITION* GetHeadPosition(CStringList* list)
    {
        return *(__POSITION**)((byte*)list + 4);
    }

    /// <summary>
    /// A position is a node pointer, and the node's first field links to the next node. The method
    /// moves rPosition to that next node and returns the string stored at node+8. For a list A→B,
    /// the first call yields A's string and moves to B; the second yields B's and sets the position
    /// to null. A loop must stop at null, because calling again throws through
    /// AfxThrowInvalidArgException.
    /// </summary>
    internal static unsafe ATL.ko* GetNext(CStringList* list,
        __POSITION** rPosition)
    {
        CStringList.CNode* node = *(CStringList.CNode**)rPosition;
        if (node == null)
        {
            AfxThrowInvalidArgException();
        }

        *rPosition = *(__POSITION**)node;
        return (ATL.ko*)((byte*)node + 8);
    }

    /// <summary>
    /// Uses the same node layout as GetNext, reading the string at position+8 without advancing. A
    /// null position throws instead of being dereferenced.
    /// </summary>
    internal static unsafe ATL.ko* GetAt(CStringList* list,
        __POSITION* position)
    {
        if (position == null)
        {
            AfxThrowInvalidArgException();
        }

        return (ATL.ko*)((byte*)position + 8);
    }

    internal static unsafe void InitializeGlobalsSecond()
    {
        khr();
    }

    internal static unsafe void RegisterSecondWindowMessage()
    {
        gua = RegisterWindowMessageA(gtn);
    }

    /// <summary>
    /// Returns 1 only for the three popup kinds listed. Every other control type gives 0, including
    /// values outside the enum's named members.
    /// </summary>
    internal static int IsPopupControlType(XTPControlType controlType)
    {
        switch (controlType)
        {
            case XTPControlType.xtpControlPopup:
            case XTPControlType.xtpControlButtonPopup:
            case XTPControlType.xtpControlSplitButtonPopup:
                return 1;
        }

        return 0;
    }

    /// <summary>
    /// Returns the address of the vector embedded at offset 156, not a copy. The ItemVector helpers
    /// below read its first and last slots directly, so changes through them affect the item.
    /// </summary>
    internal static unsafe std.cbz* GetChildItems(TCommandItem* item)
    {
        return (std.cbz*)((byte*)item + 156);
    }

    internal static unsafe HINSTANCE__* GetModuleInstance(TCommandItem* item)
    {
        return *(HINSTANCE__**)((byte*)item + 8);
    }

    /// <summary>
    /// Plain 32-bit read at offset 148, with no range check against the parent's child vector.
    /// </summary>
    internal static unsafe int GetItemIndex(TCommandItem* item)
    {
        return *(int*)((byte*)item + 148);
    }

    /// <summary>
    /// Each of the three flag getters reads a single byte: offset 113 here, 112 for the secondary
    /// flag and 4 for the primary flag. Any nonzero byte counts as true.
    /// </summary>
    internal static unsafe bool GetTertiaryFlag(TCommandItem* item)
    {
        return *((byte*)item + 113) != 0;
    }

    /// <summary>
    /// Stored as a 32-bit int at offset 168, the same slot GetBarEntryType casts back. A value
    /// outside the enum is kept as is and returned unchanged.
    /// </summary>
    internal static unsafe void SetBarEntryType(TCommandItem* item,
        TBarEntry.BarEntryType type)
    {
        *(int*)((byte*)item + 168) = (int)type;
    }

    internal static unsafe TBarEntry.BarEntryType GetBarEntryType(TCommandItem* item)
    {
        return (TBarEntry.BarEntryType)(*(int*)((byte*)item + 168));
    }

    /// <summary>
    /// Combines the 32-bit fields at offsets 44 and 48 through vhs, with the second reinterpreted
    /// as unsigned. IsSameCommand makes the same combination, so two items with the same pair of
    /// fields always produce the same full ID.
    /// </summary>
    internal static unsafe uint GetFullId(TCommandItem* item)
    {
        return (uint)vhs(*(int*)((byte*)item + 44), (uint)(*(int*)((byte*)item + 48)));
    }

    /// <summary>
    /// Raw field at offset 104, separate from the pair of fields that GetFullId combines.
    /// </summary>
    internal static unsafe uint GetCommandId(TCommandItem* item)
    {
        return (uint)(*(int*)((byte*)item + 104));
    }

    /// <summary>
    /// Returns the address of the work item embedded at offset 36. It stays part of the command
    /// item, which owns it.
    /// </summary>
    internal static unsafe TWorkItem* GetWorkItem(TCommandItem* item)
    {
        return (TWorkItem*)((byte*)item + 36);
    }

    internal static unsafe bool GetSecondaryFlag(TCommandItem* item)
    {
        return *((byte*)item + 112) != 0;
    }

    internal static unsafe bool GetPrimaryFlag(TCommandItem* item)
    {
        return *((byte*)item + 4) != 0;
    }

    internal static unsafe TRibbonGroupOptions* GetRibbonGroupOptions(TCommandItem* item)
    {
        return (TRibbonGroupOptions*)((byte*)item + 116);
    }

    /// <summary>
    /// Reads the root item pointer stored at offset 40. The tree keeps that pointer; this method
    /// allocates nothing.
    /// </summary>
    internal static unsafe TCommandItem* GetRootItem(TCommandTree* tree)
    {
        return *(TCommandItem**)((byte*)tree + 40);
    }

    /// <summary>
    /// Stores only the pointer at offset 48; the tab is neither copied nor released here.
    /// </summary>
    internal static unsafe void SetRibbonTab(TCommandTree* tree,
        CXTPRibbonTab* pTab)
    {
        *(CXTPRibbonTab**)((byte*)tree + 48) = pTab;
    }

    internal static unsafe int GetTreeId(TCommandTree* tree)
    {
        return *(int*)((byte*)tree + 76);
    }

    /// <summary>
    /// GetState and SetState share the 32-bit slot at offset 84, with no check on the value.
    /// </summary>
    internal static unsafe int GetState(TCommandTree* tree)
    {
        return *(int*)((byte*)tree + 84);
    }

    internal static unsafe void SetState(TCommandTree* tree,
        int state)
    {
        *(int*)((byte*)tree + 84) = state;
    }

    /// <summary>
    /// Walks the bars from index count-1 down to 0, with the count taken from vgv. Each bar is
    /// fetched with vhq, converted with vgw and passed to the single-argument DebugDumpControls.
    /// With a count of 0 the loop body never runs.
    /// </summary>
    internal static unsafe void DebugDumpControls(CXTPCommandBars* pBars,
        sbyte* header)
    {
        for (int index = vgv(pBars) - 1; index >= 0; index--)
        {
            DebugDumpControls(vgw((CXTPCommandBar*)vhq(pBars, index)));
        }
    }

    /// <summary>
    /// Equality depends only on the vhs combination of the fields at offsets 44 and 48, exactly as
    /// in GetFullId. Command IDs, flags and every other field are ignored.
    /// </summary>
    internal static unsafe bool IsSameCommand(SameCommandId* comparer,
        TCommandItem* l,
        TCommandItem* r)
    {
        return vhs(*(int*)((byte*)l + 44), (uint)(*(int*)((byte*)l + 48))) ==
            vhs(*(int*)((byte*)r + 44), (uint)(*(int*)((byte*)r + 48)));
    }

    /// <summary>
    /// The map is reinterpreted as its underlying tree type and handed to pgi; the tree must begin
    /// at the map's address.
    /// </summary>
    internal static unsafe void DestroyLargeNodeMap(std.cca* map)
    {
        pgi((std.ccq*)map);
    }

    /// <summary>
    /// Same pattern as DestroyLargeNodeMap, using the small-node tree type and pfy.
    /// </summary>
    internal static unsafe void DestroySmallNodeMap(std.ccb* map)
    {
        pfy((std.cco*)map);
    }

    /// <summary>
    /// Copies field by field: the int at 0, the byte at 4, the ints at 8 and 12, then the two
    /// strings at 16 and 40 through lep. The strings are 24 bytes apart, which matches the string
    /// layout whose length GetStringSize reads at offset 16. Returns target so the call can be
    /// chained.
    /// </summary>
    internal static unsafe TBarLoader.ImageInfo* CopyImageInfo(TBarLoader.ImageInfo* target,
        TBarLoader.ImageInfo* orig)
    {
        *(int*)target = *(int*)orig;
        *((byte*)target + 4) = *((byte*)orig + 4);
        *(int*)((byte*)target + 8) = *(int*)((byte*)orig + 8);
        *(int*)((byte*)target + 12) = *(int*)((byte*)orig + 12);
        lep((std.ie*)((byte*)target + 16), (std.ie*)((byte*)orig + 16));
        lep((std.ie*)((byte*)target + 40), (std.ie*)((byte*)orig + 40));
        return target;
    }

    /// <summary>
    /// The tree sits at owner+80. pgo runs on it first and uoh second, on the same address and in
    /// this fixed order.
    /// </summary>
    internal static unsafe void DestroyEmbeddedTree(std.ccd* owner)
    {
        std.ccd* embedded = (std.ccd*)((byte*)owner + 80);
        pgo(embedded);
        uoh((std.zb*)embedded);
    }

    internal static unsafe void DestroyStringMap(std.cce* map)
    {
        pet((std.ccg*)map);
    }

    internal static unsafe bool StringMapIteratorEquals(std.cbj* left,
        std.cbj* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    /// <summary>
    /// A tree node's value starts 16 bytes past the node pointer, after the node header. Every
    /// Value and Pointer accessor below uses this same offset.
    /// </summary>
    internal static unsafe std.ccf* StringMapIteratorValue(std.cbj* iterator)
    {
        return (std.ccf*)(*(byte**)iterator + 16);
    }

    /// <summary>
    /// The end iterator is the head sentinel pointer held at offset 0 of the tree. A find that
    /// misses returns this same pointer, so comparing against it detects a missing key.
    /// </summary>
    internal static unsafe std.cch* StringTreeEnd(std.ccg* tree,
        std.cch* result)
    {
        *(void**)result = *(void**)tree;
        return result;
    }

    /// <summary>
    /// Offset 4, the element count, starts at 0. The zero at offset 0 is then replaced by the node
    /// that plv returns, which becomes the sentinel StringTreeEnd hands back.
    /// </summary>
    internal static unsafe std.cce* ConstructStringMap(std.cce* map)
    {
        *(int*)map = 0;
        *(int*)((byte*)map + 4) = 0;
        *(std.ccv**)map = plv((std.ccx*)map);
        return map;
    }

    internal static unsafe bool IntMapIteratorNotEquals(std.cbn* left,
        std.cbn* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe std.ccj* IntTreeEnd(std.cci* tree,
        std.ccj* result)
    {
        *(void**)result = *(void**)tree;
        return result;
    }

    internal static unsafe bool ItemConstIteratorNotEquals(std.ccl* left,
        std.ccl* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe bool ItemConstIteratorEquals(std.ccl* left,
        std.ccl* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    /// <summary>
    /// Vector iterators are bare slot pointers, so incrementing moves forward one TCommandItem*
    /// slot. No bounds check is made against the vector's end.
    /// </summary>
    internal static unsafe std.cbi* ItemIteratorIncrement(std.cbi* iterator)
    {
        *(TCommandItem***)iterator = *(TCommandItem***)iterator + 1;
        return iterator;
    }

    internal static unsafe TCommandItem** ItemIteratorDereference(std.cbi* iterator)
    {
        return *(TCommandItem***)iterator;
    }

    internal static unsafe std.cbi* ConstructItemIterator(std.cbi* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    /// <summary>
    /// No bounds check: _Pos must be less than ItemVectorSize, or the returned slot lies outside
    /// the elements.
    /// </summary>
    internal static unsafe TCommandItem** ItemVectorAt(std.cbz* vector,
        uint _Pos)
    {
        return *(TCommandItem***)vector + _Pos;
    }

    /// <summary>
    /// Vectors keep the first slot at offset 0, one past the last element at offset 4, and the end
    /// of storage at offset 8. The size is last minus first in pointer units. For example, first at
    /// 0x1000 and last at 0x100C give 3.
    /// </summary>
    internal static unsafe uint ItemVectorSize(std.cbz* vector)
    {
        return (uint)(*(TCommandItem***)((byte*)vector + 4) - *(TCommandItem***)vector);
    }

    /// <summary>
    /// Copies the slot at offset 4, so begin equals end for an empty vector, including a freshly
    /// constructed one where both are null.
    /// </summary>
    internal static unsafe std.cbi* ItemVectorEnd(std.cbz* vector,
        std.cbi* result)
    {
        *(TCommandItem***)result = *(TCommandItem***)((byte*)vector + 4);
        return result;
    }

    internal static unsafe std.cbi* ItemVectorBegin(std.cbz* vector,
        std.cbi* result)
    {
        *(TCommandItem***)result = *(TCommandItem***)vector;
        return result;
    }

    internal static unsafe bool TreeConstIteratorNotEquals(std.ccm* left,
        std.ccm* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe TCommandTree** TreeConstIteratorDereference(std.ccm* iterator)
    {
        return *(TCommandTree***)iterator;
    }

    internal static unsafe TCommandTree** TreeIteratorDereference(std.cbf* iterator)
    {
        return *(TCommandTree***)iterator;
    }

    internal static unsafe std.cbf* TreeVectorEnd(std.ccn* vector,
        std.cbf* result)
    {
        *(TCommandTree***)result = *(TCommandTree***)((byte*)vector + 4);
        return result;
    }

    internal static unsafe std.cbf* TreeVectorBegin(std.ccn* vector,
        std.cbf* result)
    {
        *(TCommandTree***)result = *(TCommandTree***)vector;
        return result;
    }

    internal static unsafe void TreeVectorPushBack(std.ccn* vector,
        TCommandTree** _Val)
    {
        // Appending goes entirely through pfr, which receives the vector and the address of the
        // pointer to store.
        pfr(vector, _Val);
    }

    /// <summary>
    /// Destruction consists only of TidyTreeVector, so the TCommandTree objects the slots point to
    /// are left alive.
    /// </summary>
    internal static unsafe void DestroyTreeVector(std.ccn* vector)
    {
        TidyTreeVector(vector);
    }

    /// <summary>
    /// All three slots null means size 0 and capacity 0, the state TidyTreeVector also leaves
    /// behind.
    /// </summary>
    internal static unsafe std.ccn* ConstructTreeVector(std.ccn* vector)
    {
        *(int*)vector = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        return vector;
    }

    internal static unsafe bool SmallNodeConstIteratorNotEquals(std.cbk* left,
        std.cbk* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe std.cbg* SmallNodeTreeEnd(std.cco* tree,
        std.cbg* result)
    {
        *(void**)result = *(void**)tree;
        return result;
    }

    /// <summary>
    /// Same construction as ConstructStringMap, with pmb supplying the head node stored at offset
    /// 0.
    /// </summary>
    internal static unsafe std.ccb* ConstructSmallNodeMap(std.ccb* map)
    {
        *(int*)map = 0;
        *(int*)((byte*)map + 4) = 0;
        *(std.cdj**)map = pmb((std.cdl*)map);
        return map;
    }

    internal static unsafe bool LargeNodeConstIteratorNotEquals(std.cbl* left,
        std.cbl* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe bool LargeNodeConstIteratorEquals(std.cbl* left,
        std.cbl* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    internal static unsafe std.ccp* LargeNodeConstIteratorValue(std.cbl* iterator)
    {
        return (std.ccp*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.ccr* LargeNodeTreeEnd(std.ccq* tree,
        std.ccr* result)
    {
        *(void**)result = *(void**)tree;
        return result;
    }

    /// <summary>
    /// Same construction again, with pmh supplying the head node.
    /// </summary>
    internal static unsafe std.cca* ConstructLargeNodeMap(std.cca* map)
    {
        *(int*)map = 0;
        *(int*)((byte*)map + 4) = 0;
        *(std.cdn**)map = pmh((std.cdp*)map);
        return map;
    }

    internal static unsafe std.ie* GetReferencedString(std.bsy* reference)
    {
        return *(std.ie**)reference;
    }

    /// <summary>
    /// Reads the length stored at offset 16 of the string object; the character data is not
    /// scanned.
    /// </summary>
    internal static unsafe uint GetStringSize(std.ie* text)
    {
        return (uint)(*(int*)((byte*)text + 16));
    }

    /// <summary>
    /// Identity helpers like this one and the AddressOf and Forward methods below return their
    /// argument unchanged.
    /// </summary>
    internal static unsafe std.ie* ForwardString(std.ie* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ccp* ForwardLargeNodeValue(std.ccp* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ccf* ForwardStringMapValue(std.ccf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ccf* StringMapIteratorPointer(std.cbj* iterator)
    {
        return (std.ccf*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.ccf* StringTreeIteratorValue(std.cch* iterator)
    {
        return (std.ccf*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.cch* ConstructStringTreeIterator(std.cch* iterator,
        std.ccv* _Pnode,
        std.ccw* _Plist)
    {
        *(std.ccv**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.ccw* GetStringTreeNodes(std.ccx* tree)
    {
        return (std.ccw*)tree;
    }

    internal static unsafe std.aco* GetStringTreeAllocator(std.ccx* tree)
    {
        return (std.aco*)tree;
    }

    internal static unsafe void FreeStringTreeHead(std.ccx* tree)
    {
        mai(*(std.ccv**)tree, 44u);
    }

    internal static unsafe std.ie* StringTreeNodeKey(std.ccg* tree,
        std.ccv* _Pnode)
    {
        return (std.ie*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// pny yields either the matching node or the head sentinel. Compare the result against
    /// StringTreeEnd before reading StringTreeIteratorValue.
    /// </summary>
    internal static unsafe std.cch* StringTreeFind(std.ccg* tree,
        std.cch* result,
        std.ie* _Keyval)
    {
        *(std.ccv**)result = pny(tree, _Keyval);
        return result;
    }

    internal static unsafe std.ccg* ConstructStringTree(std.ccg* tree,
        std.aco* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.ccv**)tree = plv((std.ccx*)tree);
        return tree;
    }

    internal static unsafe bool IntMapIteratorEquals(std.cbn* left,
        std.cbn* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    internal static unsafe std.ccy* IntTreeIteratorValue(std.ccj* iterator)
    {
        return (std.ccy*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.ccj* ConstructIntTreeIterator(std.ccj* iterator,
        std.ccz* _Pnode,
        std.cda* _Plist)
    {
        *(std.ccz**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.cda* GetIntTreeNodes(std.cdb* tree)
    {
        return (std.cda*)tree;
    }

    internal static unsafe std.asr* GetIntTreeAllocator(std.cdb* tree)
    {
        return (std.asr*)tree;
    }

    internal static unsafe int* IntTreeNodeKey(std.cci* tree,
        std.ccz* _Pnode)
    {
        return (int*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// Same contract as StringTreeFind, using pnz: a miss returns the sentinel from IntTreeEnd.
    /// </summary>
    internal static unsafe std.ccj* IntTreeFind(std.cci* tree,
        std.ccj* result,
        int* _Keyval)
    {
        *(std.ccz**)result = pnz(tree, _Keyval);
        return result;
    }

    /// <summary>
    /// Empty: no compatibility check is made, so mixing iterators from different vectors goes
    /// unnoticed.
    /// </summary>
    internal static unsafe void CheckItemIteratorsCompatible(std.ccl* left,
        std.ccl* right)
    {
    }

    internal static unsafe std.ccl* ItemConstIteratorIncrement(std.ccl* iterator)
    {
        *(TCommandItem***)iterator = *(TCommandItem***)iterator + 1;
        return iterator;
    }

    internal static unsafe TCommandItem** ItemConstIteratorDereference(std.ccl* iterator)
    {
        return *(TCommandItem***)iterator;
    }

    internal static unsafe std.ccl* ConstructItemConstIterator(std.ccl* iterator)
    {
        *(int*)iterator = 0;
        return iterator;
    }

    internal static unsafe std.cbi* ConstructItemIterator(std.cbi* iterator,
        TCommandItem** _Parg,
        std._Container_base0* _Pvector)
    {
        *(TCommandItem***)iterator = _Parg;
        return iterator;
    }

    internal static unsafe TCommandItem*** ItemVectorLastSlot(std.cdc* storage)
    {
        return (TCommandItem***)((byte*)storage + 4);
    }

    internal static unsafe TCommandItem*** ItemVectorLastSlotConst(std.cdc* storage)
    {
        return (TCommandItem***)((byte*)storage + 4);
    }

    internal static unsafe TCommandItem*** ItemVectorFirstSlot(std.cdc* storage)
    {
        return (TCommandItem***)storage;
    }

    internal static unsafe TCommandItem*** ItemVectorFirstSlotConst(std.cdc* storage)
    {
        return (TCommandItem***)storage;
    }

    internal static unsafe std.cdd* GetItemVectorAllocator(std.cdc* storage)
    {
        return (std.cdd*)storage;
    }

    internal static unsafe bool TreeConstIteratorEquals(std.ccm* left,
        std.ccm* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    internal static unsafe std.ccm* TreeConstIteratorIncrement(std.ccm* iterator)
    {
        *(TCommandTree***)iterator = *(TCommandTree***)iterator + 1;
        return iterator;
    }

    internal static unsafe std.cbf* TreeIteratorIncrement(std.cbf* iterator)
    {
        *(TCommandTree***)iterator = *(TCommandTree***)iterator + 1;
        return iterator;
    }

    internal static unsafe std.cbf* ConstructTreeIterator(std.cbf* iterator,
        TCommandTree** _Parg,
        std._Container_base0* _Pvector)
    {
        *(TCommandTree***)iterator = _Parg;
        return iterator;
    }

    internal static unsafe TCommandTree*** TreeVectorLastSlot(std.cdf* storage)
    {
        return (TCommandTree***)((byte*)storage + 4);
    }

    internal static unsafe TCommandTree*** TreeVectorFirstSlot(std.cdf* storage)
    {
        return (TCommandTree***)storage;
    }

    internal static unsafe std.cdg* GetTreeVectorAllocator(std.cdf* storage)
    {
        return (std.cdg*)storage;
    }

    internal static unsafe std.cdh* GetTreeVectorAllocatorBase(std.cdf* storage)
    {
        return (std.cdh*)storage;
    }

    internal static unsafe std.cdf* ConstructTreeVectorStorage(std.cdf* storage)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    internal static unsafe void OrphanTreeVectorRange(std.ccn* vector,
        TCommandTree** first,
        TCommandTree** last)
    {
    }

    /// <summary>
    /// When storage exists, passes it to mai with a byte count of capacity times 4 (for example, 5
    /// slots give 20), then nulls all three slots. A second call therefore finds first null and
    /// does nothing.
    /// </summary>
    internal static unsafe void TidyTreeVector(std.ccn* vector)
    {
        TCommandTree** first = *(TCommandTree***)vector;
        if (first != null)
        {
            TCommandTree** end = *(TCommandTree***)((byte*)vector + 8);
            mai(first, (uint)(end - first) << 2);
            *(int*)vector = 0;
            *(int*)((byte*)vector + 4) = 0;
            *(int*)((byte*)vector + 8) = 0;
        }
    }

    /// <summary>
    /// True when the end-of-storage slot at offset 8 differs from the last slot at offset 4,
    /// meaning at least one free slot remains.
    /// </summary>
    internal static unsafe bool TreeVectorHasSpareCapacity(std.ccn* vector)
    {
        return *(int*)((byte*)vector + 8) != *(int*)((byte*)vector + 4);
    }

    internal static unsafe bool SmallNodeConstIteratorEquals(std.cbk* left,
        std.cbk* _Right)
    {
        return *(void**)left == *(void**)_Right;
    }

    internal static unsafe std.cdi* SmallNodeIteratorValue(std.cbg* iterator)
    {
        return (std.cdi*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.cbg* ConstructSmallNodeIterator(std.cbg* iterator,
        std.cdj* _Pnode,
        std.cdk* _Plist)
    {
        *(std.cdj**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.cdk* GetSmallNodeTreeNodes(std.cdl* tree)
    {
        return (std.cdk*)tree;
    }

    internal static unsafe std.cdm* GetSmallNodeTreeComparer(std.cdl* tree)
    {
        return (std.cdm*)tree;
    }

    /// <summary>
    /// Passes the head node to mai with 24 bytes: a 16-byte header plus an 8-byte value whose first
    /// 4 bytes are the uint key read by SmallNodeTreeValueKey.
    /// </summary>
    internal static unsafe void FreeSmallNodeTreeHead(std.cdl* tree)
    {
        mai(*(std.cdj**)tree, 24u);
    }

    internal static unsafe uint* SmallNodeTreeNodeKey(std.cco* tree,
        std.cdj* _Pnode)
    {
        return (uint*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// pob gives the matching node or the sentinel returned by SmallNodeTreeEnd on a miss.
    /// </summary>
    internal static unsafe std.cbg* SmallNodeTreeFind(std.cco* tree,
        std.cbg* result,
        uint* _Keyval)
    {
        *(std.cdj**)result = pob(tree, _Keyval);
        return result;
    }

    internal static unsafe std.cco* ConstructSmallNodeTree(std.cco* tree,
        std.cdm* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.cdj**)tree = pmb((std.cdl*)tree);
        return tree;
    }

    /// <summary>
    /// Unlike the vector iterators, a tree iterator cannot step by pointer arithmetic, so advancing
    /// is delegated to pkp.
    /// </summary>
    internal static unsafe std.cbl* LargeNodeConstIteratorIncrement(std.cbl* iterator)
    {
        pkp((std.cee*)iterator);
        return iterator;
    }

    internal static unsafe std.ccp* LargeNodeConstIteratorPointer(std.cbl* iterator)
    {
        return (std.ccp*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.ccp* LargeNodeIteratorValue(std.ccr* iterator)
    {
        return (std.ccp*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.ccr* ConstructLargeNodeIterator(std.ccr* iterator,
        std.cdn* _Pnode,
        std.cdo* _Plist)
    {
        *(std.cdn**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.cdn** GetLargeNodeTreeHead(std.cdo* nodes)
    {
        return *(std.cdn***)nodes;
    }

    internal static unsafe std.cdo* GetLargeNodeTreeNodes(std.cdp* tree)
    {
        return (std.cdo*)tree;
    }

    internal static unsafe std.cdm* GetLargeNodeTreeComparer(std.cdp* tree)
    {
        return (std.cdm*)tree;
    }

    internal static unsafe void FreeLargeNodeTreeHead(std.cdp* tree)
    {
        // Large-tree nodes are 84 bytes, the 16-byte header plus a 68-byte value that begins with
        // the uint key.
        mai(*(std.cdn**)tree, 84u);
    }

    internal static unsafe uint* LargeNodeTreeNodeKey(std.ccq* tree,
        std.cdn* _Pnode)
    {
        return (uint*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.ccr* LargeNodeTreeFind(std.ccq* tree,
        std.ccr* result,
        uint* _Keyval)
    {
        *(std.cdn**)result = poc(tree, _Keyval);
        return result;
    }

    internal static unsafe std.ccq* ConstructLargeNodeTree(std.ccq* tree,
        std.cdm* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.cdn**)tree = pmh((std.cdp*)tree);
        return tree;
    }

    /// <summary>
    /// Plain unsigned less-than on the keys. The small-node and large-node trees share this
    /// comparer, so both order their keys ascending as unsigned numbers.
    /// </summary>
    internal static unsafe bool IsKeyLess(std.cdm* comparer,
        uint* _Left,
        uint* _Right)
    {
        return *_Left < *_Right;
    }

    internal static unsafe std.ccp* AddressOfLargeNodeValue(std.ccp* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cdi* AddressOfSmallNodeValue(std.cdi* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ccy* AddressOfIntMapValue(std.ccy* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ccf* AddressOfStringMapValue(std.ccf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cdv* GetStringTreeValueBase(std.cdu* tree)
    {
        return (std.cdv*)tree;
    }

    internal static unsafe std.aco* GetStringTreeBaseAllocator(std.cdu* tree)
    {
        return (std.aco*)tree;
    }

    internal static unsafe std.ccw* GetStringTreeValueNodes(std.cdv* tree)
    {
        return (std.ccw*)tree;
    }

    internal static unsafe std.cbj* ConstructStringMapIterator(std.cbj* iterator,
        std.ccv* _Pnode,
        std.ccw* _Plist)
    {
        *(std.ccv**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.ccf* StringTreeIteratorPointer(std.cch* iterator)
    {
        return (std.ccf*)(*(byte**)iterator + 16);
    }

    internal static unsafe void FreeStringTreeNode(std.ccx* tree,
        std.ccv* _Pnode)
    {
        // Each string-tree node is passed to mai with 44 bytes: the 16-byte header plus a value
        // that starts with the string key StringTreeValueKey returns.
        mai(_Pnode, 44u);
    }

    internal static unsafe std.ccx* ConstructStringTreeBase(std.ccx* tree,
        std.aco* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.ccv**)tree = plv(tree);
        return tree;
    }

    internal static unsafe std.ie* StringTreeValueKey(std.ccg* tree,
        std.ccf* _Val)
    {
        return (std.ie*)_Val;
    }

    internal static unsafe std.cdx* GetIntTreeValueBase(std.cdw* tree)
    {
        return (std.cdx*)tree;
    }

    internal static unsafe std.asr* GetIntTreeBaseAllocator(std.cdw* tree)
    {
        return (std.asr*)tree;
    }

    internal static unsafe std.cda* GetIntTreeValueNodes(std.cdx* tree)
    {
        return (std.cda*)tree;
    }

    internal static unsafe std.cbn* ConstructIntMapIterator(std.cbn* iterator,
        std.ccz* _Pnode,
        std.cda* _Plist)
    {
        *(std.ccz**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.ccy* IntTreeIteratorPointer(std.ccj* iterator)
    {
        return (std.ccy*)(*(byte**)iterator + 16);
    }

    internal static unsafe int* IntTreeValueKey(std.cci* tree,
        std.ccy* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.cdd* GetItemAllocator(std.cdy* allocator)
    {
        return (std.cdd*)allocator;
    }

    internal static unsafe std.ccl* ConstructItemConstIterator(std.ccl* iterator,
        TCommandItem** _Parg,
        std._Container_base0* _Pvector)
    {
        *(TCommandItem***)iterator = _Parg;
        return iterator;
    }

    internal static unsafe std.cdd* GetItemVectorAllocatorConst(std.cdc* storage)
    {
        return (std.cdd*)storage;
    }

    internal static unsafe std.cdg* GetTreeAllocator(std.cdz* allocator)
    {
        return (std.cdg*)allocator;
    }

    internal static unsafe std.cdh* GetTreeAllocatorBase(std.cdz* allocator)
    {
        return (std.cdh*)allocator;
    }

    /// <summary>
    /// Empty, like CheckItemIteratorsCompatible, so comparing iterators from different tree vectors
    /// is not detected.
    /// </summary>
    internal static unsafe void CheckTreeIteratorsCompatible(std.ccm* left,
        std.ccm* right)
    {
    }

    internal static unsafe std.ccm* ConstructTreeConstIterator(std.ccm* iterator,
        TCommandTree** _Parg,
        std._Container_base0* _Pvector)
    {
        *(TCommandTree***)iterator = _Parg;
        return iterator;
    }

    internal static unsafe TCommandTree*** TreeVectorEndSlot(std.cdf* storage)
    {
        return (TCommandTree***)((byte*)storage + 8);
    }

    internal static unsafe TCommandTree*** TreeVectorEndSlotConst(std.cdf* storage)
    {
        return (TCommandTree***)((byte*)storage + 8);
    }

    internal static unsafe TCommandTree*** TreeVectorLastSlotConst(std.cdf* storage)
    {
        return (TCommandTree***)((byte*)storage + 4);
    }

    /// <summary>
    /// Does nothing; the storage is handed to mai only by TidyTreeVector.
    /// </summary>
    internal static unsafe void DestroyTreeVectorStorage(std.cdf* storage)
    {
    }

    /// <summary>
    /// Empty, so destroying a range leaves both the slots and the trees they point to untouched.
    /// </summary>
    internal static unsafe void DestroyTreeVectorRange(std.ccn* vector,
        TCommandTree** _First,
        TCommandTree** _Last)
    {
    }

    /// <summary>
    /// Capacity is the end-of-storage slot minus the first slot, in pointer units. It is never
    /// smaller than the size, which uses the last slot at offset 4.
    /// </summary>
    internal static unsafe uint TreeVectorCapacity(std.ccn* vector)
    {
        return (uint)(*(TCommandTree***)((byte*)vector + 8) - *(TCommandTree***)vector);
    }

    internal static unsafe void DeallocateTrees(std.cdh* allocator,
        TCommandTree** _Ptr,
        uint _Count)
    {
        // Converts the slot count to bytes at 4 per pointer, the same arithmetic TidyTreeVector
        // uses.
        mai(_Ptr, _Count << 2);
    }

    internal static unsafe std.ceb* GetSmallNodeTreeValueBase(std.cea* tree)
    {
        return (std.ceb*)tree;
    }

    internal static unsafe std.cdm* GetSmallNodeTreeBaseComparer(std.cea* tree)
    {
        return (std.cdm*)tree;
    }

    internal static unsafe std.cdk* GetSmallNodeTreeValueNodes(std.ceb* tree)
    {
        return (std.cdk*)tree;
    }

    internal static unsafe std.cbk* ConstructSmallNodeConstIterator(std.cbk* iterator,
        std.cdj* _Pnode,
        std.cdk* _Plist)
    {
        *(std.cdj**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.cdi* SmallNodeIteratorPointer(std.cbg* iterator)
    {
        return (std.cdi*)(*(byte**)iterator + 16);
    }

    internal static unsafe void FreeSmallNodeTreeNode(std.cdl* tree,
        std.cdj* _Pnode)
    {
        mai(_Pnode, 24u);
    }

    internal static unsafe std.cdl* ConstructSmallNodeTreeBase(std.cdl* tree,
        std.cdm* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.cdj**)tree = pmb(tree);
        return tree;
    }

    internal static unsafe uint* SmallNodeTreeValueKey(std.cco* tree,
        std.cdi* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.ced* GetLargeNodeTreeValueBase(std.cec* tree)
    {
        return (std.ced*)tree;
    }

    internal static unsafe std.cdm* GetLargeNodeTreeBaseComparer(std.cec* tree)
    {
        return (std.cdm*)tree;
    }

    internal static unsafe std.cdo* GetLargeNodeTreeValueNodes(std.ced* tree)
    {
        return (std.cdo*)tree;
    }

    internal static unsafe std.cbl* ConstructLargeNodeConstIterator(std.cbl* iterator,
        std.cdn* _Pnode,
        std.cdo* _Plist)
    {
        *(std.cdn**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.ccp* LargeNodeIteratorPointer(std.ccr* iterator)
    {
        return (std.ccp*)(*(byte**)iterator + 16);
    }

    internal static unsafe void FreeLargeNodeTreeNode(std.cdp* tree,
        std.cdn* _Pnode)
    {
        // Same 84-byte node size as FreeLargeNodeTreeHead. The head node and ordinary nodes share
        // one layout.
        mai(_Pnode, 84u);
    }

    internal static unsafe std.cdp* ConstructLargeNodeTreeBase(std.cdp* tree,
        std.cdm* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((byte*)tree + 4) = 0;
        *(std.cdn**)tree = pmh(tree);
        return tree;
    }

    internal static unsafe uint* LargeNodeTreeValueKey(std.ccq* tree,
        std.ccp* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.cef* ConstructStringNodeIterator(std.cef* iterator,
        std.ccv* _Pnode,
        std.ccw* _Plist)
    {
        *(std.ccv**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe bool StringMapIteratorNotEquals(std.cbj* left,
        std.cbj* _Right)
    {
        return *(void**)left != *(void**)_Right;
    }

    internal static unsafe std.ccv** GetStringTreeHead(std.ccw* nodes)
    {
        return *(std.ccv***)nodes;
    }

    internal static unsafe std.ceg* GetStringTreeNodeBase(std.ccx* tree)
    {
        return (std.ceg*)tree;
    }

    /// <summary>
    /// Replaces only the head slot with plv's result; unlike ConstructStringTreeBase, it does not
    /// reset the count at offset 4.
    /// </summary>
    internal static unsafe void InitStringTreeHead(std.ccx* tree)
    {
        *(std.ccv**)tree = plv(tree);
    }

    internal static unsafe std.ceh* ConstructIntNodeIterator(std.ceh* iterator,
        std.ccz* _Pnode,
        std.cda* _Plist)
    {
        *(std.ccz**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.ccy* IntMapIteratorValue(std.cbn* iterator)
    {
        return (std.ccy*)(*(byte**)iterator + 16);
    }

    internal static unsafe std.cdd* GetItemAllocatorConst(std.cdy* allocator)
    {
        return (std.cdd*)allocator;
    }
}
