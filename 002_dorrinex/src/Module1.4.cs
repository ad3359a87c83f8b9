/*
 * These static helpers work on C++-style objects in native memory by reading and writing 32-bit
 * fields at fixed byte offsets. Most handle three-word sequences in which the words at offsets 0,
 * 4 and 8 hold the start of storage, the end of the used elements and the end of the allocation.
 * Others handle iterators that hold one pointer, node containers whose first word points to a head
 * node, strings with an inline buffer, and a stream buffer attached to a C runtime file. Move
 * helpers copy the three words and then zero the source, and release helpers free the block
 * through mai and then zero the owner. One method passes native progress messages on to a managed
 * event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using Dorrinex.TsenitIntegration;
using std;
using std.filesystem;

internal partial class Module1
{
	/// <summary>
	/// Stores i3 in the first 32-bit field and i4 in the next one, four bytes later. It returns b,
	/// so the call can be used directly as the initialised object.
	/// </summary>
	internal static unsafe schemenliste* ndm(schemenliste* b, int i3, int i4)
	{
		*(int*)b = i3;
		*(int*)((nint)b + 4) = i4;
		return b;
	}

	internal static unsafe void ndn(std.bnx* b)
	{
		nef((std.boc*)b);
	}

	internal static unsafe void ndo(std.yu* b)
	{
		// The object handled here is the one embedded 120 bytes into b. ngi runs on it first, then
		// uoh runs on the same address viewed as a zb.
		std.yu* yu = (std.yu*)((nint)b + 120);
		ngi(yu);
		uoh((std.zb*)yu);
	}

	internal static unsafe void ndp(ExternalProgressNotification* notification, PtString* message, int progress)
	{
		// stringConvert is disposed in the finally block, so it is released even when a subscriber
		// to RaiseProgress throws.
		var stringConvert = new StringConvert(message);
		try
		{
			// The event is raised with a null sender. progress is passed on unchanged.
			IntegrationEvents.RaiseProgress(null, new ProgressEventArgs((string)stringConvert, progress));
		}
		finally
		{
			((IDisposable)stringConvert).Dispose();
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ndq(std.bnz* b, std.bnz* _Right)
	{
		// This is iterator inequality: it is true when the two stored pointers differ, because "==
		// false" negates the equality test.
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe CXTPTabManagerItem** nds(std.boa* b)
	{
		// Dereferences the iterator, returning the element pointer held in its first word.
		return (CXTPTabManagerItem**)*(int*)b;
	}

	internal static unsafe uint ndt(std.bny* b)
	{
		// The element count is the distance from start to end in bytes, shifted right by 2 for
		// 4-byte elements. For example, start 0x1000 and end 0x100C give 12 >> 2 = 3.
		return (uint)(*(int*)((nint)b + 4) - *(int*)b >> 2);
	}

	/// <summary>
	/// Builds an end iterator from the word at offset 4. ndv below builds a begin iterator from
	/// offset 0.
	/// </summary>
	internal static unsafe std.boa* ndu(std.bny* b, std.boa* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.boa* ndv(std.bny* b, std.boa* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal static unsafe void ndw(std.bny* b, CXTPTabManagerItem** _Val)
	{
		ndx(b, _Val);
	}

	internal static unsafe void ndz(std.bny* b)
	{
		nhm(b);
	}

	/// <summary>
	/// This is a move assignment. After the three words are copied, the source is zeroed so that
	/// only b owns the block. Otherwise a later nhm on _Right would free memory that b still uses.
	/// </summary>
	internal static unsafe std.bny* nea(std.bny* b, std.bny* _Right)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return b;
	}

	/// <summary>
	/// An all-zero object is the empty state, and the release helpers skip it because their start
	/// word is 0.
	/// </summary>
	internal static unsafe std.bny* nea(std.bny* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool neb(std.bne* b, std.bne* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	/// <summary>
	/// Node values start 16 bytes past the node address held in the iterator.
	/// </summary>
	internal static unsafe std.bob* nec(std.bne* b)
	{
		return (std.bob*)(*(int*)b + 16);
	}

	internal static unsafe std.bod* nee(std.boc* b, std.bod* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	/// <summary>
	/// Both words are zeroed before nqj runs, so nqj sees an empty object. Its return value then
	/// becomes the first word.
	/// </summary>
	internal static unsafe std.bnx* neh(std.bnx* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)nqj((std.boz*)b);
		return b;
	}

	/// <summary>
	/// These are the end and begin iterators of a bnw, read from offsets 4 and 0.
	/// </summary>
	internal static unsafe std.bnd* nei(std.bnw* b, std.bnd* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.bnd* nej(std.bnw* b, std.bnd* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal static unsafe void nek(std.bnw* b, CDocument** _Val)
	{
		nel(b, _Val);
	}

	internal static unsafe void nen(std.bnw* b)
	{
		nih(b);
	}

	internal static unsafe std.bnw* neo(std.bnw* b, std.bnw* _Right)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return b;
	}

	internal static unsafe std.bnw* neo(std.bnw* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nep(std.boe* b, std.boe* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo* ner(std.bof* b)
	{
		return (DORRINEX.BSTOOL.TsenitDocumentInfo*)*(int*)b;
	}

	internal static unsafe std.bof* nes(std.bnv* b, std.bof* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.bof* net(std.bnv* b, std.bof* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal static unsafe void neu(std.bnv* b, DORRINEX.BSTOOL.TsenitDocumentInfo* _Val)
	{
		nev(b, _Val);
	}

	/// <summary>
	/// This is an append for 56-byte elements. When end (offset 4) differs from the allocation end
	/// (offset 8), there is spare room, so ncy fills the slot at end and end moves forward by 56.
	/// For example, start 0x2000 with end and allocation end both at 0x2070 holds two full slots,
	/// so nsn gets the end position instead.
	/// </summary>
	internal static unsafe void nev(std.bnv* b, DORRINEX.BSTOOL.TsenitDocumentInfo* c)
	{
		uint uint2 = (uint)(*(int*)((nint)b + 4));
		if (*(int*)((nint)b + 8) != (int)uint2 != false)
		{
			ncy(uint2, c);
			*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 56;
		}
		else
		{
			nsn(b, uint2, c);
		}
	}

	/// <summary>
	/// Unlike nev, this helper does not test for spare room. The caller must ensure end is below
	/// the allocation end before calling it.
	/// </summary>
	internal static unsafe void nex(std.bnv* b, DORRINEX.BSTOOL.TsenitDocumentInfo* c)
	{
		ncy(*(int*)((nint)b + 4), c);
		*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 56;
	}

	internal static unsafe void ney(std.bnv* b)
	{
		nit(b);
	}

	internal static unsafe std.bnv* nez(std.bnv* b, std.bnv* _Right)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return b;
	}

	internal static unsafe std.bnv* nez(std.bnv* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nfa(std.bnf* b, std.bnf* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe std.boh* nfc(std.bog* b, std.boh* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	/// <summary>
	/// nff uses the same sequence as neh, with nqp producing the first word.
	/// </summary>
	internal static unsafe std.bnu* nff(std.bnu* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)nqp((std.bpj*)b);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nfg(std.boi* b, std.boi* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe ProjectData* nfi(std.boj* b)
	{
		return (ProjectData*)*(int*)b;
	}

	internal static unsafe std.boj* nfj(std.bok* b, std.boj* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.boj* nfk(std.bok* b, std.boj* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	/// <summary>
	/// Empties the sequence by setting end back to start. No element is visited and the block stays
	/// allocated, so the capacity is kept.
	/// </summary>
	internal static unsafe void nfl(std.bok* b)
	{
		*(int*)((nint)b + 4) = *(int*)b;
	}

	internal static unsafe void nfm(std.bok* b, ProjectData* _Val)
	{
		nfn(b, _Val);
	}

	internal static unsafe void nfp(std.bok* b)
	{
		njq(b);
	}

	internal static unsafe std.bok* nfq(std.bok* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	/// <summary>
	/// Resets by copying the first word into the second, like nfl, on an object whose other fields
	/// are not touched here.
	/// </summary>
	internal static unsafe void nfs(qz* b)
	{
		*(int*)((nint)b + 4) = *(int*)b;
	}

	internal static unsafe void nfu(bom* bom)
	{
		*(int*)((nint)bom + 4) = *(int*)bom;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nfv(std.iz* b, std.iz* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe std.aqh* nfw(std.iz* b)
	{
		return (std.aqh*)(*(int*)b + 16);
	}

	/// <summary>
	/// This layout stores the element count itself in the second word, so the count is returned as
	/// it is and not computed from addresses.
	/// </summary>
	internal static unsafe uint nfy(std.re* b)
	{
		return (uint)(*(int*)((nint)b + 4));
	}

	internal static unsafe std.afj* nfz(std.re* b, std.afj* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	/// <summary>
	/// Copy assignment is delegated to nkr, which guards against self-assignment, and b is returned
	/// for chaining.
	/// </summary>
	internal static unsafe std.pi* ngc(std.pi* b, std.pi* _Right)
	{
		nkr((std.re*)b, (std.re*)_Right);
		return b;
	}

	internal static unsafe std.pi* ngd(std.pi* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)npz((std.acy*)b);
		return b;
	}

	internal static unsafe int* nge(std.qa* b, uint _Pos)
	{
		// The element address is start plus _Pos times 4. For example, _Pos 3 gives start + 12.
		// _Pos is not checked against the count, so the caller must keep it in range.
		return (int*)((int)(_Pos * 4u) + *(int*)b);
	}

	internal static unsafe void wmt(std.qa* b, int* _Val)
	{
		ngf(b, _Val);
	}

	/// <summary>
	/// A capacity (offset 20) of 16 or more means the characters live elsewhere and the first word
	/// points to them. Below 16, they sit inline at the start of the object. Both resolved pointers
	/// and both lengths from offset 16 go to ntf, and its result is returned.
	/// </summary>
	internal static unsafe int ngh(std.ie* b, std.ie* _Right)
	{
		sbyte* ptr = (sbyte*)_Right;
		if (16 <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = (sbyte*)*(int*)_Right;
		}
		sbyte* ptr2 = (sbyte*)b;
		if (16 <= (uint)(*(int*)((nint)b + 20)))
		{
			ptr2 = (sbyte*)*(int*)b;
		}
		return ntf(ptr2, (uint)(*(int*)((nint)b + 16)), ptr, (uint)(*(int*)((nint)_Right + 16)));
	}

	/// <summary>
	/// If vab reports true for the object obtained from the locale, field 56 is cleared and nothing
	/// else runs. Otherwise the pointer is kept at 56 and vai completes the setup.
	/// </summary>
	internal static unsafe void ngk(std.yv* b, std.locale* _Loc)
	{
		std.yj* ptr = ntg(_Loc);
		if (vab((std.codecvt_base*)ptr))
		{
			*(int*)((nint)b + 56) = 0;
			return;
		}
		*(int*)((nint)b + 56) = (int)ptr;
		vai((std.yw*)b);
	}

	internal static unsafe std.yw* ngm(std.yv* b, sbyte* _Buffer, long _Count)
	{
		// Offset 76 holds the attached file. With no file, the method returns null and leaves the
		// buffering unchanged.
		int num = *(int*)((nint)b + 76);
		if (num != 0)
		{
			// setvbuf gets mode 4 only when the buffer is null and _Count is 0, and mode 0
			// otherwise. A return of 0 means success, after which nle reinitialises b with the
			// same file and _Openfl.
			int num2 = ((_Buffer != null || _Count != 0L) ? 0 : 4);
			if (setvbuf((_iobuf*)num, _Buffer, num2, (uint)_Count) == 0)
			{
				nle(b, *(int*)((nint)b + 76), std.yv._Initfl._Openfl);
				return (std.yw*)b;
			}
		}
		return null;
	}

	internal static unsafe int ngr(std.yv* b, int _Meta)
	{
		// The fast path needs uoc to be set and uod to lie below it, which leaves room to step
		// back by one byte.
		if (uoc((std.yw*)b) != null
		    && (nuint)(nint)uod((std.yw*)b) < (nuint)(nint)uoc((std.yw*)b))
		{
			// The byte before uoc is read as unsigned, so a stored 0xE9 matches _Meta 233 and not
			// -23. A _Meta of -1 only steps back, and 0 is returned in place of -1 so the result
			// does not look like a failure.
			if (-1 == _Meta || (byte)*(sbyte*)((nint)uoc((std.yw*)b) - 1) == _Meta)
			{
				van((std.yw*)b);
				return (_Meta == -1) ? 0 : _Meta;
			}
		}
		// The slow paths need an open file and a real character. A value of -1 cannot be pushed
		// back.
		if (*(int*)((nint)b + 76) != 0 && -1 != _Meta)
		{
			// ungetc is tried only while field 56 is zero. The character goes straight back to the
			// C runtime file.
			if (*(int*)((nint)b + 56) == 0
			    && ungetc((byte)_Meta, (_iobuf*)(*(int*)((nint)b + 76))) != -1)
			{
				return _Meta;
			}
			// Otherwise the byte at offset 60 serves as a one-character putback slot. It is used
			// only if uoc does not already point there, which keeps a second putback from
			// overwriting the first. When every path fails, the result is -1.
			std.yv* ptr = (std.yv*)((nint)b + 60);
			if ((nint)uoc((std.yw*)b) != (nint)ptr)
			{
				*(sbyte*)ptr = (sbyte)_Meta;
				nla(b);
				return _Meta;
			}
		}
		return -1;
	}

	/// <summary>
	/// ngt unlocks and ngu locks the attached file. Both do nothing when offset 76 is zero, so an
	/// unlock still pairs with an earlier lock on the same file.
	/// </summary>
	internal static unsafe void ngt(std.yv* b)
	{
		int num = *(int*)((nint)b + 76);
		if (num != 0)
		{
			_unlock_file(num);
		}
	}

	internal static unsafe void ngu(std.yv* b)
	{
		int num = *(int*)((nint)b + 76);
		if (num != 0)
		{
			_lock_file(num);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ngw(ATL.ko* str1, sbyte* psz2)
	{
		return vao(str1, psz2) == 0;
	}

	internal static unsafe std.aqh* ngz(std.aqh* _Val)
	{
		return _Val;
	}

	internal static unsafe ProjectData* nha(ProjectData* _Val)
	{
		return _Val;
	}

	internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo* nhb(DORRINEX.BSTOOL.TsenitDocumentInfo* _Val)
	{
		return _Val;
	}

	internal static unsafe std.bob* nhc(std.bob* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nhd(std.bnz* b, std.bnz* _Right)
	{
		// Iterator equality is the counterpart of ndq and compares the stored pointers.
		return *(int*)b == *(int*)_Right;
	}

	internal static unsafe CXTPTabManagerItem** nhe(std.bnz* b)
	{
		return (CXTPTabManagerItem**)*(int*)b;
	}

	/// <summary>
	/// Moves the iterator forward by one 4-byte element.
	/// </summary>
	internal static unsafe std.boa* ndr(std.boa* b)
	{
		*(int*)b = *(int*)b + 4;
		return b;
	}

	/// <summary>
	/// The iterator is built from the element pointer alone and does not store _Pvector.
	/// </summary>
	internal static unsafe std.boa* nhf(std.boa* b, CXTPTabManagerItem** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)b = (int)_Parg;
		return b;
	}

	/// <summary>
	/// nhg and wqt give the address of the end field (offset 4), and nhh and wqu give the address
	/// of the start field (offset 0).
	/// </summary>
	internal static unsafe CXTPTabManagerItem*** nhg(std.bou* b)
	{
		return (CXTPTabManagerItem***)((nint)b + 4);
	}

	internal static unsafe CXTPTabManagerItem*** wqt(std.bou* b)
	{
		return (CXTPTabManagerItem***)((nint)b + 4);
	}

	internal static unsafe CXTPTabManagerItem*** nhh(std.bou* b)
	{
		return (CXTPTabManagerItem***)b;
	}

	internal static unsafe CXTPTabManagerItem*** wqu(std.bou* b)
	{
		return (CXTPTabManagerItem***)b;
	}

	internal static unsafe std.bov* nhi(std.bou* b)
	{
		return (std.bov*)b;
	}

	internal static unsafe std.bow* nhj(std.bou* b)
	{
		return (std.bow*)b;
	}

	internal static unsafe std.bou* nhk(std.bou* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void nhl(std.bny* b, CXTPTabManagerItem** A_1, CXTPTabManagerItem** A_2)
	{
	}

	internal static unsafe void nhm(std.bny* b)
	{
		// A zero start word means nothing is allocated, so the method does nothing and a second
		// call is harmless.
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			// The byte size is allocation end minus start, rounded down to whole 4-byte elements
			// by shifting right and left by 2. For example, 0x1010 minus 0x1000 gives 16. After
			// mai frees the block, all three words are zeroed.
			mai(num, (uint)((int)(uint)((int)((uint)(*(int*)((nint)b + 8)) - num)) >> 2 << 2));
			*(int*)b = 0;
			*(int*)((nint)b + 4) = 0;
			*(int*)((nint)b + 8) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nhn(std.bny* b)
	{
		// The result is true when the allocation end differs from end, that is, when there is room
		// for at least one more element.
		return *(int*)((nint)b + 8) != *(int*)((nint)b + 4);
	}

	/// <summary>
	/// This is the move constructor form of nea. A_2 only selects the overload and is not read.
	/// </summary>
	internal static unsafe void nho(std.bny* b, std.bny* _Right, std.im A_2)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nhp(std.bne* b, std.bne* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	internal static unsafe std.bob* nhq(std.bne* b)
	{
		// The value is found 16 bytes past the node address, as in nec.
		return (std.bob*)(*(int*)b + 16);
	}

	internal static unsafe std.bob* nhr(std.bod* b)
	{
		return (std.bob*)(*(int*)b + 16);
	}

	internal static unsafe std.bod* nhs(std.bod* b, std.box* _Pnode, std.boy* _Plist)
	{
		*(int*)b = (int)_Pnode;
		return b;
	}

	internal static unsafe std.boy* nht(std.boz* b)
	{
		return (std.boy*)b;
	}

	internal static unsafe std.aco* nhu(std.boz* b)
	{
		return (std.aco*)b;
	}

	internal static unsafe void nhv(std.boz* b)
	{
		// The node at the first word is freed with a size of 48 bytes. njb uses 24 and nkn uses
		// 64, so the node size depends on the container type.
		mai(*(int*)b, 48u);
	}

	internal static unsafe std.ie* nhw(std.boc* b, std.box* _Pnode)
	{
		// The key is at offset 16 of _Pnode. The container argument is not read.
		return (std.ie*)((nint)_Pnode + 16);
	}

	internal static unsafe std.bod* nhy(std.boc* b, std.bod* c, std.ie* _Keyval)
	{
		*(int*)c = (int)ntm(b, _Keyval);
		return c;
	}

	internal static unsafe std.boc* nhz(std.boc* b, std.aco* _Parg)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)nqj((std.boz*)b);
		return b;
	}

	internal static unsafe std.bnd* nia(std.bnd* b, CDocument** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)b = (int)_Parg;
		return b;
	}

	internal static unsafe CDocument*** nib(std.bpa* b)
	{
		return (CDocument***)((nint)b + 4);
	}

	internal static unsafe CDocument*** nic(std.bpa* b)
	{
		return (CDocument***)b;
	}

	internal static unsafe std.bpb* nid(std.bpa* b)
	{
		return (std.bpb*)b;
	}

	internal static unsafe std.bpc* nie(std.bpa* b)
	{
		return (std.bpc*)b;
	}

	internal static unsafe std.bpa* nif(std.bpa* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void nig(std.bnw* b, CDocument** A_1, CDocument** A_2)
	{
	}

	internal static unsafe void nih(std.bnw* b)
	{
		// This is the same release as nhm, for the CDocument** sequence with 4-byte elements.
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			mai(num, (uint)((int)(uint)((int)((uint)(*(int*)((nint)b + 8)) - num)) >> 2 << 2));
			*(int*)b = 0;
			*(int*)((nint)b + 4) = 0;
			*(int*)((nint)b + 8) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nii(std.bnw* b)
	{
		return *(int*)((nint)b + 8) != *(int*)((nint)b + 4);
	}

	internal static unsafe void nij(std.bnw* b, std.bnw* _Right, std.im A_2)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nik(std.boe* b, std.boe* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	/// <summary>
	/// Moves the iterator forward by one 56-byte TsenitDocumentInfo, the same step that nev and nex
	/// add to end.
	/// </summary>
	internal static unsafe std.bof* neq(std.bof* b)
	{
		*(int*)b = *(int*)b + 56;
		return b;
	}

	internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo* nil(std.bof* b)
	{
		return (DORRINEX.BSTOOL.TsenitDocumentInfo*)*(int*)b;
	}

	internal static unsafe std.bof* nim(std.bof* b, DORRINEX.BSTOOL.TsenitDocumentInfo* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)b = (int)_Parg;
		return b;
	}

	internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo** nin(std.bpd* b)
	{
		return (DORRINEX.BSTOOL.TsenitDocumentInfo**)((nint)b + 4);
	}

	internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo** nio(std.bpd* b)
	{
		return (DORRINEX.BSTOOL.TsenitDocumentInfo**)b;
	}

	internal static unsafe std.bpe* nip(std.bpd* b)
	{
		return (std.bpe*)b;
	}

	internal static unsafe std.bpf* niq(std.bpd* b)
	{
		return (std.bpf*)b;
	}

	internal static unsafe std.bpd* nir(std.bpd* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void nis(std.bnv* b, DORRINEX.BSTOOL.TsenitDocumentInfo* A_1, DORRINEX.BSTOOL.TsenitDocumentInfo* A_2)
	{
	}

	internal static unsafe void nit(std.bnv* b)
	{
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			DORRINEX.BSTOOL.TsenitDocumentInfo* ptr = (DORRINEX.BSTOOL.TsenitDocumentInfo*)*(int*)((nint)b + 4);
			// Each constructed element, from start up to end, is passed to vcj in 56-byte steps
			// before the block is freed. Slots between end and the allocation end are skipped.
			for (DORRINEX.BSTOOL.TsenitDocumentInfo* ptr2 = (DORRINEX.BSTOOL.TsenitDocumentInfo*)num; (nint)ptr2 != (nint)ptr; ptr2 = (DORRINEX.BSTOOL.TsenitDocumentInfo*)((nint)ptr2 + 56))
			{
				vcj(ptr2);
			}
			num = (uint)(*(int*)b);
			// The freed size is the allocated byte span rounded down to whole 56-byte elements.
			// For example, three slots span 168 bytes, and 168 / 56 * 56 = 168.
			mai(num, (uint)((*(int*)((nint)b + 8)
			                     - (int)num) / 56 * 56));
			*(int*)b = 0;
			*(int*)((nint)b + 4) = 0;
			*(int*)((nint)b + 8) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool niu(std.bnv* b)
	{
		return *(int*)((nint)b + 8) != *(int*)((nint)b + 4);
	}

	internal static unsafe void niv(std.bnv* b, std.bnv* _Right, std.im A_2)
	{
		*(int*)b = *(int*)_Right;
		*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool niw(std.bnf* b, std.bnf* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	internal static unsafe std.bpg* nix(std.boh* b)
	{
		return (std.bpg*)(*(int*)b + 16);
	}

	internal static unsafe std.boh* niy(std.boh* b, std.bph* _Pnode, std.bpi* _Plist)
	{
		*(int*)b = (int)_Pnode;
		return b;
	}

	internal static unsafe std.bpi* niz(std.bpj* b)
	{
		return (std.bpi*)b;
	}

	internal static unsafe std.asr* nja(std.bpj* b)
	{
		return (std.asr*)b;
	}

	internal static unsafe void njb(std.bpj* b)
	{
		mai(*(int*)b, 24u);
	}

	internal static unsafe int* njc(std.bog* b, std.bph* _Pnode)
	{
		return (int*)((nint)_Pnode + 16);
	}

	internal static unsafe std.boh* nje(std.bog* b, std.boh* c, int* _Keyval)
	{
		*(int*)c = (int)ntp(b, _Keyval);
		return c;
	}

	internal static unsafe std.bog* njf(std.bog* b, std.asr* _Parg)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)nqp((std.bpj*)b);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool njg(std.boi* b, std.boi* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	internal static unsafe std.boj* nfh(std.boj* b)
	{
		*(int*)b = *(int*)b + 8;
		return b;
	}

	internal static unsafe ProjectData* njh(std.boj* b)
	{
		return (ProjectData*)*(int*)b;
	}

	internal static unsafe std.boj* nji(std.boj* b, ProjectData* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)b = (int)_Parg;
		return b;
	}

	internal static unsafe ProjectData** njj(std.bpk* b)
	{
		return (ProjectData**)((nint)b + 4);
	}

	internal static unsafe ProjectData** njk(std.bpk* b)
	{
		return (ProjectData**)b;
	}

	internal static unsafe std.bpl* njl(std.bpk* b)
	{
		return (std.bpl*)b;
	}

	internal static unsafe std.bpm* njm(std.bpk* b)
	{
		return (std.bpm*)b;
	}

	internal static unsafe void njn(std.bpk* b)
	{
	}

	internal static unsafe std.bpk* njo(std.bpk* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void njp(std.bok* b, ProjectData* A_1, ProjectData* A_2)
	{
	}

	internal static unsafe void njq(std.bok* b)
	{
		uint num = (uint)(*(int*)b);
		if (num != 0)
		{
			// This release rounds the byte span down to whole 8-byte elements before freeing the
			// block, then zeroes all three words.
			mai(num, (uint)((int)(uint)((int)((uint)(*(int*)((nint)b + 8)) - num)) >> 3 << 3));
			*(int*)b = 0;
			*(int*)((nint)b + 4) = 0;
			*(int*)((nint)b + 8) = 0;
		}
	}

	internal static unsafe void njr(std.bok* b, ProjectData* _First, ProjectData* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool njs(std.bok* b)
	{
		return *(int*)((nint)b + 8) != *(int*)((nint)b + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool njt(std.acu* b, std.acu* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe qz.ra* njv(std.io* b)
	{
		// Dereferences the iterator's first word as a qz.ra pointer.
		return (qz.ra*)*(int*)b;
	}

	internal static unsafe void njw(std.acv* b)
	{
		*(int*)((nint)b + 4) = *(int*)b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool njy(std.bpo* b, std.bpo* _Right)
	{
		return *(int*)b == *(int*)_Right == false;
	}

	internal static unsafe bom.bon* nka(std.bpp* b)
	{
		return (bom.bon*)*(int*)b;
	}

	internal static unsafe std.bpp* nkb(std.bpq* b, std.bpp* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.bpp* nkc(std.bpq* b, std.bpp* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	/// <summary>
	/// Empties the bpq sequence by setting end back to start, without freeing anything.
	/// </summary>
	internal static unsafe void nkd(std.bpq* b)
	{
		*(int*)((nint)b + 4) = *(int*)b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool nkf(std.iz* b, std.iz* _Right)
	{
		return *(int*)b == *(int*)_Right;
	}

	internal static unsafe std.aqh* nkg(std.iz* b)
	{
		return (std.aqh*)(*(int*)b + 16);
	}

	internal static unsafe std.aqh* nkh(std.afj* b)
	{
		return (std.aqh*)(*(int*)b + 16);
	}

	internal static unsafe std.afj* nki(std.afj* b, std.afi* _Pnode, std.afh* _Plist)
	{
		*(int*)b = (int)_Pnode;
		return b;
	}

	/// <summary>
	/// Returns b unchanged. _Al is not read.
	/// </summary>
	internal static unsafe std.ahi* nkj(std.ahi* b, std.ahi* _Al)
	{
		return b;
	}

	internal static unsafe std.afh* nkk(std.acy* b)
	{
		return (std.afh*)b;
	}

	internal static unsafe std.afh* wrn(std.acy* b)
	{
		return (std.afh*)b;
	}

	internal static unsafe std.ahi* nkl(std.acy* b)
	{
		return (std.ahi*)b;
	}

	internal static unsafe std.aco* nkm(std.acy* b)
	{
		return (std.aco*)b;
	}

	internal static unsafe void nkn(std.acy* b)
	{
		mai(*(int*)b, 64u);
	}

	internal static unsafe std.ie* nko(std.re* b, std.afi* _Pnode)
	{
		return (std.ie*)((nint)_Pnode + 16);
	}

	internal static unsafe std.afj* nkq(std.re* b, std.afj* c, std.ie* _Keyval)
	{
		*(int*)c = (int)ntt(b, _Keyval);
		return c;
	}

	internal static unsafe std.re* nkr(std.re* b, std.re* _Right)
	{
		// The self-assignment check matters because nor clears b before ntv copies from _Right. If
		// both pointed to the same object, the source would be emptied before it was copied.
		if ((nint)b != (nint)_Right)
		{
			nor(b);
			std.re._Copy_tag _Copy_tag2 = default(std.re._Copy_tag);
			ntv(b, _Right, _Copy_tag2);
		}
		return b;
	}

	/// <summary>
	/// nks repeats the ngd sequence: zero both words, then store npz's result in the first word.
	/// </summary>
	internal static unsafe std.re* nks(std.re* b, std.aco* _Parg)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = (int)npz((std.acy*)b);
		return b;
	}
}
