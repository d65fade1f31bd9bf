// Replacement for the C++ runtime and standard library that the Module1 helpers call: operator
// new and delete, the aligned path for large arrays, Sleep, std::find, the wide-string helpers,
// std::thread and the std::list internals. Each does the real work on NativeMemory, except the
// thread start, a plain stand-in.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NativeInterop;

internal partial class Module1
{
    internal static unsafe void* @new(ulong size)
    {
        return NativeMemory.Alloc((nuint)size);
    }

    /// <summary>
    /// Sized delete. The size is the caller's record size; the block is freed whatever it is.
    /// </summary>
    internal static unsafe void delete(void* block, ulong size)
    {
        NativeMemory.Free(block);
    }

    /// <summary>
    /// The path for requests of 4096 bytes or more: 32-byte aligned storage.
    /// </summary>
    internal static unsafe void* AllocateLarge(ulong size)
    {
        return NativeMemory.AlignedAlloc((nuint)size, 32);
    }

    /// <summary>
    /// The array length is too large: throws and never returns.
    /// </summary>
    internal static unsafe void ThrowBadArrayNewLength()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    internal static unsafe void Sleep(uint milliseconds)
    {
        Thread.Sleep((int)milliseconds);
    }

    /// <summary>
    /// Returns the first 8-byte element in [first, last) equal to value, or last when none is.
    /// </summary>
    internal static unsafe void* __std_find_trivial_8(void* first, void* last, ulong value)
    {
        ulong* element = (ulong*)first;
        while (element != last && *element != value)
        {
            element++;
        }
        return element;
    }

    /// <summary>
    /// The managed string of a native wide string.
    /// </summary>
    internal static unsafe string ToManagedString(wstring* value)
    {
        return new string(value->Chars, 0, (int)value->Length);
    }

    /// <summary>
    /// Ordinal comparison of two wide strings: negative, zero or positive.
    /// </summary>
    internal static unsafe int CompareWideStrings(wstring* left, wstring* right)
    {
        return string.CompareOrdinal(ToManagedString(left), ToManagedString(right));
    }

    /// <summary>
    /// std::thread start: plain stand-in that starts nothing, since the loop its callable runs
    /// is not in this repository.
    /// </summary>
    internal static unsafe void ConstructThread(thread* thread, Native.Legacy.LegacyRecord8* function)
    {
    }

    /// <summary>
    /// Iterator set-up: only the first element's address is kept.
    /// </summary>
    internal static unsafe void InitIteratorFromRange(OpaqueBlock8Set027* target, das* first, OpaqueBlock16Set073* last)
    {
        *(long*)target = (long)first;
    }

    /// <summary>
    /// Swaps the contents of two blocks of the same size.
    /// </summary>
    private static unsafe void SwapBytes(void* left, void* right, int size)
    {
        byte* a = (byte*)left;
        byte* b = (byte*)right;
        for (int i = 0; i < size; i++)
        {
            byte kept = a[i];
            a[i] = b[i];
            b[i] = kept;
        }
    }

    // std::list. A list block is 16 bytes: the head node pointer, then the element count. A node
    // starts with its next and prev pointers.

    /// <summary>
    /// Points a head node's next and prev at itself, the state of an empty list.
    /// </summary>
    private static unsafe void* LinkToItself(void* node)
    {
        ((void**)node)[0] = node;
        ((void**)node)[1] = node;
        return node;
    }

    /// <summary>
    /// Frees every node after the list's head, round to the head, and returns the head.
    /// </summary>
    private static unsafe void* FreeNodesAfterHead(void* list)
    {
        void** head = *(void***)list;
        void** node = (void**)head[0];
        while (node != head)
        {
            void** next = (void**)node[0];
            NativeMemory.Free(node);
            node = next;
        }
        return head;
    }

    /// <summary>
    /// List teardown: the nodes, then the head. A list whose head pointer is null holds nothing.
    /// The allocator is not read.
    /// </summary>
    internal static unsafe void DestroyList(void* list, void* allocator)
    {
        if (*(void**)list != null)
        {
            NativeMemory.Free(FreeNodesAfterHead(list));
        }
    }

    /// <summary>
    /// List clear: the nodes are freed and the head is left empty, with a count of 0.
    /// </summary>
    internal static unsafe void ClearList(void* list)
    {
        LinkToItself(FreeNodesAfterHead(list));
        ((ulong*)list)[1] = 0ul;
    }

    internal static unsafe bpl* AllocateHeadNode(bpp* allocator)
    {
        return (bpl*)LinkToItself(AllocateBplArray(allocator, 1ul));
    }

    internal static unsafe aip* AllocateHeadNode(aha* allocator)
    {
        return (aip*)LinkToItself(AllocAipArray(allocator, 1ul));
    }

    internal static unsafe cuu* AllocateHeadNode(cva* allocator)
    {
        return (cuu*)LinkToItself(AllocCuuArray(allocator, 1ul));
    }

    internal static unsafe cuy* AllocateHeadNode(cvc* allocator)
    {
        return (cuy*)LinkToItself(AllocCuyArray(allocator, 1ul));
    }

    internal static unsafe ail* AllocateHeadNode(agr* allocator)
    {
        return (ail*)LinkToItself(AllocAilArray(allocator, 1ul));
    }

    internal static unsafe aim* AllocateHeadNode(agt* allocator)
    {
        return (aim*)LinkToItself(AllocAimArray(allocator, 1ul));
    }

    internal static unsafe ain* AllocateHeadNode(agv* allocator)
    {
        return (ain*)LinkToItself(AllocAinArray(allocator, 1ul));
    }

    internal static unsafe aio* AllocateHeadNode(agx* allocator)
    {
        return (aio*)LinkToItself(AllocAioArray(allocator, 1ul));
    }

    internal static unsafe cys* AllocateHeadNode(cyv* allocator)
    {
        return (cys*)LinkToItself(AllocCysArray(allocator, 1ul));
    }

    internal static unsafe bgc* AllocateHeadNode(bfy* allocator)
    {
        return (bgc*)LinkToItself(AllocBgcArray(allocator, 1ul));
    }

    internal static unsafe dch* AllocateHeadNode(dcq* allocator)
    {
        return (dch*)LinkToItself(AllocDchArray(allocator, 1ul));
    }

    /// <summary>
    /// No allocator for anp is in the files, so the head is a bare 16-byte node.
    /// </summary>
    internal static unsafe void* AllocateHeadNode(anp* allocator)
    {
        return LinkToItself(@new(16ul));
    }

    /// <summary>
    /// Takes the contents of _Right by swapping the two list blocks.
    /// </summary>
    internal static unsafe void SwapLists(void* self, void* _Right)
    {
        SwapBytes(self, _Right, 16);
    }

    /// <summary>
    /// Appends to target a copy of each of right's 72-byte nodes, in order.
    /// </summary>
    internal static unsafe void CopyListNodes(Block16Bytes029* target, Block16Bytes029* right)
    {
        void** head = *(void***)target;
        void** rightHead = *(void***)right;
        for (void** node = (void**)rightHead[0]; node != rightHead; node = (void**)node[0])
        {
            void** copy = (void**)AllocateBez(CastBex(target), 1ul);
            Buffer.MemoryCopy(node + 2, copy + 2, 56, 56);
            void** last = (void**)head[1];
            copy[0] = head;
            copy[1] = last;
            last[0] = copy;
            head[1] = copy;
            ((ulong*)target)[1]++;
        }
    }
}
