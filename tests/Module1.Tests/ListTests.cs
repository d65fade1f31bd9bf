/*
 * Builds circular doubly linked lists in test memory and checks Module1's list helpers against
 * them: header creation, teardown, move and copy assignment, and iterator set-up. The list block
 * holds the head node pointer and then the element count, and each node holds its next link, its
 * prev link and then its value. MakeList writes this layout and Values reads it back, so every
 * assertion about a list goes through the same two helpers. Frees are detected through allocator
 * reuse, so each check runs right after the call that should free.
 */
using System.Runtime.InteropServices;
using NativeInterop;
using Xunit;

public unsafe class ListTests
{
    /// <summary>
    /// A 16-byte list block (head node pointer, element count) whose nodes carry the values after
    /// their next and prev links.
    /// </summary>
    private static void* MakeList(params long[] values)
    {
        // The block comes zeroed, so the count in the second word starts at 0.
        void** list = (void**)TestMemory.Block();
        void** head = (void**)TestMemory.Block();
        // An empty head links to itself both ways; the walk in Values stops when it gets back to
        // it.
        head[0] = head;
        head[1] = head;
        list[0] = head;
        foreach (long value in values)
        {
            void** node = (void**)TestMemory.Block();
            // head[1] is the last node, so each value is appended at the tail. For MakeList(1, 2)
            // the ring ends as head, node 1, node 2 and back to head, with the count at 2.
            void** last = (void**)head[1];
            node[0] = head;
            node[1] = last;
            *(long*)(node + 2) = value;
            // On the first value, last is the head itself, so this sets head[0] to the first node.
            last[0] = node;
            head[1] = node;
            ((ulong*)list)[1]++;
        }
        return list;
    }

    private static long[] Values(void* list)
    {
        void** head = *(void***)list;
        var values = new System.Collections.Generic.List<long>();
        for (void** node = (void**)head[0]; node != head; node = (void**)node[0])
        {
            values.Add(*(long*)(node + 2));
        }
        // The count in the list block must match the number of nodes actually walked.
        Assert.Equal((ulong)values.Count, ((ulong*)list)[1]);
        return values.ToArray();
    }

    [Fact]
    public void StoreBpjHeaderMakesAnEmptyHeadThatDestroyBpaFrees()
    {
        void* list = TestMemory.Block();
        Module1.StoreBpjHeader((Block16Bytes011*)list);
        void** head = *(void***)list;
        Assert.True(head[0] == head);
        Assert.True(head[1] == head);

        Module1.DestroyBpa((bpa*)list);
        // The probe asks for 88 bytes, so the head that StoreBpjHeader made is checked in its own
        // size rather than the tests' 1000-byte blocks.
        Assert.True(TestMemory.WasFreed(head, 88));
        NativeMemory.Free(list);
    }

    [Fact]
    public void ListTeardownFreesTheNodesThenTheHead()
    {
        void* list = MakeList(1);
        void** head = *(void***)list;
        void* node = head[0];
        // Freed blocks come back last-freed-first, so getting the head first and the node second
        // shows the node was freed before the head.
        Module1.ReleaseBda((bda*)list);
        void* first = NativeMemory.Alloc(1000);
        void* second = NativeMemory.Alloc(1000);
        Assert.True(first == head);
        Assert.True(second == node);
        NativeMemory.Free(first);
        NativeMemory.Free(second);
        NativeMemory.Free(list);
    }

    [Fact]
    public void MoveAssignBnrTakesTheOtherListUnlessGivenItself()
    {
        void* self = MakeList(1, 2);
        Assert.True(Module1.MoveAssignBnr((Block16Bytes021*)self, (Block16Bytes021*)self) == self);
        Assert.Equal(new long[] { 1, 2 }, Values(self));

        void* other = MakeList(7);
        Module1.MoveAssignBnr((Block16Bytes021*)self, (Block16Bytes021*)other);
        Assert.Equal(new long[] { 7 }, Values(self));
        // Values can still walk the moved-from list, so its head is left linking to itself with a
        // count of 0.
        Assert.Empty(Values(other));

        Module1.DestroyBpa((bpa*)self);
        Module1.DestroyBpa((bpa*)other);
        NativeMemory.Free(self);
        NativeMemory.Free(other);
    }

    [Fact]
    public void AssignBexCopiesTheOtherListUnlessGivenItself()
    {
        void* target = MakeList(1);
        Assert.True(Module1.AssignBex((Block16Bytes029*)target, (Block16Bytes029*)target) == target);
        Assert.Equal(new long[] { 1 }, Values(target));

        void* right = MakeList(5, 6);
        Module1.AssignBex((Block16Bytes029*)target, (Block16Bytes029*)right);
        Assert.Equal(new long[] { 5, 6 }, Values(target));
        Assert.Equal(new long[] { 5, 6 }, Values(right));
        // The first nodes differ, so AssignBex built new nodes instead of sharing right's.
        Assert.True((*(void***)target)[0] != (*(void***)right)[0]);
        void** head = *(void***)target;
        // The last node's next link points at target's own head, which closes the copied ring.
        Assert.True(((void**)head[1])[0] == head);

        Module1.ReleaseBew((bew*)target);
        Module1.ReleaseBew((bew*)right);
        NativeMemory.Free(target);
        NativeMemory.Free(right);
    }

    [Fact]
    public void IteratorSetUpKeepsTheFirstNode()
    {
        void* node = TestMemory.Block();
        void* iterator = TestMemory.Block();
        Module1.InitDanFromRange((dan*)iterator, (das*)node, null);
        Assert.True(*(void**)iterator == node);

        void* copy = TestMemory.Block();
        Module1.CopyIteratorState((NativeBlock1062*)iterator, (cxj*)copy);
        Assert.True(*(void**)copy == node);
        NativeMemory.Free(node);
        NativeMemory.Free(iterator);
        NativeMemory.Free(copy);
    }
}
