/*
 * Helper routines over raw memory laid out with 4-byte pointers: they copy, search, allocate and
 * free the buffers behind vector-like and tree-like containers, and serialize arrays through an
 * archive. Sequence containers keep three pointers at offsets 0, 4 and 8 (first, last, end of
 * storage), and size, distance and capacity helpers work from those in units of 4, 8, 24 or 28
 * bytes. Element construction into new storage goes through a guard that records the first and
 * current positions: each construction advances the current position, a release step marks the
 * range as kept, and cleanup destroys only what was built but not released. Allocation requests
 * are limited so that count times element size stays within 32 bits. Large allocations get a
 * 32-byte-aligned block that stores its raw address just in front of it.
 */
using System;
using Interop = System.Runtime.InteropServices;

namespace dorrinex
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Copies the ints in [_First, _Last) to _Dest with memmove, so overlapping ranges copy
        /// correctly; the byte count is the pointer difference.
        /// </summary>
        internal static void mer(std.qa* b, int* _First, int* _Last, int* _Dest, std.im __unnamed003) => memmove((void*)_Dest, (void*)_First, (uint)((nint)_Last - (nint)_First));
        /// <summary>
        /// Element count of an int vector: (last - first) in bytes shifted right by 2. For example,
        /// 12 bytes apart gives 3.
        /// </summary>
        internal static uint mes(std.qa* b) => (uint)((*(int*)((nint)b + 8) - *(int*)b) >> 2);
        [System.Runtime.CompilerServices.SpecialName]
        internal static jm.arh* met(jm.arh* b, jm.arh* o) => b;
        /// <summary>
        /// Largest element count for 24-byte elements: 178956970 * 24 = 4294967280, the largest
        /// multiple of 24 that fits in 32 bits.
        /// </summary>
        internal static uint meu(std.adx* A_0) => 178956970U;
        /// <summary>
        /// Relocates 24-byte elements by handing the range and destination to mhc, with the
        /// container cast to its allocator type.
        /// </summary>
        internal static void mev(std.qb* b, std.ie* _First, std.ie* _Last, std.ie* _Dest, std.im __unnamed003) => mhc(_First, _Last, _Dest, (std.adx*)b);
        internal static std.abu._Bxty* mew(std.abu._Bxty* b) => b;
        internal static std.abv._Bxty* mex(std.abv._Bxty* b) => b;
        internal static std.acg* wob(std.aeo* b) => (std.acg*)b;
        internal static std.afe* wpf(std.ahc* b) => (std.afe*)b;
        internal static uint mey(std.adf* A_0) => 41297762U;
        internal static std.adv* wop(std.agi* b) => (std.adv*)b;
        /// <summary>
        /// Releases a held lock: passes the handle stored at offset 0 to LeaveCriticalSection, then
        /// clears the byte at offset 4 that marks the lock as held.
        /// </summary>
        internal static void mez(ATL.ajw* b)
        {
            LeaveCriticalSection(*(int*)b);
            *(sbyte*)((nint)b + 4) = 0;
        }

        /// <summary>
        /// Gets the value slot for key from mho and overwrites it with newValue, so the map holds
        /// the last value set for that key.
        /// </summary>
        internal static void mfa(alq* b, uint key, CXTPImageManagerIcon* newValue) => *(CXTPImageManagerIcon**)mho(b, key) = newValue;
        /// <summary>
        /// Moves nCount 4-byte values between pElements and the archive; bit 0 of the int at offset
        /// 24 of the archive picks the direction.
        /// </summary>
        internal static void mfd(CArchive* ar, uint* pElements, int nCount)
        {
            // A null buffer is allowed only when nCount is 0; any other count with a null buffer
            // raises an invalid-argument exception.
            if ((nCount != 0) & (pElements == null))
            {
                AfxThrowInvalidArgException();
            }
            // With bit 0 clear, the values are passed to uwd in chunks and its result is not
            // checked.
            if ((*(int*)((nint)ar + 24) & 1) == 0)
            {
                uint k = (uint)nCount;
                if (nCount > 0)
                {
                    do
                    {
                        uint m;
                        // Each chunk holds at most 536870911 elements, so its byte count, m * 4 =
                        // 2147483644 at most, fits in a signed 32-bit int. A zero or negative
                        // nCount skips the loop.
                        if (k >= 536870911U)
                        {
                            m = 536870911U;
                        }
                        else
                        {
                            m = k;
                        }

                        k -= m;
                        nint mRef = (nint)pElements;
                        // The pointer is advanced before uwd is called, so uwd gets the start of
                        // the current chunk (mRef), not the next one.
                        pElements = (uint*)((m * 4U) + (nint)mRef);
                        uwd(ar, (void*)mRef, m * 4U);
                    }
                    while (k > 0U);
                }
            }
            else
            {
                // With bit 0 set, uwc fills the buffer chunk by chunk and must return the full
                // byte count for each chunk.
                uint j = (uint)nCount;
                uint* i = pElements;
                if (nCount > 0)
                {
                    do
                    {
                        uint l;
                        if (j >= 536870911U)
                        {
                            l = 536870911U;
                        }
                        else
                        {
                            l = j;
                        }

                        uint h = (l * 4U);
                        // A short count ends the transfer with archive exception code 3; chunks
                        // already filled stay in the buffer.
                        if (uwc(ar, (void*)i, h) != h)
                        {
                            AfxThrowArchiveException(3, 0);
                            return;
                        }

                        j -= l;
                        i = (uint*)((l * 4U) + (nint)i);
                    }
                    while (j > 0U);
                }
            }
        }

        /// <summary>
        /// Duplicates a zero-terminated byte string into a new calloc block and returns it; the
        /// last two parameters are not used.
        /// </summary>
        internal static sbyte* mfe(sbyte* _Ptr, sbyte* __unnamed001, _Cvtvec* __unnamed002)
        {
            var d = _Ptr;
            // Finds the terminator; for "ab", d stops at offset 2 and j = 3, so the terminator is
            // copied as well.
            if (*_Ptr != 0)
            {
                do
                {
                    d = (sbyte*)((nint)d + 1);
                }
                while (*d != 0);
            }

            uint j = (uint)((nint)d - (nint)_Ptr + 1);
            var b = (sbyte*)calloc(j, 1U);
            if (b == null)
            {
                // uwh runs when calloc returns null.
                uwh();
            }

            if (j > 0U)
            {
                uint i = j;
                // Keeps the distance between the two buffers so that one moving pointer can
                // address both the source and the destination.
                var h = (int)((nint)b - (nint)_Ptr);
                do
                {
                    *(sbyte*)(h + (nint)_Ptr) = *_Ptr;
                    _Ptr = (sbyte*)((nint)_Ptr + 1);
                    j = i - 1U;
                    i = j;
                }
                while (j > 0U);
            }

            return b;
        }

        /// <summary>
        /// Same chunked archive transfer as mfd, for an array of 4-byte icon pointers. Only the
        /// pointer values go through the archive, not the icons they point to.
        /// </summary>
        internal static void mff(CArchive* ar, CXTPImageManagerIcon** pElements, int nCount)
        {
            if ((nCount != 0) & (pElements == null))
            {
                AfxThrowInvalidArgException();
            }
            if ((*(int*)((nint)ar + 24) & 1) == 0)
            {
                uint k = (uint)nCount;
                if (nCount > 0)
                {
                    do
                    {
                        uint m;
                        if (k >= 536870911U)
                        {
                            m = 536870911U;
                        }
                        else
                        {
                            m = k;
                        }

                        k -= m;
                        nint mRef = (nint)pElements;
                        pElements = (CXTPImageManagerIcon**)((m * 4U) + (nint)mRef);
                        uwd(ar, (void*)mRef, m * 4U);
                    }
                    while (k > 0U);
                }
            }
            else
            {
                uint j = (uint)nCount;
                CXTPImageManagerIcon** i = pElements;
                if (nCount > 0)
                {
                    do
                    {
                        uint l;
                        if (j >= 536870911U)
                        {
                            l = 536870911U;
                        }
                        else
                        {
                            l = j;
                        }

                        uint h = (l * 4U);
                        if (uwc(ar, (void*)i, h) != h)
                        {
                            AfxThrowArchiveException(3, 0);
                            return;
                        }

                        j -= l;
                        i = (CXTPImageManagerIcon**)((l * 4U) + (nint)i);
                    }
                    while (j > 0U);
                }
            }
        }

        internal static int* mfg(int* _Arg) => _Arg;
        internal static a.apo* mfh(a.apo* _Arg) => _Arg;
        internal static std.px* mfi(std.px* _Arg) => _Arg;
        /// <summary>
        /// Builds a node for d with mhp, then passes the value stored 16 bytes into that node,
        /// together with the node, to mhq for insertion. Returns the caller's result buffer c,
        /// which mhq fills.
        /// </summary>
        internal static std.apq* mfj(std.qh* b, std.apq* c, std.px* d)
        {
            var mRef = mhp((std.ach*)b, d);
            mhq(b, c, false, (std.aqd*)((nint)mRef + 16), mRef);
            return c;
        }

        internal static a.au* mfk(a.au* _Arg) => _Arg;
        internal static std.acr* mfm(std.acr* _Arg) => _Arg;
        /// <summary>
        /// Zeroes the three pointer slots of an empty container. The allocator argument is not
        /// stored.
        /// </summary>
        internal static std.aez* mfn(std.aez* b, std._One_then_variadic_args_t __unnamed000, std.acr* _Val1)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
            return b;
        }

        /// <summary>
        /// Copies the Mandant pointer range with memmove and returns the end of the copied range at
        /// the destination: _Dest plus the byte count.
        /// </summary>
        internal static Mandant** mfo(Mandant** _First, Mandant** _Last, Mandant** _Dest, std.acr* _Al)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (Mandant**)((int)j + (nint)_Dest);
        }

        /// <summary>
        /// Reads the element pointer held by the iterator.
        /// </summary>
        internal static qz.ra* mfp(std.io* _Iter) => *(qz.ra**)_Iter;
        /// <summary>
        /// Linear search over 8-byte elements: each element matches only if both of its 4-byte
        /// halves equal those of _Val. Returns the first match, or _Last when no element matches or
        /// the range is empty.
        /// </summary>
        internal static qz.ra* mfq(qz.ra* _First, qz.ra* _Last, qz.ra* _Val)
        {
            var b = _First;
            if (_First != _Last)
            {
                uint j = (uint)(*(int*)_Val), i = (uint)(*(int*)((nint)_Val + 4));
                // The first element is tested before the loop. The loop steps by 8 bytes and stops
                // at _Last before it reads that position.
                if ((*(int*)b != (int)j) || (*(int*)((nint)b + 4) != (int)i))
                {
                    do
                    {
                        var h = (qz.ra*)((nint)b + 8); b = h;
                        if (h == _Last)
                        {
                            return b;
                        }
                    }
                    while ((*(int*)b != (int)j) || (*(int*)((nint)b + 4) != (int)i));
                }
            }

            return b;
        }

        internal static std.io* mfr(std.io* _Iter, qz.ra* _Right)
        {
            *(qz.ra**)_Iter = _Right;
            return _Iter;
        }

        internal static std.adf* mfs(std.adf* _Arg) => _Arg;
        /// <summary>
        /// Zeroes both slots, then stores in the first slot the pointer that lvf returns for the
        /// container.
        /// </summary>
        internal static std.adg* mft(std.adg* b, std.adf* _Al)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            *(int*)b = (int)lvf(b, 0, 0);
            return b;
        }

        /// <summary>
        /// Copies the single pointer held by one iterator into another.
        /// </summary>
        internal static std.iq* mfu(std.iq* b, std.ip* _Iter)
        {
            *(int*)b = *(int*)_Iter;
            return b;
        }

        internal static std.ie* mfw(std.ie* _Src) => _Src;
        internal static std.aea* mfy(std.aea* _Arg) => _Arg;
        internal static std.aeh* mga(std.aeh* _Arg) => _Arg;
        internal static void lze(std.acd* _Left, std.acd* _Right, std.im __unnamed002)
        {
        }

        /// <summary>
        /// Runs kzx on each 4-byte element in [_First, _Last). An empty range does nothing.
        /// </summary>
        internal static void mgc(qf* _First, qf* _Last, std.acg* _Al, std.ir __unnamed003)
        {
            if (_First != _Last)
            {
                do
                {
                    kzx(_First);
                    _First = (qf*)((nint)_First + 4);
                }
                while (_First != _Last);
            }
        }

        internal static void lzp(std.adx* A_0, std.adx* A_1, std.ir A_2)
        {
        }

        internal static void lzu(std.aeh* _Left, std.aeh* _Right, std.im __unnamed002)
        {
        }

        internal static void lzv(std.aeh* A_0, std.aeh* A_1, std.ir A_2)
        {
        }

        internal static char** mge(char** _Arg) => _Arg;
        internal static sbyte** mgf(sbyte** _Arg) => _Arg;
        internal static void* mgg(uint _Bytes)
        {
            uint i = (_Bytes + 35U);
            uint j;
            // If adding 35 wraps around, the size becomes 0xFFFFFFFF instead of a small wrapped
            // value.
            if ((_Bytes) < (i))
            {
                j = i;
            }
            else
            {
                j = 0xFFFFFFFFU;
            }

            i = j;
            uint h = @new(i);
            if (h == 0U)
            {
                // A zero result from @new is sent to _invalid_parameter_noinfo_noreturn.
                _invalid_parameter_noinfo_noreturn();
            }

            // Rounds up to a multiple of 32 and saves the raw address 4 bytes below. For a raw
            // block at 0x1000, (0x1000 + 35) & ~31 = 0x1020, and 0x1000 is stored at 0x101C.
            void* mRef = (void*)((h + 35U) & 0xFFFFFFE0U);
            *(int*)((nint)mRef - 4) = (int)h;
            return mRef;
        }

        internal static sbyte* mgh(sbyte* _Arg) => _Arg;
        internal static std.aeq** mgi(std.aeq** _Val) => _Val;
        internal static void mgj(std.agu* __unnamed000, std.aeq** _Ptr)
        {
        }

        internal static void mgk(std.aha* __unnamed000, std.aex** _Ptr)
        {
        }

        internal static std.aco* mgl(std.aco* _Arg) => _Arg;
        internal static std._Zero_then_variadic_args_t* mgm(std._Zero_then_variadic_args_t* _Arg) => _Arg;
        /// <summary>
        /// Zeroes both 4-byte slots of a new two-slot object.
        /// </summary>
        internal static std.agz* mgn(std.agz* b, std._Zero_then_variadic_args_t A_0)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            return b;
        }

        internal static void mgo(Mandant** A_0, Mandant** A_1, std.acr* A_2, std.im A_3)
        {
        }

        internal static void mgq(std.adf* __unnamed000, std.afo** _Ptr)
        {
        }

        internal static std.pe* mgr(std.pe* _Arg) => _Arg;
        internal static std.aex** mgt(std.aex** _Arg) => _Arg;
        internal static std.afo** mgu(std.afo** _Arg) => _Arg;
        internal static void mgw(qz.ra* _First, qz.ra* _Last, std.afe* _Al)
        {
        }

        /// <summary>
        /// Byte size for _Count 8-byte elements. Counts above 536870911, where count * 8 would pass
        /// 32 bits, return 0xFFFFFFFF.
        /// </summary>
        internal static uint mgy(uint _Count)
        {
            var mRef = (_Count << 3);
            uint h;
            if (_Count <= 536870911U)
            {
                h = mRef;
            }
            else
            {
                h = 0xFFFFFFFFU;
            }

            return h;
        }

        /// <summary>
        /// Byte size for _Count 24-byte elements, with the same 0xFFFFFFFF result above 178956970
        /// elements. For example, 3 gives 72.
        /// </summary>
        internal static uint mgz(uint _Count)
        {
            uint j = (_Count * 24U);
            uint i;
            if (_Count <= 178956970U)
            {
                i = j;
            }
            else
            {
                i = 0xFFFFFFFFU;
            }

            return i;
        }

        internal static void mha(int* _First, int* _Last, std.adv* _Al)
        {
        }

        /// <summary>
        /// Copies the ints with memmove and returns the end of the destination range.
        /// </summary>
        internal static int* mhb(int* _First, int* _Last, int* _Dest, std.adv* _Al)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (int*)((int)j + (nint)_Dest);
        }

        internal static std.aew* mhf(std.aew* b)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            return b;
        }

        internal static std.aha* mhg(std.aha* b) => b;
        /// <summary>
        /// Zeroes the three pointer slots: first, last and end of storage.
        /// </summary>
        internal static std.afa* mhh(std.afa* b)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
            return b;
        }

        /// <summary>
        /// Iterator inequality: true when the two stored pointers differ.
        /// </summary>
        [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
        internal static bool mhi(std.ip* b, std.ip* _Right)
        {
            bool result;
            result = ((((*(int*)b == *(int*)_Right) ? (byte)1 : (byte)0) == 0 ? (byte)1 : (byte)0) != 0);
            return result;
        }

        /// <summary>
        /// Resets the vector to empty, then reserves room for _Newcapacity 24-byte elements.
        /// Returns false only when the requested capacity is 0, and leaves the vector empty in that
        /// case.
        /// </summary>
        [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
        internal static bool mhn(std.qb* b, uint _Newcapacity)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
            if (_Newcapacity == 0U)
            {
                return false;
            }

            // A count above 178956970 would overflow the byte size, so mdk is called first.
            if (_Newcapacity > 178956970U)
            {
                mdk();
            }

            std.ie* mRef = mdr((std.adx*)b, _Newcapacity);
            *(int*)b = (int)mRef;
            *(int*)((nint)b + 4) = (int)mRef;
            *(int*)((nint)b + 8) = (int)(((int)_Newcapacity * 24) + (nint)mRef);
            return true;
        }

        internal static Mandant** mhr(Mandant** _Src) => _Src;
        internal static std._Really_trivial_ptr_iterator_tag* mhs(std._Really_trivial_ptr_iterator_tag* b, Mandant*** A_0, Mandant*** A_1) => b;
        /// <summary>
        /// Copy for trivially copyable Mandant pointers: one memmove, returning the end of the
        /// destination range. The tag and allocator arguments are not used.
        /// </summary>
        internal static Mandant** mht(Mandant** _First, Mandant** _Last, Mandant** _Dest, std.acr* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.im __unnamed005)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (Mandant**)((int)j + (nint)_Dest);
        }

        internal static std._Unused_parameter* mhu(std._Unused_parameter* b, std.im* A_0) => b;
        internal static Mandant*** mhv(Mandant*** _Dest, Mandant** _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        /// <summary>
        /// Same two-int equality search over 8-byte elements as mfq. It moves _First forward and
        /// returns _Last when nothing matches.
        /// </summary>
        internal static qz.ra* mhw(qz.ra* _First, qz.ra* _Last, qz.ra* _Val, std.ir __unnamed003)
        {
            if (_First != _Last)
            {
                uint j = (uint)(*(int*)_Val), i = (uint)(*(int*)((nint)_Val + 4));
                if ((*(int*)_First != (int)j) || (*(int*)((nint)_First + 4) != (int)i))
                {
                    do
                    {
                        var h = (qz.ra*)((nint)_First + 8); _First = h;
                        if (h == _Last)
                        {
                            return _First;
                        }
                    }
                    while ((*(int*)_First != (int)j) || (*(int*)((nint)_First + 4) != (int)i));
                }
            }

            return _First;
        }

        internal static std.afn* mhx(std.afn* b, std._One_then_variadic_args_t __unnamed000, std.adf* _Val1)
        {
            *(int*)b = 0;
            *(int*)((nint)b + 4) = 0;
            return b;
        }

        /// <summary>
        /// Distance in 24-byte elements. For example, 72 bytes apart gives 3.
        /// </summary>
        internal static int mhy(std.ie* _First, std.ie* _Last) => (int)(((nint)_Last - (nint)_First) / 24);
        internal static std.ie* mhz(std.qb* b, std.ie* _First, std.ie* _Last, std.ie* _Dest) => mkv(_First, _Last, _Dest, (std.adx*)b);
        /// <summary>
        /// Moves the pointer _Off elements of 24 bytes forward; a negative _Off moves it back.
        /// </summary>
        internal static std.ie* mia(std.ie* _First, int _Off) => (std.ie*)(_Off * 24 + (nint)_First);
        /// <summary>
        /// Copies each 24-byte element with lep, both pointers moving in step. Returns the end of
        /// the destination range, or _Dest for an empty source.
        /// </summary>
        internal static std.ie* mib(std.ie* _First, std.ie* _Last, std.ie* _Dest)
        {
            var i = _Dest;
            var j = _First;
            if (_First != _Last)
            {
                do
                {
                    lep(i, j);
                    i = (std.ie*)((nint)i + 24);
                    j = (std.ie*)((nint)j + 24);
                }
                while (j != _Last);
            }
            return i;
        }

        internal static std.acd* mic(std.acd* _Arg) => _Arg;
        internal static void mid(std.acg* __unnamed000, qf* _Ptr) => kzx(_Ptr);
        internal static TZMISApplication.TModuleInfo* mif(TZMISApplication.TModuleInfo* _Ptr) => _Ptr;
        internal static qf* mii(qf* _Src) => _Src;
        internal static qf** mil(qf** _Dest, qf* _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        internal static void mim(qz.ra* A_0, qz.ra* A_1, std.afe* A_2, std.im A_3)
        {
        }

        internal static qz.ra* mio(qz.ra* _Src) => _Src;
        internal static std._Trivially_copyable_ptr_iterator_tag* mip(std._Trivially_copyable_ptr_iterator_tag* b, qz.ra** A_0, qz.ra** A_1) => b;
        internal static qz.ra** mir(qz.ra** _Dest, qz.ra* _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        internal static void mis(int* A_0, int* A_1, std.adv* A_2, std.im A_3)
        {
        }

        internal static int* mit(int* _Src) => _Src;
        internal static std._Really_trivial_ptr_iterator_tag* miu(std._Really_trivial_ptr_iterator_tag* b, int** A_0, int** A_1) => b;
        internal static int* miv(int* _First, int* _Last, int* _Dest, std.adv* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.im __unnamed005)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (int*)((int)j + (nint)_Dest);
        }

        internal static int** miw(int** _Dest, int* _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        internal static std.ie** miz(std.ie** _Dest, std.ie* _Src)
        {
            *_Dest = _Src;
            return _Dest;
        }

        /// <summary>
        /// Runs kzx on the object, then frees its 4 bytes only when bit 0 of A_0 is set. Returns
        /// the pointer either way.
        /// </summary>
        internal static void* mjc(qf* b, uint A_0)
        {
            kzx(b);
            if ((A_0 & 1) != 0)
            {
                delete((void*)b, 4U);
            }
            return (void*)b;
        }

        /// <summary>
        /// Marks the constructed 24-byte elements as kept by setting the guard's first position to
        /// its current one, so later cleanup has an empty range. Returns that end position.
        /// </summary>
        internal static std.ie* mji(std.asn* b)
        {
            var j = *(std.ie**)((nint)b + 4);
            *(int*)b = (int)j;
            return j;
        }

        /// <summary>
        /// Starts a construction guard: first and current both point to _Dest, and the allocator is
        /// kept at offset 8.
        /// </summary>
        internal static std.asn* mjk(std.asn* b, std.ie* _Dest, std.adx* _Al_)
        {
            *(int*)b = (int)_Dest;
            *(int*)((nint)b + 4) = (int)_Dest;
            *(int*)((nint)b + 8) = (int)_Al_;
            return b;
        }

        /// <summary>
        /// Same release step as mji for 8-byte elements: first becomes current, and current is
        /// returned.
        /// </summary>
        internal static qz.ra* mjl(std.asp* b)
        {
            var j = *(qz.ra**)((nint)b + 4);
            *(int*)b = (int)j;
            return j;
        }

        internal static void mjm(std.asp* b)
        {
        }

        internal static std.asp* mjn(std.asp* b, qz.ra* _Dest, std.afe* _Al_)
        {
            *(int*)b = (int)_Dest;
            *(int*)((nint)b + 4) = (int)_Dest;
            *(int*)((nint)b + 8) = (int)_Al_;
            return b;
        }

        /// <summary>
        /// Release step for 4-byte elements: after this, mjp finds an empty range and destroys
        /// nothing.
        /// </summary>
        internal static qf* mjo(std.asq* b)
        {
            var j = *(qf**)((nint)b + 4);
            *(int*)b = (int)j;
            return j;
        }

        /// <summary>
        /// Guard cleanup: runs kzx on every element from the first position up to the current one,
        /// which are the elements built and not released.
        /// </summary>
        internal static void mjp(std.asq* b)
        {
            var h = *(qf**)((nint)b + 4);
            var j = *(qf**)b;
            if (j != h)
            {
                do
                {
                    kzx(j);
                    j = (qf*)((nint)j + 4);
                }
                while (j != h);
            }
        }

        internal static std.asq* mjq(std.asq* b, qf* _Dest, std.acg* _Al_)
        {
            *(int*)b = (int)_Dest;
            *(int*)((nint)b + 4) = (int)_Dest;
            *(int*)((nint)b + 8) = (int)_Al_;
            return b;
        }

        /// <summary>
        /// Passes the object to mkh and returns it.
        /// </summary>
        internal static std.aer* mjr(std.aer* b)
        {
            mkh((std.ahz*)b);
            return b;
        }

        internal static std.asr* mjs(std.ach* b) => (std.asr*)b;
        /// <summary>
        /// Frees a 28-byte tree node without touching the value stored in it.
        /// </summary>
        internal static void mjt(std.ach* b, std.aeq* _Pnode) => mai((void*)_Pnode, 28U);
        /// <summary>
        /// The value part of a tree node starts 16 bytes into the node.
        /// </summary>
        internal static int* mjv(std.qh* b, std.aeq* _Pnode) => (int*)((nint)_Pnode + 16);
        internal static int* mjw(std.qh* b, std.aqd* _Val) => (int*)_Val;
        /// <summary>
        /// Destroys the node's value, an int at offset 16 followed by a string at offset 20, by
        /// calling upf on the string. Then frees the 28-byte node.
        /// </summary>
        internal static void mjx(std.qh* b, std.aeq* _Newnode)
        {
            var mRef = (std.aqd*)((nint)_Newnode + 16);
            upf((PtString*)((nint)mRef + 4));
            mai((void*)_Newnode, 28U);
        }

        /// <summary>
        /// Returns 1 when both 4-byte halves of the two 8-byte elements are equal, otherwise 0.
        /// </summary>
        internal static int mjy(qz.ra* b, qz.ra* rhs) => (((*(int*)b == *(int*)rhs) && (*(int*)((nint)b + 4) == *(int*)((nint)rhs + 4))) ? 1 : 0);
        internal static void mka(std.qa* b) => mkg(b);
        /// <summary>
        /// Less-than ordering on the int values behind the two pointers.
        /// </summary>
        [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
        internal static bool mkb(std.asr* b, int* _Left, int* _Right)
        {
            bool result;
            result = ((*_Left < *_Right ? (byte)1 : (byte)0) != 0);
            return result;
        }

        internal static std.asr* mkc(std.ags* b) => (std.asr*)b;
        internal static std.ix* mkd(std.ix* b)
        {
            mkh((std.ahz*)b);
            return b;
        }

        internal static std.aeq* mke(std.agu* b, uint _Count)
        {
            uint j = (_Count * 28U);
            // 153391689 * 28 = 4294967292, the largest multiple of 28 that fits in 32 bits. A
            // larger count becomes 0xFFFFFFFF, which mgg keeps at that size.
            if (_Count <= 153391689U)
            {
                if (j < 4096U)
                {
                    if (j != 0U)
                    {
                        return (std.aeq*)@new(j);
                    }
                    return (std.aeq*)IntPtr.Zero;
                }
            }
            else
            {
                j = 0xFFFFFFFFU;
            }
            return (std.aeq*)mgg(j);
        }

        internal static void mkf(std.agu* b, std.aeq* _Ptr, uint _Count) => mai((void*)_Ptr, (_Count * 28U));
        /// <summary>
        /// Frees the int vector's storage, with its size taken from the end-of-storage pointer and
        /// rounded down to a multiple of 4, then nulls all three pointers. A vector whose first
        /// pointer is null is left as it is.
        /// </summary>
        internal static void mkg(std.qa* b)
        {
            uint j = (uint)(*(int*)b);
            if (j != 0U)
            {
                mai((void*)j, (((uint)(*(int*)((nint)b + 8)) - j) >> 2 << 2));
                *(int*)b = 0;
                *(int*)((nint)b + 4) = 0;
                *(int*)((nint)b + 8) = 0;
            }
        }

        internal static qz.ra* mkl(qz.ra* _Arg) => _Arg;
        /// <summary>
        /// Returns 1 when the two values are equal and 0 when they differ. A null pointer raises an
        /// invalid-argument exception.
        /// </summary>
        internal static int mkn(uint* pElement1, uint* pElement2)
        {
            if (pElement1 == null || pElement2 == null)
            {
                AfxThrowInvalidArgException();
            }

            return *(int*)pElement1 == *(int*)pElement2 ? 1 : 0;
        }

        /// <summary>
        /// Builds a node value in place: copies the int key, then copy-constructs the string 4
        /// bytes after it with kmy.
        /// </summary>
        internal static void mko(std.agu* __unnamed000, std.aqd* _Ptr, std.px* b)
        {
            *(int*)_Ptr = *(int*)b;
            kmy((PtString*)((nint)_Ptr + 4), (PtString*)((nint)b + 4));
        }

        internal static std.aqd* mkp(std.aqd* _Arg) => _Arg;
        /// <summary>
        /// memmove copy of Mandant pointers, returning the end of the destination range.
        /// </summary>
        internal static Mandant** mkt(Mandant** _First, Mandant** _Last, Mandant** _Dest)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (Mandant**)((int)j + (nint)_Dest);
        }

        internal static int mku(std.ie* _First, std.ie* _Last, std.random_access_iterator_tag __unnamed002) => (int)(((nint)_Last - (nint)_First) / 24);
        /// <summary>
        /// Moves the stored iterator _Off 24-byte elements in place, computing the sum in 64 bits
        /// before it is cut back to 32. For an _Off of 3, the iterator moves 72 bytes.
        /// </summary>
        internal static void mkw(std.ie** _Where, int _Off) => *(int*)_Where = (int)((long)(int)*_Where + ((long)(24 * _Off)));
        /// <summary>
        /// Element-wise copy of 24-byte elements with lep, returning the end of the destination
        /// range.
        /// </summary>
        internal static std.ie* mky(std.ie* _First, std.ie* _Last, std.ie* _Dest, std._General_ptr_iterator_tag __unnamed003)
        {
            if (_First != _Last)
            {
                do
                {
                    lep(_Dest, _First);
                    _Dest = (std.ie*)((nint)_Dest + 24);
                    _First = (std.ie*)((nint)_First + 24);
                }
                while (_First != _Last);
            }
            return _Dest;
        }

        internal static bool* mkz(bool* _Arg) => _Arg;
        /// <summary>
        /// Builds one 4-byte element with kzy at the guard's current position, then moves that
        /// position forward by 4. Cleanup will destroy that element unless it is released.
        /// </summary>
        internal static void mla(std.asq* b, qf* c)
        {
            kzy(*(qf**)((nint)b + 4), c);
            *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 4;
        }

        internal static int* mlc(int* _First, int* _Last, int* _Dest)
        {
            uint j = (uint)((nint)_Last - (nint)_First);
            memmove((void*)_Dest, (void*)_First, j);
            return (int*)((int)j + (nint)_Dest);
        }

        /// <summary>
        /// Same as mla for 24-byte elements: wmx builds the element, and the current position moves
        /// forward by 24.
        /// </summary>
        internal static void mld(std.asn* b, std.ie* c)
        {
            wmx(*(std.ie**)((nint)b + 4), c);
            *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 24;
        }

        internal static void mle(std.asq* b, qf* c)
        {
            kzy(*(qf**)((nint)b + 4), c);
            *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 4;
        }

        internal static void mlf(std.agu* __unnamed000, std.aeq** _Ptr, std.aeq** b)
        {
            *_Ptr = *b;
        }

        internal static int* mlg(std.aqd* _Val) => (int*)_Val;
        /// <summary>
        /// Byte size for _Count 28-byte nodes, saturating to 0xFFFFFFFF above 153391689.
        /// </summary>
        internal static uint mli(uint _Count)
        {
            var mRef = ((_Count * 28U));
            uint h;
            if (_Count <= 153391689U)
            {
                h = mRef;
            }
            else
            {
                h = 0xFFFFFFFFU;
            }

            return h;
        }

        /// <summary>
        /// Largest count of 28-byte nodes whose total size still fits in 32 bits.
        /// </summary>
        internal static uint mlj(std.qh* b) => 153391689U;
        /// <summary>
        /// Stores the key in the first 4 bytes of the association entry.
        /// </summary>
        internal static alq.CAssoc* mlk(alq.CAssoc* b, uint key)
        {
            *(int*)b = (int)key;
            return b;
        }

        internal static uint mll(std.agu* A_0) => 153391689U;
        internal static std.agu* woz(std.ach* b) => (std.agu*)b;
        internal static alq.CPair* mlm(alq.CPair* b, uint keyval)
        {
            *(int*)b = (int)keyval;
            return b;
        }

        internal static std.agt* woy(std.ags* b) => (std.agt*)b;
        internal static std.agu* wpj(std.agt* b) => (std.agu*)b;
        /// <summary>
        /// Copy-assigns a node value from _Right: copies the int key, then copies the string at
        /// offset 4 with kmy.
        /// </summary>
        internal static std.aqd* mln(std.aqd* b, std.px* _Right)
        {
            *(int*)b = *(int*)_Right;
            kmy((PtString*)((nint)b + 4), (PtString*)((nint)_Right + 4));
            return b;
        }

        internal static std.aeq* mlo(std.qh* __unnamed000, std.aeq* _Node, std.aqd* __unnamed001) => _Node;
        internal static std.aer* mlp(std.aer* _Arg) => _Arg;
        internal static std.aer* mlq(std.aer* _Arg) => _Arg;
        /// <summary>
        /// Same in-place iterator advance as mkw, by _Off elements of 24 bytes.
        /// </summary>
        internal static void mls(std.ie** _Where, int _Off, std.random_access_iterator_tag __unnamed002) => *(int*)_Where = (int)((long)(int)*_Where + ((long)(24 * _Off)));
        internal static qz.ra* mlt(qz.ra* _Arg) => _Arg;
        internal static qf* mlv(qf* _Arg) => _Arg;
        internal static void mlw(std.acg* __unnamed000, qf* _Ptr, qf* b)
        {
            kzy(_Ptr, b);
        }

        internal static std.aeq** mlx(std.aeq** _Arg) => _Arg;
        internal static PtString* mmb(PtString* _Arg) => _Arg;
        internal static std.ie* mmd(std.ie* _Arg) => _Arg;
        internal static void mnq() => khr();
        /// <summary>
        /// Calls uqx with the int at offset 4 of the current module state, and returns the object
        /// unchanged.
        /// </summary>
        internal static CWaitCursor* mnr(CWaitCursor* b)
        {
            uqx(*(int*)((nint)AfxGetModuleState() + 4));
            return b;
        }

        /// <summary>
        /// Compares _Count bytes as unsigned values, returning 1, -1 or 0. For "ab" against "ac"
        /// with a count of 2, the first bytes are equal, the next pair is 'b' &lt; 'c', and the
        /// result is -1. A count of 0 returns 0.
        /// </summary>
        internal static int mnt(sbyte* _First1, sbyte* _First2, uint _Count)
        {
            uint h = _Count;
            var i = _First2;
            int j = 0;
            if (_Count != 0)
            {
                var mRef = *(byte*)_First1;
                var mRef2 = *(byte*)_First2;
                if ((mRef) >= (mRef2))
                {
                    // k is the distance between the two buffers, so a single moving pointer i
                    // reads both of them.
                    var k = (int)((nint)_First1 - (nint)_First2);
                    do
                    {
                        if (mRef > mRef2)
                        {
                            return 1;
                        }
                        if (h == 1U)
                        {
                            return j;
                        }
                        h = h - 1U;
                        i = (sbyte*)((nint)i + 1);
                        mRef = *(byte*)(k + (nint)i);
                        mRef2 = *(byte*)i;
                    }
                    while (mRef >= mRef2);
                }
                j = -1;
            }
            return j;
        }

        /// <summary>
        /// Widens the 32-bit value to 64 bits and calls the ulong overload of mnx.
        /// </summary>
        internal static PtString* mnx(PtString* b, uint ul) => mnx(b, (ulong)ul);
        internal static void* mny(uint s) => @new(s);
        internal static void mnz(void* p) => delete(p);
        /// <summary>
        /// Passes the handle stored 16 bytes into the object to uyy and returns its result.
        /// </summary>
        internal static PtBase* moa(PtObject* b) => uyy((PtTransactionResourceHandle*)((nint)b + 16));
        /// <summary>
        /// Reads the 16-bit field at offset 0 of the date.
        /// </summary>
        internal static short mob(PtDate* b) => *(short*)b;
        internal static sbyte moc(PtDate* b) => *(sbyte*)((nint)b + 3);
        internal static sbyte mod(PtDate* b) => *(sbyte*)((nint)b + 2);
        internal static PtBase* moe(DbBase* b) => uyy((PtTransactionResourceHandle*)((nint)b + 16));
        /// <summary>
        /// Registers a window message whose name is gff and keeps the message identifier that the
        /// system returns in gfm.
        /// </summary>
        internal static void mof() => gfm = RegisterWindowMessageA(gff);
        /// <summary>
        /// Returns the flag byte at offset 1004 of the application object as 0 or a positive int.
        /// </summary>
        internal static int mog(TDorrinexApplication* b) => *(byte*)((nint)b + 1004);
        internal static PtBase* moh(TMandant* b) => *(PtBase**)((nint)b + 24);
        internal static PtBase* moi(TMandant* b) => *(PtBase**)((nint)b + 28);
        /// <summary>
        /// Initializes the three fields to 7, 0 and 0.
        /// </summary>
        internal static AuswertungsInfo* mok(AuswertungsInfo* b)
        {
            *(int*)b = 7;
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
            return b;
        }

        /// <summary>
        /// Passes the value at offset 8 to uyo only when it is not zero.
        /// </summary>
        internal static void mol(AuswertungsInfo* b)
        {
            var j = ((uint)(*(int*)((nint)b + 8)));
            if (j != 0U)
            {
                uyo(j);
            }
        }

        /// <summary>
        /// Returns true only for project numbers 1, 2, 3, 4, 9, 13, 15, 16, 17 and 30.
        /// </summary>
        [return: Interop.MarshalAs(Interop.UnmanagedType.U1)]
        internal static bool mow(int nPrjNr)
        {
            bool result = false;
            switch (nPrjNr)
            {
            case 1:
            case 9:
            case 2:
            case 3:
            case 4:
            case 17:
            case 15:
            case 16:
            case 13:
                break;
            default:
                if (nPrjNr != 30)
                {
                    return result;
                }
                break;
            }
            return true;
        }

        /// <summary>
        /// Ignores b and reads the same byte at offset 1004 of the global pTApp. A null pTApp gives
        /// 0.
        /// </summary>
        internal static int moy(TZmisApplication2006* b)
        {
            if (pTApp != null && *(byte*)((nint)pTApp + 1004) != 0)
            {
                return 1;
            }
            return 0;
        }

        internal static TPrjTreeManager* moz(TZmisApplication2006* b) => null;
        /// <summary>
        /// Calls AfxGetMainWnd, discards its result and returns null.
        /// </summary>
        internal static TProjectWorkspaceWnd* mpa(TZmisApplication2006* b)
        {
            AfxGetMainWnd();
            return null;
        }

        internal static int mpb(TZmisApplication2006* b) => 0;
    }
}
