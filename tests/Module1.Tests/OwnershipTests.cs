/*
 * Checks that Module1's release and ownership functions free exactly what they hold. Each owned
 * object is a TestMemory block, and a holder keeps the owned pointer in its first field.
 * TestMemory.WasFreed works by getting back the block freed last, so each check comes right after
 * the call under test and before the test frees anything else of that size. The holders themselves
 * stay the tests' to free.
 */
using System.Runtime.InteropServices;
using NativeInterop;
using Xunit;

public unsafe class OwnershipTests
{
    [Fact]
    public void DeallocateBomFreesOnlyWhenDeallocIsSet()
    {
        void* kept = TestMemory.Block();
        // With the flag false, the block stays writable and is not freed; the test then frees it
        // itself.
        Module1.DeallocateBom((NativeRecord1657*)kept, false);
        *(long*)kept = 42;
        Assert.Equal(42, *(long*)kept);
        Assert.False(TestMemory.WasFreed(kept));
        NativeMemory.Free(kept);

        void* freed = TestMemory.Block();
        Module1.DeallocateBom((NativeRecord1657*)freed, true);
        Assert.True(TestMemory.WasFreed(freed));
    }

    [Fact]
    public void DeletePiErrorReturnsThePointerForEitherFlagBit()
    {
        void* error = TestMemory.Block();
        // With 2u the block survives; with 3u it is freed. The same pointer comes back in both
        // cases.
        Assert.True(Module1.DeletePiError((SagePIClientNativeWrapper.Models.Error.PIError*)error, 2u) == error);
        Assert.False(TestMemory.WasFreed(error));
        Assert.True(Module1.DeletePiError((SagePIClientNativeWrapper.Models.Error.PIError*)error, 3u) == error);
        Assert.True(TestMemory.WasFreed(error));
    }

    [Fact]
    public void FreeClientFileDestroysAndFreesTheHeldObject()
    {
        void* clientFile = TestMemory.Block();
        void* holder = TestMemory.Holding(clientFile);
        Module1.FreeClientFile((cvm*)holder);
        Assert.True(TestMemory.WasFreed(clientFile));
        NativeMemory.Free(holder);
    }

    [Fact]
    public void EachKindOfHandleReleaseFreesWhatItHolds()
    {
        // Each function pointer is stored as nint so that releases taking different pointer types
        // fit one array. Each is then called through a void* signature with a holder built the
        // same way.
        var releases = new (string Name, nint Release)[]
        {
            ("DeleteBackupJobHandle", (nint)(delegate*<bju*, void>)&Module1.DeleteBackupJobHandle),
            ("FreeIfAllocated", (nint)(delegate*<bef*, void>)&Module1.FreeIfAllocated),
            ("ReleaseBlt", (nint)(delegate*<blt*, void>)&Module1.ReleaseBlt),
            ("ReleaseBolBuffer", (nint)(delegate*<bol*, void>)&Module1.ReleaseBolBuffer),
            ("FreeDjqArray", (nint)(delegate*<NativeBlock0772*, void>)&Module1.FreeDjqArray),
            ("FreeDjwHandle", (nint)(delegate*<NativeBlock0732*, void>)&Module1.FreeDjwHandle),
            ("ReleaseOmGuard", (nint)(delegate*<NativeInterop.om.__l2._Guard_type*, void>)&Module1.ReleaseOmGuard),
            ("ReleaseBlz", (nint)(delegate*<Block8_04*, void>)&Module1.ReleaseBlz),
        };
        foreach ((string name, nint release) in releases)
        {
            var call = (delegate*<void*, void>)release;
            void* owned = TestMemory.Block();
            void* holder = TestMemory.Holding(owned);
            call(holder);
            // The name is the assertion message, so a failure shows which release left its object
            // alive.
            Assert.True(TestMemory.WasFreed(owned), name);
            NativeMemory.Free(holder);
        }
    }

    [Fact]
    public void OfficeDataSourceOwnershipMovesAndResets()
    {
        void* first = TestMemory.Block();
        var holder = (NativeBlock0572*)TestMemory.Holding(first);
        // Moving a holder into itself keeps first in place and frees nothing.
        Module1.MoveOfficeDataSourceOwnership(holder, holder);
        Assert.True(*(void**)holder == first);
        Assert.False(TestMemory.WasFreed(first));

        void* second = TestMemory.Block();
        var source = (NativeBlock0572*)TestMemory.Holding(second);
        // The holder takes second, the source is nulled, and the previously held first is freed.
        Module1.MoveOfficeDataSourceOwnership(holder, source);
        Assert.True(*(void**)holder == second);
        Assert.True(*(void**)source == null);
        Assert.True(TestMemory.WasFreed(first));

        // Resetting to null frees the object still held and leaves the holder empty.
        Module1.ResetOfficeDataSource(holder, null);
        Assert.True(*(void**)holder == null);
        Assert.True(TestMemory.WasFreed(second));
        NativeMemory.Free(holder);
        NativeMemory.Free(source);
    }
}
