/*
 * Checks Module1's service entry points: that each shared manager is created once, what the null
 * services answer, progress-callback and thread set-up, server calls that read the object they are
 * given, and pointers held in a first field. Objects are TestMemory blocks, zeroed unless the test
 * writes into them.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using NativeInterop;
using Xunit;

public unsafe class ServiceTests
{
    [Fact]
    public void EachSharedManagerIsMadeOnce()
    {
        Assert.True(Module1.GetCloudManager() != null);
        // Repeated calls must return the very same pointer, not a new manager.
        Assert.True(Module1.GetCloudManager() == Module1.GetCloudManager());
        Assert.True(Module1.GetDeletionManager() != null);
        Assert.True(Module1.GetDeletionManager() == Module1.GetDeletionManager());
        Assert.True(Module1.GetNotificationManager() != null);
        Assert.True(Module1.GetNotificationManager() == Module1.GetNotificationManager());
        Assert.True(Module1.GetJobManager() != null);
        Assert.True(Module1.GetJobManager() == Module1.GetJobManager());
        Assert.True(Module1.GetDriveProgressManager() != null);
        Assert.True(Module1.GetDriveProgressManager() == Module1.GetDriveProgressManager());
    }

    [Fact]
    public void NullServicesReportIdleAndReady()
    {
        Assert.False(Module1.NullIsDownloadActive(null));
        Assert.Equal(0u, Module1.NullGetDownloadProgress(null));
        Assert.False(Module1.NullStartRebase(null, null, null, null, default));
        uint result = 7u;
        // A failed lookup leaves the output untouched, so the 7 written before the call survives.
        Assert.False(Module1.NullTryGetUploadResult(null, 1u, &result));
        Assert.Equal(7u, result);
        Assert.True(Module1.FileRebaseIsComplete(null));
        Assert.True(Module1.IsDataRebaseReady(null));
        Assert.True(Module1.ValidateOldToken(null, null));
        // The sleep interval is 60000 ms, one minute.
        Assert.Equal(60000u, Module1.GetSleepIntervalMs(null));
    }

    [Fact]
    public void ProgressCallbackStartsItsThreadAndWaitHalfSecondBlocks()
    {
        void* updater = TestMemory.Block();
        void* callback = TestMemory.Block();
        // The callback stores the updater in its first field and returns itself.
        Assert.True(Module1.InitProgressCallback((Native.Legacy.LegacyRecord8*)callback, (OfficeAdapterProgressUpdater*)updater) == callback);
        Assert.True(*(void**)callback == updater);
        void* thread = TestMemory.Block();
        Assert.True(Module1.StartThread((thread*)thread, (Native.Legacy.LegacyRecord8*)callback) == thread);

        // Passing at 490 ms or more shows the wait is close to half a second; it does not prove it
        // is exact.
        Stopwatch clock = Stopwatch.StartNew();
        Module1.WaitHalfSecond(null);
        Assert.True(clock.ElapsedMilliseconds >= 490);
        NativeMemory.Free(updater);
        NativeMemory.Free(callback);
        NativeMemory.Free(thread);
    }

    [Fact]
    public void ServerCallsAnswerFromTheObjectGiven()
    {
        int* client = (int*)TestMemory.Block();
        // The zeroed block reads as inactive; setting its first int to 1 makes it active, and 17
        // is then read back as the status.
        Assert.False(Module1.IsCloudClientActive((ServerLib.CloudClient*)client));
        *client = 1;
        Assert.True(Module1.IsCloudClientActive((ServerLib.CloudClient*)client));
        *client = 17;
        Assert.Equal(17u, Module1.GetFileScopeCloudClientStatus((ServerLib.FileScopeCloudClient*)client));
        Assert.Equal(0u, Module1.ResetDatasetAuth(client));

        void* server = TestMemory.Block();
        // The handler starts out holding null; assignment copies other's held server pointer and
        // returns the handler.
        void* handler = TestMemory.Holding(null);
        void* other = TestMemory.Holding(server);
        Assert.True(Module1.AssignDriveCommandHandler((ServerLib.DriveCommandHandler*)handler, (ServerLib.DriveCommandHandler*)other) == handler);
        Assert.True(*(void**)handler == server);
        NativeMemory.Free(client);
        NativeMemory.Free(server);
        NativeMemory.Free(handler);
        NativeMemory.Free(other);
    }

    [Fact]
    public void HeldPointersAreReadFromTheFirstField()
    {
        void* manager = TestMemory.Block();
        void* holder = TestMemory.Holding(manager);
        Assert.True(Module1.GetRequestManager((NativeBlock004*)holder) == manager);
        // HasAbaValue is true while the first field is non-null and false once it is cleared.
        Assert.True(Module1.HasAbaValue((aba*)holder));
        *(void**)holder = null;
        Assert.False(Module1.HasAbaValue((aba*)holder));

        long* exception = (long*)holder;
        *exception = -1;
        Module1.InitAtlException((ATL.CAtlException*)exception, 5);
        Assert.Equal(5, *(int*)exception);
        Assert.Equal(-1, ((int*)exception)[1]);
        // The result is null even though a real pointer is passed as the second argument.
        Assert.True(Module1.GetBlxNullIterator(null, manager) == null);
        NativeMemory.Free(manager);
        NativeMemory.Free(holder);
    }
}
