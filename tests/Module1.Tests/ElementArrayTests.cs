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
}
