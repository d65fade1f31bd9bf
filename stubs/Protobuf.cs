// Replacement for protobuf's C++ runtime: the RepeatedPtrFieldBase calls behind the
// MergeRepeatedPtrFields functions, and plain stand-ins for the generated message code, which is
// not in this repository. A RepeatedPtrFieldBase is 24 bytes: the arena pointer, the current
// size (int), the total size (int) and the element array pointer.
using google.protobuf.@internal;

internal partial class Module1
{
    /// <summary>
    /// The field's arena.
    /// </summary>
    internal static unsafe void* GetArena(RepeatedPtrFieldBase* field)
    {
        return *(void**)field;
    }

    /// <summary>
    /// InternalSwap: the two fields trade everything, arenas included.
    /// </summary>
    internal static unsafe void InternalSwap(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        SwapBytes(self, other, 24);
    }

    /// <summary>
    /// Clear: the current size becomes 0.
    /// </summary>
    internal static unsafe void Clear(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    /// <summary>
    /// MergeFrom stand-in: self takes other's sizes and element array and shares its elements,
    /// since the element messages' own copy code is not in this repository.
    /// </summary>
    internal static unsafe void MergeFrom(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ((long*)self)[1] = ((long*)other)[1];
        ((long*)self)[2] = ((long*)other)[2];
    }

    internal static unsafe void CopyFrom(database.lib.models.protobuf.EmailNotification* to, database.lib.models.protobuf.EmailNotification* from)
    {
    }

    internal static unsafe void CopyFrom(data.exchange.lib.models.protobuf.BackupStatus* to, data.exchange.lib.models.protobuf.BackupStatus* from)
    {
    }

    internal static unsafe void CopyFrom(data.exchange.lib.models.protobuf.Error* to, data.exchange.lib.models.protobuf.Error* from)
    {
    }

    internal static unsafe void DestroyClientHandshake(request.lib.models.protobuf.CLIENT_HANDSHAKE* message)
    {
    }
}
