/*
 * Calls several Module1 helpers directly on blocks it allocates itself and prints one line per
 * outcome. The calls cover array allocation at 0, 73, 74 and an oversized count, the cloud manager
 * getter twice, the version test on three strings, the exit-code mapping, a three-record sort and
 * two repeated-field merges. The steps share no state.
 */
using System;
using System.Runtime.InteropServices;
using google.protobuf;
using NativeInterop;
using SagePIClientNativeWrapper.Models.Account;

// Does the native server's part once: each call as its caller makes it, on memory made here.
internal static unsafe class Program
{
    private static void Main()
    {
        bnt* none = Module1.AllocateBntArray(null, 0ul);
        bnt* small = Module1.AllocateBntArray(null, 73ul);
        bnt* large = Module1.AllocateBntArray(null, 74ul);
        Console.WriteLine($"AllocateBntArray 0: {(none == null ? "null" : "block")}");
        Console.WriteLine($"AllocateBntArray 73: {(small != null ? "block" : "null")}");
        Console.WriteLine($"AllocateBntArray 74: 32-byte aligned {(ulong)large % 32ul == 0ul}");
        // A 74-element block is taken to come from the 32-byte aligned path and a 73-element block
        // from the plain path, so each goes to its matching free; crossing them is undefined.
        NativeMemory.Free(small);
        NativeMemory.AlignedFree(large);
        try
        {
            // The result is never kept; only the exception's type name is printed.
            Module1.AllocateBntArray(null, 329406144173384851ul);
        }
        catch (Exception e)
        {
            Console.WriteLine($"AllocateBntArray above the cap: {e.GetType().Name}");
        }

        Console.WriteLine($"GetCloudManager twice, same pointer: {Module1.GetCloudManager() == Module1.GetCloudManager()}");

        foreach (string version in new[] { "29.9.1", "30.0", "29" })
        {
            fixed (char* chars = version)
            {
                // ToManagedString reads exactly Length chars, so no terminator is needed, and
                // chars stays valid only inside the fixed block.
                wstring text = new wstring { Chars = chars, Length = version.Length };
                Console.WriteLine($"IsPreV30Client {version}: {Module1.IsPreV30Client(&text)}");
            }
        }
        foreach (int code in new[] { 1, 2, 0 })
        {
            Console.WriteLine($"MapMigrationExitCode {code}: {Module1.MapMigrationExitCode(null, code)}");
        }

        byte* accounts = (byte*)NativeMemory.AllocZeroed(600);
        long* keys = stackalloc long[] { 1, 3, 2 };
        for (int i = 0; i < 3; i++)
        {
            *(long*)(accounts + i * 200) = keys[i];
        }
        // Records sit 200 bytes apart, the size SwapAccounts swaps, so the key at offset 0 of each
        // moves with its record.
        Module1.SortThreeAccounts((AccountResponse*)accounts, (AccountResponse*)(accounts + 200), (AccountResponse*)(accounts + 400), default);
        Console.WriteLine($"SortThreeAccounts keys after: {*(long*)accounts} {*(long*)(accounts + 200)} {*(long*)(accounts + 400)}");
        NativeMemory.Free(accounts);

        // Two repeated fields: arena, current size, total size, element array.
        long* self = (long*)NativeMemory.AllocZeroed(24);
        long* other = (long*)NativeMemory.AllocZeroed(24);
        self[0] = 1;
        ((int*)self)[2] = 2;
        other[0] = 2;
        ((int*)other)[2] = 5;
        Module1.MergeRepeatedPtrFieldsA((ValueBox*)self, (ValueBox*)other);
        Console.WriteLine($"MergeRepeatedPtrFieldsA, other arena: sizes {((int*)self)[2]} {((int*)other)[2]}");
        // This pass gives both fields arena 1, where the first pass gave them arenas 1 and 2.
        other[0] = 1;
        ((int*)other)[2] = 7;
        Module1.MergeRepeatedPtrFieldsA((ValueBox*)self, (ValueBox*)other);
        Console.WriteLine($"MergeRepeatedPtrFieldsA, same arena: sizes {((int*)self)[2]} {((int*)other)[2]}");
        NativeMemory.Free(self);
        NativeMemory.Free(other);
    }
}
