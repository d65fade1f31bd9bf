using System;
using System.Runtime.InteropServices;
using NativeInterop;
using Xunit;

public unsafe class ElementArrayTests
{
    [Fact]
    public void AllocateBntArrayTakesThePathForItsSize()
    {
        Assert.True(Module1.AllocateBntArray(null, 0ul) == null);

        bnt* small = Module1.AllocateBntArray(null, 73ul);
        Assert.True(small != null);
        NativeMemory.Free(small);

        bnt* large = Module1.AllocateBntArray(null, 74ul);
        Assert.Equal(0ul, (ulong)large % 32ul);
        NativeMemory.AlignedFree(large);

        Assert.Throws<OutOfMemoryException>(() => { Module1.AllocateBntArray(null, 329406144173384851ul); });
    }

    [Fact]
    public void AllocateLongArraySwitchesToAlignedStorageAtExactly4096Bytes()
    {
        long* small = Module1.AllocateLongArray(null, 511ul);
        Assert.True(small != null);
        NativeMemory.Free(small);

        long* first = Module1.AllocateLongArray(null, 512ul);
        long* second = Module1.AllocateLongArray(null, 512ul);
        Assert.Equal(0ul, (ulong)first % 32ul);
        Assert.Equal(0ul, (ulong)second % 32ul);
        NativeMemory.AlignedFree(first);
        NativeMemory.AlignedFree(second);
    }

    [Fact]
    public void AllocateElementsCapsTheCountBeforeMultiplying()
    {
        Assert.True(Module1.AllocateAccountResponses(null, 0ul) == null);
        // One above 2^64 / 200 would wrap to a small size if it were multiplied.
        Assert.Throws<OutOfMemoryException>(() => { Module1.AllocateAccountResponses(null, 92233720368547759ul); });

        void* accounts = Module1.AllocateAccountResponses(null, 2ul);
        Assert.True(accounts != null);
        NativeMemory.Free(accounts);
    }
}
