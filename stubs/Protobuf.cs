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
    internal static unsafe void* besp(RepeatedPtrFieldBase* field)
    {
        return *(void**)field;
    }

    /// <summary>
    /// InternalSwap: the two fields trade everything, arenas included.
    /// </summary>
    internal static unsafe void beso(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        SwapBytes(self, other, 24);
    }

    /// <summary>
    /// MergeFrom stand-in: self takes other's sizes and element array and shares its elements,
    /// since the element messages' own copy code is not in this repository.
    /// </summary>
    private static unsafe void ShareElements(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ((long*)self)[1] = ((long*)other)[1];
        ((long*)self)[2] = ((long*)other)[2];
    }

    internal static unsafe void asga(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void asgb(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void asgc(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void asgd(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void asgi(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void asgj(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atba(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbb(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atbc(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbd(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atbe(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbf(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atbg(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbh(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atbi(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbj(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void atbk(RepeatedPtrFieldBase* field)
    {
        ((int*)field)[2] = 0;
    }

    internal static unsafe void atbl(RepeatedPtrFieldBase* self, RepeatedPtrFieldBase* other)
    {
        ShareElements(self, other);
    }

    internal static unsafe void bfcw(database.lib.models.protobuf.EmailNotification* to, database.lib.models.protobuf.EmailNotification* from)
    {
    }

    internal static unsafe void bfcx(data.exchange.lib.models.protobuf.BackupStatus* to, data.exchange.lib.models.protobuf.BackupStatus* from)
    {
    }

    internal static unsafe void bfcy(data.exchange.lib.models.protobuf.Error* to, data.exchange.lib.models.protobuf.Error* from)
    {
    }

    internal static unsafe void bfjg(request.lib.models.protobuf.CLIENT_HANDSHAKE* message)
    {
    }
}
