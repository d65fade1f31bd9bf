using System;
using System.Runtime.InteropServices;
using NativeInterop;
using Xunit;

public unsafe class ElementArrayTests
{
    /// <summary>
    /// Blocks from AllocateLarge are 32-byte aligned and those from @new only 16: of eight
    /// 4096-byte blocks in a row from @new, every other one would be off 32.
    /// </summary>
    private static void AssertFromAllocateLarge(Func<nint> allocate)
    {
        nint[] blocks = new nint[8];
        for (int i = 0; i < blocks.Length; i++)
        {
            blocks[i] = allocate();
            Assert.Equal(0, blocks[i] % 32);
        }
        foreach (nint block in blocks)
        {
            NativeMemory.AlignedFree((void*)block);
        }
    }

    [Fact]
    public void AllocateBntArrayTakesThePathForItsSize()
    {
        Assert.True(Module1.AllocateBntArray(null, 0ul) == null);

        bnt* small = Module1.AllocateBntArray(null, 73ul);
        Assert.True(small != null);
        NativeMemory.Free(small);

        AssertFromAllocateLarge(() => (nint)Module1.AllocateBntArray(null, 74ul));

        Assert.Throws<OutOfMemoryException>(() => { Module1.AllocateBntArray(null, 329406144173384851ul); });
    }

    [Fact]
    public void AllocateLongArraySwitchesToAllocateLargeAtExactly4096Bytes()
    {
        long* small = Module1.AllocateLongArray(null, 511ul);
        Assert.True(small != null);
        NativeMemory.Free(small);

        AssertFromAllocateLarge(() => (nint)Module1.AllocateLongArray(null, 512ul));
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
