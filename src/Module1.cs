internal partial class Module1
{
    private static unsafe ServerLib.DriveProgressManager* driveProgressManager;
    /// <summary>
    /// Holds the JobManager that GetJobManager creates. It is set only after construction returns
    /// without throwing.
    /// </summary>
    private static unsafe ServerLib.JobManager* jobManager;

    /// <summary>
    /// Caps count so that count * elementSize fits in 64 bits. Each caller passes about 2^64 /
    /// elementSize, for example 92233720368547758 * 200 just below 2^64. A count above the cap goes
    /// to ThrowBadArrayNewLength() before any multiply.
    /// </summary>
    private static unsafe void* AllocateElements(ulong count, ulong maxCount, ulong elementSize)
    {
        // The test comes before the multiply, so an oversized count never wraps around. Example:
        // AllocateBhl passes a cap of 384307168202282325; a count of 384307168202282326 would need
        // more than 64 bits at 48 bytes each, so it throws instead.
        if (count > maxCount)
        {
            ThrowBadArrayNewLength();
        }
        // Because count is at most the cap, this product is exact. Example: a count of 3 with
        // 72-byte elements gives 216 bytes, which goes to @new.
        ulong size = count * elementSize;
        // Requests of 4096 bytes or more use AllocateLarge, smaller non-zero ones use @new. A
        // zero count or zero size returns null without allocating.
        if (size >= 4096ul)
        {
            // Example: 57 elements of 72 bytes make 4104 bytes, which is at least 4096, so the
            // request goes to AllocateLarge. 56 elements make 4032 bytes and go to @new instead.
            return AllocateLarge(size);
        }
        // A zero count gives a size of 0 and returns null. A caller that asks for no elements gets
        // null, not a block.
        return size != 0ul ? @new(size) : null;
    }

    /// <summary>
    /// Both pointers are read as UtilsLib.BackgroundTask, so AssignBackgroundTask only copies what
    /// lies in that leading part. The target is returned, so the call can be chained like an
    /// assignment.
    /// </summary>
    internal static unsafe ServerLib.DataSyncTask* AssignDataSyncTask(ServerLib.DataSyncTask* task, ServerLib.DataSyncTask* other)
    {
        AssignBackgroundTask((UtilsLib.BackgroundTask*)task, (UtilsLib.BackgroundTask*)other);
        return task;
    }

    internal static unsafe void ReleaseBda(NativeInterop.bda* block)
    {
        // The block is passed as both arguments of DestroyList. The other list releases in this
        // class use the same call shape.
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBdb(NativeInterop.bdb* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBdc(NativeInterop.bdc* block)
    {
        // The block is read as a bdn, so it shares one release path with ReleaseBdn.
        amrf((NativeInterop.bdn*)block);
    }

    internal static unsafe void ReleaseBdi(NativeInterop.bdi* block)
    {
        // The block is read as a bdj, so it shares amqw with ReleaseBdj.
        amqw((NativeInterop.bdj*)block);
    }

    internal static unsafe void ReleaseBdj(NativeInterop.bdj* block)
    {
        amqw(block);
    }

    /// <summary>
    /// ReleaseBdl makes the same amrd call that NullUploadFile makes on its upload.
    /// </summary>
    internal static unsafe void ReleaseBdl(NativeInterop.bdl* block)
    {
        amrd(block);
    }

    internal static unsafe void ReleaseBdn(NativeInterop.bdn* block)
    {
        amrf(block);
    }

    internal static unsafe void ReleaseBdt(NativeInterop.bdt* block)
    {
        amrj(block);
    }

    internal static unsafe void ReleaseAfs(NativeInterop.NativeBlock118* block)
    {
        amrk(block);
    }

    internal static unsafe void FreeIfAllocated(NativeInterop.bef* holder)
    {
        // The first pointer-sized slot of the holder holds the allocation. amri runs only when
        // that slot is non-null, so an empty holder does nothing.
        void* allocation = *(void**)holder;
        if (allocation != null)
        {
            amri(allocation);
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe NativeInterop.aiy* PassThroughAiy(NativeInterop.aiy* value)
    {
        return value;
    }

    internal static unsafe void* DeletePiError(SagePIClientNativeWrapper.Models.Error.PIError* error, uint flags)
    {
        // DestroyPIError always runs. Bit 0 of flags decides if the 136-byte storage is freed. The
        // pointer is returned either way, so after freeing it must not be dereferenced.
        DestroyPIError(error);
        // Example: flags of 1 or 3 destroy the error and free its storage. Flags of 0 or 2 only
        // destroy it.
        if ((flags & 1u) != 0u)
        {
            delete(error, 136ul);
        }
        return error;
    }

    /// <summary>
    /// Only the 48 bytes of storage are freed, and nothing is destroyed first. When dealloc is
    /// false, the call does nothing.
    /// </summary>
    internal static unsafe void DeleteBek(NativeInterop.Block48_01* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 48ul);
        }
    }

    /// <summary>
    /// Same pattern as DeleteBek, with a 24-byte block.
    /// </summary>
    internal static unsafe void DeleteBel(NativeInterop.NativeRecord029* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 24ul);
        }
    }

    internal static unsafe SagePIClientNativeWrapper.Models.Account.AccountResponse* AllocateAccountResponses(NativeInterop.bdy* allocator, ulong count)
    {
        // 92233720368547758 is the largest count whose count * 200 stays below 2^64.
        return (SagePIClientNativeWrapper.Models.Account.AccountResponse*)AllocateElements(count, 92233720368547758ul, 200ul);
    }

    /// <summary>
    /// The body is empty, so calling it releases nothing.
    /// </summary>
    internal static unsafe void DisposeSynchronousDataUploadPayload(ServerLib.SynchronousDataUploadPayload* payload)
    {
    }

    /// <summary>
    /// Same DestroyList call shape as ReleaseBda, passing the block for both arguments.
    /// </summary>
    internal static unsafe void ReleaseAdz(NativeInterop.adz* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void DisposeTokenProviderFactory(ServerLib.TokenProviderFactory* factory)
    {
    }

    /// <summary>
    /// Neither AssignTokenProviderFactory nor CopyTokenProviderFactory reads other. Each returns
    /// factory as it was.
    /// </summary>
    internal static unsafe ServerLib.TokenProviderFactory* AssignTokenProviderFactory(ServerLib.TokenProviderFactory* factory, ServerLib.TokenProviderFactory* other)
    {
        return factory;
    }

    internal static unsafe ServerLib.TokenProviderFactory* CopyTokenProviderFactory(ServerLib.TokenProviderFactory* factory, ServerLib.TokenProviderFactory* other)
    {
        return factory;
    }

    internal static unsafe void DisposeTokenProviderFactoryInterface(ServerLib.ITokenProviderFactory* factory)
    {
    }

    /// <summary>
    /// The cast reads the manager's memory as a UtilsLib.Thread from its first byte.
    /// StartUtilsThread and StopUtilsThread therefore work on that leading Thread part, and the
    /// same holds for the sleep manager further down.
    /// </summary>
    internal static unsafe void StartInactivityThread(ServerLib.DriveDatasetInactivityManager* manager)
    {
        StartUtilsThread((UtilsLib.Thread*)manager);
    }

    internal static unsafe void StopInactivityThread(ServerLib.DriveDatasetInactivityManager* manager)
    {
        StopUtilsThread((UtilsLib.Thread*)manager);
    }

    internal static unsafe void ReleaseBeq(NativeInterop.beq* block)
    {
        // ReleaseBeq and ReleaseBer each hand their block straight on. Unlike ReleaseBdc or
        // ReleaseBgh, they make no cast.
        anah(block);
    }

    internal static unsafe void ReleaseBer(NativeInterop.ber* block)
    {
        anai(block);
    }

    internal static unsafe void ReleaseAfu(NativeInterop.NativeBlock115* block)
    {
        anak(block);
    }

    /// <summary>
    /// A pure pointer reinterpretation: no bytes are read or changed.
    /// </summary>
    internal static unsafe NativeInterop.ahc* CastAft(NativeInterop.Block16Bytes026* block)
    {
        return (NativeInterop.ahc*)block;
    }

    internal static unsafe void ReleaseBew(NativeInterop.bew* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void StartSleepThread(ServerLib.DriveDatasetSleepManager* manager)
    {
        StartUtilsThread((UtilsLib.Thread*)manager);
    }

    internal static unsafe void StopSleepThread(ServerLib.DriveDatasetSleepManager* manager)
    {
        StopUtilsThread((UtilsLib.Thread*)manager);
    }

    internal static unsafe uint GetSleepIntervalMs(ServerLib.DriveDatasetSleepManager* manager)
    {
        // Returns a fixed 60000 milliseconds, one minute, whatever the manager holds.
        return 60000u;
    }

    internal static unsafe NativeInterop.bfb* CastBex(NativeInterop.Block16Bytes029* block)
    {
        return (NativeInterop.bfb*)block;
    }

    internal static unsafe NativeInterop.Block16Bytes029* AssignBex(NativeInterop.Block16Bytes029* target, NativeInterop.Block16Bytes029* right)
    {
        // Self-assignment returns early. Otherwise ClearList would clear target before
        // CopyListNodes copied from that same block.
        if (target == right)
        {
            return target;
        }
        ClearList(target);
        // Because ClearList has already run, CopyListNodes writes into a cleared target list.
        CopyListNodes(target, right);
        return target;
    }

    internal static unsafe NativeInterop.bez* AllocateBez(NativeInterop.bfb* allocator, ulong count)
    {
        // 256204778801521550 is the largest count whose count * 72 stays below 2^64. AllocateBfv
        // uses the same cap for the same element size.
        return (NativeInterop.bez*)AllocateElements(count, 256204778801521550ul, 72ul);
    }

    internal static unsafe void ReleaseBff(NativeInterop.OpaqueBlock16Set009* block)
    {
        angp((NativeInterop.Block16_27*)block);
    }

    internal static unsafe void DisposeDriveHardLimits(CloudClientLib.IDriveHardLimits* limits)
    {
    }

    internal static unsafe void ReleaseBfq(NativeInterop.bfq* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe NativeInterop.bfv* AllocateBfv(NativeInterop.bfz* allocator, ulong count)
    {
        return (NativeInterop.bfv*)AllocateElements(count, 256204778801521550ul, 72ul);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe int* ReturnIntPointer(int* value)
    {
        return value;
    }

    /// <summary>
    /// Same pattern as DeleteBek, with a 16-byte block. DeleteBgg, DeleteBjn, DeleteBjo and
    /// DeleteBjv follow the same shape.
    /// </summary>
    internal static unsafe void DeleteBgf(NativeInterop.NativeRecord040* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 16ul);
        }
    }

    internal static unsafe void DeleteBgg(NativeInterop.NativeRecord1653* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 16ul);
        }
    }

    internal static unsafe void ReleaseBgh(NativeInterop.bgh* block)
    {
        ankl((NativeInterop.Block16_03*)block);
    }

    /// <summary>
    /// Returns true when left is at least right * 1000000. Example: right = 2 and
    /// left = 2000000 gives true, while left = 1999999 gives false. A large right can overflow the
    /// multiply.
    /// </summary>
    internal static unsafe bool IsAtLeastScaled(NativeInterop.chrono.uy* left, NativeInterop.chrono.wg* right)
    {
        // Both operands are read as raw 64-bit integers from the first eight bytes of each block.
        return !(*(long*)left < *(long*)right * 1000000L);
    }

    /// <summary>
    /// The ErrorHandlerFactory helpers mirror the TokenProviderFactory ones. Dispose does nothing,
    /// and Assign and Copy return factory without reading other.
    /// </summary>
    internal static unsafe void DisposeErrorHandlerFactory(ServerLib.ErrorHandlerFactory* factory)
    {
    }

    internal static unsafe ServerLib.ErrorHandlerFactory* AssignErrorHandlerFactory(ServerLib.ErrorHandlerFactory* factory, ServerLib.ErrorHandlerFactory* other)
    {
        return factory;
    }

    internal static unsafe ServerLib.ErrorHandlerFactory* CopyErrorHandlerFactory(ServerLib.ErrorHandlerFactory* factory, ServerLib.ErrorHandlerFactory* other)
    {
        return factory;
    }

    internal static unsafe void DisposeErrorHandlerFactoryInterface(CloudClientLib.IErrorHandlerFactory* factory)
    {
    }

    /// <summary>
    /// Each NullDownloadManager method here ignores its arguments. The setters, stop and reset do
    /// nothing. The queries return false, or 0 for progress, count, status and queue size, so the
    /// manager always reports no download.
    /// </summary>
    internal static unsafe void NoOpSetDownloadFlag(ServerLib.NullDownloadManager* manager, bool flag)
    {
    }

    internal static unsafe bool NullIsDownloadActive(ServerLib.NullDownloadManager* manager)
    {
        return false;
    }

    internal static unsafe bool NullIsDownloadPaused(ServerLib.NullDownloadManager* manager)
    {
        return false;
    }

    internal static unsafe bool NullIsDownloadComplete(ServerLib.NullDownloadManager* manager)
    {
        return false;
    }

    internal static unsafe void NullStopDownload(ServerLib.NullDownloadManager* manager)
    {
    }

    internal static unsafe uint NullGetDownloadProgress(ServerLib.NullDownloadManager* manager)
    {
        return 0u;
    }

    internal static unsafe uint NullGetDownloadCount(ServerLib.NullDownloadManager* manager)
    {
        return 0u;
    }

    internal static unsafe void NullResetDownload(ServerLib.NullDownloadManager* manager)
    {
    }

    internal static unsafe uint NullGetDownloadStatus(ServerLib.NullDownloadManager* manager, bool flag)
    {
        return 0u;
    }

    internal static unsafe uint NullGetDownloadQueueSize(ServerLib.NullDownloadManager* manager)
    {
        return 0u;
    }

    /// <summary>
    /// Each NullRebaseManager method ignores its arguments. Queries return 0 or false, and actions
    /// do nothing.
    /// </summary>
    internal static unsafe uint NullGetRebaseResult(ServerLib.NullRebaseManager* manager, NativeInterop.wstring* name)
    {
        return 0u;
    }

    internal static unsafe void NullApplyRebaseDownload(ServerLib.NullRebaseManager* manager, DynamoClientLib.RebaseDownload* download)
    {
    }

    internal static unsafe bool NullIsRebaseRunning(ServerLib.NullRebaseManager* manager)
    {
        return false;
    }

    internal static unsafe uint NullGetRebaseProgress(ServerLib.NullRebaseManager* manager)
    {
        return 0u;
    }

    internal static unsafe uint NullGetRebaseCount(ServerLib.NullRebaseManager* manager)
    {
        return 0u;
    }

    internal static unsafe void NullResetRebase(ServerLib.NullRebaseManager* manager)
    {
    }

    /// <summary>
    /// Always returns false. This matches NullIsRebaseRunning, which also stays false, so a rebase
    /// never appears to start.
    /// </summary>
    internal static unsafe bool NullStartRebase(ServerLib.NullRebaseManager* manager, NativeInterop.wstring* first, NativeInterop.wstring* second, NativeInterop.ady* options, CloudClientLib.IRebaseManager.RebaseType rebaseType)
    {
        return false;
    }

    internal static unsafe void NullCancelRebase(ServerLib.NullRebaseManager* manager)
    {
    }

    internal static unsafe void NullSetRebasePriority(ServerLib.NullRebaseManager* manager, uint priority)
    {
    }

    internal static unsafe uint NullGetRebasePending(ServerLib.NullRebaseManager* manager)
    {
        return 0u;
    }

    internal static unsafe uint NullUploadFile(ServerLib.NullUploadManager* manager, NativeInterop.bdf* upload)
    {
        // The upload is read as a bdl and passed to amrd, the same call ReleaseBdl makes. It then
        // returns an upload id of 0.
        amrd((NativeInterop.bdl*)upload);
        return 0u;
    }

    internal static unsafe bool NullTryGetUploadResult(ServerLib.NullUploadManager* manager, uint uploadId, uint* result)
    {
        // Returns false without writing through result, so a caller must not read *result after
        // this call.
        return false;
    }

    internal static unsafe void DeleteRebaseDownloadHandle(NativeInterop.NativeBlock0622* handle)
    {
        // The handle is emptied only logically: the pointer in it is not cleared here.
        // DestroyRebaseDownload runs before the 120-byte block is freed.
        DynamoClientLib.RebaseDownload* download = *(DynamoClientLib.RebaseDownload**)handle;
        if (download != null)
        {
            DestroyRebaseDownload(download);
            // The 120 bytes are freed only after DestroyRebaseDownload has run on the same object.
            delete(download, 120ul);
        }
    }

    internal static unsafe bool IsWithinBackupByteLimit(ServerLib.LastknownGoodBackupManager* manager, int bytesToGet)
    {
        // 134217728 is 2^27 bytes. Example: 134217728 returns true and 134217729 returns false.
        // The manager is not read.
        return bytesToGet <= 134217728;
    }

    internal static unsafe byte* GetAaaPointer(NativeInterop.aaa* holder)
    {
        // Returns the first pointer-sized slot of the holder, read as a byte pointer.
        return *(byte**)holder;
    }

    internal static unsafe ServerLib.DriveCommandHandler* AssignDriveCommandHandler(ServerLib.DriveCommandHandler* handler, ServerLib.DriveCommandHandler* other)
    {
        // Both handlers are read as aba, so CopyHeldPointer works on the held pointer at the start
        // of each handler.
        CopyHeldPointer((NativeInterop.aba*)handler, (NativeInterop.aba*)other);
        return handler;
    }

    internal static unsafe bool HasAbaValue(NativeInterop.aba* holder)
    {
        // HasAbaValue tests the same slot that GetAuthServiceServer returns. Checking it first
        // tells whether that server pointer is null.
        return *(void**)holder != null;
    }

    internal static unsafe RequestLib.IAuthServiceServer* GetAuthServiceServer(NativeInterop.aba* holder)
    {
        return *(RequestLib.IAuthServiceServer**)holder;
    }

    internal static unsafe void ReleaseBgv(NativeInterop.bgv* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBgw(NativeInterop.bgw* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe ServerLib.DriveProgressManager* GetDriveProgressManager()
    {
        if (driveProgressManager == null)
        {
            // Raw storage of 208 bytes is taken before any constructor runs, so the finally block
            // can free it if construction throws.
            ServerLib.DriveProgressManager* memory = (ServerLib.DriveProgressManager*)@new(208ul);
            // constructed becomes true only once the line before it returns. The finally block
            // uses it to tell a normal exit from an exception.
            bool constructed = false;
            ServerLib.DriveProgressManager* manager;
            try
            {
                // A null allocation skips the constructor and yields a null manager. No exception
                // is raised for that case.
                manager = memory != null ? ConstructDriveProgressManager(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    // This runs only when ConstructDriveProgressManager threw. The 208 bytes are
                    // freed, the exception carries on, and the field below is never set.
                    delete(memory, 208ul);
                }
            }
            // The field is written only after a normal exit. If memory was null it is set to null,
            // and the next call repeats the whole attempt.
            driveProgressManager = manager;
        }
        return driveProgressManager;
    }

    internal static unsafe NativeInterop.bgz* InitBgzIterator(NativeInterop.bgz* iterator, NativeInterop.bee* element, NativeInterop._Container_base0* vector)
    {
        *(NativeInterop.bee**)iterator = element;
        return iterator;
    }

    internal static unsafe NativeInterop.OpaqueBlock8Set054* InitBgsIterator(NativeInterop.OpaqueBlock8Set054* iterator, NativeInterop.bhf* node, NativeInterop.OpaqueBlock16Set106* list)
    {
        *(NativeInterop.bhf**)iterator = node;
        return iterator;
    }

    internal static unsafe void ReleaseBhr(NativeInterop.bhr* block)
    {
        // ReleaseBhr and ReleaseBhu both read their block as Block16_38 and share aohc.
        aohc((NativeInterop.Block16_38*)block);
    }

    internal static unsafe NativeInterop.bhl* AllocateBhl(NativeInterop.bhj* allocator, ulong count)
    {
        // 384307168202282325 is the largest count whose count * 48 stays below 2^64.
        return (NativeInterop.bhl*)AllocateElements(count, 384307168202282325ul, 48ul);
    }

    internal static unsafe NativeInterop.bhf* AllocateBhf(NativeInterop.bhk* allocator, ulong count)
    {
        // 288230376151711743 is 2^58 - 1, the largest count whose count * 64 stays below 2^64.
        // AllocateAhr and AllocateAyy use the same cap.
        return (NativeInterop.bhf*)AllocateElements(count, 288230376151711743ul, 64ul);
    }

    internal static unsafe void ReleaseBht(NativeInterop.OpaqueBlock16Set019* block)
    {
        aohb((NativeInterop.Block16_37*)block);
    }

    internal static unsafe void ReleaseBhu(NativeInterop.OpaqueBlock16Set020* block)
    {
        aohc((NativeInterop.Block16_38*)block);
    }

    /// <summary>
    /// The body is empty: the observers from first to last are left as they are.
    /// </summary>
    internal static unsafe void DestroyObserverRange(UtilsLib.ScopedProgressObserver** first, UtilsLib.ScopedProgressObserver** last, NativeInterop.bhh* allocator)
    {
    }

    internal static unsafe UtilsLib.ScopedProgressObserver** AllocateObserverArray(NativeInterop.bhh* allocator, ulong count)
    {
        // 2305843009213693951 is 2^61 - 1, so count * 8 stays below 2^64. Example: 600 pointers
        // make 4800 bytes and go to AllocateLarge.
        return (UtilsLib.ScopedProgressObserver**)AllocateElements(count, 2305843009213693951ul, 8ul);
    }

    internal static unsafe NativeInterop.bee* AllocateBee(NativeInterop.bed* allocator, ulong count)
    {
        // 115292150460684697 is the largest count whose count * 160 stays below 2^64. Example: 25
        // elements make 4000 bytes and use @new, while 26 make 4160 and use AllocateLarge.
        return (NativeInterop.bee*)AllocateElements(count, 115292150460684697ul, 160ul);
    }

    internal static unsafe void DisposeFileCleanupFileDeleter(ServerLib.FileCleanupFileDeleter* deleter)
    {
    }

    internal static unsafe void DisposeFileCleanupFileDeleterInterface(ServerLib.IFileCleanupFileDeleter* deleter)
    {
    }

    internal static unsafe void DisposeFileCleanupService(ServerLib.IFileCleanupService* service)
    {
    }

    internal static unsafe uint FileRebaseStart(ServerLib.FileRebaseManager* manager, NativeInterop.NativeBlock0622* rebaseDownload, NativeInterop.NativeBlock0592* payload)
    {
        // FileRebaseStart and FileRebaseGetResult both return 0 without reading their arguments.
        return 0u;
    }

    internal static unsafe uint FileRebaseGetResult(ServerLib.FileRebaseManager* manager, NativeInterop.wstring* backupFilename)
    {
        return 0u;
    }

    internal static unsafe bool FileRebaseIsComplete(ServerLib.FileRebaseManager* manager)
    {
        // Always returns true, so FileRebaseManager reports completion without having done any
        // work.
        return true;
    }

    internal static unsafe void DisposeFileScopeCloudClient(ServerLib.FileScopeCloudClient* client)
    {
    }

    internal static unsafe void ResetFileScopeCloudClient(ServerLib.FileScopeCloudClient* client)
    {
    }

    internal static unsafe uint GetFileScopeCloudClientStatus(ServerLib.FileScopeCloudClient* client)
    {
        // The status comes from GetClientStatus. Reset and Dispose do nothing.
        return GetClientStatus(client);
    }

    internal static unsafe void ReleaseAds(NativeInterop.ads* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe ServerLib.InvoicePaymentsServiceSideLogger* AssignInvoicePaymentsLogger(ServerLib.InvoicePaymentsServiceSideLogger* logger, ServerLib.InvoicePaymentsServiceSideLogger* other)
    {
        return logger;
    }

    internal static unsafe ServerLib.InvoicePaymentsServiceSideLogger* CopyInvoicePaymentsLogger(ServerLib.InvoicePaymentsServiceSideLogger* logger, ServerLib.InvoicePaymentsServiceSideLogger* other)
    {
        return logger;
    }

    /// <summary>
    /// The body is empty: the headers, request, response and status code are dropped.
    /// </summary>
    internal static unsafe void LogInvoicePaymentsExchange(ServerLib.InvoicePaymentsServiceSideLogger* logger, NativeInterop.vj* headers, NativeInterop.vj* requestSent, NativeInterop.vj* responseReceived, int httpStatusCode)
    {
    }

    internal static unsafe void SyncInvoicePaymentsGlobals(ServerLib.InvoicePaymentsSyncTask* task, NativeInterop.um* globalStorage)
    {
    }

    internal static unsafe void ReleaseBir(NativeInterop.Block16Bytes046* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe NativeInterop.OpaqueBlock8Set025* InitAigFromNode(NativeInterop.OpaqueBlock8Set025* iterator, NativeInterop.ahr* node, NativeInterop.OpaqueBlock16Set071* list)
    {
        *(NativeInterop.ahr**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.bit* AllocateBit(NativeInterop.biv* allocator, ulong count)
    {
        // 576460752303423487 is 2^59 - 1, so count * 32 stays below 2^64.
        return (NativeInterop.bit*)AllocateElements(count, 576460752303423487ul, 32ul);
    }

    internal static unsafe NativeInterop.ahr* AllocateAhr(NativeInterop.ahj* allocator, ulong count)
    {
        return (NativeInterop.ahr*)AllocateElements(count, 288230376151711743ul, 64ul);
    }

    internal static unsafe void ReleaseBiw(NativeInterop.biw* block)
    {
        // ReleaseBiw and ReleaseBiy both read their block as Block16_04 and share apay.
        apay((NativeInterop.Block16_04*)block);
    }

    internal static unsafe void ReleaseBiy(NativeInterop.biy* block)
    {
        apay((NativeInterop.Block16_04*)block);
    }

    internal static unsafe void ReleaseAix(NativeInterop.aix* block)
    {
        apaz((NativeInterop.Block16_05*)block);
    }

    internal static unsafe void ReleaseAmo(NativeInterop.amo* block)
    {
        // The block is read as all, so it shares apei with ReleaseAll.
        apei((NativeInterop.all*)block);
    }

    internal static unsafe void ReleaseAmz(NativeInterop.amz* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void RunJobCleanup(ServerLib.Job* pJob)
    {
        // Forwards pJob to CleanUpJob unchanged.
        CleanUpJob(pJob);
    }

    internal static unsafe void ReleaseAll(NativeInterop.all* block)
    {
        apei(block);
    }

    internal static unsafe void AssignAnaFromPointer(NativeInterop.Block16Bytes018* block)
    {
        *(void**)block = AllocateHeadNode((NativeInterop.anp*)block);
    }

    /// <summary>
    /// Same lazy pattern as GetDriveProgressManager, with an 80-byte block held in jobManager.
    /// </summary>
    internal static unsafe ServerLib.JobManager* GetJobManager()
    {
        if (jobManager == null)
        {
            ServerLib.JobManager* memory = (ServerLib.JobManager*)@new(80ul);
            bool constructed = false;
            ServerLib.JobManager* manager;
            try
            {
                manager = memory != null ? ConstructJobManager(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    // This runs only when ConstructJobManager threw. The 80 bytes are freed, the
                    // exception carries on, and jobManager stays null.
                    delete(memory, 80ul);
                }
            }
            jobManager = manager;
        }
        return jobManager;
    }

    internal static unsafe void DisposeJobManagerInterface(ServerLib.IJobManager* manager)
    {
    }

    internal static unsafe void ReleaseBjf(NativeInterop.bjf* block)
    {
        // ReleaseBjf reads its block as bjh, so it shares aphr with ReleaseBjh.
        aphr((NativeInterop.bjh*)block);
    }

    internal static unsafe void ReleaseBjh(NativeInterop.bjh* block)
    {
        aphr(block);
    }

    internal static unsafe void ReleaseBjj(NativeInterop.bjj* block)
    {
        apht(block);
    }

    internal static unsafe void DeleteBjn(NativeInterop.NativeRecord1696* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 16ul);
        }
    }

    internal static unsafe void DeleteBjo(NativeInterop.NativeRecord051* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 16ul);
        }
    }

    internal static unsafe bool IsJobNotCompleted(NativeInterop.NativeRecord051* predicate, NativeInterop.NativeBlock110* job)
    {
        // The job block's first slot holds a Job pointer. The result is true for every state other
        // than Completed, and the predicate block is not read.
        return GetJobState(*(ServerLib.Job**)job) != UtilsLib.JobState.Completed;
    }

    internal static unsafe void DeleteMigrationSuitabilityJobHandle(NativeInterop.bjq* handle)
    {
        // A null job pointer makes the call a no-op. Otherwise the job is destroyed, then its 472
        // bytes are freed.
        ServerLib.MigrationSuitabilityJob* job = *(ServerLib.MigrationSuitabilityJob**)handle;
        if (job != null)
        {
            DestroyMigrationSuitabilityJob(job);
            delete(job, 472ul);
        }
    }

    internal static unsafe void DeleteCheckDataJobHandle(NativeInterop.bjs* handle)
    {
        // Same order as the migration handle: destroy, then free 480 bytes. A null pointer does
        // nothing.
        ServerLib.CheckDataJob* job = *(ServerLib.CheckDataJob**)handle;
        if (job != null)
        {
            DestroyCheckDataJob(job);
            delete(job, 480ul);
        }
    }

    internal static unsafe void DeleteBackupJobHandle(NativeInterop.bju* handle)
    {
        // Same order again, with 576 bytes for a BackupJob.
        ServerLib.BackupJob* job = *(ServerLib.BackupJob**)handle;
        if (job != null)
        {
            DestroyBackupJob(job);
            delete(job, 576ul);
        }
    }

    internal static unsafe void DeleteBjv(NativeInterop.NativeRecord1652* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 16ul);
        }
    }

    internal static unsafe void DisposeBjp(NativeInterop.bjp* block)
    {
    }

    internal static unsafe void DisposeBjr(NativeInterop.bjr* block)
    {
    }

    internal static unsafe void DisposeBjt(NativeInterop.bjt* block)
    {
    }

    internal static unsafe NativeInterop.NativeBlock110* AllocateAlj(NativeInterop.bjl* allocator, ulong count)
    {
        // 1152921504606846975 is 2^60 - 1, so count * 16 stays below 2^64.
        return (NativeInterop.NativeBlock110*)AllocateElements(count, 1152921504606846975ul, 16ul);
    }

    internal static unsafe ServerLib.MigrationSuitabilityTask* AssignMigrationSuitabilityTask(ServerLib.MigrationSuitabilityTask* task, ServerLib.MigrationSuitabilityTask* other)
    {
        // Same base-part assignment as AssignDataSyncTask: only the BackgroundTask part is copied,
        // and the target is returned.
        AssignBackgroundTask((UtilsLib.BackgroundTask*)task, (UtilsLib.BackgroundTask*)other);
        return task;
    }

    internal static unsafe bool RunMigrationSuitabilityCheck(ServerLib.MigrationSuitabilityJob* job)
    {
        // Forwards to RunCheck with a fixed second argument of 1.
        return RunCheck(job, 1);
    }

    internal static unsafe UtilsLib.JobStatus MapMigrationExitCode(ServerLib.MigrationSuitabilityJob* job, int exitCode)
    {
        // Example: an exit code of 1 maps to Success and 2 to MigrationUnsuitable. 0, -1, 3 or any
        // other value maps to Failed.
        switch (exitCode)
        {
            case 1:
                return UtilsLib.JobStatus.Success;
            case 2:
                return UtilsLib.JobStatus.MigrationUnsuitable;
            default:
                return UtilsLib.JobStatus.Failed;
        }
    }

    internal static unsafe void DeleteBke(NativeInterop.bke* block, bool dealloc)
    {
        if (dealloc)
        {
            delete(block, 32ul);
        }
    }

    internal static unsafe NativeInterop.NativeBlock030* InitBkdFromJob(NativeInterop.NativeBlock030* holder, NativeInterop._Exact_args_t tag, ServerLib.MigrationSuitabilityJob** job)
    {
        *(ServerLib.MigrationSuitabilityJob**)holder = *job;
        return holder;
    }

    internal static unsafe void DisposeRequestMtd(RequestLib.IRequestMtd* request)
    {
    }

    internal static unsafe void ReleaseMtdProgressHandler(i.MtdProgressHandler* handler)
    {
        // The handler is read as a UtilsLib.ProgressHandler from its first byte before
        // DestroyProgressHandler runs.
        DestroyProgressHandler((UtilsLib.ProgressHandler*)handler);
    }

    internal static unsafe ServerLib.DataExchangeDataSourceMigrator* AssignDataExchangeDataSourceMigrator(ServerLib.DataExchangeDataSourceMigrator* migrator, ServerLib.DataExchangeDataSourceMigrator* other)
    {
        return migrator;
    }

    internal static unsafe ServerLib.DataExchangeDataSourceMigrator* CopyDataExchangeDataSourceMigrator(ServerLib.DataExchangeDataSourceMigrator* migrator, ServerLib.DataExchangeDataSourceMigrator* other)
    {
        return migrator;
    }

    internal static unsafe void ReleaseDataSourcesHandle(ServerLib.DataExchangeDataSourceMigrator.DataSources* dataSources)
    {
        // The data sources are read as the same holder type that ReleaseOfficeDataSourcePtr takes.
        // A non-null source is destroyed and its 384 bytes freed.
        ReleaseOfficeDataSourcePtr((NativeInterop.NativeBlock0572*)dataSources);
    }

    internal static unsafe bool IsSupportedSourceVersion(ServerLib.DataExchangeDataSourceMigrator* migrator, int sourceVersion)
    {
        // Example: versions 23 and 24 return false. 22, 25, 0 or any other value returns true.
        switch (sourceVersion)
        {
            case 23:
            case 24:
                return false;
        }
        return true;
    }

    internal static unsafe void ReleaseOfficeDataSourcePtr(NativeInterop.NativeBlock0572* holder)
    {
        DataExchangeLib.AppAdapters.OfficeDataSource* source = *(DataExchangeLib.AppAdapters.OfficeDataSource**)holder;
        if (source != null)
        {
            DestroyOfficeDataSource(source);
            // 384 bytes matches the element size that AllocateOfficeDataSource uses.
            delete(source, 384ul);
        }
    }

    internal static unsafe NativeInterop.bkm* InitBkmFromDataSource(NativeInterop.bkm* iterator, DataExchangeLib.AppAdapters.Legacy.LegacyAccountsOfficeAdapterConfig.DataSource* dataSource, NativeInterop._Container_base0* vector)
    {
        *(DataExchangeLib.AppAdapters.Legacy.LegacyAccountsOfficeAdapterConfig.DataSource**)iterator = dataSource;
        return iterator;
    }

    internal static unsafe NativeInterop.NativeBlock0572* MoveOfficeDataSourceOwnership(NativeInterop.NativeBlock0572* target, NativeInterop.NativeBlock0572* right)
    {
        DataExchangeLib.AppAdapters.OfficeDataSource* source = *(DataExchangeLib.AppAdapters.OfficeDataSource**)right;
        *(DataExchangeLib.AppAdapters.OfficeDataSource**)right = null;
        // Any object target held before is destroyed and freed inside ResetOfficeDataSource.
        ResetOfficeDataSource(target, source);
        return target;
    }

    internal static unsafe void ReleaseBlb(NativeInterop.blb* holder)
    {
        void* allocation = *(void**)holder;
        if (allocation != null)
        {
            // Same null-guarded pattern as FreeIfAllocated, with aivz as the release call.
            aivz(allocation);
        }
    }

    internal static unsafe void ResetOfficeDataSource(NativeInterop.NativeBlock0572* holder, DataExchangeLib.AppAdapters.OfficeDataSource* source)
    {
        // The new pointer is stored before the old object is torn down, so the holder never refers
        // to a destroyed object while DestroyOfficeDataSource runs. A null source just empties the
        // holder.
        DataExchangeLib.AppAdapters.OfficeDataSource* previous = *(DataExchangeLib.AppAdapters.OfficeDataSource**)holder;
        *(DataExchangeLib.AppAdapters.OfficeDataSource**)holder = source;
        if (previous != null)
        {
            DestroyOfficeDataSource(previous);
            // The old object is freed with the same 384-byte size as ReleaseOfficeDataSourcePtr
            // uses.
            delete(previous, 384ul);
        }
    }

    internal static unsafe DataExchangeLib.AppAdapters.OfficeDataSource* AllocateOfficeDataSource(NativeInterop.aly* allocator, ulong count)
    {
        // 48038396025285290 is the largest count whose count * 384 stays below 2^64. Example: 10
        // elements make 3840 bytes and use @new, while 11 make 4224 and use AllocateLarge.
        return (DataExchangeLib.AppAdapters.OfficeDataSource*)AllocateElements(count, 48038396025285290ul, 384ul);
    }

    internal static unsafe void DisposeRequestDataExchange(RequestLib.IRequestDataExchange* request)
    {
    }

    internal static unsafe void ReleaseBlp(NativeInterop.NativeBlock097* block)
    {
        apze(block);
    }

    internal static unsafe void ReleaseBlk(NativeInterop.NativeBlock1072* block)
    {
        apzf(block);
    }

    internal static unsafe void ReleaseBls(NativeInterop.bls* holder)
    {
        void* allocation = *(void**)holder;
        if (allocation != null)
        {
            // Same null-guarded pattern, with aits as the release call.
            aits(allocation);
        }
    }

    internal static unsafe void ReleaseBlt(NativeInterop.blt* holder)
    {
        NativeInterop.NativeBlock1072* block = *(NativeInterop.NativeBlock1072**)holder;
        if (block != null)
        {
            // ReleaseBlt reads the holder's first slot and, when it is non-null, passes it to
            // apzf, the same call ReleaseBlk makes directly.
            apzf(block);
        }
    }

    internal static unsafe void ReleaseBlu(NativeInterop.blu* holder)
    {
        NativeInterop.NativeBlock097* block = *(NativeInterop.NativeBlock097**)holder;
        if (block != null)
        {
            // Same as ReleaseBlt, but apze is called, matching ReleaseBlp.
            apze(block);
        }
    }

    internal static unsafe NativeInterop.vy* GetBlxNullIterator(NativeInterop.NativeRecord041* container, void* where)
    {
        // Always returns null, whatever the container or position.
        return null;
    }

    internal static unsafe DataExchangeLib.Backup.BackupStatus* AllocateBackupStatuses(NativeInterop.blq* allocator, ulong count)
    {
        // 209622091746699450 is the largest count whose count * 88 stays below 2^64.
        return (DataExchangeLib.Backup.BackupStatus*)AllocateElements(count, 209622091746699450ul, 88ul);
    }

    internal static unsafe DatabaseLib.EmailNotification* AllocateEmailNotifications(NativeInterop.blr* allocator, ulong count)
    {
        // 461168601842738790 is the largest count whose count * 40 stays below 2^64.
        return (DatabaseLib.EmailNotification*)AllocateElements(count, 461168601842738790ul, 40ul);
    }

    internal static unsafe void ReleaseOmGuard(NativeInterop.om.__l2._Guard_type* guard)
    {
        void* allocation = *(void**)guard;
        if (allocation != null)
        {
            // Only the 48 bytes of storage are freed, with no destroy call first. ReleaseOlGuard
            // follows the same shape.
            delete(allocation, 48ul);
        }
    }

    internal static unsafe void ReleaseOlGuard(NativeInterop.ol.__l2._Guard_type* guard)
    {
        void* allocation = *(void**)guard;
        if (allocation != null)
        {
            delete(allocation, 48ul);
        }
    }

    internal static unsafe Native.Legacy.LegacyRecord8* InitProgressCallback(Native.Legacy.LegacyRecord8* callback, OfficeAdapterProgressUpdater* updater)
    {
        *(OfficeAdapterProgressUpdater**)callback = updater;
        return callback;
    }

    internal static unsafe NativeInterop.thread* StartThread(NativeInterop.thread* thread, Native.Legacy.LegacyRecord8* function)
    {
        // The thread is built in place from the callback, and the same thread pointer is returned.
        ConstructThread(thread, function);
        return thread;
    }

    internal static unsafe void ReleaseBlz(NativeInterop.Block8_04* holder)
    {
        void* allocation = *(void**)holder;
        if (allocation != null)
        {
            // Only the 8 bytes of storage are freed when the slot is non-null.
            delete(allocation, 8ul);
        }
    }

    internal static unsafe NativeInterop.ayy* AllocateAyy(NativeInterop.ayq* allocator, ulong count)
    {
        return (NativeInterop.ayy*)AllocateElements(count, 288230376151711743ul, 64ul);
    }

    internal static unsafe void ReleaseBml(NativeInterop.bml* block)
    {
        aqfh((NativeInterop.Block16_13*)block);
    }

    internal static unsafe void ReleaseBmo(NativeInterop.bmo* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBnd(NativeInterop.bnd* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBne(NativeInterop.bne* block)
    {
        // ReleaseBne reads its block as bnk, so it shares aqjj with ReleaseBnk.
        aqjj((NativeInterop.bnk*)block);
    }

    internal static unsafe void ReleaseBng(NativeInterop.bng* block)
    {
        DestroyList(block, block);
    }

    internal static unsafe void ReleaseBnk(NativeInterop.bnk* block)
    {
        aqjj(block);
    }

    internal static unsafe void ReleaseBns(NativeInterop.NativeBlock121* block)
    {
        aqjt(block);
    }

    internal static unsafe NativeInterop.bnl* InitBnlFromRecord(NativeInterop.bnl* iterator, RequestLib.Record* record, NativeInterop._Container_base0* vector)
    {
        *(RequestLib.Record**)iterator = record;
        return iterator;
    }

    internal static unsafe NativeInterop.OpaqueBlock8Set030* InitBmzFromNode(NativeInterop.OpaqueBlock8Set030* iterator, NativeInterop.bnt* node, NativeInterop.OpaqueBlock16Set077* list)
    {
        *(NativeInterop.bnt**)iterator = node;
        return iterator;
    }
}
