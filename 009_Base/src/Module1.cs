internal unsafe partial class Module1 {
    /// <summary>
    /// Treats the 96-byte block as 24 ints: slot 0 becomes 1 and the other 23 become 0, so any slot
    /// that GetCreateInferface does not fill afterwards, such as offsets 16 and 20, stays zero.
    /// </summary>
    internal static PortalInterface* InitPortalInterface(PortalInterface* c) {
        int* fields = (int*)c;
        fields[0] = 1;
        for (int i = 1; i < 24; i++) {
            fields[i] = 0;
        }
        return c;
    }
    /// <summary>
    /// Passes the same pointer as both the node allocator and the tree base, so EraseTree works on
    /// the tree that starts at c.
    /// </summary>
    internal static void ResetMapContainer(std.StdTraitsSink* c) => EraseTree((std.TreeNodeAllocator*)c, (std.TreeAllocatorBase*)c);
    /// <summary>
    /// Progress state is read by offset: int total at +8, int current at +12, double step at +16,
    /// double accumulator at +24, and an int display value at +32 that goes to
    /// UpdateProgressDisplay with c itself as the text. Each call adds the step to the accumulator,
    /// and current only advances once a whole unit has built up.
    /// </summary>
    internal static void AdvanceProgress(TProgress* c) {
        // Example: with a step of 0.4 the accumulator runs 0.4, 0.8, 1.2; the third call advances
        // and keeps 0.2, so fractional steps are not lost.
        double fraction = *(double*)((nint)c + 16) + *(double*)((nint)c + 24);
        *(double*)((nint)c + 24) = fraction;
        if (fraction < 1d) {
            return;
        }
        *(double*)((nint)c + 24) = fraction - 1d;
        // A total of zero leaves current and the display untouched, but the accumulator has
        // already been reduced by one unit at this point.
        int total = *(int*)((nint)c + 8);
        if (total == 0) {
            return;
        }
        int current = *(int*)((nint)c + 12);
        // When current has reached total, total is raised by 2 before the increment, so the
        // percentage stays below 100: total 10 and current 10 become total 12 and current 11,
        // giving 11 * 100 / 12 = 91.
        if (total == current) {
            *(int*)((nint)c + 8) = total + 2;
        }
        current = current + 1;
        *(int*)((nint)c + 12) = current;
        // The percentage uses the possibly raised total and truncating integer division.
        UpdateProgressDisplay(*(int*)((nint)c + 32), (PtString*)c, current * 100 / *(int*)((nint)c + 8));
    }
    /// <summary>
    /// Moves the current position at +12 straight to anzahl instead of counting up; the total at +8
    /// is kept unless anzahl reaches it. Does nothing while the total is zero.
    /// </summary>
    internal static void SetProgressTotal(TProgress* c, int anzahl) {
        int total = *(int*)((nint)c + 8);
        if (total == 0) {
            return;
        }
        *(int*)((nint)c + 12) = anzahl;
        // Reaching or passing the total pushes it to anzahl + 10: total 50 and anzahl 50 give
        // total 60 and 50 * 100 / 60 = 83 percent.
        if (total <= anzahl) {
            *(int*)((nint)c + 8) = anzahl + 10;
        }
        UpdateProgressDisplay(*(int*)((nint)c + 32), (PtString*)c, anzahl * 100 / *(int*)((nint)c + 8));
    }
    /// <summary>
    /// Member-wise assignment of a 236-byte document: strings at offsets 0, 36, 64, 88, 112, 136,
    /// 160, 188 and 212, ints at 32 and 184, bytes at 60 and 61, and a tree container at 24.
    /// Assigning a document to itself returns c unchanged.
    /// </summary>
    internal static AuswertungOnlineDokument* CopyOnlineDocument(AuswertungOnlineDokument* c, AuswertungOnlineDokument* rhs) {
        if (c == rhs) {
            return c;
        }
        AssignString((std.EntryAllocation*)c, (std.EntryAllocation*)rhs);
        *(int*)((nint)c + 32) = *(int*)((nint)rhs + 32);
        // The tree at +24 is emptied and then rebuilt from the source tree with CopyTree, so
        // entries already in the target do not survive the copy.
        std.TreeContainer* target = (std.TreeContainer*)((nint)c + 24);
        std.TreeContainer* source = (std.TreeContainer*)((nint)rhs + 24);
        ClearTree(target);
        if (target != source) {
            ClearTree(target);
            CopyTree(target, source);
        }
        AssignString((std.EntryAllocation*)((nint)c + 36), (std.EntryAllocation*)((nint)rhs + 36));
        *(byte*)((nint)c + 60) = *(byte*)((nint)rhs + 60);
        AssignString((std.EntryAllocation*)((nint)c + 64), (std.EntryAllocation*)((nint)rhs + 64));
        AssignString((std.EntryAllocation*)((nint)c + 88), (std.EntryAllocation*)((nint)rhs + 88));
        AssignString((std.EntryAllocation*)((nint)c + 112), (std.EntryAllocation*)((nint)rhs + 112));
        AssignString((std.EntryAllocation*)((nint)c + 136), (std.EntryAllocation*)((nint)rhs + 136));
        AssignString((std.EntryAllocation*)((nint)c + 160), (std.EntryAllocation*)((nint)rhs + 160));
        *(int*)((nint)c + 184) = *(int*)((nint)rhs + 184);
        AssignString((std.EntryAllocation*)((nint)c + 188), (std.EntryAllocation*)((nint)rhs + 188));
        *(byte*)((nint)c + 61) = *(byte*)((nint)rhs + 61);
        AssignString((std.EntryAllocation*)((nint)c + 212), (std.EntryAllocation*)((nint)rhs + 212));
        return c;
    }
    /// <summary>
    /// Drops the reference held at +4 before the one at +0 and zeroes each slot afterwards, so a
    /// second call finds both slots empty and releases nothing.
    /// </summary>
    internal static void ReleaseOnlineHandler(TPortalAuswertungOnlineHandler* c) {
        uint basket = (uint)(*(int*)((nint)c + 4));
        if (basket != 0u) {
            ReleaseObject(basket);
        }
        *(int*)((nint)c + 4) = 0;
        uint owner = (uint)(*(int*)c);
        if (owner != 0u) {
            ReleaseObject(owner);
        }
        *(int*)c = 0;
    }
    /// <summary>
    /// Returns 0 and hands out an extra reference through pKorb when a work basket is available,
    /// otherwise -1. The basket is fetched once from the current BO manager and cached in the slot
    /// at +4 for later calls.
    /// </summary>
    internal static int AcquireWorkBasket(TPortalAuswertungOnlineHandler* c, WorkBasket** pKorb) {
        int result = -1;
        int* basketSlot = (int*)((nint)c + 4);
        // A nonzero result from FetchWorkBasket counts as failure, and the slot is reset to 0 in
        // case the call wrote into it, so the next call retries the fetch.
        if (*basketSlot == 0 && FetchWorkBasket(GetCurrentBOManager(), (WorkBasket**)basketSlot) != 0) {
            *basketSlot = 0;
        }
        // pKorb is written even when no basket exists, so the caller receives either 0 or a basket
        // that carries an added reference.
        uint basket = (uint)(*basketSlot);
        *(int*)pKorb = (int)basket;
        if (basket != 0u) {
            // The caller owns this added reference; the cached one stays with the handler until
            // ReleaseOnlineHandler.
            AddRefObject(basket);
            result = 0;
        }
        return result;
    }
    internal static DorrinexPortal* InitDorrinexPortal(DorrinexPortal* c) {
        PortExpTraceHelper* memory = (PortExpTraceHelper*)@new(32u);
        PortExpTraceHelper* traceHelper;
        bool constructed = false;
        // The flag is set only after construction returns, so the finally block frees the raw 32
        // bytes only when InitTraceHelper throws, and the exception still propagates.
        try {
            traceHelper = memory != null ? InitTraceHelper(memory, false) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 32u);
            }
        }
        *(int*)c = (int)traceHelper;
        *(int*)((nint)c + 4) = 0;
        return c;
    }
    /// <summary>
    /// Lazily creates the 8-byte portal singleton on the first call and returns the cached pointer
    /// afterwards, until DeleteInterface destroys it and resets the field to null. Every wrapper
    /// below goes through here.
    /// </summary>
    internal static DorrinexPortal* GetDorrinexPortal() {
        if (__pDorrinexPortal == null) {
            DorrinexPortal* memory = (DorrinexPortal*)@new(8u);
            DorrinexPortal* portal;
            bool constructed = false;
            // Same pattern as InitDorrinexPortal: the raw block is freed only if
            // InitDorrinexPortal throws, and in that case the field is never assigned.
            try {
                portal = memory != null ? InitDorrinexPortal(memory) : null;
                constructed = true;
            } finally {
                if (!constructed) {
                    delete((void*)memory, 8u);
                }
            }
            __pDorrinexPortal = portal;
        }
        return __pDorrinexPortal;
    }
    /// <summary>
    /// Each wrapper from here on fetches the singleton and forwards its arguments unchanged to the
    /// matching Portal function; when no portal exists, int-returning wrappers give -1,
    /// bool-returning ones give false, and EnableWorkerServices does nothing.
    /// </summary>
    internal static int AddPortalDocument(sbyte* filename, int numValuesIn, BOExtValuePair* pIn) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalAddDocument(portal, filename, numValuesIn, pIn);
    }
    internal static int AddPortalDocumentContainer(DorrinexReportData* container) {
        int result;
        result = -1;
        return result;
    }
    internal static int SendLoginFile(std.EntryAllocation* filename, std.EntryAllocation* queueName) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalSendLoginFile(portal, filename, queueName);
    }
    /// <summary>
    /// forceNewCall is handed through to PortalIsActivated; the U1 marshalling carries both the
    /// bool argument and the result as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsPortalActivated([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool forceNewCall) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return false;
        }
        return PortalIsActivated(portal, forceNewCall);
    }
    internal static int GetDomainName(std.EntryAllocation* organizationId, std.EntryAllocation* kanzleiId, std.EntryAllocation* domainName) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetDomainName(portal, organizationId, kanzleiId, domainName);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsPortalAlive() {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return false;
        }
        return PortalIsAlive(portal);
    }
    internal static int SendGenericPortalMessage(std.EntryAllocation* filename, PortalMessageDescription* aPortalMessageDescription, std.EntryAllocation* queueName, std.EntryAllocation* messageID) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalSendGenericMessage(portal, filename, aPortalMessageDescription, queueName, messageID);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AreWorkerServicesEnabled() {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return false;
        }
        return PortalAreWorkerServicesEnabled(portal);
    }
    internal static void EnableWorkerServices([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enable) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal != null) {
            PortalEnableWorkerServices(portal, enable);
        }
    }
    internal static int GetStringProperty(std.EntryAllocation* name, std.EntryAllocation* value) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetStringProperty(portal, name, value);
    }
    internal static int GetQueueName(std.EntryAllocation* organizationId, std.EntryAllocation* kanzleiId, std.EntryAllocation* baseQueue, std.EntryAllocation* queueName) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetQueueName(portal, organizationId, kanzleiId, baseQueue, queueName);
    }
    internal static int GetQueueId(std.EntryAllocation* organizationId, std.EntryAllocation* kanzleiId, std.EntryAllocation* queueId) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetQueueId(portal, organizationId, kanzleiId, queueId);
    }
    internal static int GetClientConfigurations(std.EntryAllocation* organizationId, std.PortalConfigurationVector* configurations) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetClientConfigurations(portal, organizationId, configurations);
    }
    internal static int GetDefaultQueueName(std.EntryAllocation* organizationId, std.EntryAllocation* baseQueue, std.EntryAllocation* queueName) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalGetDefaultQueueName(portal, organizationId, baseQueue, queueName);
    }
    /// <summary>
    /// forcePrintService and parentWnd go through unchanged; the window handle is not checked here.
    /// </summary>
    internal static int SendPortalPrintJob(std.PrintDocumentVector* documents, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool forcePrintService, HWND__* parentWnd) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalSendPrintJob(portal, documents, forcePrintService, parentWnd);
    }
    /// <summary>
    /// Passes null as the package handle, while AddPackageSignatureDocument forwards a
    /// caller-supplied handle to the same PortalAddSignatureDocument call.
    /// </summary>
    internal static int AddSignatureDocument(sbyte* filename, int numValuesIn, BOExtValuePair* pIn) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalAddSignatureDocument(portal, null, filename, numValuesIn, pIn);
    }
    internal static int AddPackageSignatureDocument(void* pHandle, sbyte* filename, int numValuesIn, BOExtValuePair* pIn) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalAddSignatureDocument(portal, pHandle, filename, numValuesIn, pIn);
    }
    /// <summary>
    /// pHandle points at the handle slot that PortalOpenPackage receives; ClosePackage and
    /// AddPackageSignatureDocument take the handle value itself.
    /// </summary>
    internal static int OpenPackage(void** pHandle, sbyte* packageName, sbyte* packageDescr, uint uOptions) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalOpenPackage(portal, pHandle, packageName, packageDescr, uOptions);
    }
    internal static int ClosePackage(void* pHandle, uint uOptions) {
        DorrinexPortal* portal = GetDorrinexPortal();
        if (portal == null) {
            return -1;
        }
        return PortalClosePackage(portal, pHandle, uOptions);
    }
    /// <summary>
    /// Allocates and initialises a 96-byte interface, then stores a duplicate of __pFormatName at
    /// offset 4 and each InterfaceEntryNN at offset NN * 4: entry 02 lands at 8, entry 19 at 76 and
    /// entry 23 at 92. Entries 04 and 05 are never assigned, so offsets 16 and 20 keep the zero
    /// from InitPortalInterface. DeleteInterface releases the returned block.
    /// </summary>
    internal static PortalInterface* GetCreateInferface() {
        PortalInterface* memory = (PortalInterface*)@new(96u);
        PortalInterface* portalInterface;
        bool constructed = false;
        // The finally block frees the 96 raw bytes only if InitPortalInterface throws.
        try {
            portalInterface = memory != null ? InitPortalInterface(memory) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory, 96u);
            }
        }
        *(int*)((nint)portalInterface + 4) = (int)_strdup(__pFormatName);
        *(int*)((nint)portalInterface + 8) = InterfaceEntry02;
        *(int*)((nint)portalInterface + 76) = InterfaceEntry19;
        *(int*)((nint)portalInterface + 12) = InterfaceEntry03;
        *(int*)((nint)portalInterface + 24) = InterfaceEntry06;
        *(int*)((nint)portalInterface + 28) = InterfaceEntry07;
        *(int*)((nint)portalInterface + 40) = InterfaceEntry10;
        *(int*)((nint)portalInterface + 32) = InterfaceEntry08;
        *(int*)((nint)portalInterface + 36) = InterfaceEntry09;
        *(int*)((nint)portalInterface + 44) = InterfaceEntry11;
        *(int*)((nint)portalInterface + 48) = InterfaceEntry12;
        *(int*)((nint)portalInterface + 52) = InterfaceEntry13;
        *(int*)((nint)portalInterface + 56) = InterfaceEntry14;
        *(int*)((nint)portalInterface + 60) = InterfaceEntry15;
        *(int*)((nint)portalInterface + 64) = InterfaceEntry16;
        *(int*)((nint)portalInterface + 68) = InterfaceEntry17;
        *(int*)((nint)portalInterface + 72) = InterfaceEntry18;
        *(int*)((nint)portalInterface + 80) = InterfaceEntry20;
        *(int*)((nint)portalInterface + 84) = InterfaceEntry21;
        *(int*)((nint)portalInterface + 88) = InterfaceEntry22;
        *(int*)((nint)portalInterface + 92) = InterfaceEntry23;
        return portalInterface;
    }
    internal static void DeleteInterface(PortalInterface* pInterface) {
        // The portal singleton is destroyed together with the interface and reset to null, so a
        // later GetDorrinexPortal call builds a fresh instance.
        if (__pDorrinexPortal != null) {
            DorrinexPortal* portal = __pDorrinexPortal;
            // The pointer is copied first because DestroyDorrinexPortal runs on the object, and
            // the memory itself is then freed as an 8-byte block.
            DestroyDorrinexPortal(__pDorrinexPortal);
            delete((void*)portal, 8u);
        }
        __pDorrinexPortal = null;
        // The name duplicated by _strdup in GetCreateInferface is freed before the block that
        // holds its pointer; a null interface skips both deletes.
        if (pInterface != null) {
            delete((void*)*(int*)((nint)pInterface + 4), 1u);
            delete((void*)pInterface, 96u);
        }
    }
    internal static void ReleaseBuffer(std.StdStreamBuffer* c) => DestroyStreamBuffer(c);
    internal static void ReleaseListBuffer(std.OnlineDocumentVector* c) => DestroyDocumentVector(c);
    /// <summary>
    /// The slot holds a GCHandle value as a 32-bit int; it is converted back to a GCHandle and the
    /// handle's target is returned, with the handle left allocated.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static nint GetHandleTarget(HandleSlot* c) {
        nint intPtr;
        intPtr = new System.IntPtr(*(int*)c);
        System.Runtime.InteropServices.GCHandle gCHandle;
        gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        return (nint)gCHandle.Target;
    }
    /// <summary>
    /// Frees the GCHandle whose value sits in the slot, then zeroes the slot so it no longer names
    /// the freed handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeHandle(HandleSlot* c) {
        nint intPtr;
        intPtr = new System.IntPtr(*(int*)c);
        System.Runtime.InteropServices.GCHandle gCHandle;
        gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        gCHandle.Free();
        *(int*)c = 0;
    }
    /// <summary>
    /// Allocates a new GCHandle to the same target as r instead of copying r's handle value, so c
    /// and r each own a separate handle that FreeHandle can release independently.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static HandleSlot* AllocHandleCopy(HandleSlot* c, HandleSlot* r) {
        nint intPtr;
        intPtr = new System.IntPtr(*(int*)r);
        System.Runtime.InteropServices.GCHandle gCHandle;
        System.IntPtr intPtr2;
        gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
        intPtr2 = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(int*)c = (int)intPtr2.ToPointer();
        return c;
    }
    /// <summary>
    /// Vector layout: begin pointer at +0, end pointer at +4, and capacity end at +8 as used by
    /// AppendHandle. Frees every 4-byte handle slot in [begin, end) and then sets end back to
    /// begin, so the vector is empty but keeps its storage.
    /// </summary>
    internal static void ReleaseHandleRange(std.NativeVector* c) {
        HandleSlot* firstRef;
        uint first = (uint)(*(int*)c);
        uint last = (uint)(*(int*)((nint)c + 4));
        if (first != last) {
            firstRef = (HandleSlot*)first;
            while (firstRef != (HandleSlot*)last) {
                FreeHandle(firstRef);
                firstRef = (HandleSlot*)((nint)firstRef + 4);
            }
            *(int*)((nint)c + 4) = *(int*)c;
        }
    }
    internal static void DisposeBlockHandle(std.BlockStorage* c) => ReleaseBlockStorage(c);
    /// <summary>
    /// Zeroes the head pointer and size, then allocates the sentinel node and stores it as the
    /// head; InitTreeWithAlloc does the same steps.
    /// </summary>
    internal static std.StdTraitsSink* InitMapHead(std.StdTraitsSink* c) {
        int num;
        int num2;
        num = 0;
        *(int*)c = num;
        num2 = 0;
        *(int*)((nint)c + 4) = num2;
        *(int*)c = (int)InitTreeHeadNode((std.TreeAllocatorBase*)c);
        return c;
    }
    /// <summary>
    /// Node layout used here: left at +0, parent at +4, right at +8, and a byte at +13 that is
    /// nonzero only for the sentinel head. The head's parent is the root, so an empty tree starts
    /// the loop at the head itself and skips it.
    /// </summary>
    internal static void ClearTree(std.TreeContainer* c) {
        std.TreeNode* firstRef;
        std.TreeNode* firstRef2;
        // Afterwards the head's three links point back to itself and the size at +4 is 0, the
        // shape InitTreeHeadNode gives a new head.
        firstRef2 = (std.TreeNode*)*(int*)c;
        firstRef = (std.TreeNode*)*(int*)((nint)firstRef2 + 4);
        if (*(sbyte*)((nint)firstRef + 13) == 0) {
            do {
                std.TreeNode* firstRef4;
                // Right subtrees go to DestroyTreeNodes recursively while the loop walks down left
                // links, destroying each node only after its left child has been saved.
                DestroyTreeNodes((std.TreeNodeAllocator*)c, (std.TreeAllocatorBase*)c, (std.TreeNode*)*(int*)((nint)firstRef + 8));
                firstRef4 = firstRef;
                firstRef = (std.TreeNode*)*(int*)firstRef;
                DestroyTreeNode((std.TreeAllocatorBase*)c, firstRef4);
            } while (*(sbyte*)((nint)firstRef + 13) == 0);
        }
        *(int*)((nint)firstRef2 + 4) = (int)firstRef2;
        *(int*)firstRef2 = (int)firstRef2;
        *(int*)((nint)firstRef2 + 8) = (int)firstRef2;
        *(int*)((nint)c + 4) = 0;
    }
    internal static void DestroyVectorBuffer(std.EntryVector* c) => TidyEntryVector(c);
    internal static uint GetMaxSize(std.SizeAllocator* c) {
        return 2147483646u;
    }
    /// <summary>
    /// String layout read here: size at +16, capacity at +20. A capacity above 15 means the
    /// characters live in a separate buffer whose pointer sits at offset 0; otherwise they are
    /// stored inline from offset 0. Capacity 15 reads inline, capacity 31 follows the pointer.
    /// Unlike AssignString, there is no self-assignment check.
    /// </summary>
    internal static std.EntryAllocation* AssignFromString(std.EntryAllocation* c, std.EntryAllocation* _Right) {
        uint length = (uint)(*(int*)((nint)_Right + 16));
        sbyte* text = (sbyte*)_Right;
        if ((uint)(*(int*)((nint)_Right + 20)) > 15u) {
            text = (sbyte*)*(int*)_Right;
        }
        return AssignFromChars(c, text, length);
    }
    /// <summary>
    /// The length is found by scanning to the terminating zero, which is not counted: "abc" gives 3
    /// and an empty C string gives 0.
    /// </summary>
    internal static std.EntryAllocation* AssignCString(std.EntryAllocation* c, sbyte* _Ptr) {
        sbyte* end = _Ptr;
        while (*end != 0) {
            end = end + 1;
        }
        return AssignChars(c, _Ptr, (uint)(end - _Ptr));
    }
    /// <summary>
    /// Assigning a string to itself returns at once, before any character is copied.
    /// </summary>
    internal static std.EntryAllocation* AssignString(std.EntryAllocation* c, std.EntryAllocation* _Right) {
        if (c == _Right) {
            return c;
        }
        uint length = (uint)(*(int*)((nint)_Right + 16));
        sbyte* text = (sbyte*)_Right;
        if ((uint)(*(int*)((nint)_Right + 20)) > 15u) {
            text = (sbyte*)*(int*)_Right;
        }
        AssignChars(c, text, length);
        return c;
    }
    /// <summary>
    /// Frees c's current storage with TidyString and then takes over _Right's contents, so
    /// afterwards c holds what _Right held.
    /// </summary>
    internal static std.EntryAllocation* ReplaceString(std.EntryAllocation* c, std.EntryAllocation* _Right) {
        if (c == _Right) {
            return c;
        }
        TidyString(c);
        TakeStringContents(c, _Right);
        return c;
    }
    internal static void ReleaseNoState(std.NoStateAllocator* c) {
    }
    internal static void ReleaseUnusedAllocator(std.UnusedAllocator* c) {
    }
    /// <summary>
    /// Iterators here store only the element pointer; the container argument is accepted but not
    /// kept.
    /// </summary>
    internal static std.ConfigurationIterator* InitConfigIterator(std.ConfigurationIterator* c, Dorrinex.Service.MessageGateway.LegacyClient.PortalClientConfiguration* _Parg, std._Container_base0* _Pvector) {
        *(int*)c = (int)_Parg;
        return c;
    }
    internal static std.DocumentIterator* InitDocumentIterator(std.DocumentIterator* c, AuswertungOnlineDokument* _Parg, std._Container_base0* _Pvector) {
        *(int*)c = (int)_Parg;
        return c;
    }
    /// <summary>
    /// Like the other iterator constructors, only the node pointer is stored and the list argument
    /// is ignored.
    /// </summary>
    internal static std.MapNodeIterator* InitNodeIterator(std.MapNodeIterator* c, std.MapNodeBlock* _Pnode, std.MapNodeList* _Plist) {
        *(int*)c = (int)_Pnode;
        return c;
    }
    internal static std.TreeIterator* InitTreeIterator(std.TreeIterator* c, std.TreeNode* _Pnode, std.TreeNodeAllocator* _Plist) {
        *(int*)c = (int)_Pnode;
        return c;
    }
    /// <summary>
    /// Destroys the elements reached through the pointer at offset 0, then frees that pointer as a
    /// 16-byte block.
    /// </summary>
    internal static void ReleaseBlockStorage(std.BlockStorage* c) {
        DestroyBlockRange((std.BlockAllocator*)c, *(int*)c);
        delete((void*)*(int*)c, 16u);
    }
    internal static std.TreeAllocatorBase* CastToNodeHead(std.TreeContainer* c) {
        return (std.TreeAllocatorBase*)c;
    }
    /// <summary>
    /// The allocator argument is not used; head and size are zeroed before the sentinel node is
    /// allocated, as in InitMapHead.
    /// </summary>
    internal static std.TreeContainer* InitTreeWithAlloc(std.TreeContainer* c, std.TreeAllocatorArg* _Parg) {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)c = (int)InitTreeHeadNode((std.TreeAllocatorBase*)c);
        return c;
    }
    internal static void ReleaseBxtyNoop(std.StringValueFirst._Bxty* c) {
    }
    /// <summary>
    /// Size 0 with capacity 15 is the inline state, so readers such as AssignString and
    /// EqualsString take the characters from offset 0, where a single zero byte now ends the empty
    /// string.
    /// </summary>
    internal static void ResetStringToEmpty(std.EntryAllocation* c) {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 15;
        *(sbyte*)c = 0;
    }
    internal static void ReleaseBxtyNoopB(std.StringValueSecond._Bxty* c) {
    }
    /// <summary>
    /// Only the sentinel pointer is set; the size field is not touched here, unlike InitMapHead.
    /// </summary>
    internal static void InitListHead(std.ListHead* c) {
        *(int*)c = (int)InitListHeadNode((std.MapNodeAllocator*)c);
    }
    internal static void InitTreeHead(std.TreeContainer* c) {
        *(int*)c = (int)InitTreeHeadNode((std.TreeAllocatorBase*)c);
    }
    /// <summary>
    /// End pointer at +4 and capacity end at +8: with room left, the new element is
    /// copy-constructed at the end; otherwise AppendConfigurationGrow receives the end as the
    /// insertion point. Returns the new element's address from whichever path runs. AppendDocument,
    /// AppendHandle and the string appends follow the same split.
    /// </summary>
    internal static PortalConfiguration* AppendConfiguration(std.PortalConfigurationVector* c, PortalConfiguration* n) {
        int num;
        num = *(int*)((nint)c + 4);
        if (num != *(int*)((nint)c + 8)) {
            return EmplaceConfiguration(c, n);
        }
        return AppendConfigurationGrow(c, *(int*)((nint)c + 4), n);
    }
    internal static AuswertungOnlineDokument* AppendDocument(std.OnlineDocumentVector* c, AuswertungOnlineDokument* n) {
        int num;
        num = *(int*)((nint)c + 4);
        if (num != *(int*)((nint)c + 8)) {
            return EmplaceDocument(c, n);
        }
        return AppendDocumentGrow(c, *(int*)((nint)c + 4), n);
    }
    /// <summary>
    /// Frees each 4-byte handle slot in [_First, _Last); an empty range frees nothing, and the
    /// allocator argument is unused.
    /// </summary>
    internal static void ReleaseHandleRangeAt(HandleSlot* _First, HandleSlot* _Last, std.PointerAllocator* _Al) {
        if (_First != _Last) {
            do {
                FreeHandle(_First);
                _First = (HandleSlot*)((nint)_First + 4);
            } while (_First != _Last);
        }
    }
    internal static HandleSlot* AppendHandle(std.NativeVector* c, HandleSlot* n) {
        int num;
        num = *(int*)((nint)c + 4);
        if (num != *(int*)((nint)c + 8)) {
            return EmplaceHandle(c, n);
        }
        return AppendHandleGrow(c, *(int*)((nint)c + 4), n);
    }
    /// <summary>
    /// Recursion follows right links and the loop follows left links, stopping at any node whose
    /// +13 byte marks the sentinel, so passing the sentinel itself destroys nothing.
    /// </summary>
    internal static void DestroyTreeNodes(std.TreeNodeAllocator* c, std.TreeAllocatorBase* _Al, std.TreeNode* _Rootnode) {
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                std.TreeNode* firstRef;
                DestroyTreeNodes(c, _Al, (std.TreeNode*)*(int*)((nint)_Rootnode + 8));
                firstRef = _Rootnode;
                _Rootnode = (std.TreeNode*)*(int*)_Rootnode;
                DestroyTreeNode(_Al, firstRef);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }
    /// <summary>
    /// Uses EmplaceStringBack when there is spare capacity and AppendStringGrow otherwise.
    /// </summary>
    internal static std.EntryAllocation* AppendString(std.EntryVector* c, std.EntryAllocation* n) {
        int num;
        num = *(int*)((nint)c + 4);
        if (num != *(int*)((nint)c + 8)) {
            return EmplaceStringBack(c, n);
        }
        return AppendStringGrow(c, *(int*)((nint)c + 4), n);
    }
    /// <summary>
    /// Same capacity test as AppendString, but with EmplaceString, which copy-constructs a 24-byte
    /// string at the end, and AppendStringAtGrow.
    /// </summary>
    internal static std.EntryAllocation* AppendStringAt(std.EntryVector* c, std.EntryAllocation* n) {
        int num;
        num = *(int*)((nint)c + 4);
        if (num != *(int*)((nint)c + 8)) {
            return EmplaceString(c, n);
        }
        return AppendStringAtGrow(c, *(int*)((nint)c + 4), n);
    }
    /// <summary>
    /// Returns the byte offset of the first match at or after _Start_at, or uint.MaxValue when
    /// there is none. The first test also rejects a start beyond the last position where a needle
    /// could begin; checking _Needle_size first keeps _Hay_size - _Needle_size from wrapping.
    /// </summary>
    internal static uint FindSubstring(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size) {
        if (_Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size) {
            return uint.MaxValue;
        }
        // An empty needle matches at the start: haystack size 5 with start 3 returns 3, while
        // start 6 has already failed the test above.
        if (_Needle_size == 0) {
            return _Start_at;
        }
        // searchEnd is one past the last position where the needle still fits; only positions
        // before it are scanned for the first character.
        sbyte* searchEnd = _Haystack + (_Hay_size - _Needle_size + 1u);
        sbyte* candidate = _Haystack + _Start_at;
        sbyte firstChar = *_Needle;
        while (true) {
            sbyte* found = null;
            // Example: haystack "abcab" (5), needle "ab" (2), start 1: searchEnd is offset 4, the
            // scan finds 'a' at 3, both bytes match, and 3 is returned.
            for (sbyte* position = candidate; position < searchEnd; position++) {
                if (*position == firstChar) {
                    found = position;
                    break;
                }
            }
            if (found == null) {
                return uint.MaxValue;
            }
            bool matches = true;
            for (uint index = 0; index < _Needle_size; index++) {
                if (found[index] != _Needle[index]) {
                    matches = false;
                    break;
                }
            }
            if (matches) {
                return (uint)(found - _Haystack);
            }
            // On a mismatch the scan resumes one byte after the rejected candidate.
            candidate = found + 1;
        }
    }
    /// <summary>
    /// Walks the range in 236-byte steps, the document size also used by EmplaceDocument,
    /// destroying each document in place without freeing the storage.
    /// </summary>
    internal static void DestroyDocumentRange(AuswertungOnlineDokument* _First, AuswertungOnlineDokument* _Last, std.OnlineDocumentAllocator* _Al) {
        if (_First != _Last) {
            do {
                DestroyOnlineDocument(_First);
                _First = (AuswertungOnlineDokument*)((nint)_First + 236);
            } while (_First != _Last);
        }
    }
    /// <summary>
    /// Zeroes the two ints of the pair; the tag, value and argument pointers are ignored.
    /// </summary>
    internal static std.CompressedPair* InitEmptyPair(std.CompressedPair* c, std._One_then_variadic_args_t __unnamed000, std.PairValue* _Val1, std._Zero_then_variadic_args_t* n) {
        int num;
        int num2;
        num = 0;
        *(int*)c = num;
        num2 = 0;
        *(int*)((nint)c + 4) = num2;
        return c;
    }
    /// <summary>
    /// Allocates one 24-byte node, points its links at +0, +4 and +8 to itself, and sets both flag
    /// bytes at +12 and +13 to 1; DestroyListNodes stops at the +13 byte, so that walk never
    /// destroys this node.
    /// </summary>
    internal static std.MapNodeBlock* InitListHeadNode(std.MapNodeAllocator* _Al) {
        int num;
        int num2;
        sbyte num3;
        std.MapNodeBlock* result;
        std.MapNodeBlock* firstRef;
        result = AllocListNodes(_Al, 1u);
        firstRef = result;
        num = (int)(nint)result;
        *(int*)result = num;
        num2 = (int)(nint)firstRef;
        *(int*)((nint)firstRef + 4) = num2;
        *(int*)((nint)firstRef + 8) = *(int*)result;
        num3 = 1;
        *(sbyte*)((nint)firstRef + 12) = num3;
        *(sbyte*)((nint)firstRef + 13) = 1;
        return result;
    }
    /// <summary>
    /// Same as InitListHeadNode, but with one 64-byte tree node; the +13 byte marks it as the
    /// sentinel that ClearTree, DestroyTreeNodes and IsBelowBound check.
    /// </summary>
    internal static std.TreeNode* InitTreeHeadNode(std.TreeAllocatorBase* _Al) {
        int num;
        int num2;
        sbyte num3;
        std.TreeNode* result;
        std.TreeNode* firstRef;
        result = AllocTreeNodes(_Al, 1u);
        firstRef = result;
        num = (int)(nint)result;
        *(int*)result = num;
        num2 = (int)(nint)firstRef;
        *(int*)((nint)firstRef + 4) = num2;
        *(int*)((nint)firstRef + 8) = *(int*)result;
        num3 = 1;
        *(sbyte*)((nint)firstRef + 12) = num3;
        *(sbyte*)((nint)firstRef + 13) = 1;
        return result;
    }
    internal static std.MapNodeBlock* AllocListNodes(std.MapNodeAllocator* c, uint _Count) {
        if (_Count > 178956970u) {
            ThrowBadArrayLength();
        }
        uint num;
        void* firstRef;
        num = _Count * 24u;
        if (num >= 4096u) {
            firstRef = (void*)AllocateAligned(num);
        } else if (num != 0) {
            firstRef = (void*)&*(sbyte*)@new(num);
        } else {
            firstRef = null;
        }
        return (std.MapNodeBlock*)firstRef;
    }
    /// <summary>
    /// Same scheme with 64-byte nodes: 67108863 * 64 = 4294967232 still fits in uint, and 64 nodes
    /// make exactly 4096 bytes, the first size sent to AllocateAligned.
    /// </summary>
    internal static std.TreeNode* AllocTreeNodes(std.TreeAllocatorBase* c, uint _Count) {
        if (_Count > 67108863u) {
            ThrowBadArrayLength();
        }
        uint num;
        void* firstRef;
        num = _Count * 64u;
        if (num >= 4096u) {
            firstRef = (void*)AllocateAligned(num);
        } else if (num != 0) {
            firstRef = (void*)&*(sbyte*)@new(num);
        } else {
            firstRef = null;
        }
        return (std.TreeNode*)firstRef;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EqualsCString(std.EntryAllocation* c, sbyte* _Ptr) {
        sbyte* end = _Ptr;
        while (*end != 0) {
            end = end + 1;
        }
        uint length = (uint)(end - _Ptr);
        uint size = (uint)(*(int*)((nint)c + 16));
        sbyte* data = (sbyte*)c;
        if ((uint)(*(int*)((nint)c + 20)) > 15u) {
            data = (sbyte*)*(int*)c;
        }
        if (size != length) {
            return false;
        }
        for (uint index = 0; index < size; index++) {
            if (data[index] != _Ptr[index]) {
                return false;
            }
        }
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EqualsString(std.EntryAllocation* c, std.EntryAllocation* _Right) {
        uint rightSize = (uint)(*(int*)((nint)_Right + 16));
        sbyte* rightData = (sbyte*)_Right;
        if ((uint)(*(int*)((nint)_Right + 20)) > 15u) {
            rightData = (sbyte*)*(int*)_Right;
        }
        uint size = (uint)(*(int*)((nint)c + 16));
        sbyte* data = (sbyte*)c;
        if ((uint)(*(int*)((nint)c + 20)) > 15u) {
            data = (sbyte*)*(int*)c;
        }
        if (size != rightSize) {
            return false;
        }
        for (uint index = 0; index < size; index++) {
            if (data[index] != rightData[index]) {
                return false;
            }
        }
        return true;
    }
    internal static uint GetStringMaxSize(std.EntryAllocation* c) {
        return 2147483647u;
    }
    internal static void ReleaseStringPair(std.StringPair* c) => ReleaseStringStorage((std.StringStorage*)c);
    /// <summary>
    /// The storage pointer at offset 4 is freed as a 64-byte block when nonzero, and a zero pointer
    /// means there is nothing to free. ReleaseStringPair reinterprets its pair as this storage.
    /// </summary>
    internal static void ReleaseStringStorage(std.StringStorage* c) {
        uint num;
        num = (uint)(*(int*)((nint)c + 4));
        if (num != 0) {
            delete((void*)(nint)(int)num, 64u);
        }
    }
    /// <summary>
    /// Requires spare capacity, which AppendConfiguration checks. Copies n into the slot at the end
    /// pointer, advances the end by 192 bytes, and returns the old end, which is the new element.
    /// </summary>
    internal static PortalConfiguration* EmplaceConfiguration(std.PortalConfigurationVector* c, PortalConfiguration* n) {
        CopyPortalConfiguration((PortalConfiguration*)*(int*)((nint)c + 4), n);
        int num;
        int num2;
        num = *(int*)((nint)c + 4);
        num2 = num;
        *(int*)((nint)c + 4) = num + 192;
        return (PortalConfiguration*)num2;
    }
    /// <summary>
    /// Same as EmplaceConfiguration, but with 236-byte documents.
    /// </summary>
    internal static AuswertungOnlineDokument* EmplaceDocument(std.OnlineDocumentVector* c, AuswertungOnlineDokument* n) {
        CopyConstructOnlineDocument((AuswertungOnlineDokument*)*(int*)((nint)c + 4), n);
        int num;
        int num2;
        num = *(int*)((nint)c + 4);
        num2 = num;
        *(int*)((nint)c + 4) = num + 236;
        return (AuswertungOnlineDokument*)num2;
    }
    /// <summary>
    /// Same walk as DestroyTreeNodes, applied to list nodes: recursion on +8, loop on +0, stopping
    /// at the node whose +13 byte is set.
    /// </summary>
    internal static void DestroyListNodes(std.MapNodeList* c, std.MapNodeAllocator* _Al, std.MapNodeBlock* _Rootnode) {
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                std.MapNodeBlock* firstRef;
                DestroyListNodes(c, _Al, (std.MapNodeBlock*)*(int*)((nint)_Rootnode + 8));
                firstRef = _Rootnode;
                _Rootnode = (std.MapNodeBlock*)*(int*)_Rootnode;
                DestroyMapNode(_Al, firstRef);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }
    /// <summary>
    /// The copy goes through AllocHandleCopy, so the stored slot gets its own GCHandle to the same
    /// target, and the end advances by one 4-byte slot.
    /// </summary>
    internal static HandleSlot* EmplaceHandle(std.NativeVector* c, HandleSlot* n) {
        AllocHandleCopy((HandleSlot*)*(int*)((nint)c + 4), n);
        int num;
        int num2;
        num = *(int*)((nint)c + 4);
        num2 = num;
        *(int*)((nint)c + 4) = num + 4;
        return (HandleSlot*)num2;
    }
    /// <summary>
    /// False for the sentinel head; for a real node, true when CompareString of the key against the
    /// node's key at offset 16 is not negative.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsBelowBound(std.TreeContainer* c, std.TreeNode* _Bound, std.EntryAllocation* _Keyval) {
        return *(sbyte*)((nint)_Bound + 13) == 0 && CompareString(_Keyval, (std.EntryAllocation*)((nint)_Bound + 16)) >= 0;
    }
    /// <summary>
    /// Copy-constructs a 24-byte string at the end pointer, then returns that slot after advancing
    /// the end.
    /// </summary>
    internal static std.EntryAllocation* EmplaceString(std.EntryVector* c, std.EntryAllocation* n) {
        CopyConstructString((std.EntryAllocation*)*(int*)((nint)c + 4), n);
        int num;
        int num2;
        num = *(int*)((nint)c + 4);
        num2 = num;
        *(int*)((nint)c + 4) = num + 24;
        return (std.EntryAllocation*)num2;
    }
}
