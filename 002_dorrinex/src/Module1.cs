/*
 * Helpers that work on native objects through fixed byte offsets: constructors, copy and move
 * assignments, destructors and accessors for COM type-info holders, small keyed map records,
 * vector-like buffers of GCHandle slots, and GDI handle wrappers. Most methods take the object as
 * pointer b, read or write fields at set offsets, and return b so calls chain like assignment
 * operators. Pointers and handles are kept in 4-byte int slots, so every layout here assumes
 * 32-bit addresses. Compound fields are copied through helper calls such as upi, uww, uyk, uxf and
 * lep. The handle wrappers keep an ownership flag that decides whether the held handle is released
 * before a new one is attached.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Dorrinex.CLI.Base;
using stingray.foundation;

internal partial class Module1
{
	internal static unsafe int ksz(ATL.CComTypeInfoHolder* b, uint lcid)
	{
		// Starts at 0, the success HRESULT, so a holder whose ints at offsets 12 and 20 are both
		// nonzero returns success without calling ksy; if either is 0, for example 12 holds 5 and
		// 20 holds 0, ksy runs and its result is returned.
		int num = 0;
		if (*(int*)((byte*)b + 12) == 0 || *(int*)((byte*)b + 20) == 0)
		{
			num = ksy(b, lcid);
		}
		return num;
	}

	internal static unsafe int kta(ATL.CComTypeInfoHolder* b, uint itinfo, uint lcid, ITypeInfo** pptinfo)
	{
		// Only index 0 is accepted; any other itinfo returns a negative, failing HRESULT without
		// touching pptinfo.
		if (itinfo != 0)
		{
			return -2147352565;
		}
		return ksy(b, lcid, pptinfo);
	}

	internal static unsafe void ktf(ATL.CComTypeInfoHolder.stringdispid* b)
	{
		// The string pointer is read from the first 4-byte slot of the entry and passed to
		// SysFreeString; the slot itself is not cleared.
		SysFreeString(*(int*)b);
	}

	internal static unsafe int ktk(int bRegister)
	{
		// Forwards bRegister together with the fixed argument 1701 and a trailing 0 to kgx.
		return kgx(fum, 1701u, bRegister, 0);
	}

	/// <summary>
	/// ktn and kto raise and lower the int counter at offset 4 by one; calls must pair up for the
	/// count to return to its start value.
	/// </summary>
	internal static unsafe void ktn(CAddCom* b)
	{
		*(int*)((byte*)b + 4) = *(int*)((byte*)b + 4) + 1;
	}

	internal static unsafe void kto(CAddCom* b)
	{
		*(int*)((byte*)b + 4) = *(int*)((byte*)b + 4) + -1;
	}

	internal static unsafe int ktp(CAddCom* b)
	{
		return 0;
	}

	internal static unsafe void ktq(CAddCom* b)
	{
	}

	internal static unsafe ATL.pn* ktr(ATL.pn* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal static unsafe ATL.ps* kts(ATL.ps* b)
	{
		return b;
	}

	internal static unsafe IAddCom* ktt(IAddCom* b)
	{
		return b;
	}

	internal static unsafe IDispatch* ktu(IDispatch* b)
	{
		return b;
	}

	internal static unsafe TFilterBrowserFixFilter.QueryField* ktw(TFilterBrowserFixFilter.QueryField* b, TFilterBrowserFixFilter.QueryField* rhs)
	{
		// Self-assignment guard: copying an object onto itself would otherwise have lep read from
		// the fields it is overwriting.
		if (b != rhs)
		{
			// The sub-objects at offsets 0 and 24 are copied through lep; the ushort at 48 and the
			// int at 52 are copied directly.
			lep((std.ie*)b, (std.ie*)rhs);
			lep((std.ie*)((nint)b + 24), (std.ie*)((nint)rhs + 24));
			*(ushort*)((nint)b + 48) = *(ushort*)((nint)rhs + 48);
			*(int*)((nint)b + 52) = *(int*)((nint)rhs + 52);
		}
		return b;
	}

	[SpecialName]
	internal static unsafe TMonatJahr* kua(TMonatJahr* b, TMonatJahr* aDate)
	{
		// Assignment is delegated to ncp on the shared PtDate layout, so a TMonatJahr is copied
		// exactly like a PtDate.
		ncp((PtDate*)b, (PtDate*)aDate);
		return b;
	}

	internal static unsafe MapValue* kub(MapValue* b, ushort _nr)
	{
		*(ushort*)b = _nr;
		return b;
	}

	[SpecialName]
	internal static unsafe MapValue* kub(MapValue* b, MapValue* r)
	{
		*(ushort*)b = *(ushort*)r;
		return b;
	}

	internal static unsafe MapValue* kuc(MapValue* b, MapValue* r)
	{
		*(ushort*)b = *(ushort*)r;
		return b;
	}

	[SpecialName]
	internal static unsafe WordToDouble* kud(WordToDouble* b, WordToDouble* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(double*)((nint)b + 8) = *(double*)((nint)r + 8);
		return b;
	}

	internal static unsafe WordToDouble* kue(WordToDouble* b, WordToDouble* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(double*)((nint)b + 8) = *(double*)((nint)r + 8);
		return b;
	}

	[SpecialName]
	internal static unsafe WordToWord* kuf(WordToWord* b, WordToWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		return b;
	}

	internal static unsafe WordToWord* kug(WordToWord* b, WordToWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		return b;
	}

	[SpecialName]
	internal static unsafe WordToDWord* kuh(WordToDWord* b, WordToDWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(int*)((nint)b + 4) = *(int*)((nint)r + 4);
		return b;
	}

	internal static unsafe WordToDWord* kui(WordToDWord* b, WordToDWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(int*)((nint)b + 4) = *(int*)((nint)r + 4);
		return b;
	}

	internal static unsafe WordToDate* kuk(WordToDate* b, WordToDate* r)
	{
		*(ushort*)b = *(ushort*)r;
		// The date value at offset 2 is copied with uww, not bytewise.
		uww((PtDateTime*)((nint)b + 2), (PtDateTime*)((nint)r + 2));
		return b;
	}

	internal static unsafe WordToString* kum(WordToString* b, WordToString* r)
	{
		*(ushort*)b = *(ushort*)r;
		// The string at offset 4 goes through upi, so copying a string record never copies the raw
		// string slot directly.
		upi((PtString*)((nint)b + 4), (PtString*)((nint)r + 4));
		return b;
	}

	internal static unsafe MapPosValue* kun(MapPosValue* b, ushort _nr, ushort _pos)
	{
		*(ushort*)b = _nr;
		*(ushort*)((nint)b + 2) = _pos;
		return b;
	}

	[SpecialName]
	internal static unsafe MapPosValue* kun(MapPosValue* b, MapPosValue* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		return b;
	}

	internal static unsafe MapPosValue* kuo(MapPosValue* b, MapPosValue* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		return b;
	}

	[SpecialName]
	internal static unsafe WordPosToDouble* kup(WordPosToDouble* b, WordPosToDouble* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		*(double*)((nint)b + 8) = *(double*)((nint)r + 8);
		return b;
	}

	internal static unsafe WordPosToDouble* kuq(WordPosToDouble* b, WordPosToDouble* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		*(double*)((nint)b + 8) = *(double*)((nint)r + 8);
		return b;
	}

	[SpecialName]
	internal static unsafe WordPosToDWord* kur(WordPosToDWord* b, WordPosToDWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		*(int*)((nint)b + 4) = *(int*)((nint)r + 4);
		return b;
	}

	internal static unsafe WordPosToDWord* kus(WordPosToDWord* b, WordPosToDWord* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		*(int*)((nint)b + 4) = *(int*)((nint)r + 4);
		return b;
	}

	internal static unsafe WordPosToDate* kuu(WordPosToDate* b, WordPosToDate* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		uww((PtDateTime*)((nint)b + 4), (PtDateTime*)((nint)r + 4));
		return b;
	}

	internal static unsafe WordPosToString* kuw(WordPosToString* b, WordPosToString* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		upi((PtString*)((nint)b + 4), (PtString*)((nint)r + 4));
		return b;
	}

	internal static unsafe WordPosToDbBase* kuy(WordPosToDbBase* b, WordPosToDbBase* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		// The on-demand part at offset 4 is copied with uyk, the same helper kuz and kva use for
		// whole DbBaseOnDemand and CNPtObjectOnDemand objects.
		uyk((PtOnDemand*)((nint)b + 4), (PtOnDemand*)((nint)r + 4));
		return b;
	}

	internal static unsafe DbBaseOnDemand* kuz(DbBaseOnDemand* b, DbBaseOnDemand* other)
	{
		uyk((PtOnDemand*)b, (PtOnDemand*)other);
		return b;
	}

	internal static unsafe CNPtObjectOnDemand* kva(CNPtObjectOnDemand* b, CNPtObjectOnDemand* other)
	{
		uyk((PtOnDemand*)b, (PtOnDemand*)other);
		return b;
	}

	internal static unsafe WordPosToBlob* kvc(WordPosToBlob* b, WordPosToBlob* r)
	{
		*(ushort*)b = *(ushort*)r;
		*(ushort*)((nint)b + 2) = *(ushort*)((nint)r + 2);
		// The blob at offset 4 is copied with uxf.
		uxf((PtBlob*)((nint)b + 4), (PtBlob*)((nint)r + 4));
		return b;
	}

	internal static unsafe BOInfoCenter.File* kvg(BOInfoCenter.File* b, BOInfoCenter.File* rhs)
	{
		// Returns at once on self-assignment, since lec below would otherwise clear the container
		// that led is about to copy from.
		if (b == rhs)
		{
			return b;
		}
		upi((PtString*)b, (PtString*)rhs);
		BOInfoCenter.File* ptr = (BOInfoCenter.File*)((nint)b + 8);
		// The container at offset 8 is cleared with lec before led copies rhs's container into it;
		// reversing these two calls would clear the copied content.
		lec((std.qb*)ptr);
		led((std.qb*)ptr, (std.qb*)((nint)rhs + 8));
		upi((PtString*)((nint)b + 20), (PtString*)((nint)rhs + 20));
		*(byte*)((nint)b + 28) = *(byte*)((nint)rhs + 28);
		*(byte*)((nint)b + 84) = *(byte*)((nint)rhs + 84);
		upi((PtString*)((nint)b + 32), (PtString*)((nint)rhs + 32));
		upi((PtString*)((nint)b + 40), (PtString*)((nint)rhs + 40));
		upi((PtString*)((nint)b + 64), (PtString*)((nint)rhs + 64));
		upi((PtString*)((nint)b + 72), (PtString*)((nint)rhs + 72));
		*(int*)((nint)b + 80) = *(int*)((nint)rhs + 80);
		*(byte*)((nint)b + 85) = *(byte*)((nint)rhs + 85);
		upi((PtString*)((nint)b + 48), (PtString*)((nint)rhs + 48));
		upi((PtString*)((nint)b + 56), (PtString*)((nint)rhs + 56));
		upi((PtString*)((nint)b + 88), (PtString*)((nint)rhs + 88));
		return b;
	}

	internal static unsafe TMainFrame* GetMainFrame()
	{
		// Casts MFC's main window pointer to TMainFrame without checking its type; a null main
		// window gives a null result.
		return (TMainFrame*)AfxGetMainWnd();
	}

	internal static unsafe AFX_MSGMAP* kvw(TDorrinexApplication* b)
	{
		// The application pointer is not used; the message map comes from kvx alone.
		return kvx();
	}

	internal static unsafe void* kvy(std.ib* b, uint flags)
	{
		// Destructor-style release: lim runs first, then bit 0 of flags decides whether the
		// 12-byte storage is freed as well; other flag bits are ignored.
		lim(b);
		if ((flags & 1u) != 0)
		{
			delete(b, 12u);
		}
		return b;
	}

	internal static unsafe void NETTrace(sbyte* message)
	{
		using StringConvert stringConvert = new StringConvert(message);
		((TraceSource)Static.Trace).TraceEvent(TraceEventType.Information, 1, stringConvert.op_Implicit());
	}

	internal static unsafe void kwc(TDorrinexApplication* b)
	{
		*(sbyte*)((nint)b + 1000) = 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kwd(TDorrinexApplication* b)
	{
		if (*(byte*)((nint)b + 1000) == 0)
		{
			return false;
		}
		return true;
	}

	internal static unsafe void kwe(TDorrinexApplication* b)
	{
		*(sbyte*)((nint)b + 1000) = 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kwh(TDorrinexApplication* b)
	{
		return uui();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kwi(TDorrinexApplication* b)
	{
		return true;
	}

	internal static unsafe void* kws(ModulDLL* b, uint flags)
	{
		ozs(b);
		if ((flags & 1u) != 0)
		{
			// Same release pattern as kvy, freeing 148 bytes when bit 0 of flags is set.
			delete(b, 148u);
		}
		return b;
	}

	internal static unsafe int kwt(TDorrinexApplication* b)
	{
		// kwu runs before the int at offset 1172 is read, so the returned value is the field as it
		// stands after that call.
		kwu(b);
		return *(int*)((nint)b + 1172);
	}

	internal static unsafe void* kwv(TAufrufer* b, uint flags)
	{
		kpq(b);
		if ((flags & 1u) != 0)
		{
			// Frees 24 bytes after kpq when bit 0 of flags is set.
			delete(b, 24u);
		}
		return b;
	}

	internal static unsafe void* kww(TBarLoader* b, uint flags)
	{
		pdg(b);
		if ((flags & 1u) != 0)
		{
			// Frees 56 bytes after pdg when bit 0 of flags is set.
			delete(b, 56u);
		}
		return b;
	}

	internal static unsafe CCmdLine* kxb(CCmdLine* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = lvd((std.acn*)b);
		return b;
	}

	internal static unsafe void kxc(CCmdLine* b)
	{
		lar((std.qv*)b);
	}

	internal static unsafe void kxd(std.pw* b)
	{
		lar((std.qv*)b);
	}

	internal static unsafe int kxf(TDorrinexApplication* b, ModulDLL* pModul, int bSave, MandantenProjektIndex* pIndex, int forceExcl, int forceGemeins)
	{
		// Fills in the missing argument from the byte at offset 1002 of the application object and
		// calls the longer overload.
		return kxf(b, pModul, bSave, *(byte*)((nint)b + 1002), pIndex, forceExcl, forceGemeins);
	}

	internal static unsafe void kxn(TArbeitsplatz* b)
	{
		upf((PtString*)b);
	}

	internal static unsafe void kxp(std.px* b)
	{
		upf((PtString*)((nint)b + 4));
	}

	internal static unsafe void kxq(std.py* b)
	{
		kzz((std.qh*)b);
	}

	internal static unsafe void kxz(std.pz* b)
	{
		// Both calls act on the same sub-object at offset 104, leu first and uoh after it.
		std.pz* ptr = (std.pz*)((nint)b + 104);
		leu(ptr);
		uoh((std.zb*)ptr);
	}

	internal static unsafe void kyd(TDorrinexApplication* b, ModulDLL* pMod)
	{
	}

	internal static unsafe int kyf(TDorrinexApplication* b, ModulDLL* module, Mandant* mandant, int bMsg)
	{
		return 0;
	}

	internal static unsafe void kyg(TDorrinexApplication* b)
	{
		// Forwards with a null second argument and false.
		kyg(b, null, false);
	}

	internal static unsafe void* kyq(sMandant* b, uint flags)
	{
		// Releases the sub-object at offset 4 with uoj, then frees 8 bytes only when bit 0 of
		// flags is set; kyr does the same release without freeing.
		uoj((ATL.ko*)((nint)b + 4));
		if ((flags & 1u) != 0)
		{
			delete(b, 8u);
		}
		return b;
	}

	internal static unsafe void kyr(sMandant* b)
	{
		uoj((ATL.ko*)((nint)b + 4));
	}

	internal static unsafe sMandant* kyt(sMandant* b)
	{
		// Construction runs uok on the same offset-4 sub-object that kyq and kyr release with uoj.
		uok((ATL.ko*)((nint)b + 4));
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kzi(std.qc* b, std.qc* _Right)
	{
		// Inequality test on the first 4-byte slot: returns false only when both iterators hold
		// the same address.
		if (*(int*)b == *(int*)_Right)
		{
			return false;
		}
		return true;
	}

	internal static unsafe TZMISApplication.TModuleInfo* kzk(std.qd* b)
	{
		return (TZMISApplication.TModuleInfo*)(*(int*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool kzl(std.qe* b, std.qe* _Right)
	{
		return *(int*)b != *(int*)_Right;
	}

	internal static unsafe std.qe* kzm(std.qe* b)
	{
		*(int*)b = *(int*)b + 4;
		return b;
	}

	internal static unsafe qf* kzn(std.qe* b)
	{
		return (qf*)(*(int*)b);
	}

	internal static unsafe std.qg* kzo(std.ib* b, std.qg* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.qg* kzp(std.ib* b, std.qg* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal static unsafe void kzq(std.ib* b)
	{
		// Walks from begin to end in 4-byte steps, freeing each GCHandle with kzx, then sets end
		// back to begin so the buffer reads as empty while its capacity slot at offset 8 stays
		// unchanged; an already empty buffer skips the loop.
		qf* ptr = (qf*)(*(int*)((nint)b + 4));
		qf* ptr2 = (qf*)(*(int*)b);
		if (ptr2 != ptr)
		{
			do
			{
				kzx(ptr2);
				ptr2 = (qf*)((nint)ptr2 + 4);
			}
			while (ptr2 != ptr);
		}
		*(int*)((nint)b + 4) = *(int*)b;
	}

	internal static unsafe void kzr(std.ib* b, qf* _Val)
	{
		kzs(b, _Val);
	}

	internal static unsafe void kzs(std.ib* b, qf* c)
	{
		uint num = *(uint*)((nint)b + 4);
		// When end differs from the capacity limit at offset 8 there is room, so a new handle is
		// built in place at end and end moves on by 4; when they are equal the work goes to lxx.
		if (*(uint*)((nint)b + 8) != num)
		{
			kzy((qf*)num, c);
			*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 4;
		}
		else
		{
			lxx(b, num, c);
		}
	}

	internal static unsafe void kzt(std.ib* b, qf* c)
	{
		// Unlike kzs this never checks capacity; callers must make sure the slot at end lies
		// inside the buffer.
		kzy((qf*)(*(int*)((nint)b + 4)), c);
		*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 4;
	}

	internal static unsafe void kzu(std.ib* b)
	{
		lim(b);
	}

	internal static unsafe std.ib* kzv(std.ib* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	[SecuritySafeCritical]
	internal static unsafe nint kzw(qf* handle)
	{
		// The slot holds a GCHandle as an int; the handle's target is cast to nint, so it must
		// hold a boxed nint such as the one stored by kzy(qf*, nint).
		IntPtr intPtr2 = new IntPtr(*(int*)handle);
		GCHandle gCHandle = (GCHandle)intPtr2;
		nint target = (nint)gCHandle.Target;
		return target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void kzx(qf* h)
	{
		IntPtr intPtr2 = new IntPtr(*(int*)h);
		GCHandle gCHandle = (GCHandle)intPtr2;
		// After Free the slot is zeroed so it no longer names a freed handle.
		gCHandle.Free();
		*(int*)h = 0;
	}

	[SpecialName]
	internal static unsafe qf* kzy(qf* b, qf* r)
	{
		IntPtr intPtr2 = new IntPtr(*(int*)r);
		GCHandle gCHandle = (GCHandle)intPtr2;
		// Copying allocates a second, independent handle to the same target, so the source and the
		// copy must each be freed on their own through kzx.
		IntPtr intPtr3 = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)b = (int)intPtr3.ToPointer();
		return b;
	}

	internal static unsafe qf* kzy(qf* b, nint value)
	{
		// Boxes the value into a new normal GCHandle and stores the handle in the slot; the slot
		// must later be freed with kzx.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(value);
		*(int*)b = (int)intPtr.ToPointer();
		return b;
	}

	internal static unsafe int lad(ATL.ps* b, uint* pctinfo)
	{
		// A null output pointer returns a negative, failing HRESULT; otherwise the count is set to
		// 1 and success (0) is returned.
		if (pctinfo == null)
		{
			return -2147467261;
		}
		*(int*)pctinfo = 1;
		return 0;
	}

	internal static unsafe int lae(void* pv, _GUID* riid, void** ppv)
	{
		int num;
		// A null pv is routed to lis with 0 as its first argument; any other pv goes to lir.
		if (pv == null)
		{
			num = lis(0, riid, ppv);
		}
		else
		{
			num = lir(pv, riid, ppv);
		}
		return num;
	}

	internal static unsafe sbyte* laf()
	{
		return null;
	}

	internal static unsafe ITypeInfo2** lag(ATL.qq* b)
	{
		return (ITypeInfo2**)b;
	}

	internal static unsafe ATL.po* lai(ATL.po* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal static unsafe ITypeInfo* lal(ATL.qt* b)
	{
		// Detaches the interface pointer: the caller receives it and the holder's slot is zeroed.
		ITypeInfo* result = (ITypeInfo*)(*(int*)b);
		*(int*)b = 0;
		return result;
	}

	internal static unsafe ATL.qu* lam(ATL.qt* b)
	{
		return (ATL.qu*)(*(int*)b);
	}

	internal static unsafe ITypeInfo** lan(ATL.qt* b)
	{
		return (ITypeInfo**)b;
	}

	internal static unsafe ITypeInfo* lao(ATL.qt* b)
	{
		return (ITypeInfo*)(*(int*)b);
	}

	internal static unsafe ATL.pl* laq(ATL.pl* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal static unsafe std.pw* las(std.pw* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = lvd((std.acn*)b);
		return b;
	}

	internal static unsafe Dorrinex.CLI.BO.Commands.DatabaseInfo* lau(std.qx* b)
	{
		return (Dorrinex.CLI.BO.Commands.DatabaseInfo*)(*(int*)b);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lav(std.qx* b)
	{
		// Returns true when the begin and end slots hold the same address, that is when the range
		// is empty.
		if (*(int*)b == *(int*)((nint)b + 4))
		{
			return true;
		}
		return false;
	}

	internal static unsafe std.qd* law(std.qy* b, std.qd* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	internal static unsafe std.qd* lax(std.qy* b, std.qd* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal static unsafe void lay(std.qy* b)
	{
		ljn(b);
	}

	internal static unsafe std.qy* laz(std.qy* b, std.qy* _Right)
	{
		if (b != _Right)
		{
			// Move assignment: ljn releases b's current contents before the three slots are taken
			// from _Right, whose slots are then zeroed so it no longer refers to them.
			ljn(b);
			*(int*)b = *(int*)_Right;
			*(int*)((nint)b + 4) = *(int*)((nint)_Right + 4);
			*(int*)((nint)b + 8) = *(int*)((nint)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((nint)_Right + 4) = 0;
			*(int*)((nint)_Right + 8) = 0;
		}
		return b;
	}

	internal static unsafe std.qy* lba(std.qy* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal static unsafe void lbe(std.rj* b)
	{
		uint num = *(uint*)((nint)b + 4);
		// kkb is called only when the slot at offset 4 is nonzero.
		if (num != 0)
		{
			kkb(num);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lbi(tl* b)
	{
		return false;
	}

	internal static unsafe void* lbj(tl* b)
	{
		// Detach: hands back the handle at offset 4 and clears both it and the ownership byte at
		// offset 8, so the wrapper no longer releases it.
		void* result = (void*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lbk(tl* b, void* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		// When the wrapper owns its current handle (byte at offset 8 nonzero), lkg releases it
		// first; the new handle and ownership flag are stored afterwards.
		if (*(byte*)((nint)b + 8) != 0)
		{
			lkg(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lbl(tn* b)
	{
		int num;
		// DeleteObject returns nonzero on success, so this returns true when the handle at offset
		// 4 was deleted and false otherwise.
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lbn(to* b)
	{
		return false;
	}

	internal static unsafe HPALETTE__* lbo(to* b)
	{
		// Same detach pattern as lbj for a palette handle: returns the handle and clears the
		// handle slot and ownership byte.
		HPALETTE__* result = (HPALETTE__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lbp(to* b, HPALETTE__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		// An owned palette is released through lkj before the new handle and flag replace it.
		if (*(byte*)((nint)b + 8) != 0)
		{
			lkj(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	internal static unsafe HPALETTE__* lbq(to* b)
	{
		HPALETTE__* result;
		// Null-tolerant getter: a null wrapper yields null instead of being dereferenced.
		if (b == null)
		{
			result = null;
		}
		else
		{
			HPALETTE__* ptr = (HPALETTE__*)(*(int*)((nint)b + 4));
			result = ptr;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lbr(tp* b)
	{
		int num;
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lbu(tq* b)
	{
		return false;
	}

	internal static unsafe HRGN__* lbv(tq* b)
	{
		// Detaches the region handle and clears ownership, as lbj does.
		HRGN__* result = (HRGN__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lbw(tq* b, HRGN__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		if (*(byte*)((nint)b + 8) != 0)
		{
			// An owned region is released through lkm before being replaced.
			lkm(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	internal static unsafe HRGN__* lbx(tq* b)
	{
		HRGN__* result;
		// A null wrapper returns a null region handle.
		if (b == null)
		{
			result = null;
		}
		else
		{
			HRGN__* ptr = (HRGN__*)(*(int*)((nint)b + 4));
			result = ptr;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lby(tr* b)
	{
		int num;
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcb(tt* b)
	{
		return false;
	}

	internal static unsafe HFONT__* lcc(tt* b)
	{
		// Detaches the font handle and clears ownership.
		HFONT__* result = (HFONT__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lcd(tt* b, HFONT__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		if (*(byte*)((nint)b + 8) != 0)
		{
			// An owned font is released through lkp before the new handle and flag are stored.
			lkp(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	internal static unsafe HFONT__* lce(tt* b)
	{
		HFONT__* result;
		if (b == null)
		{
			result = null;
		}
		else
		{
			HFONT__* ptr = (HFONT__*)(*(int*)((nint)b + 4));
			result = ptr;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcf(tu* b)
	{
		int num;
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lci(tv* b)
	{
		return false;
	}

	internal static unsafe HBRUSH__* lcj(tv* b)
	{
		// Detaches the brush handle and clears ownership.
		HBRUSH__* result = (HBRUSH__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lck(tv* b, HBRUSH__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		if (*(byte*)((nint)b + 8) != 0)
		{
			// An owned brush is released through lks first.
			lks(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	internal static unsafe HBRUSH__* lcl(tv* b)
	{
		HBRUSH__* result;
		if (b == null)
		{
			result = null;
		}
		else
		{
			HBRUSH__* ptr = (HBRUSH__*)(*(int*)((nint)b + 4));
			result = ptr;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcm(tw* b)
	{
		int num;
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcp(tx* b)
	{
		return false;
	}

	internal static unsafe HBITMAP__* lcq(tx* b)
	{
		// Detaches the bitmap handle and clears ownership.
		HBITMAP__* result = (HBITMAP__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lcr(tx* b, HBITMAP__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		if (*(byte*)((nint)b + 8) != 0)
		{
			// An owned bitmap is released through lkv before being replaced.
			lkv(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}

	internal static unsafe HBITMAP__* lcs(tx* b)
	{
		HBITMAP__* result;
		if (b == null)
		{
			result = null;
		}
		else
		{
			HBITMAP__* ptr = (HBITMAP__*)(*(int*)((nint)b + 4));
			result = ptr;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lct(ty* b)
	{
		int num;
		if (DeleteObject(*(int*)((nint)b + 4)) == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcw(tz* b)
	{
		return false;
	}

	internal static unsafe HPEN__* lcx(tz* b)
	{
		// Detaches the pen handle and clears ownership.
		HPEN__* result = (HPEN__*)(*(int*)((nint)b + 4));
		*(int*)((nint)b + 4) = 0;
		*(sbyte*)((nint)b + 8) = 0;
		return result;
	}

	internal static unsafe void lcy(tz* b, HPEN__* h, [MarshalAs(UnmanagedType.U1)] bool bOwn)
	{
		if (*(byte*)((nint)b + 8) != 0)
		{
			// An owned pen is released through lky before the new handle and ownership flag are
			// written.
			lky(b);
		}
		*(bool*)((nint)b + 8) = bOwn;
		*(int*)((nint)b + 4) = (int)h;
	}
}
