/*
 * Gives native objects that live in unmanaged memory their construct, destroy, copy and callback
 * entry points, all as static routines on raw pointers. Construct routines set up memory the
 * caller already owns by passing the same address, reinterpreted, down one or two layers to an
 * inner routine, and they return the original pointer. Destroy routines run a cleanup routine and
 * then free the block only when bit 0 of flags is set. Release routines hand a whole object, or a
 * field at a fixed byte offset, to a shared cleanup routine, so each type must keep that layout.
 * Raise routines carry native events into managed code by reading a GcRoot stored inside the
 * native object and invoking its target when that target is not null.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Passes obj, viewed as std.jwh, to dbqp together with both arguments unchanged, then returns
	/// obj itself so calls can be chained. The cast only changes the pointer type, so the jwh view
	/// must start at obj's own address.
	/// </summary>
	internal unsafe static std.jwe* ConstructWithArgs(std.jwe* obj, std.jwb* first, std.jwc* second)
	{
		dbqp((std.jwh*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// Cleans up obj by handing it to dbqx as std.jvw. No memory is freed here; the storage stays
	/// with whoever owns it.
	/// </summary>
	internal unsafe static void ReleaseFirstBase(std.jvv* obj)
	{
		dbqx((std.jvw*)obj);
	}

	/// <summary>
	/// Initialises obj in place through dbqq and returns the same pointer. Nothing is allocated, so
	/// obj must already point at storage of the right size.
	/// </summary>
	internal unsafe static std.jwd* ConstructBase(std.jwd* obj)
	{
		dbqq((std.jwi*)obj);
		return obj;
	}

	/// <summary>
	/// Counterpart of ReleaseFirstBase for the jvx type: only dbqy runs on obj, and the storage
	/// itself is left in place.
	/// </summary>
	internal unsafe static void ReleaseSecondBase(std.jvx* obj)
	{
		dbqy((std.jvy*)obj);
	}

	/// <summary>
	/// Calls the dbqp overload that takes only the object, whereas ConstructWithArgs also passes
	/// two arguments. Both return obj unchanged.
	/// </summary>
	internal unsafe static std.jwe* ConstructDefault(std.jwe* obj)
	{
		dbqp((std.jwh*)obj);
		return obj;
	}

	/// <summary>
	/// Runs cqqw on obj, then frees the 12-byte block only if bit 0 of flags is set. With flags 1
	/// or 3 the object is cleaned up and freed; with flags 0 or 2 it is only cleaned up, which
	/// suits objects whose storage belongs to someone else. obj is returned either way, so after a
	/// freeing call the result must not be dereferenced.
	/// </summary>
	internal unsafe static void* DestroyRecordA(kudu.jru* obj, uint flags)
	{
		cqqw(obj);
		// Only bit 0 is tested, so any higher bits in flags have no effect here.
		if ((flags & 1u) != 0)
		{
			// The size handed to delete must match this type's block. Each destroy routine in this
			// class passes its own size: 1, 8, 12, 16, 24, 36, 48 or 80 bytes.
			delete(obj, 12u);
		}
		return obj;
	}

	internal unsafe static void* DestroyRecordB(kudu.jrv* obj, uint flags)
	{
		cqqv(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 12u);
		}
		return obj;
	}

	/// <summary>
	/// Follows the same pattern for an 8-byte object: dbpq does the cleanup, and bit 0 of flags
	/// decides whether the block is then freed.
	/// </summary>
	internal unsafe static void* DestroyBufferA(SharedObject* obj, uint flags)
	{
		dbpq(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// The cleanup always runs before the optional free, because once the block is freed obj could
	/// no longer be read.
	/// </summary>
	internal unsafe static void* DestroyBufferB(NativeVideoServiceObject* obj, uint flags)
	{
		dbpy(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroyBufferC(NativeSettingsObject* obj, uint flags)
	{
		dbqc(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// Copies source into target through cqqe, viewing both as std.jyn, and returns target so
	/// assignments can chain as in a = b = c. What happens when target and source are the same
	/// pointer is left to cqqe.
	/// </summary>
	[SpecialName]
	internal unsafe static boost._bi.jym* AssignBinderA(boost._bi.jym* target, boost._bi.jym* source)
	{
		cqqe((std.jyn*)target, (std.jyn*)source);
		return target;
	}

	[SpecialName]
	internal unsafe static boost._bi.jyo* AssignBinderB(boost._bi.jyo* target, boost._bi.jyo* source)
	{
		cqqh((std.jyp*)target, (std.jyp*)source);
		return target;
	}

	/// <summary>
	/// Works like the other 8-byte destroy routines, with dbqe as the cleanup step.
	/// </summary>
	internal unsafe static void* DestroyBufferD(NativeOutlookProviderObject* obj, uint flags)
	{
		dbqe(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroyBufferE(NativeToastObject* obj, uint flags)
	{
		dbpw(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// Here std.jsb goes through dbps before the optional 8-byte free. The returned pointer is the
	/// same as the one passed in.
	/// </summary>
	internal unsafe static void* DestroyBufferF(std.jsb* obj, uint flags)
	{
		dbps(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// First releases the string at the start of the 36-byte device info through
	/// ReleaseVideoDeviceInfo, then frees the whole block if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyVideoDeviceInfo(CPCAPI2.Media.VideoDeviceInfo* obj, uint flags)
	{
		ReleaseVideoDeviceInfo(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 36u);
		}
		return obj;
	}

	/// <summary>
	/// Releases the count field at offset 4 and then optionally frees 8 bytes. A field at offset 4
	/// inside an 8-byte block can occupy at most bytes 4 to 7.
	/// </summary>
	internal unsafe static void* DestroySharedHolderA(boost.jvq* obj, uint flags)
	{
		ReleaseSharedHolderA(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroySharedHolderB(boost.jvp* obj, uint flags)
	{
		ReleaseSharedHolderB(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// Lock objects are 16 bytes. ReleaseLockA runs first, and the block is freed only when bit 0
	/// of flags is set.
	/// </summary>
	internal unsafe static void* DestroyLockA(std.jvs* obj, uint flags)
	{
		ReleaseLockA(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static void* DestroyLockB(std.jvu* obj, uint flags)
	{
		ReleaseLockB(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	/// <summary>
	/// Takes the same types as AssignBinderA but goes through dgdt instead of cqqe and carries no
	/// SpecialName attribute. Neither routine calls the other, so callers choose which copy path
	/// runs.
	/// </summary>
	internal unsafe static boost._bi.jym* AssignBinderC(boost._bi.jym* target, boost._bi.jym* source)
	{
		dgdt((std.jyn*)target, (std.jyn*)source);
		return target;
	}

	internal unsafe static boost._bi.jyo* AssignBinderD(boost._bi.jyo* target, boost._bi.jyo* source)
	{
		dgdw((std.jyp*)target, (std.jyp*)source);
		return target;
	}

	/// <summary>
	/// Treats obj as a cpc string at offset 0 and passes it to cybl. Only that leading field is
	/// handled here, so the remaining bytes of the 36-byte struct are not touched.
	/// </summary>
	internal unsafe static void ReleaseVideoDeviceInfo(CPCAPI2.Media.VideoDeviceInfo* obj)
	{
		cybl((cpc.@string*)obj);
	}

	/// <summary>
	/// Passes the field at byte offset 4, viewed as a boost shared_count, to cxyu and leaves the
	/// first 4 bytes alone. Every ReleaseSharedHolder routine uses this same offset, so each holder
	/// type must keep its count there.
	/// </summary>
	internal unsafe static void ReleaseSharedHolderA(boost.jvq* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderB(boost.jvp* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	/// <summary>
	/// ReleaseLockA and ReleaseLockB both hand obj to bxew as std.bbs, so both lock types must
	/// begin with the bbs layout.
	/// </summary>
	internal unsafe static void ReleaseLockA(std.jvs* obj)
	{
		bxew((std.bbs*)obj);
	}

	internal unsafe static void ReleaseLockB(std.jvu* obj)
	{
		bxew((std.bbs*)obj);
	}

	/// <summary>
	/// Matching delete for placement new. It is empty because placement new allocated nothing. The
	/// tag's type selects this overload at compile time.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, gy.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns where unchanged and ignores both size and tag. For example, PlacementNew(8, buf,
	/// tag) yields buf, so the caller must supply at least size bytes and keep them alive for the
	/// object's lifetime.
	/// </summary>
	internal unsafe static void* PlacementNew(uint size, void* where, gy.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// Writes zero to the 4-byte ints at offsets 0 and 4, which clears the first 8 bytes of obj,
	/// and returns obj. A block holding 5 and 7 becomes 0 and 0.
	/// </summary>
	internal unsafe static std.kce* ZeroCountsA(std.kce* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.kcf* ZeroCountsB(std.kcf* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Runs cqrh and then optionally frees 80 bytes, the largest block freed in this class.
	/// </summary>
	internal unsafe static void* DestroyPhoneNumberStorageHelper(cpcjam.PhoneNumberStorageHelper* obj, uint flags)
	{
		cqrh(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 80u);
		}
		return obj;
	}

	/// <summary>
	/// Hands obj to cxvi as a std _Ref_count_base. ReleaseRefCountB, C and D share the same
	/// routine, so all four types must start with that base.
	/// </summary>
	internal unsafe static void ReleaseRefCountA(std.kcg* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Frees a 1-byte block when bit 0 of flags is set, after dbrn has run.
	/// </summary>
	internal unsafe static void* DestroyPhoneNumberDisplayHelper(cpcjam.PhoneNumberDisplayHelper* obj, uint flags)
	{
		dbrn(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 1u);
		}
		return obj;
	}

	internal unsafe static void ReleaseRefCountB(std.kci* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static void* DestroyBufferG(std.kcc* obj, uint flags)
	{
		dbrf(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroyBufferH(std.kcd* obj, uint flags)
	{
		dbrg(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// Behaves the same as the other PlacementNew overloads. A separate overload exists for each
	/// tag type because the tag's type picks the overload at compile time.
	/// </summary>
	internal unsafe static void* PlacementNew(uint size, void* where, ef.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	internal unsafe static void* PlacementNew(uint size, void* where, dz.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// Clears two 4-byte counters at offsets 0 and 4, just as ZeroCountsA does.
	/// </summary>
	internal unsafe static std.kfl* ZeroCountsC(std.kfl* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void* DestroyBufferI(std.cch* obj, uint flags)
	{
		dbrz(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void delete(void* pointer, void* place, fw.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, fw.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// Passes obj, viewed as kfx, to dbsd. It pairs with ConstructFunctionA, which sets up the same
	/// kfv address through ConstructFunctionBase.
	/// </summary>
	internal unsafe static void ReleaseFunctionA(boost.kfv* obj)
	{
		dbsd((boost.kfx*)obj);
	}

	internal unsafe static void ReleaseFunctionB(boost.kfw* obj)
	{
		dbsf((boost.kfy*)obj);
	}

	/// <summary>
	/// Reads the GcRoot stored at byte offset 8 of the native object, takes the handle's managed
	/// target and casts it to the delegate type. The cast throws InvalidCastException if the target
	/// is some other type. When the target is null the call is skipped, so the event is dropped
	/// instead of failing.
	/// </summary>
	internal unsafe static void RaisePresenceAvailabilityChanged(kudu.cjl* obj, [MarshalAs(UnmanagedType.U1)] bool isAvailable)
	{
		kudu.PresenceService.OnPresenceAvailabilityChangedDelegate handler;
		handler = (kudu.PresenceService.OnPresenceAvailabilityChangedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			// Invoke runs the handler on the calling thread before this method returns, and any
			// exception the handler throws propagates back to the native caller.
			handler.Invoke(isAvailable);
		}
	}

	/// <summary>
	/// Same offset-4 shared_count release as the other holders, here for the kgd type.
	/// </summary>
	internal unsafe static void ReleaseSharedHolderC(boost.kgd* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderD(boost.kge* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderE(boost.kgl* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderF(boost.kgm* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	/// <summary>
	/// Reaches dbsj in two steps, ConstructChainA to ConstructChainB, always at the same address.
	/// Each layer returns its own pointer type for chaining.
	/// </summary>
	internal unsafe static std.kgn* ConstructChainA(std.kgn* obj)
	{
		ConstructChainB((std.kgo*)obj);
		return obj;
	}

	internal unsafe static std.kgo* ConstructChainB(std.kgo* obj)
	{
		dbsj((std.kgs*)obj);
		return obj;
	}

	internal unsafe static std.kgp* ConstructChainC(std.kgp* obj)
	{
		ConstructChainD((std.kgq*)obj);
		return obj;
	}

	internal unsafe static std.kgq* ConstructChainD(std.kgq* obj)
	{
		dbsi((std.kgr*)obj);
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderG(boost.kgj* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseLockC(std.kgx* obj)
	{
		bxew((std.bbs*)obj);
	}

	/// <summary>
	/// Passes both arguments unchanged down the same two-layer path as ConstructChainA, ending in
	/// the three-argument form of dbsj.
	/// </summary>
	internal unsafe static std.kgn* ConstructChainAWithArgs(std.kgn* obj, std.kgy* first, std.kgz* second)
	{
		ConstructChainBWithArgs((std.kgo*)obj, first, second);
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderH(boost.kgk* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	/// <summary>
	/// A lock type that, like the others, must start with the std.bbs layout that bxew expects.
	/// </summary>
	internal unsafe static void ReleaseLockD(std.kha* obj)
	{
		bxew((std.bbs*)obj);
	}

	internal unsafe static std.kgp* ConstructChainCWithArgs(std.kgp* obj, std.khb* first, std.khc* second)
	{
		ConstructChainDWithArgs((std.kgq*)obj, first, second);
		return obj;
	}

	internal unsafe static std.kgo* ConstructChainBWithArgs(std.kgo* obj, std.kgy* first, std.kgz* second)
	{
		dbsj((std.kgs*)obj, first, second);
		return obj;
	}

	internal unsafe static std.kgq* ConstructChainDWithArgs(std.kgq* obj, std.khb* first, std.khc* second)
	{
		dbsi((std.kgr*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// Both layers end in dbsk at obj's address, with the cast to khf between them.
	/// </summary>
	internal unsafe static std.khd* ConstructChainE(std.khd* obj)
	{
		ConstructChainF((std.khf*)obj);
		return obj;
	}

	internal unsafe static std.khf* ConstructChainF(std.khf* obj)
	{
		dbsk((std.khl*)obj);
		return obj;
	}

	internal unsafe static std.khg* ConstructChainG(std.khg* obj)
	{
		ConstructChainH((std.khi*)obj);
		return obj;
	}

	internal unsafe static std.khi* ConstructChainH(std.khi* obj)
	{
		dbsl((std.khn*)obj);
		return obj;
	}

	internal unsafe static std.khd* ConstructChainEWithArgs(std.khd* obj, std.khm* first, std.khp* second)
	{
		ConstructChainFWithArgs((std.khf*)obj, first, second);
		return obj;
	}

	internal unsafe static std.khg* ConstructChainGWithArgs(std.khg* obj, std.kho* first, std.khq* second)
	{
		ConstructChainHWithArgs((std.khi*)obj, first, second);
		return obj;
	}

	internal unsafe static std.khf* ConstructChainFWithArgs(std.khf* obj, std.khm* first, std.khp* second)
	{
		dbsk((std.khl*)obj, first, second);
		return obj;
	}

	internal unsafe static std.khi* ConstructChainHWithArgs(std.khi* obj, std.kho* first, std.khq* second)
	{
		dbsl((std.khn*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// Initialises the boost function_base part through cxyi by way of ConstructFunctionBase.
	/// ConstructFunctionB and ConstructFunctionD reach the same cxyi call.
	/// </summary>
	internal unsafe static boost.kfv* ConstructFunctionA(boost.kfv* obj)
	{
		ConstructFunctionBase((boost.kfx*)obj);
		return obj;
	}

	internal unsafe static boost.kfx* ConstructFunctionBase(boost.kfx* obj)
	{
		cxyi((boost.function_base*)obj);
		return obj;
	}

	internal unsafe static boost.kfw* ConstructFunctionB(boost.kfw* obj)
	{
		ConstructFunctionC((boost.kfy*)obj);
		return obj;
	}

	internal unsafe static boost.kfy* ConstructFunctionC(boost.kfy* obj)
	{
		cxyi((boost.function_base*)obj);
		return obj;
	}

	/// <summary>
	/// Cleans up obj through dbst, viewing it as kij. The memory itself is not freed.
	/// </summary>
	internal unsafe static void ReleaseNodeA(std.kjc* obj)
	{
		dbst((std.kij*)obj);
	}

	internal unsafe static void ReleaseNodeB(std.kjd* obj)
	{
		dbsu((std.kil*)obj);
	}

	/// <summary>
	/// Calls dbsi directly with a kgr view, the same final call that ConstructChainDWithArgs makes,
	/// but without the kgp and kgq layers.
	/// </summary>
	internal unsafe static std.kiw* ConstructListWithArgs(std.kiw* obj, std.khb* first, std.khc* second)
	{
		dbsi((std.kgr*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// Like ConstructListWithArgs, this goes straight to the three-argument dbsj with a kgs view of
	/// obj.
	/// </summary>
	internal unsafe static std.kix* ConstructMapWithArgs(std.kix* obj, std.kgy* first, std.kgz* second)
	{
		dbsj((std.kgs*)obj, first, second);
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderI(boost.kgt* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderJ(boost.kgu* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	/// <summary>
	/// Cleans up through dbsv, viewing obj as kgv. No storage is released here.
	/// </summary>
	internal unsafe static void ReleaseTreeA(std.kht* obj)
	{
		dbsv((std.kgv*)obj);
	}

	internal unsafe static void ReleaseTreeB(std.khu* obj)
	{
		dbsx((std.kgw*)obj);
	}

	/// <summary>
	/// Uses the same 12-byte destroy pattern as DestroyRecordA, with crds as the cleanup step.
	/// </summary>
	internal unsafe static void* DestroyRecordC(kudu.cjj* obj, uint flags)
	{
		crds(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 12u);
		}
		return obj;
	}

	internal unsafe static void* DestroyRecordD(kudu.cjk* obj, uint flags)
	{
		crdr(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 12u);
		}
		return obj;
	}

	/// <summary>
	/// kudu.cjl is the type whose GcRoot RaisePresenceAvailabilityChanged reads at offset 8. In a
	/// 12-byte block that field spans bytes 8 to 11.
	/// </summary>
	internal unsafe static void* DestroyRecordE(kudu.cjl* obj, uint flags)
	{
		crdq(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 12u);
		}
		return obj;
	}

	/// <summary>
	/// Returns target after crda has copied source into it, viewing both as std.kjy.
	/// </summary>
	[SpecialName]
	internal unsafe static boost._bi.kjx* AssignBinderE(boost._bi.kjx* target, boost._bi.kjx* source)
	{
		crda((std.kjy*)target, (std.kjy*)source);
		return target;
	}

	[SpecialName]
	internal unsafe static boost._bi.kjz* AssignBinderF(boost._bi.kjz* target, boost._bi.kjz* source)
	{
		crdd((std.kka*)target, (std.kka*)source);
		return target;
	}

	[SpecialName]
	internal unsafe static boost._bi.kkg* AssignBinderG(boost._bi.kkg* target, boost._bi.kkg* source)
	{
		crdl((std.kkh*)target, (std.kkh*)source);
		return target;
	}

	internal unsafe static void* DestroySharedHolderC(boost.kgd* obj, uint flags)
	{
		ReleaseSharedHolderC(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroySharedHolderD(boost.kge* obj, uint flags)
	{
		ReleaseSharedHolderD(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// DestroyLockC takes kha and calls ReleaseLockD, while DestroyLockD takes kgx and calls
	/// ReleaseLockC. The letters are crossed, so go by the parameter type, not the suffix, when
	/// editing.
	/// </summary>
	internal unsafe static void* DestroyLockC(std.kha* obj, uint flags)
	{
		ReleaseLockD(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static void* DestroyLockD(std.kgx* obj, uint flags)
	{
		ReleaseLockC(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static boost._bi.kjx* AssignBinderH(boost._bi.kjx* target, boost._bi.kjx* source)
	{
		dgdz((std.kjy*)target, (std.kjy*)source);
		return target;
	}

	internal unsafe static boost._bi.kjz* AssignBinderI(boost._bi.kjz* target, boost._bi.kjz* source)
	{
		dgec((std.kka*)target, (std.kka*)source);
		return target;
	}

	internal unsafe static boost._bi.kkg* AssignBinderJ(boost._bi.kkg* target, boost._bi.kkg* source)
	{
		dgek((std.kkh*)target, (std.kkh*)source);
		return target;
	}

	/// <summary>
	/// Cleans up the 16-byte invocation_state with cred and then optionally frees it.
	/// </summary>
	internal unsafe static void* DestroyInvocationStateA(boost.signals2.detail.kga.invocation_state* obj, uint flags)
	{
		cred(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static void* DestroyInvocationStateB(boost.signals2.detail.kfz.invocation_state* obj, uint flags)
	{
		cree(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	/// <summary>
	/// Hands obj to cxyt as a boost sp_counted_base. ReleaseCountedBaseB to F use the same call, so
	/// every one of those types must start with that base.
	/// </summary>
	internal unsafe static void ReleaseCountedBaseA(boost.detail.kkv* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	internal unsafe static void ReleaseCountedBaseB(boost.detail.kkw* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	internal unsafe static void ReleaseCountedBaseC(boost.detail.kkx* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	internal unsafe static void ReleaseCountedBaseD(boost.detail.kky* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	/// <summary>
	/// Signal objects are 48 bytes: crbj runs first, then the free if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroySignalA(boost.signals2.kfu* obj, uint flags)
	{
		crbj(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 48u);
		}
		return obj;
	}

	/// <summary>
	/// Slot objects in this group are 24 bytes, with cret as the cleanup step.
	/// </summary>
	internal unsafe static void* DestroySignalSlotA(boost.signals2.detail.kgg* obj, uint flags)
	{
		cret(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 24u);
		}
		return obj;
	}

	internal unsafe static void* DestroySignalB(boost.signals2.kft* obj, uint flags)
	{
		crbi(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 48u);
		}
		return obj;
	}

	internal unsafe static void* DestroySignalSlotB(boost.signals2.detail.kgi* obj, uint flags)
	{
		creu(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 24u);
		}
		return obj;
	}

	internal unsafe static void delete(void* pointer, void* place, dh.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, dh.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	internal unsafe static void ReleaseFunctionC(boost.kmu* obj)
	{
		dbth((boost.kmw*)obj);
	}

	/// <summary>
	/// Same GcRoot lookup at offset 8 as RaisePresenceAvailabilityChanged, but the target is cast
	/// to the primary-field delegate and receives the enum value as passed.
	/// </summary>
	internal unsafe static void RaisePrimaryChanged(kudu.kmq* obj, cpcjam.PrimaryFieldType primaryType)
	{
		kudu.PrimaryFieldHelper.OnPrimaryChangedDelegate handler;
		handler = (kudu.PrimaryFieldHelper.OnPrimaryChangedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(primaryType);
		}
	}

	/// <summary>
	/// Zeroes the two ints at offsets 0 and 4 and returns obj.
	/// </summary>
	internal unsafe static std.kmv* ZeroCountsD(std.kmv* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderK(boost.kmz* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseSharedHolderL(boost.knd* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	/// <summary>
	/// Reaches dbtj at the same address through ConstructChainJ.
	/// </summary>
	internal unsafe static std.kne* ConstructChainI(std.kne* obj)
	{
		ConstructChainJ((std.knf*)obj);
		return obj;
	}

	internal unsafe static std.knf* ConstructChainJ(std.knf* obj)
	{
		dbtj((std.kng*)obj);
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderM(boost.knc* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseLockE(std.knj* obj)
	{
		bxew((std.bbs*)obj);
	}

	internal unsafe static std.kne* ConstructChainIWithArgs(std.kne* obj, std.knk* first, std.knl* second)
	{
		ConstructChainJWithArgs((std.knf*)obj, first, second);
		return obj;
	}

	internal unsafe static std.knf* ConstructChainJWithArgs(std.knf* obj, std.knk* first, std.knl* second)
	{
		dbtj((std.kng*)obj, first, second);
		return obj;
	}

	internal unsafe static std.knm* ConstructChainK(std.knm* obj)
	{
		ConstructChainL((std.kno*)obj);
		return obj;
	}

	internal unsafe static std.kno* ConstructChainL(std.kno* obj)
	{
		dbtk((std.knq*)obj);
		return obj;
	}

	internal unsafe static std.knm* ConstructChainKWithArgs(std.knm* obj, std.knr* first, std.kns* second)
	{
		ConstructChainLWithArgs((std.kno*)obj, first, second);
		return obj;
	}

	internal unsafe static std.kno* ConstructChainLWithArgs(std.kno* obj, std.knr* first, std.kns* second)
	{
		dbtk((std.knq*)obj, first, second);
		return obj;
	}

	internal unsafe static boost.kmu* ConstructFunctionD(boost.kmu* obj)
	{
		ConstructFunctionE((boost.kmw*)obj);
		return obj;
	}

	internal unsafe static boost.kmw* ConstructFunctionE(boost.kmw* obj)
	{
		cxyi((boost.function_base*)obj);
		return obj;
	}

	internal unsafe static void ReleaseNodeC(std.kon* obj)
	{
		dbtp((std.koc*)obj);
	}

	/// <summary>
	/// Calls the three-argument dbtj directly, the same as ConstructChainJWithArgs, without the
	/// intermediate kne layer.
	/// </summary>
	internal unsafe static std.kok* ConstructChainMWithArgs(std.kok* obj, std.knk* first, std.knl* second)
	{
		dbtj((std.kng*)obj, first, second);
		return obj;
	}

	internal unsafe static void ReleaseSharedHolderN(boost.knh* obj)
	{
		cxyu((boost.detail.shared_count*)((byte*)obj + 4));
	}

	internal unsafe static void ReleaseNodeD(std.knu* obj)
	{
		dbtq((std.kni*)obj);
	}

	/// <summary>
	/// DestroyRecordF covers kmq, whose GcRoot at offset 8 RaisePrimaryChanged reads. That places
	/// the field in the last 4 of the 12 bytes freed here.
	/// </summary>
	internal unsafe static void* DestroyRecordF(kudu.kmq* obj, uint flags)
	{
		crfx(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 12u);
		}
		return obj;
	}

	/// <summary>
	/// Copies through crft and returns target. AssignBinderL copies the same kox type through dgep.
	/// </summary>
	[SpecialName]
	internal unsafe static boost._bi.kox* AssignBinderK(boost._bi.kox* target, boost._bi.kox* source)
	{
		crft((std.koy*)target, (std.koy*)source);
		return target;
	}

	internal unsafe static void* DestroyBufferJ(std.kmr* obj, uint flags)
	{
		dbtd(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void* DestroySharedHolderE(boost.kmz* obj, uint flags)
	{
		ReleaseSharedHolderK(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	/// <summary>
	/// Releases the lock through ReleaseLockE and then optionally frees 16 bytes.
	/// </summary>
	internal unsafe static void* DestroyLockE2(std.knj* obj, uint flags)
	{
		ReleaseLockE(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static boost._bi.kox* AssignBinderL(boost._bi.kox* target, boost._bi.kox* source)
	{
		dgep((std.koy*)target, (std.koy*)source);
		return target;
	}

	internal unsafe static void* DestroyInvocationStateC(boost.signals2.detail.kmx.invocation_state* obj, uint flags)
	{
		crgd(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static void ReleaseCountedBaseE(boost.detail.kpf* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	internal unsafe static void ReleaseCountedBaseF(boost.detail.kpg* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	/// <summary>
	/// A 48-byte signal cleaned up by crew before the optional free.
	/// </summary>
	internal unsafe static void* DestroySignalC(boost.signals2.kmt* obj, uint flags)
	{
		crew(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 48u);
		}
		return obj;
	}

	internal unsafe static void* DestroySignalSlotC(boost.signals2.detail.knb* obj, uint flags)
	{
		crgl(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 24u);
		}
		return obj;
	}

	internal unsafe static void delete(void* pointer, void* place, cf.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, cf.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// Initialises kpu by zeroing its two ints through ZeroCountsE. DestroyBufferK later frees 8
	/// bytes for the same type, which matches the bytes cleared.
	/// </summary>
	internal unsafe static std.kpu* ConstructChainN(std.kpu* obj)
	{
		ZeroCountsE((std.kpv*)obj);
		return obj;
	}

	internal unsafe static std.kpv* ZeroCountsE(std.kpv* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void* DestroyBufferK(std.kpu* obj, uint flags)
	{
		dbty(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void delete(void* pointer, void* place, cv.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, cv.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	internal unsafe static void delete(void* pointer, void* place, bw.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, bw.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// Unlike the other raise routines, this reads the GcRoot at byte offset 12. Its target is a
	/// SettingsService object, not a delegate, and onSettingsChanged is called on it directly. A
	/// null target skips the call.
	/// </summary>
	internal unsafe static void RaiseSettingsChanged(kudu.NativeSettingsEventHandler* obj, cpcjam.SettingSourceEnum source)
	{
		kudu.SettingsService service;
		service = (kudu.SettingsService)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 12)).Target;
		if (service != null)
		{
			service.onSettingsChanged(source);
		}
	}

	internal unsafe static std.kqa* ZeroCountsF(std.kqa* obj)
	{
		*(int*)obj = 0;
		*(int*)((byte*)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void ReleaseRefCountC(std.kqb* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// ReleaseSettingsService handles only the field at offset 4. The 16-byte block is freed only
	/// when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroySettingsService(cpcjam.SettingsService* obj, uint flags)
	{
		ReleaseSettingsService(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 16u);
		}
		return obj;
	}

	internal unsafe static void ReleaseRefCountD(std.kqd* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Passes the field at byte offset 4, viewed as std.bip, to cynv. Bytes 0 to 3 are left
	/// untouched.
	/// </summary>
	internal unsafe static void ReleaseSettingsService(cpcjam.SettingsService* obj)
	{
		cynv((std.bip*)((byte*)obj + 4));
	}

	internal unsafe static void* DestroyBufferL(std.NativeSettingsEventHandler* obj, uint flags)
	{
		dbup(obj);
		if ((flags & 1u) != 0)
		{
			delete(obj, 8u);
		}
		return obj;
	}

	internal unsafe static void delete(void* pointer, void* place, fs.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void* PlacementNew(uint size, void* where, fs.__clr_placement_new_t tag)
	{
		return (void*)where;
	}

	/// <summary>
	/// ReleaseHandlerA to G share this shape: each passes obj to its own routine under a different
	/// view type, and none of them frees memory.
	/// </summary>
	internal unsafe static void ReleaseHandlerA(boost.krk* obj)
	{
		dbur((boost.krr*)obj);
	}

	internal unsafe static void ReleaseHandlerB(boost.krl* obj)
	{
		dbut((boost.krs*)obj);
	}

	internal unsafe static void ReleaseHandlerC(boost.krm* obj)
	{
		dbuv((boost.krt*)obj);
	}

	internal unsafe static void ReleaseHandlerD(boost.krn* obj)
	{
		dbux((boost.kru*)obj);
	}

	internal unsafe static void ReleaseHandlerE(boost.kro* obj)
	{
		dbuz((boost.krv*)obj);
	}

	internal unsafe static void ReleaseHandlerF(boost.krp* obj)
	{
		dbvb((boost.krw*)obj);
	}

	internal unsafe static void ReleaseHandlerG(boost.krq* obj)
	{
		dbvd((boost.krx*)obj);
	}

	/// <summary>
	/// Looks up the delegate through the GcRoot at offset 8 and passes the contact pointer through
	/// as it is. No copy or conversion happens here, so the handler must not use the pointer after
	/// the native caller frees it.
	/// </summary>
	internal unsafe static void RaiseSetContactFavoriteRequested(kudu.kbz* obj, NativeString* contact, [MarshalAs(UnmanagedType.U1)] bool isFavorite)
	{
		kudu.SFBProviderWrapper.SetContactIsFavoriteRequestedDelegate handler;
		handler = (kudu.SFBProviderWrapper.SetContactIsFavoriteRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(contact, isFavorite);
		}
	}

	/// <summary>
	/// Forwards two native string pointers to the delegate unchanged. When the GcRoot target is
	/// null, nothing runs.
	/// </summary>
	internal unsafe static void RaiseSetContactPreferredEndpointRequested(kudu.kby* obj, NativeString* contact, NativeString* endpoint)
	{
		kudu.SFBProviderWrapper.SetContactPreferredEndpointRequestedDelegate handler;
		handler = (kudu.SFBProviderWrapper.SetContactPreferredEndpointRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(contact, endpoint);
		}
	}

	internal unsafe static void RaiseSetContactAlertEnabledRequested(kudu.kbx* obj, NativeString* contact, [MarshalAs(UnmanagedType.U1)] bool enabled)
	{
		kudu.SFBProviderWrapper.SetContactAlertEnabledRequestedDelegate handler;
		handler = (kudu.SFBProviderWrapper.SetContactAlertEnabledRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(contact, enabled);
		}
	}

	/// <summary>
	/// chatSessionId is passed through as an unsigned value, and the participant is passed as a raw
	/// native string pointer.
	/// </summary>
	internal unsafe static void RaiseRemoveParticipantRequested(kudu.kbv* obj, uint chatSessionId, NativeString* participant)
	{
		kudu.SFBProviderWrapper.RemoveParticipantFromChatSessionRequestedDelegate handler;
		handler = (kudu.SFBProviderWrapper.RemoveParticipantFromChatSessionRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(chatSessionId, participant);
		}
	}

	internal unsafe static void RaiseAddParticipantRequested(kudu.kbu* obj, uint chatSessionId, NativeString* participant)
	{
		kudu.SFBProviderWrapper.AddParticipantToChatSessionRequestedDelegate handler;
		handler = (kudu.SFBProviderWrapper.AddParticipantToChatSessionRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(chatSessionId, participant);
		}
	}

	/// <summary>
	/// Follows the same GcRoot-at-8 lookup, with the bool marshalled as a single byte as declared
	/// on the parameter.
	/// </summary>
	internal unsafe static void RaiseSetIsComposingRequested(kudu.kbw* obj, uint chatSessionId, [MarshalAs(UnmanagedType.U1)] bool isComposing)
	{
		kudu.SFBProviderWrapper.SetIsComposingDelegate handler;
		handler = (kudu.SFBProviderWrapper.SetIsComposingDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(chatSessionId, isComposing);
		}
	}

	/// <summary>
	/// Hands the session id and both string pointers to the send delegate in the order received.
	/// Swapping content and contentType would not be caught here, since both are NativeString
	/// pointers.
	/// </summary>
	internal unsafe static void RaiseSendMessageRequested(kudu.kbt* obj, uint chatSessionId, NativeString* content, NativeString* contentType)
	{
		kudu.SFBProviderWrapper.SendMessageDelegate handler;
		handler = (kudu.SFBProviderWrapper.SendMessageDelegate)GetGcRootHandle((msclr.GcRoot*)((byte*)obj + 8)).Target;
		if (handler != null)
		{
			handler.Invoke(chatSessionId, content, contentType);
		}
	}
}
