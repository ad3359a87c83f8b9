/*
 * Low-level helpers over 32-bit pointer layouts. Three parallel sets of routines manage vectors of
 * 8-byte elements (dcz.dda, ddb.ddc and dgt.dgu). Each vector is three pointer words (first, last,
 * end) and grows by one and a half times up to 536870911 elements; storage comes from mgg or @new
 * by size, mai takes replaced buffers, searches compare both words of an element, and iterators
 * are one pointer word. A second group reads window and GDI handles at fixed offsets, stores
 * registered window message ids in statics, and routes change events to the owner kept at offset
 * 8. VorgangsPane keeps a change handler at offset 132 that skv disposes and recreates, and
 * CAddDockingPaneManager builds tabbed containers itself while passing other pane types to wdq.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Installs a new buffer in a vector laid out as three 32-bit pointers: first at offset 0, last
    /// at 4 and end at 8, over 8-byte dcz.dda elements. Any existing buffer is first handed to mai
    /// with its byte capacity, then the three words are rewritten from the new base. Example:
    /// _Newvec at 0x1000 with _Newsize 3 and _Newcapacity 5 gives last 0x1018 and end 0x1028.
    /// </summary>
    internal static unsafe void scq(std.dde* self, dcz.dda* _Newvec,
                                    uint _Newsize, uint _Newcapacity)
    {
        // A zero first word means no buffer has been installed yet, so mai is skipped and only the
        // new pointers are stored.
        uint first = (uint)(*(int*)self);
        if (first != 0U)
        {
            // The old first and end words are read here, before they are overwritten below.
            // Shifting the byte distance right and back left by 3 passes a whole number of 8-byte
            // elements, e.g. 40 bytes stays 40.
            mai(first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 3 << 3));
        }

        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)((int)_Newsize * 8 + (nint)_Newvec);
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)_Newvec);
    }


    /// <summary>
    /// Computes the capacity to grow to: the current capacity plus half of it, but never less than
    /// _Newsize. Example: capacity 10 gives 15, and with _Newsize 20 the result becomes 20. At
    /// capacity 0 the step yields 0, so _Newsize wins.
    /// </summary>
    internal static unsafe uint scr(std.dde* self, uint _Newsize)
    {
        // Capacity in elements is the byte distance from first to end divided by the 8-byte
        // element size.
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint result;
        uint half = capacity >> 1;

        // 536870911 is the largest count whose byte size, count times 8, still fits in a uint. The
        // test keeps capacity + half from passing it. Example: capacity 400000000 has half
        // 200000000, the test fails, and only the requested size is returned.
        if (capacity <= 536870911U - half)
        {
            result = capacity + half;
            if (result < _Newsize)
            {
                result = _Newsize;
            }

            return result;
        }

        return _Newsize;
    }


    internal static unsafe void scs(std.dde* self, dcz.dda* _First,
                                    dcz.dda* _Last)
    {
    }


    /// <summary>
    /// Copies [_First, _Last) to _Dest through sdy, passing the vector itself reinterpreted as the
    /// ddj allocator argument; the pointer sdy returns is dropped.
    /// </summary>
    internal static unsafe void sct(std.dde* self, dcz.dda* _First,
                                    dcz.dda* _Last, dcz.dda* _Dest)
    {
        Module1.sdy(_First, _Last, _Dest, (std.ddj*)self);
    }


    /// <summary>
    /// Same forwarding to sdy as sct, but hands back the pointer sdy returns.
    /// </summary>
    internal static unsafe dcz.dda* scu(std.dde* self, dcz.dda* _First,
                                        dcz.dda* _Last, dcz.dda* _Dest)
    {
        return Module1.sdy(_First, _Last, _Dest, (std.ddj*)self);
    }


    /// <summary>
    /// Maximum element count; it matches the limit that scr and scx enforce.
    /// </summary>
    internal static unsafe uint scv(std.dde* self)
    {
        return 536870911U;
    }


    /// <summary>
    /// Element count: the byte distance from first to last divided by 8. Unlike sdm, which measures
    /// up to end, this counts only stored elements.
    /// </summary>
    internal static unsafe uint scw(std.dde* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
    }


    internal static unsafe dcz.dda* scx(std.ddj* self, uint _Count)
    {
        void* result;

        uint size = _Count << 3;

        // Counts above 536870911 wrap when shifted, e.g. 536870913 << 3 becomes 8. Forcing the
        // size to uint.MaxValue stops an oversized request from turning into a tiny one.
        if (_Count > 536870911U)
        {
            size = uint.MaxValue;
        }

        // The 4096-byte boundary picks the allocator; a size clamped to uint.MaxValue always takes
        // the mgg path.
        if (size >= 4096U)
        {
            result = mgg(size);
        }
        else
        {
            result = (size != 0U) ? Module1.@new(size) : null;
        }

        return (dcz.dda*)result;
    }


    /// <summary>
    /// Passes the block to mai with _Count times 8 bytes, the same size scx computed for that
    /// count.
    /// </summary>
    internal static unsafe void scy(std.ddj* self, dcz.dda* _Ptr,
                                    uint _Count)
    {
        mai((void*)_Ptr, _Count << 3);
    }


    /// <summary>
    /// Same buffer replacement as scq, for vectors of ddb.ddc elements with the same first/last/end
    /// layout and 8-byte stride.
    /// </summary>
    internal static unsafe void sda(std.ddg* self, ddb.ddc* _Newvec,
                                    uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0U)
        {
            mai(first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 3 << 3));
        }

        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)((int)_Newsize * 8 + (nint)_Newvec);
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)_Newvec);
    }


    /// <summary>
    /// Same growth rule as scr for the ddb.ddc vector: one and a half times the capacity, at least
    /// _Newsize, and only _Newsize once growth would pass 536870911.
    /// </summary>
    internal static unsafe uint sdb(std.ddg* self, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint result;
        uint half = capacity >> 1;

        if (capacity <= 536870911U - half)
        {
            result = capacity + half;
            if (result < _Newsize)
            {
                result = _Newsize;
            }

            return result;
        }

        return _Newsize;
    }


    internal static unsafe void sdc(std.ddg* self, ddb.ddc* _First,
                                    ddb.ddc* _Last)
    {
    }


    /// <summary>
    /// Copies through sea with the vector reinterpreted as the ddm allocator; the result is
    /// discarded.
    /// </summary>
    internal static unsafe void sdd(std.ddg* self, ddb.ddc* _First,
                                    ddb.ddc* _Last, ddb.ddc* _Dest)
    {
        Module1.sea(_First, _Last, _Dest, (std.ddm*)self);
    }


    /// <summary>
    /// Same copy through sea as sdd, but returns the pointer sea yields.
    /// </summary>
    internal static unsafe ddb.ddc* sde(std.ddg* self, ddb.ddc* _First,
                                        ddb.ddc* _Last, ddb.ddc* _Dest)
    {
        return Module1.sea(_First, _Last, _Dest, (std.ddm*)self);
    }


    internal static unsafe uint sdf(std.ddg* self)
    {
        return 536870911U;
    }


    /// <summary>
    /// Stored ddb.ddc elements: (last - first) / 8.
    /// </summary>
    internal static unsafe uint sdg(std.ddg* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
    }


    internal static unsafe ddb.ddc* sdh(std.ddm* self, uint _Count)
    {
        void* result;

        uint size = _Count << 3;

        if (_Count > 536870911U)
        {
            size = uint.MaxValue;
        }

        if (size >= 4096U)
        {
            result = mgg(size);
        }
        else
        {
            result = (size != 0U) ? Module1.@new(size) : null;
        }

        return (ddb.ddc*)result;
    }


    /// <summary>
    /// Passes the block to mai with _Count times 8 bytes, matching sdh.
    /// </summary>
    internal static unsafe void sdi(std.ddm* self, ddb.ddc* _Ptr,
                                    uint _Count)
    {
        mai((void*)_Ptr, _Count << 3);
    }


    internal static unsafe uint sdj(std.ddj* allocator)
    {
        return 536870911U;
    }


    /// <summary>
    /// Returns the address of the pointer word at offset 8, so a caller can read or overwrite it in
    /// place.
    /// </summary>
    internal static unsafe dcz.dda** wxq(std.ddh* self)
    {
        return (dcz.dda**)((nint)self + 8);
    }


    /// <summary>
    /// Address of the pointer word at offset 0, which is the object's own address.
    /// </summary>
    internal static unsafe dcz.dda** wxh(std.ddh* self)
    {
        return (dcz.dda**)self;
    }


    /// <summary>
    /// Reinterprets the object as a ddj allocator with no offset applied.
    /// </summary>
    internal static unsafe std.ddj* wxj(std.ddh* self)
    {
        return (std.ddj*)self;
    }


    internal static unsafe void sdk(std.ddh* self)
    {
    }


    /// <summary>
    /// Tagged overload: the tag is not read, and the copy goes through sdy exactly as in sct.
    /// </summary>
    internal static unsafe void sdl(std.dde* self, dcz.dda* _First,
                                    dcz.dda* _Last, dcz.dda* _Dest, std.im tag)
    {
        Module1.sdy(_First, _Last, _Dest, (std.ddj*)self);
    }


    /// <summary>
    /// Capacity of the dcz.dda vector: (end - first) / 8.
    /// </summary>
    internal static unsafe uint sdm(std.dde* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
    }


    internal static unsafe uint sdn(std.ddm* allocator)
    {
        return 536870911U;
    }


    /// <summary>
    /// Address of the pointer word at offset 8 of a ddk object, as wxq does for ddh.
    /// </summary>
    internal static unsafe ddb.ddc** wxt(std.ddk* self)
    {
        return (ddb.ddc**)((nint)self + 8);
    }


    /// <summary>
    /// Address of the word at offset 0 of a ddk object.
    /// </summary>
    internal static unsafe ddb.ddc** wxl(std.ddk* self)
    {
        return (ddb.ddc**)self;
    }


    internal static unsafe std.ddm* wxn(std.ddk* self)
    {
        return (std.ddm*)self;
    }


    internal static unsafe void sdo(std.ddk* self)
    {
    }


    /// <summary>
    /// Tagged overload: the tag is not read, and the copy goes through sea as in sdd.
    /// </summary>
    internal static unsafe void sdp(std.ddg* self, ddb.ddc* _First,
                                    ddb.ddc* _Last, ddb.ddc* _Dest,
                                    std.im tag)
    {
        Module1.sea(_First, _Last, _Dest, (std.ddm*)self);
    }


    /// <summary>
    /// Capacity of the ddb.ddc vector: (end - first) / 8.
    /// </summary>
    internal static unsafe uint sdq(std.ddg* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
    }


    internal static unsafe std.ddj* wxp(std.ddn* self)
    {
        return (std.ddj*)self;
    }


    internal static unsafe std.ddm* wxs(std.ddo* self)
    {
        return (std.ddm*)self;
    }


    /// <summary>
    /// An iterator here is one 32-bit pointer word; this reads it back as an element pointer.
    /// </summary>
    internal static unsafe dcz.dda* sdr(std.dcm* _Iter)
    {
        return (dcz.dda*)(*(int*)_Iter);
    }


    /// <summary>
    /// Linear search for the first element whose two 32-bit words both equal those of *_Val.
    /// Returns the match, or _Last if none matches; an empty range returns _First, which equals
    /// _Last. Example: searching {(1,2),(3,4)} for (3,4) stops on the second element.
    /// </summary>
    internal static unsafe dcz.dda* sds(dcz.dda* _First, dcz.dda* _Last, dcz.dda* _Val)
    {
        dcz.dda* current = _First;

        if (_First != _Last)
        {
            // The first word of the value is read once before the loop; the second is re-read on
            // each pass.
            uint value = (uint)(*(int*)_Val);
            while (*(int*)current != (int)value || *(int*)((nint)current + 4) != *(int*)((nint)_Val + 4))
            {
                // Elements are 8 bytes wide, so each step moves the pointer by 8.
                current = (dcz.dda*)((nint)current + 8);

                // The end test follows the advance, so _Last itself is never dereferenced.
                if (current == _Last)
                {
                    break;
                }
            }
        }

        return current;
    }


    /// <summary>
    /// Stores _Right as the iterator's pointer word and returns the same iterator so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.dcm* sdt(std.dcm* _Iter, dcz.dda* _Right)
    {
        *(int*)_Iter = (int)_Right;
        return _Iter;
    }


    /// <summary>
    /// Reads a dcn iterator's single word as a ddb.ddc pointer.
    /// </summary>
    internal static unsafe ddb.ddc* sdu(std.dcn* _Iter)
    {
        return (ddb.ddc*)(*(int*)_Iter);
    }


    /// <summary>
    /// Same two-word search as sds over ddb.ddc elements: the first match, or _Last when none
    /// matches.
    /// </summary>
    internal static unsafe ddb.ddc* sdv(ddb.ddc* _First, ddb.ddc* _Last, ddb.ddc* _Val)
    {
        ddb.ddc* current = _First;

        if (_First != _Last)
        {
            uint value = (uint)(*(int*)_Val);
            while (*(int*)current != (int)value || *(int*)((nint)current + 4) != *(int*)((nint)_Val + 4))
            {
                current = (ddb.ddc*)((nint)current + 8);

                if (current == _Last)
                {
                    break;
                }
            }
        }

        return current;
    }


    /// <summary>
    /// Stores _Right into the dcn iterator and returns it.
    /// </summary>
    internal static unsafe std.dcn* sdw(std.dcn* _Iter, ddb.ddc* _Right)
    {
        *(int*)_Iter = (int)_Right;
        return _Iter;
    }


    internal static unsafe void sdx(dcz.dda* _First, dcz.dda* _Last, std.ddj* _Al)
    {
    }


    internal static unsafe void sdz(ddb.ddc* _First, ddb.ddc* _Last, std.ddm* _Al)
    {
    }


    /// <summary>
    /// Same search as sds, but it advances _First directly and never reads the tag argument.
    /// </summary>
    internal static unsafe dcz.dda* seb(dcz.dda* _First, dcz.dda* _Last,
                                        dcz.dda* _Val, std.ir tag)
    {
        if (_First != _Last)
        {
            uint value = (uint)(*(int*)_Val);
            while (*(int*)_First != (int)value ||
                   *(int*)((nint)_First + 4) != *(int*)((nint)_Val + 4))
            {
                _First = (dcz.dda*)((nint)_First + 8);

                if (_First == _Last)
                {
                    break;
                }
            }
        }

        return _First;
    }


    /// <summary>
    /// Same search as sed's dcz.dda counterpart seb, over ddb.ddc elements.
    /// </summary>
    internal static unsafe ddb.ddc* sed(ddb.ddc* _First, ddb.ddc* _Last, ddb.ddc* _Val,
                                        std.ir tag)
    {
        if (_First != _Last)
        {
            uint value = (uint)(*(int*)_Val);
            while (*(int*)_First != (int)value ||
                   *(int*)((nint)_First + 4) != *(int*)((nint)_Val + 4))
            {
                _First = (ddb.ddc*)((nint)_First + 8);

                if (_First == _Last)
                {
                    break;
                }
            }
        }

        return _First;
    }


    internal static unsafe void see(dcz.dda* first, dcz.dda* last,
                                    std.ddj* allocator, std.im tag)
    {
    }


    internal static unsafe dcz.dda* sef(dcz.dda* _Src)
    {
        return _Src;
    }


    /// <summary>
    /// Returns self unchanged; the two range arguments are not read.
    /// </summary>
    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* seg(
        std._Trivially_copyable_ptr_iterator_tag* self, dcz.dda** first,
        dcz.dda** last)
    {
        return self;
    }


    /// <summary>
    /// Writes _Src into the pointer slot at _Dest and returns _Dest.
    /// </summary>
    internal static unsafe dcz.dda** sei(dcz.dda** _Dest, dcz.dda* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }


    internal static unsafe void sej(ddb.ddc* first, ddb.ddc* last, std.ddm* allocator,
                                    std.im tag)
    {
    }


    internal static unsafe ddb.ddc* sek(ddb.ddc* _Src)
    {
        return _Src;
    }


    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* sel(
        std._Trivially_copyable_ptr_iterator_tag* self, ddb.ddc** first, ddb.ddc** last)
    {
        return self;
    }


    internal static unsafe ddb.ddc** sen(ddb.ddc** _Dest, ddb.ddc* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }


    /// <summary>
    /// Treats the object as the three-word record that seq writes. It copies the word at offset 4
    /// into offset 0 and returns it, so both words hold the same element pointer afterward.
    /// </summary>
    internal static unsafe ddb.ddc* seo(std.ddt* self)
    {
        int last = *(int*)((nint)self + 4);
        *(int*)self = last;
        return (ddb.ddc*)last;
    }


    internal static unsafe void sep(std.ddt* self)
    {
    }


    /// <summary>
    /// Initializes a three-word record: both pointer words start at _Dest, and offset 8 keeps the
    /// allocator. Because both pointers start equal, seo later returns _Dest unless offset 4 was
    /// moved in between.
    /// </summary>
    internal static unsafe std.ddt* seq(std.ddt* self, ddb.ddc* _Dest,
                                        std.ddm* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((nint)self + 4) = (int)_Dest;
        *(int*)((nint)self + 8) = (int)_Al_;

        return self;
    }


    /// <summary>
    /// Same as seo for dcz.dda records: offset 0 takes the value at offset 4, which is returned.
    /// </summary>
    internal static unsafe dcz.dda* ser(std.ddu* self)
    {
        int last = *(int*)((nint)self + 4);
        *(int*)self = last;
        return (dcz.dda*)last;
    }


    internal static unsafe void ses(std.ddu* self)
    {
    }


    /// <summary>
    /// Same initialization as seq for dcz.dda: both pointer words set to _Dest, allocator at offset
    /// 8.
    /// </summary>
    internal static unsafe std.ddu* seu(std.ddu* self, dcz.dda* _Dest, std.ddj* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((nint)self + 4) = (int)_Dest;
        *(int*)((nint)self + 8) = (int)_Al_;

        return self;
    }


    /// <summary>
    /// Element equality: 1 only when both 32-bit words match, 0 otherwise; the same test the search
    /// loops use.
    /// </summary>
    internal static unsafe int sev(dcz.dda* self, dcz.dda* rhs)
    {
        if (*(int*)self == *(int*)rhs && *(int*)((nint)self + 4) == *(int*)((nint)rhs + 4))
        {
            return 1;
        }

        return 0;
    }


    /// <summary>
    /// Same two-word equality for ddb.ddc elements.
    /// </summary>
    internal static unsafe int sew(ddb.ddc* self, ddb.ddc* rhs)
    {
        if (*(int*)self == *(int*)rhs && *(int*)((nint)self + 4) == *(int*)((nint)rhs + 4))
        {
            return 1;
        }

        return 0;
    }


    internal static unsafe dcz.dda* sex(dcz.dda* _Arg)
    {
        return _Arg;
    }


    internal static unsafe ddb.ddc* sey(ddb.ddc* _Arg)
    {
        return _Arg;
    }


    internal static unsafe dcz.dda* sfb(dcz.dda* _Arg)
    {
        return _Arg;
    }


    internal static unsafe ddb.ddc* sfd(ddb.ddc* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void sgq()
    {
        Module1.khr();
    }


    /// <summary>
    /// Reads the window handle word at offset 32 of the CWnd, returning null instead of
    /// dereferencing when self is null.
    /// </summary>
    internal static unsafe HWND__* sgr(CWnd* self)
    {
        HWND__* result;

        if (self == null)
        {
            result = null;
        }
        else
        {
            result = (HWND__*)(*(int*)((nint)self + 32));
        }

        return result;
    }


    internal static unsafe void sgv()
    {
        // Registers the string held in isf and keeps the returned message id in the static ism for
        // other code to compare against. RegisterWindowMessageA returns 0 on failure, which is
        // then what ism holds.
        Module1.ism = RegisterWindowMessageA(Module1.isf);
    }


    /// <summary>
    /// Works on the sub-object at offset 112: shn runs on it first, then uoh on the same address
    /// viewed as std.zb.
    /// </summary>
    internal static unsafe void shc(std.dfe* self)
    {
        std.dfe* member = (std.dfe*)((nint)self + 112);

        Module1.shn(member);
        Module1.uoh((std.zb*)member);
    }


    internal static unsafe int shi(NotificationHelperScheduler* self)
    {
        // Returns -1 for every self.
        return -1;
    }


    /// <summary>
    /// True when the 32-bit word at offset 100 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool shl(std.yu* self)
    {
        int flag;

        if (*(int*)((nint)self + 100) == 0)
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }

        return ((byte)flag) != 0;
    }


    /// <summary>
    /// True when the 32-bit word at offset 76 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool shq(std.yv* self)
    {
        int flag;

        if (*(int*)((nint)self + 76) == 0)
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }

        return ((byte)flag) != 0;
    }


    internal static unsafe void sjc()
    {
        Module1.khr();
    }


    /// <summary>
    /// Returns the handle word at offset 4 of the CGdiObject, or null for a null object.
    /// </summary>
    internal static unsafe void* sjd(CGdiObject* self)
    {
        void* result;

        if (self == null)
        {
            result = null;
        }
        else
        {
            result = (void*)(*(int*)((nint)self + 4));
        }

        return result;
    }


    /// <summary>
    /// Fills lpRect on the device context whose handle sits at offset 4 of the CDC, using the brush
    /// handle at offset 4 of the CBrush. A null pBrush passes a null brush handle rather than being
    /// dereferenced.
    /// </summary>
    internal static unsafe void sji(CDC* self, tagRECT* lpRect, CBrush* pBrush)
    {
        HBRUSH__* hBrush;

        if (pBrush == null)
        {
            hBrush = null;
        }
        else
        {
            hBrush = (HBRUSH__*)(*(int*)((nint)pBrush + 4));
        }

        FillRect((HDC__*)(*(int*)((nint)self + 4)), lpRect, hBrush);
    }


    /// <summary>
    /// Writes the client rectangle of the window whose handle is at offset 32 into lpRect; unlike
    /// sgr, self is not checked for null.
    /// </summary>
    internal static unsafe void sjj(CWnd* self, tagRECT* lpRect)
    {
        GetClientRect((HWND__*)(*(int*)((nint)self + 32)), lpRect);
    }


    /// <summary>
    /// Returns vwr's result for the window; lpCreateStruct is not read.
    /// </summary>
    internal static unsafe int sjk(CWnd* self, tagCREATESTRUCTA* lpCreateStruct)
    {
        return Module1.vwr(self);
    }


    /// <summary>
    /// Runs vwr on the window; the resize type and dimensions are not read.
    /// </summary>
    internal static unsafe void sjl(CWnd* self, uint nType, int cx, int cy)
    {
        Module1.vwr(self);
    }


    internal static unsafe void sjp()
    {
        // Same registration pattern as sgv: the string in iuz is registered and the id is stored
        // in ivo.
        Module1.ivo = RegisterWindowMessageA(Module1.iuz);
    }


    /// <summary>
    /// Forwards the event and its data through skw to the owner pointer stored at offset 8; a zero
    /// owner means the event is dropped.
    /// </summary>
    internal static unsafe void sjs(WorkspaceChangeHandler* self, int @event, void* data)
    {
        uint owner = (uint)(*(int*)((nint)self + 8));

        if (owner != 0U)
        {
            Module1.skw(owner, @event, data);
        }
    }


    /// <summary>
    /// Same forwarding, but through skv with the owner viewed as a VorgangsPane, so
    /// workspace-manager events reach skv below.
    /// </summary>
    internal static unsafe void sju(WorkspaceManagerChangeHandler* self, int @event, void* data)
    {
        uint owner = (uint)(*(int*)((nint)self + 8));

        if (owner != 0U)
        {
            Module1.skv((VorgangsPane*)owner, @event, data);
        }
    }


    /// <summary>
    /// Same forwarding through skx, for the owner at offset 8.
    /// </summary>
    internal static unsafe void sjw(OfficeManagerChangeHandler* self, int @event, void* data)
    {
        uint owner = (uint)(*(int*)((nint)self + 8));

        if (owner != 0U)
        {
            Module1.skx(owner, @event, data);
        }
    }


    internal static unsafe AFX_MSGMAP* sjz(VorgangsPane* self)
    {
        return Module1.ska();
    }


    /// <summary>
    /// Runs wcv on the object, then passes it to delete with size 8 only if bit 0 of flags is set.
    /// It returns self either way; e.g. flags 1 does both steps, flags 0 only wcv.
    /// </summary>
    internal static unsafe void* ske(TNotifyChange* self, uint flags)
    {
        Module1.wcv(self);

        if ((flags & 1U) != 0U)
        {
            Module1.delete((void*)self, 8U);
        }

        return (void*)self;
    }


    /// <summary>
    /// Looks up the info container through skf and returns vxe of it, or null when there is none.
    /// </summary>
    internal static unsafe CWnd* skg(VorgangsPane* self)
    {
        TInfoContainer* infoContainer;

        infoContainer = Module1.skf(self);

        if (infoContainer != null)
        {
            return Module1.vxe(infoContainer);
        }

        return null;
    }


    /// <summary>
    /// Converts both strings through ups and passes them to wdi on the info container; nothing
    /// happens if skf finds no container. data is converted before name, though wdi receives name
    /// first.
    /// </summary>
    internal static unsafe void skh(VorgangsPane* self, PtString* name, PtString* data)
    {
        TInfoContainer* infoContainer;

        infoContainer = Module1.skf(self);

        if (infoContainer != null)
        {
            sbyte* array;

            array = Module1.ups(data);

            Module1.wdi(infoContainer, Module1.ups(name), array);
        }
    }


    /// <summary>
    /// Runs vwr on the pane first, then passes the container window to wdg with origin 0,0, the new
    /// cx and cy, and a final argument 1. Without a container window, only vwr runs.
    /// </summary>
    internal static unsafe void skm(VorgangsPane* self, uint nType, int cx, int cy)
    {
        CWnd* infoContainerWnd;

        Module1.vwr((CWnd*)self);

        infoContainerWnd = Module1.skg(self);

        if (infoContainerWnd != null)
        {
            Module1.wdg(infoContainerWnd, 0, 0, cx, cy, 1);
        }
    }


    /// <summary>
    /// Rebuilds the change handler kept at offset 132. Only event 0 with non-null data whose wcm
    /// result is 1 is acted on. The old handler is then disposed, and a new one is made only when
    /// wcl yields an object that wcx accepts.
    /// </summary>
    internal static unsafe void skv(VorgangsPane* self, int @event, void* pData)
    {
        if (@event == 0 && pData != null &&
            Module1.wcm((WorkspaceManagerEventArgs*)pData) == 1)
        {
            TNotifyChange* notifyChange;

            // The word at offset 132 holds the current handler, or 0 when there is none.
            notifyChange = (TNotifyChange*)(*(int*)((nint)self + 132));

            if (notifyChange != null)
            {
                // wcv followed by delete with size 8 matches what ske does with flag bit 0 set.
                Module1.wcv(notifyChange);
                delete((void*)notifyChange, 8U);
            }

            *(int*)((nint)self + 132) = 0;

            // The slot was zeroed just above, so if no new handler is created here it does not
            // keep pointing at the disposed one.
            if (Module1.wcl((WorkspaceManagerEventArgs*)pData) != null &&
                Module1.wcx(Module1.wcl((WorkspaceManagerEventArgs*)pData)))
            {
                WorkspaceChangeHandler* workspaceChangeHandler;

                WorkspaceChangeHandler* createdHandler;

                // The 12-byte size matches the size given to delete on the failure path below.
                workspaceChangeHandler =
                    (WorkspaceChangeHandler*)Module1.@new(12U);

                // constructed stays false only if sjr throws; the finally block then passes the
                // 12-byte block to delete while the exception continues outward.
                bool constructed = false;

                try
                {
                    // If @new returned null, no construction is attempted and 0 ends up in the
                    // slot.
                    if (workspaceChangeHandler != null)
                    {
                        createdHandler =
                            Module1.sjr(workspaceChangeHandler,
                                        (TObject*)Module1.wcl((WorkspaceManagerEventArgs*)pData),
                                        self);
                    }
                    else
                    {
                        createdHandler = null;
                    }

                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        delete((void*)workspaceChangeHandler, 12U);
                    }
                }

                *(int*)((nint)self + 132) = (int)createdHandler;
            }
        }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sky(VorgangsPane* self)
    {
        // True when the byte at offset 140 is nonzero.
        return *(byte*)((nint)self + 140) != 0;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sla(std.dgs* self)
    {
        // True when the 32-bit words at offsets 0 and 4 are equal.
        return *(int*)self == *(int*)((nint)self + 4);
    }


    /// <summary>
    /// Address of the word at offset 4, as a TimerList pointer slot.
    /// </summary>
    internal static unsafe TimerList*** slc(std.dgv* self)
    {
        return (TimerList***)((nint)self + 4);
    }


    internal static unsafe TimerList*** sld(std.dgv* self)
    {
        return (TimerList***)self;
    }


    /// <summary>
    /// Iterators compare equal when their single pointer words match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sle(std.dgw* self, std.dgw* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }


    /// <summary>
    /// Builds an iterator from the last pointer at offset 4 of a dgx vector, i.e. its end position,
    /// given the first/last/end layout smg writes.
    /// </summary>
    internal static unsafe std.dgg* slf(std.dgx* self, std.dgg* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }


    /// <summary>
    /// Builds an iterator from the first pointer at offset 0, the vector's begin position.
    /// </summary>
    internal static unsafe std.dgg* slg(std.dgx* self, std.dgg* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }


    internal static unsafe void slh(std.dgx* self, dgt.dgu* _Val)
    {
        Module1.sli(self, _Val);
    }


    internal static unsafe std.dgy* sll(std.dgv* self)
    {
        return (std.dgy*)self;
    }


    internal static unsafe void slm(std.dgw* self, std.dgw* other)
    {
    }


    /// <summary>
    /// Stores _Parg as the iterator's pointer word; _Pvector is not read.
    /// </summary>
    internal static unsafe std.dgg* sln(std.dgg* self, dgt.dgu* _Parg,
                                        std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }


    /// <summary>
    /// Address of the last-pointer word at offset 4 of a dgz object.
    /// </summary>
    internal static unsafe dgt.dgu** slo(std.dgz* self)
    {
        return (dgt.dgu**)((nint)self + 4);
    }


    internal static unsafe dgt.dgu** slp(std.dgz* self)
    {
        return (dgt.dgu**)self;
    }


    internal static unsafe std.dha* slq(std.dgz* self)
    {
        return (std.dha*)self;
    }


    internal static unsafe std.dhb* slr(std.dgz* self)
    {
        return (std.dhb*)self;
    }


    internal static unsafe void sls(std.dgx* self, dgt.dgu* first,
                                    dgt.dgu* last)
    {
    }


    /// <summary>
    /// True when last (offset 4) and end (offset 8) differ, meaning the dgx vector has room for at
    /// least one more element without new storage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool slt(std.dgx* self)
    {
        int flag;
        if (*(int*)((nint)self + 8) == *(int*)((nint)self + 4))
        {
            flag = 0;
        }
        else
        {
            flag = 1;
        }

        return ((byte)flag) != 0;
    }


    internal static unsafe std.dgy* slu(std.dhc* self)
    {
        return (std.dgy*)self;
    }


    internal static unsafe std.dha* slv(std.dhd* self)
    {
        return (std.dha*)self;
    }


    internal static unsafe std.dhb* slw(std.dhd* self)
    {
        return (std.dhb*)self;
    }


    /// <summary>
    /// Same as sln for dgw iterators: stores _Parg and ignores _Pvector.
    /// </summary>
    internal static unsafe std.dgw* slx(std.dgw* self, dgt.dgu* _Parg,
                                        std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }


    /// <summary>
    /// Address of the end-pointer word at offset 8.
    /// </summary>
    internal static unsafe dgt.dgu** sly(std.dgz* self)
    {
        return (dgt.dgu**)((nint)self + 8);
    }


    internal static unsafe dgt.dgu** wxu(std.dgz* self)
    {
        return (dgt.dgu**)((nint)self + 4);
    }


    internal static unsafe std.dha* wxw(std.dgz* self)
    {
        return (std.dha*)self;
    }


    internal static unsafe std.dha* wxy(std.dhd* self)
    {
        return (std.dha*)self;
    }


    internal static unsafe std.dha* sma(std.dha* _Val)
    {
        return _Val;
    }


    internal static unsafe dgt.dgu* smb(dgt.dgu* _Arg)
    {
        return _Arg;
    }


    internal static unsafe dgt.dgu* smc(dgt.dgu* _Ptr)
    {
        return _Ptr;
    }


    /// <summary>
    /// Same buffer replacement as scq for dgt.dgu vectors. An existing buffer goes to mai with its
    /// byte capacity, then first, last and end are rewritten from _Newvec.
    /// </summary>
    internal static unsafe void smg(std.dgx* self, dgt.dgu* _Newvec,
                                    uint _Newsize, uint _Newcapacity)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0U)
        {
            mai(first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 3 << 3));
        }

        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)((int)_Newsize * 8 + (nint)_Newvec);
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)_Newvec);
    }


    /// <summary>
    /// Same growth rule as scr: capacity plus half, at least _Newsize, and only _Newsize once
    /// growth would pass 536870911.
    /// </summary>
    internal static unsafe uint smh(std.dgx* self, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint result;
        uint half = capacity >> 1;

        if (capacity <= (536870911u - half))
        {
            result = capacity + half;
            if (result < _Newsize)
            {
                result = _Newsize;
            }

            return result;
        }

        return _Newsize;
    }


    internal static unsafe void smi(std.dgx* self, dgt.dgu* _First,
                                    dgt.dgu* _Last)
    {
    }


    /// <summary>
    /// Copies through smx with the vector reinterpreted as the dhb allocator; the result is
    /// dropped.
    /// </summary>
    internal static unsafe void smj(std.dgx* self, dgt.dgu* _First,
                                    dgt.dgu* _Last, dgt.dgu* _Dest)
    {
        Module1.smx(_First, _Last, _Dest, (std.dhb*)self);
    }


    /// <summary>
    /// Same copy through smx, returning its result.
    /// </summary>
    internal static unsafe dgt.dgu* smk(std.dgx* self, dgt.dgu* _First,
                                        dgt.dgu* _Last, dgt.dgu* _Dest)
    {
        return (Module1.smx(_First, _Last, _Dest, (std.dhb*)self));
    }


    internal static unsafe uint sml(std.dgx* self)
    {
        return 536870911u;
    }


    /// <summary>
    /// Stored dgt.dgu elements: (last - first) / 8.
    /// </summary>
    internal static unsafe uint smm(std.dgx* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
    }


    internal static unsafe dgt.dgu* smn(std.dhb* self, uint _Count)
    {
        void* result;

        uint size = _Count << 3;

        if (_Count > 536870911u)
        {
            size = uint.MaxValue;
        }

        if (size >= 4096u)
        {
            result = Module1.mgg(size);
        }
        else
        {
            result = ((size != 0u) ? Module1.@new(size) : null);
        }

        return (dgt.dgu*)result;
    }


    /// <summary>
    /// Passes the block to mai with _Count times 8 bytes, matching smn.
    /// </summary>
    internal static unsafe void smo(std.dhb* self, dgt.dgu* _Ptr, uint _Count)
    {
        Module1.mai((void*)_Ptr, _Count << 3);
    }


    internal static unsafe uint smp(std.dhb* allocator)
    {
        return 536870911u;
    }


    internal static unsafe dgt.dgu** wya(std.dgz* self)
    {
        return (dgt.dgu**)((nint)self + 8);
    }


    internal static unsafe dgt.dgu** wxv(std.dgz* self)
    {
        return (dgt.dgu**)self;
    }


    internal static unsafe std.dhb* wxx(std.dgz* self)
    {
        return (std.dhb*)self;
    }


    internal static unsafe void smq(std.dgz* self)
    {
    }


    /// <summary>
    /// Tagged overload: the tag is not read, and the copy goes through smx.
    /// </summary>
    internal static unsafe void smr(std.dgx* self, dgt.dgu* _First,
                                    dgt.dgu* _Last, dgt.dgu* _Dest,
                                    std.im tag)
    {
        Module1.smx(_First, _Last, _Dest, (std.dhb*)self);
    }


    /// <summary>
    /// Capacity of the dgt.dgu vector: (end - first) / 8.
    /// </summary>
    internal static unsafe uint sms(std.dgx* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
    }


    internal static unsafe std.dhb* wxz(std.dhd* self)
    {
        return (std.dhb*)self;
    }


    /// <summary>
    /// Reads a dgg iterator's single word as a dgt.dgu pointer.
    /// </summary>
    internal static unsafe dgt.dgu* smt(std.dgg* _Iter)
    {
        return (dgt.dgu*)(*(int*)_Iter);
    }


    /// <summary>
    /// Same two-word linear search as sds over dgt.dgu elements, returning the first match or
    /// _Last.
    /// </summary>
    internal static unsafe dgt.dgu* smu(dgt.dgu* _First, dgt.dgu* _Last, dgt.dgu* _Val)
    {
        dgt.dgu* current = _First;

        if (_First != _Last)
        {
            uint value = (uint)(*(int*)_Val);
            while (*(int*)current != (int)value || *(int*)((nint)current + 4) != *(int*)((nint)_Val + 4))
            {
                current = (dgt.dgu*)((nint)current + 8);

                if (current == _Last)
                {
                    break;
                }
            }
        }

        return current;
    }


    /// <summary>
    /// Stores _Right into the dgg iterator and returns it.
    /// </summary>
    internal static unsafe std.dgg* smv(std.dgg* _Iter, dgt.dgu* _Right)
    {
        *(int*)_Iter = (int)_Right;
        return _Iter;
    }


    internal static unsafe void smw(dgt.dgu* _First, dgt.dgu* _Last, std.dhb* _Al)
    {
    }


    /// <summary>
    /// Same search as smu, advancing _First itself; the tag is not read.
    /// </summary>
    internal static unsafe dgt.dgu* smy(dgt.dgu* _First, dgt.dgu* _Last, dgt.dgu* _Val,
                                        std.ir tag)
    {
        if (_First != _Last)
        {
            uint value = (uint)(*(int*)_Val);
            while (*(int*)_First != (int)value ||
                   *(int*)((nint)_First + 4) != *(int*)((nint)_Val + 4))
            {
                _First = (dgt.dgu*)((nint)_First + 8);

                if (_First == _Last)
                {
                    break;
                }
            }
        }

        return _First;
    }


    internal static unsafe void smz(dgt.dgu* first, dgt.dgu* last,
                                    std.dhb* allocator, std.im tag)
    {
    }


    internal static unsafe dgt.dgu* sna(dgt.dgu* _Src)
    {
        return _Src;
    }


    internal static unsafe std._Trivially_copyable_ptr_iterator_tag* snb(
        std._Trivially_copyable_ptr_iterator_tag* self, dgt.dgu** first,
        dgt.dgu** last)
    {
        return self;
    }


    /// <summary>
    /// Writes _Src into the slot at _Dest and returns _Dest.
    /// </summary>
    internal static unsafe dgt.dgu** snd(dgt.dgu** _Dest, dgt.dgu* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }


    /// <summary>
    /// Copies the word at offset 4 into offset 0 of the record sng initializes and returns that
    /// pointer.
    /// </summary>
    internal static unsafe dgt.dgu* sne(std.dhh* self)
    {
        int last = *(int*)((nint)self + 4);
        *(int*)self = last;
        return (dgt.dgu*)last;
    }


    internal static unsafe void snf(std.dhh* self)
    {
    }


    /// <summary>
    /// Sets both pointer words to _Dest and stores the allocator at offset 8, the layout sne reads.
    /// </summary>
    internal static unsafe std.dhh* sng(std.dhh* self, dgt.dgu* _Dest,
                                        std.dhb* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((nint)self + 4) = (int)_Dest;
        *(int*)((nint)self + 8) = (int)_Al_;

        return self;
    }


    /// <summary>
    /// Two-word equality for dgt.dgu elements: 1 when both words match, otherwise 0.
    /// </summary>
    internal static unsafe int snh(dgt.dgu* self, dgt.dgu* rhs)
    {
        if (*(int*)self == *(int*)rhs && *(int*)((nint)self + 4) == *(int*)((nint)rhs + 4))
        {
            return 1;
        }

        return 0;
    }


    internal static unsafe dgt.dgu* sni(dgt.dgu* _Arg)
    {
        return _Arg;
    }


    internal static unsafe dgt.dgu* snk(dgt.dgu* _Arg)
    {
        return _Arg;
    }


    internal static unsafe void sow()
    {
        Module1.khr();
    }


    internal static unsafe void spa()
    {
        // Same registration pattern as sgv: the string in ixm is registered and the id is stored
        // in ixz.
        Module1.ixz = RegisterWindowMessageA(Module1.ixm);
    }


    internal static unsafe CXTPDockingPane* spb(XTP_DOCKINGPANE_INFO* self)
    {
        // The pane pointer is the first word of the info record.
        CXTPDockingPane* pane = (CXTPDockingPane*)(*(int*)self);
        return pane;
    }


    /// <summary>
    /// Only the xtpPaneTypeTabbedContainer type is built here: 448 bytes are allocated and a
    /// CAddDockingPaneTabbedContainer is constructed through spo with the layout. Every other type
    /// is passed to wdq on the base manager.
    /// </summary>
    internal static unsafe CXTPDockingPaneBase* spe(CAddDockingPaneManager* self,
                                                    XTPDockingPaneType type,
                                                    CXTPDockingPaneLayout* pLayout)
    {
        CXTPDockingPaneBase* result;

        if (type == XTPDockingPaneType.xtpPaneTypeTabbedContainer)
        {
            CAddDockingPaneTabbedContainer* addDockingPaneTabbedContainer;
            CAddDockingPaneTabbedContainer* addDockingPaneTabbedContainer2;
            addDockingPaneTabbedContainer =
                (CAddDockingPaneTabbedContainer*)Module1.@new(448U);

            // If spo throws, constructed stays false and the finally block hands the block and kdb
            // to ___CxxCallUnwindDelDtor before the exception leaves.
            bool constructed = false;

            try
            {
                if (addDockingPaneTabbedContainer != null)
                {
                    addDockingPaneTabbedContainer2 =
                        Module1.spo(addDockingPaneTabbedContainer,
                                    pLayout);
                }
                else
                {
                    addDockingPaneTabbedContainer2 = null;
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&kdb),
                        (void*)addDockingPaneTabbedContainer);
                }
            }

            // The result is the object's address plus 128, typed as CXTPDockingPaneBase. The null
            // check keeps a failed allocation from becoming address 128.
            if (addDockingPaneTabbedContainer2 != null)
            {
                result = (CXTPDockingPaneBase*)((nint)addDockingPaneTabbedContainer2 + 128);
            }
            else
            {
                result = null;
            }
        }
        else
        {
            result = Module1.wdq((CXTPDockingPaneManager*)self, type, pLayout);
        }

        return result;
    }


    /// <summary>
    /// Walks the linked list whose head pointer sits at offset 4 of the object wdp returns. Each
    /// node keeps its successor at offset 0 and a pane pointer at offset 8. Returns the first pane
    /// for which vtz gives nonzero, or null once the list ends.
    /// </summary>
    internal static unsafe CXTPDockingPane* sph(CAddDockingPaneManager* self)
    {
        __POSITION* position =
            (__POSITION*)(*(int*)((nint)Module1.wdp((CXTPDockingPaneManager*)self) + 4));

        while (position != null)
        {
            // wdp is called again on each pass, but its result is not used.
            Module1.wdp((CXTPDockingPaneManager*)self);

            aos.CNode* node = (aos.CNode*)position;
            // The successor is read before vtz runs, so the walk's position is already set for the
            // next pass whatever vtz returns.
            position = (__POSITION*)(*(int*)position);

            if (Module1.vtz(*(int*)((nint)node + 8)) != 0)
            {
                return (CXTPDockingPane*)(*(int*)((nint)node + 8));
            }
        }

        return null;
    }


    internal static unsafe CRuntimeClass* spl()
    {
        CRuntimeClass* result = Module1.wdt();
        return result;
    }


    internal static unsafe void spr(std.diw* self)
    {
        // Calls sqh with self viewed as std.diz.
        Module1.sqh((std.diz*)self);
    }


    internal static unsafe void spv(CAddDockingPaneTabbedContainer* self,
                                    uint nFlags, CPoint point)
    {
    }


    internal static unsafe void spw(CAddDockingPaneTabbedContainer* self,
                                    uint nFlags, CPoint point)
    {
    }


    /// <summary>
    /// Forwards the flags and point to wdy on the base tabbed container; spv and spw take the same
    /// arguments and do nothing.
    /// </summary>
    internal static unsafe void spx(CAddDockingPaneTabbedContainer* self,
                                    uint nFlags, CPoint point)
    {
        Module1.wdy((CXTPDockingPaneTabbedContainer*)self, nFlags, point);
    }
}
