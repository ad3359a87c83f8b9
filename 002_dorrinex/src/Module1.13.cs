/*
 * Gathers helpers for several docking panes and one tree window, along with the inline code of the
 * two containers they use. Pane helpers find tab items by scanning the tab control whose pointer
 * sits at offset 128, comparing the value web returns with a fixed id. They act on a match only
 * when vje is nonzero. An ordered tree keyed by unsigned 32-bit values stores 24-byte nodes whose
 * value begins at offset 16. A vector of 8-byte entries keeps its first, last and end pointers in
 * three consecutive words. Both containers get memory through the same size rule and release it
 * through mai with a byte count.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Rearranges companion panes around the selected tab of a tabbed container. The manager comes
    /// from wds on the base at offset 128, and the selected pane comes from wdl. If vrh reports
    /// 20001 for the selection, every pane that reports 20003 and has a nonzero vty is passed to
    /// vrl and then docked below the selection with vsz. If the selection reports 20002 or 20004,
    /// every pane that reports 20003 with a zero vty is passed to vtb. For any other value, or a
    /// null manager or selection, nothing happens.
    /// </summary>
    internal static unsafe void TabbedContainer_UpdateCompanionPanes(CAddDockingPaneTabbedContainer* container)
    {
        CAddDockingPaneManager* manager = (CAddDockingPaneManager*)wds((CXTPDockingPaneBase*)((byte*)container + 128));
        if (manager != null)
        {
            CXTPDockingPane* selected = wdl((CXTPDockingPaneTabbedContainer*)container);
            if (selected != null)
            {
                int selectedId = vrh(selected);
                if (selectedId == 20001)
                {
                    // The list head is the word at offset 4 of the object wdp returns. It is read
                    // the same way PaneInfoList_GetHeadPosition reads it: each node holds its next
                    // link at offset 0 and its pane pointer at offset 8.
                    __POSITION* position = (__POSITION*)(*(int*)((byte*)wdp((CXTPDockingPaneManager*)manager) + 4));
                    while (position != null)
                    {
                        __POSITION* node = position;
                        // The next link is saved before the pane is handled, so the walk goes on
                        // from that saved link rather than reading the node again after vrl and
                        // vsz have run.
                        position = (__POSITION*)(*(int*)node);
                        CXTPDockingPane* pane = (CXTPDockingPane*)(*(int*)((byte*)node + 8));
                        if (pane != null && vrh(pane) == 20003 && vty(pane) != 0)
                        {
                            vrl((CXTPDockingPaneManager*)manager, pane, 1);
                            // vsz takes the docking-pane base at offset 32 of each pane, not the
                            // pane pointer itself, so both the selected pane and the moved pane
                            // are shifted by 32 first.
                            CXTPDockingPane* selectedBase = (CXTPDockingPane*)((byte*)selected + 32);
                            CXTPDockingPane* paneBase = (CXTPDockingPane*)((byte*)pane + 32);
                            vsz((CXTPDockingPaneManager*)manager, (CXTPDockingPaneBase*)paneBase, XTPDockingPaneDirection.xtpPaneDockBottom, (CXTPDockingPaneBase*)selectedBase);
                        }
                    }
                }
                else if (selectedId == 20002 || selectedId == 20004)
                {
                    __POSITION* position = (__POSITION*)(*(int*)((byte*)wdp((CXTPDockingPaneManager*)manager) + 4));
                    while (position != null)
                    {
                        __POSITION* node = position;
                        position = (__POSITION*)(*(int*)node);
                        CXTPDockingPane* pane = (CXTPDockingPane*)(*(int*)((byte*)node + 8));
                        if (pane != null && vrh(pane) == 20003 && vty(pane) == 0)
                        {
                            vtb((CXTPDockingPaneManager*)manager, pane);
                        }
                    }
                }
            }
        }
    }

    internal static unsafe AFX_MSGMAP* TabbedContainer_GetMessageMap(CAddDockingPaneTabbedContainer* container)
    {
        return sqb();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapConstIterator_NotEquals(std.dik* self, std.dik* _Right)
    {
        // Reports true when the two iterators hold different node addresses. It is the exact
        // inverse of MapConstIterator_Equals.
        return (*(int*)self == *(int*)_Right ? 1 : 0) == 0;
    }

    internal static unsafe std.diy* MapIterator_Arrow(std.dix* self)
    {
        // The value part of a tree node starts 16 bytes into the node, after the three links and
        // the flag bytes. The same offset is used by every dereference helper below.
        return (std.diy*)(*(int*)self + 16);
    }

    /// <summary>
    /// The end iterator is the head node itself, which is the word stored at offset 0 of the map.
    /// </summary>
    internal static unsafe std.dix* Map_End(std.diz* self, std.dix* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// The head pointer and the element count are zeroed first, so the object is in a defined state
    /// when it is passed to srm. The result of srm then becomes the head, the same way
    /// Tree_AllocateHead sets it.
    /// </summary>
    internal static unsafe std.diw* Map_Construct(std.diw* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = srm((std.djd*)self);
        return self;
    }

    internal static unsafe std.diy* ForwardMapValue(std.diy* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MapConstIterator_Equals(std.dik* self, std.dik* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.dix* MapIterator_Construct(std.dix* self)
    {
        // The iterator is set up by srb on its base view and does not take a node.
        srb((std.djg*)self);
        return self;
    }

    internal static unsafe std.diy* MapIterator_Dereference(std.dix* self)
    {
        return (std.diy*)(*(int*)self + 16);
    }

    internal static unsafe std.dix* MapIterator_ConstructFromNode(std.dix* self, std.djb* _Pnode, std.djc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe std.djb** Tree_LeftmostLink(std.djc* self)
    {
        // In this layout the head node's word at offset 0 links to the leftmost node, offset 4 to
        // the root, and offset 8 to the rightmost node. This helper returns the address of the
        // word at offset 0.
        return (std.djb**)(*(int*)self);
    }

    internal static unsafe std.djc* Tree_Data(std.djd* self)
    {
        return (std.djc*)self;
    }

    internal static unsafe void Tree_FreeHead(std.djd* self)
    {
        // Frees the head node that the word at offset 0 points to. Every node, head included, is
        // released as a 24-byte block.
        mai((void*)(*(int*)self), 24u);
    }

    /// <summary>
    /// Builds the map the same way as Map_Construct. The comparer argument is ignored, because
    /// ordering is fixed to the unsigned compare in Map_KeyLess.
    /// </summary>
    internal static unsafe std.diz* Map_ConstructWithComparer(std.diz* self, std.cdm* _Parg)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = srm((std.djd*)self);
        return self;
    }

    internal static unsafe std.djf* TreeComp_ValuePair(std.dje* self)
    {
        return (std.djf*)self;
    }

    internal static unsafe std.djc* TreeValuePair_Data(std.djf* self)
    {
        return (std.djc*)self;
    }

    internal static unsafe std.dik* MapConstIterator_Construct(std.dik* self)
    {
        srb((std.djg*)self);
        return self;
    }

    internal static unsafe std.diy* MapConstIterator_Dereference(std.dik* self)
    {
        return (std.diy*)(*(int*)self + 16);
    }

    internal static unsafe std.dik* MapConstIterator_ConstructFromNode(std.dik* self, std.djb* _Pnode, std.djc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void Tree_FreeNode(std.djd* self, std.djb* _Pnode)
    {
        // Releases one node with its fixed 24-byte size. This matches NodeAllocator_Allocate with
        // a count of one.
        mai((void*)_Pnode, 24u);
    }

    internal static unsafe std.djd* Tree_ConstructWithComparer(std.djd* self, std.cdm* _Parg)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = srm(self);
        return self;
    }

    internal static unsafe std.djg* TreeIterator_ConstructFromNode(std.djg* self, std.djb* _Pnode, std.djc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe std.djh* Tree_Allocator(std.djd* self)
    {
        return (std.djh*)self;
    }

    internal static unsafe void Tree_AllocateHead(std.djd* self)
    {
        *(int*)self = srm(self);
    }

    internal static unsafe std.djh* TreeValuePair_Allocator(std.djf* self)
    {
        return (std.djh*)self;
    }

    internal static unsafe std.djb** Tree_RightmostLink(std.djc* self)
    {
        // The address of the rightmost link is the head node plus 8.
        return (std.djb**)(*(int*)self + 8);
    }

    internal static unsafe std.djb** Tree_RootLink(std.djc* self)
    {
        // The address of the root link is the head node plus 4. Map_LowerBoundNode starts its
        // search from this same word.
        return (std.djb**)(*(int*)self + 4);
    }

    /// <summary>
    /// Frees a whole subtree without rebuilding it. A node whose byte at offset 13 is nonzero ends
    /// the walk and is never freed. For each real node, the subtree linked at offset 8 is erased by
    /// recursion, the loop then moves to the link at offset 0, and the node just left is freed.
    /// Recursion therefore follows only one side per node, and the other side is walked by the
    /// loop.
    /// </summary>
    internal static unsafe void Map_EraseSubtree(std.diz* self, std.djb* _Rootnode)
    {
        std.djb* node = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                Map_EraseSubtree(self, (std.djb*)(*(int*)((byte*)node + 8)));
                node = (std.djb*)(*(int*)node);
                // The node is freed only after its offset-0 link has been read into node, because
                // reading a freed block would be invalid.
                mai((void*)_Rootnode, 24u);
                _Rootnode = node;
            }
            while (*(sbyte*)((byte*)node + 13) == 0);
        }
    }

    internal static unsafe std.djb* NodeAllocator_Allocate(std.djh* allocator, uint _Count)
    {
        uint size = _Count * 24u;
        void* memory;
        if (178956970u < _Count)
        {
            memory = mgg(uint.MaxValue);
        }
        else if (size >= 4096u)
        {
            memory = mgg(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (std.djb*)memory;
    }

    internal static unsafe void NodeAllocator_Deallocate(std.djh* allocator, std.djb* _Ptr, uint _Count)
    {
        // The byte count given to mai is the same count-times-24 product that allocation used, so
        // a caller must pass the same count it allocated with.
        mai((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe __POSITION* PaneInfoList_GetHeadPosition(aos* list)
    {
        // The first node of the pane info list is the word at offset 4 of the list object.
        return (__POSITION*)(*(int*)((byte*)list + 4));
    }

    /// <summary>
    /// Advances an MFC-style position. The next link at offset 0 is written back through rPosition,
    /// and the address of the entry stored at offset 8 of the current node is returned. The caller
    /// must not pass a null position, because the node is read without a check.
    /// </summary>
    internal static unsafe XTP_DOCKINGPANE_INFO* PaneInfoList_GetNext(aos* list, __POSITION** rPosition)
    {
        aos.CNode* node = (aos.CNode*)(*(int*)rPosition);
        *(int*)rPosition = *(int*)node;
        return (XTP_DOCKINGPANE_INFO*)((byte*)node + 8);
    }

    internal static unsafe std.djc* ForwardTreeData(std.djc* _Val)
    {
        return _Val;
    }

    internal static unsafe std.dji* Map_Lookup(std.diw* self, std.dji* result, uint* _Keyval)
    {
        // The lookup is done entirely by sse, which writes into result. This helper only returns
        // that same buffer.
        sse(self, result, _Keyval);
        return result;
    }

    internal static unsafe std.diy* AddressOfMapValue(std.diy* _Val)
    {
        return _Val;
    }

    internal static unsafe void NodeAllocator_DeallocateNode(std.djh* _Al, std.djb* _Ptr)
    {
        mai((void*)_Ptr, 24u);
    }

    internal static unsafe std.dje* TreeComp_Construct(std.dje* self, std._One_then_variadic_args_t oneTag, std.cdm* _Val1, std._Zero_then_variadic_args_t* zeroArgs)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void NodeAllocator_DestroyValue(std.djh* allocator, std.diy* _Ptr)
    {
    }

    internal static unsafe std.djb** AddressOfNodeLink(std.djb** _Val)
    {
        return _Val;
    }

    internal static unsafe void NodeAllocator_ConstructLink(std.djh* allocator, std.djb** _Ptr, std.djb** source)
    {
        *_Ptr = *source;
    }

    internal static unsafe void NodeAllocator_DeallocateNodes(std.djh* allocator, std.djb* _Ptr, uint _Count)
    {
        // Like NodeAllocator_Deallocate, this frees count times 24 bytes.
        mai((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe void NodeAllocator_DestroyLink(std.djh* allocator, std.djb** _Ptr)
    {
    }

    internal static unsafe std.djf* TreeValuePair_Construct(std.djf* self, std._Zero_then_variadic_args_t zeroTag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.djb** ForwardNodeLink(std.djb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.djc* TreeData_Construct(std.djc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe std.djh* NodeAllocator_SelectOnCopy(std.djh* self)
    {
        return self;
    }

    internal static unsafe std.cdm* Tree_Comparer(std.djd* self)
    {
        return (std.cdm*)self;
    }

    /// <summary>
    /// A node's key is the first word of its value, so it sits at node plus 16.
    /// </summary>
    internal static unsafe uint* Map_KeyOfNode(std.diz* self, std.djb* _Pnode)
    {
        return (uint*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// Wraps the node found by Map_LowerBoundNode as an iterator. When no key is large enough, that
    /// node is the head, which equals the end iterator.
    /// </summary>
    internal static unsafe std.dix* Map_LowerBound(std.diz* self, std.dix* result, uint* _Keyval)
    {
        *(int*)result = (int)Map_LowerBoundNode(self, _Keyval);
        return result;
    }

    internal static unsafe std.cdm* TreeComp_Comparer(std.dje* self)
    {
        return (std.cdm*)self;
    }

    /// <summary>
    /// The value pointer doubles as the key pointer, because the unsigned key is the value's first
    /// field.
    /// </summary>
    internal static unsafe uint* Map_KeyOfValue(std.diz* self, std.diy* _Val)
    {
        return (uint*)_Val;
    }

    /// <summary>
    /// ssv builds a detached node from the piecewise arguments. ssw then links it using the hint,
    /// passing the node's value at offset 16 so the key can be compared before insertion.
    /// </summary>
    internal static unsafe std.dix* Map_EmplaceHint(std.diz* self, std.dix* result, std.dik _Where, std.piecewise_construct_t* tag, std.cfb* keyArgs, std.ne* valueArgs)
    {
        std.djb* node = ssv((std.djd*)self, tag, keyArgs, valueArgs);
        ssw(self, result, _Where, (std.diy*)((byte*)node + 16), node);
        return result;
    }

    /// <summary>
    /// Finds the first node whose key is not less than the given key, or the head when there is
    /// none. It starts at the root (head offset 4), keeps the head as the provisional bound, and
    /// stops at a node flagged nonzero at offset 13. For keys 5, 9, 12 and a search for 10, the
    /// search goes right past 5 and 9, records 12 as the bound, and then finds its left link empty,
    /// so it returns 12.
    /// </summary>
    internal static unsafe std.djb* Map_LowerBoundNode(std.diz* self, uint* _Keyval)
    {
        std.djb* node;
        std.djb* bound = (std.djb*)(*(int*)self);
        node = (std.djb*)(*(int*)((byte*)bound + 4));
        if (*(sbyte*)((byte*)node + 13) == 0)
        {
            uint key = (uint)(*(int*)_Keyval);
            do
            {
                // Smaller keys send the search into the link at offset 8 (larger keys). An equal
                // or greater key becomes the new bound, and the search continues through offset 0
                // (smaller keys), which yields the leftmost match.
                if ((uint)(*(int*)((byte*)node + 16)) < key)
                {
                    node = (std.djb*)(*(int*)((byte*)node + 8));
                }
                else
                {
                    bound = node;
                    node = (std.djb*)(*(int*)node);
                }
            }
            while (*(sbyte*)((byte*)node + 13) == 0);
        }
        return bound;
    }

    internal static unsafe uint* ExtractKey(std.diy* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.djc* Tree_DataAlias(std.djd* self)
    {
        return (std.djc*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Map_KeyLess(std.diz* self, uint* _Left, uint* _Right)
    {
        // The order is unsigned, so a key of 0xFFFFFFFF sorts after 1, not before it.
        return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
    }

    internal static unsafe std.djf* TreeComp_ValuePairAlias(std.dje* self)
    {
        return (std.djf*)self;
    }

    internal static unsafe std.djc* TreeValuePair_DataAlias(std.djf* self)
    {
        return (std.djc*)self;
    }

    internal static unsafe std.cdm* Tree_ComparerAlias(std.djd* self)
    {
        return (std.cdm*)self;
    }

    internal static unsafe std.cdm* TreeComp_ComparerAlias(std.dje* self)
    {
        return (std.cdm*)self;
    }

    internal static unsafe std.dix* ForwardMapIterator(std.dix* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dix* MoveMapIterator(std.dix* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dik* MapConstIterator_Initialize(std.dik* self)
    {
        // Both map iterator kinds are set up by stf on the shared base view.
        stf((std.djg*)self);
        return self;
    }

    internal static unsafe std.dik* MapConstIterator_ConstructEmpty(std.dik* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe void Tree_DestroyNode(std.djd* self, std.djb* _Pnode)
    {
        mai((void*)_Pnode, 24u);
    }

    internal static unsafe void Map_FreeNewNode(std.diz* self, std.djb* _Newnode)
    {
        mai((void*)_Newnode, 24u);
    }

    internal static unsafe uint Map_Size(std.diz* self)
    {
        // The element count is the word at offset 4, right after the head pointer.
        return (uint)(*(int*)((byte*)self + 4));
    }

    internal static unsafe std.djg* TreeIterator_ConstructEmpty(std.djg* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.diy* AddressOfValue(std.diy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dix* MapIterator_Initialize(std.dix* self)
    {
        stf((std.djg*)self);
        return self;
    }

    internal static unsafe uint Map_MaxSize(std.diz* self)
    {
        // This is the largest node count for which count times 24 still fits in 32 bits. It
        // matches the guard in NodeAllocator_Allocate.
        return 178956970u;
    }

    internal static unsafe uint NodeAllocator_MaxSize(std.djh* allocator)
    {
        return 178956970u;
    }

    internal static unsafe std.djh* Tree_AllocatorAlias(std.djd* self)
    {
        return (std.djh*)self;
    }

    internal static unsafe std.djh* TreeValuePair_AllocatorAlias(std.djf* self)
    {
        return (std.djh*)self;
    }

    internal static unsafe std.djb* Map_CheckNode(std.diz* self, std.djb* _Node, std.diy* value)
    {
        return _Node;
    }

    internal static unsafe void AktePaneUnit_Initialize()
    {
        khr();
    }

    internal static unsafe void AktePane_RegisterMessage()
    {
        // Stores in a static field the id that Windows returns for the registered message string.
        // The call returns the same id for the same string across processes, and returns zero if
        // registration fails.
        jcd = RegisterWindowMessageA(jbz);
    }

    internal static unsafe AFX_MSGMAP* AktePane_GetMessageMap(AktePane* pane)
    {
        return svl();
    }

    internal static unsafe void AktePane_OnUpdate(AktePane* pane)
    {
    }

    internal static unsafe int AktePane_OnNotify(AktePane* pane, uint wParam, int lParam)
    {
        return 0;
    }

    internal static unsafe void AktePane_Refresh(AktePane* pane)
    {
        // swi runs first, and the pane then falls back to its first tab through
        // AktePane_ShowFirstTab.
        swi(pane);
        AktePane_ShowFirstTab(pane);
    }

    /// <summary>
    /// Scans the tab items in index order, using the count from vyc and the item lookup from vyd.
    /// The tab control pointer sits at pane offset 128 and its item collection at offset 128 inside
    /// it. vee is called on the first item whose web value equals the id and whose vje is nonzero,
    /// and the scan stops there. If nothing qualifies, nothing is called.
    /// </summary>
    internal static unsafe void AktePane_SelectTab(AktePane* pane, uint id)
    {
        int index = 0;
        while (index < vyc(*(int*)((byte*)pane + 128) + 128))
        {
            CXTPTabManagerItem* item = vyd(*(int*)((byte*)pane + 128) + 128, index);
            if (item != null && web(item) == (int)id && vje(item) != 0)
            {
                vee(item);
                return;
            }
            index = index + 1;
        }
    }

    /// <summary>
    /// Uses the same scan as AktePane_SelectTab but ignores vje, so it returns the first item with
    /// a matching web value even when that item could not be selected. It returns null when no item
    /// matches.
    /// </summary>
    internal static unsafe CXTPTabManagerItem* AktePane_FindTab(AktePane* pane, uint id)
    {
        int index = 0;
        while (index < vyc(*(int*)((byte*)pane + 128) + 128))
        {
            CXTPTabManagerItem* item = vyd(*(int*)((byte*)pane + 128) + 128, index);
            if (item != null && web(item) == (int)id)
            {
                return item;
            }
            index = index + 1;
        }
        return null;
    }

    internal static unsafe void AktePane_ShowFirstTab(AktePane* pane)
    {
        // FindTab and SelectTab both scan the list, so the item is looked up twice. The vje check
        // here makes sure SelectTab will find a qualifying item. When tab 30001 is missing or vje
        // is zero, the pane falls back to swg.
        CXTPTabManagerItem* item = AktePane_FindTab(pane, 30001u);
        if (item != null && vje(item) != 0)
        {
            AktePane_SelectTab(pane, 30001u);
        }
        else
        {
            swg(pane);
        }
    }

    internal static unsafe void AktePane_ShowSecondTab(AktePane* pane)
    {
        AktePane_SelectTab(pane, 30002u);
        // After selecting tab 30002, the word at pane offset 136 is passed to wex only when it is
        // nonzero.
        uint target = (uint)(*(int*)((byte*)pane + 136));
        if (target != 0u)
        {
            wex(target);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool VectorConstIterator_Equals(std.dla* self, std.dla* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// The end iterator is the vector's second word, one past the last stored entry.
    /// </summary>
    internal static unsafe std.dkm* Vector_End(std.dlb* self, std.dkm* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    internal static unsafe std.dkm* Vector_Begin(std.dlb* self, std.dkm* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void Vector_PushBack(std.dlb* self, dky.dkz* _Val)
    {
        // All element insertion and any needed growth happens in swo.
        swo(self, _Val);
    }

    internal static unsafe void VectorConstIterator_VerifyCompatible(std.dla* self, std.dla* other)
    {
    }

    internal static unsafe std.dkm* VectorIterator_Construct(std.dkm* self, dky.dkz* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe dky.dkz** VectorData_Last(std.dlc* self)
    {
        return (dky.dkz**)((byte*)self + 4);
    }

    internal static unsafe dky.dkz** VectorData_First(std.dlc* self)
    {
        return (dky.dkz**)self;
    }

    internal static unsafe std.dld* VectorData_AsPair(std.dlc* self)
    {
        return (std.dld*)self;
    }

    internal static unsafe std.dle* VectorData_Allocator(std.dlc* self)
    {
        return (std.dle*)self;
    }

    internal static unsafe void Vector_OrphanRange(std.dlb* self, dky.dkz* first, dky.dkz* last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Vector_HasUnusedCapacity(std.dlb* self)
    {
        int result;
        // Spare capacity exists when the end-of-storage word at offset 8 differs from the
        // one-past-last word at offset 4.
        if (*(int*)((byte*)self + 8) == *(int*)((byte*)self + 4))
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    internal static unsafe std.dld* VectorPair_AsPair(std.dlf* self)
    {
        return (std.dld*)self;
    }

    internal static unsafe std.dle* VectorPair_Allocator(std.dlf* self)
    {
        return (std.dle*)self;
    }

    internal static unsafe std.dla* VectorConstIterator_Construct(std.dla* self, dky.dkz* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe dky.dkz** VectorData_End(std.dlc* self)
    {
        return (dky.dkz**)((byte*)self + 8);
    }

    internal static unsafe dky.dkz** VectorData_LastAlias(std.dlc* self)
    {
        return (dky.dkz**)((byte*)self + 4);
    }

    internal static unsafe std.dld* VectorData_AsPairAlias(std.dlc* self)
    {
        return (std.dld*)self;
    }

    internal static unsafe std.dld* VectorPair_AsPairAlias(std.dlf* self)
    {
        return (std.dld*)self;
    }

    internal static unsafe std.px* IdNamePair_Construct(std.px* self, int* _Val1, a.bbo* _Val2)
    {
        *(int*)self = *_Val1;
        kmy((PtString*)((byte*)self + 4), (sbyte*)_Val2);
        return self;
    }

    internal static unsafe std.dld* ForwardVectorPair(std.dld* _Val)
    {
        return _Val;
    }

    internal static unsafe dky.dkz* ForwardEntry(dky.dkz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dky.dkz* UnfancyEntry(dky.dkz* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Swaps in a new buffer. The old buffer, when there is one, is freed with its full capacity in
    /// bytes. For example, first at 0x1000 and end at 0x1050 give 80 bytes, or ten entries. The
    /// three words are then set to the new first pointer, first plus size times 8, and first plus
    /// capacity times 8. The caller must have moved the entries out already, because no per-entry
    /// release happens here.
    /// </summary>
    internal static unsafe void Vector_ChangeArray(std.dlb* self, dky.dkz* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint oldFirst = (uint)(*(int*)self);
        if (oldFirst != 0u)
        {
            mai((void*)oldFirst, (uint)((int)((uint)(*(int*)((byte*)self + 8)) - oldFirst) >> 3 << 3));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((byte*)self + 4) = (int)_Newsize * 8 + (int)_Newvec;
        *(int*)((byte*)self + 8) = (int)_Newcapacity * 8 + (int)_Newvec;
    }

    /// <summary>
    /// Picks a new capacity of one and a half times the old one, or the requested size if that is
    /// larger. With a capacity of 10, half is 5 and the geometric value is 15, so a request for 12
    /// gets 15 and a request for 20 gets 20. When adding half would exceed 536870911 entries, the
    /// request is returned unchanged, so the sum never overflows.
    /// </summary>
    internal static unsafe uint Vector_CalculateGrowth(std.dlb* self, uint _Newsize)
    {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self) >> 3;
        uint geometric;
        uint half = oldCapacity >> 1;
        if (oldCapacity > 536870911u - half)
        {
            return _Newsize;
        }
        geometric = half + oldCapacity;
        uint growth;
        if (geometric >= _Newsize)
        {
            growth = geometric;
        }
        else
        {
            growth = _Newsize;
        }
        return growth;
    }

    internal static unsafe void Vector_DestroyRange(std.dlb* self, dky.dkz* _First, dky.dkz* _Last)
    {
    }

    internal static unsafe void Vector_MoveRange(std.dlb* self, dky.dkz* _First, dky.dkz* _Last, dky.dkz* _Dest)
    {
        // The whole move is done by syd, whose result is dropped here. Vector_UninitializedMove
        // returns it.
        syd(_First, _Last, _Dest, (std.dle*)self);
    }

    internal static unsafe dky.dkz* Vector_UninitializedMove(std.dlb* self, dky.dkz* _First, dky.dkz* _Last, dky.dkz* _Dest)
    {
        return syd(_First, _Last, _Dest, (std.dle*)self);
    }

    internal static unsafe uint Vector_MaxSize(std.dlb* self)
    {
        return 536870911u;
    }

    internal static unsafe uint Vector_Size(std.dlb* self)
    {
        // Size and capacity both subtract pointers and shift right by 3, because each entry takes
        // 8 bytes. Size uses the last word and capacity uses the end word.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self) >> 3;
    }

    internal static unsafe dky.dkz* EntryAllocator_Allocate(std.dle* allocator, uint _Count)
    {
        uint size = _Count << 3;
        void* memory;
        if (536870911u < _Count)
        {
            memory = mgg(uint.MaxValue);
        }
        else if (size >= 4096u)
        {
            memory = mgg(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (dky.dkz*)memory;
    }

    internal static unsafe void EntryAllocator_Deallocate(std.dle* allocator, dky.dkz* _Ptr, uint _Count)
    {
        // The size passed to mai must be the count the block was allocated with, shifted left by
        // 3.
        mai((void*)_Ptr, _Count << 3);
    }

    internal static unsafe uint EntryAllocator_MaxSize(std.dle* allocator)
    {
        return 536870911u;
    }

    internal static unsafe dky.dkz** VectorData_EndAlias(std.dlc* self)
    {
        return (dky.dkz**)((byte*)self + 8);
    }

    internal static unsafe dky.dkz** VectorData_FirstAlias(std.dlc* self)
    {
        return (dky.dkz**)self;
    }

    internal static unsafe std.dle* VectorData_AllocatorAlias(std.dlc* self)
    {
        return (std.dle*)self;
    }

    internal static unsafe void VectorData_Destroy(std.dlc* self)
    {
    }

    internal static unsafe void Vector_MoveRangeTagged(std.dlb* self, dky.dkz* _First, dky.dkz* _Last, dky.dkz* _Dest, std.im tag)
    {
        syd(_First, _Last, _Dest, (std.dle*)self);
    }

    internal static unsafe uint Vector_Capacity(std.dlb* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self) >> 3;
    }

    internal static unsafe std.dle* VectorPair_AllocatorAlias(std.dlf* self)
    {
        return (std.dle*)self;
    }

    internal static unsafe a.bbo* ForwardName(a.bbo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dky.dkz* VectorIterator_Unwrap(std.dkm* _Iter)
    {
        return (dky.dkz*)(*(int*)_Iter);
    }

    /// <summary>
    /// Linear search for the first entry whose two 32-bit words both match _Val. It returns _Last
    /// when there is no match, and returns _First at once when the range is empty. The first word
    /// of _Val is read once before the loop, and the second is read on each pass.
    /// </summary>
    internal static unsafe dky.dkz* FindEntry(dky.dkz* _First, dky.dkz* _Last, dky.dkz* _Val)
    {
        dky.dkz* current = _First;
        if (_First != _Last)
        {
            uint firstWord = (uint)(*(int*)_Val);
            while (*(int*)current != (int)firstWord || *(int*)((byte*)current + 4) != *(int*)((byte*)_Val + 4))
            {
                current = (dky.dkz*)((byte*)current + 8);
                if (current == _Last)
                {
                    break;
                }
            }
        }
        return current;
    }

    internal static unsafe std.dkm* VectorIterator_Seek(std.dkm* _Iter, dky.dkz* _Right)
    {
        *(int*)_Iter = (int)_Right;
        return _Iter;
    }

    internal static unsafe void DestroyEntryRange(dky.dkz* _First, dky.dkz* _Last, std.dle* _Al)
    {
    }

    /// <summary>
    /// Same two-word search as FindEntry, but it advances _First itself. The tag argument only
    /// selects this overload.
    /// </summary>
    internal static unsafe dky.dkz* FindEntryUnchecked(dky.dkz* _First, dky.dkz* _Last, dky.dkz* _Val, std.ir tag)
    {
        if (_First != _Last)
        {
            uint firstWord = (uint)(*(int*)_Val);
            while (*(int*)_First != (int)firstWord || *(int*)((byte*)_First + 4) != *(int*)((byte*)_Val + 4))
            {
                _First = (dky.dkz*)((byte*)_First + 8);
                if (_First == _Last)
                {
                    break;
                }
            }
        }
        return _First;
    }

    internal static unsafe void DestroyEntryRangeTagged(dky.dkz* first, dky.dkz* last, std.dle* allocator, std.im tag)
    {
    }

    internal static unsafe dky.dkz* UnwrapEntry(dky.dkz* _Src)
    {
        return _Src;
    }

    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* GetCopyCategory(std._Trivially_copyable_ptr_iterator_tag* self, dky.dkz** first, dky.dkz** last)
    {
        return self;
    }

    internal static unsafe dky.dkz** AssignEntryPointer(dky.dkz** _Dest, dky.dkz* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    /// <summary>
    /// Sets the first word to the last word, so the guard no longer covers any constructed entries,
    /// and returns that end position to the caller.
    /// </summary>
    internal static unsafe dky.dkz* UninitializedBackout_Release(std.dlj* self)
    {
        int last = *(int*)((byte*)self + 4);
        *(int*)self = last;
        return (dky.dkz*)last;
    }

    internal static unsafe void UninitializedBackout_Destroy(std.dlj* self)
    {
    }

    /// <summary>
    /// The guard starts with begin and end both at _Dest, covering no entries yet, and keeps the
    /// allocator in its third word.
    /// </summary>
    internal static unsafe std.dlj* UninitializedBackout_Construct(std.dlj* self, dky.dkz* _Dest, std.dle* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Returns 1 only when both 32-bit words match, which is the same test the find helpers use.
    /// Otherwise it returns 0.
    /// </summary>
    internal static unsafe int Entry_Equals(dky.dkz* self, dky.dkz* rhs)
    {
        if (*(int*)self == *(int*)rhs && *(int*)((byte*)self + 4) == *(int*)((byte*)rhs + 4))
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe dky.dkz* ForwardEntryValue(dky.dkz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dky.dkz* AddressOfEntry(dky.dkz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MeinDorrinexPaneUnit_Initialize()
    {
        khr();
    }

    internal static unsafe void Wnd_InvalidateRect(CWnd* wnd, tagRECT* lpRect, int bErase)
    {
        // The window handle stored at offset 32 of the CWnd is passed straight to the Win32 call.
        InvalidateRect(*(int*)((byte*)wnd + 32), lpRect, bErase);
    }

    internal static unsafe int Wnd_RedrawWindow(CWnd* wnd, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags)
    {
        void* region;
        if (prgnUpdate == null)
        {
            region = null;
        }
        else
        {
            // A null CRgn maps to a null region handle. Otherwise the handle at offset 4 of the
            // CRgn is used.
            region = (void*)(*(int*)((byte*)prgnUpdate + 4));
        }
        return RedrawWindow(*(int*)((byte*)wnd + 32), lpRectUpdate, (HRGN__*)region, flags);
    }

    internal static unsafe void MeinDorrinexPane_RegisterMessage()
    {
        jfn = RegisterWindowMessageA(jfj);
    }

    internal static unsafe AFX_MSGMAP* MeinDorrinexPane_GetMessageMap(MeinDorrinexPane* pane)
    {
        return tam();
    }

    internal static unsafe void MeinDorrinexPane_EnsureSelectedTabContent(MeinDorrinexPane* pane)
    {
        CXTPTabManagerItem* item;
        // The tab control pointer sits at pane offset 128. Without a control, or without a
        // selected item from vye, nothing happens.
        uint tabControl = (uint)(*(int*)((byte*)pane + 128));
        if (tabControl != 0u)
        {
            item = vye(tabControl + 128u);
            if (item != null)
            {
                // An item with no uyd content gets it built by tax, and wfd then runs on the tab
                // control.
                if (uyd(item) == null)
                {
                    tax(pane, item);
                    wfd(*(int*)((byte*)pane + 128));
                }
                // The byte at offset 161 requests one more wfd call. It is cleared afterwards, so
                // the request is handled once. When both branches run, wfd is called twice.
                if (*((byte*)pane + 161) != 0)
                {
                    wfd(*(int*)((byte*)pane + 128));
                    *(sbyte*)((byte*)pane + 161) = 0;
                }
            }
        }
    }

    /// <summary>
    /// Selects tab 40005 only when it exists and vje is nonzero. Before vee is called, tax builds
    /// its content if uyd reports none, and wfd runs on the tab control afterwards.
    /// </summary>
    internal static unsafe void MeinDorrinexPane_SelectSecondaryTab(MeinDorrinexPane* pane)
    {
        CXTPTabManagerItem* item = MeinDorrinexPane_FindSecondaryTab(pane);
        if (item != null && vje(item) != 0)
        {
            if (uyd(item) == null)
            {
                tax(pane, item);
            }
            vee(item);
            wfd(*(int*)((byte*)pane + 128));
        }
    }

    internal static unsafe CXTPTabManagerItem* MeinDorrinexPane_FindPrimaryTab(MeinDorrinexPane* pane)
    {
        return MeinDorrinexPane_FindTab(pane, 40001u);
    }

    internal static unsafe CXTPTabManagerItem* MeinDorrinexPane_FindSecondaryTab(MeinDorrinexPane* pane)
    {
        return MeinDorrinexPane_FindTab(pane, 40005u);
    }

    /// <summary>
    /// Returns the first item whose web value equals the argument, or null when there is no tab
    /// control or no match. vje is not checked here.
    /// </summary>
    internal static unsafe CXTPTabManagerItem* MeinDorrinexPane_FindTab(MeinDorrinexPane* pane, uint nImageIndex)
    {
        uint tabControl = (uint)(*(int*)((byte*)pane + 128));
        if (tabControl != 0u)
        {
            int index = 0;
            while (index < vyc(*(int*)((byte*)pane + 128) + 128))
            {
                CXTPTabManagerItem* item = vyd(*(int*)((byte*)pane + 128) + 128, index);
                if (item != null && web(item) == (int)nImageIndex)
                {
                    return item;
                }
                index = index + 1;
            }
        }
        return null;
    }

    /// <summary>
    /// Same as AktePane_SelectTab, except that a missing tab control at offset 128 is checked first
    /// and makes the call do nothing.
    /// </summary>
    internal static unsafe void MeinDorrinexPane_SelectTab(MeinDorrinexPane* pane, uint id)
    {
        uint tabControl = (uint)(*(int*)((byte*)pane + 128));
        if (tabControl != 0u)
        {
            int index = 0;
            while (index < vyc(*(int*)((byte*)pane + 128) + 128))
            {
                CXTPTabManagerItem* item = vyd(*(int*)((byte*)pane + 128) + 128, index);
                if (item != null && web(item) == (int)id && vje(item) != 0)
                {
                    vee(item);
                    return;
                }
                index = index + 1;
            }
        }
    }

    internal static unsafe void AkteWndUnit_Initialize()
    {
        khr();
    }

    internal static unsafe void Wnd_Invalidate(CWnd* wnd, int bErase)
    {
        InvalidateRect(*(int*)((byte*)wnd + 32), null, bErase);
    }

    internal static unsafe CWnd* Wnd_GetFocus()
    {
        // uwt maps the Win32 focus handle back to a CWnd pointer.
        return uwt(GetFocus());
    }

    internal static unsafe void AkteWnd_RegisterMessage()
    {
        jip = RegisterWindowMessageA(jij);
    }

    internal static unsafe void* TreeItem_GetData(BTreeItem* item)
    {
        // The item's data is its first word. AkteWnd passes that word to trx and tdu.
        return (void*)(*(int*)item);
    }

    internal static unsafe MenuItemPosition CommandItem_GetMenuPosition(TCommandItem* item)
    {
        return (MenuItemPosition)(*(int*)((byte*)item + 152));
    }

    internal static unsafe void CommandItem_SetInstance(TCommandItem* item, HINSTANCE__* handle)
    {
        *(int*)((byte*)item + 8) = (int)handle;
    }

    internal static unsafe uint CommandItem_GetCommandId(TCommandItem* item)
    {
        return (uint)(*(int*)((byte*)item + 48));
    }

    internal static unsafe void CommandItem_SetBeginGroup(TCommandItem* item, [MarshalAs(UnmanagedType.U1)] bool begin)
    {
        *(bool*)((byte*)item + 112) = begin;
    }

    internal static unsafe void CommandTree_SetRootItem(TCommandTree* tree, TCommandItem* pRootItem)
    {
        *(int*)((byte*)tree + 40) = (int)pRootItem;
    }

    /// <summary>
    /// A self-assignment check skips the copy. Otherwise the int at offset 0, the byte at offset 4
    /// and, through upi, the string at offset 8 are copied from rhs.
    /// </summary>
    internal static unsafe BT_VorlagenStartParam* VorlagenStartParam_Assign(BT_VorlagenStartParam* self, BT_VorlagenStartParam* rhs)
    {
        if (self != rhs)
        {
            *(int*)self = *(int*)rhs;
            *((byte*)self + 4) = *((byte*)rhs + 4);
            upi((PtString*)((byte*)self + 8), (PtString*)((byte*)rhs + 8));
        }
        return self;
    }

    internal static unsafe void ItemList_Destroy(doq* list)
    {
        tfg((std.dos*)list);
    }

    /// <summary>
    /// Runs only when the word at offset 600 is nonzero. The tree is obtained through wgh from the
    /// word at offset 592, and the data word of its wgq item is passed to trx together with the
    /// word at offset 600. A null item skips the call.
    /// </summary>
    internal static unsafe void AkteWnd_SyncSelectedItem(AkteWnd* window)
    {
        if (*(int*)((byte*)window + 600) != 0)
        {
            BTreeItem* selected = wgq((BTreeCtrl*)wgh(*(int*)((byte*)window + 592)));
            if (selected != null)
            {
                trx(*(int*)((byte*)window + 600), *(int*)selected);
            }
        }
    }

    internal static unsafe int AkteWnd_OnTreeEvent(AkteWnd* window, int @event, BTreeItem* pItem, BTreeCtrl* pParent)
    {
        // Only event 1 with a non-null item is handled. tdu gets the item's data word, and the
        // whole client area is then invalidated with erase. Every call returns 0.
        if (@event == 1 && pItem != null)
        {
            tdu(window, *(int*)((byte*)window + 592), *(int*)pItem);
            InvalidateRect(*(int*)((byte*)window + 32), null, 1);
        }
        return 0;
    }

    internal static unsafe void VorlagenStartParam_Destroy(BT_VorlagenStartParam* self)
    {
        // Only the string at offset 8 needs destroying. The int and byte fields before it need no
        // cleanup.
        upf((PtString*)((byte*)self + 8));
    }

    internal static unsafe int AkteWnd_PreTranslateMessage(AkteWnd* window, tagMSG* pMsg)
    {
        // In the Win32 MSG layout, the message id is at offset 4 and wParam at offset 8. The
        // values 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN.
        uint message = (uint)(*(int*)((byte*)pMsg + 4));
        if ((message == 256u || message == 260u) && *(int*)((byte*)pMsg + 8) != 0)
        {
            // GetKeyState returns a negative value while a key is down. The codes 17, 16 and 18
            // are Ctrl, Shift and Alt.
            bool control = GetKeyState(17) < 0;
            bool shift = GetKeyState(16) < 0;
            bool alt = GetKeyState(18) < 0;
            // F3 (virtual key 114) pressed with no modifier is handled by teg, and returning 1
            // marks the message as consumed. Every other message goes on to wgn.
            if (*(int*)((byte*)pMsg + 8) == 114 && !control && !shift && !alt)
            {
                teg(window);
                return 1;
            }
        }
        return wgn((CWnd*)window, pMsg);
    }

    internal static unsafe AFX_MSGMAP* AkteWnd_GetMessageMap(AkteWnd* window)
    {
        return tep();
    }

    internal static unsafe void CommandItemVector_PushBack(std.cbz* self, TCommandItem** _Val)
    {
        ter(self, _Val);
    }
}
