internal partial class Module1 { internal static unsafe TModulDll** mwy(std.bkm* self, uint _Count) {
 // Byte size is the count times 4, since each element is a 4-byte pointer. Counts above 1073741823
 // would overflow that product, so the size is forced to uint.MaxValue and passed on to the
 // allocator unchanged.
 uint size = (_Count << 2);
 if (((System.UInt32) 1073741823U < (System.UInt32) _Count))
  size = uint.MaxValue;
 void* memory;
 // Requests of 4096 bytes or more go through mgg, and smaller non-zero ones through @new. A count
 // of zero yields a null pointer without any allocation call.
 if (((System.UInt32) size >= (System.UInt32) 4096U)) {
  memory = mgg(size);
 } else if (((System.UInt32) size != (System.UInt32) 0U)) {
  memory = @new(size);
 } else {
  memory = (void*) 0;
 }
 return (TModulDll**)memory; }
 internal static unsafe std.bkm* mwz(std.bkm* self) { return self; }
 internal static unsafe uint mxc(std.qy* self, uint _Newsize) {
 // Reads the buffer start at offset 0 and the capacity end at offset 8, then divides the byte span
 // by the 56-byte element size to get the capacity in elements.
 uint capacity = (uint) ((*(int*) ((nint) self + 8) - *(int*) self) / 56);
 uint half = capacity >> 1;
 // Growth is 1.5 times the current capacity. If adding half would pass the largest count,
 // 76695844, the requested size is returned as is. For example, capacity 10 gives 15: a request
 // for 12 returns 15, but a request for 20 returns 20.
 if (((System.UInt32) capacity > (System.UInt32) (76695844U - half)))
  return _Newsize;
 uint grown = half + capacity;
 if (grown >= _Newsize)
  return grown;
 else
  return _Newsize; }
 /// <summary>
 /// Relocation of 56-byte elements is handed to myv instead of a raw byte copy. mxe does the same
 /// and also returns myv's result.
 /// </summary>
 internal static unsafe void mxd(std.qy* self, TZMISApplication.TModuleInfo* _First, TZMISApplication.TModuleInfo* _Last, TZMISApplication.TModuleInfo* _Dest) { myv(_First, _Last, _Dest, (std.acd*) self); }
 internal static unsafe TZMISApplication.TModuleInfo* mxe(std.qy* self, TZMISApplication.TModuleInfo* _First, TZMISApplication.TModuleInfo* _Last, TZMISApplication.TModuleInfo* _Dest) { return myv(_First, _Last, _Dest, (std.acd*) self); }
 /// <summary>
 /// 76695844 is the largest element count whose size at 56 bytes, 4294967264, still fits in 32
 /// bits.
 /// </summary>
 internal static unsafe uint mxf(std.qy* self) { return 76695844U; }
 /// <summary>
 /// Size in elements is the span from the start at offset 0 to the last used element at offset 4,
 /// divided by 56.
 /// </summary>
 internal static unsafe uint mxg(std.qy* self) { return (uint) ((*(int*) ((nint) self + 4) - *(int*) self) / 56); }
 internal static unsafe TZMISApplication.TModuleInfo* mxh(std.acd* self, uint _Count) {
 // Same saturation scheme as the pointer allocator, but for 56-byte elements: counts above
 // 76695844 make the size uint.MaxValue.
 uint size = (_Count * 56U);
 if (((System.UInt32) 76695844U < (System.UInt32) _Count))
  size = uint.MaxValue;
 void* memory;
 if (((System.UInt32) size >= (System.UInt32) 4096U)) {
  memory = mgg(size);
 } else if (((System.UInt32) size != (System.UInt32) 0U)) {
  memory = @new(size);
 } else {
  memory = (void*) 0;
 }
 return (TZMISApplication.TModuleInfo*)memory; }
 internal static unsafe void mxj(std.bkd* self, THandler** _Newvec, uint _Newsize, uint _Newcapacity) {
 // The triple holds the start at offset 0, the end of used elements at offset 4 and the end of
 // capacity at offset 8. The old block is released with its full capacity in bytes, rounded down
 // to a multiple of 4.
 uint oldVector = (uint) (*(int*) self);
 if (((System.UInt32) oldVector != (System.UInt32) 0U)) {
  // Releasing before the three words are overwritten matters, because afterwards the old start
  // would be lost.
  mai((void*) oldVector, (uint) ((int) ((uint) (*(int*) ((nint) self + 8)) - oldVector) >> 2 << 2));
 }
 *(int*) self = (int) _Newvec;
 *(int*) ((nint) self + 4) = (int) (_Newsize * 4U + (nint) _Newvec);
 *(int*) ((nint) self + 8) = (int) (_Newcapacity * 4U + (nint) _Newvec); }
 /// <summary>
 /// The same 1.5 times growth rule as mxc, for 4-byte elements with a limit of 1073741823. For
 /// example, capacity 8 grows to 12 unless the request is larger.
 /// </summary>
 internal static unsafe uint mxk(std.bkd* self, uint _Newsize) {
 uint capacity = (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 2);
 uint half = capacity >> 1;
 if (((System.UInt32) capacity > (System.UInt32) (1073741823U - half)))
  return _Newsize;
 uint grown = half + capacity;
 if (grown >= _Newsize)
  return grown;
 else
  return _Newsize; }
 internal static unsafe void mxl(std.bkd* self, THandler** _First, THandler** _Last) { }
 /// <summary>
 /// memmove is used, so the source and destination ranges may overlap.
 /// </summary>
 internal static unsafe void mxm(std.bkd* self, THandler** _First, THandler** _Last, THandler** _Dest) { memmove((void*) _Dest, (void*) _First, (uint) ((nint) _Last - (nint) _First)); }
 internal static unsafe THandler** mxn(std.bkd* self, THandler** _First, THandler** _Last, THandler** _Dest) {
 // The byte count is taken from the pointer difference, and the returned pointer is one past the
 // last element written at the destination.
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (THandler**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe uint mxo(std.bkd* self) { return 1073741823U; }
 /// <summary>
 /// Element count of used slots: the distance from offset 0 to offset 4, shifted right by 2 to
 /// divide by the pointer size.
 /// </summary>
 internal static unsafe uint mxp(std.bkd* self) { return (uint) (*(int*) ((nint) self + 4) - *(int*) self >> 2); }
 internal static unsafe THandler** mxq(std.bko* self, uint _Count) {
 uint size = (_Count << 2);
 if (((System.UInt32) 1073741823U < (System.UInt32) _Count))
  size = uint.MaxValue;
 void* memory;
 if (((System.UInt32) size >= (System.UInt32) 4096U)) {
  memory = mgg(size);
 } else if (((System.UInt32) size != (System.UInt32) 0U)) {
  memory = @new(size);
 } else {
  memory = (void*) 0;
 }
 return (THandler**)memory; }
 /// <summary>
 /// Returns the block to mai together with its byte size, which is the count times 4, the same size
 /// the allocator computed.
 /// </summary>
 internal static unsafe void mxr(std.bko* self, THandler** _Ptr, uint _Count) { mai((void*) _Ptr, _Count << 2); }
 /// <summary>
 /// Leaves all three pointers of the triple null, which is the empty state with no allocation.
 /// </summary>
 internal static unsafe std.adu* mxs(std.adu* self) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 return self; }
 internal static unsafe std.adv* mxt(std.adv* self) { return self; }
 /// <summary>
 /// Finds the length of the null-terminated argument first, so that it can be compared against the
 /// stored length.
 /// </summary>
 internal static unsafe bool mxu(std.ie* self, sbyte* _Ptr) {
 sbyte* end = _Ptr;
 while (*end != 0)
  end = (sbyte*) ((nint) end + 1);
 sbyte* data = (sbyte*) self;
 // When the capacity word at offset 20 is 16 or more, the characters live in a separate block
 // pointed to by offset 0. Otherwise they sit inline, starting at self.
 if ((16U <= (System.UInt32) (*(int*) ((nint) self + 20))))
  data = (sbyte*) *(int*) self;
 uint length = (uint) *(int*) ((nint) self + 16);
 // A length mismatch returns false before any byte is read. For example, a stored "abc" against
 // "abcd" fails here, with 3 not equal to 4.
 if (((System.Int32) length != (System.Int32) ((nint) end - (nint) _Ptr)))
  return false;
 for (uint index = 0U; index < length; index++) {
  // Bytes are compared as unsigned values, and the first difference ends the comparison.
  if ((byte) data[index] != (byte) _Ptr[index])
   return false;
 }
 return true; }
 internal static unsafe uint mxv(std.bkm* allocator) { return 1073741823U; }
 internal static unsafe std.bkm* wpp(std.bkl* self) { return (std.bkm*) self; }
 internal static unsafe uint mxw(std.acd* allocator) { return 76695844U; }
 internal static unsafe std.acd* wnb(std.acb* self) { return (std.acd*) self; }
 internal static unsafe uint mxx(std.bko* allocator) { return 1073741823U; }
 internal static unsafe THandler*** wqd(std.bkn* self) {
  return (THandler***) ((nint) self + 8);
 }
 internal static unsafe THandler*** wqq(std.bkn* self) {
  return (THandler***) self;
 }
 internal static unsafe std.bko* wpr(std.bkn* self) { return (std.bko*) self; }
 internal static unsafe void mxy(std.bkn* self) { }
 internal static unsafe uint mxz(std.bkq* allocator) { return 82595524U; }
 internal static unsafe std.bkq* wpt(std.bkp* self) { return (std.bkq*) self; }
 internal static unsafe uint mya(std.bkt* allocator) { return 1073741823U; }
 internal static unsafe std.bkt* wpx(std.bkr* self) { return (std.bkt*) self; }
 internal static unsafe void myb(std.bkg* self, TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest, std.im tag) { memmove((void*) _Dest, (void*) _First, (uint) ((nint) _Last - (nint) _First)); }
 internal static unsafe void myc(std.bkh* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _First, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Last, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Dest, std.im tag) { myt(_First, _Last, _Dest, (std.bkq*) self); }
 internal static unsafe void myd(std.bke* self, TModulDll** _First, TModulDll** _Last, TModulDll** _Dest, std.im tag) { memmove((void*) _Dest, (void*) _First, (uint) ((nint) _Last - (nint) _First)); }
 internal static unsafe void mye(std.qy* self, TZMISApplication.TModuleInfo* _First, TZMISApplication.TModuleInfo* _Last, TZMISApplication.TModuleInfo* _Dest, std.im tag) { myv(_First, _Last, _Dest, (std.acd*) self); }
 internal static unsafe void myf(std.bkd* self, THandler** _First, THandler** _Last, THandler** _Dest, std.im tag) { memmove((void*) _Dest, (void*) _First, (uint) ((nint) _Last - (nint) _First)); }
 /// <summary>
 /// Capacity in elements: the distance from offset 0 to the capacity end at offset 8, divided by 4.
 /// </summary>
 internal static unsafe uint myg(std.bkd* self) { return (uint) (*(int*) ((nint) self + 8) - *(int*) self >> 2); }
 internal static unsafe std.adv* myh(std.adv* self, std.adv* _Al) { return self; }
 /// <summary>
 /// The triple is cleared first, so every return path leaves it in a consistent state.
 /// </summary>
 internal static unsafe bool myi(std.qa* self, uint _Newcapacity) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 // A zero capacity keeps the triple empty and returns false, and nothing is allocated.
 if (((System.UInt32) _Newcapacity == (System.UInt32) 0U)) {
  return false;
 } else {
  if (((System.UInt32) 1073741823U < (System.UInt32) _Newcapacity)) {
   // Counts above 1073741823 call mda before any allocation is attempted.
   mda();
  }
  int* buffer = mdh(unchecked ((std.adv*) self), _Newcapacity);
  *(int*) self = (int) buffer;
  *(int*) ((nint) self + 4) = (int) buffer;
  *(int*) ((nint) self + 8) = (int) (_Newcapacity * 4U + (nint) buffer);
  return true;
 } }
 internal static unsafe std.bkm* wpy(std.bld* self) { return (std.bkm*) self; }
 internal static unsafe std.acd* wny(std.aen* self) { return (std.acd*) self; }
 internal static unsafe std.bko* wqc(std.blf* self) { return (std.bko*) self; }
 internal static unsafe std.bkq* wqf(std.blh* self) { return (std.bkq*) self; }
 internal static unsafe std.bkt* wqk(std.blj* self) { return (std.bkt*) self; }
 internal static unsafe std._Really_trivial_ptr_iterator_tag* myj(std._Really_trivial_ptr_iterator_tag* self, TInfoContainer*** first, TInfoContainer*** last) { return self; }
 /// <summary>
 /// The tag argument only selects this overload. The copy itself is a plain memmove, and the end of
 /// the destination range is returned.
 /// </summary>
 internal static unsafe TInfoContainer** myk(TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest, std._Trivially_copyable_ptr_iterator_tag tag) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TInfoContainer**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe std.bkm* myl(std.bkm* _Arg) { return _Arg; }
 /// <summary>
 /// The allocator argument is not stored. Only the three pointer words are cleared.
 /// </summary>
 internal static unsafe std.bld* mym(std.bld* self, std._One_then_variadic_args_t tag, std.bkm* _Val1) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 return self; }
 internal static unsafe std.acd* myn(std.acd* _Arg) { return _Arg; }
 internal static unsafe std.aen* myo(std.aen* self, std._One_then_variadic_args_t tag, std.acd* _Val1) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 return self; }
 internal static unsafe void myp(TInfoContainer** first, TInfoContainer** last, std.bkt* allocator, std.im tag) { }
 internal static unsafe void myr(TModulDll** first, TModulDll** last, std.bkm* allocator, std.im tag) { }
 internal static unsafe TInfoContainer** mys(TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest, std.bkt* _Al) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TInfoContainer**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe TModulDll** myu(TModulDll** _First, TModulDll** _Last, TModulDll** _Dest, std.bkm* _Al) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TModulDll**) ((int) byteCount + (nint) _Dest); }
 /// <summary>
 /// Saturating byte size for 56-byte elements. A count of 2 gives 112, and any count above 76695844
 /// gives uint.MaxValue, so the product never wraps to a small value.
 /// </summary>
 internal static uint myw(uint _Count) {
 uint size = (_Count * 56U);
 uint result;
 if (((System.UInt32) 76695844U >= (System.UInt32) _Count))
  result = size;
 else
  result = uint.MaxValue;
 size = result;
 return size; }
 internal static unsafe void myx(THandler** _First, THandler** _Last, std.bko* _Al) { }
 internal static unsafe THandler** myy(THandler** _First, THandler** _Last, THandler** _Dest, std.bko* _Al) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (THandler**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe std.adt* myz(std.adt* self, std.adv* _Al) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 return self; }
 internal static unsafe int* mza(std.qa* self, int* _First, int* _Last, int* _Dest) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (int*) ((int) byteCount + (nint) _Dest); }
 /// <summary>
 /// Sizes are compared first, so two buffers with equal prefixes but different lengths are unequal.
 /// Zero sizes compare equal without reading either pointer.
 /// </summary>
 internal static unsafe bool mzb(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size) {
 if (((System.UInt32) _Left_size != (System.UInt32) _Right_size))
  return false;
 for (uint index = 0U; index < _Left_size; index++) {
  if ((byte) _Left[index] != (byte) _Right[index])
   return false;
 }
 return true; }
 internal static unsafe TInfoContainer** mzc(TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TInfoContainer**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe TInfoContainer** mze(TInfoContainer** _Src) { return _Src; }
 internal static unsafe TInfoContainer** mzf(TInfoContainer** _First, TInfoContainer** _Last, TInfoContainer** _Dest, std.bkt* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.im tag) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TInfoContainer**) ((int) byteCount + (nint) _Dest); }
 /// <summary>
 /// Writes the pointer into the destination slot and returns that slot.
 /// </summary>
 internal static unsafe TInfoContainer*** mzg(TInfoContainer*** _Dest, TInfoContainer** _Src) {
 *(int*) _Dest = (int) _Src;
 return _Dest; }
 internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* mzh(Dorrinex.CLI.TsenitIntegration.SQLParameter* _Src) { return _Src; }
 internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter** mzk(Dorrinex.CLI.TsenitIntegration.SQLParameter** _Dest, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Src) {
 *(int*) _Dest = (int) _Src;
 return _Dest; }
 internal static unsafe TModulDll** mzl(TModulDll** _Src) { return _Src; }
 internal static unsafe std._Really_trivial_ptr_iterator_tag* mzm(std._Really_trivial_ptr_iterator_tag* self, TModulDll*** first, TModulDll*** last) { return self; }
 internal static unsafe TModulDll** mzn(TModulDll** _First, TModulDll** _Last, TModulDll** _Dest, std.bkm* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.im tag) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TModulDll**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe TModulDll*** mzo(TModulDll*** _Dest, TModulDll** _Src) {
 *(int*) _Dest = (int) _Src;
 return _Dest; }
 internal static unsafe TZMISApplication.TModuleInfo* mzp(TZMISApplication.TModuleInfo* _Src) { return _Src; }
 internal static unsafe TZMISApplication.TModuleInfo** mzs(TZMISApplication.TModuleInfo** _Dest, TZMISApplication.TModuleInfo* _Src) {
 *(int*) _Dest = (int) _Src;
 return _Dest; }
 internal static unsafe void mzt(THandler** first, THandler** last, std.bko* allocator, std.im tag) { }
 internal static unsafe THandler** mzu(THandler** _Src) { return _Src; }
 internal static unsafe std._Really_trivial_ptr_iterator_tag* mzv(std._Really_trivial_ptr_iterator_tag* self, THandler*** first, THandler*** last) { return self; }
 internal static unsafe THandler** mzw(THandler** _First, THandler** _Last, THandler** _Dest, std.bko* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.im tag) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (THandler**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe THandler*** mzx(THandler*** _Dest, THandler** _Src) {
 *(int*) _Dest = (int) _Src;
 return _Dest; }
 internal static unsafe std.adv* mzy(std.adv* _Arg) { return _Arg; }
 internal static unsafe std.agi* mzz(std.agi* self, std._One_then_variadic_args_t tag, std.adv* _Val1) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 return self; }
 internal static unsafe int* naa(int* _First, int* _Last, int* _Dest, std.adv* _Al) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (int*) ((int) byteCount + (nint) _Dest); }
 internal static unsafe TZMISApplication.TModuleInfo* nac(std.bmc* self) {
 // Copies the current position held at offset 4 into offset 0, so both slots agree, and returns
 // that position.
 TZMISApplication.TModuleInfo* current = (TZMISApplication.TModuleInfo*) *(int*) ((nint) self + 4);
 *(TZMISApplication.TModuleInfo**) self = current;
 return current; }
 /// <summary>
 /// Starts with both positions at the destination, which marks an empty range, and keeps the
 /// allocator pointer at offset 8.
 /// </summary>
 internal static unsafe std.bmc* nae(std.bmc* self, TZMISApplication.TModuleInfo* _Dest, std.acd* _Al_) {
 *(int*) self = (int) _Dest;
 *(int*) ((nint) self + 4) = (int) _Dest;
 *(int*) ((nint) self + 8) = (int) _Al_;
 return self; }
 internal static unsafe Dorrinex.CLI.TsenitIntegration.SQLParameter* naf(std.bme* self) {
 Dorrinex.CLI.TsenitIntegration.SQLParameter* current = (Dorrinex.CLI.TsenitIntegration.SQLParameter*) *(int*) ((nint) self + 4);
 *(Dorrinex.CLI.TsenitIntegration.SQLParameter**) self = current;
 return current; }
 internal static unsafe std.bme* nah(std.bme* self, Dorrinex.CLI.TsenitIntegration.SQLParameter* _Dest, std.bkq* _Al_) {
 *(int*) self = (int) _Dest;
 *(int*) ((nint) self + 4) = (int) _Dest;
 *(int*) ((nint) self + 8) = (int) _Al_;
 return self; }
 internal static unsafe TZMISApplication.TModuleInfo* nai(TZMISApplication.TModuleInfo* _Arg) { return _Arg; }
 internal static unsafe TModulDll** nak(TModulDll** _First, TModulDll** _Last, TModulDll** _Dest) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (TModulDll**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe void nal(std.bmc* self, TZMISApplication.TModuleInfo* value) {
 // Builds the value through wqp at the current position and then advances by one 56-byte element.
 // The position at offset 4 therefore always marks the end of what has been built so far.
 wqp((TZMISApplication.TModuleInfo*) *(int*) ((nint) self + 4), value);
 *(int*) ((nint) self + 4) = *(int*) ((nint) self + 4) + 56; }
 internal static unsafe THandler** nam(THandler** _First, THandler** _Last, THandler** _Dest) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (THandler**) ((int) byteCount + (nint) _Dest); }
 internal static unsafe std._Really_trivial_ptr_iterator_tag* nan(std._Really_trivial_ptr_iterator_tag* self, int** first, int** last) { return self; }
 internal static unsafe int* nao(int* _First, int* _Last, int* _Dest, std.adv* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.im tag) {
 uint byteCount = (uint) ((nint) _Last - (nint) _First);
 memmove((void*) _Dest, (void*) _First, byteCount);
 return (int*) ((int) byteCount + (nint) _Dest); }
 internal static unsafe TZMISApplication.TModuleInfo* nap(TZMISApplication.TModuleInfo* _Arg) { return _Arg; }
 /// <summary>
 /// The allocator argument is unused here. Construction at the given address is done entirely by
 /// wqp.
 /// </summary>
 internal static unsafe void naq(std.acd* allocator, TZMISApplication.TModuleInfo* _Ptr, TZMISApplication.TModuleInfo* value) { wqp(_Ptr, value); }
 /// <summary>
 /// Takes over the three pointers of the source and then nulls them in the source. The buffer ends
 /// up owned by exactly one object, and the source is left empty.
 /// </summary>
 internal static unsafe std.qa* wqr(std.qa* self, std.qa* _Right) {
 *(int*) self = *(int*) _Right;
 *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
 *(int*) ((nint) self + 8) = *(int*) ((nint) _Right + 8);
 *(int*) _Right = 0;
 *(int*) ((nint) _Right + 4) = 0;
 *(int*) ((nint) _Right + 8) = 0;
 return self; }
 /// <summary>
 /// Same transfer as wqr, without returning self. The tag only selects this overload.
 /// </summary>
 internal static unsafe void nas(std.qa* self, std.qa* _Right, std.im tag) {
 *(int*) self = *(int*) _Right;
 *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
 *(int*) ((nint) self + 8) = *(int*) ((nint) _Right + 8);
 *(int*) _Right = 0;
 *(int*) ((nint) _Right + 4) = 0;
 *(int*) ((nint) _Right + 8) = 0; }
 internal static unsafe void nat(std.adt* self, std.adt* _Right) { }
 internal static unsafe std.adv* nau(std.adv* _Arg) { return _Arg; }
 internal static unsafe std.qa* nav(std.qa* _Arg) { return _Arg; }
 internal static unsafe void nch() {
  khr();
 }
 /// <summary>
 /// Posts the message to the window handle stored at offset 32 of the window object. It returns
 /// right away, without waiting for the message to be handled.
 /// </summary>
 internal static unsafe int nci(CWnd* window, uint message, uint wParam, int lParam) { return PostMessageA(*(int*) ((nint) window + 32), message, wParam, lParam); }
 /// <summary>
 /// The active window handle is passed to uwt, and its result is returned as the window object.
 /// </summary>
 internal static unsafe CWnd* ncj() { return uwt(GetActiveWindow()); }
 internal static unsafe std.ne* kky(std.ne* self) { return self; }
 internal static unsafe short* wpl(PtDate* self) { return (short*) self; }
 /// <summary>
 /// Day byte at offset 3. The layout is set by ncp: a 16-bit year at offset 0, the month at offset
 /// 2 and the day at offset 3.
 /// </summary>
 internal static unsafe sbyte* wpm(PtDate* self) { return (sbyte*) ((nint) self + 3); }
 /// <summary>
 /// Month byte at offset 2.
 /// </summary>
 internal static unsafe sbyte* wpn(PtDate* self) { return (sbyte*) ((nint) self + 2); }
 internal static unsafe PtDate* ncp(PtDate* self, short y, sbyte m, sbyte d) {
  *(short*) self = y;
  *(sbyte*) ((nint) self + 2) = m;
  *(sbyte*) ((nint) self + 3) = d;
  return self; }
 internal static unsafe void ncq() {
  // Registers a window message named by the string at gjk and stores its id in gjt. Per Windows
  // rules, the same string yields the same id in every process, and 0 means failure.
  gjt = RegisterWindowMessageA(unchecked ((sbyte*) gjk));
 }
 internal static unsafe bool ncr(sbyte* _Byte, _iobuf* _File) {
 // fgetc returns an int, so end of file or an error (-1) stays distinct from a 0xFF byte.
 int value = fgetc(_File);
 // On -1 the output byte is left untouched and false is returned.
 if (((System.Int32 ) value == (System.Int32 ) (- 1))) {
  return false;
 } else {
  *_Byte = (System.SByte) value;
  return true;
 } }
 internal static unsafe bool ncs(sbyte _Byte, _iobuf* _File) {
 // fputc returns -1 on failure, and that is mapped to false.
 return fputc(((System.Int32 ) _Byte), _File) != (- 1); }
 internal static unsafe bool nct(sbyte* _Byte, _iobuf* _File) {
 // The byte is widened as unsigned before the push-back. A stored -1 (0xFF) becomes 255, which
 // ungetc accepts, instead of -1, which it would reject.
 return ungetc((byte) (*_Byte), _File) != (- 1); }
 /// <summary>
 /// Returns the 32-bit count kept at offset 8 of the list.
 /// </summary>
 internal static unsafe int ncu(TPtrList* self) { return *(int*) ((nint) self + 8); }
 internal static unsafe void ncv(Microsoft.VisualC.MFC.CWinFormsControlSite* self, object sender, System.EventArgs e) {
  // The incoming pointer lies 240 bytes into the enclosing object, so it is moved back to that
  // object's start before veb is called.
  veb(unchecked ((Microsoft.VisualC.MFC.CWinFormsControlSite*) ((nint) self - 240L)));
 }
 internal static unsafe void ncw(Microsoft.VisualC.MFC.CWinFormsControlSite* self, object sender, System.EventArgs e) {
  // Same 240-byte adjustment, but the result is treated as a COleControlSite for vbw.
  vbw(unchecked ((COleControlSite*) ((nint) self - 240L)));
 }
 /// <summary>
 /// Sets the 32-bit field at offset 616 of the client object to 1.
 /// </summary>
 internal static unsafe void ncx(TMandant* self) { *(int*) ((nint) self + 616) = 1; }
 internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo* ncy(DORRINEX.BSTOOL.TsenitDocumentInfo* self) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 *(int*) ((nint) self + 8) = 0;
 *(int*) ((nint) self + 12) = 0;
 *(int*) ((nint) self + 16) = 0;
 *(int*) ((nint) self + 20) = 0;
 *(int*) ((nint) self + 24) = 0;
 *(int*) ((nint) self + 28) = 0;
 *(int*) ((nint) self + 32) = 0;
 *(int*) ((nint) self + 36) = 0;
 *(int*) ((nint) self + 40) = 0;
 *(sbyte*) ((nint) self + 44) = 0;
 std.pi* list = (std.pi*) ((nint) self + 48);
 *(int*) list = 0;
 *(int*) ((nint) list + 4) = 0;
 *(int*) list = npz(unchecked ((std.acy*) list));
 return self; }
 internal static unsafe bool ncz(DORRINEX.BSTOOL.TsenitDocumentInfo* self) {
 bool isEmpty;
 // The document counts as empty only when the fields at offsets 4, 20 and 8 are all zero. The
 // non-short-circuit & reads all three every time.
 if ((((*(int*) ((nint) self + 4) == 0) & (*(int*) ((nint) self + 20) == 0)) & (*(int*) ((nint) self + 8) == 0))) {
  isEmpty = true;
 } else {
  isEmpty = false;
 }
 return isEmpty; }
 internal static unsafe void nda(std.pi* self) { nga(((std.re*) self)); }
 internal static unsafe void ndc(TCreateWJCommand* self, PtString* anbindung, PtString* optionen) {
  // Stores the connection text at offset 16 and the options text at offset 24, each through upi.
  upi(((PtString*) ((nint) self + 16)), anbindung);
  upi(((PtString*) ((nint) self + 24)), optionen);
 }
 internal static unsafe TMandantenExport.Project* ndd(TMandantenExport.Project* self, TMandantenExport.Project* rhs) {
 // Copying onto itself is skipped. Otherwise the two 32-bit fields and the byte at offset 8 are
 // copied.
 if (((nint) self != (nint) rhs)) {
  *(int*) self = *(int*) rhs;
  *(int*) ((nint) self + 4) = *(int*) ((nint) rhs + 4);
  *(byte*) ((nint) self + 8) = *(byte*) ((nint) rhs + 8);
 }
 return self; }
 internal static unsafe TMandantenExport.Project* nde(TMandantenExport.Project* self, TMandantenExport.Project* rhs) {
 if (((nint) self != (nint) rhs)) {
  *(int*) self = *(int*) rhs;
  *(int*) ((nint) self + 4) = *(int*) ((nint) rhs + 4);
  *(byte*) ((nint) self + 8) = *(byte*) ((nint) rhs + 8);
 }
 return self; }
 internal static int ConvertKontenrahmen(int original) {
 int result;
 // Only value 82 is remapped, to 45. For example, 82 returns 45, and 12 returns 12.
 if ((original != 82)) {
  result = (original);
 } else {
  result = 45;
 }
 return result; }
 internal static unsafe ProjectData* ndh(ProjectData* self, int projectId, int year) {
 *(int*) self = projectId;
 *(int*) ((nint) self + 4) = year;
 return self; }
 internal static unsafe void ndi() {
  // Registers ndj to run when the program exits, through _atexit_m.
  _atexit_m((delegate*<void>) (&ndj));
 }
 internal static unsafe void ReleaseHook() {
  // Each of the three hooks is removed only if it is set, and its handle is nulled afterwards.
  // Calling this function again is then harmless.
  if (gjn != (void*) 0L) {
   UnhookWindowsHookEx(gjn);
   gjn = (void*) 0;
  }
  if (gjd != (void*) 0L) {
   UnhookWindowsHookEx(gjd);
   gjd = (void*) 0;
  }
  if (gju != (void*) 0L) {
   UnhookWindowsHookEx(gju);
   gju = (void*) 0;
  }
  ((System.Diagnostics.TraceSource) Dorrinex.CLI.Base.Static.Trace).TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RelaseHook");
 }
 internal static unsafe void ndk(std.bnu* self) { nfd(((std.bog*) self)); }
 /// <summary>
 /// Copies the eleven 32-bit fields and the flag byte field by field, then hands the embedded list
 /// at offset 48 to nkr instead of copying its words.
 /// </summary>
 internal static unsafe DORRINEX.BSTOOL.TsenitDocumentInfo* ndl(DORRINEX.BSTOOL.TsenitDocumentInfo* self, DORRINEX.BSTOOL.TsenitDocumentInfo* other) {
 *(int*) self = *(int*) other;
 *(int*) ((nint) self + 4) = *(int*) ((nint) other + 4);
 *(int*) ((nint) self + 8) = *(int*) ((nint) other + 8);
 *(int*) ((nint) self + 12) = *(int*) ((nint) other + 12);
 *(int*) ((nint) self + 16) = *(int*) ((nint) other + 16);
 *(int*) ((nint) self + 20) = *(int*) ((nint) other + 20);
 *(int*) ((nint) self + 24) = *(int*) ((nint) other + 24);
 *(int*) ((nint) self + 28) = *(int*) ((nint) other + 28);
 *(int*) ((nint) self + 32) = *(int*) ((nint) other + 32);
 *(int*) ((nint) self + 36) = *(int*) ((nint) other + 36);
 *(int*) ((nint) self + 40) = *(int*) ((nint) other + 40);
 *(bool*) ((nint) self + 44) = *(bool*) ((nint) other + 44);
 nkr(((std.re*) ((nint) self + 48)), ((std.re*) ((nint) other + 48)));
 return self; }
 internal static unsafe bool DocumentSort(CDocument* p1, CDocument* p2) {
  // Orders documents by address, compared as unsigned values. This gives a strict ordering in
  // which no document is less than itself.
  return (nuint) p1 < (nuint) p2;
 }
 /// <summary>
 /// Clears the two 32-bit fields of the list.
 /// </summary>
 internal static unsafe schemenliste* ndm(schemenliste* self) {
 *(int*) self = 0;
 *(int*) ((nint) self + 4) = 0;
 return self; }
}
