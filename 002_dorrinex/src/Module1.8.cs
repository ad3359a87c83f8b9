/*
 * Helpers over raw 32-bit memory layouts, for 24-byte entries compared with ngh, for three-pointer
 * containers of 76-, 32- and 4-byte elements, and for window and application objects read at fixed
 * offsets. All address arithmetic casts pointers to int, so every offset and element size here
 * assumes 32-bit pointers and must match the layout of the type it is applied to. The heap
 * routines work together: pwr takes the front entry, then puu sinks the hole at index 0 toward a
 * leaf and calls pwq to lift the pending value back up. The teardown helpers qew, qex and qez
 * share one pattern: they return at once on a zero first word, otherwise walk from offset 0 to
 * offset 4, pass the span up to offset 8 to mai, and zero all three words. Several helpers create
 * or read objects cached at fixed offsets, such as pzz, which builds its object on first use.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reuses pun by reinterpreting self as std.cee, then returns the same pointer so the call can
    /// be chained.
    /// </summary>
    internal static unsafe std.cbl* pua([In, Out] std.cbl* self)
    {
        pun((std.cee*)self);
        return self;
    }

    /// <summary>
    /// Zeroes only the first 32-bit word; any bytes after it keep their previous values, and pkw,
    /// pld, plf and plm do the same.
    /// </summary>
    internal static unsafe std.cbl* pkq([In, Out] std.cbl* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// This node type is 84 bytes; pub hands the node and that size to mai without touching its
    /// contents, while pud first runs ppe on the value part.
    /// </summary>
    internal static unsafe void pub([In, Out] std.cdp* self, [In, Out] std.cdn* _Pnode)
    {
        mai((void*)_Pnode, 84u);
    }

    internal static unsafe void pud([In, Out] std.ccq* self, [In, Out] std.cdn* _Newnode)
    {
        // The value portion starts 16 bytes into the 84-byte node, and ppe runs on it before the
        // block is handed to mai, while the node memory is still valid.
        ppe((std.ccp*)((int)_Newnode + 16), 0u);
        mai((void*)_Newnode, 84u);
    }

    internal static unsafe uint pue([In, Out] std.ccq* self)
    {
        // Reads the 32-bit count stored at offset 4 of self.
        return (uint)(*(int*)((int)self + 4));
    }

    internal static unsafe std.cef* pkw([In, Out] std.cef* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Pure reinterpretation, so the std.cdx object is used directly as the std.cfe view that puk
    /// and pul take as self.
    /// </summary>
    internal static unsafe std.cfe* pug([In, Out] std.cdx* self)
    {
        return (std.cfe*)self;
    }

    internal static unsafe std.ceh* pld([In, Out] std.ceh* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.ccz** puj([In, Out] std.cda* self)
    {
        // Returns the pointer stored in the first word of self.
        return *(std.ccz***)self;
    }

    internal static unsafe std.ccz* puk([In, Out] std.cfe* self, [In, Out] uint _Count)
    {
        // Byte size is count times 24; for example, 100 elements give 2400 bytes and 200 give
        // 4800.
        uint size = _Count * 24u;
        void* block;
        // 178956970 × 24 = 4294967280 still fits in 32 bits, while 178956971 × 24 would wrap, so
        // larger counts request uint.MaxValue bytes from mgg instead of a wrapped small size.
        if (178956970u < _Count)
        {
            size = uint.MaxValue;
            block = mgg(size);
        }
        else if (size < 4096u)
        {
            // Below 4096 bytes the request goes to @new, and a zero count yields null without
            // calling it, so callers must accept null for an empty request.
            if (size != 0u)
                block = @new(size);
            else
                block = null;
        }
        else
        {
            // Requests of 4096 bytes or more go to mgg, e.g. 200 elements (4800 bytes).
            block = mgg(size);
        }
        return (std.ccz*)block;
    }

    internal static unsafe void pul([In, Out] std.cfe* self, [In, Out] std.ccz* _Ptr, [In, Out] uint _Count)
    {
        // Uses the same count × 24 byte size that puk computes, so the count passed here must
        // match the one used for the allocation.
        mai((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe std.cei* plf([In, Out] std.cei* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.cee* plm([In, Out] std.cee* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <param name="_First">first element of range to sort over</param>
    /// <param name="_Mid">middle element of range to sort over</param>
    /// <param name="_Last">last element of range to sort over</param>
    /// <param name="_Pred">binary predicate</param>
    internal static unsafe void puq([In, Out] std.ie* _First, [In, Out] std.ie* _Mid, [In, Out] std.ie* _Last, [In] std.cbm _Pred)
    {
        // Element count comes from the byte distance over 24-byte entries, so a 2400-byte range
        // holds 100.
        int count = ((int)_Last - (int)_First) / 24;
        // Ranges of more than 40 entries sample nine positions in three groups of three, each
        // handed to pwn, then pass the three group centres to pwn; smaller ranges make one pwn
        // call on first, mid and last.
        if (40 < count)
        {
            // Example: count 100 gives step (101 >> 3) = 12, so oneStep is 288 bytes and twoStep
            // is 576; the groups lie at the start, around _Mid and at the end.
            int step = count + 1 >> 3;
            int twoStep = (step << 1) * 24;
            int oneStep = step * 24;
            pwn(_First, (std.ie*)((int)_First + oneStep), (std.ie*)(twoStep + (int)_First), _Pred);
            pwn((std.ie*)((int)_Mid - oneStep), _Mid, (std.ie*)(oneStep + (int)_Mid), _Pred);
            std.ie* lastStep = (std.ie*)((int)_Last - oneStep);
            pwn((std.ie*)((int)_Last - twoStep), lastStep, _Last, _Pred);
            // The final call combines the group centres: first plus one step, _Mid, and last minus
            // one step.
            pwn((std.ie*)((int)_First + oneStep), _Mid, lastStep, _Pred);
        }
        else
        {
            pwn(_First, _Mid, _Last, _Pred);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool pur([In, Out] std.cbm* self, [In, Out] std.ie* _Left, [In, Out] std.ie* _Right)
    {
        // True exactly when ngh returns a negative value for (_Left, _Right); the byte round trip
        // matches the one-byte marshalling of the result.
        return (byte)(ngh(_Left, _Right) < 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Copies the entry pointers that _Val1 and _Val2 point to into offsets 0 and 4, not the
    /// pointer-to-pointer arguments themselves.
    /// </summary>
    internal static unsafe std.cfd* put([In, Out] std.cfd* self, [In, Out] std.ie** _Val1, [In, Out] std.ie** _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(int*)((int)self + 4) = *(int*)_Val2;
        return self;
    }

    /// <summary>
    /// Moves a hole from _Hole down a heap of _Bottom entries, each time filling it from the child
    /// ngh ranks higher, then lets pwq lift _Val from the final hole but no higher than the
    /// original _Hole.
    /// </summary>
    internal static unsafe void puu([In, Out] std.ie* _First, [In, Out] int _Hole, [In, Out] int _Bottom, [In, Out] std.ie* _Val, [In] std.cbm _Pred)
    {
        int top = _Hole;
        int index = _Hole;
        // Indices below maxNonLeaf have two children; for _Bottom 6 it is 2, and index 2 has only
        // the single child 5.
        int maxNonLeaf = _Bottom - 1 >> 1;
        while (index < maxNonLeaf)
        {
            // Starts with the right child (2i+2) and switches to the left one only when ngh ranks
            // the right below the left, so ties keep the right child.
            index = index * 2 + 2;
            std.ie* child = (std.ie*)((int)_First + index * 24);
            if (ngh(child, (std.ie*)((int)child - 24)) < 0)
                index = index - 1;
            // The chosen child goes to wmw with the hole slot as destination, and the hole then
            // moves down to the child's index.
            wmw((std.ie*)(_Hole * 24 + (int)_First), (std.ie*)(index * 24 + (int)_First));
            _Hole = index;
        }
        // With an even _Bottom, the node at maxNonLeaf has only a left child at _Bottom-1; e.g.
        // _Bottom 6 and index 2 fill the hole from entry 5.
        if (index == maxNonLeaf && _Bottom % 2 == 0)
        {
            wmw((std.ie*)(_Hole * 24 + (int)_First), (std.ie*)((int)_First + _Bottom * 24 - 24));
            _Hole = _Bottom - 1;
        }
        // top is the starting hole, so pwq never lifts _Val above where this call began.
        pwq(_First, _Hole, top, _Val, _Pred);
    }

    /// <summary>
    /// Walks both ranges backwards in 24-byte steps, so when the destination overlaps the source
    /// and lies after it, each source entry is read before its slot is written; the result is the
    /// start of the written range.
    /// </summary>
    internal static unsafe std.ie* puw([In, Out] std.ie* _First, [In, Out] std.ie* _Last, [In, Out] std.ie* _Dest)
    {
        std.ie* source = _Last;
        std.ie* target = _Dest;
        while (source != _First)
        {
            source = (std.ie*)((int)source - 24);
            target = (std.ie*)((int)target - 24);
            wmw(target, source);
        }
        return target;
    }

    /// <summary>
    /// Stores the single pointer argument in the first word; the tag parameter only selects this
    /// overload, as in pvg, pvl, pwt, pwy and pxb.
    /// </summary>
    internal static unsafe std.cfa* pux([In, Out] std.cfa* self, [In] std._Exact_args_t tag, [In, Out] std.ie* _This_arg)
    {
        *(std.ie**)self = _This_arg;
        return self;
    }

    internal static unsafe std.ccf* puz([In, Out] std.ccf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ccy* pvd([In, Out] std.ccy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cfb* pvg([In, Out] std.cfb* self, [In] std._Exact_args_t tag, [In, Out] uint* _This_arg)
    {
        *(uint**)self = _This_arg;
        return self;
    }

    internal static unsafe std.cdi* pvi([In, Out] std.cdi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cfc* pvl([In, Out] std.cfc* self, [In] std._Exact_args_t tag, [In, Out] uint* _This_arg)
    {
        *(uint**)self = _This_arg;
        return self;
    }

    internal static unsafe std.ccp* pvn([In, Out] std.ccp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses the same 24-byte element size as puk, applied to one element.
    /// </summary>
    internal static unsafe void pvq([In, Out] std.cfe* _Al, [In, Out] std.ccz* _Ptr)
    {
        mai((void*)_Ptr, 24u);
    }

    internal static unsafe std.ccz** pvr([In, Out] std.ccz** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the stored pointer from _Val into _Ptr as one 32-bit word.
    /// </summary>
    internal static unsafe void pvs([In, Out] std.cfe* allocator, [In, Out] std.ccz** _Ptr, [In, Out] std.ccz** _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
    }

    internal static unsafe void pvt([In, Out] std.cfe* allocator, [In, Out] std.ccy* _Ptr)
    {
    }

    internal static unsafe std.cch* pvx([In, Out] std.cch* self)
    {
        puf((std.cef*)self);
        return self;
    }

    /// <summary>
    /// Returns a fixed value that does not depend on self.
    /// </summary>
    internal static unsafe uint pvy([In, Out] std.ccg* self)
    {
        return 97612893u;
    }

    internal static unsafe std.ccj* pvz([In, Out] std.ccj* self)
    {
        puh((std.ceh*)self);
        return self;
    }

    /// <summary>
    /// Reads the pointer at offset 0 of self and returns the address 4 bytes past it.
    /// </summary>
    internal static unsafe std.ccz** pwc([In, Out] std.cda* self)
    {
        return (std.ccz**)(*(int*)self + 4);
    }

    internal static unsafe void pwd([In, Out] std.cfe* _Al, [In, Out] std.ccz* _Ptr, [In, Out] uint _Count)
    {
        mai((void*)_Ptr, _Count * 24u);
    }

    /// <summary>
    /// This is the same constant puk uses as its largest count before the 24-byte multiplication
    /// would overflow; pwg, pwk and pwl return it too.
    /// </summary>
    internal static unsafe uint pwe([In, Out] std.cci* self)
    {
        return 178956970u;
    }

    internal static unsafe std.cbg* pwf([In, Out] std.cbg* self)
    {
        pum((std.cei*)self);
        return self;
    }

    internal static unsafe uint pwg([In, Out] std.cco* self)
    {
        return 178956970u;
    }

    internal static unsafe std.ccr* pwh([In, Out] std.ccr* self)
    {
        pun((std.cee*)self);
        return self;
    }

    /// <summary>
    /// Returns a fixed value, shared with pwm, that does not depend on self.
    /// </summary>
    internal static unsafe uint pwi([In, Out] std.ccq* self)
    {
        return 51130563u;
    }

    internal static unsafe uint pwj([In, Out] std.ceg* _Al)
    {
        return 97612893u;
    }

    internal static unsafe std.ceg* wum([In, Out] std.ccx* self)
    {
        return (std.ceg*)self;
    }

    internal static unsafe uint pwk([In, Out] std.cfe* _Al)
    {
        return 178956970u;
    }

    internal static unsafe std.cfe* wus([In, Out] std.cdb* self)
    {
        return (std.cfe*)self;
    }

    internal static unsafe uint pwl([In, Out] std.cej* _Al)
    {
        return 178956970u;
    }

    internal static unsafe std.cej* wun([In, Out] std.cdl* self)
    {
        return (std.cej*)self;
    }

    internal static unsafe uint pwm([In, Out] std.cek* _Al)
    {
        return 51130563u;
    }

    internal static unsafe std.cek* wuo([In, Out] std.cdp* self)
    {
        return (std.cek*)self;
    }

    internal static unsafe std.ceg* wup([In, Out] std.cdv* self)
    {
        return (std.ceg*)self;
    }

    internal static unsafe std.cfe* wut([In, Out] std.cdx* self)
    {
        return (std.cfe*)self;
    }

    internal static unsafe std.cej* wuq([In, Out] std.ceb* self)
    {
        return (std.cej*)self;
    }

    internal static unsafe std.cek* wur([In, Out] std.ced* self)
    {
        return (std.cek*)self;
    }

    internal static unsafe std.ie** pwp([In, Out] std.ie** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void pwq([In, Out] std.ie* _First, [In, Out] int _Hole, [In, Out] int _Top, [In, Out] std.ie* _Val, [In] std.cbm _Pred)
    {
        // The parent of slot h is (h-1)>>1; e.g. hole 5 has parent 2, whose parent is 0.
        int parent = _Hole - 1 >> 1;
        while (_Top < _Hole)
        {
            std.ie* parentEntry = (std.ie*)((int)_First + parent * 24);
            // The climb stops at the first parent that ngh does not rank below _Val, so equal
            // entries stay above the value being placed.
            if (!(ngh(parentEntry, _Val) < 0))
                break;
            wmw((std.ie*)(_Hole * 24 + (int)_First), parentEntry);
            _Hole = parent;
            // Applies the same formula to the new hole, since _Hole now equals the old parent.
            parent = parent - 1 >> 1;
        }
        // _Val is written once, into the final hole, after every displaced parent has moved down.
        wmw((std.ie*)(_Hole * 24 + (int)_First), _Val);
    }

    internal static unsafe void pwr([In, Out] std.ie* _First, [In, Out] std.ie* _Last, [In, Out] std.ie* _Dest, [In, Out] std.ie* _Val, [In] std.cbm _Pred)
    {
        // _Dest receives the front entry before puu starts moving entries, so the old front is
        // taken before the hole at index 0 is filled.
        wmw(_Dest, _First);
        // The heap size counts 24-byte entries from _First to _Last, and _Val fills the vacated
        // position through the sink-then-lift steps of puu and pwq.
        puu(_First, 0, ((int)_Last - (int)_First) / 24, _Val, _Pred);
    }

    /// <summary>
    /// Same backward walk as puw, but it steps the parameters themselves and returns the new start
    /// of the destination.
    /// </summary>
    internal static unsafe std.ie* pws([In, Out] std.ie* _First, [In, Out] std.ie* _Last, [In, Out] std.ie* _Dest, [In] std._General_ptr_iterator_tag tag)
    {
        while (_Last != _First)
        {
            _Last = (std.ie*)((int)_Last - 24);
            _Dest = (std.ie*)((int)_Dest - 24);
            wmw(_Dest, _Last);
        }
        return _Dest;
    }

    internal static unsafe std.cfg* pwt([In, Out] std.cfg* self, [In, Out] std.ie* _Arg)
    {
        *(std.ie**)self = _Arg;
        return self;
    }

    internal static unsafe std.ccv* pwv([In, Out] std.ccg* self, [In, Out] std.ccv* _Node, [In, Out] std.ccf* unused)
    {
        return _Node;
    }

    internal static unsafe std.ccz* pwx([In, Out] std.cci* self, [In, Out] std.ccz* _Node, [In, Out] std.ccy* unused)
    {
        return _Node;
    }

    internal static unsafe std.cfh* pwy([In, Out] std.cfh* self, [In, Out] uint* _Arg)
    {
        *(uint**)self = _Arg;
        return self;
    }

    internal static unsafe std.cdj* pxa([In, Out] std.cco* self, [In, Out] std.cdj* _Node, [In, Out] std.cdi* unused)
    {
        return _Node;
    }

    internal static unsafe std.cfi* pxb([In, Out] std.cfi* self, [In, Out] uint* _Arg)
    {
        *(uint**)self = _Arg;
        return self;
    }

    /// <summary>
    /// Builds a key/value pair in place: the key is the 32-bit value behind the pointer held in
    /// _Val1, stored at offset 0, and pcc prepares the TBarLoader.ImageInfo at offset 4.
    /// </summary>
    internal static unsafe std.ccp* pxc([In, Out] std.ccp* self, [In] std.piecewise_construct_t tag, [In, Out] std.cfc* _Val1, [In, Out] std.ne* _Val2)
    {
        uint* key = *(uint**)_Val1;
        *(int*)self = *(int*)key;
        pcc((TBarLoader.ImageInfo*)((int)self + 4));
        return self;
    }

    internal static unsafe std.cdn* pxd([In, Out] std.ccq* self, [In, Out] std.cdn* _Node, [In, Out] std.ccp* unused)
    {
        return _Node;
    }

    internal static unsafe void pxe([In, Out] std.cfe* allocator, [In, Out] std.ccz** _Ptr)
    {
    }

    internal static unsafe std.ccz** pxf([In, Out] std.ccz** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same in-place construction as pxc, reached through the index-sequence overload.
    /// </summary>
    internal static unsafe std.ccp* pxl([In, Out] std.ccp* self, [In, Out] std.cfc* _Val1, [In, Out] std.ne* _Val2, [In] std.kd firstIndices
                                                   , [In] std.kc secondIndices)
    {
        uint* key = *(uint**)_Val1;
        *(int*)self = *(int*)key;
        pcc((TBarLoader.ImageInfo*)((int)self + 4));
        return self;
    }

    internal static unsafe void pxm([In, Out] std.aeh* _Left, [In, Out] std.aeh* _Right)
    {
    }

    internal static unsafe std.cfa* pxn([In, Out] std.cfa* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ie* pxo([In, Out] std.cfa* _Tuple)
    {
        // Returns the pointer stored in the first word of the tuple object, the counterpart of the
        // store done by pux.
        return *(std.ie**)_Tuple;
    }

    internal static unsafe std.cfb* pxp([In, Out] std.cfb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* pxq([In, Out] std.cfb* _Tuple)
    {
        return *(uint**)_Tuple;
    }

    internal static unsafe std.cfc* pxr([In, Out] std.cfc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* pxs([In, Out] std.cfc* _Tuple)
    {
        return *(uint**)_Tuple;
    }

    internal static unsafe void pxm([In, Out] std.aeh* _Left, [In, Out] std.aeh* _Right, [In] std.ir tag)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool pxt([In, Out] std.aeh* left, [In, Out] std.aeh* right)
    {
        // Returns false for every pair of arguments.
        return false;
    }

    internal static unsafe uint* pxu([In, Out] uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe __POSITION* pzc([In, Out] CPtrList* self)
    {
        // Reads the word at offset 4 of the list object as a position.
        return *(__POSITION**)((int)self + 4);
    }

    /// <summary>
    /// Steps a list position forward by reading the node it names, setting the position to that
    /// node's first word, and returning the address 8 bytes into the node where its stored pointer
    /// sits.
    /// </summary>
    internal static unsafe void** pzd([In, Out] CPtrList* self, [In, Out] __POSITION** rPosition)
    {
        CPtrList.CNode* node = *(CPtrList.CNode**)rPosition;
        // A null position raises the MFC invalid-argument exception before any dereference.
        if (node == null)
            AfxThrowInvalidArgException();
        *(int*)rPosition = *(int*)node;
        return (void**)((int)node + 8);
    }

    internal static unsafe void pzi()
    {
        khr();
    }

    internal static unsafe void pzn([In, Out] PtChar* self)
    {
        *(int*)self = 0;
    }

    internal static unsafe void pzo([In, Out] PtChar* self)
    {
        *(int*)self = 0;
    }

    internal static unsafe void pzp()
    {
        // Stores in gwe the message id the system assigns to the string in gwb; registering an
        // already registered string yields the same id.
        gwe = RegisterWindowMessageA(gwb);
    }

    internal static unsafe int pzq([In, Out] BOXMLTree* self, [In, Out] PtString* filename)
    {
        // The name stored at offset 20 is copied into filename through upi only when upk reports
        // it non-zero, returning 0; otherwise filename is untouched and -1 is returned.
        PtString* storedName = (PtString*)((int)self + 20);
        if (upk(storedName) != 0)
        {
            upi(filename, storedName);
            return 0;
        }
        return -1;
    }

    internal static unsafe BOXMLBerichtsFile* pzr([In, Out] BODDEServer* self)
    {
        // Returns the pointer kept at offset 80 without creating anything when it is null.
        return *(BOXMLBerichtsFile**)((int)self + 80);
    }

    internal static unsafe void pzs([In, Out] TWuerfelAnsicht* self, [In, Out] uint defID, [In, Out] uint ulDefaultPeriode)
    {
        *(int*)((int)self + 132) = (int)defID;
        *(int*)((int)self + 136) = (int)ulDefaultPeriode;
    }

    internal static unsafe int pzt([In, Out] TWuerfelAnsicht* self, [In, Out] PtString* abschnitt
	                                              , [In, Out] PtString* definition, [In, Out] PtString* grafik)
    {
        // Both strings at offsets 56 and 48 must test non-zero under upk, while the one at offset
        // 64 is copied into grafik without a check of its own.
        if (upk((PtString*)((int)self + 56)) != 0 && upk((PtString*)((int)self + 48)) != 0)
        {
            upi(abschnitt, (PtString*)((int)self + 56));
            upi(definition, (PtString*)((int)self + 48));
            upi(grafik, (PtString*)((int)self + 64));
            return 0;
        }
        return -1;
    }

    internal static unsafe TDDEServer* pzu([In, Out] TDorrinexApplication* self)
    {
        // Reads the server pointer kept at offset 1152.
        return *(TDDEServer**)((int)self + 1152);
    }

    internal static unsafe BODDEServer* pzz([In, Out] TDDEServer* self)
    {
        // Creates and caches the object at offset 36 on first use by requesting 184 bytes from
        // @new and constructing through uqs; later calls return the cached pointer.
        if (*(int*)((int)self + 36) == 0)
        {
            BODDEServer* memory = (BODDEServer*)@new(184u);
            // constructed flips only after uqs returns, so if uqs throws, the finally block hands
            // the 184-byte block to delete and nothing is stored at offset 36.
            bool constructed = false;
            BODDEServer* server;
            try
            {
                // A null block skips uqs and stores null, leaving offset 36 at zero so the next
                // call tries again.
                if (memory != null)
                    server = uqs(memory);
                else
                    server = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)memory, 184u);
            }
            *(BODDEServer**)((int)self + 36) = server;
        }
        return *(BODDEServer**)((int)self + 36);
    }

    internal static unsafe void* qac([In, Out] TOChart* self, [In, Out] uint flags)
    {
        // Runs vkl on self, then releases the 28-byte block only when bit 0 of flags is set; the
        // same pointer is returned either way and must not be dereferenced after a release.
        vkl(self);
        if ((flags & 1u) != 0u)
            delete((void*)self, 28u);
        return (void*)self;
    }

    internal static unsafe sbyte* strrchr([In, Out] sbyte* _String, [In, Out] int _Ch)
    {
        return wuw(_String, _Ch);
    }

    internal static unsafe int SendMessage([In, Out] HWND__* hWnd, [In, Out] uint Msg, [In, Out] uint wParam, [In, Out] int lParam)
    {
        // Routes to the ANSI SendMessageA and returns its result unchanged.
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }

    internal static unsafe void qbo()
    {
        khr();
    }

    internal static unsafe HWND__* qbp([In, Out] CWnd* self)
    {
        HWND__* handle;
        // A null window yields a null handle; otherwise the handle is read from offset 32.
        if (self == null)
            handle = null;
        else
            handle = *(HWND__**)((int)self + 32);
        return handle;
    }

    internal static unsafe void qbq([In, Out] CMDIFrameWnd* self, [In, Out] CWnd* pWndActivate)
    {
        // Sends message 546 to the handle at offset 288, with the activating window's handle from
        // its offset 32 as wParam and 0 as lParam; pWndActivate must be non-null because it is
        // read directly.
        SendMessageA(*(HWND__**)((int)self + 288), 546u, (uint)(*(int*)((int)pWndActivate + 32)), 0);
    }

    internal static unsafe uint qbu([In, Out] PtString* self)
    {
        return (uint)uph(self);
    }

    internal static unsafe PtString* mnx([In, Out] PtString* self, [In, Out] int value)
    {
        // Widens the int to long and calls the long overload, so both value types take one code
        // path.
        return mnx(self, (long)value);
    }

    internal static unsafe void qbv()
    {
        // Does the same registration as pzp, storing the id for the string in hjc into hkb.
        hkb = RegisterWindowMessageA(hjc);
    }

    internal static unsafe void** qbw([In, Out] TPtrList* self)
    {
        // Reads the pointer in the first word and returns the address 8 bytes into it, the same
        // data slot that qby returns.
        return (void**)(*(int*)self + 8);
    }

    internal static unsafe void* qbx([In, Out] TPtrList* self)
    {
        return *(void**)self;
    }

    internal static unsafe void** qby([In, Out] TPtrList* self, [In, Out] void** rPosition)
    {
        // Uses the same stepping as pzd without a null check, so rPosition must name a valid node.
        TPtrList.TNode* node = *(TPtrList.TNode**)rPosition;
        *(int*)rPosition = *(int*)node;
        return (void**)((int)node + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qcc([In, Out] BOLinkCopyData* self)
    {
        return *(byte*)self != 0;
    }

    internal static unsafe CPtrList* qcd([In, Out] TModulDll* self)
    {
        // The list is embedded at offset 140, so its address is computed rather than read.
        return (CPtrList*)((int)self + 140);
    }

    internal static unsafe VorgangsPane* qce([In, Out] TMainFrame* self)
    {
        return *(VorgangsPane**)((int)self + 1332);
    }

    internal static unsafe TVorgangTreeCtrl.Vorgangsstarter* qch([In, Out] TVorgangTreeCtrl.Vorgangsstarter* self
    		, [In, Out] TVorgangTreeCtrl.Vorgangsstarter* rhs)
    {
        // Self-assignment is skipped; otherwise the two leading words are copied and the string at
        // offset 8 goes through upi.
        if (self != rhs)
        {
            *(int*)self = *(int*)rhs;
            *(int*)((int)self + 4) = *(int*)((int)rhs + 4);
            upi((PtString*)((int)self + 8), (PtString*)((int)rhs + 8));
        }
        return self;
    }

    internal static unsafe PortalMessageDescription* qcj([In, Out] PortalMessageDescription* self, [In, Out] PortalMessageDescription* rhs)
    {
        // Fifteen 24-byte members at offsets 0 to 336 are assigned one by one through lep, and
        // self-assignment is skipped so lep never receives the same object on both sides.
        if (self != rhs)
        {
            lep((std.ie*)self, (std.ie*)rhs);
            lep((std.ie*)((int)self + 24), (std.ie*)((int)rhs + 24));
            lep((std.ie*)((int)self + 48), (std.ie*)((int)rhs + 48));
            lep((std.ie*)((int)self + 72), (std.ie*)((int)rhs + 72));
            lep((std.ie*)((int)self + 96), (std.ie*)((int)rhs + 96));
            lep((std.ie*)((int)self + 120), (std.ie*)((int)rhs + 120));
            lep((std.ie*)((int)self + 144), (std.ie*)((int)rhs + 144));
            lep((std.ie*)((int)self + 168), (std.ie*)((int)rhs + 168));
            lep((std.ie*)((int)self + 192), (std.ie*)((int)rhs + 192));
            lep((std.ie*)((int)self + 216), (std.ie*)((int)rhs + 216));
            lep((std.ie*)((int)self + 240), (std.ie*)((int)rhs + 240));
            lep((std.ie*)((int)self + 264), (std.ie*)((int)rhs + 264));
            lep((std.ie*)((int)self + 288), (std.ie*)((int)rhs + 288));
            lep((std.ie*)((int)self + 312), (std.ie*)((int)rhs + 312));
            lep((std.ie*)((int)self + 336), (std.ie*)((int)rhs + 336));
        }
        return self;
    }

    internal static unsafe RepStr* qck([In, Out] ToReport* self)
    {
        // The object is embedded at offset 1224, so its address is returned rather than a stored
        // pointer.
        return (RepStr*)((int)self + 1224);
    }

    internal static unsafe void qcn([In, Out] std.ckv* self)
    {
        qeg((std.clc*)self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qdl([In, Out] std.ckw* self, [In, Out] std.ckw* _Right)
    {
        // Iterators compare by their single stored pointer; qdz, qea and qem work the same way.
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe DorrinexReportFile* qdn([In, Out] std.ckx* self)
    {
        return *(DorrinexReportFile**)self;
    }

    internal static unsafe std.ckx* qdo([In, Out] std.cky* self, [In, Out] std.ckx* result)
    {
        *(int*)result = *(int*)((int)self + 4);
        return result;
    }

    internal static unsafe std.ckx* qdp([In, Out] std.cky* self, [In, Out] std.ckx* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void qdq([In, Out] std.cky* self)
    {
        qew(self);
    }

    /// <summary>
    /// Zeroes the three pointer words at 0, 4 and 8, giving an empty container with no storage; qew
    /// treats a zero first word as nothing to release.
    /// </summary>
    internal static unsafe std.cky* qdr([In, Out] std.cky* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void qds([In, Out] std.ckz* self)
    {
        qex(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qdt([In, Out] std.qy* self)
    {
        // True when the words at offsets 0 and 4 are equal.
        return *(int*)self == *(int*)((int)self + 4);
    }

    internal static unsafe void qdu([In, Out] std.cla* self
	                                                   , [In, Out] WFDataEntry** _Val
    	)
    {
        qdv(self, _Val);
    }

    internal static unsafe void qdx([In, Out] std.cla* self)
    {
        qez(self);
    }

    internal static unsafe std.cla* qdy([In, Out] std.cla* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qdz([In, Out] std.ckh* self
                                                   , [In, Out] std.ckh* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qea([In, Out] std.ckh* self, [In, Out] std.ckh* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.clb* qeb([In, Out] std.ckg* self)
    {
        return (std.clb*)(*(int*)self + 16);
    }

    internal static unsafe uint qee([In, Out] std.clc* self)
    {
        return (uint)(*(int*)((int)self + 4));
    }

    internal static unsafe std.ckg* qef([In, Out] std.clc* self, [In, Out] std.ckg* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Both header words are cleared before qhq runs, then its result becomes the word at offset 0;
    /// qfk does the same.
    /// </summary>
    internal static unsafe std.ckv* qeh([In, Out] std.ckv* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = qhq((std.clm*)self);
        return self;
    }

    internal static unsafe std.ie* qei([In, Out] std.bsz* self)
    {
        return *(std.ie**)self;
    }

    internal static unsafe std.ie* qej([In, Out] std.ie* _Val)
    {
        return _Val;
    }

    internal static unsafe std.clb* qek([In, Out] std.clb* _Val)
    {
        return _Val;
    }

    internal static unsafe DorrinexReportFile* qel([In, Out] DorrinexReportFile* _Val)
    {
        return _Val;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qem([In, Out] std.ckw* self, [In, Out] std.ckw* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Advances the iterator by one 76-byte element, as qfn does.
    /// </summary>
    internal static unsafe std.ckx* qdm([In, Out] std.ckx* self)
    {
        *(int*)self = *(int*)self + 76;
        return self;
    }

    internal static unsafe DorrinexReportFile* qen([In, Out] std.ckx* self)
    {
        return *(DorrinexReportFile**)self;
    }

    internal static unsafe std.ckx* qeo([In, Out] std.ckx* self, [In, Out] DorrinexReportFile* _Parg, [In, Out] std._Container_base0* _Pvector)
    {
        *(DorrinexReportFile**)self = _Parg;
        return self;
    }

    internal static unsafe DorrinexReportFile** qep([In, Out] std.clg* self)
    {
        return (DorrinexReportFile**)((int)self + 4);
    }

    internal static unsafe DorrinexReportFile** qeq([In, Out] std.clg* self)
    {
        return (DorrinexReportFile**)self;
    }

    internal static unsafe std.clh* qer([In, Out] std.clg* self)
    {
        return (std.clh*)self;
    }

    internal static unsafe std.clg* qes([In, Out] std.clg* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe WFDataEntry*** qet([In, Out] std.cli* self)
    {
        return (WFDataEntry***)((int)self + 4);
    }

    internal static unsafe std.clj* qeu([In, Out] std.cli* self)
    {
        return (std.clj*)self;
    }

    internal static unsafe std.cli* qev([In, Out] std.cli* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void qew([In, Out] std.cky* self)
    {
        // A zero first word means no storage, so nothing is walked or released.
        uint first = (uint)(*(int*)self);
        if (first == 0u)
            return;
        DorrinexReportFile* last = *(DorrinexReportFile**)((int)self + 4);
        DorrinexReportFile* current = (DorrinexReportFile*)first;
        // qkt runs on each 76-byte element from offset 0 up to the end pointer at offset 4.
        while (current != last)
        {
            qkt(current);
            current = (DorrinexReportFile*)((int)current + 76);
        }
        first = (uint)(*(int*)self);
        // The capacity in bytes comes from offset 8 minus offset 0, rounded down to whole 76-byte
        // elements; e.g. a 760-byte span gives 10 elements and 760 bytes.
        mai((void*)first, (uint)((*(int*)((int)self + 8) - (int)first) / 76 * 76));
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void qex([In, Out] std.ckz* self)
    {
        uint first = (uint)(*(int*)self);
        if (first == 0u)
            return;
        PostbuchDokument* last = *(PostbuchDokument**)((int)self + 4);
        PostbuchDokument* current = (PostbuchDokument*)first;
        while (current != last)
        {
            qku(current);
            current = (PostbuchDokument*)((int)current + 32);
        }
        first = (uint)(*(int*)self);
        // Uses the same pattern for 32-byte elements: the span is shifted right by 5 and
        // multiplied back, e.g. 320 bytes give 10 elements and 320 bytes.
        mai((void*)first, (uint)(((int)((uint)(*(int*)((int)self + 8)) - first) >> 5) * 32));
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void qey([In, Out] std.cla* self
	                                  , [In, Out] WFDataEntry** first
    	, [In, Out] WFDataEntry** last
    	)
    {
    }

    internal static unsafe void qez([In, Out] std.cla* self)
    {
        uint first = (uint)(*(int*)self);
        if (first == 0u)
            return;
        // With pointer-sized elements the span is rounded down to a multiple of 4 bytes, and no
        // per-element routine runs before release.
        mai((void*)first, (uint)((int)((uint)(*(int*)((int)self + 8)) - first) >> 2 << 2));
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool qfa([In, Out] std.cla* self)
    {
        // Compares the words at offsets 8 and 4, true when they differ.
        return *(int*)((int)self + 8) != *(int*)((int)self + 4);
    }

    internal static unsafe std.clb* qfb([In, Out] std.ckg* self)
    {
        return (std.clb*)(*(int*)self + 16);
    }

    internal static unsafe std.ckg* qfc([In, Out] std.ckg* self
	                                              , [In, Out] std.clk* _Pnode
    	, [In, Out] std.cll* _Plist
    	)
    {
        *(std.clk**)self = _Pnode;
        return self;
    }

    internal static unsafe std.cll* qfd([In, Out] std.clm* self)
    {
        return (std.cll*)self;
    }

    internal static unsafe std.cll* wvc([In, Out] std.clm* self)
    {
        return (std.cll*)self;
    }

    internal static unsafe std.asr* qfe([In, Out] std.clm* self)
    {
        return (std.asr*)self;
    }

    internal static unsafe void qff([In, Out] std.clm* self)
    {
        // Passes the node stored at offset 0 and a 24-byte size to mai.
        mai(*(void**)self, 24u);
    }

    internal static unsafe int* qfg([In, Out] std.clc* self, [In, Out] std.clk* _Pnode)
    {
        // The key sits 16 bytes into the node, the same offset qeb and qfb add to reach the node's
        // payload.
        return (int*)((int)_Pnode + 16);
    }

    internal static unsafe std.cln* qfi([In, Out] std.clc* self, [In, Out] std.cln* result, [In, Out] int* _Keyval)
    {
        qii(self, result, _Keyval);
        return result;
    }

    internal static unsafe std.ckg* qfj([In, Out] std.clc* self, [In, Out] std.ckg* result, [In, Out] int* _Keyval)
    {
        *(std.clk**)result = qij(self, _Keyval);
        return result;
    }

    internal static unsafe std.clc* qfk([In, Out] std.clc* self, [In, Out] std.asr* _Parg)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)self = qhq((std.clm*)self);
        return self;
    }

    internal static unsafe std.clh* qfl([In, Out] std.clo* self)
    {
        return (std.clh*)self;
    }

    internal static unsafe void qfm([In, Out] std.ckw* self, [In, Out] std.ckw* other)
    {
    }

    internal static unsafe std.ckw* qfn([In, Out] std.ckw* self)
    {
        *(int*)self = *(int*)self + 76;
        return self;
    }

    internal static unsafe DorrinexReportFile* qfo([In, Out] std.ckw* self)
    {
        return *(DorrinexReportFile**)self;
    }

    internal static unsafe std.ckw* qfp([In, Out] std.ckw* self, [In, Out] DorrinexReportFile* _Parg
                                                   , [In, Out] std._Container_base0* _Pvector)
    {
        *(DorrinexReportFile**)self = _Parg;
        return self;
    }

    internal static unsafe DorrinexReportFile** qfq([In, Out] std.clg* self)
    {
        return (DorrinexReportFile**)((int)self + 8);
    }

    internal static unsafe std.clp* qfr([In, Out] std.clg* self)
    {
        return (std.clp*)self;
    }

    internal static unsafe void qfs([In, Out] std.clg* self)
    {
    }

    internal static unsafe std.clj* qft([In, Out] std.clq* self)
    {
        return (std.clj*)self;
    }

    internal static unsafe WFDataEntry*** qfu([In, Out] std.cli* self)
    {
        // qfu and wvh both return the address of the word at offset 8, while wva returns offset 4
        // and qfv offset 0.
        return (WFDataEntry***)((int)self + 8);
    }

    internal static unsafe WFDataEntry*** wvh([In, Out] std.cli* self)
    {
        return (WFDataEntry***)((int)self + 8);
    }

    internal static unsafe WFDataEntry*** wva([In, Out] std.cli* self)
    {
        return (WFDataEntry***)((int)self + 4);
    }

    internal static unsafe WFDataEntry*** qfv([In, Out] std.cli* self)
    {
        return (WFDataEntry***)self;
    }

    internal static unsafe std.cls* qfw([In, Out] std.cli* self)
    {
        return (std.cls*)self;
    }

    internal static unsafe void qfx([In, Out] std.cli* self)
    {
    }

    internal static unsafe void qfy([In, Out] std.cky* self
	                                              , [In, Out] DorrinexReportFile* _First
    	, [In, Out] DorrinexReportFile* _Last
    	)
    {
        // Runs qkt on each 76-byte element in [_First, _Last) without releasing storage, the same
        // per-element loop qew performs before releasing.
        DorrinexReportFile* current = _First;
        while (current != _Last)
        {
            qkt(current);
            current = (DorrinexReportFile*)((int)current + 76);
        }
    }

    internal static unsafe uint qfz([In, Out] std.cky* self)
    {
        // Counts 76-byte elements between the words at offsets 0 and 8; e.g. a 1520-byte span
        // gives 20.
        return (uint)((*(int*)((int)self + 8) - *(int*)self) / 76);
    }

    internal static unsafe void qga([In, Out] std.clp* self
	                                  , [In, Out] DorrinexReportFile* _Ptr
    	, [In, Out] uint _Count
    	)
    {
        // Byte size is _Count × 76, the element size used by qew and qfy.
        mai((void*)_Ptr, _Count * 76u);
    }

    internal static unsafe PostbuchDokument** qgb([In, Out] std.clt* self)
    {
        // qgd, qgc and qgb return the addresses of offsets 0, 4 and 8 of this record.
        return (PostbuchDokument**)((int)self + 8);
    }

    internal static unsafe PostbuchDokument** qgc([In, Out] std.clt* self)
    {
        return (PostbuchDokument**)((int)self + 4);
    }

    internal static unsafe PostbuchDokument** qgd([In, Out] std.clt* self)
    {
        return (PostbuchDokument**)self;
    }

    internal static unsafe std.clu* qge([In, Out] std.clt* self)
    {
        return (std.clu*)self;
    }

    internal static unsafe void qgf([In, Out] std.clt* self)
    {
    }

    internal static unsafe void qgg([In, Out] std.ckz* self, [In, Out] PostbuchDokument* _First
								 , [In, Out] PostbuchDokument* _Last)
    {
        // Calls qku on each 32-byte element in [_First, _Last), the same per-element step qex
        // performs before releasing storage.
        PostbuchDokument* current = _First;
        while (current != _Last)
        {
            qku(current);
            current = (PostbuchDokument*)((int)current + 32);
        }
    }
}
