/*
 * Checks every MergeRepeatedPtrFields variant against the 24-byte repeated-field layout: the arena
 * at offset 0, the current and total sizes as ints at 8 and 12, and the element array at 16. Each
 * variant is run in three cases: merging a field with itself, merging two fields on one arena, and
 * merging two fields on different arenas.
 */
using System.Runtime.InteropServices;
using google.protobuf;
using Xunit;

public unsafe class RepeatedFieldTests
{
    /// <summary>
    /// A repeated field: arena, current size, total size, element array.
    /// </summary>
    private static long* Field(long arena, int size, long elements)
    {
        // The zeroed block leaves the 24 bytes fully set by the writes below.
        long* field = (long*)TestMemory.Block();
        field[0] = arena;
        ((int*)field)[2] = size;
        ((int*)field)[3] = size;
        field[2] = elements;
        return field;
    }

    private static void AssertField(long* field, long arena, int size, long elements)
    {
        Assert.Equal(arena, field[0]);
        Assert.Equal(size, ((int*)field)[2]);
        Assert.Equal(elements, field[2]);
    }

    [Fact]
    public void EachMergeRepeatedPtrFieldsCopiesAcrossArenasSwapsOnOneAndSkipsItself()
    {
        var merges = new (string Name, nint Merge)[]
        {
            ("A", (nint)(delegate*<ValueBox*, ValueBox*, ValueBox*>)&Module1.MergeRepeatedPtrFieldsA),
            ("B", (nint)(delegate*<bsu*, bsu*, bsu*>)&Module1.MergeRepeatedPtrFieldsB),
            ("C", (nint)(delegate*<bst*, bst*, bst*>)&Module1.MergeRepeatedPtrFieldsC),
            ("D", (nint)(delegate*<RefCounter*, RefCounter*, RefCounter*>)&Module1.MergeRepeatedPtrFieldsD),
            ("E", (nint)(delegate*<MapEntryBase*, MapEntryBase*, MapEntryBase*>)&Module1.MergeRepeatedPtrFieldsE),
            ("F", (nint)(delegate*<BufferRef*, BufferRef*, BufferRef*>)&Module1.MergeRepeatedPtrFieldsF),
            ("G", (nint)(delegate*<TagCache*, TagCache*, TagCache*>)&Module1.MergeRepeatedPtrFieldsG),
            ("H", (nint)(delegate*<ReaderState*, ReaderState*, ReaderState*>)&Module1.MergeRepeatedPtrFieldsH),
            ("I", (nint)(delegate*<ReflectionCache*, ReflectionCache*, ReflectionCache*>)&Module1.MergeRepeatedPtrFieldsI),
        };
        foreach ((string name, nint merge) in merges)
        {
            // Every variant is called through one void* signature, since they differ only in
            // pointer types.
            var call = (delegate*<void*, void*, void*>)merge;
            long* self = Field(1, 2, 100);
            Assert.True(call(self, self) == self, name);
            AssertField(self, 1, 2, 100);

            // Both fields are on arena 1, so the merge swaps them. Self ends with size 5 and array
            // 200, and other gets self's old 2 and 100.
            long* other = Field(1, 5, 200);
            call(self, other);
            AssertField(self, 1, 5, 200);
            AssertField(other, 1, 2, 100);

            // With other on arena 9, nothing is swapped. Self keeps arena 1 and takes other's size
            // 2 and array 100, and other is left unchanged.
            other[0] = 9;
            call(self, other);
            AssertField(self, 1, 2, 100);
            AssertField(other, 9, 2, 100);
            NativeMemory.Free(self);
            NativeMemory.Free(other);
        }
    }
}
