/*
 * Checks Module1's small rule functions at their boundaries: version and exit-code mapping, byte
 * and code limits, job state, a three-way account sort, held-string ordering and a linear search.
 * Each input is built on the stack or in a TestMemory block, shaped like the memory the function
 * reads.
 */
using System.Runtime.InteropServices;
using NativeInterop;
using SagePIClientNativeWrapper.Models.Account;
using Xunit;

public unsafe class RuleTests
{
    private static bool IsPreV30(string version)
    {
        // Text puts the header and its characters in one allocation, so the single Free below
        // releases both.
        wstring* text = TestMemory.Text(version);
        bool result = Module1.IsPreV30Client(text);
        NativeMemory.Free(text);
        return result;
    }

    [Fact]
    public void IsPreV30ClientNeedsAParsedMajorBelow30()
    {
        Assert.True(IsPreV30("29.9.1"));
        Assert.False(IsPreV30("30.0"));
        // The bare "29" gives false even though 29 is below 30, while "29.9.1" gives true.
        Assert.False(IsPreV30("29"));
    }

    [Fact]
    public void MigrationRulesMapCodesAndVersions()
    {
        Assert.Equal(UtilsLib.JobStatus.Success, Module1.MapMigrationExitCode(null, 1));
        Assert.Equal(UtilsLib.JobStatus.MigrationUnsuitable, Module1.MapMigrationExitCode(null, 2));
        Assert.Equal(UtilsLib.JobStatus.Failed, Module1.MapMigrationExitCode(null, 0));

        // The cut-off lies between 24 and 25: source version 25 is the lowest that passes here.
        Assert.False(Module1.IsSupportedSourceVersion(null, 23));
        Assert.False(Module1.IsSupportedSourceVersion(null, 24));
        Assert.True(Module1.IsSupportedSourceVersion(null, 25));
    }

    [Fact]
    public void LimitRulesHoldAtTheirBounds()
    {
        // The bound is inclusive: 0x4E20 (20000) passes and one above fails.
        Assert.True(Module1.IsSuccessCode(null, 0x4E20));
        Assert.False(Module1.IsSuccessCode(null, 0x4E21));

        // The byte limit is inclusive at 134217728 (2^27) and fails one byte above.
        Assert.True(Module1.IsWithinBackupByteLimit(null, 134217728));
        Assert.False(Module1.IsWithinBackupByteLimit(null, 134217729));

        // With right at 2, the check passes at exactly 2,000,000 and fails at 1,999,999.
        long left = 2000000;
        long right = 2;
        Assert.True(Module1.IsAtLeastScaled((NativeInterop.chrono.uy*)&left, (NativeInterop.chrono.wg*)&right));
        left = 1999999;
        Assert.False(Module1.IsAtLeastScaled((NativeInterop.chrono.uy*)&left, (NativeInterop.chrono.wg*)&right));
    }

    [Fact]
    public void IsJobNotCompletedReadsTheJobsState()
    {
        int state = (int)UtilsLib.JobState.Completed;
        // The address of job is passed, so the function reads the state through the pointer in its
        // first field. Any state other than Completed, such as 1, counts as not completed.
        int* job = &state;
        Assert.False(Module1.IsJobNotCompleted(null, (NativeBlock110*)&job));
        state = 1;
        Assert.True(Module1.IsJobNotCompleted(null, (NativeBlock110*)&job));
    }

    /// <summary>
    /// Sorts three 200-byte accounts whose keys are their first 8 bytes and gives the keys after.
    /// </summary>
    private static long[] SortThree(long first, long mid, long last)
    {
        // The accounts are 200 bytes apart, so their keys sit at long indexes 0, 25 and 50.
        long* accounts = (long*)TestMemory.Block();
        accounts[0] = first;
        accounts[25] = mid;
        accounts[50] = last;
        Module1.SortThreeAccounts((AccountResponse*)accounts, (AccountResponse*)(accounts + 25), (AccountResponse*)(accounts + 50), default);
        long[] keys = { accounts[0], accounts[25], accounts[50] };
        NativeMemory.Free(accounts);
        return keys;
    }

    [Fact]
    public void SortThreeAccountsPutsTheLargestKeyFirstOnEveryBranch()
    {
        // Every input order must come out as 3, 2, 1, which covers each swap branch of the sort.
        long[] descending = { 3, 2, 1 };
        Assert.Equal(descending, SortThree(3, 2, 1));
        Assert.Equal(descending, SortThree(2, 3, 1));
        Assert.Equal(descending, SortThree(3, 1, 2));
        Assert.Equal(descending, SortThree(1, 2, 3));
    }

    [Fact]
    public void IsHeldStringLessThanComparesTheHeldStrings()
    {
        wstring* apple = TestMemory.Text("apple");
        wstring* pear = TestMemory.Text("pear");
        Assert.True(Module1.IsHeldStringLessThan((NativeBlock051*)&apple, (NativeBlock051*)&pear));
        // Equal strings give false, so the comparison is strict.
        Assert.False(Module1.IsHeldStringLessThan((NativeBlock051*)&apple, (NativeBlock051*)&apple));
        Assert.False(Module1.IsHeldStringLessThan((NativeBlock051*)&pear, (NativeBlock051*)&apple));
        NativeMemory.Free(apple);
        NativeMemory.Free(pear);
    }

    [Fact]
    public void FindLongValueFindsTheFirstMatchOrGivesTheEnd()
    {
        long* values = stackalloc long[] { 4, -9, 4 };
        long wanted = 4;
        // The first match wins even with a second 4 at index 2, and a miss returns the end
        // pointer, values + 3.
        Assert.True(Module1.FindLongValue(values, values + 3, &wanted) == values);
        wanted = -9;
        Assert.True(Module1.FindLongValue(values, values + 3, &wanted) == values + 1);
        wanted = 5;
        Assert.True(Module1.FindLongValue(values, values + 3, &wanted) == values + 3);
    }
}
