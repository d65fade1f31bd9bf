// Plain stand-ins for the module's native libraries: ServerLib, UtilsLib, CloudClientLib,
// DynamoClientLib, RequestLib, DataExchangeLib, DatabaseLib and the payment client wrapper are the
// rest of the native server and are not rebuilt. Constructors hand the block back, destructors and
// in-place releases do nothing, deleting releases free the object, and queries read the first
// field of the object given.
using System.Runtime.InteropServices;
using NativeInterop;

internal partial class Module1
{
    /// <summary>
    /// Constructor stand-in: the block is the object.
    /// </summary>
    internal static unsafe ServerLib.CloudManager* ConstructCloudManager(ServerLib.CloudManager* block)
    {
        return block;
    }

    internal static unsafe ServerLib.DeletionManager* ConstructDeletionManager(ServerLib.DeletionManager* block)
    {
        return block;
    }

    internal static unsafe ServerLib.NotificationManager* ConstructNotificationManager(ServerLib.NotificationManager* block)
    {
        return block;
    }

    internal static unsafe ServerLib.JobManager* ConstructJobManager(ServerLib.JobManager* block)
    {
        return block;
    }

    internal static unsafe ServerLib.DriveProgressManager* ConstructDriveProgressManager(ServerLib.DriveProgressManager* block)
    {
        return block;
    }

    /// <summary>
    /// Destructor stand-in, run before the caller frees the storage.
    /// </summary>
    internal static unsafe void DestroyOfficeDataSource(DataExchangeLib.AppAdapters.OfficeDataSource* value)
    {
    }

    internal static unsafe void DestroyBackupJob(ServerLib.BackupJob* value)
    {
    }

    internal static unsafe void DestroyCheckDataJob(ServerLib.CheckDataJob* value)
    {
    }

    internal static unsafe void DestroyPIError(SagePIClientNativeWrapper.Models.Error.PIError* value)
    {
    }

    internal static unsafe void DestroyRebaseDownload(DynamoClientLib.RebaseDownload* value)
    {
    }

    internal static unsafe void DestroyMigrationSuitabilityJob(ServerLib.MigrationSuitabilityJob* value)
    {
    }

    internal static unsafe void DestroyOffice365BackgroundTaskManager(ServerLib.Office365BackgroundTaskManager* value)
    {
    }

    internal static unsafe void DestroyOrgServiceCompanyDetailsPatcher(ServerLib.OrgServiceCompanyDetailsPatcher* value)
    {
    }

    internal static unsafe void DestroyClientFile(ServerLib.ClientFile* value)
    {
    }

    internal static unsafe void DestroyServerFile(ServerLib.File* value)
    {
    }

    internal static unsafe void DestroyCloudDatasetAuth(ServerLib.CloudDatasetAuth* value)
    {
    }

    internal static unsafe void DestroyUtilsFile(UtilsLib.File* value)
    {
    }

    internal static unsafe void DestroyProgressHandler(UtilsLib.ProgressHandler* value)
    {
    }

    /// <summary>
    /// In-place release stand-in: the caller owns the block's storage.
    /// </summary>
    internal static unsafe void amqw(bdj* block)
    {
    }

    internal static unsafe void amrd(bdl* block)
    {
    }

    internal static unsafe void amrf(bdn* block)
    {
    }

    internal static unsafe void amrj(bdt* block)
    {
    }

    internal static unsafe void amrk(NativeBlock118* block)
    {
    }

    internal static unsafe void anah(beq* block)
    {
    }

    internal static unsafe void anai(ber* block)
    {
    }

    internal static unsafe void anak(NativeBlock115* block)
    {
    }

    internal static unsafe void angp(Block16_27* block)
    {
    }

    internal static unsafe void ankl(Block16_03* block)
    {
    }

    internal static unsafe void aohb(Block16_37* block)
    {
    }

    internal static unsafe void aohc(Block16_38* block)
    {
    }

    internal static unsafe void apay(Block16_04* block)
    {
    }

    internal static unsafe void apaz(Block16_05* block)
    {
    }

    internal static unsafe void apei(all* block)
    {
    }

    internal static unsafe void aphr(bjh* block)
    {
    }

    internal static unsafe void apht(bjj* block)
    {
    }

    internal static unsafe void aqfh(Block16_13* block)
    {
    }

    internal static unsafe void aqjj(bnk* block)
    {
    }

    internal static unsafe void aqlk(Block16_19* block)
    {
    }

    internal static unsafe void aqll(Block16_11* block)
    {
    }

    internal static unsafe void aqsi(NativeBlock1172* block)
    {
    }

    internal static unsafe void aran(Block16_34* block)
    {
    }

    internal static unsafe void arao(Block16_09* block)
    {
    }

    internal static unsafe void arzd(NativeBlock098* block)
    {
    }

    internal static unsafe void asoq(NativeBlock125* block)
    {
    }

    internal static unsafe void asor(NativeBlock127* block)
    {
    }

    internal static unsafe void asos(NativeBlock122* block)
    {
    }

    internal static unsafe void asot(NativeBlock113* block)
    {
    }

    internal static unsafe void asov(NativeBlock0932* block)
    {
    }

    internal static unsafe void asow(NativeBlock092* block)
    {
    }

    internal static unsafe void asox(NativeBlock091* block)
    {
    }

    internal static unsafe void awwd(Block16_31* block)
    {
    }

    internal static unsafe void axcg(Block16_30* block)
    {
    }

    internal static unsafe void axch(Block16_35* block)
    {
    }

    internal static unsafe void axdg(Block16_28* block)
    {
    }

    internal static unsafe void ayjg(Block16_21* block)
    {
    }

    internal static unsafe void ayjh(Block16_10* block)
    {
    }

    internal static unsafe void ayji(Block16_32* block)
    {
    }

    internal static unsafe void ayqd(NativeBlock1192* block)
    {
    }

    internal static unsafe void ayqf(ahf* block)
    {
    }

    internal static unsafe void aysb(Block16_12* block)
    {
    }

    internal static unsafe void azda(Block16_33* block)
    {
    }

    internal static unsafe void azgv(Block16_08* block)
    {
    }

    internal static unsafe void bacm(Block16_18* block)
    {
    }

    internal static unsafe void bacn(Block16_06* block)
    {
    }

    internal static unsafe void bcas(NativeBlock1062* block)
    {
    }

    internal static unsafe void bcat(daq* block)
    {
    }

    internal static unsafe void bcba(NativeBlock120* block)
    {
    }

    internal static unsafe void bcbc(div* block)
    {
    }

    internal static unsafe void bcbe(djg* block)
    {
    }

    internal static unsafe void bcbf(dji* block)
    {
    }

    internal static unsafe void bcbg(djn* block)
    {
    }

    internal static unsafe void bcbh(djo* block)
    {
    }

    internal static unsafe void bgbc(Block16Bytes009* block)
    {
    }

    internal static unsafe void bgbj(Block16_07* block)
    {
    }

    /// <summary>
    /// Deleting release of an owned object: its storage is freed.
    /// </summary>
    internal static unsafe void amri(void* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void aits(void* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void aivz(void* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void apze(NativeBlock097* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void apzf(NativeBlock1072* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void aqjt(NativeBlock121* value)
    {
        NativeMemory.Free(value);
    }

    internal static unsafe void aqjt(ulong value)
    {
        NativeMemory.Free((void*)value);
    }

    /// <summary>
    /// Frees the array; the holder stays with its owner.
    /// </summary>
    internal static unsafe void bcbi(dkj* holder, ulong array)
    {
        NativeMemory.Free((void*)array);
    }

    /// <summary>
    /// Bit 0 of flags decides whether the object is freed.
    /// </summary>
    internal static unsafe void bcbk(ulong handle, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            NativeMemory.Free((void*)handle);
        }
    }

    /// <summary>
    /// Queries: each answer is read from the first field of the object given.
    /// </summary>
    internal static unsafe UtilsLib.JobState GetJobState(ServerLib.Job* job)
    {
        return *(UtilsLib.JobState*)job;
    }

    internal static unsafe uint GetClientStatus(ServerLib.FileScopeCloudClient* client)
    {
        return *(uint*)client;
    }

    internal static unsafe bool IsClientActive(ServerLib.CloudClient* client)
    {
        return *(bool*)client;
    }

    internal static unsafe RequestLib.HttpStatusCode.eHttpStatusCodee GetTokenStatus(ServerLib.CloudClientTokenProvider* provider, wstring* token)
    {
        return *(RequestLib.HttpStatusCode.eHttpStatusCodee*)provider;
    }

    internal static unsafe bool AreVersionInfosValid(NativeBlock122* versionInfos)
    {
        return *(bool*)versionInfos;
    }

    internal static unsafe bool RunCheck(ServerLib.MigrationSuitabilityJob* job, int mode)
    {
        return *(bool*)job;
    }

    internal static unsafe long bgbt(SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey* account)
    {
        return *(long*)account;
    }

    /// <summary>
    /// Swaps two 200-byte account records.
    /// </summary>
    internal static unsafe void SwapAccounts(SagePIClientNativeWrapper.Models.Account.AccountResponse* left, SagePIClientNativeWrapper.Models.Account.AccountResponse* right)
    {
        SwapBytes(left, right, 200);
    }

    /// <summary>
    /// Copies the held pointer.
    /// </summary>
    internal static unsafe void CopyHeldPointer(aba* target, aba* source)
    {
        *(void**)target = *(void**)source;
    }

    /// <summary>
    /// Server calls that change nothing here.
    /// </summary>
    internal static unsafe void CleanUpJob(ServerLib.Job* job)
    {
    }

    internal static unsafe void awvn(cth* state)
    {
    }

    internal static unsafe void ProcessEntry(NativeBlock1162* entry)
    {
    }

    internal static unsafe void ResetCloudDatasetAuth(ServerLib.CloudDatasetAuth* auth)
    {
    }

    internal static unsafe void ExecuteRequest(ServerLib.Server* server, RequestLib.REQUEST_RESULT* result, long connectionId, wstring* path, wstring* token, int priorityLevel, bool flag)
    {
    }

    internal static unsafe void AssignBackgroundTask(UtilsLib.BackgroundTask* task, UtilsLib.BackgroundTask* other)
    {
    }

    internal static unsafe void StopUtilsThread(UtilsLib.Thread* thread)
    {
    }

    internal static unsafe void StartUtilsThread(UtilsLib.Thread* thread)
    {
    }
}
