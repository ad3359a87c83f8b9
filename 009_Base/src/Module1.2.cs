/*
 * Low-level memory and container helpers for a 32-bit layout. Objects are reached through raw byte
 * offsets. A vector is three 4-byte words: first element, one past the last element, and end of
 * storage. Tree maps hang from a self-linked head node whose byte 13 is set. The Allocate*
 * functions check each count against a limit that keeps the byte size below 2^32, send requests of
 * 4096 bytes or more through AllocateAligned, and return null for zero bytes. The Get*GrowCapacity
 * functions pick the next capacity by growing by half. Append helpers write into spare room in
 * place and otherwise delegate, while the Destroy*, Release* and Free* helpers walk ranges or
 * trees and pass each item or block to its cleanup call.
 */
using System.ComponentModel.Composition.Primitives;
using System.Runtime.CompilerServices;
using System.Security;
using Dorrinex.CLI.BO;
using Dorrinex.Foundation.Zmistool;
using CyreNix.FG.TFastObjects;

internal partial class Module1
{
	/// <summary>
	/// Allocates one byte more than *_Capacity holds: the value is bumped, used as the byte count,
	/// then restored, so the caller sees it unchanged. With *_Capacity = 100 it requests 101 bytes,
	/// and 4095 becomes 4096, which takes the AllocateAligned path.
	/// </summary>
	internal unsafe static sbyte* AllocateBlock(std.ByteAllocator* _Al, uint* _Capacity)
	{
		*(int*) _Capacity = *(int*) _Capacity + 1;
		uint c = (uint)(*(int*) _Capacity);
		void* n;
		if (c >= 4096)
		{
			n = AllocateAligned(c);
		}
		else
		{
			// c is 0 only when *_Capacity was 0xFFFFFFFF and the increment wrapped; then nothing
			// is allocated and null is returned.
			if (c != 0)
			{
				n = @new(c);
			}
			else
			{
				n = null;
			}
		}
		*(int*) _Capacity = *(int*) _Capacity + -1;
		return unchecked((sbyte*)n);
	}

	/// <summary>
	/// Capacity in elements is (end-of-storage word at offset 8 minus first word) / 192. Growth is
	/// by half: capacity 10 yields 15, but a request for 20 yields 20. If adding half would pass
	/// 22369621, the count limit of AllocatePortalConfigurations, that limit is returned.
	/// </summary>
	internal unsafe static uint GetPortalConfigurationGrowCapacity(std.PortalConfigurationVector* c, uint _Newsize)
	{
		uint num = (uint)((*(int*) ((int)c + 8) - *(int*) c) / 192);
		// Tested as num > limit - num/2 rather than num + num/2 > limit so the comparison itself
		// cannot overflow.
		if (num > 22369621 - (num >> 1))
		{
			return 22369621;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Same growth rule for 236-byte elements, capped at 18199013, the count limit of
	/// AllocateOnlineDocuments.
	/// </summary>
	internal unsafe static uint GetOnlineDocumentGrowCapacity(std.OnlineDocumentVector* c, uint _Newsize)
	{
		uint num = (uint)((*(int*) ((int)c + 8) - *(int*) c) / 236);
		if (num > 18199013 - (num >> 1))
		{
			return 18199013;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Same rule for 4-byte pointer slots; the shift by 2 divides the byte span by 4, and the cap
	/// matches AllocatePointers.
	/// </summary>
	internal unsafe static uint GetPointerGrowCapacity(std.NativeVector* c, uint _Newsize)
	{
		uint num = (uint)(*(int*) ((int)c + 8) - *(int*) c >> 2);
		if (num > 1073741823 - (num >> 1))
		{
			return 1073741823;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Same rule for 24-byte entries, capped at 178956970, the limit checked by AllocateEntries.
	/// </summary>
	internal unsafe static uint GetEntryGrowCapacity(std.EntryVector* c, uint _Newsize)
	{
		uint num = (uint)((*(int*) ((int)c + 8) - *(int*) c) / 24);
		if (num > 178956970 - (num >> 1))
		{
			return 178956970;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Reinterprets the handle as an EntryBuffer, so both must keep the buffer pointer at offset 4.
	/// </summary>
	internal unsafe static void FreeEntryVectorBuffer(std.EntryVectorHandle* c)
	{
		FreeEntryBuffer((std.EntryBuffer*)c);
	}

	/// <summary>
	/// Frees the pointer in the second word with a size of 24 bytes; a zero pointer is skipped.
	/// </summary>
	internal unsafe static void FreeEntryBuffer(std.EntryBuffer* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			delete((void*)num, 24U);
		}
	}

	/// <summary>
	/// Runs agg on each 192-byte element in [_First, _Last). The loop ends only on exact equality,
	/// so _Last must lie a whole number of elements past _First. An empty range does nothing.
	/// </summary>
	internal unsafe static void DestroyPortalConfigurationRange(PortalConfiguration* _First, PortalConfiguration* _Last, std.PortalConfigurationAllocator* _Al)
	{
		if (_First != _Last)
		{
			do
			{
				agg(_First);
				_First = (PortalConfiguration*)((int)_First + 192);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// The string 16 bytes into the node is handed to bbw before the 24-byte node is released,
	/// while its memory is still live.
	/// </summary>
	internal unsafe static void DestroyMapNode(std.MapNodeAllocator* _Al, std.MapNodeBlock* _Ptr)
	{
		bbw((PtString*)((int)_Ptr + 16));
		delete(_Ptr, 24U);
	}

	/// <summary>
	/// Post-order teardown of a tree whose head node has byte 13 set, as the Create*TreeHead
	/// helpers build it. For each node, the subtree linked at offset 8 is destroyed recursively.
	/// The walk then steps to the link at offset 0, and the node goes to akj. Stack depth grows
	/// only with offset-8 links.
	/// </summary>
	internal unsafe static void DestroyTreeNodes2(std.TreeNodeAllocator* c, std.TreeAllocatorBase* _Al, std.TreeNode* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				DestroyTreeNodes2(c, _Al, (std.TreeNode*)*(int*)((int)_Rootnode + 8));
				// The node is saved before stepping on, because its offset-0 link must be read
				// before akj releases it.
				std.TreeNode* pnode = _Rootnode;
				_Rootnode = (std.TreeNode*)*(int*)_Rootnode;
				akj(_Al, pnode);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Over-allocates by 35 bytes so a 32-byte aligned start can be cut out with at least 4 bytes
	/// before it to hold the raw pointer. Example: raw 0x1004 gives (0x1004 + 35) &amp; ~31 =
	/// 0x1020, and 0x1004 is stored at 0x101C. The start always lies between raw+4 and raw+35, so
	/// _Bytes bytes still fit.
	/// </summary>
	internal unsafe static void* AllocateAligned(uint _Bytes)
	{
		uint num = _Bytes + 35U;
		// The sum wraps only for _Bytes from 0xFFFFFFDD up, which makes it smaller than _Bytes;
		// that case goes to ads().
		if (num <= _Bytes)
		{
			ads();
		}
		uint num2 = (uint)@new(num);
		// A null result goes to _invalid_parameter_noinfo_noreturn; the return null is reached
		// only if that call returns.
		if (num2 != 0)
		{
			void* result = (void*)((num2 + 35U) & 4294967264U);
			*(int*) ((int)result - 4) = (int)num2;
			return result;
		}
		_invalid_parameter_noinfo_noreturn();
		return null;
	}

	/// <summary>
	/// Calls FreeHandle on every 4-byte slot from the vector's first word up to its second word;
	/// the storage itself is not freed here.
	/// </summary>
	internal unsafe static void DestroyPointerRange(std.PointerVectorHandle* c)
	{
		HandleSlot* num = (HandleSlot*)*(int*) ((int)c + 4);
		HandleSlot* ptr = (HandleSlot*)*(int*)c;
		if (ptr != num)
		{
			do
			{
				FreeHandle(ptr);
				ptr = (HandleSlot*)((int)ptr + 4);
			}
			while (ptr != num);
		}
	}

	/// <summary>
	/// Same walk over 236-byte online documents, calling afi on each; the buffer stays allocated.
	/// </summary>
	internal unsafe static void DestroyOnlineDocumentRange(std.OnlineDocumentVectorHandle* c)
	{
		AuswertungOnlineDokument* ptr = (AuswertungOnlineDokument*)*(int*) ((int)c + 4);
		AuswertungOnlineDokument* ptr2 = (AuswertungOnlineDokument*)*(int*)c;
		if (ptr2 != ptr)
		{
			do
			{
				afi(ptr2);
				ptr2 = (AuswertungOnlineDokument*)((int)ptr2 + 236);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// Same walk over 192-byte configurations with agg, as DestroyPortalConfigurationRange does.
	/// </summary>
	internal unsafe static void DestroyPortalConfigurations(std.PortalConfigurationVectorHandle* c)
	{
		PortalConfiguration* ptr = (PortalConfiguration*)*(int*) ((int)c + 4);
		PortalConfiguration* ptr2 = (PortalConfiguration*)*(int*)c;
		if (ptr2 != ptr)
		{
			do
			{
				agg(ptr2);
				ptr2 = (PortalConfiguration*)((int)ptr2 + 192);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// 22369621 is the largest count for which count * 192 stays below 2^32; larger counts go to
	/// ads() before the multiply. Results of 4096 bytes or more use the aligned path, and a count
	/// of 0 returns null without allocating.
	/// </summary>
	internal unsafe static PortalConfiguration* AllocatePortalConfigurations(std.PortalConfigurationAllocator* c, uint _Count)
	{
		if (_Count > 22369621)
		{
			ads();
		}
		uint num = _Count * 192U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((PortalConfiguration*)result);
	}

	/// <summary>
	/// Same pattern for 236-byte elements; 18199013 * 236 = 4294967068, just below 2^32.
	/// </summary>
	internal unsafe static AuswertungOnlineDokument* AllocateOnlineDocuments(std.OnlineDocumentAllocator* c, uint _Count)
	{
		if (_Count > 18199013)
		{
			ads();
		}
		uint num = _Count * 236U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((AuswertungOnlineDokument*)result);
	}

	/// <summary>
	/// Same pattern for 4-byte slots, where the shift by 2 is the multiply by 4.
	/// </summary>
	internal unsafe static HandleSlot* AllocatePointers(std.PointerAllocator* c, uint _Count)
	{
		if (_Count > 1073741823)
		{
			ads();
		}
		uint num = _Count << 2;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((HandleSlot*)result);
	}

	/// <summary>
	/// Same pattern for 24-byte entries; 178956970 * 24 = 4294967280.
	/// </summary>
	internal unsafe static std.EntryAllocation* AllocateEntries(std.EntryAllocator* c, uint _Count)
	{
		if (_Count > 178956970)
		{
			ads();
		}
		uint num = _Count * 24U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((std.EntryAllocation*)result);
	}

	internal unsafe static char* AllocateChars(std.CharAllocator* c, uint _Count)
	{
		if (_Count > 2147483647)
		{
			ads();
		}
		uint num = _Count << 1;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((char*)result);
	}

    internal unsafe static CWinApp* AfxGetApp()
	{
		// The application object is the pointer in the second word of the module state.
		return (CWinApp*)*(int*) ((int)AfxGetModuleState() + 4);
	}

    /// <summary>
    /// Writes four zero bytes at the start of the object.
    /// </summary>
    internal unsafe static void ClearChar(PtChar* c)
	{
		*(int*)c = 0;
	}

	internal unsafe static int GetLocalTime(TimeStruct* _Tm, long* _Time)
	{
		// _localtime64_s fills _Tm from *_Time and returns 0 on success or an error code.
		return _localtime64_s(_Tm, _Time);
	}

	internal unsafe static long GetCurrentTime64(long* _Time)
	{
		// _time64 returns the current time and also stores it in *_Time when that pointer is
		// non-null.
		return _time64(_Time);
	}

	internal unsafe static void ResetTime(PtTime* c)
	{
	}

	internal unsafe static sbyte* GetStringBuffer(PtString* c)
	{
		return bbr(c);
	}

	internal unsafe static void delete(void* A_0, void* A_1, d.__clr_placement_new_t __whichOneExists)
	{
	}

	internal unsafe static void ResetDate(PtDate* c)
	{
	}

    internal unsafe static byte ProcessReportObject(_RepObj* c, sbyte* A_0, byte A_1)
	{
		// Returns 1 for any arguments.
		return 1;
	}

	/// <summary>
	/// ANDs ok into the byte at offset 396, so after any call passes 0 the flag stays 0 through
	/// later calls here: 1, then 0, then 1 leaves 0.
	/// </summary>
	internal unsafe static void AndReportFlag(Report* c, byte ok)
	{
		*(sbyte*) ((int)c + 396) = (sbyte)(((int)ok) & *(sbyte*) ((int)c + 396));
	}

	internal unsafe static RepDev* GetReportDevice(Report* c)
	{
		// Reads the device pointer kept at offset 364 without a null check.
		return (RepDev*)*(int*) ((int)c + 364);
	}

	/// <summary>
	/// These three tests read the same signed int at offset 160 and return 1 or 0; for any value
	/// exactly one of them returns 1.
	/// </summary>
	internal unsafe static byte IsReportCountZero(Report* c)
	{
		byte b = (byte)((*(int*) ((int)c + 160) == 0) ? 1 : 0);
		return b;
	}

	internal unsafe static byte IsReportCountPositive(Report* c)
	{
		byte b = (byte)((*(int*) ((int)c + 160) > 0) ? 1 : 0);
		return b;
	}

	internal unsafe static byte IsReportCountNegative(Report* c)
	{
		byte b = (byte)((*(int*) ((int)c + 160) < 0) ? 1 : 0);
		return b;
	}

    internal unsafe static std.EntryAllocation* GetCoverPageSection(DeckblattReport* c)
	{
		// Returns the address of the member embedded at offset 1444, not a value read from there.
		return (std.EntryAllocation*) ((int)c + 1444);
	}

	/// <summary>
	/// The PtString is converted with bbr. _access with mode 0 only checks existence: -1 gives 0,
	/// any other result gives 1.
	/// </summary>
	internal unsafe static int FileExists(PtString* filename)
	{
		int result;
		if (_access(bbr(filename), 0) == -1)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// remove returns 0 on success, so the result is 1 when the file was deleted and 0 otherwise.
	/// </summary>
	internal unsafe static int DeleteFile(PtString* filename)
	{
		int result;
		if (@remove(bbr(filename)) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

    /// <summary>
    /// Passes the pointer in the first word to bbs when it is non-zero.
    /// </summary>
    internal unsafe static void ReleaseForgetHandle(ForgetHelper* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			bbs(num);
		}
	}

	/// <summary>
	/// Releases the word at offset 4, then the word at offset 0, zeroing each afterward so a second
	/// call skips bbs for both.
	/// </summary>
	internal unsafe static void ReleaseJobHandles(TPortalPrintServiceJobHandler* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			bbs(num);
		}
		*(int*) ((int)c + 4) = 0;
		uint num2 = (uint)(*(int*)c);
		if (num2 != 0)
		{
			bbs(num2);
		}
		*(int*)c = 0;
	}

	/// <summary>
	/// Fetches the work basket once and caches it in the word at offset 4. Only a zero word makes
	/// bap fill it, and a non-zero return from bap clears it again. The cached value is always
	/// written to *pKorb, even when zero. A non-zero basket goes to bbl and gives 0; otherwise the
	/// result stays -1.
	/// </summary>
	internal unsafe static int TryGetWorkflowBasket(TPortalPrintServiceJobHandler* c, WorkBasket** pKorb)
	{
		int num = -1;
		// ptr is the address of the cache word inside c, also handed to bap as its output slot.
		TPortalPrintServiceJobHandler* ptr = (TPortalPrintServiceJobHandler*) ((int)c + 4);
		if (*(int*)ptr == 0)
		{
			if (bap(GetCurrentBOManager(), (WorkBasket**)ptr) != 0)
			{
				*(int*)ptr = 0;
			}
		}
		uint num2 = (uint)(*(int*)ptr);
		*(int*)pKorb = (int)num2;
		if (num2 != 0)
		{
			bbl(num2);
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Releases the pointer in the first word through bbs and zeroes it, so repeated calls do
	/// nothing further.
	/// </summary>
	internal unsafe static void ReleaseMandantAddressProvider(MandantAdressenProvider* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			bbs(num);
		}
		*(int*)c = 0;
	}

	/// <summary>
	/// Forwards to afl by treating the object as a ListenEntheftungsInfoParser, so both must share
	/// their leading layout.
	/// </summary>
	internal unsafe static void ReleaseTheftInfoListener(ListenEntheftungsInfoByProperties* c)
	{
		afl((ListenEntheftungsInfoParser*)c);
	}

	/// <summary>
	/// This and the following Clear and Reset wrappers only reinterpret c and forward it; they add
	/// no checks.
	/// </summary>
	internal unsafe static void ClearNodeMap(std.go* c)
	{
		aqd((std.ht*)c, (std.hx*)c);
	}

	internal unsafe static void ClearPrintSet(std.gq* c)
	{
		aqb((std.hr*)c, (std.hv*)c);
	}

	internal unsafe static void ResetPrintServiceSettings(std.gs* c)
	{
		azj((TPortalPrintServiceSettings*) ((int)c + 4));
	}

	internal unsafe static void ClearPrintTree(std.gv* c)
	{
		apz((std.hp*)c, (std.hu*)c);
	}

	internal unsafe static void ResetMandantPrintSettings(PortalPrintServiceMandant* c)
	{
		apj((std.fv*) ((int)c + 4));
	}

	/// <summary>
	/// Copies the first word of c into n and returns n.
	/// </summary>
	internal unsafe static std.gw* AssignFirstPointer(std.StdCodecState* c, std.gw* n)
	{
		*(int*)n = *(int*)c;
		return n;
	}

	internal unsafe static void ClearPortalList(std.StdCodecState* c)
	{
		apd(c);
	}

	/// <summary>
	/// Sets first, last and end to 0, an empty vector with no buffer; ResetHandleList,
	/// ResetNameList and the one-argument InitializeContainerVector do the same.
	/// </summary>
	internal unsafe static std.StdCodecState* ResetPointerTriple(std.StdCodecState* c)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*) ((int)c + 8) = 0;
		return c;
	}

	internal unsafe static void ClearHandleList(std.gu* c)
	{
		ape(c);
	}

	internal unsafe static std.gu* ResetHandleList(std.gu* c)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*) ((int)c + 8) = 0;
		return c;
	}

	internal unsafe static void ClearNameList(std.StdCodecResult* c)
	{
		apg(c);
	}

	internal unsafe static std.StdCodecResult* ResetNameList(std.StdCodecResult* c)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*) ((int)c + 8) = 0;
		return c;
	}

	/// <summary>
	/// Zeroes the first two words, then allocates a fresh head through CreateHandleTreeHead and
	/// stores it in the first word.
	/// </summary>
	internal unsafe static std.go* ResetNodeMap(std.go* c)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*)c = (int)CreateHandleTreeHead((std.hx*)c);
		return c;
	}

	internal unsafe static std.fv* AssignMandantVector(std.fv* c, std.fv* _Right)
	{
		// Assigning a vector to itself returns c unchanged.
		if (c == _Right)
		{
			return c;
		}
		int num = *(int*)_Right;
		// Count is (last - first) / 4 of _Right; AssignContainers copies that many pointers from
		// _Right's first element.
		AssignContainers(c, (PortalPrintServiceContainer**)num, (uint)(*(int*) ((int)_Right + 4) - num >> 2));
		return c;
	}

	internal unsafe static void ReleaseMandantVector(std.fv* c)
	{
		apj(c);
	}

	internal unsafe static std.fv* InitializeContainerVector(std.fv* c)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*) ((int)c + 8) = 0;
		return c;
	}

	internal unsafe static void ReleaseJobMap(std.StdEventSink* c)
	{
		DestroyJobMap(c);
	}

	internal unsafe static void ReleaseJobSet(std.hn* c)
	{
		apn(c);
	}

	/// <summary>
	/// This and the next three iterator initializers store only the element or node pointer; the
	/// container argument is not kept.
	/// </summary>
	internal unsafe static std.gx* InitializeMandantIterator(std.gx* c, PortalPrintServiceMandant* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)c = (int)_Parg;
		return c;
	}

	internal unsafe static std.he* InitializeSettingsIterator(std.he* c, std.hc* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)c = (int)_Parg;
		return c;
	}

	internal unsafe static std.hw* InitializeNodeIterator(std.hw* c, std.hs* _Pnode, std.ht* _Plist)
	{
		*(int*)c = (int)_Pnode;
		return c;
	}

	internal unsafe static std.hk* InitializeContainerIterator(std.hk* c, PortalPrintServiceContainer** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)c = (int)_Parg;
		return c;
	}

	/// <summary>
	/// Allocates one 12-byte header, links its first two words to itself as an empty circular list,
	/// and stores it as the map's head.
	/// </summary>
	internal unsafe static void InitializeJobMap(std.StdEventSink* c)
	{
		std.ic* result = AllocateNodeHeaders((std.ib*)c, 1U);
		*(int*)result = (int)result;
		*(int*) ((int)result + 4) = (int)result;
		*(int*)c = (int)result;
	}

	internal unsafe static void DestroyJobMap(std.StdEventSink* c)
	{
		// aql receives the head before the 12-byte head is freed, so the head is still valid while
		// aql runs.
		aql((std.ib*)c, *(int*)c);
		delete((void*)*(int*)c, 12U);
	}

	/// <summary>
	/// Stores a self-linked head from CreateDocumentTreeHead in the first word.
	/// </summary>
	internal unsafe static void InitializeHandleMap(std.gz* c)
	{
		*(int*)c = (int)CreateDocumentTreeHead((std.hu*)c);
	}

	/// <summary>
	/// Same allocation pattern for 12-byte headers; 357913941 * 12 = 4294967292.
	/// </summary>
	internal unsafe static std.ic* AllocateNodeHeaders(std.ib* c, uint _Count)
	{
		if (_Count > 357913941)
		{
			ads();
		}
		uint num = _Count * 12U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((std.ic*)result);
	}

	/// <summary>
	/// The buffer size is fixed at 256 bytes, so _Buffer must provide that much; the result is
	/// _ultoa_s's error code, 0 on success.
	/// </summary>
	internal unsafe static int ConvertUnsignedToString(uint _Value, a.fn* _Buffer, int _Radix)
	{
		return _ultoa_s(_Value, unchecked((sbyte*)_Buffer), 256U, _Radix);
	}

	/// <summary>
	/// If last (offset 4) differs from end (offset 8) there is room and the element is built in
	/// place; a full vector goes to ard with the insert position.
	/// </summary>
	internal unsafe static PortalPrintServiceMandant* AppendMandant(std.StdCodecState* c, PortalPrintServiceMandant* n)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if ((int)num != *(int*) ((int)c + 8))
		{
			return AppendMandantUnchecked(c, n);
		}
		int num2 = (int)num;
		return ard(c, num2, n);
	}

	/// <summary>
	/// Three cases by capacity and size. Above capacity: aqu is called, then all pointers go into
	/// c's buffer. Above size but within capacity: the first size slots are overwritten and the
	/// rest appended after last. Otherwise _Newsize slots are overwritten and last is pulled back.
	/// Example: capacity 8, size 3, _Newsize 5 copies 3 over, 2 after, and last ends at slot 5.
	/// </summary>
	internal unsafe static void AssignContainers(std.fv* c, PortalPrintServiceContainer** _First, uint _Newsize)
	{
		PortalPrintServiceContainer** ptr = (PortalPrintServiceContainer**)*(int*)c;
		// Capacity in slots is (end - first) / 4.
		if (_Newsize > (uint)(*(int*) ((int)c + 8) - (int)ptr >> 2))
		{
			aqu(c, _Newsize);
			// The first word is read again after aqu, so the copy targets whatever buffer c holds
			// by then.
			PortalPrintServiceContainer** ptr2 = (PortalPrintServiceContainer**)*(int*)c;
			*(int*) ((int)c + 4) = (int)MoveContainers(_First, _Newsize, ptr2, (std.hy*)c);
		}
		else
		{
			uint num = (uint)(*(int*) ((int)c + 4) - (int)ptr >> 2);
			if (_Newsize > num)
			{
				CopyContainers(_First, num, ptr);
				// Advances the source by the num pointers already copied, counted in bytes.
				_First = (PortalPrintServiceContainer**)((int)(num * 4U) + (int)_First);
				PortalPrintServiceContainer** ptr3 = (PortalPrintServiceContainer**)*(int*) ((int)c + 4);
				*(int*) ((int)c + 4) = (int)MoveContainers(_First, _Newsize - num, ptr3, (std.hy*)c);
			}
			else
			{
				PortalPrintServiceContainer** ptr4 = (PortalPrintServiceContainer**)((int)(_Newsize * 4U) + (int)ptr);
				CopyContainers(_First, _Newsize, ptr);
				*(int*) ((int)c + 4) = (int)ptr4;
			}
		}
	}

	/// <summary>
	/// Same room check as AppendMandant for 288-byte documents; a full vector goes to aro.
	/// </summary>
	internal unsafe static PortalPrintServiceDocument* AppendDocument(std.hm* c, PortalPrintServiceDocument* n)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if ((int)num != *(int*) ((int)c + 8))
		{
			return AppendDocumentUnchecked(c, n);
		}
		int num2 = (int)num;
		return aro(c, num2, n);
	}

	/// <summary>
	/// Each mandant is 16 bytes with its container vector at offset 4, which apj releases.
	/// </summary>
	internal unsafe static void DestroyMandantRange(PortalPrintServiceMandant* _First, PortalPrintServiceMandant* _Last, std.hz* _Al)
	{
		if (_First != _Last)
		{
			do
			{
				apj((std.fv*) ((int)_First + 4));
				_First = (PortalPrintServiceMandant*)((int)_First + 16);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static void DestroyUintRange(uint* _First, uint* _Last, std.ia* _Al)
	{
	}

	internal unsafe static void DestroyContainerRange(PortalPrintServiceContainer** _First, PortalPrintServiceContainer** _Last, std.hy* _Al)
	{
	}

	/// <summary>
	/// Allocates one 20-byte node and makes it a head: its three link words point to itself and
	/// bytes 12 and 13 are set to 1. Byte 13 is what the Destroy tree walks stop on.
	/// </summary>
	internal unsafe static std.ho* CreateDocumentTreeHead(std.hu* _Al)
	{
		std.ho* result = AllocateDocumentNodes(_Al, 1U);
		*(int*)result = (int)result;
		*(int*) ((int)result + 4) = (int)result;
		*(int*) ((int)result + 8) = (int)result;
		*(sbyte*) ((int)result + 12) = 1;
		*(sbyte*) ((int)result + 13) = 1;
		return result;
	}

	/// <summary>
	/// Same head layout in a 124-byte name node.
	/// </summary>
	internal unsafe static std.hq* CreateNameTreeHead(std.hv* _Al)
	{
		std.hq* result = AllocateNameNodes(_Al, 1U);
		*(int*)result = (int)result;
		*(int*) ((int)result + 4) = (int)result;
		*(int*) ((int)result + 8) = (int)result;
		*(sbyte*) ((int)result + 12) = 1;
		*(sbyte*) ((int)result + 13) = 1;
		return result;
	}

	/// <summary>
	/// Same head layout in a 44-byte handle node.
	/// </summary>
	internal unsafe static std.hs* CreateHandleTreeHead(std.hx* _Al)
	{
		std.hs* result = AllocateHandleNodes(_Al, 1U);
		*(int*)result = (int)result;
		*(int*) ((int)result + 4) = (int)result;
		*(int*) ((int)result + 8) = (int)result;
		*(sbyte*) ((int)result + 12) = 1;
		*(sbyte*) ((int)result + 13) = 1;
		return result;
	}

	/// <summary>
	/// Forwards to ReleaseInnerHandles, which frees the word at offset 4 as a 12-byte block.
	/// </summary>
	internal unsafe static void ReleaseInnerMap(std.ij* c)
	{
		ReleaseInnerHandles((std.ik*)c);
	}

	/// <summary>
	/// 20-byte nodes; 214748364 * 20 = 4294967280.
	/// </summary>
	internal unsafe static std.ho* AllocateDocumentNodes(std.hu* c, uint _Count)
	{
		if (_Count > 214748364)
		{
			ads();
		}
		uint num = _Count * 20U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((std.ho*)result);
	}

	/// <summary>
	/// 124-byte nodes; 34636833 * 124 = 4294967292.
	/// </summary>
	internal unsafe static std.hq* AllocateNameNodes(std.hv* c, uint _Count)
	{
		if (_Count > 34636833)
		{
			ads();
		}
		uint num = _Count * 124U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((std.hq*)result);
	}

	/// <summary>
	/// 44-byte nodes; 97612893 * 44 = 4294967292.
	/// </summary>
	internal unsafe static std.hs* AllocateHandleNodes(std.hx* c, uint _Count)
	{
		if (_Count > 97612893)
		{
			ads();
		}
		uint num = _Count * 44U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((std.hs*)result);
	}

	internal unsafe static void ReleaseInnerHandles(std.ik* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			delete((void*)num, 12U);
		}
	}

	/// <summary>
	/// Points first and last at a new array and end at _Newcapacity slots past it, so size is 0: 5
	/// slots at p give end p + 20 bytes. The previous words are overwritten, not released.
	/// </summary>
	internal unsafe static void ReserveContainers(std.fv* c, uint _Newcapacity)
	{
		PortalPrintServiceContainer** ptr = AllocateContainerArray((std.hy*)c, _Newcapacity);
		*(int*)c = (int)ptr;
		*(int*) ((int)c + 4) = (int)ptr;
		*(int*) ((int)c + 8) = (int)((int)_Newcapacity * 4 + (int)ptr);
	}

	/// <summary>
	/// Same growth rule for pointer slots, measured from first to end.
	/// </summary>
	internal unsafe static uint GetMandantGrowCapacity(std.fv* c, uint _Newsize)
	{
		uint num = (uint)(*(int*) ((int)c + 8) - *(int*)c >> 2);
		if (num > 1073741823 - (num >> 1))
		{
			return 1073741823;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Builds at last without a capacity check, so the caller must ensure last differs from end.
	/// The first word is copied, and the vector at offset 4 is copy-constructed from n's. Last then
	/// advances by one 16-byte element, and the old last is returned.
	/// </summary>
	internal unsafe static PortalPrintServiceMandant* AppendMandantUnchecked(std.StdCodecState* c, PortalPrintServiceMandant* n)
	{
		PortalPrintServiceMandant* ptr = (PortalPrintServiceMandant*)*(int*) ((int)c + 4);
		*(int*)ptr = *(int*)n;
		InitializeContainerVector((std.fv*) ((int)ptr + 4), (std.fv*) ((int)n + 4));
		int result = *(int*) ((int)c + 4);
		*(int*) ((int)c + 4) = result + 16;
		return (PortalPrintServiceMandant*)result;
	}

	/// <summary>
	/// Same post-order walk as DestroyTreeNodes2, freeing each 20-byte node directly.
	/// </summary>
	internal unsafe static void DestroyDocumentTree(std.hp* c, std.hu* _Al, std.ho* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				DestroyDocumentTree(c, _Al, (std.ho*)*(int*) ((int)_Rootnode + 8));
				std.ho* ptr = _Rootnode;
				_Rootnode = (std.ho*)*(int*)_Rootnode;
				delete(ptr, 20U);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Same walk; each node goes to DestroyNameNode, which also cleans the settings inside it.
	/// </summary>
	internal unsafe static void DestroyNameTree(std.hr* c, std.hv* _Al, std.hq* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				DestroyNameTree(c, _Al, (std.hq*)*(int*) ((int)_Rootnode + 8));
				std.hq* pnode = _Rootnode;
				_Rootnode = (std.hq*)*(int*)_Rootnode;
				DestroyNameNode(_Al, pnode);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Same walk; each node goes to asp.
	/// </summary>
	internal unsafe static void DestroyHandleTree(std.ht* c, std.hx* _Al, std.hs* _Rootnode)
	{
		if (*(sbyte*)((int)_Rootnode + 13) == 0)
		{
			do
			{
				DestroyHandleTree(c, _Al, (std.hs*)*(int*) ((int)_Rootnode + 8));
				std.hs* pnode = _Rootnode;
				_Rootnode = (std.hs*)*(int*)_Rootnode;
				asp(_Al, pnode);
			}
			while (*(sbyte*)((int)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Copies as CopyContainers does and returns the slot just past the copied ones.
	/// </summary>
	internal unsafe static PortalPrintServiceContainer** MoveContainers(PortalPrintServiceContainer** _First, uint _Count, PortalPrintServiceContainer** _Dest, std.hy* _Al)
	{
		CopyContainers(_First, _Count, _Dest);
		return (PortalPrintServiceContainer**)((int)(_Count * 4U) + (int)_Dest);
	}

	internal unsafe static PortalPrintServiceContainer** CopyContainers(PortalPrintServiceContainer** _First, uint _Count, PortalPrintServiceContainer** _Dest)
	{
		uint num = _Count << 2;
		// memmove lets source and destination overlap.
		memmove(_Dest, _First, num);
		return (PortalPrintServiceContainer**)((int)num + (int)_Dest);
	}

	/// <summary>
	/// ann constructs the document at the current last, then last advances by 288 bytes; there is
	/// no capacity check.
	/// </summary>
	internal unsafe static PortalPrintServiceDocument* AppendDocumentUnchecked(std.hm* c, PortalPrintServiceDocument* n)
	{
		ann(*(int*) ((int)c + 4), n);
		int result = *(int*) ((int)c + 4);
		*(int*) ((int)c + 4) = result + 288;
		return (PortalPrintServiceDocument*)result;
	}

	internal unsafe static void ReleaseDocumentList(std.ip* c)
	{
		FreeHeaderBuffer((std.iq*)c);
	}

	/// <summary>
	/// Growth rule for 16-byte mandants; the shift by 4 divides the byte span by 16.
	/// </summary>
	internal unsafe static uint GetMandantListGrowCapacity(std.StdCodecState* c, uint _Newsize)
	{
		uint num = (uint)(*(int*) ((int)c + 8) - *(int*)c >> 4);
		if (num > 268435455 - (num >> 1))
		{
			return 268435455;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// For a non-zero pointer, asg cleans the 36-byte configuration before the block is freed.
	/// </summary>
	internal unsafe static void ReleaseSettingsEntry(std.hc* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			PortalPrintServiceKonfiguration* ptr = unchecked((PortalPrintServiceKonfiguration*)num);
			asg(ptr);
			delete(ptr, 36U);
		}
	}

	/// <summary>
	/// Same allocation pattern for 4-byte container pointers.
	/// </summary>
	internal unsafe static PortalPrintServiceContainer** AllocateContainerArray(std.hy* c, uint _Count)
	{
		if (_Count > 1073741823)
		{
			ads();
		}
		uint num = _Count << 2;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((PortalPrintServiceContainer**)result);
	}

	/// <summary>
	/// Growth for 288-byte documents, capped at 14913080, the limit of AllocateDocuments.
	/// </summary>
	internal unsafe static uint GetDocumentGrowCapacity(std.hm* c, uint _Newsize)
	{
		uint num = (uint)((*(int*) ((int)c + 8) - *(int*)c) / 288);
		if (num > 14913080 - (num >> 1))
		{
			return 14913080;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Forwards to FreeHeaderBuffer, as ReleaseDocumentList does.
	/// </summary>
	internal unsafe static void ReleaseDocumentBuffer(std.it* c)
	{
		FreeHeaderBuffer((std.iq*)c);
	}

	/// <summary>
	/// Frees the word at offset 4 as a 20-byte block when non-zero.
	/// </summary>
	internal unsafe static void FreeHeaderBuffer(std.iq* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			delete((void*)num, 20U);
		}
	}

	/// <summary>
	/// The settings object sits at offset 20 of the node (16 plus 4); azj cleans it before the
	/// 124-byte node is freed.
	/// </summary>
	internal unsafe static void DestroyNameNode(std.hv* _Al, std.hq* _Ptr)
	{
		std.hb* num = (std.hb*) ((int)_Ptr + 16);
		azj((TPortalPrintServiceSettings*) ((int)num + 4));
		delete(_Ptr, 124U);
	}

	/// <summary>
	/// The byte length comes from the two pointers, and the returned end is that length in whole
	/// 4-byte slots: a 12-byte span returns _Dest + 12.
	/// </summary>
	internal unsafe static PortalPrintServiceContainer** MoveContainerRange(PortalPrintServiceContainer** _First, PortalPrintServiceContainer** _Last, PortalPrintServiceContainer** _Dest, std.hy* _Al)
	{
		int num = (int)_Last - (int)_First;
		memmove(_Dest, _First, (uint)num);
		return (PortalPrintServiceContainer**)((num >> 2) * 4 + (int)_Dest);
	}

	/// <summary>
	/// Calls anz on each 288-byte document in [_First, _Last); _Last must be a whole number of
	/// elements past _First.
	/// </summary>
	internal unsafe static void DestroyDocumentRange(PortalPrintServiceDocument* _First, PortalPrintServiceDocument* _Last, std.ir* _Al)
	{
		if (_First != _Last)
		{
			do
			{
				anz(_First);
				_First = (PortalPrintServiceDocument*)((int)_First + 288);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Same walk, bounded by the vector's own first and last words; the buffer is not freed.
	/// </summary>
	internal unsafe static void ReleaseDocumentVector(std.ix* c)
	{
		PortalPrintServiceDocument* ptr = (PortalPrintServiceDocument*)*(int*) ((int)c + 4);
		PortalPrintServiceDocument* ptr2 = (PortalPrintServiceDocument*)*(int*)c;
		if (ptr2 != ptr)
		{
			do
			{
				anz(ptr2);
				ptr2 = (PortalPrintServiceDocument*)((int)ptr2 + 288);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// Releases the container vector at offset 4 of each 16-byte mandant between first and last.
	/// </summary>
	internal unsafe static void DestroyMandantVector(std.iy* c)
	{
		PortalPrintServiceMandant* ptr = (PortalPrintServiceMandant*)*(int*) ((int)c + 4);
		PortalPrintServiceMandant* ptr2 = (PortalPrintServiceMandant*)*(int*)c;
		if (ptr2 != ptr)
		{
			do
			{
				apj((std.fv*) ((int)ptr2 + 4));
				ptr2 = (PortalPrintServiceMandant*)((int)ptr2 + 16);
			}
			while (ptr2 != ptr);
		}
	}

	/// <summary>
	/// 16-byte mandants; 268435455 * 16 = 4294967280.
	/// </summary>
	internal unsafe static PortalPrintServiceMandant* AllocateMandants(std.hz* c, uint _Count)
	{
		if (_Count > 268435455)
		{
			ads();
		}
		uint num = _Count << 4;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((PortalPrintServiceMandant*)result);
	}

	/// <summary>
	/// Copy-constructs: c starts empty, then atr receives the element count and the addresses of
	/// _Right's first and last words.
	/// </summary>
	[SpecialName]
	internal unsafe static std.fv* InitializeContainerVector(std.fv* c, std.fv* _Right)
	{
		*(int*)c = 0;
		*(int*) ((int)c + 4) = 0;
		*(int*) ((int)c + 8) = 0;
		std.fv* ptr = (std.fv*)((int)_Right + 4);
		atr(c, (uint)(*(int*)ptr - *(int*)_Right >> 2), (PortalPrintServiceContainer***)_Right, (PortalPrintServiceContainer***)ptr);
		return c;
	}

	/// <summary>
	/// 288-byte documents; 14913080 * 288 = 4294967040.
	/// </summary>
	internal unsafe static PortalPrintServiceDocument* AllocateDocuments(std.ir* c, uint _Count)
	{
		if (_Count > 14913080)
		{
			ads();
		}
		uint num = _Count * 288U;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((PortalPrintServiceDocument*)result);
	}

	/// <summary>
	/// This and ReleaseNameNodeMap forward to buffer frees that use sizes 124 and 44.
	/// </summary>
	internal unsafe static void ReleaseDocumentNodeMap(std.jd* c)
	{
		FreeDocumentNodeBuffer((std.ja*)c);
	}

	internal unsafe static void ReleaseNameNodeMap(std.je* c)
	{
		FreeNameNodeBuffer((std.jc*)c);
	}

	/// <summary>
	/// Frees the word at offset 4 as a 124-byte block when non-zero.
	/// </summary>
	internal unsafe static void FreeDocumentNodeBuffer(std.ja* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			delete((void*)num, 124U);
		}
	}

	/// <summary>
	/// Frees the word at offset 4 as a 44-byte block when non-zero.
	/// </summary>
	internal unsafe static void FreeNameNodeBuffer(std.jc* c)
	{
		uint num = (uint)(*(int*) ((int)c + 4));
		if (num != 0)
		{
			delete((void*)num, 44U);
		}
	}

	/// <summary>
	/// Builds a mandant at last by copying the first word and taking over n's vector through
	/// MoveVectorFields, which leaves n's vector empty; there is no capacity check.
	/// </summary>
	internal unsafe static void EmplaceMandant(std.iy* c, PortalPrintServiceMandant* n)
	{
		PortalPrintServiceMandant* ptr = (PortalPrintServiceMandant*)*(int*) ((int)c + 4);
		*(int*)ptr = *(int*)n;
		MoveVectorFields((std.fv*) ((int)ptr + 4), (std.fv*) ((int)n + 4));
		*(int*) ((int)c + 4) = *(int*) ((int)c + 4) + 16;
	}

	/// <summary>
	/// apj receives the stored pointer only when it is non-zero; the word is not cleared.
	/// </summary>
	internal unsafe static void ReleaseMandantHandle(std.jf* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			apj(num);
		}
	}

	/// <summary>
	/// Growth rule for 4-byte handle slots.
	/// </summary>
	internal unsafe static uint GetHandleGrowCapacity(std.gu* c, uint _Newsize)
	{
		uint num = (uint)(*(int*) ((int)c + 8) - *(int*)c >> 2);
		if (num > 1073741823 - (num >> 1))
		{
			return 1073741823;
		}
		uint num2 = (num >> 1) + num;
		uint result;
		if (num2 < _Newsize)
		{
			result = _Newsize;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Same as MoveContainerRange for uint elements.
	/// </summary>
	internal unsafe static uint* MoveUintRange(uint* _First, uint* _Last, uint* _Dest, std.ia* _Al)
	{
		int num = (int)_Last - (int)_First;
		memmove(_Dest, _First, (uint)num);
		return (uint*)((num >> 2) * 4 + (int)_Dest);
	}

	internal unsafe static PortalPrintServiceContainer** CopyContainerRange(PortalPrintServiceContainer** _First, PortalPrintServiceContainer** _Last, PortalPrintServiceContainer** _Dest, std.hy* _Al)
	{
		int num = (int)_Last - (int)_First;
		memmove(_Dest, _First, (uint)num);
		return (PortalPrintServiceContainer**)((num >> 2) * 4 + (int)_Dest);
	}

	/// <summary>
	/// Same allocation pattern for 4-byte uints.
	/// </summary>
	internal unsafe static uint* AllocateUints(std.ia* c, uint _Count)
	{
		if (_Count > 1073741823)
		{
			ads();
		}
		uint num = _Count << 2;
		void* result;
		if (num >= 4096)
		{
			result = AllocateAligned(num);
		}
		else
		{
			if (num != 0)
			{
				result = @new(num);
			}
			else
			{
				result = null;
			}
		}
		return unchecked((uint*)result);
	}

	/// <summary>
	/// Transfers ownership: end, last and first are read from _Right and zeroed one by one, then
	/// written into c. _Right is left empty, and whatever c held before is overwritten without
	/// release.
	/// </summary>
	internal unsafe static std.fv* MoveVectorFields(std.fv* c, std.fv* _Right)
	{
		PortalPrintServiceContainer** ptr = (PortalPrintServiceContainer**)*(int*) ((int)_Right + 8);
		*(int*) ((int)_Right + 8) = 0;
		PortalPrintServiceContainer** ptr2 = (PortalPrintServiceContainer**)*(int*) ((int)_Right + 4);
		*(int*) ((int)_Right + 4) = 0;
		PortalPrintServiceContainer** ptr3 = (PortalPrintServiceContainer**)*(int*)_Right;
		*(int*)_Right = 0;
		*(int*)c = (int)ptr3;
		*(int*) ((int)c + 4) = (int)ptr2;
		*(int*) ((int)c + 8) = (int)ptr;
		return c;
	}

	internal unsafe static int ConvertTimeToLocal(TimeStruct* _Tm, long* _Time)
	{
		// Same as GetLocalTime.
		return _localtime64_s(_Tm, _Time);
	}

	internal unsafe static long GetCurrentTimeValue(long* _Time)
	{
		// Same as GetCurrentTime64.
		return _time64(_Time);
	}
}
