/*
 * Provides the native-layout plumbing for unmanaged objects used by the view models:
 * destroy-and-free routines, in-place constructors that zero two 32-bit words, copy and assignment
 * helpers, placement new/delete pairs, and bridges that hand native events to managed code. Every
 * Destroy*AndFree method follows one contract: run the type's teardown helper, free the storage
 * only when bit 0 of flags is set, and return the original address either way. The copy, clone and
 * assign helpers for the 12-byte types copy the leading 32-bit field directly and pass the member
 * at byte offset 4 to a type-specific helper. The Raise methods read a GC root stored inside the
 * native object at call time, so an empty root simply drops the event.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Runs cyyj on self, then frees the 8-byte block only when bit 0 of flags is set. Example:
    /// flags 1 tears down and frees, while flags 0 tears down only and leaves the storage to
    /// whoever owns it. The same address is returned in both cases.
    /// </summary>
    internal static unsafe void* DestroyEmcAndFree(std.emc* self, uint flags)
    {
        // Teardown must come before the free so the helper never touches released memory.
        cyyj(self);
        if ((flags & 1u) != 0u)
        {
            // Sized free; the 8 must equal the byte size the object was allocated with.
            delete((void*)self, 8u);
        }

        // The address is returned even after a free. When bit 0 was set, callers may use it only
        // as an address, not as an object to read.
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Same destroy-then-optionally-free contract for the 72-byte RemoteSync reaction, with czee
    /// doing the member teardown.
    /// </summary>
    internal static unsafe void* DestroyRemoteSyncReactionAndFree(CPCAPI2.RemoteSync.RemoteSyncReaction* self, uint flags)
    {
        czee(self);
        if ((flags & 1u) != 0u)
        {
            // 72 is the object's full size, so it must stay in step with the type's layout.
            delete((void*)self, 72u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 456-byte RemoteSync item; cywp tears it down before any free.
    /// </summary>
    internal static unsafe void* DestroyRemoteSyncItemAndFree(CPCAPI2.RemoteSync.RemoteSyncItem* self, uint flags)
    {
        cywp(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 456u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Forwards to czep with self viewed as std.evb. No offset is added, so that base layout starts
    /// at the same address.
    /// </summary>
    internal static unsafe void ReleaseEvyBase(std.evy* self)
    {
        czep((std.evb*)self);
    }

    /// <summary>
    /// Same pattern as ReleaseEvyBase, with std.evj and czeq and no offset.
    /// </summary>
    internal static unsafe void ReleaseEvzBase(std.evz* self)
    {
        czeq((std.evj*)self);
    }

    /// <summary>
    /// Tears down through ReleaseSharedCount, which works on the counter at byte offset 4, then
    /// frees the 8 bytes when bit 0 of flags is set. Those 8 bytes cover the leading 4-byte word
    /// and the counter after it.
    /// </summary>
    internal static unsafe void* DestroyEwdAndFree(boost.ewd* self, uint flags)
    {
        ReleaseSharedCount(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte epv; czap runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyEpvAndFree(std.epv* self, uint flags)
    {
        czap(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte emm; cyyg runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyEmmAndFree(std.emm* self, uint flags)
    {
        cyyg(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Only the shared_count at byte offset 4 is released, and the first 4 bytes are not touched.
    /// Example: for an object at 0x1000, cxyu receives 0x1004.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.ewd* self)
    {
        cxyu((boost.detail.shared_count*)(((nint)self) + 4));
    }

    /// <summary>
    /// Passes self to cxyt as sp_counted_base at offset 0. ReleaseEbsCountedBase, ReleaseEcwBase
    /// and ReleaseEwsCountedBase make the same call for their own types.
    /// </summary>
    internal static unsafe void ReleaseEcwCountedBase(boost.detail.ewh* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    internal static unsafe void ReleaseEbsCountedBase(boost.detail.ebs* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// 16-byte invocation_state, torn down by carg before the optional free.
    /// </summary>
    internal static unsafe void* DestroyInvocationStateAndFree(boost.signals2.detail.eqo.invocation_state* self, uint flags)
    {
        carg(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 24-byte mutex, torn down by czes; the free size must match that layout.
    /// </summary>
    internal static unsafe void* DestroyMutexAndFree(boost.signals2.mutex* self, uint flags)
    {
        czes(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 20-byte eqo, torn down by cark.
    /// </summary>
    internal static unsafe void* DestroySignalsStateAndFree(boost.signals2.detail.eqo* self, uint flags)
    {
        cark(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 20u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// The 16-byte euk is torn down through ReleaseEukBase, which hands it to bxew as std.bbs,
    /// before the optional free.
    /// </summary>
    internal static unsafe void* DestroyEukAndFree(std.euk* self, uint flags)
    {
        ReleaseEukBase(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe void ReleaseEukBase(std.euk* self)
    {
        bxew((std.bbs*)self);
    }

    internal static unsafe void ReleaseEcwBase(boost.detail.ecw* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    internal static unsafe void ReleaseEwsCountedBase(boost.detail.ews* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// 24-byte erd, torn down by canp.
    /// </summary>
    internal static unsafe void* DestroyErdAndFree(boost.signals2.detail.erd* self, uint flags)
    {
        canp(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 24u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Assignment for eme copies the 32-bit value at offset 0 directly. It then assigns the emg
    /// member at offset 4 through dgql, so that member follows its own assignment rules instead of
    /// a raw byte copy. Returning self allows chained assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.emd.eme* AssignEmeValue(draretix.emd.eme* self, draretix.emd.eme* other)
    {
        *(int*)self = *(int*)other;
        dgql((std.emg*)(((nint)self) + 4), (std.emg*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Placement delete for the ba tag. Its body is empty because the matching PlacementNew
    /// allocated nothing, so there is nothing to give back.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ba.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement new ignores size and returns _Where, so the object is built in storage the caller
    /// already holds. The tag argument only selects this overload.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, ba.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Builds eyj in place by zeroing its first 8 bytes through the eyk view at the same address.
    /// </summary>
    internal static unsafe std.eyj* ZeroInitEyj(std.eyj* self)
    {
        ZeroEyk((std.eyk*)self);
        return self;
    }

    /// <summary>
    /// Writes 0 to the 32-bit words at offsets 0 and 4, clearing exactly 8 bytes. Anything past
    /// offset 8 is left as it was.
    /// </summary>
    internal static unsafe std.eyk* ZeroEyk(std.eyk* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// 8-byte eyj; czet runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyEyjAndFree(std.eyj* self, uint flags)
    {
        czet(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Placement new for the fj tag; returns _Where without allocating.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, fj.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Carries a native silent-login failure to managed code. The delegate comes from the GC root
    /// at byte offset 8 of self and is invoked with the code and the native message pointer. A null
    /// target means nothing is called and no error is raised.
    /// </summary>
    internal static unsafe void RaiseSilentLoginFailed(kudu.eyu* self, int code, NativeString* message)
    {
        kudu.viewModel.ApplicationModel.OnSilentLoginFailedDelegate kudu_viewModel_ApplicationModel_OnSilentLoginFailedDelegate = null;
        // The cast throws InvalidCastException if the rooted object is some other type. A null
        // target passes the cast as null.
        kudu_viewModel_ApplicationModel_OnSilentLoginFailedDelegate = (kudu.viewModel.ApplicationModel.OnSilentLoginFailedDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        // Comparing as Delegate makes this a plain reference test against null.
        if ((Delegate)kudu_viewModel_ApplicationModel_OnSilentLoginFailedDelegate != (Delegate)null)
        {
            // message is forwarded as the raw native pointer, without conversion to a managed
            // string.
            kudu_viewModel_ApplicationModel_OnSilentLoginFailedDelegate.Invoke(code, message);
        }
    }

    /// <summary>
    /// Reset-settings request with no arguments. It uses the same lookup at offset 8 and the same
    /// null check as RaiseSilentLoginFailed.
    /// </summary>
    internal static unsafe void RaiseResetSettingsRequested(kudu.eyt* self)
    {
        kudu.viewModel.ApplicationModel.OnResetSettingsRequestedDelegate kudu_viewModel_ApplicationModel_OnResetSettingsRequestedDelegate = null;
        kudu_viewModel_ApplicationModel_OnResetSettingsRequestedDelegate = (kudu.viewModel.ApplicationModel.OnResetSettingsRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_ApplicationModel_OnResetSettingsRequestedDelegate != (Delegate)null)
        {
            kudu_viewModel_ApplicationModel_OnResetSettingsRequestedDelegate.Invoke();
        }
    }

    /// <summary>
    /// enabled arrives marshalled as a single byte (U1) and is passed straight to the delegate.
    /// </summary>
    internal static unsafe void RaiseOfficeIntegrationStateChanged(kudu.eys* self, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        kudu.viewModel.ApplicationModel.OnOfficeIntegrationStateDelegate kudu_viewModel_ApplicationModel_OnOfficeIntegrationStateDelegate = null;
        kudu_viewModel_ApplicationModel_OnOfficeIntegrationStateDelegate = (kudu.viewModel.ApplicationModel.OnOfficeIntegrationStateDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_ApplicationModel_OnOfficeIntegrationStateDelegate != (Delegate)null)
        {
            kudu_viewModel_ApplicationModel_OnOfficeIntegrationStateDelegate.Invoke(enabled);
        }
    }

    /// <summary>
    /// Pre-exit notification; the delegate comes from the root at offset 8 and is invoked without
    /// arguments if present.
    /// </summary>
    internal static unsafe void RaisePreExit(kudu.eyr* self)
    {
        kudu.viewModel.ApplicationModel.OnPreExitDelegate kudu_viewModel_ApplicationModel_OnPreExitDelegate = null;
        kudu_viewModel_ApplicationModel_OnPreExitDelegate = (kudu.viewModel.ApplicationModel.OnPreExitDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_ApplicationModel_OnPreExitDelegate != (Delegate)null)
        {
            kudu_viewModel_ApplicationModel_OnPreExitDelegate.Invoke();
        }
    }

    /// <summary>
    /// Exit request; same lookup and null check, no arguments.
    /// </summary>
    internal static unsafe void RaiseExitRequested(kudu.eyq* self)
    {
        kudu.viewModel.ApplicationModel.OnExitRequestedDelegate kudu_viewModel_ApplicationModel_OnExitRequestedDelegate = null;
        kudu_viewModel_ApplicationModel_OnExitRequestedDelegate = (kudu.viewModel.ApplicationModel.OnExitRequestedDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_ApplicationModel_OnExitRequestedDelegate != (Delegate)null)
        {
            kudu_viewModel_ApplicationModel_OnExitRequestedDelegate.Invoke();
        }
    }

    /// <summary>
    /// Property-change bridge; the name is passed on as the native string pointer.
    /// </summary>
    internal static unsafe void RaisePropertyChanged(kudu.eyp* self, NativeString* propertyName)
    {
        kudu.viewModel.ApplicationModel.OnPropertyChangedDelegate kudu_viewModel_ApplicationModel_OnPropertyChangedDelegate = null;
        kudu_viewModel_ApplicationModel_OnPropertyChangedDelegate = (kudu.viewModel.ApplicationModel.OnPropertyChangedDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_ApplicationModel_OnPropertyChangedDelegate != (Delegate)null)
        {
            kudu_viewModel_ApplicationModel_OnPropertyChangedDelegate.Invoke(propertyName);
        }
    }

    /// <summary>
    /// Clears the two 32-bit words of fab and returns self for use as a constructor result.
    /// </summary>
    internal static unsafe std.fab* ZeroFab(std.fab* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of ezo and returns self.
    /// </summary>
    internal static unsafe std.ezo* ZeroEzo(std.ezo* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Assignment for fao delegates entirely to cawz on the std.bsr view at offset 0 and returns
    /// self.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.signals2.detail.fao* AssignFao(boost.signals2.detail.fao* self, boost.signals2.detail.fao* other)
    {
        cawz((std.bsr*)self, (std.bsr*)other);
        return self;
    }

    /// <summary>
    /// The fbv through fcf assignment helpers each forward to their own routine on the std layout
    /// at offset 0: caxc, caxf, caxi, caxl, caxo and caxr.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.fbv* AssignFbv(boost._bi.fbv* self, boost._bi.fbv* other)
    {
        caxc((std.fbw*)self, (std.fbw*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.fbx* AssignFbx(boost._bi.fbx* self, boost._bi.fbx* other)
    {
        caxf((std.fby*)self, (std.fby*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.fbz* AssignFbz(boost._bi.fbz* self, boost._bi.fbz* other)
    {
        caxi((std.fca*)self, (std.fca*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.fcb* AssignFcb(boost._bi.fcb* self, boost._bi.fcb* other)
    {
        caxl((std.fcc*)self, (std.fcc*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.fcd* AssignFcd(boost._bi.fcd* self, boost._bi.fcd* other)
    {
        caxo((std.fce*)self, (std.fce*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.fcf* AssignFcf(boost._bi.fcf* self, boost._bi.fcf* other)
    {
        caxr((std.fcg*)self, (std.fcg*)other);
        return self;
    }

    /// <summary>
    /// 8-byte eyo; czew runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyEyoAndFree(std.eyo* self, uint flags)
    {
        czew(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Copying fbv uses dgas, while AssignFbv uses caxc, so copying and assignment run separate
    /// helpers. CopyFbx to CopyFcf follow with dgav, dgay, dgbb, dgbe and dgbh.
    /// </summary>
    internal static unsafe boost._bi.fbv* CopyFbv(boost._bi.fbv* self, boost._bi.fbv* other)
    {
        dgas((std.fbw*)self, (std.fbw*)other);
        return self;
    }

    internal static unsafe boost._bi.fbx* CopyFbx(boost._bi.fbx* self, boost._bi.fbx* other)
    {
        dgav((std.fby*)self, (std.fby*)other);
        return self;
    }

    internal static unsafe boost._bi.fbz* CopyFbz(boost._bi.fbz* self, boost._bi.fbz* other)
    {
        dgay((std.fca*)self, (std.fca*)other);
        return self;
    }

    internal static unsafe boost._bi.fcb* CopyFcb(boost._bi.fcb* self, boost._bi.fcb* other)
    {
        dgbb((std.fcc*)self, (std.fcc*)other);
        return self;
    }

    internal static unsafe boost._bi.fcd* CopyFcd(boost._bi.fcd* self, boost._bi.fcd* other)
    {
        dgbe((std.fce*)self, (std.fce*)other);
        return self;
    }

    internal static unsafe boost._bi.fcf* CopyFcf(boost._bi.fcf* self, boost._bi.fcf* other)
    {
        dgbh((std.fcg*)self, (std.fcg*)other);
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of fae.
    /// </summary>
    internal static unsafe std.fae* ZeroFae(std.fae* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// 48-byte HTTP string pair, torn down by caxw before the optional free.
    /// </summary>
    internal static unsafe void* DestroyStringPairAndFree(CPCAPI2.HTTPClient.StringPair* self, uint flags)
    {
        caxw(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 48u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the dw tag, matching the non-allocating PlacementNew below.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, dw.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, dw.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the fu tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, fu.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, fu.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the cx tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, cx.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, cx.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Resets fep by zeroing its first 8 bytes through the fes view. DestroyFepAndFree is the
    /// matching teardown.
    /// </summary>
    internal static unsafe std.fep* ResetFep(std.fep* self)
    {
        ZeroFes((std.fes*)self);
        return self;
    }

    internal static unsafe std.fes* ZeroFes(std.fes* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Auto-update bridge: if the GC root at offset 8 holds the run-installer delegate, it is
    /// invoked with no arguments; otherwise nothing happens.
    /// </summary>
    internal static unsafe void RaiseRunInstallerAndExit(kudu.feq* self)
    {
        kudu.viewModel.AutoUpdateModel.OnRunInstallerAndExitDelegate kudu_viewModel_AutoUpdateModel_OnRunInstallerAndExitDelegate = null;
        kudu_viewModel_AutoUpdateModel_OnRunInstallerAndExitDelegate = (kudu.viewModel.AutoUpdateModel.OnRunInstallerAndExitDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_AutoUpdateModel_OnRunInstallerAndExitDelegate != (Delegate)null)
        {
            kudu_viewModel_AutoUpdateModel_OnRunInstallerAndExitDelegate.Invoke();
        }
    }

    /// <summary>
    /// Assignment for fev goes through cblt, while CopyFev below uses dgbk.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.fev* AssignFev(boost._bi.fev* self, boost._bi.fev* other)
    {
        cblt((std.few*)self, (std.few*)other);
        return self;
    }

    /// <summary>
    /// 8-byte fep; czfq runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyFepAndFree(std.fep* self, uint flags)
    {
        czfq(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe boost._bi.fev* CopyFev(boost._bi.fev* self, boost._bi.fev* other)
    {
        dgbk((std.few*)self, (std.few*)other);
        return self;
    }

    /// <summary>
    /// Empty placement delete for the ab tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ab.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, ab.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Clears the two 32-bit words of ffl; ResetFfh reaches this through a cast.
    /// </summary>
    internal static unsafe std.ffl* ZeroFfl(std.ffl* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    internal static unsafe std.ffm* ZeroFfm(std.ffm* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Resets ffh by zeroing 8 bytes through the ffl view at the same address.
    /// </summary>
    internal static unsafe std.ffh* ResetFfh(std.ffh* self)
    {
        ZeroFfl((std.ffl*)self);
        return self;
    }

    /// <summary>
    /// Releases through the _Ref_count_base view at offset 0 using cxvi. ReleaseFhnRefCount,
    /// ReleaseFooRefCount and ReleaseFoqRefCount do the same for their types.
    /// </summary>
    internal static unsafe void ReleaseFfnRefCount(std.ffn* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// 8-byte ffh; czfw runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyFfhAndFree(std.ffh* self, uint flags)
    {
        czfw(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte ffi; czgh runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyFfiAndFree(std.ffi* self, uint flags)
    {
        czgh(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Placement new for the ff tag; returns _Where unchanged.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, ff.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe std.fgd* ZeroFgd(std.fgd* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Resets ffx through fgd, clearing 8 bytes.
    /// </summary>
    internal static unsafe std.ffx* ResetFfx(std.ffx* self)
    {
        ZeroFgd((std.fgd*)self);
        return self;
    }

    /// <summary>
    /// Resets ffy through fgh, clearing 8 bytes.
    /// </summary>
    internal static unsafe std.ffy* ResetFfy(std.ffy* self)
    {
        ZeroFgh((std.fgh*)self);
        return self;
    }

    internal static unsafe std.fgh* ZeroFgh(std.fgh* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Releases the ffy member that starts at byte offset 4 of fga, using czgj, the same teardown
    /// as DestroyFfyAndFree. The 32-bit field at offset 0 is left as it is.
    /// </summary>
    internal static unsafe void ReleaseFgaItems(draretix.ffz.fga* self)
    {
        czgj((std.ffy*)(((nint)self) + 4));
    }

    /// <summary>
    /// Contacts collection listener. Unlike the view-model bridges, its GC root sits at byte offset
    /// 4 and the target is an ffu object, whose onCollectionChanged receives itms. A null target
    /// skips the call.
    /// </summary>
    internal static unsafe void RaiseContactsCollectionChanged(Client.contacts.fgn* self, draretix.ffz* collection, std.fgb* itms)
    {
        Client.contacts.ffu draretix_contacts_ffu = null;
        // Same cast rule as the delegate bridges: a target of another type throws, and a null one
        // yields null.
        draretix_contacts_ffu = (Client.contacts.ffu)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 4)).Target;
        if (draretix_contacts_ffu != null)
        {
            draretix_contacts_ffu.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// Constructs fgc in place by passing position and container to czhb on its fgo layout.
    /// </summary>
    internal static unsafe std.fgc* InitFgc(std.fgc* self, std.ffy* position, std._Container_base0* container)
    {
        czhb((std.fgo*)self, position, container);
        return self;
    }

    /// <summary>
    /// Constructs fgt in place through czhe on the fgu layout, with the fga position and container.
    /// </summary>
    internal static unsafe std.fgt* InitFgt(std.fgt* self, draretix.ffz.fga* position, std._Container_base0* container)
    {
        czhe((std.fgu*)self, position, container);
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of fhi.
    /// </summary>
    internal static unsafe std.fhi* ZeroFhi(std.fhi* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of fgv.
    /// </summary>
    internal static unsafe std.fgv* ZeroFgv(std.fgv* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// 8-byte ffy, torn down by czgj; ReleaseFgaItems uses that same helper on the member at offset
    /// 4.
    /// </summary>
    internal static unsafe void* DestroyFfyAndFree(std.ffy* self, uint flags)
    {
        czgj(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Copy for fga: the 32-bit field is copied directly, and the ffy member at offset 4 is copied
    /// with dgrc. The total size of 12 is 4 plus the 8-byte ffy, which matches the sizes freed by
    /// DestroyFgaAndFree and DestroyFfyAndFree.
    /// </summary>
    internal static unsafe draretix.ffz.fga* CopyFga(draretix.ffz.fga* self, draretix.ffz.fga* other)
    {
        *(int*)self = *(int*)other;
        dgrc((std.ffy*)(((nint)self) + 4), (std.ffy*)(((nint)other) + 4));
        return self;
    }

    internal static unsafe std.fhj* InitFhj(std.fhj* self, std.fhk* first, std.fgp* second)
    {
        czho((std.fhp*)self, first, second);
        return self;
    }

    /// <summary>
    /// Clone for fga has the same layout handling as CopyFga, but the member at offset 4 goes
    /// through czhp instead of dgrc.
    /// </summary>
    internal static unsafe draretix.ffz.fga* CloneFga(draretix.ffz.fga* self, draretix.ffz.fga* other)
    {
        *(int*)self = *(int*)other;
        czhp((std.ffy*)(((nint)self) + 4), (std.ffy*)(((nint)other) + 4));
        draretix.ffz.fga* result = self;
        return result;
    }

    /// <summary>
    /// 12-byte fga: the member at offset 4 is released first, then the whole object is freed if bit
    /// 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyFgaAndFree(draretix.ffz.fga* self, uint flags)
    {
        ReleaseFgaItems(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Releases fhn through cxvi on its _Ref_count_base view.
    /// </summary>
    internal static unsafe void ReleaseFhnRefCount(std.fhn* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// 8-byte ffw; czhq runs first, and the free happens only for bit 0 of flags.
    /// </summary>
    internal static unsafe void* DestroyFfwAndFree(std.ffw* self, uint flags)
    {
        czhq(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte ffx, torn down by czgi.
    /// </summary>
    internal static unsafe void* DestroyFfxAndFree(std.ffx* self, uint flags)
    {
        czgi(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Releases fhz by passing it to czhr as fhu at the same address.
    /// </summary>
    internal static unsafe void ReleaseFhz(std.fhz* self)
    {
        czhr((std.fhu*)self);
    }

    /// <summary>
    /// 8-byte fgm, torn down by czgs.
    /// </summary>
    internal static unsafe void* DestroyFgmAndFree(std.fgm* self, uint flags)
    {
        czgs(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Assignment for fga uses cbqz for offset 4. CopyFga, CloneFga and AssignFga differ only in
    /// which helper handles that member.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.ffz.fga* AssignFga(draretix.ffz.fga* self, draretix.ffz.fga* other)
    {
        *(int*)self = *(int*)other;
        cbqz((std.ffy*)(((nint)self) + 4), (std.ffy*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Empty placement delete for the fv tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, fv.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, fv.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Releases fip through czia on the fit view at offset 0.
    /// </summary>
    internal static unsafe void ReleaseFip(std.fip* self)
    {
        czia((std.fit*)self);
    }

    /// <summary>
    /// InitFiq and InitFis form a chain: fiq is viewed as fis, and fis is viewed as fix for czic,
    /// so all three share the same starting bytes.
    /// </summary>
    internal static unsafe std.fiq* InitFiq(std.fiq* self, std.fiu* first, std.fiv* second)
    {
        InitFis((std.fis*)self, first, second);
        return self;
    }

    /// <summary>
    /// Resets fio through fiw, clearing 8 bytes.
    /// </summary>
    internal static unsafe std.fio* ResetFio(std.fio* self)
    {
        ZeroFiw((std.fiw*)self);
        return self;
    }

    internal static unsafe std.fiw* ZeroFiw(std.fiw* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    internal static unsafe std.fis* InitFis(std.fis* self, std.fiu* first, std.fiv* second)
    {
        czic((std.fix*)self, first, second);
        return self;
    }

    /// <summary>
    /// 8-byte fio; czhs runs before the optional free.
    /// </summary>
    internal static unsafe void* DestroyFioAndFree(std.fio* self, uint flags)
    {
        czhs(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 48-byte fir, torn down by cbwt.
    /// </summary>
    internal static unsafe void* DestroyFirAndFree(std.fir* self, uint flags)
    {
        cbwt(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 48u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the bu tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, bu.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, bu.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the bc tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, bc.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, bc.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Builds fka in place by zeroing it through fks.
    /// </summary>
    internal static unsafe std.fka* InitFka(std.fka* self)
    {
        ZeroFks((std.fks*)self);
        return self;
    }

    internal static unsafe std.fks* ZeroFks(std.fks* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Builds fkc in place by zeroing it through fkt.
    /// </summary>
    internal static unsafe std.fkc* InitFkc(std.fkc* self)
    {
        ZeroFkt((std.fkt*)self);
        return self;
    }

    internal static unsafe std.fkt* ZeroFkt(std.fkt* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of fld.
    /// </summary>
    internal static unsafe std.fld* ZeroFld(std.fld* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Call-history bridge: the copy-to-clipboard delegate from the GC root at offset 8 receives
    /// the text pointer, but only when the target is set.
    /// </summary>
    internal static unsafe void RaiseCopyToClipboard(kudu.fkg* self, NativeString* text)
    {
        kudu.viewModel.CallHistoryModel.OnCopyToClipboardDelegate kudu_viewModel_CallHistoryModel_OnCopyToClipboardDelegate = null;
        kudu_viewModel_CallHistoryModel_OnCopyToClipboardDelegate = (kudu.viewModel.CallHistoryModel.OnCopyToClipboardDelegate)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 8)).Target;
        if ((Delegate)kudu_viewModel_CallHistoryModel_OnCopyToClipboardDelegate != (Delegate)null)
        {
            kudu_viewModel_CallHistoryModel_OnCopyToClipboardDelegate.Invoke(text);
        }
    }

    /// <summary>
    /// Releases the CallHistoryItemSharedPtr at byte offset 4 of fki via cynm, leaving the leading
    /// 32-bit field alone.
    /// </summary>
    internal static unsafe void ReleaseFkiNodes(draretix.fkh.fki* self)
    {
        cynm((CallHistoryItemSharedPtr*)(((nint)self) + 4));
    }

    /// <summary>
    /// Releases the fkc member at offset 4 of fke with czil, the same helper DestroyFkcAndFree
    /// uses.
    /// </summary>
    internal static unsafe void ReleaseFkeNodes(draretix.fkd.fke* self)
    {
        czil((std.fkc*)(((nint)self) + 4));
    }

    /// <summary>
    /// Contacts list listener: the fjv target is read from the GC root at offset 4, and
    /// onCollectionChanged receives itms when the target is present.
    /// </summary>
    internal static unsafe void RaiseContactsListCollectionChanged(Client.contacts.fls* self, draretix.fkd* collection, std.fkf* itms)
    {
        Client.contacts.fjv draretix_contacts_fjv = null;
        draretix_contacts_fjv = (Client.contacts.fjv)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 4)).Target;
        if (draretix_contacts_fjv != null)
        {
            draretix_contacts_fjv.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// Listener for fkh collections: the fjy target comes from offset 4 and gets itms through
    /// onCollectionChanged if present.
    /// </summary>
    internal static unsafe void RaiseContactsOtherCollectionChanged(Client.contacts.flu* self, draretix.fkh* collection, std.fkj* itms)
    {
        Client.contacts.fjy draretix_contacts_fjy = null;
        draretix_contacts_fjy = (Client.contacts.fjy)GetGcRootHandle((msclr.GcRoot*)(((nint)self) + 4)).Target;
        if (draretix_contacts_fjy != null)
        {
            draretix_contacts_fjy.onCollectionChanged(itms);
        }
    }

    /// <summary>
    /// InitFkl, InitFkm, InitFmj and InitFml each construct in place by passing position and
    /// container to their own helper: czjr, czjq, czju and czjx.
    /// </summary>
    internal static unsafe std.fkl* InitFkl(std.fkl* self, CallHistoryItemSharedPtr* position, std._Container_base0* container)
    {
        czjr((std.flw*)self, position, container);
        return self;
    }

    internal static unsafe std.fkm* InitFkm(std.fkm* self, std.fkc* position, std._Container_base0* container)
    {
        czjq((std.flv*)self, position, container);
        return self;
    }

    internal static unsafe std.fmj* InitFmj(std.fmj* self, draretix.fkh.fki* position, std._Container_base0* container)
    {
        czju((std.fmk*)self, position, container);
        return self;
    }

    internal static unsafe std.fml* InitFml(std.fml* self, draretix.fkd.fke* position, std._Container_base0* container)
    {
        czjx((std.fmm*)self, position, container);
        return self;
    }

    /// <summary>
    /// Clears the two 32-bit words of fnw; ZeroFmo, ZeroFnx and ZeroFmn below do the same for their
    /// types.
    /// </summary>
    internal static unsafe std.fnw* ZeroFnw(std.fnw* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    internal static unsafe std.fmo* ZeroFmo(std.fmo* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    internal static unsafe std.fnx* ZeroFnx(std.fnx* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    internal static unsafe std.fmn* ZeroFmn(std.fmn* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Copy for fki: the 32-bit field is copied directly, and the shared pointer at offset 4 is
    /// copied by bzob.
    /// </summary>
    internal static unsafe draretix.fkh.fki* CopyFki(draretix.fkh.fki* self, draretix.fkh.fki* other)
    {
        *(int*)self = *(int*)other;
        bzob((CallHistoryItemSharedPtr*)(((nint)self) + 4), (CallHistoryItemSharedPtr*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Constructs fny through czkr on the fou layout from first and second.
    /// </summary>
    internal static unsafe std.fny* InitFny(std.fny* self, std.fnz* first, std.fmb* second)
    {
        czkr((std.fou*)self, first, second);
        return self;
    }

    /// <summary>
    /// 8-byte fkc, torn down by czil.
    /// </summary>
    internal static unsafe void* DestroyFkcAndFree(std.fkc* self, uint flags)
    {
        czil(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Copy for fke: the 32-bit field is copied directly, and the fkc member at offset 4 is copied
    /// by dgrf. Its size is 12, which is 4 plus the 8-byte fkc.
    /// </summary>
    internal static unsafe draretix.fkd.fke* CopyFke(draretix.fkd.fke* self, draretix.fkd.fke* other)
    {
        *(int*)self = *(int*)other;
        dgrf((std.fkc*)(((nint)self) + 4), (std.fkc*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Constructs foa through czkq on the fot layout.
    /// </summary>
    internal static unsafe std.foa* InitFoa(std.foa* self, std.fob* first, std.fmf* second)
    {
        czkq((std.fot*)self, first, second);
        return self;
    }

    /// <summary>
    /// Clone for fki runs czkt on the member at offset 4, where CopyFki uses bzob.
    /// </summary>
    internal static unsafe draretix.fkh.fki* CloneFki(draretix.fkh.fki* self, draretix.fkh.fki* other)
    {
        *(int*)self = *(int*)other;
        czkt((CallHistoryItemSharedPtr*)(((nint)self) + 4), (CallHistoryItemSharedPtr*)(((nint)other) + 4));
        draretix.fkh.fki* result = self;
        return result;
    }

    /// <summary>
    /// 12-byte fki: the shared pointer is released first, then the object is freed only when bit 0
    /// of flags is set.
    /// </summary>
    internal static unsafe void* DestroyFkiAndFree(draretix.fkh.fki* self, uint flags)
    {
        ReleaseFkiNodes(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Clone for fke runs czks on the member at offset 4, where CopyFke uses dgrf.
    /// </summary>
    internal static unsafe draretix.fkd.fke* CloneFke(draretix.fkd.fke* self, draretix.fkd.fke* other)
    {
        *(int*)self = *(int*)other;
        czks((std.fkc*)(((nint)self) + 4), (std.fkc*)(((nint)other) + 4));
        draretix.fkd.fke* result = self;
        return result;
    }

    /// <summary>
    /// 12-byte fke: the fkc member is released first, then the object is freed only for bit 0 of
    /// flags.
    /// </summary>
    internal static unsafe void* DestroyFkeAndFree(draretix.fkd.fke* self, uint flags)
    {
        ReleaseFkeNodes(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 12u);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe void ReleaseFooRefCount(std.foo* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    internal static unsafe void ReleaseFoqRefCount(std.foq* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Assignment for fpe goes through cchq, while CopyFpe below uses dgbq.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.fpe* AssignFpe(boost._bi.fpe* self, boost._bi.fpe* other)
    {
        cchq((std.fpf*)self, (std.fpf*)other);
        return self;
    }

    /// <summary>
    /// 8-byte fjz, torn down by czkv.
    /// </summary>
    internal static unsafe void* DestroyFjzAndFree(std.fjz* self, uint flags)
    {
        czkv(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte fka, torn down by czik; InitFka is its in-place constructor.
    /// </summary>
    internal static unsafe void* DestroyFkaAndFree(std.fka* self, uint flags)
    {
        czik(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte fkb, torn down by czku.
    /// </summary>
    internal static unsafe void* DestroyFkbAndFree(std.fkb* self, uint flags)
    {
        czku(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    internal static unsafe boost._bi.fpe* CopyFpe(boost._bi.fpe* self, boost._bi.fpe* other)
    {
        dgbq((std.fpf*)self, (std.fpf*)other);
        return self;
    }

    /// <summary>
    /// Releases fpx through czkw on its fpj view.
    /// </summary>
    internal static unsafe void ReleaseFpx(std.fpx* self)
    {
        czkw((std.fpj*)self);
    }

    /// <summary>
    /// Releases fpy through czkx on its fpm view.
    /// </summary>
    internal static unsafe void ReleaseFpy(std.fpy* self)
    {
        czkx((std.fpm*)self);
    }

    /// <summary>
    /// 8-byte flr, torn down by czja.
    /// </summary>
    internal static unsafe void* DestroyFlrAndFree(std.flr* self, uint flags)
    {
        czja(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// 8-byte flt, torn down by czjc.
    /// </summary>
    internal static unsafe void* DestroyFltAndFree(std.flt* self, uint flags)
    {
        czjc(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 8u);
        }

        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Assignment for fke uses ccfz on the member at offset 4. With dgrf for copy and czks for
    /// clone, fke has three separate paths for that member.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.fkd.fke* AssignFke(draretix.fkd.fke* self, draretix.fkd.fke* other)
    {
        *(int*)self = *(int*)other;
        ccfz((std.fkc*)(((nint)self) + 4), (std.fkc*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Assignment for fki uses dgpi on the shared pointer at offset 4, after copying the leading
    /// 32-bit field.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.fkh.fki* AssignFki(draretix.fkh.fki* self, draretix.fkh.fki* other)
    {
        *(int*)self = *(int*)other;
        dgpi((CallHistoryItemSharedPtr*)(((nint)self) + 4), (CallHistoryItemSharedPtr*)(((nint)other) + 4));
        return self;
    }

    /// <summary>
    /// Empty placement delete for the bf tag; it pairs with the PlacementNew that returns _Where.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, bf.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, bf.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the bo tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, bo.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, bo.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Empty placement delete for the o tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, o.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, o.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Resets frt through fso, clearing 8 bytes.
    /// </summary>
    internal static unsafe std.frt* ResetFrt(std.frt* self)
    {
        ZeroFso((std.fso*)self);
        return self;
    }

    internal static unsafe std.fso* ZeroFso(std.fso* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Resets frw through fsp, clearing 8 bytes.
    /// </summary>
    internal static unsafe std.frw* ResetFrw(std.frw* self)
    {
        ZeroFsp((std.fsp*)self);
        return self;
    }

    internal static unsafe std.fsp* ZeroFsp(std.fsp* self)
    {
        *(int*)self = 0;
        *(int*)(((nint)self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Resets frx by passing it to ZeroInitFsqHeader as fsq, then returns self.
    /// </summary>
    internal static unsafe std.frx* ResetFrx(std.frx* self)
    {
        ZeroInitFsqHeader((std.fsq*)self);
        return self;
    }
}
