/*
 * Provides the raw-memory helpers behind three native vector-like containers, holding 216-byte
 * configuration records, 440-byte message descriptions and 24-byte strings, along with the module
 * entry points a host calls to open and close an exchange handler, react to Mandant changes and
 * answer capability queries. Every container helper reads the same three-word header at offsets 0,
 * 4 and 8: the first element, one past the last element, and one past the allocated end. Size,
 * capacity, growth, reallocation and teardown all depend on that layout and on the per-element
 * stride. Iterators are a single stored address advanced by the element size. Most entry points
 * delegate to other Module1 members or return fixed status codes, and a few consult an integer at
 * offset 252 of the module object.
 */
using Dorrinex.Configuration;
using Dorrinex.ModelSystem.Common.Core.MetaData;
using Dorrinex.ModelSystem.Core.Version;
using Dorrinex.ModelSystem.Runtime.Core;
using Dorrinex.Service.MessageGateway.LegacyClient;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// Equality compares only the single stored address word, with no bounds or owning-vector
    /// check.
    /// </summary>
    internal static unsafe bool PortalConfigConstIteratorEquals(std.PortalConfigConstIterator* iterator, std.PortalConfigConstIterator* right)
    {
        return *(int*)iterator == *(int*)right;
    }

    /// <summary>
    /// Dereference reinterprets the stored 32-bit word as the element address; nothing checks
    /// whether it is an end position, so the caller must not dereference one.
    /// </summary>
    internal static unsafe PortalClientConfiguration* PortalConfigConstIteratorDereference(std.PortalConfigConstIterator* iterator)
    {
        return (PortalClientConfiguration*)*(int*)iterator;
    }

    /// <summary>
    /// Advancing moves the stored address by one 216-byte record. Tidy, DestroyRange, Size and
    /// Capacity use the same stride, so every 216 in this file must change together. Example: an
    /// iterator at 0x1000 moves to 0x10D8.
    /// </summary>
    internal static unsafe std.PortalConfigIterator* PortalConfigIteratorIncrement(std.PortalConfigIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 216;
        return iterator;
    }

    /// <summary>
    /// Only the element address is kept; the vector argument is ignored, so the iterator carries no
    /// link back to its container.
    /// </summary>
    internal static unsafe std.PortalConfigIterator* PortalConfigIteratorConstruct(std.PortalConfigIterator* iterator, PortalClientConfiguration* pointer, std._Container_base0* vector)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Returns the address of the header's second word, the one-past-the-last-element pointer that
    /// Size measures against the first word.
    /// </summary>
    internal static unsafe PortalClientConfiguration** PortalConfigVectorValLast(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)((byte*)values + 4);
    }

    /// <summary>
    /// The header's first word is the element array's start, and it is 0 for a vector that has
    /// never allocated; Tidy and ChangeArray test for that before freeing.
    /// </summary>
    internal static unsafe PortalClientConfiguration** PortalConfigVectorValFirst(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)values;
    }

    /// <summary>
    /// The storage and allocator views share the header's start address, so the allocator occupies
    /// no bytes of its own and these casts are interchangeable.
    /// </summary>
    internal static unsafe std.PortalConfigStorage* PortalConfigVectorValStorage(std.PortalConfigVectorVal* values)
    {
        return (std.PortalConfigStorage*)values;
    }

    internal static unsafe std.PortalConfigAllocator* PortalConfigVectorValAllocator(std.PortalConfigVectorVal* values)
    {
        return (std.PortalConfigAllocator*)values;
    }

    /// <summary>
    /// Zeroing all three words gives an empty vector with no block: size and capacity both compute
    /// to 0, and Tidy skips freeing because the first word is 0.
    /// </summary>
    internal static unsafe std.PortalConfigVectorVal* PortalConfigVectorValConstruct(std.PortalConfigVectorVal* values)
    {
        *(int*)values = 0;
        *(int*)((byte*)values + 4) = 0;
        *(int*)((byte*)values + 8) = 0;
        return values;
    }

    /// <summary>
    /// String iterators use the same single-address scheme with a 24-byte stride, the size of one
    /// string object as read by StringContentEquals.
    /// </summary>
    internal static unsafe bool StringConstIteratorEquals(std.StringConstIterator* iterator, std.StringConstIterator* right)
    {
        return *(int*)iterator == *(int*)right;
    }

    internal static unsafe std.StdString* StringConstIteratorDereference(std.StringConstIterator* iterator)
    {
        return (std.StdString*)*(int*)iterator;
    }

    /// <summary>
    /// Example: advancing from 0x2000 yields 0x2018, the next string object.
    /// </summary>
    internal static unsafe std.StringIterator* StringIteratorIncrement(std.StringIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 24;
        return iterator;
    }

    internal static unsafe std.StringIterator* StringIteratorConstruct(std.StringIterator* iterator, std.StdString* pointer, std._Container_base0* vector)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    internal static unsafe void PortalConfigVectorOrphanRange(std.PortalConfigVector* vector, PortalClientConfiguration* first, PortalClientConfiguration* last)
    {
    }

    /// <summary>
    /// Teardown destroys each live record in [first, last), then frees the block sized by capacity,
    /// and finally zeroes the header so a second call sees first == 0 and does nothing. Slots
    /// between last and end hold no constructed records, so only the live range is destroyed.
    /// </summary>
    internal static unsafe void PortalConfigVectorTidy(std.PortalConfigVector* vector)
    {
        uint first = (uint)*(int*)vector;
        if (first != 0u)
        {
            PortalClientConfiguration* last = (PortalClientConfiguration*)*(int*)((byte*)vector + 4);
            PortalClientConfiguration* current = (PortalClientConfiguration*)first;
            while (current != last)
            {
                DestroyPortalClientConfiguration(current);
                current = (PortalClientConfiguration*)((byte*)current + 216);
            }
            // The array start is read again from the header after the destroy loop, and that value
            // is what gets freed.
            first = (uint)*(int*)vector;
            // Example: first at 0x1000 and end at 0x1870 give (2160 / 216) * 216 = 10 records, so
            // 2160 bytes are passed to DeallocateBlock.
            DeallocateBlock((void*)first, (uint)((*(int*)((byte*)vector + 8) - (int)first) / 216 * 216));
            *(int*)vector = 0;
            *(int*)((byte*)vector + 4) = 0;
            *(int*)((byte*)vector + 8) = 0;
        }
    }

    /// <summary>
    /// True when end and last differ, meaning at least one more record fits without reallocating.
    /// On a zeroed vector both words are 0, so an unallocated vector reports no spare room.
    /// </summary>
    internal static unsafe bool PortalConfigVectorHasUnusedCapacity(std.PortalConfigVector* vector)
    {
        return *(int*)((byte*)vector + 8) != *(int*)((byte*)vector + 4);
    }

    internal static unsafe std.MessageDescriptionStorage* MessageDescriptionPairStorage(std.MessageDescriptionPair* pair)
    {
        return (std.MessageDescriptionStorage*)pair;
    }

    internal static unsafe void MessageDescriptionIteratorCopy(std.MessageDescriptionIterator* iterator, std.MessageDescriptionIterator* source)
    {
    }

    /// <summary>
    /// Message description iterators step 440 bytes, matching the divisor in
    /// MessageDescriptionVectorCapacity and the multiplier in its allocator's deallocate.
    /// </summary>
    internal static unsafe std.MessageDescriptionIterator* MessageDescriptionIteratorIncrement(std.MessageDescriptionIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 440;
        return iterator;
    }

    internal static unsafe std.MessageDescriptionIterator* MessageDescriptionIteratorConstruct(std.MessageDescriptionIterator* iterator, DorrinexMessageDescription* pointer, std._Container_base0* vector)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Returns the header's third word, the end-of-allocation pointer that capacity calculations
    /// subtract the first word from.
    /// </summary>
    internal static unsafe DorrinexMessageDescription** MessageDescriptionVectorValEnd(std.MessageDescriptionVectorVal* values)
    {
        return (DorrinexMessageDescription**)((byte*)values + 8);
    }

    internal static unsafe std.MessageDescriptionStorage* MessageDescriptionVectorValStorage(std.MessageDescriptionVectorVal* values)
    {
        return (std.MessageDescriptionStorage*)values;
    }

    internal static unsafe std.MessageDescriptionAllocator* MessageDescriptionVectorValAllocator(std.MessageDescriptionVectorVal* values)
    {
        return (std.MessageDescriptionAllocator*)values;
    }

    internal static unsafe void MessageDescriptionVectorValDestroy(std.MessageDescriptionVectorVal* values)
    {
    }

    internal static unsafe std.PortalConfigStorage* PortalConfigPairStorage(std.PortalConfigPair* pair)
    {
        return (std.PortalConfigStorage*)pair;
    }

    internal static unsafe std.PortalConfigAllocator* PortalConfigPairAllocator(std.PortalConfigPair* pair)
    {
        return (std.PortalConfigAllocator*)pair;
    }

    internal static unsafe void PortalConfigConstIteratorCopy(std.PortalConfigConstIterator* iterator, std.PortalConfigConstIterator* source)
    {
    }

    /// <summary>
    /// Const and non-const iterators share one layout and the same 216-byte step, so either can be
    /// built from the other's stored address.
    /// </summary>
    internal static unsafe std.PortalConfigConstIterator* PortalConfigConstIteratorIncrement(std.PortalConfigConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 216;
        return iterator;
    }

    internal static unsafe std.PortalConfigConstIterator* PortalConfigConstIteratorConstruct(std.PortalConfigConstIterator* iterator, PortalClientConfiguration* pointer, std._Container_base0* vector)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// The const and non-const End accessors return the same address; const-ness only changes how
    /// the caller may use it.
    /// </summary>
    internal static unsafe PortalClientConfiguration** PortalConfigVectorValEnd(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)((byte*)values + 8);
    }

    internal static unsafe PortalClientConfiguration** PortalConfigVectorValEndConst(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)((byte*)values + 8);
    }

    internal static unsafe PortalClientConfiguration** PortalConfigVectorValLastConst(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)((byte*)values + 4);
    }

    internal static unsafe void PortalConfigVectorValDestroy(std.PortalConfigVectorVal* values)
    {
    }

    internal static unsafe void StringConstIteratorCopy(std.StringConstIterator* iterator, std.StringConstIterator* source)
    {
    }

    internal static unsafe std.StringConstIterator* StringConstIteratorIncrement(std.StringConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 24;
        return iterator;
    }

    internal static unsafe std.StringConstIterator* StringConstIteratorConstruct(std.StringConstIterator* iterator, std.StdString* pointer, std._Container_base0* vector)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Destroys each record from first up to but not including last, stepping 216 bytes, without
    /// freeing memory. The precondition is that last lies a whole number of records after first,
    /// because the loop stops only on exact equality.
    /// </summary>
    internal static unsafe void PortalConfigVectorDestroyRange(std.PortalConfigVector* vector, PortalClientConfiguration* first, PortalClientConfiguration* last)
    {
        PortalClientConfiguration* current = first;
        while (current != last)
        {
            DestroyPortalClientConfiguration(current);
            current = (PortalClientConfiguration*)((byte*)current + 216);
        }
    }

    /// <summary>
    /// Capacity counts whole records between first and end. Example: 0x1000 and 0x1870 give 10, and
    /// a never-allocated vector yields 0.
    /// </summary>
    internal static unsafe uint PortalConfigVectorCapacity(std.PortalConfigVector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 216);
    }

    /// <summary>
    /// The byte count passed to DeallocateBlock is count times 216, so the caller must pass the
    /// same count that was requested from PortalConfigAllocatorAllocate for this block.
    /// </summary>
    internal static unsafe void PortalConfigAllocatorDeallocate(std.PortalConfigAllocator* allocator, PortalClientConfiguration* pointer, uint count)
    {
        DeallocateBlock((void*)pointer, count * 216u);
    }

    /// <summary>
    /// Uses the same header layout with a 440-byte stride. Example: first 0x3000 and end 0x3DC0
    /// give 3520 / 440 = 8.
    /// </summary>
    internal static unsafe uint MessageDescriptionVectorCapacity(std.MessageDescriptionVector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 440);
    }

    internal static unsafe void MessageDescriptionAllocatorDeallocate(std.MessageDescriptionAllocator* allocator, DorrinexMessageDescription* pointer, uint count)
    {
        DeallocateBlock((void*)pointer, count * 440u);
    }

    internal static unsafe std.MessageDescriptionStorage* MessageDescriptionPairStorageConst(std.MessageDescriptionPair* pair)
    {
        return (std.MessageDescriptionStorage*)pair;
    }

    internal static unsafe std.MessageDescriptionAllocator* MessageDescriptionPairAllocator(std.MessageDescriptionPair* pair)
    {
        return (std.MessageDescriptionAllocator*)pair;
    }

    internal static unsafe DorrinexMessageDescription** MessageDescriptionVectorValEndConst(std.MessageDescriptionVectorVal* values)
    {
        return (DorrinexMessageDescription**)((byte*)values + 8);
    }

    internal static unsafe PortalClientConfiguration** PortalConfigVectorValFirstConst(std.PortalConfigVectorVal* values)
    {
        return (PortalClientConfiguration**)values;
    }

    internal static unsafe std.PortalConfigStorage* PortalConfigVectorValStorageConst(std.PortalConfigVectorVal* values)
    {
        return (std.PortalConfigStorage*)values;
    }

    internal static unsafe std.PortalConfigStorage* PortalConfigPairStorageConst(std.PortalConfigPair* pair)
    {
        return (std.PortalConfigStorage*)pair;
    }

    /// <summary>
    /// The sbyte pointer is a zero-terminated character buffer; it is equal when its characters
    /// match the string object's characters and it ends exactly at the object's length.
    /// </summary>
    internal static unsafe bool StringEquals(sbyte* left, std.StdString* right)
    {
        // When the word at offset 20 is at least 16, the characters live at the address stored at
        // offset 0; otherwise they sit inline starting at offset 0. Offset 16 holds the character
        // count.
        byte* rightChars = (uint)*(int*)((byte*)right + 20) >= 16u ? (byte*)*(int*)right : (byte*)right;
        uint length = (uint)*(int*)((byte*)right + 16);
        uint index = 0u;
        // Example: "ab" against a stored "abc" stops at index 2 on the terminator, and 2 ≠ 3 gives
        // false. "abcd" against "abc" stops at index 3, but left[3] is 'd' rather than 0, so the
        // result is also false.
        while (index < length && left[index] != 0 && (byte)left[index] == rightChars[index])
        {
            index++;
        }
        return index == length && left[index] == 0;
    }

    /// <summary>
    /// This is a plain negation of StringContentEquals, so it returns false only when both the
    /// length and every byte match.
    /// </summary>
    internal static unsafe bool StringNotEquals(std.StdString* left, std.StdString* right)
    {
        return !StringContentEquals(left, right);
    }

    /// <summary>
    /// Returns its argument unchanged; no copy or conversion takes place, and the same holds for
    /// the other Forward and Unfancy helpers here.
    /// </summary>
    internal static unsafe std.PortalConfigStorage* ForwardPortalConfigStorage(std.PortalConfigStorage* value)
    {
        return value;
    }

    internal static unsafe PortalClientConfiguration* ForwardPortalClientConfiguration(PortalClientConfiguration* argument)
    {
        return argument;
    }

    internal static unsafe PortalClientConfiguration* UnfancyPortalClientConfiguration(PortalClientConfiguration* pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Copy-constructs a record in place at pointer from source. The target memory must be
    /// allocated but must not already hold a live record.
    /// </summary>
    internal static unsafe void PortalConfigAllocatorConstructCopy(std.PortalConfigAllocator* allocator, PortalClientConfiguration* pointer, PortalClientConfiguration* source)
    {
        CopyPortalClientConfiguration(pointer, source);
    }

    internal static unsafe std.MessageDescriptionStorage* ForwardMessageDescriptionStorage(std.MessageDescriptionStorage* value)
    {
        return value;
    }

    internal static unsafe std.ContainerProxy* ForwardContainerProxy(std.ContainerProxy* value)
    {
        return value;
    }

    internal static unsafe std.StdString* ForwardString(std.StdString* argument)
    {
        return argument;
    }

    /// <summary>
    /// Zeroes the three header words; the tag argument only selects this overload and carries no
    /// data.
    /// </summary>
    internal static unsafe std.PortalConfigPair* PortalConfigPairConstruct(std.PortalConfigPair* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((byte*)pair + 4) = 0;
        *(int*)((byte*)pair + 8) = 0;
        return pair;
    }

    /// <summary>
    /// Runs the same destroy loop as PortalConfigVectorDestroyRange but needs no vector, and the
    /// allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyPortalConfigRange(PortalClientConfiguration* first, PortalClientConfiguration* last, std.PortalConfigAllocator* allocator)
    {
        PortalClientConfiguration* current = first;
        while (current != last)
        {
            DestroyPortalClientConfiguration(current);
            current = (PortalClientConfiguration*)((byte*)current + 216);
        }
    }

    internal static unsafe std.PortalConfigStorage* PortalConfigStorageConstruct(std.PortalConfigStorage* storage)
    {
        *(int*)storage = 0;
        *(int*)((byte*)storage + 4) = 0;
        *(int*)((byte*)storage + 8) = 0;
        return storage;
    }

    /// <summary>
    /// Replaces the vector's block. Any old records are destroyed and the old block is freed
    /// exactly as in Tidy, then the header is pointed at newVector, where newSize records must
    /// already be constructed. Example: newVector at 0x5000 with newSize 3 and newCapacity 5 sets
    /// last to 0x5288 and end to 0x5438.
    /// </summary>
    internal static unsafe void PortalConfigVectorChangeArray(std.PortalConfigVector* vector, PortalClientConfiguration* newVector, uint newSize, uint newCapacity)
    {
        uint first = (uint)*(int*)vector;
        if (first != 0u)
        {
            PortalClientConfiguration* last = (PortalClientConfiguration*)*(int*)((byte*)vector + 4);
            PortalClientConfiguration* current = (PortalClientConfiguration*)first;
            while (current != last)
            {
                DestroyPortalClientConfiguration(current);
                current = (PortalClientConfiguration*)((byte*)current + 216);
            }
            first = (uint)*(int*)vector;
            DeallocateBlock((void*)first, (uint)((*(int*)((byte*)vector + 8) - (int)first) / 216 * 216));
        }
        *(int*)vector = (int)newVector;
        *(int*)((byte*)vector + 4) = (int)newSize * 216 + (int)newVector;
        *(int*)((byte*)vector + 8) = (int)newCapacity * 216 + (int)newVector;
    }

    /// <summary>
    /// Growth is 1.5 times the current capacity, but never less than newSize. Example: capacity 10
    /// gives 10 + 5 = 15, so newSize 12 returns 15 and newSize 20 returns 20; capacity 0 returns
    /// newSize.
    /// </summary>
    internal static unsafe uint PortalConfigVectorCalculateGrowth(std.PortalConfigVector* vector, uint newSize)
    {
        uint capacity = (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 216);
        uint half = capacity >> 1;
        // When adding half would pass the 19884107-record limit, growth stops being geometric and
        // exactly newSize is returned. Writing the test as capacity > limit − half avoids ever
        // computing a sum beyond the limit.
        if (capacity > 19884107u - half)
        {
            return newSize;
        }
        uint geometric = half + capacity;
        return geometric >= newSize ? geometric : newSize;
    }

    /// <summary>
    /// The vector pointer is reinterpreted as its allocator, which shares the same address, and the
    /// range [first, last) is handed to UninitializedMove with destination.
    /// </summary>
    internal static unsafe void PortalConfigVectorMoveRange(std.PortalConfigVector* vector, PortalClientConfiguration* first, PortalClientConfiguration* last, PortalClientConfiguration* destination)
    {
        UninitializedMove(first, last, destination, (std.PortalConfigAllocator*)vector);
    }

    /// <summary>
    /// Performs the same move but passes back UninitializedMove's result instead of discarding it.
    /// </summary>
    internal static unsafe PortalClientConfiguration* PortalConfigVectorMoveRangeReturningEnd(std.PortalConfigVector* vector, PortalClientConfiguration* first, PortalClientConfiguration* last, PortalClientConfiguration* destination)
    {
        return UninitializedMove(first, last, destination, (std.PortalConfigAllocator*)vector);
    }

    /// <summary>
    /// The same record limit appears in the allocator's MaxSize, GetPortalConfigAllocationSize and
    /// the growth check. 19884107 × 216 = 4,294,967,112 still fits in a uint, so sizes computed
    /// within the limit do not wrap.
    /// </summary>
    internal static unsafe uint PortalConfigVectorMaxSize(std.PortalConfigVector* vector)
    {
        return 19884107u;
    }

    /// <summary>
    /// Example: first 0x1000 and last 0x1288 give 648 / 216 = 3 live records.
    /// </summary>
    internal static unsafe uint PortalConfigVectorSize(std.PortalConfigVector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 216);
    }

    /// <summary>
    /// Counts beyond the limit become a uint.MaxValue request to the aligned allocator instead of a
    /// wrapped small size. A count of 0 returns null without allocating, requests under 4096 bytes
    /// go to AllocateMemory, and larger ones go to AllocateAlignedBlock. Example: 10 records (2160
    /// bytes) take the small path, while 20 records (4320 bytes) take the aligned path.
    /// </summary>
    internal static unsafe PortalClientConfiguration* PortalConfigAllocatorAllocate(std.PortalConfigAllocator* allocator, uint count)
    {
        uint size = count * 216u;
        if (count > 19884107u)
        {
            size = uint.MaxValue;
        }
        else if (size < 4096u)
        {
            return (PortalClientConfiguration*)(size != 0u ? AllocateMemory(size) : null);
        }
        return (PortalClientConfiguration*)AllocateAlignedBlock(size);
    }

    /// <summary>
    /// Copying a vector reuses the same allocator unchanged, since it carries no per-instance data
    /// here.
    /// </summary>
    internal static unsafe std.PortalConfigAllocator* PortalConfigAllocatorSelectForCopy(std.PortalConfigAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe uint PortalConfigAllocatorMaxSize(std.PortalConfigAllocator* allocator)
    {
        return 19884107u;
    }

    internal static unsafe std.PortalConfigAllocator* PortalConfigVectorValAllocatorConst(std.PortalConfigVectorVal* values)
    {
        return (std.PortalConfigAllocator*)values;
    }

    /// <summary>
    /// The move tag only picks this overload; the work is the same as PortalConfigVectorMoveRange.
    /// </summary>
    internal static unsafe void PortalConfigVectorMoveRangeTagged(std.PortalConfigVector* vector, PortalClientConfiguration* first, PortalClientConfiguration* last, PortalClientConfiguration* destination, std.NonTrivialMoveTag tag)
    {
        UninitializedMove(first, last, destination, (std.PortalConfigAllocator*)vector);
    }

    internal static unsafe std.PortalConfigAllocator* PortalConfigPairAllocatorConst(std.PortalConfigPair* pair)
    {
        return (std.PortalConfigAllocator*)pair;
    }

    /// <summary>
    /// This overload for two string objects delegates to StringContentEquals.
    /// </summary>
    internal static unsafe bool StringEquals(std.StdString* left, std.StdString* right)
    {
        return StringContentEquals(left, right);
    }

    /// <summary>
    /// Advances the first parameter itself, a local copy, until it equals last, destroying each
    /// record on the way.
    /// </summary>
    internal static unsafe void DestroyPortalConfigRangeTagged(PortalClientConfiguration* first, PortalClientConfiguration* last, std.PortalConfigAllocator* allocator, std.GeneralIteratorTag tag)
    {
        while (first != last)
        {
            DestroyPortalClientConfiguration(first);
            first = (PortalClientConfiguration*)((byte*)first + 216);
        }
    }

    /// <summary>
    /// Example: 100 records give 21,600 bytes, while any count above the limit yields uint.MaxValue
    /// rather than a wrapped product.
    /// </summary>
    internal static uint GetPortalConfigAllocationSize(uint count)
    {
        return count <= 19884107u ? count * 216u : uint.MaxValue;
    }

    /// <summary>
    /// Lengths are compared first, so strings of different length return false before any byte is
    /// read; equal-length strings are then compared byte by byte. Example: "abc" and "abd" both
    /// have length 3 and differ at index 2, so the result is false.
    /// </summary>
    internal static unsafe bool StringContentEquals(std.StdString* left, std.StdString* right)
    {
        byte* rightChars = (uint)*(int*)((byte*)right + 20) >= 16u ? (byte*)*(int*)right : (byte*)right;
        byte* leftChars = (uint)*(int*)((byte*)left + 20) >= 16u ? (byte*)*(int*)left : (byte*)left;
        uint length = (uint)*(int*)((byte*)left + 16);
        if ((int)length != *(int*)((byte*)right + 16))
        {
            return false;
        }
        for (uint index = 0u; index < length; index++)
        {
            if (leftChars[index] != rightChars[index])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Destroys one record in place without freeing its memory.
    /// </summary>
    internal static unsafe void PortalConfigAllocatorDestroy(std.PortalConfigAllocator* allocator, PortalClientConfiguration* pointer)
    {
        DestroyPortalClientConfiguration(pointer);
    }

    internal static unsafe DorrinexMessageDescription* UnfancyMessageDescription(DorrinexMessageDescription* pointer)
    {
        return pointer;
    }

    internal static unsafe PortalClientConfiguration* ForwardPortalClientConfigurationSource(PortalClientConfiguration* source)
    {
        return source;
    }

    internal static unsafe PortalClientConfiguration** StorePortalClientConfiguration(PortalClientConfiguration** destination, PortalClientConfiguration* source)
    {
        *destination = source;
        return destination;
    }

    /// <summary>
    /// The record's destructor always runs, and bit 0 of flags additionally frees its 216 bytes.
    /// The pointer is returned in both cases, so after a call with that bit set it must not be
    /// used.
    /// </summary>
    internal static unsafe void* DeletePortalClientConfiguration(PortalClientConfiguration* configuration, uint flags)
    {
        DestroyPortalClientConfiguration(configuration);
        if ((flags & 1u) != 0u)
        {
            delete((void*)configuration, 216u);
        }
        return (void*)configuration;
    }

    /// <summary>
    /// Release sets the first word equal to the second, so PortalConfigBackoutDestroy then sees an
    /// empty range and keeps the records built so far. It returns the end of that range and is
    /// meant to be called once all records are in place.
    /// </summary>
    internal static unsafe PortalClientConfiguration* PortalConfigBackoutRelease(std.PortalConfigBackout* backout)
    {
        int last = *(int*)((byte*)backout + 4);
        *(int*)backout = last;
        return (PortalClientConfiguration*)last;
    }

    /// <summary>
    /// Destroys every record constructed since PortalConfigBackoutConstruct and not yet released,
    /// rolling back a partially filled destination; memory is not freed here.
    /// </summary>
    internal static unsafe void PortalConfigBackoutDestroy(std.PortalConfigBackout* backout)
    {
        PortalClientConfiguration* last = (PortalClientConfiguration*)*(int*)((byte*)backout + 4);
        PortalClientConfiguration* current = (PortalClientConfiguration*)*(int*)backout;
        while (current != last)
        {
            DestroyPortalClientConfiguration(current);
            current = (PortalClientConfiguration*)((byte*)current + 216);
        }
    }

    /// <summary>
    /// Start and current end both begin at destination, so an immediate Destroy does nothing. The
    /// allocator is stored in the third word, but no helper in this file reads it.
    /// </summary>
    internal static unsafe std.PortalConfigBackout* PortalConfigBackoutConstruct(std.PortalConfigBackout* backout, PortalClientConfiguration* destination, std.PortalConfigAllocator* allocator)
    {
        *(int*)backout = (int)destination;
        *(int*)((byte*)backout + 4) = (int)destination;
        *(int*)((byte*)backout + 8) = (int)allocator;
        return backout;
    }

    internal static unsafe PortalClientConfiguration* AddressOfPortalClientConfiguration(PortalClientConfiguration* argument)
    {
        return argument;
    }

    /// <summary>
    /// Move-constructs value at the current end, then advances the end by one record. Because the
    /// end advances only after the move returns, a record whose move throws is not later destroyed
    /// by the rollback.
    /// </summary>
    internal static unsafe void PortalConfigBackoutEmplaceBack(std.PortalConfigBackout* backout, PortalClientConfiguration* value)
    {
        MovePortalClientConfiguration((PortalClientConfiguration*)*(int*)((byte*)backout + 4), value);
        *(int*)((byte*)backout + 4) = *(int*)((byte*)backout + 4) + 216;
    }

    internal static unsafe PortalClientConfiguration* MovePortalClientConfigurationArgument(PortalClientConfiguration* argument)
    {
        return argument;
    }

    /// <summary>
    /// Move-constructs into memory at pointer, which must not already hold a live record.
    /// </summary>
    internal static unsafe void PortalConfigAllocatorConstructMove(std.PortalConfigAllocator* allocator, PortalClientConfiguration* pointer, PortalClientConfiguration* source)
    {
        MovePortalClientConfiguration(pointer, source);
    }

    /// <summary>
    /// Each numbered initialization section only forwards to EnsureNativeInitialization.
    /// </summary>
    internal static unsafe void InitializeSection1()
    {
        EnsureNativeInitialization();
    }

    /// <summary>
    /// Allocates a 200-byte block and constructs the exchange handler in it. If construction
    /// throws, the finally block frees the block before the exception propagates; otherwise the
    /// result, or null when allocation returned null, is stored in *handler. The return value is 0
    /// in every non-throwing path, so a caller detects a failed allocation only by a null handler.
    /// </summary>
    internal static unsafe int Open(TModulDll* module, TExchangeHandler** handler)
    {
        TExchangeHandler* memory = (TExchangeHandler*)AllocateMemory(200u);
        TExchangeHandler* exchangeHandler;
        // The flag is set only after ConstructExchangeHandler returns, which is how the finally
        // block tells a thrown construction from a normal one.
        bool constructed = false;
        try
        {
            exchangeHandler = memory != null ? ConstructExchangeHandler(memory, module) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)memory, 200u);
            }
        }
        *handler = exchangeHandler;
        return 0;
    }

    /// <summary>
    /// Tears down and frees the handler stored by Open with the same 200-byte size, then clears
    /// *handler so a second Close sees null and does nothing. The return value is always 0.
    /// </summary>
    internal static unsafe int Close(TModulDll* module, TExchangeHandler** handler)
    {
        TExchangeHandler* exchangeHandler = *handler;
        if (exchangeHandler != null)
        {
            DestroyExchangeHandler(exchangeHandler);
            delete((void*)exchangeHandler, 200u);
        }
        *handler = null;
        return 0;
    }

    /// <summary>
    /// This record hook and RecordOut both return 0 without touching the module.
    /// </summary>
    internal static unsafe int RecordIn(TModulDll* module)
    {
        return 0;
    }

    internal static unsafe int RecordOut(TModulDll* module)
    {
        return 0;
    }

    /// <summary>
    /// Follows the same destroy-then-optionally-free pattern as DeletePortalClientConfiguration,
    /// using the 200-byte size that Open allocates.
    /// </summary>
    internal static unsafe void* DeleteExchangeHandler(TExchangeHandler* exchangeHandler, uint flags)
    {
        DestroyExchangeHandler(exchangeHandler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)exchangeHandler, 200u);
        }
        return (void*)exchangeHandler;
    }

    internal static unsafe int ExitModule(Dorrinex.NETModuleDll* module)
    {
        return 0;
    }

    /// <summary>
    /// Both save hooks that take a window return -1, whereas the two-argument PostMandantenSave
    /// overload returns 0.
    /// </summary>
    internal static unsafe int PreMandantenSave(Dorrinex.NETModuleDll* module, Mandant* pMandant, CNMDIFrameWnd* wndMain, uint dwRight)
    {
        return -1;
    }

    internal static unsafe int PostMandantenSave(Dorrinex.NETModuleDll* module, Mandant* pMandant, CNMDIFrameWnd* wndMain, uint dwRight, CCmdUI* pCmdUI)
    {
        return -1;
    }

    internal static unsafe int PostMandantenSave(Dorrinex.NETModuleDll* module, Mandant* pMandant)
    {
        return 0;
    }

    internal static unsafe void GetDocumentRedirect(Dorrinex.NETModuleDll* module, CNOnePageInfo* rPage, CNDblRec* rRec)
    {
    }

    /// <summary>
    /// Fills the caller's version record by reinterpreting TVersionInfo as the record type
    /// FillVersionInfo expects, so the two layouts must match.
    /// </summary>
    internal static unsafe void GetVersionInfo(TVersionInfo* pVersionInfo)
    {
        FillVersionInfo((ATL.VersionInfoRecord*)pVersionInfo);
    }

    /// <summary>
    /// Delegates entirely to WillMandantenChange and passes its status through unchanged.
    /// </summary>
    internal static unsafe int PostMandantenChange(Dorrinex.NETModuleDll* module, Mandant* pMandant, MandantenProjekt** pMandProj, MandantenProjektVj** pMandProjVj)
    {
        return WillMandantenChange(module, pMandant, pMandProj, pMandProjVj);
    }

    /// <summary>
    /// Reports the module's integer at offset 252 through isChanged and always returns 0.
    /// </summary>
    internal static unsafe int WillFileOpenWithNewMandant(Dorrinex.NETModuleDll* module, Mandant* pOldMandant, int* isChanged)
    {
        *isChanged = *(int*)((byte*)module + 252);
        return 0;
    }

    /// <summary>
    /// Dialog setup runs only while that same offset-252 word is 0; when it is nonzero nothing
    /// happens, and the status is 0 either way.
    /// </summary>
    internal static unsafe int InitDialogsForCurrentMandant(Dorrinex.NETModuleDll* module, Mandant* pMandant, CNMDIFrameWnd* wndMain, MandantenProjektIndex* pIndex)
    {
        if (*(int*)((byte*)module + 252) == 0)
        {
            InitDlgForCurrentMandant(module, pMandant, pIndex, 0);
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 only when four conditions hold: both project-year pointers are non-null, the
    /// current one passes IsCompatibleTo, the checked one also passes it, and IsReleaseSupported is
    /// false for the checked one. Every other path returns 0.
    /// </summary>
    internal static unsafe int IsMandantIndexCompliant(Dorrinex.NETModuleDll* module, MandantenProjektVj* pMandProjVjToCheck, MandantenProjektVj* pMandProjVjCurrentProject)
    {
        if (pMandProjVjToCheck != null && pMandProjVjCurrentProject != null)
        {
            if (!IsCompatibleTo(module, pMandProjVjCurrentProject))
            {
                return 0;
            }

            // The project number comes from parsing the text at offset 116 of the checked record
            // with atoi, and the year from the string at offset 124; both go to
            // IsReleaseSupported.
            if (IsCompatibleTo(module, pMandProjVjToCheck) && !IsReleaseSupported(atoi(PtStringToChars((PtString*)((byte*)pMandProjVjToCheck + 116))), PtStringToInt((PtString*)((byte*)pMandProjVjToCheck + 124))))
            {
                return 1;
            }
            return 0;
        }

        return 0;
    }

    /// <summary>
    /// Matches exact, case-sensitive command strings per project number, and unknown project
    /// numbers or unlisted commands give false. The same string can appear under more than one
    /// project; for example, "1094" is accepted for both 1 and 15.
    /// </summary>
    internal static bool IsModuleCommandSupported(int prj, string commandId)
    {
        bool result = false;
        switch (prj)
        {
            case 1:
                if (commandId == "56030" || commandId == "14018" || commandId == "14019" || commandId == "14020" ||
                    commandId == "14021" || commandId == "14022" || commandId == "14023" || commandId == "14024" ||
                    commandId == "14025" || commandId == "14026" || commandId == "14027" || commandId == "56050" ||
                    commandId == "56060" || commandId == "56070" || commandId == "1061" || commandId == "1086" ||
                    commandId == "1087" || commandId == "1092" || commandId == "1093" || commandId == "1094")
                {
                    result = true;
                }
                break;
            case 2:
                if (commandId == "1035" || commandId == "1047" || commandId == "1025" || commandId == "1024")
                {
                    result = true;
                }
                break;
            case 9:
                if (commandId == "1077" || commandId == "15305" || commandId == "15306" || commandId == "1076")
                {
                    result = true;
                }
                break;
            case 15:
                if (commandId == "2225" || commandId == "2221" || commandId == "2222" || commandId == "2223" ||
                    commandId == "2228" || commandId == "1094" || commandId == "1095" || commandId == "1096" ||
                    commandId == "1097" || commandId == "1098" || commandId == "1100" || commandId == "1114" ||
                    commandId == "1115")
                {
                    result = true;
                }
                break;
            case 16:
                if (commandId == "1022" || commandId == "1021")
                {
                    result = true;
                }
                break;
        }
        return result;
    }

    internal static unsafe void* DeleteTaxReweTransferProvider(STEUTOOL.TaxReweTransferProvider* provider, uint flags)
    {
        DestroyTaxReweTransferProvider(provider);
        if ((flags & 1u) != 0u)
        {
            delete((void*)provider, 16u);
        }
        return (void*)provider;
    }

    internal static unsafe int UpdateObjectDocuments(Dorrinex.NETModuleDll* module, PtObjectSet* pObjectSet, Mandant* pMandant, uint ulNewMandNr, int bCheckOnly)
    {
        return 0;
    }

    internal static unsafe CObject* CreateApplicationGUIObject(Dorrinex.NETModuleDll* module, PtString* url, PtString* type, CWnd* pParent)
    {
        return GetApplicationGUIObjects(url, type, pParent);
    }

    /// <summary>
    /// Maps the project number to a module name, then scans every known model type for one with
    /// that name and the given year. The first match returns true, and the using block disposes the
    /// enumerator on either exit.
    /// </summary>
    internal static bool IsReleaseSupported(int project, int year)
    {
        string name = Modules.NumberToName(Modules.IntToNumber(project));
        using (IEnumerator<IKnownModelTypeMetaData> enumerator = ModelSystemServiceLocator.Instance.AllModelMetaData.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                IKnownModelTypeMetaData knownModelTypeMetaData = enumerator.Current;
                if (knownModelTypeMetaData.Name == name && knownModelTypeMetaData.Year == year)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static unsafe int* IntVectorIteratorDereference(std.IntVectorIterator* iterator)
    {
        return (int*)*(int*)iterator;
    }

    /// <summary>
    /// Returns a pointer to the first int equal to *value, or last if none matches; *value is read
    /// once before the loop. Example: searching 7 in [4, 7, 9] returns the second element, and an
    /// empty range returns first, which equals last.
    /// </summary>
    internal static unsafe int* FindInt(int* first, int* last, int* value)
    {
        int* current = first;
        if (first != last)
        {
            int searched = *value;
            while (*current != searched)
            {
                current++;
                if (current == last)
                {
                    break;
                }
            }
        }
        return current;
    }

    internal static unsafe std.IntVectorIterator* IntVectorIteratorConstruct(std.IntVectorIterator* iterator, int* pointer)
    {
        *(int*)iterator = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Performs the same search as FindInt but advances the first parameter directly; the tag only
    /// selects the overload.
    /// </summary>
    internal static unsafe int* FindIntTagged(int* first, int* last, int* value, std.GeneralIteratorTag tag)
    {
        if (first != last)
        {
            int searched = *value;
            while (*first != searched)
            {
                first++;
                if (first == last)
                {
                    break;
                }
            }
        }
        return first;
    }

    internal static unsafe void InitializeSection2()
    {
        EnsureNativeInitialization();
    }

    /// <summary>
    /// Each call asks the service locator again, since nothing is cached here.
    /// </summary>
    internal static IModelSessionManager GetModelSessionManager()
    {
        return ModelSystemServiceLocator.Instance.GetModelSessionManager();
    }

    /// <summary>
    /// True when either of the two attribute flags is set in the same Attributes value.
    /// </summary>
    internal static bool IsFiksModuleOrProvider(VersionInfo versionInfo)
    {
        return (versionInfo.Attributes & VersionInfoAttribute.DorrinexFiksModule) != 0
            || (versionInfo.Attributes & VersionInfoAttribute.FiksProvider) != 0;
    }

    internal static unsafe void InitializeSection3()
    {
        EnsureNativeInitialization();
    }

    internal static unsafe void InitializeSection4()
    {
        EnsureNativeInitialization();
    }

    /// <summary>
    /// Creates the shared notification instance for the given main window, which
    /// OnGetNotificationInfo then looks up.
    /// </summary>
    internal static unsafe void OnCreateNotificationInfo(HWND__* hMainWnd)
    {
        NotificationInfo.CreateInstance(hMainWnd);
    }

    /// <summary>
    /// Instance() is checked for null, so calling this before OnCreateNotificationInfo does
    /// nothing; it is fetched a second time for the update call.
    /// </summary>
    internal static void OnGetNotificationInfo()
    {
        if (NotificationInfo.Instance() != null)
        {
            NotificationInfo.Instance().OnUpdateNotificationInfo();
        }
    }

    internal static unsafe void InitializeSection5()
    {
        EnsureNativeInitialization();
    }

    /// <summary>
    /// RegisterWindowMessageA returns the same message id for the same name to every process in the
    /// session, and 0 on failure; the id is kept in NotificationMessageId.
    /// </summary>
    internal static unsafe void RegisterNotificationMessage()
    {
        NotificationMessageId = RegisterWindowMessageA(NotificationMessageName);
    }

    /// <summary>
    /// Resetting zeroes the second and third words and leaves the first word unchanged; each
    /// transfer-object overload below does the same.
    /// </summary>
    internal static unsafe void ResetTransferObject(KST_TransferObject3* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(KST_TransferObject3* transferObject)
    {
    }

    internal static unsafe void ResetTransferObject(EST_TransferObject* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(EST_TransferObject* transferObject)
    {
    }

    internal static unsafe void ResetTransferObject(UST_TransferObject* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(UST_TransferObject* transferObject)
    {
    }

    internal static unsafe void ResetTransferObject(EGF_TransferObject* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(EGF_TransferObject* transferObject)
    {
    }

    internal static unsafe void ResetTransferObject(ERB_TransferObject* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(ERB_TransferObject* transferObject)
    {
    }

    internal static unsafe void ResetTransferObject(SNK_TransferObject* transferObject)
    {
        *(int*)((byte*)transferObject + 4) = 0;
        *(int*)((byte*)transferObject + 8) = 0;
    }

    internal static unsafe void ReleaseTransferObject(SNK_TransferObject* transferObject)
    {
    }
}
