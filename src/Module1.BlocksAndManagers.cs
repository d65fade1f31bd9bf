/*
 * Supplies native memory helpers of a few kinds. Array allocators check a count, turn it into a
 * byte size and choose AllocateLarge or new by that size. Free routines delete fixed-size blocks
 * only when asked to. Holder routines read an owned pointer from a block's first 8 bytes, run its
 * destroy call and then delete it. Three getters create the cloud, deletion and notification
 * managers on first use and keep them in static fields. Many small helpers do no more than store,
 * copy or test a pointer kept in the first 8 bytes of a block, or pass their argument on to
 * another routine.
 */
using System.Runtime.InteropServices;
using NativeInterop;

internal unsafe partial class Module1
{
	/// <summary>
	/// Null until GetCloudManager first builds a manager, and then it holds that same pointer for
	/// every later call.
	/// </summary>
	private static unsafe ServerLib.CloudManager* cloudManager;
	/// <summary>
	/// Filled by GetDeletionManager on its first successful creation, after which that call returns
	/// this cached pointer.
	/// </summary>
	private static unsafe ServerLib.DeletionManager* deletionManager;
	/// <summary>
	/// Filled by GetNotificationManager on its first successful creation, after which that call
	/// returns this cached pointer.
	/// </summary>
	private static unsafe ServerLib.NotificationManager* notificationManager;

	/// <summary>
	/// Releases the 40-byte block only when _Dealloc is true. With false, nothing happens and the
	/// storage stays with the caller. The Free…Block helpers below follow the same pattern with
	/// their own sizes.
	/// </summary>
	internal static unsafe void FreeCsnBlock(NativeRecord4039* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			// The size given to delete is the byte size this helper assumes for the block type. It
			// must agree with the size the block was allocated with.
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsoBlock(Block40_45* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCspBlock(Block40_29* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsqBlock(NativeRecord4083* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsrBlock(NativeRecord4069* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCssBlock(NativeRecord132* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCstBlock(Block40_15* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsuBlock(Block40_41* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsvBlock(Block40_05* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCswBlock(NativeRecord40112* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsxBlock(NativeRecord094* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCsyBlock(NativeRecord005* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCszBlock(NativeRecord128* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCtaBlock(Block40_53* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCtbBlock(NativeRecord098* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	internal static unsafe void FreeCtcBlock(NativeRecord4093* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	/// <summary>
	/// The result depends only on dynamoErrorCode, which must equal 0x4E20 exactly. Any other
	/// value, 0 included, gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSuccessCode(ServerLib.ResumePausedCloudClientsThread* thread, uint dynamoErrorCode)
	{
		return dynamoErrorCode == 0x4E20;
	}

	/// <summary>
	/// Hands the state straight to awvn and returns nothing of its own.
	/// </summary>
	internal static unsafe void ResetCthState(cth* state)
	{
		awvn(state);
	}

	/// <summary>
	/// Stores _Pnode in the iterator's first 8 bytes and returns the same iterator, so the call can
	/// be used inline. Nothing is written for _Plist.
	/// </summary>
	internal static unsafe OpaqueBlock8Set048* InitListHead(OpaqueBlock8Set048* iterator, aip* _Pnode, OpaqueBlock16Set098* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	/// <summary>
	/// Writes the handle that AllocateHeadNode returns over the node's first 8 bytes. Any value
	/// that was there before is overwritten.
	/// </summary>
	internal static unsafe void LinkNodeToList(Block16Bytes033* node)
	{
		*(long*)node = (long)AllocateHeadNode((aha*)node);
	}

	/// <summary>
	/// Allocates raw storage for _Count elements of 80 bytes each. The count limit is the largest
	/// count whose byte size fits in 64 bits: 230584300921369395 * 80 is just under 2^64. A larger
	/// count goes to ThrowBadArrayNewLength() instead of wrapping to a small size.
	/// </summary>
	internal static unsafe aip* AllocAipArray(aha* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		// The limit check above keeps this product from wrapping. For example, a count of 3 gives
		// 240 bytes, which goes to new.
		ulong num = _Count * 80;
		void* ptr;
		// Requests of 4096 bytes or more go through AllocateLarge, and smaller ones use
		// plain new. Whatever frees the block has to use the matching path for its size. For
		// example, 51 elements make 4080 bytes and use new, while 52 elements make 4160 bytes and
		// use AllocateLarge.
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			// A zero count allocates nothing and returns null, so callers must accept null for an
			// empty array.
			ptr = null;
		}
		return (aip*)ptr;
	}

	/// <summary>
	/// Views the header as a Block16_31 and passes it to awwd.
	/// </summary>
	internal static unsafe void FreeCtoHeader(OpaqueBlock16Set013* header)
	{
		awwd((Block16_31*)header);
	}

	/// <summary>
	/// Uses the same size rule with 16-byte elements. 1152921504606846975 is (2^64 - 1) / 16, and a
	/// count of 256 already reaches 4096 bytes and takes the AllocateLarge path.
	/// </summary>
	internal static unsafe NativeBlock070* AllocAepArray(cti* allocator, ulong _Count)
	{
		if (_Count > 1152921504606846975uL)
		{
			ThrowBadArrayNewLength();
		}
		// With the limit above, 255 elements make 4080 bytes and use new, and 256 make exactly
		// 4096.
		ulong num = _Count * 16;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (NativeBlock070*)ptr;
	}

	/// <summary>
	/// The body is empty, so a call leaves context as it was.
	/// </summary>
	internal static unsafe void ClearClientContext(ServerLib.IClientContext* context)
	{
	}

	/// <summary>
	/// DestroyList receives the same pointer for both of its arguments. The other Free…Nodes
	/// helpers that call DestroyList do the same.
	/// </summary>
	internal static unsafe void FreeCtyNodes(cty* nodes)
	{
		DestroyList(nodes, nodes);
	}

	internal static unsafe void FreeCubNodes(cub* nodes)
	{
		DestroyList(nodes, nodes);
	}

	internal static unsafe void FreeCucNodes(cuc* nodes)
	{
		DestroyList(nodes, nodes);
	}

	internal static unsafe OpaqueBlock8Set046* InitCttNode(OpaqueBlock8Set046* iterator, cuu* _Pnode, OpaqueBlock16Set095* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	/// <summary>
	/// Returns the same address viewed as a cva pointer. Nothing is copied or checked.
	/// </summary>
	internal static unsafe cva* AsCvaPointer(Block16Bytes030* block)
	{
		return (cva*)block;
	}

	internal static unsafe cvc* AsCvcPointer(Block16Bytes032* block)
	{
		return (cvc*)block;
	}

	/// <summary>
	/// Overwrites the block's first 8 bytes with the handle AllocateHeadNode returns for the same
	/// block.
	/// </summary>
	internal static unsafe void SetCurHandle(Block16Bytes030* block)
	{
		*(long*)block = (long)AllocateHeadNode((cva*)block);
	}

	/// <summary>
	/// Works like SetCurHandle, but AllocateHeadNode sees the block as a cvc.
	/// </summary>
	internal static unsafe void SetCutHandle(Block16Bytes032* block)
	{
		*(long*)block = (long)AllocateHeadNode((cvc*)block);
	}

	/// <summary>
	/// Reads the holder's first 8 bytes as the handshake pointer. A holder that stores zero gives
	/// null, and the holder itself is not changed.
	/// </summary>
	internal static unsafe request.lib.models.protobuf.CLIENT_HANDSHAKE* GetClientHandshake(NativeBlock024* holder)
	{
		return (request.lib.models.protobuf.CLIENT_HANDSHAKE*)(*(long*)holder);
	}

	/// <summary>
	/// The holder's first 8 bytes hold the owned pointer. A null pointer means nothing is owned.
	/// Otherwise DestroyClientFile runs, then the 160-byte storage is released, so the object is
	/// cleaned up before its memory goes.
	/// </summary>
	internal static unsafe void FreeClientFile(cvm* holder)
	{
		ServerLib.ClientFile* clientFile = (ServerLib.ClientFile*)(*(long*)holder);
		if (clientFile != null)
		{
			DestroyClientFile(clientFile);
			delete(clientFile, 160uL);
		}
	}

	/// <summary>
	/// Elements here are 104 bytes, so the limit is (2^64 - 1) / 104. Up to 39 elements (4056
	/// bytes) use new, and 40 or more use AllocateLarge.
	/// </summary>
	internal static unsafe cuu* AllocCuuArray(cva* allocator, ulong _Count)
	{
		if (_Count > 177372539170284150uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 104;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (cuu*)ptr;
	}

	/// <summary>
	/// Uses the same 80-byte rule and limit as AllocAipArray. Only _Count decides the size and
	/// path.
	/// </summary>
	internal static unsafe cuw* AllocCuwArray(cvb* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (cuw*)ptr;
	}

	internal static unsafe cuy* AllocCuyArray(cvc* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (cuy*)ptr;
	}

	internal static unsafe void FreeCvnNodes(OpaqueBlock16Set012* nodes)
	{
		axcg((Block16_30*)nodes);
	}

	internal static unsafe void FreeCvoNodes(OpaqueBlock16Set017* nodes)
	{
		axch((Block16_35*)nodes);
	}

	internal static unsafe void ClearCvlState(cvl* state)
	{
	}

	internal static unsafe void FreeCvvNodes(OpaqueBlock16Set010* nodes)
	{
		axdg((Block16_28*)nodes);
	}

	/// <summary>
	/// FileSession elements are treated as 80 bytes each, with the same limit and the same new or
	/// AllocateLarge split as AllocAipArray.
	/// </summary>
	internal static unsafe RequestLib.FileSession* AllocFileSessionArray(cvu* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (RequestLib.FileSession*)ptr;
	}

	/// <summary>
	/// Blocks the calling thread for 500 milliseconds through Sleep. The clientFile argument does
	/// not change the delay.
	/// </summary>
	internal static unsafe void WaitHalfSecond(ServerLib.ClientFile* clientFile)
	{
		Sleep(500u);
	}

	/// <summary>
	/// Same ownership rule, with DestroyUtilsFile running before the 72-byte storage is freed.
	/// </summary>
	internal static unsafe void FreeUtilsFile(cvz* holder)
	{
		UtilsLib.File* file = (UtilsLib.File*)(*(long*)holder);
		if (file != null)
		{
			DestroyUtilsFile(file);
			delete(file, 72uL);
		}
	}

	internal static unsafe void ClearCvyState(cvy* state)
	{
	}

	/// <summary>
	/// The answer comes straight from IsClientActive for the same client pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsCloudClientActive(ServerLib.CloudClient* client)
	{
		return IsClientActive(client);
	}

	internal static unsafe void ProcessCwdEntry(NativeBlock1162* entry)
	{
		ProcessEntry(entry);
	}

	/// <summary>
	/// Same conditional release as the 40-byte helpers, but with a 16-byte block. The next few
	/// helpers use 24, 32, 16 and 40 bytes.
	/// </summary>
	internal static unsafe void FreeCwpBlock(NativeRecord075* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 16uL);
		}
	}

	internal static unsafe void FreeCwqBlock(NativeRecord2426* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 24uL);
		}
	}

	internal static unsafe void FreeCwrBlock(NativeRecord3286* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 32uL);
		}
	}

	internal static unsafe void FreeCwsBlock(NativeRecord025* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 16uL);
		}
	}

	internal static unsafe void FreeCwtBlock(cwt* block, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(block, 40uL);
		}
	}

	/// <summary>
	/// Passes provider and token unchanged to GetTokenStatus and returns its status code as is.
	/// </summary>
	internal static unsafe RequestLib.HttpStatusCode.eHttpStatusCodee GetProviderTokenStatus(ServerLib.CloudClientTokenProvider* provider, wstring* token)
	{
		return GetTokenStatus(provider, token);
	}

	/// <summary>
	/// Returns true for any provider and oldToken, including null pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ValidateOldToken(ServerLib.CloudClientTokenProvider* provider, wstring* oldToken)
	{
		return true;
	}

	internal static unsafe ServerLib.CloudManager* GetCloudManager()
	{
		if (cloudManager == null)
		{
			// The manager takes 560 bytes. The same size is used for the delete in the finally
			// block, so the two must be changed together.
			ServerLib.CloudManager* ptr = (ServerLib.CloudManager*)@new(560uL);
			bool flag = false;
			ServerLib.CloudManager* ptr2;
			try
			{
				// When new returns null, the constructor is skipped and flag is still set, so the
				// finally block releases nothing.
				if (ptr != null)
				{
					ptr2 = ConstructCloudManager(ptr);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				// The flag stays false only if ConstructCloudManager threw. Then the raw block is
				// released before the exception continues, so a failed constructor does not leak
				// it. After ConstructCloudManager returns, the block belongs to the manager.
				if (!flag)
				{
					delete(ptr, 560uL);
				}
			}
			// If new returned null, cloudManager stays null; the next call will try to create the
			// manager again.
			cloudManager = ptr2;
		}
		// After the first successful creation, every call skips the block above and returns the
		// same manager.
		return cloudManager;
	}

	/// <summary>
	/// The body is empty, so neither manager nor connectionId is touched.
	/// </summary>
	internal static unsafe void OnConnectionIdReleased(ServerLib.CloudManager* manager, long* connectionId)
	{
	}

	/// <summary>
	/// Copies only the first 8 bytes of source into target and returns target.
	/// </summary>
	internal static unsafe cxj* CopyIteratorState(NativeBlock1062* source, cxj* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Same handle setup as SetCurHandle, with AllocateHeadNode seeing the block as an agr. The
	/// next three helpers differ only in the type they cast to.
	/// </summary>
	internal static unsafe void SetAfiHandle(Block16Bytes034* block)
	{
		*(long*)block = (long)AllocateHeadNode((agr*)block);
	}

	internal static unsafe void SetAfjHandle(Block16Bytes012* block)
	{
		*(long*)block = (long)AllocateHeadNode((agt*)block);
	}

	internal static unsafe void SetAfkHandle(Block16Bytes023* block)
	{
		*(long*)block = (long)AllocateHeadNode((agv*)block);
	}

	internal static unsafe void SetAflHandle(Block16Bytes038* block)
	{
		*(long*)block = (long)AllocateHeadNode((agx*)block);
	}

	/// <summary>
	/// DestroyCloudDatasetAuth runs before the 264 bytes are released, and a null holder does
	/// nothing.
	/// </summary>
	internal static unsafe void FreeCloudDatasetAuth(cxz* holder)
	{
		ServerLib.CloudDatasetAuth* cloudDatasetAuth = (ServerLib.CloudDatasetAuth*)(*(long*)holder);
		if (cloudDatasetAuth != null)
		{
			DestroyCloudDatasetAuth(cloudDatasetAuth);
			delete(cloudDatasetAuth, 264uL);
		}
	}

	/// <summary>
	/// Uses the 80-byte size rule. The largest count that still uses new is 51, which makes 4080
	/// bytes.
	/// </summary>
	internal static unsafe ail* AllocAilArray(agr* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (ail*)ptr;
	}

	/// <summary>
	/// Elements are 72 bytes and the limit is (2^64 - 1) / 72. Fifty-six elements make 4032 bytes
	/// and use new, while fifty-seven make 4104 and use AllocateLarge.
	/// </summary>
	internal static unsafe aim* AllocAimArray(agt* allocator, ulong _Count)
	{
		if (_Count > 256204778801521550uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 72;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (aim*)ptr;
	}

	/// <summary>
	/// Uses the same 72-byte rule and limit as AllocAimArray, so 56 elements use new and 57 use
	/// AllocateLarge.
	/// </summary>
	internal static unsafe ain* AllocAinArray(agv* allocator, ulong _Count)
	{
		if (_Count > 256204778801521550uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 72;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (ain*)ptr;
	}

	/// <summary>
	/// Elements are 88 bytes, so 46 elements (4048 bytes) stay on new and 47 (4136 bytes) move to
	/// AllocateLarge.
	/// </summary>
	internal static unsafe aio* AllocAioArray(agx* allocator, ulong _Count)
	{
		if (_Count > 209622091746699450uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 88;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (aio*)ptr;
	}

	/// <summary>
	/// Each of these node helpers casts its argument to a 16-byte block type and forwards it to one
	/// routine. None of them reads the nodes itself.
	/// </summary>
	internal static unsafe void FreeCycNodes(OpaqueBlock16Set003* nodes)
	{
		ayjg((Block16_21*)nodes);
	}

	internal static unsafe void FreeCydNodes(cyd* nodes)
	{
		ayjh((Block16_10*)nodes);
	}

	internal static unsafe void FreeCyeNodes(OpaqueBlock16Set014* nodes)
	{
		ayji((Block16_32*)nodes);
	}

	internal static unsafe void ClearCxyState(cxy* state)
	{
	}

	internal static unsafe void FreeCylNodes(cyl* nodes)
	{
		DestroyList(nodes, nodes);
	}

	/// <summary>
	/// Passes the block to ayqd without a cast.
	/// </summary>
	internal static unsafe void FreeCymNodes(NativeBlock1192* nodes)
	{
		ayqd(nodes);
	}

	internal static unsafe void FreeCypNodes(cyp* nodes)
	{
		ayqf((ahf*)nodes);
	}

	/// <summary>
	/// Like InitListHead, this keeps only _Pnode, in the iterator's first 8 bytes.
	/// </summary>
	internal static unsafe OpaqueBlock8Set031* InitCyjNode(OpaqueBlock8Set031* iterator, cys* _Pnode, OpaqueBlock16Set078* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static unsafe cyv* AsCyvPointer(Block16Bytes014* block)
	{
		return (cyv*)block;
	}

	/// <summary>
	/// Views the block as cyv, the same view AsCyvPointer gives, before AllocateHeadNode sees it.
	/// </summary>
	internal static unsafe void SetCyqHandle(Block16Bytes014* block)
	{
		*(long*)block = (long)AllocateHeadNode((cyv*)block);
	}

	/// <summary>
	/// The result comes from _Left alone: it is true when the first 8 bytes of _Left are nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNullHandle(ur* _Left, void* nullValue)
	{
		return *(long*)_Left != 0;
	}

	/// <summary>
	/// DestroyClientHandshake runs before the 88 bytes are released.
	/// </summary>
	internal static unsafe void FreeClientHandshake(cza* holder)
	{
		request.lib.models.protobuf.CLIENT_HANDSHAKE* clientHandshake = (request.lib.models.protobuf.CLIENT_HANDSHAKE*)(*(long*)holder);
		if (clientHandshake != null)
		{
			DestroyClientHandshake(clientHandshake);
			delete(clientHandshake, 88uL);
		}
	}

	/// <summary>
	/// Elements are 56 bytes and the limit is (2^64 - 1) / 56. 73 elements (4088 bytes) use new,
	/// and 74 (4144 bytes) use AllocateLarge.
	/// </summary>
	internal static unsafe cys* AllocCysArray(cyv* allocator, ulong _Count)
	{
		if (_Count > 329406144173384850uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 56;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (cys*)ptr;
	}

	internal static unsafe void FreeCzdNodes(czd* nodes)
	{
		aysb((Block16_12*)nodes);
	}

	internal static unsafe void ClearCyzState(cyz* state)
	{
	}

	internal static unsafe void ClearCzbState(czb* state)
	{
	}

	/// <summary>
	/// Elements are 120 bytes. 34 connections (4080 bytes) use new, and 35 (4200 bytes) use
	/// AllocateLarge.
	/// </summary>
	internal static unsafe RequestLib.DataServiceConnection* AllocDataServiceConnections(cyu* allocator, ulong _Count)
	{
		if (_Count > 153722867280912930uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 120;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (RequestLib.DataServiceConnection*)ptr;
	}

	/// <summary>
	/// Elements are 16 bytes, so the limit and split are the same as in AllocAepArray.
	/// </summary>
	internal static unsafe ur* AllocUrArray(aqa* allocator, ulong _Count)
	{
		if (_Count > 1152921504606846975uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 16;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (ur*)ptr;
	}

	/// <summary>
	/// Users are 168 bytes each. 24 users (4032 bytes) use new, and 25 (4200 bytes) use
	/// AllocateLarge.
	/// </summary>
	internal static unsafe DatabaseLib.User* AllocUserArray(bxa* allocator, ulong _Count)
	{
		if (_Count > 109802048057794950uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 168;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (DatabaseLib.User*)ptr;
	}

	/// <summary>
	/// Returns true whatever the manager's state, and for a null manager too.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDataRebaseReady(ServerLib.DataRebaseManager* manager)
	{
		return true;
	}

	/// <summary>
	/// Uses the same one-time creation as GetCloudManager, with an 88-byte block that is released
	/// only when ConstructDeletionManager throws.
	/// </summary>
	internal static unsafe ServerLib.DeletionManager* GetDeletionManager()
	{
		if (deletionManager == null)
		{
			ServerLib.DeletionManager* ptr = (ServerLib.DeletionManager*)@new(88uL);
			bool flag = false;
			ServerLib.DeletionManager* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = ConstructDeletionManager(ptr);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr, 88uL);
				}
			}
			deletionManager = ptr2;
		}
		return deletionManager;
	}

	/// <summary>
	/// Pairs are 8 bytes, so the limit is (2^64 - 1) / 8. 511 pairs (4088 bytes) use new, and 512
	/// reach exactly 4096 and use AllocateLarge.
	/// </summary>
	internal static unsafe DatabaseLib.IdFlagPair* AllocIdFlagPairs(cif* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 8;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (DatabaseLib.IdFlagPair*)ptr;
	}

	internal static unsafe void FreeCzkNodes(czk* nodes)
	{
		DestroyList(nodes, nodes);
	}

	/// <summary>
	/// DestroyServerFile runs before the 88 bytes are released.
	/// </summary>
	internal static unsafe void FreeServerFile(czu* holder)
	{
		ServerLib.File* file = (ServerLib.File*)(*(long*)holder);
		if (file != null)
		{
			DestroyServerFile(file);
			delete(file, 88uL);
		}
	}

	/// <summary>
	/// Uses the 80-byte rule again. The count limit matches AllocAipArray.
	/// </summary>
	internal static unsafe czn* AllocCznArray(czp* allocator, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 80;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (czn*)ptr;
	}

	internal static unsafe void FreeCzvNodes(OpaqueBlock16Set015* nodes)
	{
		azda((Block16_33*)nodes);
	}

	internal static unsafe void ClearCztState(czt* state)
	{
	}

	/// <summary>
	/// Uses the same one-time creation with a 280-byte block. It is released only when
	/// ConstructNotificationManager throws, and is kept in notificationManager otherwise.
	/// </summary>
	internal static unsafe ServerLib.NotificationManager* GetNotificationManager()
	{
		if (notificationManager == null)
		{
			ServerLib.NotificationManager* ptr = (ServerLib.NotificationManager*)@new(280uL);
			bool flag = false;
			ServerLib.NotificationManager* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = ConstructNotificationManager(ptr);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr, 280uL);
				}
			}
			notificationManager = ptr2;
		}
		return notificationManager;
	}

	/// <summary>
	/// Reads the same first 8 bytes as GetClientHandshake does for a NativeBlock024. It is true
	/// exactly when that getter would return a non-null pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNullCtz(NativeBlock024* holder)
	{
		return *(long*)holder != 0;
	}

	/// <summary>
	/// Stores _Parg in the iterator's first 8 bytes. _Pvector is not written.
	/// </summary>
	internal static unsafe daa* InitDaaFromHandle(daa* iterator, ur* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal static unsafe void SetBftHandle(Block16Bytes010* block)
	{
		*(long*)block = (long)AllocateHeadNode((bfy*)block);
	}

	/// <summary>
	/// Returns the pointer kept in the holder's first 8 bytes without changing the holder.
	/// </summary>
	internal static unsafe RequestLib.RequestManager* GetRequestManager(NativeBlock004* holder)
	{
		return (RequestLib.RequestManager*)(*(long*)holder);
	}

	internal static unsafe void FreeDaeNodes(dae* nodes)
	{
		azgv((Block16_08*)nodes);
	}

	/// <summary>
	/// Elements are 64 bytes, so 63 elements make 4032 bytes and 64 make exactly 4096, which takes
	/// the AllocateLarge path.
	/// </summary>
	internal static unsafe bgc* AllocBgcArray(bfy* allocator, ulong _Count)
	{
		if (_Count > 288230376151711743uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 64;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (bgc*)ptr;
	}

	/// <summary>
	/// Uses the same azgv routine and the same Block16_08 view as FreeDaeNodes.
	/// </summary>
	internal static unsafe void FreeDaiNodes(dai* nodes)
	{
		azgv((Block16_08*)nodes);
	}

	internal static unsafe void ClearDagState(dag* state)
	{
	}

	/// <summary>
	/// Passes the nodes to bgbc viewed as a Block16Bytes009.
	/// </summary>
	internal static unsafe void FreeDalNodes(dal* nodes)
	{
		bgbc((Block16Bytes009*)nodes);
	}

	/// <summary>
	/// Always returns 0, whatever ResetCloudDatasetAuth does.
	/// </summary>
	internal static unsafe uint ResetDatasetAuth(void* ptr)
	{
		ResetCloudDatasetAuth((ServerLib.CloudDatasetAuth*)ptr);
		return 0u;
	}

	/// <summary>
	/// InitIteratorFromRange fills target through an OpaqueBlock8Set027 view. The original target
	/// pointer is then returned for chaining.
	/// </summary>
	internal static unsafe dan* InitDanFromRange(dan* target, das* first, OpaqueBlock16Set073* last)
	{
		InitIteratorFromRange((OpaqueBlock8Set027*)target, first, last);
		return target;
	}

	internal static unsafe void FreeDayNodes(day* nodes)
	{
		bgbj((Block16_07*)nodes);
	}

	internal static unsafe void ClearSagePIStorage(DatabaseLib.ISagePIStorage* storage)
	{
	}

	/// <summary>
	/// Reads the audit database pointer from the holder's first 8 bytes and returns it.
	/// </summary>
	internal static unsafe DatabaseLib.AuditDatabase* GetAuditDatabase(dbc* holder)
	{
		return (DatabaseLib.AuditDatabase*)(*(long*)holder);
	}

	internal static unsafe void ClearSagePIWrapperFactory(ServerLib.ISagePIWrapperFactory* factory)
	{
	}

	internal static unsafe void ClearRequestSagePI(RequestLib.IRequestSagePI* request)
	{
	}

	internal static unsafe void FreeDbxNodes(dbx* nodes)
	{
		DestroyList(nodes, nodes);
	}

	/// <summary>
	/// Hands the handle to amri unchanged.
	/// </summary>
	internal static unsafe void ReleaseBdrHandle(NativeBlock123* handle)
	{
		amri(handle);
	}

	/// <summary>
	/// Keeps just the account pointer in the iterator's first 8 bytes.
	/// </summary>
	internal static unsafe dcl* InitDclFromAccount(dcl* iterator, SagePIClientNativeWrapper.Models.Account.AccountResponse* _Parg, _Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		return iterator;
	}

	internal static unsafe OpaqueBlock8Set026* InitDcnNode(OpaqueBlock8Set026* iterator, dch* _Pnode, OpaqueBlock16Set072* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static unsafe dcq* AsDcqPointer(Block16Bytes008* block)
	{
		return (dcq*)block;
	}

	internal static unsafe void SetDcgHandle(Block16Bytes008* block)
	{
		*(long*)block = (long)AllocateHeadNode((dcq*)block);
	}

	/// <summary>
	/// Elements are 208 bytes, so 19 elements (3952 bytes) use new and 20 (4160 bytes) use
	/// AllocateLarge.
	/// </summary>
	internal static unsafe dch* AllocDchArray(dcq* allocator, ulong _Count)
	{
		if (_Count > 88686269585142075uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 208;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (dch*)ptr;
	}

	internal static unsafe void FreeDdlNodes(ddl* nodes)
	{
		bacm((Block16_18*)nodes);
	}

	internal static unsafe void FreeDdmNodes(ddm* nodes)
	{
		bacn((Block16_06*)nodes);
	}

	internal static unsafe void ClearDdeState(dde* state)
	{
	}

	/// <summary>
	/// True only when CompareWideStrings puts left below _Right. When it does not, the comparison
	/// is also run the other way round, but that result is discarded and false is returned anyway.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsHeldStringLessThan(NativeBlock051* left, NativeBlock051* _Right)
	{
		wstring* right = (wstring*)(*(long*)_Right);
		// Both holders keep a wstring pointer in their first 8 bytes, and the strings are
		// compared, not the pointers. For example, a negative result from this call gives true.
		if (CompareWideStrings((wstring*)(*(long*)left), right) >= 0)
		{
			wstring* leftValue = (wstring*)(*(long*)left);
			CompareWideStrings((wstring*)(*(long*)_Right), leftValue);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Elements are 112 bytes. 36 elements (4032 bytes) use new, and 37 (4144 bytes) use
	/// AllocateLarge.
	/// </summary>
	internal static unsafe dcs* AllocDcsArray(dcv* allocator, ulong _Count)
	{
		if (_Count > 164703072086692425uL)
		{
			ThrowBadArrayNewLength();
		}
		ulong num = _Count * 112;
		void* ptr;
		if (num >= 4096)
		{
			ptr = AllocateLarge(num);
		}
		else if (num != 0)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (dcs*)ptr;
	}

	internal static unsafe void ClearCloudClientDbf(CloudClientLib.dbf* state)
	{
	}

	/// <summary>
	/// Orders the three accounts so that the value bgbt gives falls from _First to _Last. For
	/// example, values 1, 3, 2 become 3, 1, 2 after the first swap, then 3, 2, 1. The third test
	/// then finds 2 not above 3, so nothing more moves. Equal values are never swapped, because
	/// every test uses a strict greater-than.
	/// </summary>
	internal static unsafe void SortThreeAccounts(SagePIClientNativeWrapper.Models.Account.AccountResponse* _First, SagePIClientNativeWrapper.Models.Account.AccountResponse* _Mid, SagePIClientNativeWrapper.Models.Account.AccountResponse* _Last, ServerLib.cb.__l5.dbr _Pred)
	{
		if (bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_Mid) > bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_First))
		{
			SwapAccounts(_Mid, _First);
		}
		if (bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_Last) > bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_Mid))
		{
			SwapAccounts(_Last, _Mid);
			if (bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_Mid) > bgbt((SagePIClientNativeWrapper.Models.Account.AccountResponseWithoutSigningKey*)_First))
			{
				SwapAccounts(_Mid, _First);
			}
		}
	}

	/// <summary>
	/// Writes hr into the exception's first 4 bytes and returns the same pointer.
	/// </summary>
	internal static unsafe ATL.CAtlException* InitAtlException(ATL.CAtlException* exception, int hr)
	{
		*(int*)exception = hr;
		return exception;
	}

	internal static unsafe void ClearResultTranslator(RequestLib.IDynamoErrorCodeResultTranslator* translator)
	{
	}

	internal static unsafe void FreeDggNodes(dgg* nodes)
	{
		DestroyList(nodes, nodes);
	}

	internal static unsafe void FreeDghNodes(dgh* nodes)
	{
		DestroyList(nodes, nodes);
	}

	internal static unsafe void FreeDgnNodes(dgn* nodes)
	{
		DestroyList(nodes, nodes);
	}

	/// <summary>
	/// FreeDgoNodes reaches the same bcbf routine as FreeDjiNodes further down. The next three
	/// helpers pair with FreeDjgNodes, FreeDjoNodes and FreeDjnNodes in the same way.
	/// </summary>
	internal static unsafe void FreeDgoNodes(dgo* nodes)
	{
		bcbf((dji*)nodes);
	}

	internal static unsafe void FreeDgpNodes(dgp* nodes)
	{
		bcbe((djg*)nodes);
	}

	internal static unsafe void FreeDgrNodes(dgr* nodes)
	{
		bcbh((djo*)nodes);
	}

	internal static unsafe void FreeDgyNodes(dgy* nodes)
	{
		bcbg((djn*)nodes);
	}

	/// <summary>
	/// Always passes false as the last ExecuteRequest argument. The result buffer is filled in place
	/// and then returned.
	/// </summary>
	internal static unsafe RequestLib.REQUEST_RESULT* ExecuteRequestInto(ServerLib.Server* server, RequestLib.REQUEST_RESULT* result, long connectionId, wstring* path, wstring* token, int priorityLevel)
	{
		ExecuteRequest(server, result, connectionId, path, token, priorityLevel, false);
		return result;
	}

	/// <summary>
	/// Goes through the same bcat routine that FreeDaqNodes calls directly.
	/// </summary>
	internal static unsafe void FreeDamNodes(dam* nodes)
	{
		bcat((daq*)nodes);
	}

	/// <summary>
	/// The result comes from AreVersionInfosValid for versionInfos alone.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsVersionInfoValid(ServerLib.Server* server, NativeBlock122* versionInfos)
	{
		return AreVersionInfosValid(versionInfos);
	}

	internal static unsafe void FreeCxiNodes(NativeBlock1062* nodes)
	{
		bcas(nodes);
	}

	internal static unsafe void FreeDaqNodes(daq* nodes)
	{
		bcat(nodes);
	}

	/// <summary>
	/// Copies only the first 8 bytes from source into target.
	/// </summary>
	internal static unsafe dei* CopyBerToDei(ber* source, dei* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void FreeCufNodes(NativeBlock120* nodes)
	{
		bcba(nodes);
	}

	internal static unsafe void FreeDivNodes(div* nodes)
	{
		bcbc(nodes);
	}

	internal static unsafe void FreeDjgNodes(djg* nodes)
	{
		bcbe(nodes);
	}

	internal static unsafe void FreeDjiNodes(dji* nodes)
	{
		bcbf(nodes);
	}

	internal static unsafe void FreeDjnNodes(djn* nodes)
	{
		bcbg(nodes);
	}

	internal static unsafe void FreeDjoNodes(djo* nodes)
	{
		bcbh(nodes);
	}

	/// <summary>
	/// A zero in the holder's first 8 bytes skips the call. Otherwise bcbi receives the holder
	/// itself, viewed as dkj, along with the value read from it.
	/// </summary>
	internal static unsafe void FreeDjqArray(NativeBlock0772* holder)
	{
		ulong num = (ulong)(*(long*)holder);
		if (num != 0)
		{
			bcbi((dkj*)holder, num);
		}
	}

	/// <summary>
	/// Reads the owned pointer as an integer, so zero means there is nothing to free. Otherwise
	/// DestroyOrgServiceCompanyDetailsPatcher runs and then the 256 bytes are released.
	/// </summary>
	internal static unsafe void FreeOrgPatcher(NativeBlock0702* holder)
	{
		ulong num = (ulong)(*(long*)holder);
		if (num != 0)
		{
			ServerLib.OrgServiceCompanyDetailsPatcher* ptr = (ServerLib.OrgServiceCompanyDetailsPatcher*)num;
			DestroyOrgServiceCompanyDetailsPatcher(ptr);
			delete(ptr, 256uL);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasDerPointer(der* holder)
	{
		return *(long*)holder != 0;
	}

	/// <summary>
	/// DestroyOffice365BackgroundTaskManager runs first, and then the 272 bytes are released.
	/// </summary>
	internal static unsafe void FreeOffice365Manager(NativeBlock0692* holder)
	{
		ulong num = (ulong)(*(long*)holder);
		if (num != 0)
		{
			ServerLib.Office365BackgroundTaskManager* ptr = (ServerLib.Office365BackgroundTaskManager*)num;
			DestroyOffice365BackgroundTaskManager(ptr);
			delete(ptr, 272uL);
		}
	}

	/// <summary>
	/// A stored value of zero does nothing. Any other value goes to bcbk with 1 as its second
	/// argument.
	/// </summary>
	internal static unsafe void FreeDjwHandle(NativeBlock0732* holder)
	{
		ulong num = (ulong)(*(long*)holder);
		if (num != 0)
		{
			bcbk(num, 1u);
		}
	}
}
