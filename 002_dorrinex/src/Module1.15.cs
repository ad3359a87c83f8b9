/*
 * Low-level helpers over raw 32-bit memory layouts: growable arrays of 8-byte pairs, 28-byte
 * EntryData records, 296-byte AuswertungOnlineDokument records and 48-byte PortalAttachment
 * records, plus list iterators, a narrow string search, _bstr_t string holders and a few document
 * and window accessors. Each array is three pointers at offsets 0, 4 and 8: first element, one
 * past the last element, and end of storage. Size and capacity come from byte distances between
 * these pointers divided by the element size. Appends build in place while the last pointer is
 * below the storage end, and otherwise pass the insertion point to a separate routine. Backout
 * records track a start and a progress pointer so a partly built range can be torn down, and
 * release empties that range once building succeeds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
	internal static unsafe dwn.dwo* DwoAllocatorAllocate(std.dxb* b, uint _Count)
	{
		// Counts above 536870911 would wrap when shifted left by three, since 536870912 * 8 is
		// 2^32. Those counts are forced to uint.MaxValue so they cannot wrap to a small size.
		uint num = _Count << 3;
		if (_Count > 536870911u)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096u)
		{
			if (num == 0u)
			{
				return null;
			}
			// For example, 100 pairs is 800 bytes and is served here; 600 pairs is 4800 bytes and
			// falls through to mgg.
			return (dwn.dwo*)@new(num);
		}
		return (dwn.dwo*)mgg(num);
	}
	internal static unsafe void DwoAllocatorDeallocate(std.dxb* b, dwn.dwo* _Ptr, uint _Count)
	{
		// The byte size passed to mai is recomputed from _Count. _Count must therefore match the
		// count given to DwoAllocatorAllocate for the two sizes to agree.
		mai((void*)_Ptr, _Count << 3);
	}
	internal static unsafe uint DwoAllocatorMaxSize(std.dxb* A_0)
	{
		return 536870911u;
	}
	internal static unsafe dwn.dwo** DwoVectorCapacityEndRef(std.dwz* b)
	{
		// The storage-end pointer sits at offset 8, after the first pointer at 0 and the last
		// pointer at 4.
		return (dwn.dwo**)((std.dwz*)(checked(unchecked((nint)b) + 8)));
	}
	internal static unsafe dwn.dwo** DwoVectorFirstRef(std.dwz* b)
	{
		return (dwn.dwo**)b;
	}
	internal static unsafe std.dxb* DwoVectorGetAllocator(std.dwz* b)
	{
		return (std.dxb*)b;
	}
	internal static unsafe void DwoVectorDataDestroy(std.dwz* b)
	{
	}
	internal static unsafe void DwoVectorUmove(std.dww* b, dwn.dwo* _First, dwn.dwo* _Last, dwn.dwo* _Dest, std.im __unnamed003)
	{
		tvh(_First, _Last, _Dest, (std.dxb*)b);
	}
	internal static unsafe uint DwoVectorCapacity(std.dww* b)
	{
		// Capacity is the byte distance from first (offset 0) to storage end (offset 8), shifted
		// right by 3. For example, pointers 64 bytes apart give a capacity of 8 pairs.
		return unchecked((uint)(((long)(*(int*)(checked(unchecked((nint)b) + 8)) - *(int*)b)) >> 3));
	}
	internal static unsafe std.dxb* DwoGetAllocator(std.dxc* b)
	{
		return (std.dxb*)b;
	}
	internal static unsafe dwn.dwo* DwoIteratorUnwrap(std.dwb* _Iter)
	{
		return *(dwn.dwo**)_Iter;
	}
	/// <summary>
	/// Linear search for a pair whose two 32-bit halves both equal those of *_Val. Returns the
	/// first match, or _Last if there is none; an empty range returns _First at once.
	/// </summary>
	internal static unsafe dwn.dwo* DwoFind(dwn.dwo* _First, dwn.dwo* _Last, dwn.dwo* _Val)
	{
		dwn.dwo* ptr = _First;
		if (_First != _Last)
		{
			uint num = unchecked((uint)(*(int*)_Val));
			// The current element is tested before the pointer advances, so the loop may only
			// start on a non-empty range, which the guard above ensures. _Last must be reachable
			// in 8-byte steps.
			while (*(int*)ptr != (int)num || *(int*)(checked(unchecked((nint)ptr) + 4)) != *(int*)(checked(unchecked((nint)_Val) + 4)))
			{
				ptr = (dwn.dwo*)(checked(unchecked((nint)ptr) + 8));
				if (ptr == _Last)
				{
					break;
				}
			}
		}
		return ptr;
	}
	internal static unsafe std.dwb* DwoIteratorSeek(std.dwb* _Iter, dwn.dwo* _Right)
	{
		*(dwn.dwo**)_Iter = _Right;
		return _Iter;
	}
	/// <summary>
	/// Calls tvq on each 28-byte record from _First up to _Last. Equal pointers do nothing, and
	/// _Last must be a whole number of records past _First.
	/// </summary>
	internal static unsafe void EntryDataDestroyRange(AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last, std.dwy* _Al, std.ir __unnamed003)
	{
		if (_First == _Last)
		{
			return;
		}
		do
		{
			tvq(_First, 0u);
			_First = (AkteEntriesDoc.EntryData*)(checked(unchecked((nint)_First) + 28));
		}
		while (_First != _Last);
	}
	internal static unsafe void DwoDestroyRange(dwn.dwo* _First, dwn.dwo* _Last, std.dxb* _Al)
	{
	}
	/// <summary>
	/// Same search and same results as DwoFind: the first pair matching both halves of *_Val,
	/// otherwise _Last.
	/// </summary>
	internal static unsafe dwn.dwo* DwoFindUnchecked(dwn.dwo* _First, dwn.dwo* _Last, dwn.dwo* _Val, std.ir __unnamed003)
	{
		dwn.dwo* result;
		if (_First != _Last)
		{
			uint num = unchecked((uint)(*(int*)_Val));
			while (*(int*)_First != (int)num || *(int*)(checked(unchecked((nint)_First) + 4)) != *(int*)(checked(unchecked((nint)_Val) + 4)))
			{
				_First = (dwn.dwo*)(checked(unchecked((nint)_First) + 8));
				if (_First != _Last)
				{
					continue;
				}
				break;
			}
		}
		result = _First;
		return result;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataUnfancy(AkteEntriesDoc.EntryData* _Ptr)
	{
		return _Ptr;
	}
	internal static unsafe void EntryDataAllocatorDestroy(std.dwy* __unnamed000, AkteEntriesDoc.EntryData* _Ptr)
	{
		tvq(_Ptr, 0u);
	}
	internal static unsafe void DwoDestroyRangeTrivial(dwn.dwo* A_0, dwn.dwo* A_1, std.dxb* A_2, std.im A_3)
	{
	}
	internal static unsafe dwn.dwo* DwoUnfancy(dwn.dwo* _Src)
	{
		return _Src;
	}
	internal static unsafe std._Trivially_copyable_ptr_iterator_tag* DwoPtrCopyCategory(std._Trivially_copyable_ptr_iterator_tag* b, dwn.dwo** A_0, dwn.dwo** A_1)
	{
		return b;
	}
	internal static unsafe dwn.dwo** DwoStorePointer(dwn.dwo** _Dest, dwn.dwo* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}
	internal static unsafe dwn.dwo* DwoBackoutRelease(std.dxh* b)
	{
		// Copies the progress pointer (offset 4) into the start pointer (offset 0) and returns it,
		// so the recorded range is empty and nothing built is torn down afterwards.
		dwn.dwo* ptr = *(dwn.dwo**)(checked(unchecked((nint)b) + 4));
		*(dwn.dwo**)b = ptr;
		return ptr;
	}
	internal static unsafe void DwoBackoutDestroy(std.dxh* b)
	{
	}
	/// <summary>
	/// Backout layout: start at offset 0, progress at offset 4, allocator at offset 8. Both
	/// pointers begin at _Dest, so the recorded range starts empty.
	/// </summary>
	internal static unsafe std.dxh* DwoBackoutInit(std.dxh* b, dwn.dwo* _Dest, std.dxb* _Al_)
	{
		*(dwn.dwo**)b = _Dest;
		*(dwn.dwo**)(checked(unchecked((nint)b) + 4)) = _Dest;
		*(std.dxb**)(checked(unchecked((nint)b) + 8)) = _Al_;
		return b;
	}
	internal static unsafe int DwoEquals(dwn.dwo* b, dwn.dwo* rhs)
	{
		// Returns 1 only when both 32-bit halves match, otherwise 0.
		if (*(int*)b == *(int*)rhs && *(int*)(checked(unchecked((nint)b) + 4)) == *(int*)(checked(unchecked((nint)rhs) + 4)))
		{
			return 1;
		}
		return 0;
	}
	internal static unsafe dwn.dwo* DwoForward(dwn.dwo* _Arg)
	{
		return _Arg;
	}
	internal static unsafe dwn.dwo* DwoMove(dwn.dwo* _Arg)
	{
		return _Arg;
	}
	internal static unsafe void StaticInitThunk1()
	{
		khr();
	}
	internal static unsafe void RegisterFirstWindowMessage()
	{
		// RegisterWindowMessageA returns the same message number for the same string within a
		// session; that number is kept in jqh.
		jqh = RegisterWindowMessageA(jqe);
	}
	internal static unsafe void AkteEntriesDocRelease(AkteEntriesDoc* b)
	{
		// Fields at offsets 0 and 8 are passed to uwp only when non-zero, then cleared.
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			uwp(num);
		}
		*(int*)b = 0;
		// The field at offset 4 is only zeroed below, with no uwp call, unlike the other two
		// fields.
		uint num2 = unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 8))));
		if (num2 != 0u)
		{
			uwp(num2);
		}
		*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
	}
	/// <summary>
	/// Copies the pointer at offset 0 into *A_0 and returns 0 if it is non-null, or -1 if it is
	/// null.
	/// </summary>
	internal static unsafe int AkteEntriesDocGetInfoSpeicher(AkteEntriesDoc* b, WFInfoSpeicher** A_0)
	{
		uint num = unchecked((uint)(*(int*)A_0));
		// The previous value in *A_0 is passed to uwp and the new one to wbo only when the two
		// differ. A pointer already in place is therefore neither released nor passed to wbo
		// again.
		if ((int)num != *(int*)b)
		{
			if (num != 0u)
			{
				uwp(num);
			}
			uint num2 = unchecked((uint)(*(int*)b));
			*(int*)A_0 = (int)num2;
			if (num2 != 0u)
			{
				wbo(num2);
			}
		}
		// ~0 is -1, so the result is 0 for a non-null pointer and -1 for null.
		int result = 0;
		if (*(int*)A_0 == 0)
		{
			result = ~result;
		}
		return result;
	}
	internal static unsafe int AkteEntriesDocGetTree(AkteEntriesDoc* b, WFKorb.Tree** A_0)
	{
		// Copies the pointer at offset 4 into *A_0 with no uwp or wbo calls. Returns -1 when it is
		// zero, otherwise 0.
		int num = *(int*)(checked(unchecked((nint)b) + 4));
		*(int*)A_0 = num;
		int result = 0;
		if (num == 0)
		{
			result = ~result;
		}
		return result;
	}
	internal static unsafe void EntryDataVectorPushBack(std.dwr* b, AkteEntriesDoc.EntryData* _Val)
	{
		EntryDataVectorEmplaceBack(b, _Val);
	}
	internal static unsafe void EntryDataVectorEmplaceBack(std.dwr* b, AkteEntriesDoc.EntryData* c)
	{
		// When the last pointer is below the storage end, the record is built in place with tsb
		// and the last pointer moves 28 bytes.
		AkteEntriesDoc.EntryData* dest = *(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4));
		if (*(int*)(checked(unchecked((nint)b) + 8)) != (int)dest)
		{
			tsb(dest, c);
			*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 28;
		}
		else
		{
			// With storage full, tyb receives the vector, the insertion point and the value.
			tyb(b, dest, c);
		}
	}
	internal static unsafe void EntryDataVectorEmplaceBackWithUnusedCapacity(std.dwr* b, AkteEntriesDoc.EntryData* c)
	{
		// Nothing checks for room here, so a caller must first get true from
		// EntryDataVectorHasUnusedCapacity.
		tsb(*(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4)), c);
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 28;
	}
	internal static unsafe void EntryDataVectorOrphanRange(std.dwr* b, AkteEntriesDoc.EntryData* A_0, AkteEntriesDoc.EntryData* A_1)
	{
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EntryDataVectorHasUnusedCapacity(std.dwr* b)
	{
		// True when the storage end (offset 8) differs from the last pointer (offset 4).
		byte b2 = (byte)((*(int*)(checked(unchecked((nint)b) + 8)) != *(int*)(checked(unchecked((nint)b) + 4))) ? 1 : 0);
		return b2 != 0;
	}
	internal static unsafe AkteEntriesDoc.EntryData** EntryDataVectorLastRef(std.dwt* b)
	{
		return (AkteEntriesDoc.EntryData**)((std.dwt*)(checked(unchecked((nint)b) + 4)));
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataForward(AkteEntriesDoc.EntryData* _Arg)
	{
		return _Arg;
	}
	internal static unsafe void EntryDataAllocatorConstruct(std.dwy* __unnamed000, AkteEntriesDoc.EntryData* _Ptr, AkteEntriesDoc.EntryData* b)
	{
		tsb(_Ptr, b);
	}
	internal static unsafe void EntryDataVectorChangeArray(std.dwr* b, AkteEntriesDoc.EntryData* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		// Tears down the current array: tvq on each live record, then mai on the whole storage. It
		// then installs _Newvec, with last at _Newvec + _Newsize * 28 and storage end at _Newvec +
		// _Newcapacity * 28. For example, a size of 3 and a capacity of 4 put last 84 bytes and
		// end 112 bytes past _Newvec.
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			AkteEntriesDoc.EntryData* ptr = *(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4));
			AkteEntriesDoc.EntryData* ptr2 = (AkteEntriesDoc.EntryData*)num;
			if (ptr2 != ptr)
			{
				do
				{
					tvq(ptr2, 0u);
					ptr2 = (AkteEntriesDoc.EntryData*)(checked(unchecked((nint)ptr2) + 28));
				}
				while (ptr2 != ptr);
			}
			num = unchecked((uint)(*(int*)b));
			// Capacity in bytes, rounded down to whole 28-byte records. Since the pointers lie a
			// whole number of records apart, this is the full storage size.
			mai((void*)num, unchecked(checked((uint)(*(int*)(checked(unchecked((nint)b) + 8)) - (int)num))) / 28u * 28u);
		}
		*(AkteEntriesDoc.EntryData**)b = _Newvec;
		*(int*)(checked(unchecked((nint)b) + 4)) = unchecked((int)(checked(unchecked((long)((long)_Newsize)) * 28L + (long)unchecked((nint)_Newvec))));
		*(int*)(checked(unchecked((nint)b) + 8)) = unchecked((int)(checked(unchecked((long)((long)_Newcapacity)) * 28L + (long)unchecked((nint)_Newvec))));
	}
	internal static unsafe uint EntryDataVectorCalculateGrowth(std.dwr* b, uint _Newsize)
	{
		// Current capacity in records, from (storage end - first) / 28.
		uint num = unchecked(checked((uint)(unchecked((nint)(*(int*)(checked(unchecked((nint)b) + 8))))-unchecked((nint)(*(int*)b))))) / 28u;
		// Runs at most once. If growing by half stays within 153391689, the limit where count * 28
		// still fits a uint, the result is capacity + capacity / 2 or _Newsize, whichever is
		// larger. Otherwise the result is _Newsize. For example, capacity 10 gives 15, so _Newsize
		// 11 yields 15 and _Newsize 20 yields 20.
		while (num <= 153391689u - unchecked(checked(num >> 1)))
		{
			uint num2 = unchecked(checked(num >> 1)) + num;
			return ((num2 >= _Newsize) ? num2 : _Newsize);
		}
		return _Newsize;
	}
	internal static unsafe void EntryDataVectorUmoveIfNoexcept(std.dwr* b, AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last, AkteEntriesDoc.EntryData* _Dest)
	{
		tyn(_First, _Last, _Dest, (std.dwy*)b);
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataVectorUmove(std.dwr* b, AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last, AkteEntriesDoc.EntryData* _Dest)
	{
		return tym(_First, _Last, _Dest, (std.dwy*)b);
	}
	internal static unsafe uint EntryDataVectorMaxSize(std.dwr* b)
	{
		return 153391689u;
	}
	internal static unsafe uint EntryDataVectorSize(std.dwr* b)
	{
		// Size in records is (last - first) / 28.
		return unchecked(checked((uint)(checked(unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 4)))) - (uint)unchecked((nint)(*(int*)b)))))) / 28u;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataAllocatorAllocate(std.dwy* b, uint _Count)
	{
		// 153391689 * 28 is 4294967292, the largest multiple of 28 that fits a uint. Larger counts
		// are forced to uint.MaxValue. For example, 146 records (4088 bytes) go to @new and 147
		// records (4116 bytes) go to mgg.
		uint num = _Count * 28u;
		if (_Count > 153391689u)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096u)
		{
			if (num == 0u)
			{
				return null;
			}
			return (AkteEntriesDoc.EntryData*)@new(num);
		}
		return (AkteEntriesDoc.EntryData*)mgg(num);
	}
	internal static unsafe uint EntryDataAllocatorMaxSize(std.dwy* A_0)
	{
		return 153391689u;
	}
	internal static unsafe std.dwy* EntryDataVectorGetAllocator(std.dwt* b)
	{
		return (std.dwy*)b;
	}
	internal static unsafe void EntryDataVectorUmoveTagged(std.dwr* b, AkteEntriesDoc.EntryData* _First, AkteEntriesDoc.EntryData* _Last, AkteEntriesDoc.EntryData* _Dest, std.ir __unnamed003)
	{
		tyn(_First, _Last, _Dest, (std.dwy*)b);
	}
	internal static unsafe std.dwy* EntryDataGetAllocator(std.dwx* b)
	{
		return (std.dwy*)b;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataUnwrap(AkteEntriesDoc.EntryData* _Src)
	{
		return _Src;
	}
	internal static unsafe AkteEntriesDoc.EntryData** EntryDataStorePointer(AkteEntriesDoc.EntryData** _Dest, AkteEntriesDoc.EntryData* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataBackoutRelease(std.dyv* b)
	{
		AkteEntriesDoc.EntryData* ptr = *(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4));
		*(AkteEntriesDoc.EntryData**)b = ptr;
		return ptr;
	}
	internal static unsafe void EntryDataBackoutDestroy(std.dyv* b)
	{
		// Calls tvq on every record between start and progress, i.e. those built since
		// EntryDataBackoutInit. After EntryDataBackoutRelease the range is empty and nothing is
		// touched.
		AkteEntriesDoc.EntryData* ptr = *(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4));
		AkteEntriesDoc.EntryData* ptr2 = *(AkteEntriesDoc.EntryData**)b;
		if (ptr2 == ptr)
		{
			return;
		}
		do
		{
			tvq(ptr2, 0u);
			ptr2 = (AkteEntriesDoc.EntryData*)(checked(unchecked((nint)ptr2) + 28));
		}
		while (ptr2 != ptr);
	}
	internal static unsafe std.dyv* EntryDataBackoutInit(std.dyv* b, AkteEntriesDoc.EntryData* _Dest, std.dwy* _Al_)
	{
		*(AkteEntriesDoc.EntryData**)b = _Dest;
		*(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4)) = _Dest;
		*(std.dwy**)(checked(unchecked((nint)b) + 8)) = _Al_;
		return b;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataForwardConst(AkteEntriesDoc.EntryData* _Arg)
	{
		return _Arg;
	}
	internal static unsafe void EntryDataBackoutEmplaceMove(std.dyv* b, AkteEntriesDoc.EntryData* c)
	{
		// Builds the record at the progress pointer with wyw and advances it 28 bytes, so a later
		// backout destroy covers this record.
		wyw(*(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4)), c);
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 28;
	}
	internal static unsafe void EntryDataBackoutEmplaceCopy(std.dyv* b, AkteEntriesDoc.EntryData* c)
	{
		// Same as EntryDataBackoutEmplaceMove but builds the record with tsb.
		tsb(*(AkteEntriesDoc.EntryData**)(checked(unchecked((nint)b) + 4)), c);
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 28;
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataMove(AkteEntriesDoc.EntryData* _Arg)
	{
		return _Arg;
	}
	internal static unsafe void EntryDataAllocatorConstructMove(std.dwy* __unnamed000, AkteEntriesDoc.EntryData* _Ptr, AkteEntriesDoc.EntryData* b)
	{
		wyw(_Ptr, b);
	}
	internal static unsafe AkteEntriesDoc.EntryData* EntryDataForwardRef(AkteEntriesDoc.EntryData* _Arg)
	{
		return _Arg;
	}
	internal static unsafe void EntryDataAllocatorConstructFrom(std.dwy* __unnamed000, AkteEntriesDoc.EntryData* _Ptr, AkteEntriesDoc.EntryData* b)
	{
		tsb(_Ptr, b);
	}
	internal static unsafe int StringListGetCount(CStringList* b)
	{
		// Reads the 32-bit count stored at offset 12 of the list.
		return *(int*)(checked(unchecked((nint)b) + 12));
	}
	internal static unsafe void StaticInitThunk2()
	{
		khr();
	}
	internal static unsafe CWnd* GetForegroundWnd()
	{
		// Passes the Win32 foreground window handle to uwt and returns uwt's result.
		return uwt(GetForegroundWindow());
	}
	internal static unsafe int GetPtDateValue(PtDate* b)
	{
		return wka(b);
	}
	internal static int GLEICH(double left, double right)
	{
		// Returns 1 when the numbers differ by less than 0.001, otherwise 0. For example, 1.0 and
		// 1.0005 give 1, and 1.0 and 1.002 give 0. A NaN operand fails both comparisons and gives
		// 0.
		double num = left - right;
		if (num < 0.0)
		{
			num = Math.Abs(num);
		}
		if (num < 0.001)
		{
			return 1;
		}
		return 0;
	}
	internal static unsafe void RegisterSecondWindowMessage()
	{
		jxh = RegisterWindowMessageA(jxe);
	}
	internal static unsafe _bstr_t* BstrConstruct(_bstr_t* b, char* s)
	{
		// The 12-byte block holds the wide string at offset 0, a narrow cache at offset 4 set to
		// 0, and a count at offset 8 set to 1.
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)@new(12u);
		bool flag = false;
		_bstr_t.Data_t* ptr2;
		try
		{
			if (ptr != null)
			{
				*(int*)(checked(unchecked((nint)ptr) + 4)) = 0;
				*(int*)(checked(unchecked((nint)ptr) + 8)) = 1;
				char* value = SysAllocString(s);
				*(char**)ptr = value;
				// SysAllocString returns null for null input, so an error is raised only when a
				// non-null source failed to copy.
				if (value == null && s != null)
				{
					_com_issue_error(-2147024882);
				}
				ptr2 = ptr;
			}
			else
			{
				ptr2 = null;
			}
			flag = true;
		}
		finally
		{
			// If anything in the try block throws, flag stays false and the 12-byte block is freed
			// before the exception leaves.
			if (!flag)
			{
				delete(ptr, 12u);
			}
		}
		*(_bstr_t.Data_t**)b = ptr2;
		// A failed @new leaves null, which is stored first and then reported with
		// _com_issue_error.
		if (ptr2 == null)
		{
			_com_issue_error(-2147024882);
		}
		return b;
	}
	internal static unsafe void BstrDestructor(_bstr_t* b)
	{
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			ubc(num);
			*(int*)b = 0;
		}
	}
	/// <summary>
	/// Returns null when no data block exists. Otherwise the narrow form is filled on first request
	/// from wjl applied to the wide string, cached at offset 4, and reused on later calls.
	/// </summary>
	internal static unsafe sbyte* BstrToAnsi(_bstr_t* b)
	{
		uint num = unchecked((uint)(*(int*)b));
		sbyte* result;
		if (num != 0u)
		{
			_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)num;
			if (*(int*)(checked(unchecked((nint)ptr) + 4)) == 0)
			{
				*(sbyte**)(checked(unchecked((nint)ptr) + 4)) = wjl(*(char**)ptr);
			}
			result = *(sbyte**)(checked(unchecked((nint)ptr) + 4));
		}
		else
		{
			result = null;
		}
		return result;
	}
	internal static unsafe void BstrFree(_bstr_t* b)
	{
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			ubc(num);
			*(int*)b = 0;
		}
	}
	internal static unsafe _bstr_t.Data_t* BstrDataConstruct(_bstr_t.Data_t* b, char* s)
	{
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		*(int*)(checked(unchecked((nint)b) + 8)) = 1;
		char* value = SysAllocString(s);
		*(char**)b = value;
		if (value == null && s != null)
		{
			_com_issue_error(-2147024882);
		}
		return b;
	}
	/// <summary>
	/// Always frees both strings with BstrDataFree. The 12-byte block itself is deleted only when
	/// bit 0 of A_0 is set.
	/// </summary>
	internal static unsafe void* BstrDataScalarDeletingDestructor(_bstr_t.Data_t* b, uint A_0)
	{
		BstrDataFree(b);
		if ((A_0 & 1u) != 0)
		{
			delete(b, 12u);
		}
		return (void*)b;
	}
	internal static unsafe sbyte* BstrDataGetString(_bstr_t.Data_t* b)
	{
		if (*(int*)(checked(unchecked((nint)b) + 4)) == 0)
		{
			*(sbyte**)(checked(unchecked((nint)b) + 4)) = wjl(*(char**)b);
		}
		return *(sbyte**)(checked(unchecked((nint)b) + 4));
	}
	internal static unsafe void* BstrDataAllocate(uint sz)
	{
		return @new(sz);
	}
	internal static unsafe void BstrDataDestructor(_bstr_t.Data_t* b)
	{
		BstrDataFree(b);
	}
	internal static unsafe void BstrDataFree(_bstr_t.Data_t* b)
	{
		// Frees the wide string with SysFreeString and the cached narrow string with uyo, clearing
		// each field, so calling this twice does not free either string again.
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			SysFreeString((char*)num);
			*(int*)b = 0;
		}
		uint num2 = unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 4))));
		if (num2 != 0u)
		{
			uyo((ushort*)num2);
			*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		}
	}
	internal static unsafe TMandant* ProjectGetMandant(TProject* b)
	{
		return *(TMandant**)(checked(unchecked((nint)b) + 28));
	}
	[SpecialName]
	internal static unsafe CVariantBoolPair* CVariantBoolPairAssign(CVariantBoolPair* b, CVariantBoolPair* rhs)
	{
		// Copies all three fields from rhs. When the flag at offset 8 is non-zero, rhs's pointer
		// is cleared, so only b keeps it.
		int* ptr = *(int**)rhs;
		int num = *(int*)(checked(unchecked((nint)rhs) + 8));
		if (num != 0)
		{
			*(int*)rhs = 0;
		}
		*(int**)b = ptr;
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)rhs) + 4));
		*(int*)(checked(unchecked((nint)b) + 8)) = num;
		return b;
	}
	internal static unsafe int* CVariantBoolPairDetach(CVariantBoolPair* b)
	{
		// Returns the pointer and clears it in b only when the flag at offset 8 is non-zero.
		int* result = *(int**)b;
		if (*(int*)(checked(unchecked((nint)b) + 8)) != 0)
		{
			*(int*)b = 0;
		}
		return result;
	}
	internal static unsafe void ReleaseEamData(std.eam* b)
	{
		// Passes the pointer at offset 0 to ubc when non-zero and then clears it, so a second call
		// does nothing.
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			ubc(num);
			*(int*)b = 0;
		}
	}
	[SpecialName]
	internal static unsafe WFPropertyExch* WFPropertyExchAssign(WFPropertyExch* b, WFPropertyExch* A_0)
	{
		// Returns b without copying any field from A_0.
		return b;
	}
	internal static unsafe BODDEServer* AddComGetDdeServer(CAddCom* b)
	{
		return *(BODDEServer**)(checked(unchecked((nint)b) + 8));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AttachmentConstIteratorNotEquals(std.eaq* b, std.eaq* _Right)
	{
		// Iterators are compared only by the element pointer at offset 0.
		return (byte)(((byte)((*(int*)b == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}
	/// <summary>
	/// Moves the iterator one 48-byte PortalAttachment forward.
	/// </summary>
	internal static unsafe std.ear* AttachmentIteratorIncrement(std.ear* b)
	{
		*(int*)b = *(int*)b + 48;
		return b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment* AttachmentIteratorDereference(std.ear* b)
	{
		return *(Dorrinex.Foundation.Zmistool.PortalAttachment**)b;
	}
	internal static unsafe void AuswertungVectorPushBack(std.eas* b, Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* _Val)
	{
		AuswertungVectorEmplaceBack(b, _Val);
	}
	internal static unsafe void AuswertungVectorEmplaceBack(std.eas* b, Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* c)
	{
		// Same append rule as EntryDataVectorEmplaceBack, using ubx for in-place building,
		// 296-byte records and ugc when storage is full.
		Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* dest = *(Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument**)(checked(unchecked((nint)b) + 4));
		if (*(int*)(checked(unchecked((nint)b) + 8)) != (int)dest)
		{
			ubx(dest, c);
			*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 296;
		}
		else
		{
			ugc(b, dest, c);
		}
	}
	internal static unsafe void AuswertungVectorEmplaceBackWithUnusedCapacity(std.eas* b, Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* c)
	{
		// No room check is made here, so AuswertungVectorHasUnusedCapacity must be true first.
		ubx(*(Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument**)(checked(unchecked((nint)b) + 4)), c);
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 296;
	}
	internal static unsafe void AuswertungVectorDestroy(std.eas* b)
	{
		AuswertungVectorTidy(b);
	}
	/// <summary>
	/// All three pointers start null: an empty vector with no storage, for which
	/// AuswertungVectorTidy does nothing.
	/// </summary>
	internal static unsafe std.eas* AuswertungVectorConstruct(std.eas* b)
	{
		*(int*)b = 0;
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		return b;
	}
	/// <summary>
	/// The end iterator takes the last pointer (offset 4), one past the final element, and
	/// AttachmentVectorBegin takes the first pointer.
	/// </summary>
	internal static unsafe std.ear* AttachmentVectorEnd(std.eat* b, std.ear* c)
	{
		*(int*)c = *(int*)(checked(unchecked((nint)b) + 4));
		return c;
	}
	internal static unsafe std.ear* AttachmentVectorBegin(std.eat* b, std.ear* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}
	internal static unsafe void AttachmentVectorPushBack(std.eat* b, Dorrinex.Foundation.Zmistool.PortalAttachment* _Val)
	{
		AttachmentVectorEmplaceBack(b, _Val);
	}
	internal static unsafe void AttachmentVectorEmplaceBack(std.eat* b, Dorrinex.Foundation.Zmistool.PortalAttachment* c)
	{
		// Same append rule with 48-byte records: xai builds in place, and ugh receives the vector,
		// the insertion point and the value when storage is full.
		Dorrinex.Foundation.Zmistool.PortalAttachment* dest = *(Dorrinex.Foundation.Zmistool.PortalAttachment**)(checked(unchecked((nint)b) + 4));
		if (*(int*)(checked(unchecked((nint)b) + 8)) != (int)dest)
		{
			xai(dest, c);
			*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 48;
		}
		else
		{
			ugh(b, dest, c);
		}
	}
	internal static unsafe void AttachmentVectorEmplaceBackWithUnusedCapacity(std.eat* b, Dorrinex.Foundation.Zmistool.PortalAttachment* c)
	{
		xai(*(Dorrinex.Foundation.Zmistool.PortalAttachment**)(checked(unchecked((nint)b) + 4)), c);
		*(int*)(checked(unchecked((nint)b) + 4)) = *(int*)(checked(unchecked((nint)b) + 4)) + 48;
	}
	internal static unsafe void AttachmentVectorDestroy(std.eat* b)
	{
		udy(b);
	}
	internal static unsafe std.eat* AttachmentVectorConstruct(std.eat* b)
	{
		*(int*)b = 0;
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		return b;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ListIteratorNotEquals(std.dzs* b, std.dzs* _Right)
	{
		return (byte)(((byte)((*(int*)b == *(int*)_Right) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}
	internal static unsafe std.ebb* ListGetHeadIterator(std.dzu* b, std.ebb* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringVectorEmpty(std.qb* b)
	{
		return (byte)((*(int*)b == *(int*)(checked(unchecked((nint)b) + 4))) ? 1 : 0) != 0;
	}
	internal static unsafe std.ie* StringVectorLast(std.qb* b)
	{
		return *(std.ie**)(checked(unchecked((nint)b) + 4));
	}
	internal static unsafe std.ie* StringVectorFirst(std.qb* b)
	{
		return *(std.ie**)b;
	}
	internal static unsafe uint StringFind(std.ie* b, sbyte* _Ptr, uint _Off)
	{
		// Measures _Ptr up to its zero terminator. For example, "abc" gives 3, and an empty string
		// gives 0 without entering the loop.
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)(checked(unchecked((nint)ptr) + 1));
			}
			while (*ptr != 0);
		}
		int num = unchecked((int)(checked(unchecked((long)((long)unchecked((nint)ptr)))-unchecked((long)((long)unchecked((nint)_Ptr))))));
		sbyte* ptr2 = (sbyte*)b;
		// A capacity (offset 20) of 16 or more means the characters live in a separate buffer
		// whose address is at offset 0; smaller capacities keep them inline at b.
		if (unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 20)))) >= 16u)
		{
			ptr2 = *(sbyte**)b;
		}
		// ugk receives the characters, the length stored at offset 16, the start offset, the
		// pattern and its length, and its result is returned as is.
		return ugk(ptr2, unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 16)))), _Off, _Ptr,
			(uint)num);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AttachmentConstIteratorEquals(std.eaq* b, std.eaq* _Right)
	{
		return (byte)((*(int*)b == *(int*)_Right) ? 1 : 0) != 0;
	}
	internal static unsafe std.eaq* AttachmentConstIteratorIncrement(std.eaq* b)
	{
		*(int*)b = *(int*)b + 48;
		return b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment* AttachmentConstIteratorDereference(std.eaq* b)
	{
		return *(Dorrinex.Foundation.Zmistool.PortalAttachment**)b;
	}
	internal static unsafe std.ear* AttachmentIteratorConstruct(std.ear* b, Dorrinex.Foundation.Zmistool.PortalAttachment* _Parg, std._Container_base0* _Pvector)
	{
		*(Dorrinex.Foundation.Zmistool.PortalAttachment**)b = _Parg;
		return b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment** AttachmentVectorLastRef(std.ebf* b)
	{
		return (Dorrinex.Foundation.Zmistool.PortalAttachment**)((std.ebf*)(checked(unchecked((nint)b) + 4)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment** AttachmentVectorFirstRef(std.ebf* b)
	{
		return (Dorrinex.Foundation.Zmistool.PortalAttachment**)b;
	}
	internal static unsafe std.ebg* AttachmentVectorGetAllocator(std.ebf* b)
	{
		return (std.ebg*)b;
	}
	internal static unsafe std.ebh* AttachmentVectorGetPair(std.ebf* b)
	{
		return (std.ebh*)b;
	}
	internal static unsafe std.ebf* AttachmentVectorDataConstruct(std.ebf* b)
	{
		*(int*)b = 0;
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		return b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument** AuswertungVectorLastRef(std.ebi* b)
	{
		return (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument
			           **)((std.ebi*)(checked(unchecked((nint)b) + 4)));
	}
	internal static unsafe std.ebj* AuswertungVectorGetAllocator(std.ebi* b)
	{
		return (std.ebj*)b;
	}
	internal static unsafe std.ebi* AuswertungVectorDataConstruct(std.ebi* b)
	{
		*(int*)b = 0;
		*(int*)(checked(unchecked((nint)b) + 4)) = 0;
		*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		return b;
	}
	internal static unsafe void AuswertungVectorOrphanRange(std.eas* b, Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* A_0, Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* A_1)
	{
	}
	internal static unsafe void AuswertungVectorTidy(std.eas* b)
	{
		// A null first pointer means there is no storage, and nothing happens.
		uint num = unchecked((uint)(*(int*)b));
		if (num != 0u)
		{
			Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* ptr = *(Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument**)(checked(unchecked((nint)b) + 4));
			Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument* ptr2 = (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument*)num;
			if (ptr2 != ptr)
			{
				do
				{
					// wis is called on each 296-byte record from first up to last.
					wis(ptr2);
					ptr2 = (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument*)(checked(unchecked((nint)ptr2) + 296));
				}
				while (ptr2 != ptr);
			}
			num = unchecked((uint)(*(int*)b));
			// Capacity in bytes, rounded down to whole records. For example, a capacity of 3 frees
			// 888 bytes. All three pointers are then cleared, so a second call does nothing.
			mai((void*)num, unchecked(checked((uint)(*(int*)(checked(unchecked((nint)b) + 8)) - (int)num))) / 296u * 296u);
			*(int*)b = 0;
			*(int*)(checked(unchecked((nint)b) + 4)) = 0;
			*(int*)(checked(unchecked((nint)b) + 8)) = 0;
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AuswertungVectorHasUnusedCapacity(std.eas* b)
	{
		byte b2 = (byte)((*(int*)(checked(unchecked((nint)b) + 8)) != *(int*)(checked(unchecked((nint)b) + 4))) ? 1 : 0);
		return b2 != 0;
	}
	internal static unsafe void AttachmentVectorOrphanRange(std.eat* b, Dorrinex.Foundation.Zmistool.PortalAttachment* A_0, Dorrinex.Foundation.Zmistool.PortalAttachment* A_1)
	{
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AttachmentVectorHasUnusedCapacity(std.eat* b)
	{
		byte b2 = (byte)((*(int*)(checked(unchecked((nint)b) + 8)) != *(int*)(checked(unchecked((nint)b) + 4))) ? 1 : 0);
		return b2 != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ListIteratorEquals(std.dzs* b, std.dzs* _Right)
	{
		return (byte)((*(int*)b == *(int*)_Right) ? 1 : 0) != 0;
	}
	internal static unsafe std.ebb* ListIteratorConstruct(std.ebb* b, std.ebk* _Pnode, std.ebl* _Plist)
	{
		*(std.ebk**)b = _Pnode;
		return b;
	}
	internal static unsafe std.ebk** ListGetHead(std.ebl* b)
	{
		// Returns the pointer stored at offset 0 of the list data.
		return *(std.ebk***)b;
	}
	internal static unsafe std.ebn* ListAllocatorCopy(std.ebn* b, std.ebn* _Al)
	{
		return b;
	}
	internal static unsafe std.ebl* ListGetData(std.ebo* b)
	{
		return (std.ebl*)b;
	}
	internal static unsafe std.ebn* ListGetAllocator(std.ebo* b)
	{
		return (std.ebn*)b;
	}
	internal static unsafe void ListFreeHeadNode(std.ebo* b)
	{
		// Frees 24 bytes at the address stored at offset 0.
		mai(*(void**)b, 24u);
	}
	internal static unsafe uint ListSize(std.dzu* b)
	{
		// Size is the 32-bit count stored at offset 4.
		return unchecked((uint)(*(int*)(checked(unchecked((nint)b) + 4))));
	}
	internal static unsafe std.ebg* AttachmentStorageGetAllocator(std.ebr* b)
	{
		return (std.ebg*)b;
	}
	internal static unsafe std.ebh* AttachmentStorageGetPair(std.ebr* b)
	{
		return (std.ebh*)b;
	}
	internal static unsafe void AttachmentConstIteratorCopyConstruct(std.eaq* b, std.eaq* A_0)
	{
	}
	internal static unsafe std.eaq* AttachmentConstIteratorConstruct(std.eaq* b, Dorrinex.Foundation.Zmistool.PortalAttachment* _Parg, std._Container_base0* _Pvector)
	{
		*(Dorrinex.Foundation.Zmistool.PortalAttachment**)b = _Parg;
		return b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment** AttachmentVectorEndRef(std.ebf* b)
	{
		// Returns the address at offset 8, the same slot that AttachmentVectorCapacityEndRef
		// returns.
		return (Dorrinex.Foundation.Zmistool.PortalAttachment**)((std.ebf*)(checked(unchecked((nint)b) + 8)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment** AttachmentVectorCapacityEndRef(std.ebf* b)
	{
		return (Dorrinex.Foundation.Zmistool.PortalAttachment**)((std.ebf*)(checked(unchecked((nint)b) + 8)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.PortalAttachment** AttachmentVectorLastPointer(std.ebf* b)
	{
		// Returns the address of the last pointer at offset 4.
		return (Dorrinex.Foundation.Zmistool.PortalAttachment**)((std.ebf*)(checked(unchecked((nint)b) + 4)));
	}
	internal static unsafe void AttachmentVectorDataDestroy(std.ebf* b)
	{
	}
	internal static unsafe std.ebj* AuswertungStorageGetAllocator(std.ebs* b)
	{
		return (std.ebj*)b;
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument** AuswertungVectorEndRef(std.ebi* b)
	{
		return (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument
			           **)((std.ebi*)(checked(unchecked((nint)b) + 8)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument** AuswertungVectorCapacityEndRef(std.ebi* b)
	{
		return (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument
			           **)((std.ebi*)(checked(unchecked((nint)b) + 8)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument** AuswertungVectorLastPointer(std.ebi* b)
	{
		return (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument
			           **)((std.ebi*)(checked(unchecked((nint)b) + 4)));
	}
	internal static unsafe Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument** AuswertungVectorFirstRef(std.ebi* b)
	{
		return (Dorrinex.Foundation.Zmistool.AuswertungOnlineDokument**)b;
	}
	internal static unsafe std.ebt* AuswertungVectorGetPair(std.ebi* b)
	{
		return (std.ebt*)b;
	}
}
