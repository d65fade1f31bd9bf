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
    /// </summary>
    private static unsafe void DestroyList(void* list)
    {
        if (*(void**)list != null)
        {
            NativeMemory.Free(FreeNodesAfterHead(list));
        }
    }

    /// <summary>
    /// List clear: the nodes are freed and the head is left empty, with a count of 0.
    /// </summary>
    private static unsafe void ClearList(void* list)
    {
        LinkToItself(FreeNodesAfterHead(list));
        ((ulong*)list)[1] = 0ul;
    }

    internal static unsafe bpl* aqzv(bpp* allocator)
    {
        return (bpl*)LinkToItself(AllocateBplArray(allocator, 1ul));
    }

    internal static unsafe aip* awvx(aha* allocator)
    {
        return (aip*)LinkToItself(AllocAipArray(allocator, 1ul));
    }

    internal static unsafe cuu* axbk(cva* allocator)
    {
        return (cuu*)LinkToItself(AllocCuuArray(allocator, 1ul));
    }

    internal static unsafe cuy* axbn(cvc* allocator)
    {
        return (cuy*)LinkToItself(AllocCuyArray(allocator, 1ul));
    }

    internal static unsafe ail* ayhw(agr* allocator)
    {
        return (ail*)LinkToItself(AllocAilArray(allocator, 1ul));
    }

    internal static unsafe aim* ayhx(agt* allocator)
    {
        return (aim*)LinkToItself(AllocAimArray(allocator, 1ul));
    }

    internal static unsafe ain* ayhy(agv* allocator)
    {
        return (ain*)LinkToItself(AllocAinArray(allocator, 1ul));
    }

    internal static unsafe aio* ayhz(agx* allocator)
    {
        return (aio*)LinkToItself(AllocAioArray(allocator, 1ul));
    }

    internal static unsafe cys* ayrj(cyv* allocator)
    {
        return (cys*)LinkToItself(AllocCysArray(allocator, 1ul));
    }

    internal static unsafe bgc* azgk(bfy* allocator)
    {
        return (bgc*)LinkToItself(AllocBgcArray(allocator, 1ul));
    }

    internal static unsafe dch* babb(dcq* allocator)
    {
        return (dch*)LinkToItself(AllocDchArray(allocator, 1ul));
    }

    /// <summary>
    /// No allocator for anp is in the files, so the head is a bare 16-byte node.
    /// </summary>
    internal static unsafe void* aper(anp* allocator)
    {
        return LinkToItself(@new(16ul));
    }

    internal static unsafe void amru(OpaqueBlock16Set104* list, bdx* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void amrw(OpaqueBlock16Set089* list, bea* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void anam(OpaqueBlock16Set091* list, ahc* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void angh(OpaqueBlock16Set094* list, bfb* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void anjh(OpaqueBlock16Set074* list, bfy* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aogi(OpaqueBlock16Set107* list, bhj* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aogl(OpaqueBlock16Set106* list, bhk* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aoxe(OpaqueBlock16Set071* list, ahj* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void apai(OpaqueBlock16Set070* list, biv* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void apen(OpaqueBlock16Set082* list, anp* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqhg(OpaqueBlock16Set085* list, bmt* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqko(OpaqueBlock16Set077* list, bny* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqkq(OpaqueBlock16Set086* list, bnz* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqzo(OpaqueBlock16Set075* list, bpp* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqzq(OpaqueBlock16Set101* list, bpq* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void axba(OpaqueBlock16Set095* list, cva* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void axbc(OpaqueBlock16Set102* list, cvb* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void axbe(OpaqueBlock16Set097* list, cvc* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void ayrf(OpaqueBlock16Set078* list, cyv* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void azcp(OpaqueBlock16Set100* list, czp* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void baaw(OpaqueBlock16Set072* list, dcq* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void bchs(OpaqueBlock16Set108* list, dkk* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void bchv(OpaqueBlock16Set081* list, dkl* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void bchx(OpaqueBlock16Set109* list, dkn* allocator)
    {
        DestroyList(list);
    }

    internal static unsafe void aqjv(Block16Bytes021* list)
    {
        ClearList(list);
    }

    internal static unsafe void aqyz(Block16Bytes036* list)
    {
        ClearList(list);
    }

    internal static unsafe void angf(Block16Bytes029* list)
    {
        ClearList(list);
    }

    /// <summary>
    /// Takes the contents of _Right by swapping the two list blocks.
    /// </summary>
    internal static unsafe void aqkv(Block16Bytes021* self, Block16Bytes021* _Right)
    {
        SwapBytes(self, _Right, 16);
    }

    internal static unsafe void aqzu(Block16Bytes036* self, Block16Bytes036* _Right)
    {
        SwapBytes(self, _Right, 16);
    }

    /// <summary>
    /// Appends to target a copy of each of right's 72-byte nodes, in order.
    /// </summary>
    internal static unsafe void angi(Block16Bytes029* target, Block16Bytes029* right)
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
