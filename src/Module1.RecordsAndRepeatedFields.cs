/*
 * Provides small unmanaged helpers that work on raw pointers to native blocks. Typed array
 * allocators reject counts whose byte size would overflow, send requests of 4096 bytes or more to
 * AllocateLarge and smaller non-zero ones to @new, and return null for zero. Deallocate helpers
 * free a block of a fixed byte size only when their flag is set, and Destroy helpers recast the
 * pointer and pass it to another routine. Move assignment for lists runs ClearList on the target
 * and then SwapLists from the source. Merges of protobuf repeated pointer fields pick copying or
 * swapping by comparing arenas, and copy helpers swap their argument order for CopyFrom.
 */
using System;
using System.Runtime.InteropServices;
using google.protobuf;
using google.protobuf.@internal;
using NativeInterop;

internal partial class Module1
{
    /// <summary>
    /// Only the pointer type changes. The address is neither adjusted nor copied, so the result
    /// names the same 16-byte block as self.
    /// </summary>
    internal static unsafe bnz* AsBnzPointer(Block16Bytes021* self)
    {
        return (bnz*)self;
    }

    /// <summary>
    /// Move assignment: assigning a block to itself returns at once, so ClearList never runs on the
    /// source before SwapLists reads from it.
    /// </summary>
    internal static unsafe Block16Bytes021* MoveAssignBnr(Block16Bytes021* self, Block16Bytes021* _Right)
    {
        if (self == _Right)
        {
            return self;
        }

        // Order matters: ClearList runs on self before SwapLists takes from _Right, so self's old
        // contents are handled before they are overwritten.
        ClearList(self);
        SwapLists(self, _Right);
        // Returning self lets assignments be chained, which is the usual contract for assignment
        // operators.
        return self;
    }

    internal static unsafe bnt* AllocateBntArray(bny* self, ulong _Count)
    {
        // 329406144173384850 is ulong.MaxValue / 56, rounded down. At that bound the product is
        // 329406144173384850 * 56 = 18446744073709551600, which still fits in a ulong, so the
        // multiplication below cannot wrap for any count that passes.
        if (_Count > 329406144173384850uL)
        {
            ThrowBadArrayNewLength();
        }

        // No overflow is possible here because the count was bounded first. A maximum-size request
        // yields a byte count just 15 below ulong.MaxValue.
        ulong byteCount = _Count * 56;
        void* result;
        // Requests of 4096 bytes or more use AllocateLarge and smaller non-zero ones use @new.
        // For example, 73 elements need 73 * 56 = 4088 bytes and use @new, while 74 elements need
        // 4144 bytes and use AllocateLarge.
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            // A count of zero returns null and allocates nothing, so callers must not dereference
            // the result when they asked for zero elements.
            result = null;
        }

        return (bnt*)result;
    }

    /// <summary>
    /// Same allocation scheme with 104-byte elements. 177372539170284150 is ulong.MaxValue / 104,
    /// rounded down. The switch to AllocateLarge happens at 40 elements (4160 bytes).
    /// </summary>
    internal static unsafe bnv* AllocateBnvArray(bnz* self, ulong _Count)
    {
        if (_Count > 177372539170284150uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 104;
        void* result;
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            result = null;
        }

        return (bnv*)result;
    }

    internal static unsafe void DestroyBoh(OpaqueBlock16Set001* self)
    {
        // The only work is reinterpreting the 16-byte block as Block16_19 so it matches the
        // parameter type of aqlk. The same address is passed on.
        aqlk((Block16_19*)self);
    }

    internal static unsafe void DestroyBoi(boi* self)
    {
        aqll((Block16_11*)self);
    }

    internal static unsafe void ReleaseBolBuffer(bol* self)
    {
        // The first 8 bytes of the block are read as a buffer address.
        ulong buffer = (ulong)(*(long*)self);
        // A zero address means there is nothing to release, so aqjt is skipped rather than called
        // with zero.
        if (buffer != 0)
        {
            aqjt(buffer);
        }
    }

    internal static unsafe void DeallocateBom(NativeRecord1657* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        // The block is freed only when _Dealloc is true. With false the memory is left alone and
        // stays with whoever owns it, for example when it is embedded in a larger object or on the
        // stack. 16 is the byte size passed to delete and must match the block's real size.
        if (_Dealloc)
        {
            delete(self, 16uL);
        }
    }

    /// <summary>
    /// Same allocation scheme with 48-byte elements. 384307168202282325 is ulong.MaxValue / 48,
    /// rounded down. The switch to AllocateLarge happens at 86 elements (4128 bytes).
    /// </summary>
    internal static unsafe RequestLib.Record* AllocateRecordArray(boa* self, ulong _Count)
    {
        if (_Count > 384307168202282325uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 48;
        void* result;
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            // As in the other allocators, a zero count skips both allocation routines and gives
            // null.
            result = null;
        }

        return (RequestLib.Record*)result;
    }

    internal static unsafe void DestroyBor(NativeBlock1172* self)
    {
        // The pointer is passed unchanged to aqsi, and no cast is needed here.
        aqsi(self);
    }

    internal static unsafe void DeallocateBos(NativeRecord24123* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // The size passed to delete is 24 bytes. It must stay in step with the layout of
            // NativeRecord24123.
            delete(self, 24uL);
        }
    }

    /// <summary>
    /// DestroyList receives the same address twice, once as the list and once as its allocator.
    /// </summary>
    internal static unsafe void DestroyBoz(boz* self)
    {
        DestroyList(self, self);
    }

    internal static unsafe void DestroyBpa(bpa* self)
    {
        // Same call shape as DestroyBoz: self is given to DestroyList as both the list and its
        // allocator.
        DestroyList(self, self);
    }

    /// <summary>
    /// Only the node address is written into the first 8 bytes of self, making the 8-byte block
    /// point at that node. Self is returned so the call can be used as an expression.
    /// </summary>
    internal static unsafe OpaqueBlock8Set028* InitBovFromNode(OpaqueBlock8Set028* self, bpl* _Pnode, OpaqueBlock16Set075* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe bpp* AsBppPointer(Block16Bytes011* self)
    {
        // The address is reinterpreted without change. This is the same bpp* view that
        // StoreBpjHeader builds from the same Block16Bytes011 type.
        return (bpp*)self;
    }

    internal static unsafe bpq* AsBpqPointer(Block16Bytes036* self)
    {
        return (bpq*)self;
    }

    /// <summary>
    /// Move assignment with a self-assignment guard, so ClearList never runs on the source before
    /// SwapLists reads from it.
    /// </summary>
    internal static unsafe Block16Bytes036* MoveAssignBpk(Block16Bytes036* self, Block16Bytes036* _Right)
    {
        if (self == _Right)
        {
            return self;
        }

        // Same ordering rule as MoveAssignBnr. The self-assignment guard above ensures ClearList
        // never empties the list that SwapLists is about to read.
        ClearList(self);
        SwapLists(self, _Right);
        return self;
    }

    /// <summary>
    /// Writes the pointer returned by AllocateHeadNode into the first 8 bytes of the same block.
    /// </summary>
    internal static unsafe void StoreBpjHeader(Block16Bytes011* self)
    {
        *(long*)self = (long)AllocateHeadNode((bpp*)self);
    }

    /// <summary>
    /// Same allocation scheme with 88-byte elements. 209622091746699450 is ulong.MaxValue / 88,
    /// rounded down. The switch to AllocateLarge happens at 47 elements (4136 bytes).
    /// </summary>
    internal static unsafe bpl* AllocateBplArray(bpp* self, ulong _Count)
    {
        // 88-byte elements: at the bound, 209622091746699450 * 88 = 18446744073709551600, so the
        // product stays below ulong.MaxValue.
        if (_Count > 209622091746699450uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 88;
        void* result;
        // For example, 46 elements need 4048 bytes and use @new, while 47 elements need 4136 bytes
        // and use AllocateLarge.
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            result = null;
        }

        return (bpl*)result;
    }

    /// <summary>
    /// Same allocation scheme with 80-byte elements. 230584300921369395 is ulong.MaxValue / 80,
    /// rounded down. The switch to AllocateLarge happens at 52 elements (4160 bytes).
    /// </summary>
    internal static unsafe bpn* AllocateBpnArray(bpq* self, ulong _Count)
    {
        // With 80-byte elements, 51 elements need 4080 bytes and use @new. The multiplication
        // below is protected by this bound in the same way as the other allocators.
        if (_Count > 230584300921369395uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 80;
        void* result;
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            result = null;
        }

        return (bpn*)result;
    }

    internal static unsafe void DestroyBpy(OpaqueBlock16Set016* self)
    {
        // The block is reinterpreted as Block16_34 and handed to aran. The address itself does not
        // change.
        aran((Block16_34*)self);
    }

    internal static unsafe void DestroyBpz(bpz* self)
    {
        // Same forwarding shape: the pointer is recast to Block16_09 for arao.
        arao((Block16_09*)self);
    }

    /// <summary>
    /// Same allocation scheme with 8-byte elements. 2305843009213693951 is ulong.MaxValue / 8,
    /// which is 2^61 - 1. The switch to AllocateLarge happens at 512 elements, exactly 4096 bytes.
    /// </summary>
    internal static unsafe long* AllocateLongArray(aji* self, ulong _Count)
    {
        // At the bound, (2^61 - 1) * 8 = 2^64 - 8, which still fits in a ulong.
        if (_Count > 2305843009213693951uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 8;
        void* result;
        // The test is >=, so a request of exactly 4096 bytes (512 elements) goes to AllocateLarge,
        // while 511 elements (4088 bytes) go to @new.
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            result = null;
        }

        return (long*)result;
    }

    internal static unsafe long* IdentityLongPointer(long* _Arg)
    {
        // The argument is returned unchanged, with no read or copy of the value it points to.
        return _Arg;
    }

    internal static unsafe void DeallocateBqh(Block32_10* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // 32 bytes is freed only when _Dealloc is true, following the same flag rule as the
            // other Deallocate helpers.
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBqo(NativeRecord058* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 24uL);
        }
    }

    internal static unsafe void DeallocateBqp(NativeRecord077* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBqq(NativeRecord047* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 24uL);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPreV30Client(wstring* version)
    {
        // Version.TryParse needs at least a major and a minor part. "29.5.1" gives Major 29 and
        // returns true. "30.0" returns false. A lone "29" or text that cannot be parsed fails
        // TryParse, and the && then yields false.
        return Version.TryParse(ToManagedString(version), out Version result) && result.Major < 30;
    }

    internal static unsafe ServerLib.IAppUpdateController* ReadUpdateController(NativeBlock0942* self)
    {
        // The first 8 bytes of the block are read as the interface pointer. There is no check, so
        // a zero field yields a null pointer.
        return (ServerLib.IAppUpdateController*)(*(long*)self);
    }

    internal static unsafe ServerLib.SynchronousUpdateModel* ReadSynchronousUpdateModel(NativeBlock0142* self)
    {
        // Same read as ReadUpdateController: the first 8 bytes are reinterpreted, with no null
        // check.
        return (ServerLib.SynchronousUpdateModel*)(*(long*)self);
    }

    internal static unsafe void DeallocateBqz(NativeRecord40113* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // 40 bytes is released only when the flag is set. The size must match the
            // NativeRecord40113 layout.
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBra(Block32_08* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBrb(NativeRecord010* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBrc(Block32_12* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBrh(NativeRecord092* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBri(Block40_32* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBrj(NativeRecord049* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe DynamoClientLib.ITokenProvider* ReadTokenProvider(avf* self)
    {
        // The token provider pointer is the first 8 bytes of the block, read directly with no null
        // check.
        return (DynamoClientLib.ITokenProvider*)(*(long*)self);
    }

    internal static unsafe void DeallocateBrx(NativeRecord048* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBry(Block32_09* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBrz(Block40_16* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsa(NativeRecord020* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsb(NativeRecord115* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsc(NativeRecord4010* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsd(NativeRecord40131* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBse(NativeRecord4016* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsf(NativeRecord4024* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBsg(NativeRecord4080* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe ValueBox* MergeRepeatedPtrFieldsA(ValueBox* self, ValueBox* other)
    {
        // Moving a field onto itself is a no-op. Without this guard, the Clear below would empty
        // other as well, because it is the same field.
        if (self != other)
        {
            // The path depends on whether GetArena gives the same result for both fields. When it
            // differs, self is first handled by Clear and then filled from other by MergeFrom. When
            // it matches, InternalSwap is used instead.
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                // Clear comes first because MergeFrom appends. Without it, self would end up with
                // its old elements followed by copies of other's elements. On this path elements
                // are copied, not moved, since the two fields report different arenas.
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                // With matching arenas the two fields exchange their contents without copying
                // elements, so other ends up holding self's former elements.
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        // Self is returned whether or not any work was done, so chained assignment also works for
        // self-moves.
        return self;
    }

    /// <summary>
    /// Same pattern as MergeRepeatedPtrFieldsA.
    /// </summary>
    internal static unsafe bsu* MergeRepeatedPtrFieldsB(bsu* self, bsu* other)
    {
        // Guard against moving a field onto itself, as in MergeRepeatedPtrFieldsA.
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    internal static unsafe RequestLib.IRequestDataExchange* ReadRequestDataExchange(bsv* self)
    {
        // The interface pointer is stored in the first 8 bytes of the block and is read without a
        // null check.
        return (RequestLib.IRequestDataExchange*)(*(long*)self);
    }

    internal static unsafe void DestroyAct(NativeBlock098* self)
    {
        // The pointer is forwarded unchanged to arzd.
        arzd(self);
    }

    /// <summary>
    /// Same pattern as MergeRepeatedPtrFieldsA.
    /// </summary>
    internal static unsafe bst* MergeRepeatedPtrFieldsC(bst* self, bst* other)
    {
        // Same self-move guard and arena comparison as MergeRepeatedPtrFieldsA.
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    internal static unsafe void DeallocateBtv(NativeRecord32102* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 32 bytes only when the flag is set.
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBtw(NativeRecord080* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBtx(NativeRecord4087* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBty(NativeRecord088* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBtz(NativeRecord4049* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBua(NativeRecord063* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBub(NativeRecord031* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuc(Block40_17* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBud(Block40_52* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBue(Block40_13* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuf(NativeRecord106* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 40 bytes only when the flag is set. A mismatched size here would pass the
            // wrong size to delete.
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBug(NativeRecord3297* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBuh(Block40_60* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBui(NativeRecord40104* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuj(NativeRecord4072* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuk(Block32_15* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBul(Block40_40* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBum(NativeRecord4048* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBun(NativeRecord129* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuo(Block40_24* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBup(NativeRecord043* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBuq(NativeRecord4023* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBur(NativeRecord40116* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBus(NativeRecord019* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(self, 32uL);
        }
    }

    internal static unsafe DataExchangeLib.Error* AllocateErrorArray(btu* self, ulong _Count)
    {
        // The bound and the element size of 104 match AllocateBnvArray: 177372539170284150 * 104 =
        // 18446744073709551600, which stays within ulong.
        if (_Count > 177372539170284150uL)
        {
            ThrowBadArrayNewLength();
        }

        ulong byteCount = _Count * 104;
        void* result;
        // For example, 39 errors need 4056 bytes and use @new, while 40 errors need 4160 bytes and
        // use AllocateLarge.
        if (byteCount >= 4096)
        {
            result = AllocateLarge(byteCount);
        }
        else if (byteCount != 0L)
        {
            result = @new(byteCount);
        }
        else
        {
            // A zero count yields null with no allocation.
            result = null;
        }

        return (DataExchangeLib.Error*)result;
    }

    /// <summary>
    /// The arguments are passed in reverse order: CopyFrom takes the destination first, the source
    /// second.
    /// </summary>
    internal static unsafe void CopyEmailNotification(database.lib.models.protobuf.EmailNotification* from, database.lib.models.protobuf.EmailNotification* to)
    {
        CopyFrom(to, from);
    }

    internal static unsafe void CopyBackupStatus(data.exchange.lib.models.protobuf.BackupStatus* from, data.exchange.lib.models.protobuf.BackupStatus* to)
    {
        // Same reversed argument order as CopyEmailNotification: the from message is read and the
        // to message is overwritten.
        CopyFrom(to, from);
    }

    internal static unsafe void CopyError(data.exchange.lib.models.protobuf.Error* from, data.exchange.lib.models.protobuf.Error* to)
    {
        // Again to is passed first, so CopyFrom fills to from from.
        CopyFrom(to, from);
    }

    internal static unsafe void DestroyBwv(NativeBlock125* self)
    {
        // The pointer is forwarded unchanged to asoq. The neighbouring Destroy helpers each
        // forward to their own routine in the same way.
        asoq(self);
    }

    internal static unsafe void DestroyBww(NativeBlock127* self)
    {
        asor(self);
    }

    internal static unsafe void DestroyBwx(NativeBlock122* self)
    {
        asos(self);
    }

    internal static unsafe void DestroyBwy(NativeBlock113* self)
    {
        asot(self);
    }

    internal static unsafe void DestroyBks(NativeBlock0932* self)
    {
        // The pointer is forwarded unchanged to asov.
        asov(self);
    }

    internal static unsafe void DestroyBkt(NativeBlock092* self)
    {
        asow(self);
    }

    internal static unsafe void DestroyBku(NativeBlock091* self)
    {
        asox(self);
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA.
    /// </summary>
    internal static unsafe RefCounter* MergeRepeatedPtrFieldsD(RefCounter* self, RefCounter* other)
    {
        // Guard against moving onto itself, so that Clear never empties the source before
        // MergeFrom reads it.
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA: if self and other are the same, nothing
    /// happens; differing arenas lead to Clear then MergeFrom; matching arenas lead to
    /// InternalSwap. Self is returned in every case.
    /// </summary>
    internal static unsafe MapEntryBase* MergeRepeatedPtrFieldsE(MapEntryBase* self, MapEntryBase* other)
    {
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA, applied to a field viewed through BufferRef.
    /// </summary>
    internal static unsafe BufferRef* MergeRepeatedPtrFieldsF(BufferRef* self, BufferRef* other)
    {
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA, applied to a field viewed through TagCache.
    /// </summary>
    internal static unsafe TagCache* MergeRepeatedPtrFieldsG(TagCache* self, TagCache* other)
    {
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA. The cast to RepeatedPtrFieldBase* assumes the
    /// block really holds a repeated pointer field.
    /// </summary>
    internal static unsafe ReaderState* MergeRepeatedPtrFieldsH(ReaderState* self, ReaderState* other)
    {
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    /// <summary>
    /// Same merge pattern as MergeRepeatedPtrFieldsA, applied to a field viewed through
    /// ReflectionCache.
    /// </summary>
    internal static unsafe ReflectionCache* MergeRepeatedPtrFieldsI(ReflectionCache* self, ReflectionCache* other)
    {
        if (self != other)
        {
            if (GetArena((RepeatedPtrFieldBase*)self) != GetArena((RepeatedPtrFieldBase*)other))
            {
                Clear((RepeatedPtrFieldBase*)self);
                MergeFrom((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
            else
            {
                InternalSwap((RepeatedPtrFieldBase*)self, (RepeatedPtrFieldBase*)other);
            }
        }

        return self;
    }

    internal static unsafe long* FindLongValue(long* _First, long* _Last, long* _Val)
    {
        // The value is read once before the search, so later writes through _Val do not affect
        // which element is looked for.
        long value = *_Val;
        if (!(long.MinValue <= value && value <= long.MaxValue))
        {
            return _Last;
        }

        // The search covers the range from _First up to _Last and looks for an 8-byte element
        // equal to the value. The cast to ulong keeps the same 64 bits, so negative values are
        // matched bit for bit.
        return (long*)__std_find_trivial_8(_First, _Last, (ulong)value);
    }

    internal static unsafe void DeallocateBxb(NativeRecord085* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 40 bytes only when _Dealloc is true.
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBxc(FortyByteBufferA* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 40 bytes only when _Dealloc is true. The size has to match the
            // FortyByteBufferA layout.
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBxd(Block32_04* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 32 bytes only when the flag is set.
            delete(self, 32uL);
        }
    }

    internal static unsafe void DeallocateBxe(NativeRecord4008* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 40 bytes only when the flag is set.
            delete(self, 40uL);
        }
    }

    internal static unsafe void DeallocateBxf(NativeRecord4050* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees 40 bytes only when the flag is set. With false, the memory is left to its
            // owner.
            delete(self, 40uL);
        }
    }
}
