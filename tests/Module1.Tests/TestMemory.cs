using System.Runtime.InteropServices;
using NativeInterop;

/// <summary>
/// Memory the tests make for Module1's members, and a way to tell that one of them freed it.
/// </summary>
internal static unsafe class TestMemory
{
    /// <summary>
    /// Blocks the tests own are of this size, one few other callers use.
    /// </summary>
    private const nuint BlockSize = 1000;

    /// <summary>
    /// A zeroed block. It comes from malloc, as the probe does: calloc skips the per-thread cache
    /// that frees fill.
    /// </summary>
    internal static void* Block()
    {
        void* block = NativeMemory.Alloc(BlockSize);
        NativeMemory.Clear(block, BlockSize);
        return block;
    }

    /// <summary>
    /// A block whose first field holds value, as a holder or handle does.
    /// </summary>
    internal static void* Holding(void* value)
    {
        void** holder = (void**)Block();
        *holder = value;
        return holder;
    }

    /// <summary>
    /// True when block went back to the allocator: glibc hands the block freed last on this thread
    /// straight back for the next request of its size.
    /// </summary>
    internal static bool WasFreed(void* block, nuint size = BlockSize)
    {
        void* probe = NativeMemory.Alloc(size);
        NativeMemory.Free(probe);
        return probe == block;
    }

    /// <summary>
    /// A native wide string with its characters after it; one free releases both.
    /// </summary>
    internal static wstring* Text(string value)
    {
        wstring* text = (wstring*)NativeMemory.Alloc((nuint)(sizeof(wstring) + value.Length * 2));
        text->Chars = (char*)(text + 1);
        text->Length = value.Length;
        value.CopyTo(new System.Span<char>(text->Chars, value.Length));
        return text;
    }
}
