/*
 * Connects native callbacks to managed code and provides small helpers over native objects. Each
 * Raise method takes a native holder and reads a GcRoot stored 8 bytes into it. It resolves that
 * root to a managed object through GetGcRootHandle, casts it to the matching SFBProviderWrapper
 * delegate type and invokes it with the raw arguments, or does nothing when the target is null.
 * The other methods are thin adapters: they reinterpret a pointer as another type and forward it
 * to cxyu, bxew, cxyi or a helper from the dbv, dbx, dby or cs groups, and most return the same
 * pointer. The two-level DestructStep and DestructFunction chains, the pointer-returning
 * assignments and the flag-driven deletion all depend on fixed byte offsets and casts that match
 * the native layouts.
 */
using kudu;
using System;
using std;
using msclr;
using boost;
using boost._bi;
using NativeInterop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

unsafe partial class Module1
{
    /// <summary>
    /// Finds the managed EndChatSession delegate that the holder keeps rooted and calls it with
    /// sessionId. The holder's GcRoot must sit at byte offset 8. Because the offset is added to the
    /// address as nint, it counts bytes rather than holder-sized elements, and every Raise method
    /// depends on the same offset.
    /// </summary>
    internal static void RaiseEndChatSession(EndChatSessionHolder* holder, uint sessionId)
    {
        SFBProviderWrapper.EndChatSessionDelegate handler;
        
        // If the rooted object is null, the cast gives null and the call is skipped. If the object
        // is of another delegate type, the cast throws InvalidCastException rather than skipping.
        handler = (SFBProviderWrapper.EndChatSessionDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(sessionId);
        }
    }

    /// <summary>
    /// The contact arrives as a NativeString pointer and is passed on as that same pointer with no
    /// conversion, so turning it into a managed value is left to the handler.
    /// </summary>
    internal static void RaiseMoveContactToGroup(MoveContactToGroupHolder* holder, NativeString* contact, int oldGroupId, int newGroupId)
    {
        SFBProviderWrapper.MoveContactToGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.MoveContactToGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            // Both group ids are forwarded as received, old id first and new id second, in the
            // same order as this method's parameters.
            handler.Invoke(contact, oldGroupId, newGroupId);
        }
    }

    /// <summary>
    /// Contact and group are both raw native string pointers, passed in that order. The handler
    /// cannot tell them apart by type, so their order matters.
    /// </summary>
    internal static void RaiseRemoveSelectedContactFromGroup(RemoveSelectedContactFromGroupHolder* holder, NativeString* contact, NativeString* group)
    {
        SFBProviderWrapper.RemoveSelectedContactFromGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.RemoveSelectedContactFromGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(contact, group);
        }
    }

    internal static void RaiseAddSelectedContactToGroup(AddSelectedContactToGroupHolder* holder, NativeString* contact, NativeString* group)
    {
        SFBProviderWrapper.AddSelectedContactToGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.AddSelectedContactToGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(contact, group);
        }
    }

    /// <summary>
    /// The relationship is forwarded as a native string pointer, not as a parsed value, so this
    /// method applies no check to its content.
    /// </summary>
    internal static void RaiseSetContactPrivacyRelationship(SetContactPrivacyRelationshipHolder* holder, NativeString* contact, NativeString* relationship)
    {
        SFBProviderWrapper.SetContactPrivacyRelationshipRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.SetContactPrivacyRelationshipRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(contact, relationship);
        }
    }

    /// <summary>
    /// AddGroup and RenameGroup pass an int group id ahead of the name pointer, while DeleteGroup
    /// passes only a name pointer.
    /// </summary>
    internal static void RaiseAddGroup(AddGroupHolder* holder, int groupId, NativeString* groupName)
    {
        SFBProviderWrapper.AddGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.AddGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(groupId, groupName);
        }
    }

    internal static void RaiseDeleteGroup(DeleteGroupHolder* holder, NativeString* group)
    {
        SFBProviderWrapper.DeleteGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.DeleteGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(group);
        }
    }

    internal static void RaiseRenameGroup(RenameGroupHolder* holder, int groupId, NativeString* newName)
    {
        SFBProviderWrapper.RenameGroupRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.RenameGroupRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(groupId, newName);
        }
    }

    /// <summary>
    /// The argument order here is groupId and then contact, which is the reverse of how
    /// RaiseMoveContactToGroup places the contact before the ids.
    /// </summary>
    internal static void RaiseDeleteContact(DeleteContactHolder* holder, int groupId, NativeString* contact)
    {
        SFBProviderWrapper.DeleteContactRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.DeleteContactRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(groupId, contact);
        }
    }

    /// <summary>
    /// Forwards one contact pointer. The delegate is looked up again on every call, so a handler
    /// replaced in the holder's root is seen on the next callback.
    /// </summary>
    internal static void RaiseRefreshContactPresence(RefreshContactPresenceHolder* holder, NativeString* contact)
    {
        SFBProviderWrapper.RefreshContactPresenceRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.RefreshContactPresenceRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(contact);
        }
    }

    /// <summary>
    /// The query pointer goes to the handler as it is. An empty or null native string is neither
    /// checked nor filtered here.
    /// </summary>
    internal static void RaiseSearchContacts(SearchContactsHolder* holder, NativeString* query)
    {
        SFBProviderWrapper.SearchContactsRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.SearchContactsRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(query);
        }
    }

    internal static void RaisePublishLocation(PublishLocationHolder* holder, NativeString* location)
    {
        SFBProviderWrapper.PublishLocationRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.PublishLocationRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(location);
        }
    }

    /// <summary>
    /// Same lookup-and-invoke sequence as the other single-string callbacks, with the note pointer
    /// forwarded unchanged.
    /// </summary>
    internal static void RaisePublishPersonalNote(PublishPersonalNoteHolder* holder, NativeString* note)
    {
        SFBProviderWrapper.PublishPersonalNoteRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.PublishPersonalNoteRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(note);
        }
    }

    /// <summary>
    /// The status is passed through without a check, so a value outside the named
    /// PresenceInfo.Status members still reaches the handler, along with the status text pointer.
    /// </summary>
    internal static void RaisePublishSelfPresence(PublishSelfPresenceHolder* holder, NativeInterop.PresenceInfo.Status status, NativeString* statusText)
    {
        SFBProviderWrapper.PublishSelfPresenceRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.PublishSelfPresenceRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(status, statusText);
        }
    }

    /// <summary>
    /// MarshalAs U1 makes the flag a one-byte boolean at the native boundary rather than a
    /// four-byte value, so native callers must pass a single byte.
    /// </summary>
    internal static void RaiseStopProvider(StopProviderHolder* holder, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        SFBProviderWrapper.StopProviderRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.StopProviderRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(flag);
        }
    }

    /// <summary>
    /// The three native strings are passed in positional order first, second, third, and the
    /// handler alone gives them meaning.
    /// </summary>
    internal static void RaiseStartProvider(StartProviderHolder* holder, NativeString* first, NativeString* second, NativeString* third)
    {
        SFBProviderWrapper.StartProviderRequestedDelegate handler;
        
        handler = (SFBProviderWrapper.StartProviderRequestedDelegate) GetGcRootHandle((GcRoot*) ((nint) holder + 8)).Target;
        if (handler != null)
        {
            handler.Invoke(first, second, third);
        }
    }

    /// <summary>
    /// Hands cxyu the boost shared_count that starts 4 bytes into the object. Each
    /// ReleaseSharedCount overload hard-codes this 4-byte offset, so a layout change in any of
    /// these types must be matched in its overload.
    /// </summary>
    internal static void ReleaseSharedCount(ksm* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ksn* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kso* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ksp* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ksq* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ksr* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kss* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kto* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ktp* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ktq* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ktr* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kts* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ktt* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(ktu* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    /// <summary>
    /// DestructStepA through DestructStepN come in outer/inner pairs. The outer method reinterprets
    /// its pointer as the inner type and calls its partner, which forwards to one dbv helper: A/B
    /// reaches dbvr and M/N reaches dbvl. Both methods return the pointer they were given, so
    /// callers can keep using it.
    /// </summary>
    internal static ktv* DestructStepA(ktv* target)
    {
        DestructStepB((ktw*) target);
        return target;
    }

    internal static ktw* DestructStepB(ktw* target)
    {
        dbvr((kup*) target);
        return target;
    }

    internal static ktx* DestructStepC(ktx* target)
    {
        DestructStepD((kty*) target);
        return target;
    }

    internal static kty* DestructStepD(kty* target)
    {
        dbvq((kuo*) target);
        return target;
    }

    internal static ktz* DestructStepE(ktz* target)
    {
        DestructStepF((kua*) target);
        return target;
    }

    internal static kua* DestructStepF(kua* target)
    {
        dbvp((kun*) target);
        return target;
    }

    internal static kub* DestructStepG(kub* target)
    {
        DestructStepH((kuc*) target);
        return target;
    }

    internal static kuc* DestructStepH(kuc* target)
    {
        dbvo((kum*) target);
        return target;
    }

    internal static kud* DestructStepI(kud* target)
    {
        DestructStepJ((kue*) target);
        return target;
    }

    internal static kue* DestructStepJ(kue* target)
    {
        dbvn((kul*) target);
        return target;
    }

    internal static kuf* DestructStepK(kuf* target)
    {
        DestructStepL((kug*) target);
        return target;
    }

    internal static kug* DestructStepL(kug* target)
    {
        dbvm((kuk*) target);
        return target;
    }

    internal static kuh* DestructStepM(kuh* target)
    {
        DestructStepN((kui*) target);
        return target;
    }

    internal static kui* DestructStepN(kui* target)
    {
        dbvl((kuj*) target);
        return target;
    }

    internal static void ReleaseSharedCount(kth* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    /// <summary>
    /// Reinterprets the pointer as bbs and passes it to bxew. The overloads for kve, kvh, kvk, kvn,
    /// kvq, kvt and kvw all share this body and differ only in pointer type.
    /// </summary>
    internal static void DestroyBbsBase(kve* target)
    {
        bxew((bbs*) target);
    }

    /// <summary>
    /// The two-argument form takes the same outer-to-inner route as the one-argument form and
    /// passes first and second unchanged down to dbvr. Each chain accepts only its own pair of
    /// argument types, for example kvf and kvg only on the A/B chain.
    /// </summary>
    internal static ktv* DestructStepA(ktv* target, kvf* first, kvg* second)
    {
        DestructStepB((ktw*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(kti* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvh* target)
    {
        bxew((bbs*) target);
    }

    /// <summary>
    /// Overload resolution picks the one- or two-argument chain from the argument count and pointer
    /// types at compile time; nothing is chosen at run time.
    /// </summary>
    internal static ktx* DestructStepC(ktx* target, kvi* first, kvj* second)
    {
        DestructStepD((kty*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(ktj* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvk* target)
    {
        bxew((bbs*) target);
    }

    internal static ktz* DestructStepE(ktz* target, kvl* first, kvm* second)
    {
        DestructStepF((kua*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(ktk* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvn* target)
    {
        bxew((bbs*) target);
    }

    internal static kub* DestructStepG(kub* target, kvo* first, kvp* second)
    {
        DestructStepH((kuc*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(ktl* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvq* target)
    {
        bxew((bbs*) target);
    }

    internal static kud* DestructStepI(kud* target, kvr* first, kvs* second)
    {
        DestructStepJ((kue*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(ktm* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvt* target)
    {
        bxew((bbs*) target);
    }

    internal static kuf* DestructStepK(kuf* target, kvu* first, kvv* second)
    {
        DestructStepL((kug*) target, first, second);
        return target;
    }

    internal static void ReleaseSharedCount(ktn* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void DestroyBbsBase(kvw* target)
    {
        bxew((bbs*) target);
    }

    internal static kuh* DestructStepM(kuh* target, kvx* first, kvy* second)
    {
        DestructStepN((kui*) target, first, second);
        return target;
    }

    /// <summary>
    /// Innermost step of the two-argument A/B chain. ForwardRelayG reaches dbvr with the same
    /// argument types without going through the ktw cast.
    /// </summary>
    internal static ktw* DestructStepB(ktw* target, kvf* first, kvg* second)
    {
        dbvr((kup*) target, first, second);
        return target;
    }

    internal static kty* DestructStepD(kty* target, kvi* first, kvj* second)
    {
        dbvq((kuo*) target, first, second);
        return target;
    }

    internal static kua* DestructStepF(kua* target, kvl* first, kvm* second)
    {
        dbvp((kun*) target, first, second);
        return target;
    }

    internal static kuc* DestructStepH(kuc* target, kvo* first, kvp* second)
    {
        dbvo((kum*) target, first, second);
        return target;
    }

    internal static kue* DestructStepJ(kue* target, kvr* first, kvs* second)
    {
        dbvn((kul*) target, first, second);
        return target;
    }

    internal static kug* DestructStepL(kug* target, kvu* first, kvv* second)
    {
        dbvm((kuk*) target, first, second);
        return target;
    }

    internal static kui* DestructStepN(kui* target, kvx* first, kvy* second)
    {
        dbvl((kuj*) target, first, second);
        return target;
    }

    /// <summary>
    /// Steps O through AB repeat the pair pattern for a second set of helpers, dbvs through dbvy.
    /// Each outer step casts to its inner type before the helper is reached.
    /// </summary>
    internal static kvz* DestructStepO(kvz* target)
    {
        DestructStepP((kwb*) target);
        return target;
    }

    internal static kwb* DestructStepP(kwb* target)
    {
        dbvs((kxb*) target);
        return target;
    }

    internal static kwc* DestructStepQ(kwc* target)
    {
        DestructStepR((kwe*) target);
        return target;
    }

    internal static kwe* DestructStepR(kwe* target)
    {
        dbvt((kxd*) target);
        return target;
    }

    internal static kwf* DestructStepS(kwf* target)
    {
        DestructStepT((kwh*) target);
        return target;
    }

    internal static kwh* DestructStepT(kwh* target)
    {
        dbvu((kxf*) target);
        return target;
    }

    internal static kwi* DestructStepU(kwi* target)
    {
        DestructStepV((kwk*) target);
        return target;
    }

    internal static kwk* DestructStepV(kwk* target)
    {
        dbvv((kxh*) target);
        return target;
    }

    internal static kwl* DestructStepW(kwl* target)
    {
        DestructStepX((kwn*) target);
        return target;
    }

    internal static kwn* DestructStepX(kwn* target)
    {
        dbvw((kxj*) target);
        return target;
    }

    internal static kwo* DestructStepY(kwo* target)
    {
        DestructStepZ((kwq*) target);
        return target;
    }

    internal static kwq* DestructStepZ(kwq* target)
    {
        dbvx((kxl*) target);
        return target;
    }

    internal static kwr* DestructStepAA(kwr* target)
    {
        DestructStepAB((kwt*) target);
        return target;
    }

    internal static kwt* DestructStepAB(kwt* target)
    {
        dbvy((kxn*) target);
        return target;
    }

    /// <summary>
    /// Two-argument variant of the O/P chain. It forwards kxc and kxp pointers unchanged to dbvs by
    /// way of DestructStepP.
    /// </summary>
    internal static kvz* DestructStepO(kvz* target, kxc* first, kxp* second)
    {
        DestructStepP((kwb*) target, first, second);
        return target;
    }

    internal static kwc* DestructStepQ(kwc* target, kxe* first, kxq* second)
    {
        DestructStepR((kwe*) target, first, second);
        return target;
    }

    internal static kwf* DestructStepS(kwf* target, kxg* first, kxr* second)
    {
        DestructStepT((kwh*) target, first, second);
        return target;
    }

    internal static kwi* DestructStepU(kwi* target, kxi* first, kxs* second)
    {
        DestructStepV((kwk*) target, first, second);
        return target;
    }

    internal static kwl* DestructStepW(kwl* target, kxk* first, kxt* second)
    {
        DestructStepX((kwn*) target, first, second);
        return target;
    }

    internal static kwo* DestructStepY(kwo* target, kxm* first, kxu* second)
    {
        DestructStepZ((kwq*) target, first, second);
        return target;
    }

    internal static kwr* DestructStepAA(kwr* target, kxo* first, kxv* second)
    {
        DestructStepAB((kwt*) target, first, second);
        return target;
    }

    internal static kwb* DestructStepP(kwb* target, kxc* first, kxp* second)
    {
        dbvs((kxb*) target, first, second);
        return target;
    }

    internal static kwe* DestructStepR(kwe* target, kxe* first, kxq* second)
    {
        dbvt((kxd*) target, first, second);
        return target;
    }

    internal static kwh* DestructStepT(kwh* target, kxg* first, kxr* second)
    {
        dbvu((kxf*) target, first, second);
        return target;
    }

    internal static kwk* DestructStepV(kwk* target, kxi* first, kxs* second)
    {
        dbvv((kxh*) target, first, second);
        return target;
    }

    internal static kwn* DestructStepX(kwn* target, kxk* first, kxt* second)
    {
        dbvw((kxj*) target, first, second);
        return target;
    }

    internal static kwq* DestructStepZ(kwq* target, kxm* first, kxu* second)
    {
        dbvx((kxl*) target, first, second);
        return target;
    }

    internal static kwt* DestructStepAB(kwt* target, kxo* first, kxv* second)
    {
        dbvy((kxn*) target, first, second);
        return target;
    }

    /// <summary>
    /// DestructFunctionA through G each cast to their own ReleaseFunctionBase overload. Every such
    /// overload reinterprets the pointer as boost function_base and passes it to cxyi, so all seven
    /// chains end in the same call.
    /// </summary>
    internal static krk* DestructFunctionA(krk* target)
    {
        ReleaseFunctionBase((krr*) target);
        return target;
    }

    /// <summary>
    /// The overload is chosen by pointer type at compile time, so the cast in the caller decides
    /// which ReleaseFunctionBase runs. Each overload returns its argument unchanged.
    /// </summary>
    internal static krr* ReleaseFunctionBase(krr* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static krl* DestructFunctionB(krl* target)
    {
        ReleaseFunctionBase((krs*) target);
        return target;
    }

    internal static krs* ReleaseFunctionBase(krs* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static krm* DestructFunctionC(krm* target)
    {
        ReleaseFunctionBase((krt*) target);
        return target;
    }

    internal static krt* ReleaseFunctionBase(krt* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static krn* DestructFunctionD(krn* target)
    {
        ReleaseFunctionBase((kru*) target);
        return target;
    }

    internal static kru* ReleaseFunctionBase(kru* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static kro* DestructFunctionE(kro* target)
    {
        ReleaseFunctionBase((krv*) target);
        return target;
    }

    internal static krv* ReleaseFunctionBase(krv* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static krp* DestructFunctionF(krp* target)
    {
        ReleaseFunctionBase((krw*) target);
        return target;
    }

    internal static krw* ReleaseFunctionBase(krw* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    internal static krq* DestructFunctionG(krq* target)
    {
        ReleaseFunctionBase((krx*) target);
        return target;
    }

    internal static krx* ReleaseFunctionBase(krx* target)
    {
        cxyi((function_base*) target);
        return target;
    }

    /// <summary>
    /// DisposeLayerA through G each reinterpret their pointer and call one helper, from dbxv to
    /// dbyb in that order, returning nothing.
    /// </summary>
    internal static void DisposeLayerA(lcz* target)
    {
        dbxv((las*) target);
    }

    internal static void DisposeLayerB(lda* target)
    {
        dbxw((lau*) target);
    }

    internal static void DisposeLayerC(ldb* target)
    {
        dbxx((law*) target);
    }

    internal static void DisposeLayerD(ldc* target)
    {
        dbxy((lay*) target);
    }

    internal static void DisposeLayerE(ldd* target)
    {
        dbxz((lba*) target);
    }

    internal static void DisposeLayerF(lde* target)
    {
        dbya((lbc*) target);
    }

    internal static void DisposeLayerG(ldf* target)
    {
        dbyb((lbe*) target);
    }

    /// <summary>
    /// ForwardRelayA through G reach the same seven dbv helpers as the two-argument DestructStep
    /// chains but in reverse order. A calls dbvl like DestructStepN, and G calls dbvr like
    /// DestructStepB, skipping the intermediate cast.
    /// </summary>
    internal static lce* ForwardRelayA(lce* target, kvx* first, kvy* second)
    {
        dbvl((kuj*) target, first, second);
        return target;
    }

    internal static lcf* ForwardRelayB(lcf* target, kvu* first, kvv* second)
    {
        dbvm((kuk*) target, first, second);
        return target;
    }

    internal static lcg* ForwardRelayC(lcg* target, kvr* first, kvs* second)
    {
        dbvn((kul*) target, first, second);
        return target;
    }

    internal static lch* ForwardRelayD(lch* target, kvo* first, kvp* second)
    {
        dbvo((kum*) target, first, second);
        return target;
    }

    internal static lci* ForwardRelayE(lci* target, kvl* first, kvm* second)
    {
        dbvp((kun*) target, first, second);
        return target;
    }

    internal static lcj* ForwardRelayF(lcj* target, kvi* first, kvj* second)
    {
        dbvq((kuo*) target, first, second);
        return target;
    }

    internal static lck* ForwardRelayG(lck* target, kvf* first, kvg* second)
    {
        dbvr((kup*) target, first, second);
        return target;
    }

    /// <summary>
    /// As in the earlier overloads, the shared_count is taken 4 bytes in. Each of kuq through kuw
    /// needs its own overload because C# pointer types do not convert to one another implicitly.
    /// </summary>
    internal static void ReleaseSharedCount(kuq* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kur* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kus* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kut* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kuu* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kuv* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    internal static void ReleaseSharedCount(kuw* target)
    {
        cxyu((boost.detail.shared_count*) ((nint) target + 4));
    }

    /// <summary>
    /// DisposeHandleA through G reinterpret the pointer as kux through kvd and call every second
    /// helper from dbyc to dbyo, so A calls dbyc, B calls dbye and G calls dbyo.
    /// </summary>
    internal static void DisposeHandleA(kyd* target)
    {
        dbyc((kux*) target);
    }

    internal static void DisposeHandleB(kye* target)
    {
        dbye((kuy*) target);
    }

    internal static void DisposeHandleC(kyf* target)
    {
        dbyg((kuz*) target);
    }

    internal static void DisposeHandleD(kyg* target)
    {
        dbyi((kva*) target);
    }

    internal static void DisposeHandleE(kyh* target)
    {
        dbyk((kvb*) target);
    }

    internal static void DisposeHandleF(kyi* target)
    {
        dbym((kvc*) target);
    }

    internal static void DisposeHandleG(kyj* target)
    {
        dbyo((kvd*) target);
    }

    /// <summary>
    /// The AssignBindState methods work like copy-assignment. Both pointers are reinterpreted as
    /// the same inner type and passed, target first and source second, to a cs helper, and target
    /// is returned so calls can be chained. SpecialName flags the method name as special to tools
    /// and the runtime, as with operator methods.
    /// </summary>
    [SpecialName]
    internal static lgj* AssignBindState01(lgj* target, lgj* source)
    {
        csga((lgk*) target, (lgk*) source);
        return target;
    }

    [SpecialName]
    internal static lgl* AssignBindState02(lgl* target, lgl* source)
    {
        csgd((lgm*) target, (lgm*) source);
        return target;
    }

    [SpecialName]
    internal static lgn* AssignBindState03(lgn* target, lgn* source)
    {
        csgg((lgo*) target, (lgo*) source);
        return target;
    }

    [SpecialName]
    internal static lgp* AssignBindState04(lgp* target, lgp* source)
    {
        csgj((lgq*) target, (lgq*) source);
        return target;
    }

    [SpecialName]
    internal static lgr* AssignBindState05(lgr* target, lgr* source)
    {
        csgm((lgs*) target, (lgs*) source);
        return target;
    }

    [SpecialName]
    internal static lgt* AssignBindState06(lgt* target, lgt* source)
    {
        csgp((lgu*) target, (lgu*) source);
        return target;
    }

    [SpecialName]
    internal static lgv* AssignBindState07(lgv* target, lgv* source)
    {
        csgs((lgw*) target, (lgw*) source);
        return target;
    }

    [SpecialName]
    internal static lgx* AssignBindState08(lgx* target, lgx* source)
    {
        csgv((lgy*) target, (lgy*) source);
        return target;
    }

    [SpecialName]
    internal static lgz* AssignBindState09(lgz* target, lgz* source)
    {
        csgy((lha*) target, (lha*) source);
        return target;
    }

    [SpecialName]
    internal static lhb* AssignBindState10(lhb* target, lhb* source)
    {
        cshb((lhc*) target, (lhc*) source);
        return target;
    }

    [SpecialName]
    internal static lhd* AssignBindState11(lhd* target, lhd* source)
    {
        cshe((lhe*) target, (lhe*) source);
        return target;
    }

    [SpecialName]
    internal static lhf* AssignBindState12(lhf* target, lhf* source)
    {
        cshh((lhg*) target, (lhg*) source);
        return target;
    }

    [SpecialName]
    internal static lhh* AssignBindState13(lhh* target, lhh* source)
    {
        cshk((lhi*) target, (lhi*) source);
        return target;
    }

    [SpecialName]
    internal static lhj* AssignBindState14(lhj* target, lhj* source)
    {
        cshn((lhk*) target, (lhk*) source);
        return target;
    }

    [SpecialName]
    internal static lhl* AssignBindState15(lhl* target, lhl* source)
    {
        cshq((lhm*) target, (lhm*) source);
        return target;
    }

    [SpecialName]
    internal static lhn* AssignBindState16(lhn* target, lhn* source)
    {
        csht((lho*) target, (lho*) source);
        return target;
    }

    [SpecialName]
    internal static lhp* AssignBindState17(lhp* target, lhp* source)
    {
        cshw((lhq*) target, (lhq*) source);
        return target;
    }

    [SpecialName]
    internal static lhr* AssignBindState18(lhr* target, lhr* source)
    {
        cshz((lht*) target, (lht*) source);
        return target;
    }

    [SpecialName]
    internal static lhu* AssignBindState19(lhu* target, lhu* source)
    {
        csic((lhv*) target, (lhv*) source);
        return target;
    }

    [SpecialName]
    internal static lhw* AssignBindState20(lhw* target, lhw* source)
    {
        csif((lhx*) target, (lhx*) source);
        return target;
    }

    [SpecialName]
    internal static lhy* AssignBindState21(lhy* target, lhy* source)
    {
        csii((lhz*) target, (lhz*) source);
        return target;
    }

    [SpecialName]
    internal static lia* AssignBindState22(lia* target, lia* source)
    {
        csil((lib*) target, (lib*) source);
        return target;
    }

    [SpecialName]
    internal static lic* AssignBindState23(lic* target, lic* source)
    {
        csio((lid*) target, (lid*) source);
        return target;
    }

    [SpecialName]
    internal static lie* AssignBindState24(lie* target, lie* source)
    {
        csir((lif*) target, (lif*) source);
        return target;
    }

    /// <summary>
    /// Runs ReleaseSharedCount on the object, then frees its storage only when bit 0 of flags is
    /// set. With flags 1 or 3 the block is deleted; with 0 or 2 it is kept. The pointer is returned
    /// in both cases, but after a delete it must not be dereferenced.
    /// </summary>
    internal static void* DeleteSharedCountObject(ksm* target, uint flags)
    {
        ReleaseSharedCount(target);
        if ((flags & 1u) != 0u)
        {
            // Size 8 is passed to the sized delete, so it has to equal the size these objects were
            // allocated with.
            delete((void*) target, 8u);
        }
        return (void*) target;
    }

    /// <summary>
    /// Same release-then-optional-delete sequence for ksn, driven by the same bit 0 of flags.
    /// </summary>
    internal static void* DeleteSharedCountObject(ksn* target, uint flags)
    {
        ReleaseSharedCount(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*) target, 8u);
        }
        return (void*) target;
    }

    /// <summary>
    /// Same sequence for kso. Higher bits of flags are ignored, so only the lowest bit changes the
    /// outcome.
    /// </summary>
    internal static void* DeleteSharedCountObject(kso* target, uint flags)
    {
        ReleaseSharedCount(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*) target, 8u);
        }
        return (void*) target;
    }

    /// <summary>
    /// Same sequence for ksp, using the 4-byte shared_count offset through its ReleaseSharedCount
    /// overload.
    /// </summary>
    internal static void* DeleteSharedCountObject(ksp* target, uint flags)
    {
        ReleaseSharedCount(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*) target, 8u);
        }
        return (void*) target;
    }
}
