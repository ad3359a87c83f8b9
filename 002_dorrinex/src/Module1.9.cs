/*
 * Low-level helpers behind the program's native containers and window code. Vector helpers compute
 * counts, capacities and growth from a first/last/end pointer triple for 32-byte documents,
 * 76-byte report files and 4-byte entry pointers, and they free blocks through mai with sizes
 * recomputed from element counts. Tree helpers allocate and free 24-byte nodes, search an
 * int-keyed tree and erase subtrees below a head sentinel. Many members only reinterpret a
 * container's address as its allocator, value or base part. The rest wraps Win32 window, menu,
 * message and time calls, copies date and item records field by field, and provides a keyboard
 * hook procedure that keeps a flag across calls to turn an AltGr release into a delayed message to
 * the main window.
 */
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Capacity in elements is the byte span from _Myfirst to _Myend shifted right by 5, which
	/// divides by the 32-byte element size; a 320-byte block gives 10.
	/// </summary>
	static unsafe internal uint DocumentCapacity(std.ckz* b)
	{
		return (uint)(((byte *)b->_Dummy._Myend) - ((byte *)b->_Dummy._Myfirst)) >> 5;
	}

	/// <summary>
	/// The byte size handed to mai is recomputed from _Count, so the count must match the one used
	/// when the block was allocated.
	/// </summary>
	static unsafe internal void DeallocateDocuments(std.clu* b, PostbuchDokument * _Ptr, uint _Count)
	{
		mai((void *)(_Ptr), _Count * (uint)32);
	}

	/// <summary>
	/// Does nothing, because the range holds plain pointers and no per-element cleanup runs.
	/// </summary>
	static unsafe internal void DestroyEntryRange(std.cla* b, WFDataEntry ** _First, WFDataEntry ** _Last)
	{
	}

	/// <summary>
	/// Same span calculation as DocumentCapacity but with 4-byte elements, so a 40-byte block
	/// reports 10 entries.
	/// </summary>
	static unsafe internal uint EntryCapacity(std.cla* b)
	{
		return (uint)(((byte *)b->_Dummy._Myend) - ((byte *)b->_Dummy._Myfirst)) >> 2;
	}

	static unsafe internal void DeallocateEntries(std.clj* b, WFDataEntry ** _Ptr, uint _Count)
	{
		mai((void *)(_Ptr), _Count * (uint)4);
	}

	/// <summary>
	/// These casts return the same address under another type: the pair, its tree value, its
	/// allocator and the tree base all start at offset 0 of one object, so no pointer arithmetic is
	/// needed.
	/// </summary>
	static unsafe internal std.clw * TreeValueFromPair(std.clv* b)
	{
		return (std.clw *)(b);
	}

	static unsafe internal std.clw * TreeValueFromPairConst(std.clv* b)
	{
		return (std.clw *)(b);
	}

	static unsafe internal std.asr * AllocatorFromPair(std.clv* b)
	{
		return (std.asr *)(b);
	}

	static unsafe internal std.cll * TreeBaseFromValue(std.clw* b)
	{
		return (std.cll *)(b);
	}

	static unsafe internal std.cll * TreeBaseFromValueConst(std.clw* b)
	{
		return (std.cll *)(b);
	}

	static unsafe internal std.clb * IteratorValue(std.ckh* b)
	{
		// The iterator's storage holds a single node pointer, and dereferencing it yields the
		// address of that node's stored value.
		return &((*(std.clk **)b)->_Myval);
	}

	/// <summary>
	/// Writes the node pointer into the first word of the iterator; the list argument is not
	/// stored.
	/// </summary>
	static unsafe internal std.ckh * InitIterator(std.ckh* b, std.clk * _Pnode, std.cll * _Plist)
	{
		*(std.clk **)b = _Pnode;
		return b;
	}

	/// <summary>
	/// Tree nodes are 24 bytes, and this size must match the per-node size AllocateNodes uses.
	/// </summary>
	static unsafe internal void FreeNode(std.clm* b, std.clk * _Pnode)
	{
		mai((void *)(_Pnode), (uint)24);
	}

	static unsafe internal std.clm * ConstructTree(std.clm* b, std.asr* _Parg)
	{
		// Head and size are cleared before qhq runs, so the object is in a defined empty state
		// while the head node is obtained; qhq's result then becomes the head.
		b->_Myhead = null;
		b->_Mysize = 0;
		b->_Myhead = qhq(b);
		return b;
	}

	/// <summary>
	/// The key is the first field of the stored value and is returned by address, so comparisons
	/// read it in place.
	/// </summary>
	static unsafe internal int * TreeKey(std.clc* b, std.clb* _Val)
	{
		return (&_Val->_Myt0val);
	}

	static unsafe internal std.clp * ReportAllocator(std.clo* b)
	{
		return (std.clp *)(b);
	}

	static unsafe internal DorrinexReportFile ** ReportVectorEnd(std.clg* b)
	{
		// The vector's three pointers are 4 bytes each, so byte offset 8 is the third slot, the
		// end-of-capacity pointer, while offset 0 is the first element.
		return (DorrinexReportFile **)(((byte *)b) + 8);
	}

	static unsafe internal DorrinexReportFile ** ReportVectorFirst(std.clg* b)
	{
		return (DorrinexReportFile **)(b);
	}

	static unsafe internal std.cls * EntryVectorData(std.clq* b)
	{
		return (std.cls *)(b);
	}

	static unsafe internal WFDataEntry *** EntryVectorFirst(std.cli* b)
	{
		return (WFDataEntry ***)(b);
	}

	static unsafe internal std.cls * EntryVectorDataOf(std.cli* b)
	{
		return (std.cls *)(b);
	}

	static unsafe internal std.clu * DocumentAllocator(std.clx* b)
	{
		return (std.clu *)(b);
	}

	static unsafe internal PostbuchDokument ** DocumentVectorEnd(std.clt* b)
	{
		return (PostbuchDokument **)(((byte *)b) + 8);
	}

	static unsafe internal PostbuchDokument ** DocumentVectorFirst(std.clt* b)
	{
		return (PostbuchDokument **)(b);
	}

	static unsafe internal std.cly * DocumentVectorData(std.clt* b)
	{
		return (std.cly *)(b);
	}

	/// <summary>
	/// Same layout as InitIterator: only the node pointer is stored.
	/// </summary>
	static unsafe internal std.clz * InitConstIterator(std.clz* b, std.clk * _Pnode, std.cll * _Plist)
	{
		*(std.clk **)b = _Pnode;
		return b;
	}

	/// <summary>
	/// The iterator is handed to qhl viewed as the const iterator type, and the same pointer is
	/// returned.
	/// </summary>
	static unsafe internal std.ckh * DestroyIterator(std.ckh* b)
	{
		qhl((std.clz *)(b));
		return b;
	}

	/// <summary>
	/// The head node doubles as a sentinel: its _Right holds the rightmost node, _Left the leftmost
	/// and _Parent the root. These helpers return the slot addresses so callers can update them.
	/// </summary>
	static unsafe internal std.clk ** RightmostNode(std.cll* b)
	{
		return &(b->_Myhead->_Right);
	}

	static unsafe internal std.clk ** LeftmostNode(std.cll* b)
	{
		return &(b->_Myhead->_Left);
	}

	static unsafe internal std.clk ** RootNode(std.cll* b)
	{
		return &(b->_Myhead->_Parent);
	}

	/// <summary>
	/// Same zero-offset reinterpretation as the other allocator accessors.
	/// </summary>
	static unsafe internal std.cma * TreeAllocator(std.clm* b)
	{
		return (std.cma *)(b);
	}

	static unsafe internal void AllocateHead(std.clm* b)
	{
		b->_Myhead = qhq(b);
	}

	/// <summary>
	/// Frees a subtree without recursing down left children. Each pass erases the right subtree
	/// recursively, then reads the left child before mai releases the current node, since the link
	/// cannot be read afterwards. It stops at a node with _Isnil set, so the sentinel is never
	/// freed. Example: root 5 with left 3 and right 8 erases 8's subtree, frees 5, then handles 3
	/// on the next pass.
	/// </summary>
	static unsafe internal void EraseSubtree(std.clc* b, std.clk * _Rootnode)
	{
		std.clk *    _Pnode = _Rootnode;
		if (_Rootnode->_Isnil == 0)
		{
			do 
			{
				EraseSubtree(b, _Pnode->_Right);
				_Pnode = _Pnode->_Left;
				mai((void *)(_Rootnode), (uint)24);
				_Rootnode = _Pnode;
			} while (_Pnode->_Isnil == 0);
		}
	}

	static unsafe internal std.clh * ReportVectorData(std.clg* b)
	{
		return (std.clh *)(b);
	}

	static unsafe internal std.cls * EntryVectorDataConst(std.clq* b)
	{
		return (std.cls *)(b);
	}

	static unsafe internal std.cly * DocumentVectorValue(std.clx* b)
	{
		return (std.cly *)(b);
	}

	static unsafe internal std.cly * DocumentVectorDataConst(std.clt* b)
	{
		return (std.cly *)(b);
	}

	static unsafe internal std.cma * ValueAllocator(std.clw* b)
	{
		return (std.cma *)(b);
	}

	static unsafe internal std.clh * ReportVectorValue(std.clo* b)
	{
		return (std.clh *)(b);
	}

	static unsafe internal std.cly * DocumentVectorValueConst(std.clx* b)
	{
		return (std.cly *)(b);
	}

	static unsafe internal std.clk * AllocateNodes(std.cma* b, uint _Count)
	{
		// The byte count is count times 24 in 32-bit unsigned arithmetic.
		uint     _Bytes = _Count * (uint)24;
		// 178956970 is the largest count whose 24-byte total fits in a uint (178956970 * 24 =
		// 4294967280). Above it the product would wrap, so the size is pinned to uint.MaxValue
		// instead of a small wrapped value.
		if (178956970 < _Count)
		{
			_Bytes = uint.MaxValue;
		}
		void * memory;
		// Requests of 4096 bytes or more go to mgg, smaller nonzero ones go to @new, and a zero
		// count yields null with no allocation.
		if (_Bytes >= 4096)
		{
			memory = mgg(_Bytes);
		}
		else if (_Bytes != 0)
		{
			memory = @new(_Bytes);
		}
		else
		{
			memory = null;
		}
		return (std.clk *)(memory);
	}

	static unsafe internal void DeallocateNodes(std.cma* b, std.clk * _Ptr, uint _Count)
	{
		mai((void *)(_Ptr), _Count * (uint)24);
	}

	/// <summary>
	/// Copies the key value and the helper pointer into the pair; the helper object itself is not
	/// copied.
	/// </summary>
	static unsafe internal std.cmm * ConstructPair(std.cmm* b, int * _Val1, NotificationHelperBase ** _Val2)
	{
		b->first = *_Val1;
		b->second = *_Val2;
		return b;
	}

	/// <summary>
	/// qke makes a node holding the pair and qkf places it; the result is written into c, which is
	/// returned.
	/// </summary>
	static unsafe internal std.cmn * InsertPair(std.ckv* b, std.cmn* c, std.cmm* _Val)
	{
		std.clk *    _Wherenode = qke((std.clm *)(b), _Val);
		qkf((std.clc *)(b), c, false, &_Wherenode->_Myval, _Wherenode);
		return c;
	}

	/// <summary>
	/// A default tag value is built only to select qjp's overload.
	/// </summary>
	static unsafe internal std.bqw * InsertValue(std.re* b, std.bqw* c, std.aqh* _Val)
	{
		std._Not_a_node_tag __dummy2 = new std._Not_a_node_tag();
		qjp(b, c, false, _Val, __dummy2);
		return c;
	}

	static unsafe internal std.clh * ForwardReportVectorData(std.clh * _Val)
	{
		return _Val;
	}

	static unsafe internal WFDataEntry ** ForwardEntry(WFDataEntry ** _Arg)
	{
		return _Arg;
	}

	static unsafe internal WFDataEntry ** UnfancyEntry(WFDataEntry ** _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies one entry pointer from *b into the slot at _Ptr.
	/// </summary>
	static unsafe internal void ConstructEntry(std.clj* __unnamed000, WFDataEntry ** _Ptr, WFDataEntry ** b)
	{
		*_Ptr = *b;
	}

	static unsafe internal std.cll * AddressOfTreeValue(std.cll * _Val)
	{
		return _Val;
	}

	static unsafe internal std.clb * AddressOfNodeValue(std.clb * _Val)
	{
		return _Val;
	}

	static unsafe internal DorrinexReportFile * AddressOfReportFile(DorrinexReportFile * _Val)
	{
		return _Val;
	}

	/// <summary>
	/// An empty vector has all three pointers null, which makes both count and capacity 0.
	/// </summary>
	static unsafe internal std.clo * ConstructReportVector(std.clo* b, std._Zero_then_variadic_args_t A_0)
	{
		b->_Myvec._Myfirst = null;
		b->_Myvec._Mylast = null;
		b->_Myvec._Myend = null;
		return b;
	}

	static unsafe internal std.clq * ConstructEntryVector(std.clq* b, std._Zero_then_variadic_args_t A_0)
	{
		b->_Myvec._Myfirst = null;
		b->_Myvec._Mylast = null;
		b->_Myvec._Myend = null;
		return b;
	}

	/// <summary>
	/// Walks down from the root to find the first node whose key is not less than *_Keyval. A
	/// smaller key sends the walk right; otherwise the node is remembered and the walk goes left.
	/// The head sentinel is returned when every key is smaller or the tree is empty. Example: with
	/// keys 3, 5 and 8, key 6 gives node 8 and key 9 gives the head.
	/// </summary>
	static unsafe internal std.clk * LowerBound(std.clc* b, int * _Keyval)
	{
		std.clk *    _Pnode;
		std.clk *    _Wherenode = b->_Myhead;
		_Pnode = _Wherenode->_Parent;
		if (_Pnode->_Isnil == 0)
		{
			int     key = *_Keyval;
			do 
			{
				if (_Pnode->_Myval._Myt0val < key)
				{
					_Pnode = _Pnode->_Right;
				}
				else
				{
					_Wherenode = _Pnode;
					_Pnode = _Pnode->_Left;
				}
			} while (_Pnode->_Isnil == 0);
		}
		return _Wherenode;
	}

	/// <summary>
	/// Calls qkt on each 76-byte report file in [_First, _Last), and an empty range does nothing.
	/// _Last must lie a whole number of 76-byte steps from _First, because the loop stops only on
	/// equality.
	/// </summary>
	static unsafe internal void DestroyReportFiles(DorrinexReportFile * _First, DorrinexReportFile * _Last, std.clp * _Al)
	{
		DorrinexReportFile * _Ptr = _First;
		if (_First != _Last)
		{
			do 
			{
				qkt(_Ptr);
				_Ptr = (DorrinexReportFile *)(((byte *)_Ptr) + 76);
			} while (_Ptr != _Last);
		}
	}

	/// <summary>
	/// Same walk as DestroyReportFiles, using qku and a 32-byte stride.
	/// </summary>
	static unsafe internal void DestroyDocuments(PostbuchDokument * _First, PostbuchDokument * _Last, std.clu * _Al)
	{
		PostbuchDokument * _Ptr = _First;
		if (_First != _Last)
		{
			do 
			{
				qku(_Ptr);
				_Ptr = (PostbuchDokument *)(((byte *)_Ptr) + 32);
			} while (_Ptr != _Last);
		}
	}

	static unsafe internal void DestroyEntries(WFDataEntry ** _First, WFDataEntry ** _Last, std.clj * _Al)
	{
	}

	static unsafe internal void DeallocateNode(std.cma* _Al, std.clk * _Ptr)
	{
		mai((void *)(_Ptr), (uint)24);
	}

	/// <summary>
	/// Only the tree base part is cleared, with head null and size 0; the allocator argument is not
	/// stored.
	/// </summary>
	static unsafe internal std.clv * ConstructTreeValuePair(std.clv* b, std._One_then_variadic_args_t __unnamed000, std.asr* _Val1, std._Zero_then_variadic_args_t * c)
	{
		((std.cll *)b)->_Myhead = null;
		((std.cll *)b)->_Mysize = 0;
		return b;
	}

	static unsafe internal int * ValueKey(std.clb* _Val)
	{
		return (&_Val->_Myt0val);
	}

	static unsafe internal void DestroyNodeValue(std.cma* __unnamed000, std.clb * _Ptr)
	{
	}

	static unsafe internal std.clk ** AddressOfNodePointer(std.clk ** _Val)
	{
		return _Val;
	}

	static unsafe internal void ConstructNodePointer(std.cma* __unnamed000, std.clk ** _Ptr, std.clk ** b)
	{
		*_Ptr = *b;
	}

	static unsafe internal std.clh * ConstructReportVectorData(std.clh* b)
	{
		b->_Myfirst = null;
		b->_Mylast = null;
		b->_Myend = null;
		return b;
	}

	static unsafe internal std.cls * ConstructEntryVectorData(std.cls* b)
	{
		b->_Myfirst = null;
		b->_Mylast = null;
		b->_Myend = null;
		return b;
	}

	static unsafe internal std.clp * ConstructReportAllocator(std.clp* b)
	{
		return b;
	}

	/// <summary>
	/// The old block is released, sized as capacity times 4 bytes, before the new one is installed,
	/// so callers must already have copied any kept entries into _Newvec. Afterwards the count is
	/// _Newsize and the capacity _Newcapacity, which requires _Newsize &lt;= _Newcapacity.
	/// </summary>
	static unsafe internal void ChangeEntryArray(std.cla* b, WFDataEntry ** _Newvec, uint _Newsize, uint _Newcapacity)
	{
		WFDataEntry **     _Oldvec = b->_Dummy._Myfirst;
		if (_Oldvec != null)
		{
			mai((void *)(_Oldvec), (uint)(b->_Dummy._Myend - _Oldvec) << 2);
		}
		b->_Dummy._Myfirst = _Newvec;
		b->_Dummy._Mylast = _Newvec + _Newsize;
		b->_Dummy._Myend = _Newvec + _Newcapacity;
	}

	/// <summary>
	/// The next capacity is the old capacity plus half of it, or _Newsize when that is larger.
	/// Example: capacity 10 grows to 15, which covers a _Newsize of 12, while a _Newsize of 20
	/// returns 20.
	/// </summary>
	static unsafe internal uint CalculateEntryGrowth(std.cla* b, uint _Newsize)
	{
		uint     _Oldcapacity = (uint)(((byte *)b->_Dummy._Myend) - ((byte *)b->_Dummy._Myfirst)) >> 2;
		uint     _Masked = _Oldcapacity >> 1;
		// If adding the half would pass the 1073741823 maximum, growth is skipped and _Newsize is
		// returned unchanged.
		if (_Oldcapacity > 1073741823 - _Masked)
		{
			return _Newsize;
		}
		uint     _Grown = _Masked + _Oldcapacity;
		if (_Grown >= _Newsize)
		{
			return _Grown;
		}
		return _Newsize;
	}

	static unsafe internal void MoveEntries(std.cla* b, WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest)
	{
		// memmove tolerates overlapping source and destination, so entries can shift within one
		// block.
		memmove((void *)_Dest, (void *)_First, (uint)(((byte *)_Last) - ((byte *)_First)));
	}

	static unsafe internal WFDataEntry ** MoveEntriesToEnd(std.cla* b, WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest)
	{
		// _Count is in bytes, not entries. The return value points just past the last copied
		// entry; for example, 3 entries copy 12 bytes and return _Dest + 3.
		uint     _Count = (uint)(((byte *)_Last) - ((byte *)_First));
		memmove((void *)_Dest, (void *)_First, _Count);
		return (WFDataEntry **)(((byte *)_Dest) + (int)(_Count));
	}

	/// <summary>
	/// 1073741823 is uint.MaxValue / 4, the most 4-byte entries whose total size fits in a uint.
	/// </summary>
	static unsafe internal uint MaxEntryCount(std.cla* b)
	{
		return 1073741823;
	}

	static unsafe internal uint EntryCount(std.cla* b)
	{
		return (uint)(((byte *)b->_Dummy._Mylast) - ((byte *)b->_Dummy._Myfirst)) >> 2;
	}

	/// <summary>
	/// Same sizing rules as AllocateNodes with 4-byte elements: counts above 1073741823 pin the
	/// size to uint.MaxValue, 4096 bytes or more go to mgg, and zero gives null.
	/// </summary>
	static unsafe internal WFDataEntry ** AllocateEntries(std.clj* b, uint _Count)
	{
		uint     _Bytes = _Count * (uint)4;
		if (1073741823 < _Count)
		{
			_Bytes = uint.MaxValue;
		}
		void * memory;
		if (_Bytes >= 4096)
		{
			memory = mgg(_Bytes);
		}
		else if (_Bytes != 0)
		{
			memory = @new(_Bytes);
		}
		else
		{
			memory = null;
		}
		return (WFDataEntry **)(memory);
	}

	static unsafe internal std.clj * EntryAllocator(std.clj* b)
	{
		return b;
	}

	static unsafe internal void ReleaseNodes(std.cma* __unnamed000, std.clk * _Ptr, uint _Count)
	{
		mai((void *)(_Ptr), _Count * (uint)24);
	}

	/// <summary>
	/// Strict less-than on the int keys, the same comparison LowerBound uses inline.
	/// </summary>
	static unsafe internal bool KeyLess(std.clc* b, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	static unsafe internal uint MaxEntryCount(std.clj* A_0)
	{
		return 1073741823;
	}

	static unsafe internal std.clj * EntryAllocatorOf(std.cli* b)
	{
		return (std.clj *)(b);
	}

	static unsafe internal void MoveEntries(std.cla* b, WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest, std.im __unnamed003)
	{
		memmove((void *)_Dest, (void *)_First, (uint)(((byte *)_Last) - ((byte *)_First)));
	}

	static unsafe internal std.asr * TreeAllocatorPair(std.clm* b)
	{
		return (std.asr *)(b);
	}

	static unsafe internal std.clj * EntryAllocatorFromPair(std.clq* b)
	{
		return (std.clj *)(b);
	}

	static unsafe internal std.asr * AllocatorFromPairConst(std.clv* b)
	{
		return (std.asr *)(b);
	}

	static unsafe internal int * ForwardKey(int * _Arg)
	{
		return _Arg;
	}

	static unsafe internal NotificationHelperBase ** ForwardHelper(NotificationHelperBase ** _Arg)
	{
		return _Arg;
	}

	static unsafe internal std.cmm * ForwardPair(std.cmm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same steps as InsertPair, but the tree is passed to qkf directly as std.clc.
	/// </summary>
	static unsafe internal std.cmn * EmplacePair(std.clc* b, std.cmn* c, std.cmm* d)
	{
		std.clk *    _Wherenode = qke((std.clm *)(b), d);
		qkf(b, c, false, &_Wherenode->_Myval, _Wherenode);
		return c;
	}

	static unsafe internal sbyte ** ForwardText(sbyte ** _Arg)
	{
		return _Arg;
	}

	static unsafe internal std.aqh * ForwardItem(std.aqh* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This overload advances _First itself instead of a copy, with the same 76-byte stride and
	/// empty-range check.
	/// </summary>
	static unsafe internal void DestroyReportFiles(DorrinexReportFile * _First, DorrinexReportFile * _Last, std.clp * _Al, std.ir __unnamed003)
	{
		if (_First != _Last)
		{
			do 
			{
				qkt(_First);
				_First = (DorrinexReportFile *)(((byte *)_First) + 76);
			} while (_First != _Last);
		}
	}

	static unsafe internal void DestroyDocuments(PostbuchDokument * _First, PostbuchDokument * _Last, std.clu * _Al, std.ir __unnamed003)
	{
		if (_First != _Last)
		{
			do 
			{
				qku(_First);
				_First = (PostbuchDokument *)(((byte *)_First) + 32);
			} while (_First != _Last);
		}
	}

	static unsafe internal void DestroyEntries(WFDataEntry ** A_0, WFDataEntry ** A_1, std.clj * A_2, std.im A_3)
	{
	}

	/// <summary>
	/// Does nothing, because a node pointer needs no cleanup.
	/// </summary>
	static unsafe internal void DestroyNodePointer(std.cma* __unnamed000, std.clk ** _Ptr)
	{
	}

	/// <summary>
	/// Clears head and size through the tree base view; unlike ConstructTree, no head node is
	/// obtained.
	/// </summary>
	static unsafe internal std.clw * ConstructTreeValue(std.clw* b, std._Zero_then_variadic_args_t A_0)
	{
		((std.cll *)b)->_Myhead = null;
		((std.cll *)b)->_Mysize = 0;
		return b;
	}

	static unsafe internal std.clk ** ForwardNodePointer(std.clk ** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Overlapping ranges are allowed through memmove; the return value is the end of the written
	/// range.
	/// </summary>
	static unsafe internal WFDataEntry ** CopyEntryBlock(WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest, std.clj * _Al)
	{
		uint     _Count = (uint)(((byte *)_Last) - ((byte *)_First));
		memmove((void *)_Dest, (void *)_First, _Count);
		return (WFDataEntry **)(((byte *)_Dest) + (int)(_Count));
	}

	static unsafe internal void IgnoreNodeTag(std.re* b, std._Not_a_node_tag A_0)
	{
	}

	static unsafe internal std.ckg * DestroyConstIterator(std.ckg* b)
	{
		qhl((std.clz *)(b));
		return b;
	}

	static unsafe internal std.cll * InitTreeValue(std.cll* b)
	{
		b->_Myhead = null;
		b->_Mysize = 0;
		return b;
	}

	static unsafe internal std.cma * ConstructTreeAllocator(std.cma* b)
	{
		return b;
	}

	static unsafe internal std.cll * ForwardTreeValue(std.cll * _Val)
	{
		return _Val;
	}

	static unsafe internal std.aqh * ForwardItemArgument(std.aqh* _Arg)
	{
		return _Arg;
	}

	static unsafe internal std.ckg * ForwardConstIterator(std.ckg* _Arg)
	{
		return _Arg;
	}

	static unsafe internal DorrinexReportFile * UnfancyReportFile(DorrinexReportFile * _Ptr)
	{
		return _Ptr;
	}

	static unsafe internal void DestroyReportFile(std.clp* __unnamed000, DorrinexReportFile * _Ptr)
	{
		qkt(_Ptr);
	}

	static unsafe internal PostbuchDokument * UnfancyDocument(PostbuchDokument * _Ptr)
	{
		return _Ptr;
	}

	static unsafe internal void DestroyDocument(std.clu* __unnamed000, PostbuchDokument * _Ptr)
	{
		qku(_Ptr);
	}

	static unsafe internal WFDataEntry ** EntrySource(WFDataEntry ** _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Returns the tag unchanged; the two iterator arguments only choose this overload.
	/// </summary>
	static unsafe internal std._Really_trivial_ptr_iterator_tag * PointerCategory(std._Really_trivial_ptr_iterator_tag* b, WFDataEntry *** A_0, WFDataEntry *** A_1)
	{
		return b;
	}

	static unsafe internal WFDataEntry ** CopyEntryBlock(WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest, std.clj * __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.im __unnamed005)
	{
		uint     _Count = (uint)(((byte *)_Last) - ((byte *)_First));
		memmove((void *)_Dest, (void *)_First, _Count);
		return (WFDataEntry **)(((byte *)_Dest) + (int)(_Count));
	}

	static unsafe internal WFDataEntry *** StoreEntryPointer(WFDataEntry *** _Dest, WFDataEntry ** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Calls qkt on the report file, then frees its 76 bytes only when bit 0 of A_0 is set. Without
	/// that bit the memory stays allocated, and the same pointer is returned either way.
	/// </summary>
	static unsafe internal void * DeleteReportFile(DorrinexReportFile * b, uint A_0)
	{
		qkt(b);
		if ((A_0 & 1) != 0)
		{
			delete((void *)(b), (uint)76);
		}
		return ((void *)(b));
	}

	/// <summary>
	/// Same pattern as DeleteReportFile for a 32-byte document, using qku.
	/// </summary>
	static unsafe internal void * DeleteDocument(PostbuchDokument * b, uint A_0)
	{
		qku(b);
		if ((A_0 & 1) != 0)
		{
			delete((void *)(b), (uint)32);
		}
		return ((void *)(b));
	}

	static unsafe internal std.ckg * ResetConstIterator(std.ckg* b)
	{
		qla((std.clz *)(b));
		return b;
	}

	/// <summary>
	/// The head is freed with the same 24-byte size as any other node.
	/// </summary>
	static unsafe internal void FreeHead(std.clm* b, std.clk * _Pnode)
	{
		mai((void *)(_Pnode), (uint)24);
	}

	static unsafe internal void FreeNewNode(std.clc* b, std.clk * _Newnode)
	{
		mai((void *)(_Newnode), (uint)24);
	}

	static unsafe internal std.ckh * ResetIterator(std.ckh* b)
	{
		qla((std.clz *)(b));
		return b;
	}

	static unsafe internal std.ckh * ForwardIterator(std.ckh* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the key and helper pointer from the pair into the node's value slot in place.
	/// </summary>
	static unsafe internal void ConstructNodeValue(std.cma* __unnamed000, std.clb * _Ptr, std.cmm* b)
	{
		_Ptr->_Myt0val = b->first;
		_Ptr->_Myt1val = b->second;
	}

	static unsafe internal std.clb * ForwardNodeValue(std.clb * _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag only selects the overload; the node comes from qlo.
	/// </summary>
	static unsafe internal std.afi * BuyValueNode(std.re* b, std._Not_a_node_tag __unnamed000, std.aqh* _Val)
	{
		return qlo((std.acy *)(b), _Val);
	}

	static unsafe internal WFDataEntry ** CopyEntryBlock(WFDataEntry ** _First, WFDataEntry ** _Last, WFDataEntry ** _Dest)
	{
		uint     _Count = (uint)(((byte *)_Last) - ((byte *)_First));
		memmove((void *)_Dest, (void *)_First, _Count);
		return (WFDataEntry **)(((byte *)_Dest) + (int)(_Count));
	}

	/// <summary>
	/// 178956970 matches the overflow limit in AllocateNodes.
	/// </summary>
	static unsafe internal uint MaxNodeCount(std.clc* b)
	{
		return 178956970;
	}

	static unsafe internal uint MaxNodeCount(std.cma* A_0)
	{
		return 178956970;
	}

	static unsafe internal std.cma * TreeAllocatorConst(std.clm* b)
	{
		return (std.cma *)(b);
	}

	static unsafe internal std.cma * ValueAllocatorConst(std.clw* b)
	{
		return (std.cma *)(b);
	}

	/// <summary>
	/// Overwrites both fields of the stored value with the pair's members.
	/// </summary>
	static unsafe internal std.clb * AssignPair(std.clb * b, std.cmm* _Right)
	{
		b->_Myt0val = _Right->first;
		b->_Myt1val = _Right->second;
		return b;
	}

	static unsafe internal std.clk * ReturnNode(std.clc* b, std.clk * _Node, std.clb* __unnamed001)
	{
		return _Node;
	}

	static unsafe internal std.ckg * MoveConstIterator(std.ckg* _Arg)
	{
		return _Arg;
	}

	static unsafe internal NotificationHelperBase ** ForwardHelperPointer(NotificationHelperBase ** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This and the other two ReleaseStrings wrappers below each just call khr.
	/// </summary>
	static unsafe internal void ReleaseStringsAtExit()
	{
		khr();
	}

	/// <summary>
	/// RegisterWindowMessageA returns the same id for the same string in every process, so the id
	/// stored in hly is shared with any window that registers that string.
	/// </summary>
	static unsafe internal void RegisterNotificationMessage()
	{
		hly = RegisterWindowMessageA(hlv);
	}

	static unsafe internal TTerminalServerInfo* ConstructTerminalServerInfo(TTerminalServerInfo* b)
	{
		return b;
	}

	static unsafe internal void DestroyTerminalServerInfo(TTerminalServerInfo* b)
	{
	}

	/// <summary>
	/// GetSystemMetrics index 4096 is SM_REMOTESESSION, which is nonzero when the process runs in a
	/// remote desktop session.
	/// </summary>
	static unsafe internal int IsRemoteSession(TTerminalServerInfo* b)
	{
		return GetSystemMetrics(4096);
	}

	/// <summary>
	/// Returns 2 when vqk accepts the value from XTPSystemVersion, and 8 otherwise.
	/// </summary>
	static unsafe internal int GetSystemVersionCode(TTerminalServerInfo* b)
	{
		int     result = 8;
		if (vqk(XTPSystemVersion()))
		{
			result = 2;
		}
		return result;
	}

	static unsafe internal int DispatchMessage(tagMSG* lpMsg)
	{
		return DispatchMessageA(lpMsg);
	}

	static unsafe internal void ReleaseStringsOnUnload()
	{
		khr();
	}

	static unsafe internal void RefreshWindow(CWnd* b)
	{
		UpdateWindow(b->HWND);
	}

	static unsafe internal void ExchangeNoData(CWnd* b, CDataExchange* pDX)
	{
	}

	static unsafe internal void DisableWindow(CWnd* b)
	{
		EnableWindow(b->HWND, 0);
	}

	static unsafe internal void EnableWindowControl(CWnd* b)
	{
		EnableWindow(b->HWND, 1);
	}

	/// <summary>
	/// The template id is narrowed to 16 bits before qoz receives it, so ids above 65535 lose their
	/// high bits.
	/// </summary>
	static unsafe internal int CreateFromTemplate(CDialog* b, uint nIDTemplate, CWnd* pParentWnd)
	{
		return qoz(b, (ushort)nIDTemplate, pParentWnd);
	}

	static unsafe internal void RegisterProgressMessage()
	{
		hmz = RegisterWindowMessageA(hmn);
	}

	static unsafe internal void EndProgressDialog(ADBProgressDialog* b)
	{
		vqq((CDialog*)b);
	}

	/// <summary>
	/// The text goes to control 900 only while the dialog still has a live window, as checked by
	/// IsWindow; qph runs in every case.
	/// </summary>
	static unsafe internal void SetProgressText(ADBProgressDialog* b, PtString* bezeichnung)
	{
		uint     hwnd = (uint)(((CWnd*)b)->HWND);
		if (hwnd != 0 && IsWindow(hwnd) != 0)
		{
			vqt((CWnd*)b, 900, ups(bezeichnung));
		}
		qph(b);
	}

	static unsafe internal tm* LocalTime(long* _Time)
	{
		return _localtime64(_Time);
	}

	/// <summary>
	/// _time64 returns the current time and also stores it in *_Time when that pointer is not null.
	/// </summary>
	static unsafe internal long CurrentTime(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// Splits a packed value: the low 16 bits become CX and the high 16 bits CY, each as a signed
	/// short. Example: 0x00200010 gives CX 16 and CY 32, while a low word of 0xFFFF becomes -1.
	/// </summary>
	static unsafe internal CSize* ConstructSize(CSize* b, uint dwSize)
	{
		b->CX = (short)(dwSize);
		b->CY = (short)((dwSize >> 16));
		return b;
	}

	static unsafe internal CRect* ConstructRect(CRect* c, int l, int t, int r, int b)
	{
		c->left = l;
		c->top = t;
		c->right = r;
		c->bottom = b;
		return c;
	}

	/// <summary>
	/// CRect starts with the same four ints as tagRECT, so the cast reinterprets the same memory.
	/// </summary>
	static unsafe internal tagRECT* RectPointer(CRect* b)
	{
		return (tagRECT*)(b);
	}

	static unsafe internal void ReleaseStringsOnShutdown()
	{
		khr();
	}

	static unsafe internal uint GetTrackingId(CFrameWnd* b)
	{
		return ((uint)(b->_Dummy.m_nIDTracking));
	}

	static unsafe internal int CreatePopup(CMenu* b)
	{
		return vum(b, CreatePopupMenu());
	}

	static unsafe internal int AppendMenuItem(CMenu* b, uint nFlags, uint nIDNewItem, sbyte* lpszNewItem)
	{
		return AppendMenuA(b->HMENU, nFlags, nIDNewItem, lpszNewItem);
	}

	static unsafe internal int SendWindowMessage(CWnd* b, uint message, uint wParam, int lParam)
	{
		return SendMessageA(b->HWND, message, wParam, lParam);
	}

	static unsafe internal int SendControlMessage(CWnd* b, uint message, uint wParam, int lParam)
	{
		return SendMessageA(b->HWND, message, wParam, lParam);
	}

	static unsafe internal void BringToTop(CWnd* b)
	{
		BringWindowToTop(b->HWND);
	}

	static unsafe internal int StopTimer(CWnd* b, uint nIDEvent)
	{
		return KillTimer(b->HWND, nIDEvent);
	}

	static unsafe internal CWnd* FindTopWindow(sbyte* lpszClassName, sbyte* lpszWindowName)
	{
		return uwt(FindWindowA(lpszClassName, lpszWindowName));
	}

	/// <summary>
	/// The timer id is ignored, and every timer event goes to vwr.
	/// </summary>
	static unsafe internal void HandleTimer(CWnd* b, uint nIDEvent)
	{
		vwr(b);
	}

	/// <summary>
	/// EM_GETSEL writes the selection start and end into the memory its wParam and lParam point to,
	/// so the two pointers are passed as the message parameters.
	/// </summary>
	static unsafe internal void GetSelection(CEdit* b, int* nStartChar, int* nEndChar)
	{
		SendMessageA(b->HWND, EM_GETSEL, (uint)nStartChar, (int)nEndChar);
	}

	/// <summary>
	/// The fields are set directly, with no range check on the hour, minute or second.
	/// </summary>
	static unsafe internal PtTime* ConstructTime(PtTime* b, sbyte h, sbyte m, sbyte s)
	{
		b->Hour = h;
		b->min = m;
		b->sec = s;
		return b;
	}

	/// <summary>
	/// The date part sits at offset 0 of PtDateTime, so the same address is returned.
	/// </summary>
	static unsafe internal PtDate* DatePart(PtDateTime* b)
	{
		return (PtDate*)(b);
	}

	static unsafe internal void RegisterMainFrameMessage()
	{
		hyj = RegisterWindowMessageA(hxc);
	}

	static unsafe internal crn* GetMandantAccess(CAddControlMandantList* b)
	{
		return &(b->m_fromMandantAccess.sqlInsert);
	}

	static unsafe internal int GetVorgangCount(WFKorb* b)
	{
		return b->WFVorgangCount;
	}

	static unsafe internal BOLstString* GetAllRelatedCorp(TDorrinexApplication* b)
	{
		return &(b->flPtAllRelatedCorp);
	}

	static unsafe internal BOLstString* GetCommercialRegisterNames(TDorrinexApplication* b)
	{
		return &(b->flPtJukoCommercialRegistName);
	}

	static unsafe internal AktePane* GetAktePane(TMainFrame* b)
	{
		return b->_Dummy.m_aktePane;
	}

	/// <summary>
	/// Stores the ribbon pointer at byte offset 52 of the loader.
	/// </summary>
	static unsafe internal void SetRibbonBar(TBarLoader* b, CAddRibbonBar* pRibbon)
	{
		*(CAddRibbonBar**)(((byte*)b) + 52) = pRibbon;
	}

	/// <summary>
	/// Only the first byte is cleared to 0.
	/// </summary>
	static unsafe internal GlobaleOptionenParam* ConstructGlobaleOptionenParam(GlobaleOptionenParam* b)
	{
		*(sbyte*)b = 0;
		return b;
	}

	static unsafe internal void DestroyGlobaleOptionenParam(GlobaleOptionenParam* b)
	{
	}

	static unsafe internal bool IsNotificationAllowed(OfficeManagerUserNotification* b)
	{
		return b->allow;
	}

	/// <summary>
	/// Reads a handle at byte offset 20 and returns 1 only when the handle is nonzero and vwn
	/// returns nonzero for it; otherwise it returns 0.
	/// </summary>
	static unsafe internal int HasDatabaseObject(TDatabaseProperty* b)
	{
		uint     handle = *(uint*)(((byte*)b) + 20);
		if (handle != 0 && vwn((TObject*)(b), handle) != 0)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Self-assignment is skipped. Otherwise uww copies the PtDateTime part, and day_of_week is
	/// copied separately.
	/// </summary>
	static unsafe internal Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime* AssignExtDateTime(Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime* b, Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime* rhs)
	{
		if (b != rhs)
		{
			uww((PtDateTime*)b, (PtDateTime*)rhs);
			b->day_of_week = rhs->day_of_week;
		}
		return b;
	}

	/// <summary>
	/// Copies the three flag and year fields, then copies the end and from dates with the same
	/// self-check and two-step copy as AssignExtDateTime.
	/// </summary>
	static unsafe internal Dorrinex.CLI.BO.TGewerblPortalHandler.MdtItem_t* AssignMdtItem(Dorrinex.CLI.BO.TGewerblPortalHandler.MdtItem_t* b, Dorrinex.CLI.BO.TGewerblPortalHandler.MdtItem_t* rhs)
	{
		if (b != rhs)
		{
			b->flagWirksamkeitMaengel = rhs->flagWirksamkeitMaengel;
			b->flYearToCompleteMaengel = rhs->flYearToCompleteMaengel;
			b->flYear = rhs->flYear;
			Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime*     rhs_1 = &rhs->end;
			Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime*     _this = &b->end;
			if (_this != rhs_1)
			{
				uww((PtDateTime*)_this, (PtDateTime*)rhs_1);
				_this->day_of_week = rhs_1->day_of_week;
			}
			Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime*     _this_1;
			Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime*     rhs_2;
			rhs_2 = &rhs->from;
			_this_1 = &b->from;
			if (_this_1 != rhs_2)
			{
				uww((PtDateTime*)_this_1, (PtDateTime*)rhs_2);
				_this_1->day_of_week = rhs_2->day_of_week;
			}
		}
		return b;
	}

	static unsafe internal void DestroyExtDateTime(Dorrinex.CLI.BO.TGewerblPortalHandler.ExtDateTime* b)
	{
	}

	static unsafe internal AFX_MSGMAP* GetMainFrameMessageMap(TMainFrame* b)
	{
		return qsx();
	}

	static unsafe internal CRuntimeClass* GetMainFrameRuntimeClass()
	{
		return vvk();
	}

	/// <summary>
	/// Keyboard hook procedure. Codes other than HC_ACTION are passed straight on, as the hook
	/// chain requires, and key state is read with GetKeyState, where a negative value means the key
	/// is down.
	/// </summary>
	static unsafe internal int KeyboardProc(int code, uint wParam, int lParam)
	{
		if (code != HC_ACTION)
		{
			return CallNextHookEx(g_hKeyboardHook, code, wParam, lParam);
		}
		int     bRightAltGrOrCtrlAltDown = 0;
		if (GetKeyState(VK_CONTROL) < 0)
		{
			bRightAltGrOrCtrlAltDown = 1;
		}
		GetKeyState(VK_SHIFT);
		int     bLeftAltDown = 0;
		if (GetKeyState(VK_LMENU) < 0)
		{
			bLeftAltDown = 1;
		}
		int     bRightAltDown = 0;
		if (GetKeyState(VK_RMENU) < 0)
		{
			bRightAltDown = 1;
		}
		// Bit 31 of lParam, tested as KF_UP in the high word, is set on a key release and clear on
		// a press.
		int     bKeyUp = (int)((uint)lParam >> 16) & KF_UP;
		if (bKeyUp == 0)
		{
			// F4 presses with neither Alt key down return 1 without calling the next hook, so they
			// are swallowed; Alt+F4 passes through.
			if (wParam == VK_F4 && bLeftAltDown == 0 && bRightAltDown == 0)
			{
				return 1;
			}
			// A Ctrl or Alt press while Ctrl is down sets g_handleAltGrUp once right Alt also
			// reads as down, and it stays set; any other key press clears it. Example: AltGr alone
			// arrives as Ctrl and then Alt with right Alt down, which sets the flag, while AltGr+Q
			// clears it on the Q press.
			switch (wParam)
			{
				case VK_MENU:
				case VK_CONTROL:
					if (bRightAltGrOrCtrlAltDown != 0)
					{
						g_handleAltGrUp = g_handleAltGrUp || (bRightAltDown != 0);
					}
					break;
				default:
					g_handleAltGrUp = false;
					break;
			}
		}
		// On an Alt release with the flag set, the flag is cleared. If the main window exists and
		// vwq accepts it, WM_SYSKEYDOWN_PM_DELAYED is queued to it with the original lParam, so
		// the message is handled outside the hook.
		if (bKeyUp != 0 && wParam == VK_MENU && g_handleAltGrUp)
		{
			g_handleAltGrUp = false;
			CWnd*     app = AfxGetMainWnd();
			if (app != null && app->HWND != 0 && IsWindow(app->HWND) != 0 && vwq(app) != 0)
			{
				uwt(GetActiveWindow());
				PostMessageA(app->HWND, WM_SYSKEYDOWN_PM_DELAYED, VK_MENU, lParam);
			}
		}
		// Every path except the swallowed F4 press ends here and passes the event to the next
		// hook.
		return CallNextHookEx(g_hKeyboardHook, HC_ACTION, wParam, lParam);
	}

	static unsafe internal void CallTabClientBase(CAddMdiTabClientWnd* b)
	{
		vwe((CXTPTabClientWnd*)b);
	}

	/// <summary>
	/// Standard Win32 virtual-key codes and hook constants used by KeyboardProc.
	/// </summary>
	const int     VK_CONTROL = 0x11;
	const int     VK_SHIFT = 0x10;
	const int     VK_LMENU = 0xA4;
	const int     VK_RMENU = 0xA5;
	const int     KF_UP = 0x8000;
	const uint     VK_MENU = 0x12;
	const uint     VK_F4 = 0x73;
	const int     HC_ACTION = 0;
	/// <summary>
	/// Private message id that KeyboardProc posts to the main window after an AltGr release.
	/// </summary>
	const uint     WM_SYSKEYDOWN_PM_DELAYED = 0x6BD;
	/// <summary>
	/// Edit control message used by GetSelection.
	/// </summary>
	const uint     EM_GETSEL = 0xB0;
}
