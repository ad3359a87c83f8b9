internal partial class Module1
{
    /// <summary>
    /// Imported with the Cdecl convention. The byte count is a uint, and callers here pass the
    /// distance between two pointers, so overlapping source and destination ranges are allowed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe DorrinexTAPI* GetDorrinexTAPI();
    /// <summary>
    /// ThisCall passes p0 as the instance pointer, so the object returned by GetDorrinexTAPI
    /// becomes the receiver; the int result is ignored by mpg.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int uzj(DorrinexTAPI* p0);
    /// <summary>
    /// Same calling shape as uzj; mph calls it the same way and also discards its int result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int uzk(DorrinexTAPI* p0);

    internal static unsafe int mpc(TZmisApplication2006* self)
    {
        // Returns 0 without reading self or pTApp.
        return 0;
    }

    internal static unsafe int mpd(TZmisApplication2006* self)
    {
        return 0;
    }

    internal static unsafe int mpf(TZmisApplication2006* self)
    {
        return 0;
    }

    internal static unsafe int mpg(TZmisApplication2006* self)
    {
        // GetDorrinexTAPI is called twice, once for the null test and again for the argument, so
        // the null check only guards the call if both calls return the same pointer.
        if (GetDorrinexTAPI() != null)
        {
            uzj(GetDorrinexTAPI());
        }
        // Always reports 0, whether or not uzj ran and whatever it returned.
        return 0;
    }

    internal static unsafe int mph(TZmisApplication2006* self)
    {
        // Same pattern as mpg: call uzk only when GetDorrinexTAPI returns a non-null pointer, then
        // report 0 in every case.
        if (GetDorrinexTAPI() != null)
        {
            uzk(GetDorrinexTAPI());
        }
        return 0;
    }

    internal static unsafe int mpi(TZmisApplication2006* self, Mandant* pMandant)
    {
        // Forwards pMandant to kyg along with the shared pTApp and returns kyg's int unchanged;
        // self is not used.
        return kyg(pTApp, pMandant);
    }

    internal static unsafe int mpk(TZmisApplication2006* self, int prjnummer, int vj)
    {
        int result;
        // kyy returns a pointer; it is cast to nint so a null result maps to 0 and any non-null
        // result maps to 1, turning the lookup for (prjnummer, vj) into a found or not-found flag.
        if ((nint)kyy(pTApp, prjnummer, vj) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    internal static unsafe TDLLInfo* mps(TZmisApplication2006* self)
    {
        // Reads the 32-bit value stored 1164 bytes into the pTApp object and reinterprets it as a
        // TDLLInfo pointer; no null check is made on pTApp here.
        return (TDLLInfo*)(*(int*)((nint)pTApp + 1164));
    }

    internal static unsafe void mpt(TZmisApplication2006* self, TCommandTree* pCommandTree)
    {
        // kzc(pTApp) supplies the first argument for pdz; the constant true is always passed as
        // the third argument, so callers cannot choose it.
        pdz(kzc(pTApp), pCommandTree, true);
    }

    internal static unsafe void mpw(TZmisApplication2006* self, std.ie* tabName, int state)
    {
        // Forwards tabName and state unchanged to pdr, using the object kzc returns for pTApp.
        pdr(kzc(pTApp), tabName, state);
    }

    internal static unsafe void mpx(TZmisApplication2006* self, int project, int woid, int state)
    {
        // Like mpw, but passes a project and woid pair to pdv instead of a tab name.
        pdv(kzc(pTApp), project, woid, state);
    }

    internal static unsafe void mqa(TZmisApplication2006* self)
    {
        kxj(pTApp);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mqj(TZmisApplication2006* self)
    {
        // The bool comes straight from kwh; the U1 marshalling attribute makes it cross the
        // boundary as a single byte.
        return kwh(pTApp);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mqp(TZmisApplication2006* self)
    {
        bool result= false;
        if(pTApp!= null)
        {
            // True only when the byte at offset 1004 of pTApp is exactly 1; a value of 0 or any
            // other value such as 2 gives false. A null pTApp also gives false.
            result = (byte)(*(byte*)((nint)pTApp + 1004) == 1 ? 1 : 0) != 0;
        }
        return result;
    }

    internal static unsafe void mqq(TZmisApplication2006* self)
    {
        if(pTApp!= null)
        {
            // kyh is called only when pTApp is non-null, so this is a no-op before pTApp is set.
            kyh(pTApp);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mqv(std.bjp* self, std.bjp* _Right)
    {
        // Inequality test: compares only the first 4-byte slot of each object, so two objects
        // holding the same pointer compare as not different. The result is the negation of msj.
        return (byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe TInfoContainer** mqx(std.bkf* self)
    {
        // Dereferences: the first slot holds the current element address, returned here as a
        // TInfoContainer** pointer.
        return (TInfoContainer**)(*(int*)self);
    }

    /// <summary>
    /// Resets the stored element address to null; the overload taking _Parg sets it instead.
    /// </summary>
    internal static unsafe std.bkf* mqy(std.bkf* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe TInfoContainer** mqz(std.bkg* self, uint _Pos)
    {
        // Indexes by element: each element is a 4-byte pointer, so position 3 with a base of
        // 0x1000 yields 0x100C. No bounds check against the end slot is made.
        return (TInfoContainer**)((int)(_Pos * 4u) + *(int*)self);
    }

    internal static unsafe uint mra(std.bkg* self)
    {
        // Element count: the used end at +4 minus the start at +0, shifted right by 2 for 4-byte
        // elements. With a start of 0x1000 and an end of 0x1010 the result is 4.
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    internal static unsafe std.bkf* mrb(std.bkg* self, std.bkf* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.bkf* mrc(std.bkg* self, std.bkf* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe void mre(std.bkg* self, TInfoContainer** _Val)
    {
        // Delegates to mrf; this wrapper adds nothing beyond the call.
        mrf(self, _Val);
    }

    internal static unsafe void mrh(std.bkg* self)
    {
        // Delegates to mss, which releases the block and zeroes the three slots.
        mss(self);
    }

    /// <summary>
    /// Three 4-byte slots are zeroed: start (+0), used end (+4) and capacity end (+8). The slots
    /// hold addresses cast to int, so this layout assumes 4-byte pointers. An all-null container
    /// has size and capacity 0.
    /// </summary>
    internal static unsafe std.bkg* mri(std.bkg* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void mrj(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Val)
    {
        // Delegates directly to mrk with the same value pointer.
        mrk(self, _Val);
    }

    internal static unsafe void mrk(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* value)
    {
        // The slot at +4 is the address just past the last stored 52-byte element; the slot at +8
        // marks the end of the allocated space.
        uint last = (uint)(*(int*)((nint)self + 4));
        int hasRoom;
        // When the used end equals the capacity end there is no free slot, and the insert must go
        // through muy instead of writing in place.
        if (*(int*)((nint)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if ((byte)hasRoom != 0)
        {
            // In place: mom builds the element at the old end address, then the end slot moves
            // forward by one 52-byte element. For example, 0x2000 becomes 0x2034.
            mom((Dorrinex.CLI.TsenitIntegration.SQLParameter*)last, value);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 52;
        }
        else
        {
            // No room: muy receives the insert position (the current end) and the value, and takes
            // care of the insert when the block is full.
            muy(self, (Dorrinex.CLI.TsenitIntegration.SQLParameter*)last, value);
        }
    }

    internal static unsafe void mrm(std.bkh* self)
    {
        // Delegates to msv, which is not otherwise used in this file.
        msv(self);
    }

    /// <summary>
    /// Empty state for the 52-byte element container: all three slots set to null.
    /// </summary>
    internal static unsafe std.bkh* mrn(std.bkh* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void mro(std.bke* self, TModulDll** _Val)
    {
        // Delegates to mrp with the same element pointer.
        mrp(self, _Val);
    }

    internal static unsafe void mrr(std.bke* self)
    {
        // Delegates to msy, which releases the storage and nulls the slots.
        msy(self);
    }

    /// <summary>
    /// Move: takes over all three slots of _Right, then nulls _Right so only self refers to the
    /// block. Self's previous slot values are overwritten directly, without being passed to mai.
    /// </summary>
    internal static unsafe std.bke* mrs(std.bke* self, std.bke* _Right)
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
    /// Overload without a source: produces the empty state.
    /// </summary>
    internal static unsafe std.bke* mrs(std.bke* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void mrt(std.qy* self, TZMISApplication.TModuleInfo* _Val)
    {
        // Delegates directly to mru.
        mru(self, _Val);
    }

    internal static unsafe void mru(std.qy* self, TZMISApplication.TModuleInfo* value)
    {
        // Same insert-at-end logic as mrk, but for 56-byte elements; +4 is the used end and +8 the
        // capacity end.
        uint last = (uint)(*(int*)((nint)self + 4));
        int hasRoom;
        if (*(int*)((nint)self + 8) == (int)last)
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        if ((byte)hasRoom != 0)
        {
            // Room is available: mpz builds the element at the end address, and the end slot then
            // moves forward by 56 bytes.
            mpz((TZMISApplication.TModuleInfo*)last, value);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 56;
        }
        else
        {
            // Full: mvi receives the end position and the value.
            mvi(self, (TZMISApplication.TModuleInfo*)last, value);
        }
    }

    /// <summary>
    /// Unchecked variant of mru: it always builds at the end and moves the end slot forward by 56,
    /// so the caller must already know that +4 differs from +8 (mtc returns true).
    /// </summary>
    internal static unsafe void mrv(std.qy* self, TZMISApplication.TModuleInfo* value)
    {
        mpz((TZMISApplication.TModuleInfo*)(*(int*)((nint)self + 4)), value);
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 56;
    }

    /// <summary>
    /// Move with the same slot layout as mrs: self takes _Right's three slots and _Right is left
    /// null.
    /// </summary>
    internal static unsafe std.qy* lba(std.qy* self, std.qy* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return self;
    }

    internal static unsafe void mrw(std.bkd* self, THandler** _Val)
    {
        // Delegates directly to mrx.
        mrx(self, _Val);
    }

    /// <summary>
    /// Clears the contents by moving the used end back to the start while keeping the allocated
    /// block and its capacity end; no per-element cleanup is run.
    /// </summary>
    internal static unsafe void mrz(std.qa* self)
    {
        *(int*)((nint)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Zeroes all three slots, giving the empty state.
    /// </summary>
    internal static unsafe std.qa* msa(std.qa* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Returns the address of the slot at +4 (the used end), not the value it holds, so callers can
    /// write through it.
    /// </summary>
    internal static unsafe TModulDll*** msb(std.bkl* self)
    {
        return (TModulDll***)((nint)self + 4);
    }

    /// <summary>
    /// Reinterprets the same address as std.bkm; the storage starts at offset 0, so no adjustment
    /// is needed.
    /// </summary>
    internal static unsafe std.bkm* msc(std.bkl* self)
    {
        return (std.bkm*)self;
    }

    internal static unsafe std.bkl* msd(std.bkl* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe THandler*** mse(std.bkn* self)
    {
        // Address of the used-end slot (+4) for the THandler container.
        return (THandler***)((nint)self + 4);
    }

    internal static unsafe std.bko* msf(std.bkn* self)
    {
        return (std.bko*)self;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** msg(std.bkp* self)
    {
        // Address of the used-end slot (+4) for the SQLParameter container.
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)((nint)self + 4);
    }

    internal static unsafe std.bkq* msh(std.bkp* self)
    {
        return (std.bkq*)self;
    }

    internal static unsafe std.bkp* msi(std.bkp* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool msj(std.bjp* self, std.bjp* _Right)
    {
        // Equality on the first slot only, the complement of mqv.
        return (byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
    }

    internal static unsafe TInfoContainer** msk(std.bjp* self)
    {
        // Dereferences the stored position to the element address it holds.
        return (TInfoContainer**)(*(int*)self);
    }

    internal static unsafe std.bjp* msl(std.bjp* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.bkf* mqw(std.bkf* self)
    {
        *(int*)self = *(int*)self+4;
        return self;
    }

    internal static unsafe std.bkf* mqy(std.bkf* self, TInfoContainer** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe TInfoContainer*** msm(std.bkr* self)
    {
        // msm and wpu return the same address, the used-end slot at +4.
        return (TInfoContainer***)((nint)self + 4);
    }

    internal static unsafe TInfoContainer*** wpu(std.bkr* self)
    {
        return (TInfoContainer***)((nint)self + 4);
    }

    internal static unsafe TInfoContainer*** msn(std.bkr* self)
    {
        // msn and wpv return the start slot at +0, cast to the slot pointer type.
        return (TInfoContainer***)self;
    }

    internal static unsafe TInfoContainer*** wpv(std.bkr* self)
    {
        return (TInfoContainer***)self;
    }

    internal static unsafe std.bks* mso(std.bkr* self)
    {
        return (std.bks*)self;
    }

    internal static unsafe std.bkt* msp(std.bkr* self)
    {
        return (std.bkt*)self;
    }

    /// <summary>
    /// Zeroes the three slots: start, used end and capacity end.
    /// </summary>
    internal static unsafe std.bkr* msq(std.bkr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void msr(std.bkg* self, TInfoContainer** first, TInfoContainer** last)
    {
    }

    internal static unsafe void mss(std.bkg* self)
    {
        // The start slot is null only for a container that never held storage; in that case
        // nothing is released and the slots are left as they are.
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // The byte size passed to mai spans to the capacity end (+8), not the used end:
            // (capacity end − start) with the low two bits cleared, so 0x1000 to 0x1018 gives 24
            // bytes.
            mai((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mst(std.bkg* self)
    {
        int hasRoom;
        // Returns true when spare capacity remains, that is, when the used end (+4) differs from
        // the capacity end (+8); both null gives false.
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        return (byte)hasRoom != 0;
    }

    internal static unsafe void msu(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* first, Dorrinex.CLI.TsenitIntegration.SQLParameter* last)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool msw(std.bkh* self)
    {
        int hasRoom;
        // Same spare-capacity test applied to the 52-byte element layout.
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        return (byte)hasRoom != 0;
    }

    internal static unsafe void msx(std.bke* self, TModulDll** first, TModulDll** last)
    {
    }

    internal static unsafe void msy(std.bke* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // Same release rule as mss: the whole allocated span up to +8 is handed to mai, then
            // all three slots become null so a repeated call does nothing.
            mai((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2 << 2));
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool msz(std.bke* self)
    {
        // True when unused capacity remains.
        int hasRoom;
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        return (byte)hasRoom != 0;
    }

    /// <summary>
    /// Same move as mrs, returning nothing; tag is not read.
    /// </summary>
    internal static unsafe void mta(std.bke* self, std.bke* _Right, std.im tag)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    internal static unsafe void mtb(std.qy* self, TZMISApplication.TModuleInfo* first, TZMISApplication.TModuleInfo* last)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mtc(std.qy* self)
    {
        // True while mrv can still be called without running past the allocated block.
        int hasRoom;
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        return (byte)hasRoom != 0;
    }

    internal static unsafe void mtd(std.bkd* self, THandler** first, THandler** last)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mte(std.bkd* self)
    {
        // Same spare-capacity test for the THandler container.
        int hasRoom;
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            hasRoom = 0;
        }
        else
        {
            hasRoom = 1;
        }
        return (byte)hasRoom != 0;
    }

    internal static unsafe std.adt* mtf(std.adt* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bkm* mtg(std.bld* self)
    {
        return (std.bkm*)self;
    }

    internal static unsafe TModulDll*** mth(std.bkl* self)
    {
        // mth and wpz both return the address of the capacity-end slot at +8.
        return (TModulDll***)((nint)self + 8);
    }

    internal static unsafe TModulDll*** wpz(std.bkl* self)
    {
        return (TModulDll***)((nint)self + 8);
    }

    internal static unsafe TModulDll*** wpo(std.bkl* self)
    {
        // wpo returns the used-end slot at +4, the same address msb returns.
        return (TModulDll***)((nint)self + 4);
    }

    internal static unsafe TModulDll*** mti(std.bkl* self)
    {
        // Start slot at +0.
        return (TModulDll***)self;
    }

    internal static unsafe std.ble* mtj(std.bkl* self)
    {
        return (std.ble*)self;
    }

    internal static unsafe void mtk(std.bkl* self, std.bkl* _Right)
    {
    }

    internal static unsafe void mtl(std.bkl* self)
    {
    }

    internal static unsafe TZMISApplication.TModuleInfo** wmy(std.acb* self)
    {
        // Address of the used-end slot for the 56-byte element container.
        return (TZMISApplication.TModuleInfo**)((nint)self + 4);
    }

    internal static unsafe std.bko* mtm(std.blf* self)
    {
        return (std.bko*)self;
    }

    internal static unsafe THandler*** mtn(std.bkn* self)
    {
        // Capacity-end slot (+8); wpq below returns the used-end slot (+4).
        return (THandler***)((nint)self + 8);
    }

    internal static unsafe THandler*** wpq(std.bkn* self)
    {
        return (THandler***)((nint)self + 4);
    }

    internal static unsafe std.blg* mto(std.bkn* self)
    {
        return (std.blg*)self;
    }

    internal static unsafe std.bkq* mtp(std.blh* self)
    {
        return (std.bkq*)self;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** mtq(std.bkp* self)
    {
        // mtq and wqg return the same capacity-end address (+8); wps returns +4 and mtr returns
        // +0.
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)((nint)self + 8);
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** wqg(std.bkp* self)
    {
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)((nint)self + 8);
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** wps(std.bkp* self)
    {
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)((nint)self + 4);
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** mtr(std.bkp* self)
    {
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)self;
    }

    internal static unsafe std.bli* mts(std.bkp* self)
    {
        return (std.bli*)self;
    }

    internal static unsafe void mtt(std.bkp* self)
    {
    }

    internal static unsafe std.bks* mtu(std.blj* self)
    {
        return (std.bks*)self;
    }

    internal static unsafe std.bkt* mtv(std.blj* self)
    {
        return (std.bkt*)self;
    }

    internal static unsafe void mtw(std.bjp* self, std.bjp* other)
    {
    }

    internal static unsafe std.bjp* mtx(std.bjp* self)
    {
        *(int*)self = *(int*)self+4;
        return self;
    }

    internal static unsafe std.bjp* msl(std.bjp* self, TInfoContainer** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe TInfoContainer*** mty(std.bkr* self)
    {
        // mty and wql both expose the capacity-end slot at +8.
        return (TInfoContainer***)((nint)self + 8);
    }

    internal static unsafe TInfoContainer*** wql(std.bkr* self)
    {
        return (TInfoContainer***)((nint)self + 8);
    }

    internal static unsafe std.bks* wpw(std.bkr* self)
    {
        return (std.bks*)self;
    }

    internal static unsafe void mtz(std.bkr* self)
    {
    }

    internal static unsafe void mua(std.bkg* self, TInfoContainer** _First, TInfoContainer** _Last)
    {
    }

    internal static unsafe uint mub(std.bkg* self)
    {
        // Capacity in elements: (capacity end − start) >> 2, so 0x1000 to 0x1020 gives 8.
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
    }

    internal static unsafe void muc(std.bkt* self, TInfoContainer** _Ptr, uint _Count)
    {
        // Passes _Ptr and _Count × 4 bytes to mai; the count must match what was requested from
        // mwg.
        mai((void*)_Ptr, _Count << 2);
    }

    internal static unsafe uint mue(std.bkh* self)
    {
        // Capacity in 52-byte elements. The subtraction and division are signed int, so a span of
        // 520 bytes gives 10.
        return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 52);
    }

    internal static unsafe void muf(std.bkq* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Ptr, uint _Count)
    {
        // Byte size for mai is _Count × 52, matching the size mwp used for allocation.
        mai((void*)_Ptr, _Count * 52u);
    }

    internal static unsafe void mug(std.bke* self, TModulDll** _First, TModulDll** _Last)
    {
    }

    internal static unsafe uint muh(std.bke* self)
    {
        // Capacity in 4-byte elements for the TModulDll container.
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
    }

    internal static unsafe void mui(std.bkm* self, TModulDll** _Ptr, uint _Count)
    {
        // Byte size passed to mai is _Count × 4.
        mai((void*)_Ptr, _Count << 2);
    }

    internal static unsafe std.ble* muj(std.bld* self)
    {
        return (std.ble*)self;
    }

    internal static unsafe TModulDll*** wqa(std.bkl* self)
    {
        return (TModulDll***)self;
    }

    internal static unsafe std.ble* wqb(std.bkl* self)
    {
        return (std.ble*)self;
    }

    internal static unsafe std.blg* muk(std.blf* self)
    {
        return (std.blg*)self;
    }

    internal static unsafe std.blg* wqe(std.bkn* self)
    {
        return (std.blg*)self;
    }

    internal static unsafe std.bli* mul(std.blh* self)
    {
        return (std.bli*)self;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** wqh(std.bkp* self)
    {
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter**)self;
    }

    internal static unsafe std.bli* wqi(std.bkp* self)
    {
        return (std.bli*)self;
    }

    internal static unsafe std.bks* wqj(std.blj* self)
    {
        return (std.bks*)self;
    }

    internal static unsafe std.ble* wqm(std.bld* self)
    {
        return (std.ble*)self;
    }

    internal static unsafe std.blg* wqn(std.blf* self)
    {
        return (std.blg*)self;
    }

    internal static unsafe std.bli* wqo(std.blh* self)
    {
        return (std.bli*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool mum(std.ie* _Left, sbyte* _Right)
    {
        // Returns mxu's comparison of _Left against _Right unchanged.
        return mxu(_Left, _Right);
    }

    internal static unsafe std.bks* mun(std.bks* _Val)
    {
        return _Val;
    }

    internal static unsafe TInfoContainer** muo(TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest)
    {
        // Byte length of the range; three pointers give 12 bytes.
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        // memmove is used instead of a non-overlapping copy, so _Dest may fall inside [_First,
        // _Last).
        memmove((void*)_Dest, (void*)_First, byteCount);
        // Returns the address just past the copied block: _Dest + 12 bytes in the three-pointer
        // example.
        return (TInfoContainer**)((int)byteCount + (nint)_Dest);
    }

    internal static unsafe TInfoContainer** mup(TInfoContainer** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void muq(std.bkt* allocator, TInfoContainer** _Ptr)
    {
    }

    internal static unsafe TInfoContainer** mur(TInfoContainer** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void mus(std.bkt* allocator, TInfoContainer** _Ptr, TInfoContainer** value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* muu(Dorrinex.CLI.TsenitIntegration.SQLParameter* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* muv(Dorrinex.CLI.TsenitIntegration.SQLParameter* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* muw(Dorrinex.CLI.TsenitIntegration.SQLParameter* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe TModulDll** muz(TModulDll** _Arg)
    {
        return _Arg;
    }

    internal static unsafe TModulDll** mva(TModulDll** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void mvb(std.bkm* allocator, TModulDll** _Ptr, TModulDll** value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe std.bkm* mvd(std.bkm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bkl* mve(std.bkl* self, std.bkm* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bke* mvf(std.bke* _Arg)
    {
        return _Arg;
    }

    internal static unsafe TZMISApplication.TModuleInfo* mvg(TZMISApplication.TModuleInfo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void mvh(std.acd* allocator, TZMISApplication.TModuleInfo* _Ptr, TZMISApplication.TModuleInfo* value)
    {
        // Builds the 56-byte element through mpz; the allocator is not used.
        mpz(_Ptr, value);
    }

    internal static unsafe std.acb* mvj(std.acb* self, std.acd* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe THandler** mvk(THandler** _Arg)
    {
        return _Arg;
    }

    internal static unsafe THandler** mvl(THandler** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void mvm(std.bko* allocator, THandler** _Ptr, THandler** value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal static unsafe std.bld* mvo(std.bld* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.blh* mvp(std.blh* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.blj* mvq(std.blj* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.agi* mvr(std.agi* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void mvs(TInfoContainer** _First, TInfoContainer** _Last, std.bkt* _Al)
    {
    }

    internal static unsafe void mvu(TModulDll** _First, TModulDll** _Last, std.bkm* _Al)
    {
    }

    internal static unsafe std.ble* mvw(std.ble* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe THandler*** mvx(std.bkn* self)
    {
        return (THandler***)self;
    }

    internal static unsafe std.bli* mvy(std.bli* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.bks* mvz(std.bks* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void mwb(std.bkg* self, TInfoContainer** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        // Called with a fresh block already filled: the old block is released first (sized by its
        // capacity end), then the slots are pointed at the new one.
        uint oldVec = (uint)(*(int*)self);
        if (oldVec != 0u)
        {
            mai((void*)oldVec, (uint)((int)((uint)(*(int*)((nint)self + 8)) - oldVec) >> 2 << 2));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)((int)_Newsize * 4 + (nint)_Newvec);
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 4 + (nint)_Newvec);
    }

    internal static unsafe uint mwc(std.bkg* self, uint _Newsize)
    {
        // Current capacity in 4-byte elements.
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
        uint grown;
        uint half = capacity >> 1;
        // 1073741823 is 2^30 − 1, the largest count of 4-byte elements whose byte size fits in a
        // uint; if adding half the capacity would pass it, growth falls back to exactly _Newsize.
        if (capacity > 1073741823u - half)
        {
            return _Newsize;
        }
        // Grows by half: a capacity of 10 gives 15. A requested _Newsize of 12 then yields 15,
        // while 20 yields 20. With a capacity of 800000000, the half is 400000000 and the limit
        // check returns _Newsize directly.
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe void mwd(std.bkg* self, TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest)
    {
        // Overlap-tolerant copy of [_First, _Last) to _Dest, with no returned end address; mwe
        // below returns _Dest plus the byte length.
        memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
    }

    internal static unsafe TInfoContainer** mwe(std.bkg* self, TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (TInfoContainer**)((int)byteCount + (nint)_Dest);
    }

    internal static unsafe uint mwf(std.bkg* self)
    {
        // 2^30 − 1, the same element limit used by mwc and mwg.
        return 1073741823u;
    }

    internal static unsafe TInfoContainer** mwg(std.bkt* self, uint _Count)
    {
        // For counts above 2^30 − 1 the shift would wrap, since 0x40000000 × 4 becomes 0; the size
        // is clamped to uint.MaxValue so the large-block path receives a huge request instead of a
        // tiny one.
        uint byteCount = _Count << 2;
        if (1073741823u < _Count)
        {
            byteCount = uint.MaxValue;
        }
        void* memory;
        // Requests of 4096 bytes or more go to mgg, smaller non-zero ones to @new, and zero gives
        // null. A count of 1000 is 4000 bytes and goes to @new; a count of 1024 is 4096 bytes and
        // goes to mgg.
        if (byteCount >= 4096u)
        {
            memory = mgg(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (TInfoContainer**)memory;
    }

    internal static unsafe std.bkt* mwh(std.bkt* self)
    {
        return self;
    }

    internal static unsafe uint mwk(std.bkh* self, uint _Newsize)
    {
        // Capacity in 52-byte elements, using signed division.
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 52);
        uint grown;
        uint half = capacity >> 1;
        // 82595524 is uint.MaxValue / 52 rounded down, the largest count whose byte size fits in a
        // uint. The same half-again growth as mwc applies: a capacity of 4 gives 6.
        if (capacity > 82595524u - half)
        {
            return _Newsize;
        }
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe void mwl(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _First, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Last, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Dest)
    {
        // Copying of 52-byte elements is delegated to myt, passing self as the allocator.
        myt(_First, _Last, _Dest, (std.bkq*)self);
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* mwm(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _First, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Last, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Dest)
    {
        // Same as mwl but returns myt's result, the end of the destination range.
        return myt(_First, _Last, _Dest, (std.bkq*)self);
    }

    internal static unsafe uint mwn(std.bkh* self)
    {
        // The largest 52-byte element count whose byte size fits in a uint.
        return 82595524u;
    }

    internal static unsafe uint mwo(std.bkh* self)
    {
        // Number of stored 52-byte elements: the used end minus the start, divided by 52; 104
        // bytes gives 2.
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 52);
    }

    internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* mwp(std.bkq* self, uint _Count)
    {
        // Same allocation policy as mwg with 52-byte elements: a count of 78 is 4056 bytes and
        // goes to @new, while 79 is 4108 bytes and goes to mgg; counts above the limit are clamped
        // to uint.MaxValue.
        uint byteCount = _Count * 52u;
        if (82595524u < _Count)
        {
            byteCount = uint.MaxValue;
        }
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = mgg(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (Dorrinex.CLI.TsenitIntegration.SQLParameter*)memory;
    }

    internal static unsafe std.bkq* mwq(std.bkq* self)
    {
        return self;
    }

    internal static unsafe void mws(std.bke* self, TModulDll** _Newvec, uint _Newsize, uint _Newcapacity)
    {
        // Same release-then-install sequence as mwb, for the TModulDll container.
        uint oldVec = (uint)(*(int*)self);
        if (oldVec != 0u)
        {
            mai((void*)oldVec, (uint)((int)((uint)(*(int*)((nint)self + 8)) - oldVec) >> 2 << 2));
        }
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)((int)_Newsize * 4 + (nint)_Newvec);
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 4 + (nint)_Newvec);
    }

    internal static unsafe uint mwt(std.bke* self, uint _Newsize)
    {
        // Same half-again growth rule as mwc, with the same 2^30 − 1 limit.
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
        uint grown;
        uint half = capacity >> 1;
        if (capacity > 1073741823u - half)
        {
            return _Newsize;
        }
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe void mwu(std.bke* self, TModulDll** _First, TModulDll** _Last, TModulDll** _Dest)
    {
        // Overlap-tolerant copy of pointer-sized elements; the returning variant follows.
        memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
    }

    internal static unsafe TModulDll** mwv(std.bke* self, TModulDll** _First, TModulDll** _Last, TModulDll** _Dest)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        // Returns the first address past the copied bytes at _Dest.
        return (TModulDll**)((int)byteCount + (nint)_Dest);
    }

    internal static unsafe uint mww(std.bke* self)
    {
        // Element limit for 4-byte slots, matching mwt.
        return 1073741823u;
    }

    internal static unsafe uint mwx(std.bke* self)
    {
        // Number of stored TModulDll pointers: (used end − start) >> 2.
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }
}
