// The native types that the Module1 helpers name. Only their addresses pass through this
// library, so each is an empty struct; NativeInterop.wstring, the native wide string, is the one
// whose fields a replacement reads.

internal struct OfficeAdapterProgressUpdater { }

namespace ATL
{
    internal struct CAtlException { }
}

namespace CloudClientLib
{
    internal struct dbf { }
    internal struct IDriveHardLimits { }
    internal struct IErrorHandlerFactory { }
    internal struct IRebaseManager
    {
        /// <summary>
        /// An enum with no members: its values come only from casts or memory, and its default of 0
        /// names none of them.
        /// </summary>
        internal enum RebaseType { }
    }
}

namespace data.exchange.lib.models.protobuf
{
    /// <summary>
    /// Not the same type as DataExchangeLib.Backup.BackupStatus, so a pointer to one needs an
    /// explicit cast to pass as the other.
    /// </summary>
    internal struct BackupStatus { }
    /// <summary>
    /// Separate from DataExchangeLib.Error; the two pointer types do not convert implicitly.
    /// </summary>
    internal struct Error { }
}

namespace database.lib.models.protobuf
{
    /// <summary>
    /// Separate from DatabaseLib.EmailNotification, with which it shares only the name.
    /// </summary>
    internal struct EmailNotification { }
}

namespace DatabaseLib
{
    internal struct AuditDatabase { }
    internal struct EmailNotification { }
    internal struct IdFlagPair { }
    internal struct ISagePIStorage { }
    internal struct User { }
}

namespace DataExchangeLib
{
    internal struct Error { }
}

namespace DataExchangeLib.AppAdapters
{
    internal struct OfficeDataSource { }
}

namespace DataExchangeLib.AppAdapters.Legacy
{
    internal struct LegacyAccountsOfficeAdapterConfig
    {
        internal struct DataSource { }
    }
}

namespace DataExchangeLib.Backup
{
    internal struct BackupStatus { }
}

namespace DynamoClientLib
{
    internal struct ITokenProvider { }
    internal struct RebaseDownload { }
}

namespace google.protobuf
{
    internal struct bst { }
    internal struct bsu { }
    internal struct BufferRef { }
    internal struct MapEntryBase { }
    internal struct ReaderState { }
    internal struct RefCounter { }
    internal struct ReflectionCache { }
    internal struct TagCache { }
    /// <summary>
    /// Program passes zeroed 24-byte blocks as ValueBox pointers to MergeRepeatedPtrFieldsA; the
    /// struct's declared size is 1, so the layout exists only in the offsets the callers use.
    /// </summary>
    internal struct ValueBox { }
}

namespace google.protobuf.@internal
{
    internal struct RepeatedPtrFieldBase { }
}

namespace i
{
    internal struct MtdProgressHandler { }
}

namespace Native.Legacy
{
    internal struct LegacyRecord8 { }
}

namespace NativeInterop
{
    internal struct _Container_base0 { }
    internal struct _Exact_args_t { }
    internal struct aaa { }
    /// <summary>
    /// CopyHeldPointer copies the first 8 bytes of one into another as a single pointer; any bytes
    /// after them are left as they were.
    /// </summary>
    internal struct aba { }
    internal struct ads { }
    internal struct ady { }
    internal struct adz { }
    /// <summary>
    /// Each of agr, agt, agv and agx is an allocator given to an AllocateHeadNode overload, which
    /// forwards it with a count of 1 to the matching allocation call and links the new node to
    /// itself.
    /// </summary>
    internal struct agr { }
    internal struct agt { }
    internal struct agv { }
    internal struct agx { }
    /// <summary>
    /// aha is the allocator for the aip head node; AllocateHeadNode passes it to AllocAipArray.
    /// </summary>
    internal struct aha { }
    internal struct ahc { }
    internal struct ahf { }
    internal struct ahj { }
    internal struct ahr { }
    /// <summary>
    /// ail, aim, ain and aio are the head-node types those overloads return, each with next and
    /// prev pointing at itself, so a new list reads as empty.
    /// </summary>
    internal struct ail { }
    internal struct aim { }
    internal struct ain { }
    internal struct aio { }
    internal struct aip { }
    internal struct aix { }
    internal struct aiy { }
    internal struct aji { }
    internal struct all { }
    internal struct aly { }
    internal struct amo { }
    internal struct amz { }
    internal struct anp { }
    internal struct aqa { }
    internal struct avf { }
    internal struct ayq { }
    internal struct ayy { }
    internal struct bda { }
    internal struct bdb { }
    internal struct bdc { }
    internal struct bdf { }
    internal struct bdi { }
    internal struct bdj { }
    internal struct bdl { }
    internal struct bdn { }
    internal struct bdt { }
    internal struct bdy { }
    internal struct bed { }
    internal struct bee { }
    internal struct bef { }
    internal struct beq { }
    internal struct ber { }
    internal struct bew { }
    internal struct bez { }
    internal struct bfb { }
    internal struct bfq { }
    internal struct bfv { }
    /// <summary>
    /// bfy is the allocator that AllocateHeadNode passes to AllocBgcArray for a bgc head.
    /// </summary>
    internal struct bfy { }
    internal struct bfz { }
    internal struct bgc { }
    internal struct bgh { }
    internal struct bgv { }
    internal struct bgw { }
    internal struct bgz { }
    internal struct bhf { }
    internal struct bhh { }
    internal struct bhj { }
    internal struct bhk { }
    internal struct bhl { }
    internal struct bhr { }
    internal struct bit { }
    internal struct biv { }
    internal struct biw { }
    internal struct biy { }
    internal struct bjf { }
    internal struct bjh { }
    internal struct bjj { }
    internal struct bjl { }
    internal struct bjp { }
    internal struct bjq { }
    internal struct bjr { }
    internal struct bjs { }
    internal struct bjt { }
    internal struct bju { }
    internal struct bke { }
    internal struct bkm { }
    internal struct blb { }
    internal struct Block16_03 { }
    internal struct Block16_04 { }
    internal struct Block16_05 { }
    internal struct Block16_06 { }
    internal struct Block16_07 { }
    internal struct Block16_08 { }
    internal struct Block16_09 { }
    internal struct Block16_10 { }
    internal struct Block16_11 { }
    internal struct Block16_12 { }
    internal struct Block16_13 { }
    internal struct Block16_18 { }
    internal struct Block16_19 { }
    internal struct Block16_21 { }
    internal struct Block16_27 { }
    internal struct Block16_28 { }
    internal struct Block16_30 { }
    internal struct Block16_31 { }
    internal struct Block16_32 { }
    internal struct Block16_33 { }
    internal struct Block16_34 { }
    internal struct Block16_35 { }
    internal struct Block16_37 { }
    internal struct Block16_38 { }
    internal struct Block16Bytes008 { }
    internal struct Block16Bytes009 { }
    internal struct Block16Bytes010 { }
    internal struct Block16Bytes011 { }
    internal struct Block16Bytes012 { }
    internal struct Block16Bytes014 { }
    internal struct Block16Bytes018 { }
    internal struct Block16Bytes021 { }
    internal struct Block16Bytes023 { }
    /// <summary>
    /// Used as a list block: a head-node pointer, then an element count. CopyListNodes appends to
    /// it a copy of each node of another such list, in order, and raises the count once per node.
    /// Each node is two 8-byte links followed by 56 copied bytes, 72 in all.
    /// </summary>
    internal struct Block16Bytes026 { }
    internal struct Block16Bytes029 { }
    internal struct Block16Bytes030 { }
    internal struct Block16Bytes032 { }
    internal struct Block16Bytes033 { }
    internal struct Block16Bytes034 { }
    internal struct Block16Bytes036 { }
    internal struct Block16Bytes038 { }
    internal struct Block16Bytes046 { }
    internal struct Block32_04 { }
    internal struct Block32_08 { }
    internal struct Block32_09 { }
    internal struct Block32_10 { }
    internal struct Block32_12 { }
    internal struct Block32_15 { }
    internal struct Block40_05 { }
    internal struct Block40_13 { }
    internal struct Block40_15 { }
    internal struct Block40_16 { }
    internal struct Block40_17 { }
    internal struct Block40_24 { }
    internal struct Block40_29 { }
    internal struct Block40_32 { }
    internal struct Block40_40 { }
    internal struct Block40_41 { }
    internal struct Block40_45 { }
    internal struct Block40_52 { }
    internal struct Block40_53 { }
    internal struct Block40_60 { }
    internal struct Block48_01 { }
    internal struct Block8_04 { }
    internal struct blq { }
    internal struct blr { }
    internal struct bls { }
    internal struct blt { }
    internal struct blu { }
    internal struct bml { }
    internal struct bmo { }
    internal struct bnd { }
    internal struct bne { }
    internal struct bng { }
    internal struct bnk { }
    internal struct bnl { }
    /// <summary>
    /// A bare pointer target with a declared size of 1, so bnt* arithmetic steps one byte at a
    /// time. Program only compares and frees the pointers that AllocateBntArray returns, and checks
    /// one of them for 32-byte alignment.
    /// </summary>
    internal struct bnt { }
    internal struct bnv { }
    internal struct bny { }
    internal struct bnz { }
    internal struct boa { }
    internal struct boi { }
    internal struct bol { }
    internal struct boz { }
    internal struct bpa { }
    /// <summary>
    /// bpl is the head-node type returned for a bpp allocator, taken from AllocateBplArray with a
    /// count of 1.
    /// </summary>
    internal struct bpl { }
    internal struct bpn { }
    internal struct bpp { }
    internal struct bpq { }
    internal struct bpz { }
    internal struct bsv { }
    internal struct btu { }
    internal struct bxa { }
    internal struct cif { }
    internal struct cth { }
    internal struct cti { }
    internal struct cty { }
    internal struct cub { }
    internal struct cuc { }
    internal struct cuu { }
    internal struct cuw { }
    internal struct cuy { }
    /// <summary>
    /// cva and cvc are the allocators for cuu and cuy heads, passed to AllocCuuArray and
    /// AllocCuyArray.
    /// </summary>
    internal struct cva { }
    internal struct cvb { }
    internal struct cvc { }
    internal struct cvl { }
    internal struct cvm { }
    internal struct cvu { }
    internal struct cvy { }
    internal struct cvz { }
    internal struct cwt { }
    internal struct cxj { }
    internal struct cxy { }
    internal struct cxz { }
    internal struct cyd { }
    internal struct cyl { }
    internal struct cyp { }
    /// <summary>
    /// cys heads come from AllocCysArray with a cyv allocator.
    /// </summary>
    internal struct cys { }
    internal struct cyu { }
    internal struct cyv { }
    internal struct cyz { }
    internal struct cza { }
    internal struct czb { }
    internal struct czd { }
    internal struct czk { }
    internal struct czn { }
    internal struct czp { }
    internal struct czt { }
    internal struct czu { }
    internal struct daa { }
    internal struct dae { }
    internal struct dag { }
    internal struct dai { }
    internal struct dal { }
    internal struct dam { }
    internal struct dan { }
    internal struct daq { }
    /// <summary>
    /// InitIteratorFromRange stores the address of a das as the first 8 bytes of its
    /// OpaqueBlock8Set027 target.
    /// </summary>
    internal struct das { }
    internal struct day { }
    internal struct dbc { }
    internal struct dbx { }
    /// <summary>
    /// dch heads come from AllocDchArray with a dcq allocator.
    /// </summary>
    internal struct dch { }
    internal struct dcl { }
    internal struct dcq { }
    internal struct dcs { }
    internal struct dcv { }
    internal struct dde { }
    internal struct ddl { }
    internal struct ddm { }
    internal struct dei { }
    internal struct der { }
    internal struct dgg { }
    internal struct dgh { }
    internal struct dgn { }
    internal struct dgo { }
    internal struct dgp { }
    internal struct dgr { }
    internal struct dgy { }
    internal struct div { }
    internal struct djg { }
    internal struct dji { }
    internal struct djn { }
    internal struct djo { }
    /// <summary>
    /// bcbi frees the array it is given alongside a dkj, but the dkj itself stays with its owner.
    /// </summary>
    internal struct dkj { }
    internal struct FortyByteBufferA { }
    internal struct NativeBlock004 { }
    internal struct NativeBlock0142 { }
    internal struct NativeBlock024 { }
    internal struct NativeBlock030 { }
    internal struct NativeBlock051 { }
    internal struct NativeBlock0572 { }
    internal struct NativeBlock0592 { }
    internal struct NativeBlock0622 { }
    internal struct NativeBlock0692 { }
    internal struct NativeBlock070 { }
    internal struct NativeBlock0702 { }
    internal struct NativeBlock0732 { }
    internal struct NativeBlock0772 { }
    internal struct NativeBlock091 { }
    internal struct NativeBlock092 { }
    internal struct NativeBlock0932 { }
    internal struct NativeBlock0942 { }
    internal struct NativeBlock097 { }
    internal struct NativeBlock098 { }
    internal struct NativeBlock1062 { }
    internal struct NativeBlock1072 { }
    internal struct NativeBlock110 { }
    internal struct NativeBlock113 { }
    internal struct NativeBlock115 { }
    internal struct NativeBlock1162 { }
    internal struct NativeBlock1172 { }
    internal struct NativeBlock118 { }
    internal struct NativeBlock1192 { }
    internal struct NativeBlock120 { }
    internal struct NativeBlock121 { }
    /// <summary>
    /// AreVersionInfosValid reads its answer as a bool from the first byte of a NativeBlock122.
    /// </summary>
    internal struct NativeBlock122 { }
    internal struct NativeBlock123 { }
    internal struct NativeBlock125 { }
    internal struct NativeBlock127 { }
    internal struct NativeRecord005 { }
    internal struct NativeRecord010 { }
    internal struct NativeRecord019 { }
    internal struct NativeRecord020 { }
    internal struct NativeRecord025 { }
    internal struct NativeRecord029 { }
    internal struct NativeRecord031 { }
    internal struct NativeRecord040 { }
    internal struct NativeRecord041 { }
    internal struct NativeRecord043 { }
    internal struct NativeRecord047 { }
    internal struct NativeRecord048 { }
    internal struct NativeRecord049 { }
    internal struct NativeRecord051 { }
    internal struct NativeRecord058 { }
    internal struct NativeRecord063 { }
    internal struct NativeRecord075 { }
    internal struct NativeRecord077 { }
    internal struct NativeRecord080 { }
    internal struct NativeRecord085 { }
    internal struct NativeRecord088 { }
    internal struct NativeRecord092 { }
    internal struct NativeRecord094 { }
    internal struct NativeRecord098 { }
    internal struct NativeRecord106 { }
    internal struct NativeRecord115 { }
    internal struct NativeRecord128 { }
    internal struct NativeRecord129 { }
    internal struct NativeRecord132 { }
    internal struct NativeRecord1652 { }
    internal struct NativeRecord1653 { }
    internal struct NativeRecord1657 { }
    internal struct NativeRecord1696 { }
    internal struct NativeRecord24123 { }
    internal struct NativeRecord2426 { }
    internal struct NativeRecord32102 { }
    internal struct NativeRecord3286 { }
    internal struct NativeRecord3297 { }
    internal struct NativeRecord4008 { }
    internal struct NativeRecord4010 { }
    internal struct NativeRecord40104 { }
    internal struct NativeRecord40112 { }
    internal struct NativeRecord40113 { }
    internal struct NativeRecord40116 { }
    internal struct NativeRecord40131 { }
    internal struct NativeRecord4016 { }
    internal struct NativeRecord4023 { }
    internal struct NativeRecord4024 { }
    internal struct NativeRecord4039 { }
    internal struct NativeRecord4048 { }
    internal struct NativeRecord4049 { }
    internal struct NativeRecord4050 { }
    internal struct NativeRecord4069 { }
    internal struct NativeRecord4072 { }
    internal struct NativeRecord4080 { }
    internal struct NativeRecord4083 { }
    internal struct NativeRecord4087 { }
    internal struct NativeRecord4093 { }
    internal struct OpaqueBlock16Set001 { }
    internal struct OpaqueBlock16Set003 { }
    internal struct OpaqueBlock16Set009 { }
    internal struct OpaqueBlock16Set010 { }
    internal struct OpaqueBlock16Set012 { }
    internal struct OpaqueBlock16Set013 { }
    internal struct OpaqueBlock16Set014 { }
    internal struct OpaqueBlock16Set015 { }
    internal struct OpaqueBlock16Set016 { }
    internal struct OpaqueBlock16Set017 { }
    internal struct OpaqueBlock16Set019 { }
    internal struct OpaqueBlock16Set020 { }
    internal struct OpaqueBlock16Set071 { }
    internal struct OpaqueBlock16Set072 { }
    internal struct OpaqueBlock16Set073 { }
    internal struct OpaqueBlock16Set075 { }
    internal struct OpaqueBlock16Set077 { }
    internal struct OpaqueBlock16Set078 { }
    internal struct OpaqueBlock16Set095 { }
    internal struct OpaqueBlock16Set098 { }
    internal struct OpaqueBlock16Set106 { }
    internal struct OpaqueBlock8Set025 { }
    internal struct OpaqueBlock8Set026 { }
    /// <summary>
    /// Receives a pointer in its first 8 bytes from InitIteratorFromRange; no other bytes are
    /// written.
    /// </summary>
    internal struct OpaqueBlock8Set027 { }
    internal struct OpaqueBlock8Set028 { }
    internal struct OpaqueBlock8Set030 { }
    internal struct OpaqueBlock8Set031 { }
    internal struct OpaqueBlock8Set046 { }
    internal struct OpaqueBlock8Set048 { }
    internal struct OpaqueBlock8Set054 { }
    /// <summary>
    /// Distinct from UtilsLib.Thread; ConstructThread takes this one together with the callable.
    /// </summary>
    internal struct thread { }
    /// <summary>
    /// A wide string held as a borrowed pointer and a length; in a 64-bit process Chars sits at
    /// offset 0 and Length at offset 8, 16 bytes in all. It owns nothing: whoever made the chars
    /// keeps them alive, as Program does with a fixed block.
    /// </summary>
    internal unsafe struct wstring
    {
        /// <summary>
        /// First of Length UTF-16 code units; no terminator is read, since ToManagedString copies
        /// exactly Length chars.
        /// </summary>
        internal char* Chars;
        /// <summary>
        /// Counted in chars, not bytes. ToManagedString casts it to int, so it must fit in an int,
        /// and CompareWideStrings then compares the two managed copies ordinally.
        /// </summary>
        internal long Length;
    }
    internal struct um { }
    internal struct ur { }
    internal struct vj { }
    internal struct vy { }
}

namespace NativeInterop.chrono
{
    internal struct uy { }
    internal struct wg { }
}

namespace NativeInterop.ol.__l2
{
    /// <summary>
    /// Separate from NativeInterop.om.__l2._Guard_type; the two share only the name.
    /// </summary>
    internal struct _Guard_type { }
}

namespace NativeInterop.om.__l2
{
    internal struct _Guard_type { }
}

namespace request.lib.models.protobuf
{
    internal struct CLIENT_HANDSHAKE { }
}

namespace RequestLib
{
    internal struct DataServiceConnection { }
    internal struct FileSession { }
    internal struct HttpStatusCode
    {
        /// <summary>
        /// An enum with no members and an int underlying type, so GetTokenStatus takes its value
        /// from the first four bytes of the provider, and any integer read there passes through as
        /// is.
        /// </summary>
        internal enum eHttpStatusCodee { }
    }
    internal struct IAuthServiceServer { }
    internal struct IDynamoErrorCodeResultTranslator { }
    internal struct IRequestDataExchange { }
    internal struct IRequestMtd { }
    internal struct IRequestSagePI { }
    internal struct Record { }
    /// <summary>
    /// ExecuteRequest receives a pointer to one and writes nothing into it, so callers see whatever
    /// the block held before.
    /// </summary>
    internal struct REQUEST_RESULT { }
    internal struct RequestManager { }
}

namespace SagePIClientNativeWrapper.Models.Account
{
    /// <summary>
    /// Records are handled as 200-byte blocks: SwapAccounts exchanges that many bytes, and Program
    /// keeps a 64-bit key at offset 0 of each to follow the records through SortThreeAccounts.
    /// </summary>
    internal struct AccountResponse { }
    /// <summary>
    /// bgbt returns the first 8 bytes of one as a long.
    /// </summary>
    internal struct AccountResponseWithoutSigningKey { }
}

namespace SagePIClientNativeWrapper.Models.Error
{
    internal struct PIError { }
}

namespace ServerLib
{
    internal struct BackupJob { }
    internal struct CheckDataJob { }
    internal struct ClientFile { }
    /// <summary>
    /// IsClientActive reads its answer as a bool from the first byte, so a zeroed client reads as
    /// false.
    /// </summary>
    internal struct CloudClient { }
    /// <summary>
    /// GetTokenStatus takes its status from the first four bytes of a provider, whatever token is
    /// passed.
    /// </summary>
    internal struct CloudClientTokenProvider { }
    internal struct CloudDatasetAuth { }
    /// <summary>
    /// ConstructCloudManager hands back the block it was given as the object; Program checks
    /// whether GetCloudManager gives the same pointer on two calls.
    /// </summary>
    internal struct CloudManager { }
    internal struct DataExchangeDataSourceMigrator
    {
        /// <summary>
        /// Nested, so it is named as DataExchangeDataSourceMigrator.DataSources.
        /// </summary>
        internal struct DataSources { }
    }
    internal struct DataRebaseManager { }
    internal struct DataSyncTask { }
    internal struct DeletionManager { }
    internal struct DriveCommandHandler { }
    internal struct DriveDatasetInactivityManager { }
    internal struct DriveDatasetSleepManager { }
    internal struct DriveProgressManager { }
    internal struct ErrorHandlerFactory { }
    /// <summary>
    /// ServerLib.File and UtilsLib.File are separate types, released through DestroyServerFile and
    /// DestroyUtilsFile respectively.
    /// </summary>
    internal struct File { }
    internal struct FileCleanupFileDeleter { }
    internal struct FileRebaseManager { }
    /// <summary>
    /// GetClientStatus returns the first four bytes of one as a uint.
    /// </summary>
    internal struct FileScopeCloudClient { }
    internal struct IAppUpdateController { }
    internal struct IClientContext { }
    internal struct IFileCleanupFileDeleter { }
    internal struct IFileCleanupService { }
    internal struct IJobManager { }
    internal struct InvoicePaymentsServiceSideLogger { }
    internal struct InvoicePaymentsSyncTask { }
    internal struct ISagePIWrapperFactory { }
    internal struct ITokenProviderFactory { }
    /// <summary>
    /// GetJobState reads a JobState from the first four bytes of a job; since Completed is 0, a
    /// zeroed job reads as Completed.
    /// </summary>
    internal struct Job { }
    internal struct JobManager { }
    internal struct LastknownGoodBackupManager { }
    /// <summary>
    /// RunCheck answers from the first byte of the job as a bool, whatever mode is passed.
    /// </summary>
    internal struct MigrationSuitabilityJob { }
    internal struct MigrationSuitabilityTask { }
    internal struct NotificationManager { }
    internal struct NullDownloadManager { }
    internal struct NullRebaseManager { }
    internal struct NullUploadManager { }
    internal struct Office365BackgroundTaskManager { }
    internal struct OrgServiceCompanyDetailsPatcher { }
    internal struct ResumePausedCloudClientsThread { }
    internal struct Server { }
    internal struct SynchronousDataUploadPayload { }
    internal struct SynchronousUpdateModel { }
    internal struct TokenProviderFactory { }
}

namespace ServerLib.cb.__l5
{
    internal struct dbr { }
}

namespace UtilsLib
{
    /// <summary>
    /// AssignBackgroundTask takes two of these and copies nothing between them.
    /// </summary>
    internal struct BackgroundTask { }
    internal struct File { }
    internal struct ProgressHandler { }
    internal struct ScopedProgressObserver { }
    /// <summary>
    /// Started and stopped through StartUtilsThread and StopUtilsThread.
    /// </summary>
    internal struct Thread { }
    /// <summary>
    /// Completed is the only member and has value 0, so zeroed memory read as a JobState gives
    /// Completed.
    /// </summary>
    internal enum JobState
    {
        Completed
    }
    /// <summary>
    /// Values are 0, 1 and 2 in declared order, so Success is also what a zeroed field holds.
    /// </summary>
    internal enum JobStatus
    {
        Success,
        MigrationUnsuitable,
        Failed
    }
}
