// Stands in for the native half of the bridge: the Module1 functions (names a to l) that the
// bridge calls into the C++ runtime, boost and the engine for and that nothing in the bridge
// defines. Native memory comes from Marshal.AllocHGlobal and goes back through delete; gcroots hold
// GCHandles; reference counts count; the engine's messaging and contact-tree state is kept in
// memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// operator delete: frees a block that came from Marshal.AllocHGlobal. The size is the one the
    /// object was allocated with; the block itself knows it.
    /// </summary>
    internal static unsafe void delete(void* memory, uint size)
    {
        if (memory != null)
        {
            ForgetServiceListener((IntPtr)memory);
            // Unlike the C++ runtime's operator delete, which returns the block to the CRT heap,
            // this stub frees it with Marshal.FreeHGlobal, so a block from any other allocator
            // must never reach it; the size argument plays no part in freeing.
            Marshal.FreeHGlobal((IntPtr)memory);
        }
    }

    /// <summary>
    /// Destructor of a native value whose contents the stand-in does not know: the value is cleared.
    /// </summary>
    internal static unsafe void a<T>(T* self) where T : unmanaged
    {
        *self = default(T);
    }

    /// <summary>
    /// Copy constructor of a native value: the bytes are copied as they stand.
    /// </summary>
    internal static unsafe void a<T>(T* self, T* other) where T : unmanaged
    {
        *self = *other;
    }

    /// <summary>
    /// Deleting destructor: tears the object down, then frees its memory when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* a<T>(T* self, uint flags) where T : unmanaged
    {
        a(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, (uint)sizeof(T));
        }
        return self;
    }

    /// <summary>
    /// Deleting destructor reached through an untyped pointer: there is no known member to tear
    /// down, so only the memory is freed when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* a(void* self, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete(self, 0u);
        }
        return self;
    }

    /// <summary>
    /// Posted to the synchronization context by PostReleaseToSyncContext: releases the object on
    /// the context's thread.
    /// </summary>
    internal static unsafe void cdqa(object state)
    {
        DeleteGgpValue((kudu.ggp*)((IntPtr)state).ToPointer(), 1u);
    }

    /// <summary>
    /// Posted by PostReleaseToSyncContextAlt: releases the object on the context's thread.
    /// </summary>
    internal static unsafe void cdqb(object state)
    {
        DeleteGgqValue((kudu.ggq*)((IntPtr)state).ToPointer(), 1u);
    }

    internal static unsafe GCHandle GetGcRootHandle(msclr.GcRoot* root)
    {
        return GCHandle.FromIntPtr(root->handle);
    }

    internal static unsafe GCHandle GetWeakReference(msclr.WeakReferenceHandle* reference)
    {
        return GCHandle.FromIntPtr(reference->handle);
    }

    /// <summary>
    /// Frees the GCHandle of the gcroot at root, if it holds one, and clears the root.
    /// </summary>
    private static unsafe void FreeGcRoot(void* root)
    {
        IntPtr handle = *(IntPtr*)root;
        if (handle != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(handle).Free();
            *(IntPtr*)root = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Destructor of a shared pointer's count block.
    /// </summary>
    internal static unsafe void DestroyRefCount(std._Ref_count_base* count)
    {
        *count = default(std._Ref_count_base);
    }

    /// <summary>
    /// Drops one strong reference; the last one also drops the weak count the strong ones share,
    /// and the block is freed when no reference is left.
    /// </summary>
    internal static unsafe void cxvi(std._Ref_count_base* count)
    {
        // MSVC's _Ref_count_base::_Decref destroys the owned object through the virtual _Destroy
        // when the use count reaches zero and only then drops the weak count; this stub skips that
        // step and frees the block through delete rather than the virtual _Delete_this. With _Uses
        // 1 and _Weaks 1, both reach 0 and the block is freed; with _Weaks 2, meaning a weak
        // pointer is still alive, _Weaks drops to 1 and the block stays.
        if (Interlocked.Decrement(ref count->_Uses) == 0 && Interlocked.Decrement(ref count->_Weaks) == 0)
        {
            delete(count, (uint)sizeof(std._Ref_count_base));
        }
    }

    /// <summary>
    /// Destructor of a boost count block.
    /// </summary>
    internal static unsafe void cxyt(boost.detail.sp_counted_base* count)
    {
        *count = default(boost.detail.sp_counted_base);
    }

    /// <summary>
    /// Destructor of a boost shared count: drops the reference it holds on its block, freeing the
    /// block when no reference is left.
    /// </summary>
    internal static unsafe void cxyu(boost.detail.shared_count* count)
    {
        boost.detail.sp_counted_base* block = count->pi_;
        // Boost's sp_counted_base::release calls dispose() to destroy the owned object when
        // use_count_ reaches zero, then weak_release(), which calls the virtual destroy() when
        // weak_count_ reaches zero; this stub skips dispose() entirely and frees the block through
        // delete instead of destroy(). As in boost, a null pi_ releases nothing.
        if (block != null && Interlocked.Decrement(ref block->use_count_) == 0 && Interlocked.Decrement(ref block->weak_count_) == 0)
        {
            delete(block, (uint)sizeof(boost.detail.sp_counted_base));
        }
    }

    internal static unsafe string bwsn(std.NativeString* text)
    {
        if (text->data == IntPtr.Zero)
        {
            return string.Empty;
        }
        return new string((char*)text->data, 0, text->length);
    }

    internal static unsafe void DestroyNativeString(std.NativeString* text)
    {
        if (text->data != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(text->data);
        }
        *text = default(std.NativeString);
    }

    internal static unsafe uint GetStringLength(std.NativeCharString* text)
    {
        return text->length;
    }

    internal static unsafe sbyte* GetCharData(std.NativeCharString* text)
    {
        return (sbyte*)text->data;
    }

    /// <summary>
    /// Two connection handles are the same connection when they hold the same native connection.
    /// </summary>
    internal static unsafe bool dcc(PageHandle* first, PageHandle* second)
    {
        return *(void**)first == *(void**)second;
    }

    internal static unsafe draretix.Field* cxnx(std.FieldBase* self)
    {
        return self == null ? null : *(draretix.Field**)self;
    }

    /// <summary>
    /// The entity a shared pointer holds; two entities are equal when this is the same.
    /// </summary>
    internal static unsafe void* cxpf(std.EntityBase* self)
    {
        return self == null ? null : *(void**)self;
    }

    /// <summary>
    /// The engine's contact tree: whether each entity's node is expanded, by entity.
    /// </summary>
    private static readonly Dictionary<IntPtr, bool> expandedEntities = new Dictionary<IntPtr, bool>();

    internal static unsafe void dcmc(std.EntitySharedPtr* entity, bool expanded)
    {
        lock (expandedEntities)
        {
            expandedEntities[(IntPtr)cxpf((std.EntityBase*)entity)] = expanded;
        }
    }

    /// <summary>
    /// Whether the entity comes from the CynorenX directory. The stand-in engine has no such
    /// directory, so none of its entities does.
    /// </summary>
    internal static unsafe bool cxvm(std.EntitySharedPtr* entity)
    {
        return false;
    }

    /// <summary>
    /// The engine's messaging state: whether the messages window is shown and which conversation
    /// is selected in it.
    /// </summary>
    private static bool messagesShown;
    private static long selectedConversation;

    internal static void damu()
    {
        messagesShown = true;
    }

    internal static void damm(long conversationId)
    {
        messagesShown = true;
        selectedConversation = conversationId;
    }

    /// <summary>
    /// IM, SMS and group chat are offered by the engine's signed-in accounts; the stand-in engine
    /// signs no account in, so none of them is available.
    /// </summary>
    internal static bool damg()
    {
        return false;
    }

    internal static bool damf()
    {
        return false;
    }

    internal static bool dame()
    {
        return false;
    }

    /// <summary>
    /// An account's status changed; the stand-in engine keeps no per-account state to update.
    /// </summary>
    internal static unsafe void b(blq* account)
    {
    }

    // Constructors and destructors of native objects the stand-in gives no members: construction and
    // teardown leave the object zeroed.

    internal static unsafe void b(CursorBlock* self)
    {
        *self = default(CursorBlock);
    }

    internal static unsafe void b(MarkerBlock* self)
    {
        *self = default(MarkerBlock);
    }

    internal static unsafe void b(NativeLoader* self)
    {
        *self = default(NativeLoader);
    }

    internal static unsafe void b(RegionBlock* self)
    {
        *self = default(RegionBlock);
    }

    internal static unsafe void bwut(std.FieldBase* self)
    {
        *self = default(std.FieldBase);
    }

    internal static unsafe void bxew(std.bbs* self)
    {
        *self = default(std.bbs);
    }

    internal static unsafe void bxlr(std.biv* self)
    {
        *self = default(std.biv);
    }

    internal static unsafe void canp(boost.signals2.detail.erd* self)
    {
        *self = default(boost.signals2.detail.erd);
    }

    internal static unsafe void carg(boost.signals2.detail.eqo.invocation_state* self)
    {
        *self = default(boost.signals2.detail.eqo.invocation_state);
    }

    internal static unsafe void cark(boost.signals2.detail.eqo* self)
    {
        *self = default(boost.signals2.detail.eqo);
    }

    internal static unsafe void caxw(CPCAPI2.HTTPClient.StringPair* self)
    {
        *self = default(CPCAPI2.HTTPClient.StringPair);
    }

    internal static unsafe void cbwt(std.fir* self)
    {
        *self = default(std.fir);
    }

    internal static unsafe void cdqn(kudu.ggp* self)
    {
        *self = default(kudu.ggp);
    }

    internal static unsafe void cdqo(kudu.ggq* self)
    {
        *self = default(kudu.ggq);
    }

    internal static unsafe void cdsa(kudu.ggn* self)
    {
        *self = default(kudu.ggn);
    }

    internal static unsafe void cdsb(kudu.ggm* self)
    {
        *self = default(kudu.ggm);
    }

    internal static unsafe void cdsc(kudu.ggl* self)
    {
        *self = default(kudu.ggl);
    }

    internal static unsafe void cdsd(kudu.ggk* self)
    {
        *self = default(kudu.ggk);
    }

    internal static unsafe void cdse(kudu.ggj* self)
    {
        *self = default(kudu.ggj);
    }

    internal static unsafe void cdsf(kudu.ggi* self)
    {
        *self = default(kudu.ggi);
    }

    internal static unsafe void cdsg(kudu.ggh* self)
    {
        *self = default(kudu.ggh);
    }

    internal static unsafe void cdsh(kudu.ggg* self)
    {
        *self = default(kudu.ggg);
    }

    internal static unsafe void cdsi(kudu.gge* self)
    {
        *self = default(kudu.gge);
    }

    internal static unsafe void cdsj(kudu.ggd* self)
    {
        *self = default(kudu.ggd);
    }

    internal static unsafe void cdsk(kudu.ggc* self)
    {
        *self = default(kudu.ggc);
    }

    internal static unsafe void cdsl(kudu.ggb* self)
    {
        *self = default(kudu.ggb);
    }

    internal static unsafe void cdsm(kudu.gga* self)
    {
        *self = default(kudu.gga);
    }

    internal static unsafe void cdsn(kudu.gfz* self)
    {
        *self = default(kudu.gfz);
    }

    internal static unsafe void cdso(kudu.gfy* self)
    {
        *self = default(kudu.gfy);
    }

    internal static unsafe void cdsp(kudu.gfx* self)
    {
        *self = default(kudu.gfx);
    }

    internal static unsafe void cecw(boost.signals2.goq* self)
    {
        *self = default(boost.signals2.goq);
    }

    internal static unsafe void ceeu(kudu.gof* self)
    {
        *self = default(kudu.gof);
    }

    internal static unsafe void cefc(boost.signals2.detail.gpl.invocation_state* self)
    {
        *self = default(boost.signals2.detail.gpl.invocation_state);
    }

    internal static unsafe void cefk(boost.signals2.detail.gpx* self)
    {
        *self = default(boost.signals2.detail.gpx);
    }

    internal static unsafe void cfga(CPCAPI2.XmppAccount.XmppStorageData* self)
    {
        *self = default(CPCAPI2.XmppAccount.XmppStorageData);
    }

    internal static unsafe void ClearCollection(NativeCollectionStorage* self)
    {
        *self = default(NativeCollectionStorage);
    }

    internal static unsafe void cqqv(kudu.jrv* self)
    {
        *self = default(kudu.jrv);
    }

    internal static unsafe void cqqw(kudu.jru* self)
    {
        *self = default(kudu.jru);
    }

    internal static unsafe void cqrh(NativeInterop.PhoneNumberStorageHelper* self)
    {
        *self = default(NativeInterop.PhoneNumberStorageHelper);
    }

    internal static unsafe void crbi(boost.signals2.kft* self)
    {
        *self = default(boost.signals2.kft);
    }

    internal static unsafe void crbj(boost.signals2.kfu* self)
    {
        *self = default(boost.signals2.kfu);
    }

    internal static unsafe void crdr(kudu.cjk* self)
    {
        *self = default(kudu.cjk);
    }

    internal static unsafe void crds(kudu.cjj* self)
    {
        *self = default(kudu.cjj);
    }

    internal static unsafe void cred(boost.signals2.detail.kga.invocation_state* self)
    {
        *self = default(boost.signals2.detail.kga.invocation_state);
    }

    internal static unsafe void cree(boost.signals2.detail.kfz.invocation_state* self)
    {
        *self = default(boost.signals2.detail.kfz.invocation_state);
    }

    internal static unsafe void cret(boost.signals2.detail.kgg* self)
    {
        *self = default(boost.signals2.detail.kgg);
    }

    internal static unsafe void creu(boost.signals2.detail.kgi* self)
    {
        *self = default(boost.signals2.detail.kgi);
    }

    internal static unsafe void crew(boost.signals2.kmt* self)
    {
        *self = default(boost.signals2.kmt);
    }

    internal static unsafe void crgd(boost.signals2.detail.kmx.invocation_state* self)
    {
        *self = default(boost.signals2.detail.kmx.invocation_state);
    }

    internal static unsafe void crgl(boost.signals2.detail.knb* self)
    {
        *self = default(boost.signals2.detail.knb);
    }

    internal static unsafe void ctuk(boost.signals2.lve* self)
    {
        *self = default(boost.signals2.lve);
    }

    internal static unsafe void ctul(boost.signals2.lvf* self)
    {
        *self = default(boost.signals2.lvf);
    }

    internal static unsafe void ctvf(boost.signals2.lvp* self)
    {
        *self = default(boost.signals2.lvp);
    }

    internal static unsafe void ctvg(boost.signals2.lvq* self)
    {
        *self = default(boost.signals2.lvq);
    }

    internal static unsafe void ctvh(boost.signals2.lvr* self)
    {
        *self = default(boost.signals2.lvr);
    }

    internal static unsafe void ctvi(boost.signals2.lvs* self)
    {
        *self = default(boost.signals2.lvs);
    }

    internal static unsafe void ctwa(boost.lwm* self)
    {
        *self = default(boost.lwm);
    }

    internal static unsafe void ctwb(boost.lwn* self)
    {
        *self = default(boost.lwn);
    }

    internal static unsafe void ctwk(boost.lxe* self)
    {
        *self = default(boost.lxe);
    }

    internal static unsafe void ctwl(boost.lxf* self)
    {
        *self = default(boost.lxf);
    }

    internal static unsafe void ctwm(boost.lxg* self)
    {
        *self = default(boost.lxg);
    }

    internal static unsafe void ctwn(boost.lxh* self)
    {
        *self = default(boost.lxh);
    }

    internal static unsafe void ctwx(std.lye* self)
    {
        *self = default(std.lye);
    }

    internal static unsafe void ctwz(std.lyh* self)
    {
        *self = default(std.lyh);
    }

    internal static unsafe void cucj(kudu.gmf* self)
    {
        *self = default(kudu.gmf);
    }

    internal static unsafe void cuck(kudu.gme* self)
    {
        *self = default(kudu.gme);
    }

    internal static unsafe void cucl(kudu.gmd* self)
    {
        *self = default(kudu.gmd);
    }

    internal static unsafe void cucm(kudu.gmc* self)
    {
        *self = default(kudu.gmc);
    }

    internal static unsafe void cucn(kudu.gmb* self)
    {
        *self = default(kudu.gmb);
    }

    internal static unsafe void cuds(boost.signals2.detail.lwl.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lwl.invocation_state);
    }

    internal static unsafe void cudt(boost.signals2.detail.lwk.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lwk.invocation_state);
    }

    internal static unsafe void cudu(boost.signals2.detail.lwj.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lwj.invocation_state);
    }

    internal static unsafe void cudv(boost.signals2.detail.lwi.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lwi.invocation_state);
    }

    internal static unsafe void cudw(boost.signals2.detail.lwa.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lwa.invocation_state);
    }

    internal static unsafe void cudx(boost.signals2.detail.lvz.invocation_state* self)
    {
        *self = default(boost.signals2.detail.lvz.invocation_state);
    }

    internal static unsafe void cufo(boost.signals2.detail.lxj* self)
    {
        *self = default(boost.signals2.detail.lxj);
    }

    internal static unsafe void cufp(boost.signals2.detail.lxl* self)
    {
        *self = default(boost.signals2.detail.lxl);
    }

    internal static unsafe void cufq(boost.signals2.detail.lxn* self)
    {
        *self = default(boost.signals2.detail.lxn);
    }

    internal static unsafe void cufr(boost.signals2.detail.lxp* self)
    {
        *self = default(boost.signals2.detail.lxp);
    }

    internal static unsafe void cufs(boost.signals2.detail.lwt* self)
    {
        *self = default(boost.signals2.detail.lwt);
    }

    internal static unsafe void cuft(boost.signals2.detail.lwv* self)
    {
        *self = default(boost.signals2.detail.lwv);
    }

    internal static unsafe void cuko(boost.signals2.mrh* self)
    {
        *self = default(boost.signals2.mrh);
    }

    internal static unsafe void cukp(boost.signals2.mri* self)
    {
        *self = default(boost.signals2.mri);
    }

    internal static unsafe void cukq(boost.signals2.mrj* self)
    {
        *self = default(boost.signals2.mrj);
    }

    internal static unsafe void cuob(kudu.kaw* self)
    {
        *self = default(kudu.kaw);
    }

    internal static unsafe void cuoc(kudu.kav* self)
    {
        *self = default(kudu.kav);
    }

    internal static unsafe void cuod(kudu.kau* self)
    {
        *self = default(kudu.kau);
    }

    internal static unsafe void cuoe(kudu.kat* self)
    {
        *self = default(kudu.kat);
    }

    internal static unsafe void cuof(kudu.kas* self)
    {
        *self = default(kudu.kas);
    }

    internal static unsafe void cuog(kudu.kar* self)
    {
        *self = default(kudu.kar);
    }

    internal static unsafe void cuow(boost.signals2.detail.mrs.invocation_state* self)
    {
        *self = default(boost.signals2.detail.mrs.invocation_state);
    }

    internal static unsafe void cuox(boost.signals2.detail.mrr.invocation_state* self)
    {
        *self = default(boost.signals2.detail.mrr.invocation_state);
    }

    internal static unsafe void cuoy(boost.signals2.detail.mrq.invocation_state* self)
    {
        *self = default(boost.signals2.detail.mrq.invocation_state);
    }

    internal static unsafe void cupu(boost.signals2.detail.msa* self)
    {
        *self = default(boost.signals2.detail.msa);
    }

    internal static unsafe void cupv(boost.signals2.detail.msc* self)
    {
        *self = default(boost.signals2.detail.msc);
    }

    internal static unsafe void cupw(boost.signals2.detail.mse* self)
    {
        *self = default(boost.signals2.detail.mse);
    }

    internal static unsafe void cven(kudu.glw* self)
    {
        *self = default(kudu.glw);
    }

    internal static unsafe void cveo(kudu.glv* self)
    {
        *self = default(kudu.glv);
    }

    internal static unsafe void cvep(kudu.glu* self)
    {
        *self = default(kudu.glu);
    }

    internal static unsafe void cveq(kudu.glt* self)
    {
        *self = default(kudu.glt);
    }

    internal static unsafe void cver(kudu.gls* self)
    {
        *self = default(kudu.gls);
    }

    internal static unsafe void cvwt(winrtnotifications.ToastParams* self)
    {
        *self = default(winrtnotifications.ToastParams);
    }

    internal static unsafe void cxqe(LocatorCollectionBase* self)
    {
        *self = default(LocatorCollectionBase);
    }

    internal static unsafe void cxql(EntityCollectionBase* self)
    {
        *self = default(EntityCollectionBase);
    }

    internal static unsafe void cxqu(FieldCollectionBase* self)
    {
        *self = default(FieldCollectionBase);
    }

    internal static unsafe void cxra(TagCollectionBase* self)
    {
        *self = default(TagCollectionBase);
    }

    internal static unsafe void cxyi(boost.function_base* self)
    {
        *self = default(boost.function_base);
    }

    internal static unsafe void cybl(cpc.@string* self)
    {
        *self = default(cpc.@string);
    }

    internal static unsafe void cyis(std.NativeBuffer* self)
    {
        *self = default(std.NativeBuffer);
    }

    internal static unsafe void cyjg(std.NativeRefCounted* self)
    {
        *self = default(std.NativeRefCounted);
    }

    internal static unsafe void cynm(std.CallHistoryItemSharedPtr* self)
    {
        *self = default(std.CallHistoryItemSharedPtr);
    }

    internal static unsafe void cynv(std.bip* self)
    {
        *self = default(std.bip);
    }

    internal static unsafe void cyom(PttChannelCollectionNative* self)
    {
        *self = default(PttChannelCollectionNative);
    }

    internal static unsafe void cyou(LastCallsIconCollectionNative* self)
    {
        *self = default(LastCallsIconCollectionNative);
    }

    internal static unsafe void cyoy(CallHistoryRecordCollectionNative* self)
    {
        *self = default(CallHistoryRecordCollectionNative);
    }

    internal static unsafe void cypc(RecordingItemCollectionNative* self)
    {
        *self = default(RecordingItemCollectionNative);
    }

    internal static unsafe void cypm(SpaceItemCollectionNative* self)
    {
        *self = default(SpaceItemCollectionNative);
    }

    internal static unsafe void cywp(CPCAPI2.RemoteSync.RemoteSyncItem* self)
    {
        *self = default(CPCAPI2.RemoteSync.RemoteSyncItem);
    }

    internal static unsafe void cyyg(std.emm* self)
    {
        *self = default(std.emm);
    }

    internal static unsafe void cyyj(std.emc* self)
    {
        *self = default(std.emc);
    }

    internal static unsafe void czap(std.epv* self)
    {
        *self = default(std.epv);
    }

    internal static unsafe void czee(CPCAPI2.RemoteSync.RemoteSyncReaction* self)
    {
        *self = default(CPCAPI2.RemoteSync.RemoteSyncReaction);
    }

    internal static unsafe void czep(std.evb* self)
    {
        *self = default(std.evb);
    }

    internal static unsafe void czeq(std.evj* self)
    {
        *self = default(std.evj);
    }

    /// <summary>
    /// Boost's signals2 mutex destructor releases its underlying system lock, such as a Windows
    /// critical section; this stub only zeroes the bytes and releases nothing.
    /// </summary>
    internal static unsafe void czes(boost.signals2.mutex* self)
    {
        *self = default(boost.signals2.mutex);
    }

    internal static unsafe void czet(std.eyj* self)
    {
        *self = default(std.eyj);
    }

    internal static unsafe void czew(std.eyo* self)
    {
        *self = default(std.eyo);
    }

    internal static unsafe void czfq(std.fep* self)
    {
        *self = default(std.fep);
    }

    internal static unsafe void czfw(std.ffh* self)
    {
        *self = default(std.ffh);
    }

    internal static unsafe void czgh(std.ffi* self)
    {
        *self = default(std.ffi);
    }

    internal static unsafe void czgi(std.ffx* self)
    {
        *self = default(std.ffx);
    }

    internal static unsafe void czgj(std.ffy* self)
    {
        *self = default(std.ffy);
    }

    internal static unsafe void czgs(std.fgm* self)
    {
        *self = default(std.fgm);
    }

    internal static unsafe void czhq(std.ffw* self)
    {
        *self = default(std.ffw);
    }

    internal static unsafe void czhr(std.fhu* self)
    {
        *self = default(std.fhu);
    }

    internal static unsafe void czhs(std.fio* self)
    {
        *self = default(std.fio);
    }

    internal static unsafe void czia(std.fit* self)
    {
        *self = default(std.fit);
    }

    internal static unsafe void czik(std.fka* self)
    {
        *self = default(std.fka);
    }

    internal static unsafe void czil(std.fkc* self)
    {
        *self = default(std.fkc);
    }

    internal static unsafe void czja(std.flr* self)
    {
        *self = default(std.flr);
    }

    internal static unsafe void czjc(std.flt* self)
    {
        *self = default(std.flt);
    }

    internal static unsafe void czku(std.fkb* self)
    {
        *self = default(std.fkb);
    }

    internal static unsafe void czkv(std.fjz* self)
    {
        *self = default(std.fjz);
    }

    internal static unsafe void czkw(std.fpj* self)
    {
        *self = default(std.fpj);
    }

    internal static unsafe void czkx(std.fpm* self)
    {
        *self = default(std.fpm);
    }

    internal static unsafe void czlc(std.frt* self)
    {
        *self = default(std.frt);
    }

    internal static unsafe void czlf(std.frw* self)
    {
        *self = default(std.frw);
    }

    internal static unsafe void czlg(std.frx* self)
    {
        *self = default(std.frx);
    }

    internal static unsafe void czlv(std.fta* self)
    {
        *self = default(std.fta);
    }

    internal static unsafe void czly(std.ftc* self)
    {
        *self = default(std.ftc);
    }

    internal static unsafe void cznv(std.frv* self)
    {
        *self = default(std.frv);
    }

    internal static unsafe void cznw(std.frs* self)
    {
        *self = default(std.frs);
    }

    internal static unsafe void cznx(std.frr* self)
    {
        *self = default(std.frr);
    }

    internal static unsafe void czny(std.fru* self)
    {
        *self = default(std.fru);
    }

    internal static unsafe void cznz(std.fvw* self)
    {
        *self = default(std.fvw);
    }

    internal static unsafe void czoa(std.fvz* self)
    {
        *self = default(std.fvz);
    }

    internal static unsafe void czob(std.fxi* self)
    {
        *self = default(std.fxi);
    }

    internal static unsafe void czoe(std.fxs* self)
    {
        *self = default(std.fxs);
    }

    internal static unsafe void czoh(std.fxu* self)
    {
        *self = default(std.fxu);
    }

    internal static unsafe void czos(std.fyk* self)
    {
        *self = default(std.fyk);
    }

    internal static unsafe void czpu(std.fxr* self)
    {
        *self = default(std.fxr);
    }

    internal static unsafe void czpv(std.fxt* self)
    {
        *self = default(std.fxt);
    }

    internal static unsafe void czpw(std.fzz* self)
    {
        *self = default(std.fzz);
    }

    internal static unsafe void czqa(std.gbl* self)
    {
        *self = default(std.gbl);
    }

    internal static unsafe void czqc(std.gbm* self)
    {
        *self = default(std.gbm);
    }

    internal static unsafe void czqd(std.gbn* self)
    {
        *self = default(std.gbn);
    }

    internal static unsafe void czqg(std.gbp* self)
    {
        *self = default(std.gbp);
    }

    internal static unsafe void czqh(std.gbq* self)
    {
        *self = default(std.gbq);
    }

    internal static unsafe void czqt(std.gco* self)
    {
        *self = default(std.gco);
    }

    internal static unsafe void czrx(std.gbk* self)
    {
        *self = default(std.gbk);
    }

    internal static unsafe void czry(std.gbo* self)
    {
        *self = default(std.gbo);
    }

    internal static unsafe void czrz(std.gei* self)
    {
        *self = default(std.gei);
    }

    internal static unsafe void czsb(std.erb* self)
    {
        *self = default(std.erb);
    }

    internal static unsafe void czse(std.gfu* self)
    {
        *self = default(std.gfu);
    }

    internal static unsafe void czsf(std.NativeConversation* self)
    {
        *self = default(std.NativeConversation);
    }

    internal static unsafe void czsg(std.gfv* self)
    {
        *self = default(std.gfv);
    }

    internal static unsafe void czsh(std.ggf* self)
    {
        *self = default(std.ggf);
    }

    internal static unsafe void czsi(std.biq* self)
    {
        *self = default(std.biq);
    }

    internal static unsafe void czsy(std.gih* self)
    {
        *self = default(std.gih);
    }

    internal static unsafe void czua(std.gft* self)
    {
        *self = default(std.gft);
    }

    internal static unsafe void czub(std.ggo* self)
    {
        *self = default(std.ggo);
    }

    internal static unsafe void czuc(std.gkd* self)
    {
        *self = default(std.gkd);
    }

    internal static unsafe void czue(std.gmj* self)
    {
        *self = default(std.gmj);
    }

    internal static unsafe void czul(std.ewo* self)
    {
        *self = default(std.ewo);
    }

    internal static unsafe void czvh(std.gmi* self)
    {
        *self = default(std.gmi);
    }

    internal static unsafe void czvi(std.gnm* self)
    {
        *self = default(std.gnm);
    }

    internal static unsafe void czvk(std.gnx* self)
    {
        *self = default(std.gnx);
    }

    internal static unsafe void czvq(std.goh* self)
    {
        *self = default(std.goh);
    }

    internal static unsafe void czvr(std.goi* self)
    {
        *self = default(std.goi);
    }

    internal static unsafe void czwc(boost.gpd* self)
    {
        *self = default(boost.gpd);
    }

    internal static unsafe void czwd(std.gpe* self)
    {
        *self = default(std.gpe);
    }

    internal static unsafe void czwv(std.gqe* self)
    {
        *self = default(std.gqe);
    }

    internal static unsafe void czww(std.gqo* self)
    {
        *self = default(std.gqo);
    }

    internal static unsafe void czxi(std.gri* self)
    {
        *self = default(std.gri);
    }

    internal static unsafe void czxj(std.gqg* self)
    {
        *self = default(std.gqg);
    }

    internal static unsafe void czxl(std.gog* self)
    {
        *self = default(std.gog);
    }

    internal static unsafe void czxm(std.gsv* self)
    {
        *self = default(std.gsv);
    }

    internal static unsafe void czxp(std.guk* self)
    {
        *self = default(std.guk);
    }

    internal static unsafe void czya(std.gul* self)
    {
        *self = default(std.gul);
    }

    internal static unsafe void czyb(std.guv* self)
    {
        *self = default(std.guv);
    }

    internal static unsafe void czym(std.guw* self)
    {
        *self = default(std.guw);
    }

    internal static unsafe void czyn(std.gve* self)
    {
        *self = default(std.gve);
    }

    internal static unsafe void czyq(std.gvi* self)
    {
        *self = default(std.gvi);
    }

    internal static unsafe void czyt(std.gvl* self)
    {
        *self = default(std.gvl);
    }

    internal static unsafe void czyy(std.gvo* self)
    {
        *self = default(std.gvo);
    }

    internal static unsafe void czzb(std.gvz* self)
    {
        *self = default(std.gvz);
    }

    internal static unsafe void czzc(std.gvx* self)
    {
        *self = default(std.gvx);
    }

    internal static unsafe void daaf(std.gvy* self)
    {
        *self = default(std.gvy);
    }

    internal static unsafe void daag(std.gwa* self)
    {
        *self = default(std.gwa);
    }

    internal static unsafe void daah(std.gxc* self)
    {
        *self = default(std.gxc);
    }

    internal static unsafe void daas(std.gxd* self)
    {
        *self = default(std.gxd);
    }

    internal static unsafe void daau(std.gxw* self)
    {
        *self = default(std.gxw);
    }

    internal static unsafe void dabf(std.gxx* self)
    {
        *self = default(std.gxx);
    }

    internal static unsafe void dabi(std.gyl* self)
    {
        *self = default(std.gyl);
    }

    internal static unsafe void dabl(std.gys* self)
    {
        *self = default(std.gys);
    }

    internal static unsafe void daby(std.gyt* self)
    {
        *self = default(std.gyt);
    }

    internal static unsafe void daef(std.NativeObjectDeleter* self)
    {
        *self = default(std.NativeObjectDeleter);
    }

    internal static unsafe void dafb(std.NativeSharedPointerDeleter* self)
    {
        *self = default(std.NativeSharedPointerDeleter);
    }

    internal static unsafe void dags(hfw* self)
    {
        *self = default(hfw);
    }

    internal static unsafe void dagy(hft* self)
    {
        *self = default(hft);
    }

    internal static unsafe void dbpq(std.SharedObject* self)
    {
        *self = default(std.SharedObject);
    }

    internal static unsafe void dbps(std.jsb* self)
    {
        *self = default(std.jsb);
    }

    internal static unsafe void dbpw(std.NativeToastObject* self)
    {
        *self = default(std.NativeToastObject);
    }

    internal static unsafe void dbpy(std.NativeVideoServiceObject* self)
    {
        *self = default(std.NativeVideoServiceObject);
    }

    internal static unsafe void dbqc(std.NativeSettingsObject* self)
    {
        *self = default(std.NativeSettingsObject);
    }

    internal static unsafe void dbqe(std.NativeOutlookProviderObject* self)
    {
        *self = default(std.NativeOutlookProviderObject);
    }

    internal static unsafe void dbqp(std.jwh* self)
    {
        *self = default(std.jwh);
    }

    internal static unsafe void dbqq(std.jwi* self)
    {
        *self = default(std.jwi);
    }

    internal static unsafe void dbqx(std.jvw* self)
    {
        *self = default(std.jvw);
    }

    internal static unsafe void dbqy(std.jvy* self)
    {
        *self = default(std.jvy);
    }

    internal static unsafe void dbrf(std.kcc* self)
    {
        *self = default(std.kcc);
    }

    internal static unsafe void dbrg(std.kcd* self)
    {
        *self = default(std.kcd);
    }

    internal static unsafe void dbrn(NativeInterop.PhoneNumberDisplayHelper* self)
    {
        *self = default(NativeInterop.PhoneNumberDisplayHelper);
    }

    internal static unsafe void dbrz(std.cch* self)
    {
        *self = default(std.cch);
    }

    internal static unsafe void dbsd(boost.kfx* self)
    {
        *self = default(boost.kfx);
    }

    internal static unsafe void dbsf(boost.kfy* self)
    {
        *self = default(boost.kfy);
    }

    internal static unsafe void dbsi(std.kgr* self)
    {
        *self = default(std.kgr);
    }

    internal static unsafe void dbsj(std.kgs* self)
    {
        *self = default(std.kgs);
    }

    internal static unsafe void dbsk(std.khl* self)
    {
        *self = default(std.khl);
    }

    internal static unsafe void dbsl(std.khn* self)
    {
        *self = default(std.khn);
    }

    internal static unsafe void dbst(std.kij* self)
    {
        *self = default(std.kij);
    }

    internal static unsafe void dbsu(std.kil* self)
    {
        *self = default(std.kil);
    }

    internal static unsafe void dbsv(std.kgv* self)
    {
        *self = default(std.kgv);
    }

    internal static unsafe void dbsx(std.kgw* self)
    {
        *self = default(std.kgw);
    }

    internal static unsafe void dbtd(std.kmr* self)
    {
        *self = default(std.kmr);
    }

    internal static unsafe void dbth(boost.kmw* self)
    {
        *self = default(boost.kmw);
    }

    internal static unsafe void dbtj(std.kng* self)
    {
        *self = default(std.kng);
    }

    internal static unsafe void dbtk(std.knq* self)
    {
        *self = default(std.knq);
    }

    internal static unsafe void dbtp(std.koc* self)
    {
        *self = default(std.koc);
    }

    internal static unsafe void dbtq(std.kni* self)
    {
        *self = default(std.kni);
    }

    internal static unsafe void dbty(std.kpu* self)
    {
        *self = default(std.kpu);
    }

    internal static unsafe void dbup(std.NativeSettingsEventHandler* self)
    {
        *self = default(std.NativeSettingsEventHandler);
    }

    internal static unsafe void dbur(boost.krr* self)
    {
        *self = default(boost.krr);
    }

    internal static unsafe void dbut(boost.krs* self)
    {
        *self = default(boost.krs);
    }

    internal static unsafe void dbuv(boost.krt* self)
    {
        *self = default(boost.krt);
    }

    internal static unsafe void dbux(boost.kru* self)
    {
        *self = default(boost.kru);
    }

    internal static unsafe void dbuz(boost.krv* self)
    {
        *self = default(boost.krv);
    }

    internal static unsafe void dbvb(boost.krw* self)
    {
        *self = default(boost.krw);
    }

    internal static unsafe void dbvd(boost.krx* self)
    {
        *self = default(boost.krx);
    }

    internal static unsafe void dbvl(kuj* self)
    {
        *self = default(kuj);
    }

    internal static unsafe void dbvm(kuk* self)
    {
        *self = default(kuk);
    }

    internal static unsafe void dbvn(kul* self)
    {
        *self = default(kul);
    }

    internal static unsafe void dbvo(kum* self)
    {
        *self = default(kum);
    }

    internal static unsafe void dbvp(kun* self)
    {
        *self = default(kun);
    }

    internal static unsafe void dbvq(kuo* self)
    {
        *self = default(kuo);
    }

    internal static unsafe void dbvr(kup* self)
    {
        *self = default(kup);
    }

    internal static unsafe void dbvs(kxb* self)
    {
        *self = default(kxb);
    }

    internal static unsafe void dbvt(kxd* self)
    {
        *self = default(kxd);
    }

    internal static unsafe void dbvu(kxf* self)
    {
        *self = default(kxf);
    }

    internal static unsafe void dbvv(kxh* self)
    {
        *self = default(kxh);
    }

    internal static unsafe void dbvw(kxj* self)
    {
        *self = default(kxj);
    }

    internal static unsafe void dbvx(kxl* self)
    {
        *self = default(kxl);
    }

    internal static unsafe void dbvy(kxn* self)
    {
        *self = default(kxn);
    }

    internal static unsafe void dbxv(las* self)
    {
        *self = default(las);
    }

    internal static unsafe void dbxw(lau* self)
    {
        *self = default(lau);
    }

    internal static unsafe void dbxx(law* self)
    {
        *self = default(law);
    }

    internal static unsafe void dbxy(lay* self)
    {
        *self = default(lay);
    }

    internal static unsafe void dbxz(lba* self)
    {
        *self = default(lba);
    }

    internal static unsafe void dbya(lbc* self)
    {
        *self = default(lbc);
    }

    internal static unsafe void dbyb(lbe* self)
    {
        *self = default(lbe);
    }

    internal static unsafe void dbyc(kux* self)
    {
        *self = default(kux);
    }

    internal static unsafe void dbye(kuy* self)
    {
        *self = default(kuy);
    }

    internal static unsafe void dbyg(kuz* self)
    {
        *self = default(kuz);
    }

    internal static unsafe void dbyi(kva* self)
    {
        *self = default(kva);
    }

    internal static unsafe void dbyk(kvb* self)
    {
        *self = default(kvb);
    }

    internal static unsafe void dbym(kvc* self)
    {
        *self = default(kvc);
    }

    internal static unsafe void dbyo(kvd* self)
    {
        *self = default(kvd);
    }

    internal static unsafe void dccd(std.lys* self)
    {
        *self = default(std.lys);
    }

    internal static unsafe void dcce(std.lyt* self)
    {
        *self = default(std.lyt);
    }

    internal static unsafe void dcch(std.lzy* self)
    {
        *self = default(std.lzy);
    }

    internal static unsafe void dcci(std.maa* self)
    {
        *self = default(std.maa);
    }

    internal static unsafe void dccj(std.may* self)
    {
        *self = default(std.may);
    }

    internal static unsafe void dcck(std.mba* self)
    {
        *self = default(std.mba);
    }

    internal static unsafe void dccl(std.mbc* self)
    {
        *self = default(std.mbc);
    }

    internal static unsafe void dccm(std.mbe* self)
    {
        *self = default(std.mbe);
    }

    internal static unsafe void dcdv(std.mdn* self)
    {
        *self = default(std.mdn);
    }

    internal static unsafe void dcdw(std.mdp* self)
    {
        *self = default(std.mdp);
    }

    internal static unsafe void dcdx(std.mdr* self)
    {
        *self = default(std.mdr);
    }

    internal static unsafe void dcdy(std.mdt* self)
    {
        *self = default(std.mdt);
    }

    internal static unsafe void dcdz(std.mdv* self)
    {
        *self = default(std.mdv);
    }

    internal static unsafe void dcea(std.mdx* self)
    {
        *self = default(std.mdx);
    }

    internal static unsafe void dceb(std.lxu* self)
    {
        *self = default(std.lxu);
    }

    internal static unsafe void dced(std.lxv* self)
    {
        *self = default(std.lxv);
    }

    internal static unsafe void dcef(std.lzg* self)
    {
        *self = default(std.lzg);
    }

    internal static unsafe void dceh(std.lzh* self)
    {
        *self = default(std.lzh);
    }

    internal static unsafe void dcej(std.lzi* self)
    {
        *self = default(std.lzi);
    }

    internal static unsafe void dcel(std.lzj* self)
    {
        *self = default(std.lzj);
    }

    internal static unsafe void dcfb(boost.mrn* self)
    {
        *self = default(boost.mrn);
    }

    internal static unsafe void dcfd(boost.mro* self)
    {
        *self = default(boost.mro);
    }

    internal static unsafe void dcff(boost.mrp* self)
    {
        *self = default(boost.mrp);
    }

    internal static unsafe void dcfj(std.mss* self)
    {
        *self = default(std.mss);
    }

    internal static unsafe void dcfk(std.mst* self)
    {
        *self = default(std.mst);
    }

    internal static unsafe void dcfl(std.msu* self)
    {
        *self = default(std.msu);
    }

    internal static unsafe void dcfm(std.mtw* self)
    {
        *self = default(std.mtw);
    }

    internal static unsafe void dcfn(std.mty* self)
    {
        *self = default(std.mty);
    }

    internal static unsafe void dcfo(std.mua* self)
    {
        *self = default(std.mua);
    }

    internal static unsafe void dcgc(std.mvh* self)
    {
        *self = default(std.mvh);
    }

    internal static unsafe void dcgd(std.mvj* self)
    {
        *self = default(std.mvj);
    }

    internal static unsafe void dcge(std.mvl* self)
    {
        *self = default(std.mvl);
    }

    internal static unsafe void dcgf(std.msy* self)
    {
        *self = default(std.msy);
    }

    internal static unsafe void dcgh(std.msz* self)
    {
        *self = default(std.msz);
    }

    internal static unsafe void dcgj(std.mta* self)
    {
        *self = default(std.mta);
    }

    internal static unsafe void dchu(boost.ndj* self)
    {
        *self = default(boost.ndj);
    }

    internal static unsafe void dchw(boost.ndk* self)
    {
        *self = default(boost.ndk);
    }

    internal static unsafe void dchy(boost.ndl* self)
    {
        *self = default(boost.ndl);
    }

    internal static unsafe void dcia(boost.ndm* self)
    {
        *self = default(boost.ndm);
    }

    internal static unsafe void dcif(std.ney* self)
    {
        *self = default(std.ney);
    }

    internal static unsafe void dcig(std.nez* self)
    {
        *self = default(std.nez);
    }

    internal static unsafe void dcih(std.nfa* self)
    {
        *self = default(std.nfa);
    }

    internal static unsafe void dcii(std.nfb* self)
    {
        *self = default(std.nfb);
    }

    internal static unsafe void dcij(std.ngm* self)
    {
        *self = default(std.ngm);
    }

    internal static unsafe void dcik(std.ngo* self)
    {
        *self = default(std.ngo);
    }

    internal static unsafe void dcil(std.ngq* self)
    {
        *self = default(std.ngq);
    }

    internal static unsafe void dcim(std.ngs* self)
    {
        *self = default(std.ngs);
    }

    internal static unsafe void dciy(std.nig* self)
    {
        *self = default(std.nig);
    }

    internal static unsafe void dciz(std.nii* self)
    {
        *self = default(std.nii);
    }

    internal static unsafe void dcja(std.nik* self)
    {
        *self = default(std.nik);
    }

    internal static unsafe void dcjb(std.nim* self)
    {
        *self = default(std.nim);
    }

    internal static unsafe void dcjc(std.nfg* self)
    {
        *self = default(std.nfg);
    }

    internal static unsafe void dcje(std.nfh* self)
    {
        *self = default(std.nfh);
    }

    internal static unsafe void dcjg(std.nfi* self)
    {
        *self = default(std.nfi);
    }

    internal static unsafe void dcji(std.nfj* self)
    {
        *self = default(std.nfj);
    }

    internal static unsafe void dcjt(std.PresenceNativeValue* self)
    {
        *self = default(std.PresenceNativeValue);
    }

    internal static unsafe void dcmz(std.ScreenShareNativeValue* self)
    {
        *self = default(std.ScreenShareNativeValue);
    }

    internal static unsafe void ddz(BufferBlock* self)
    {
        *self = default(BufferBlock);
    }

    internal static unsafe void DestroyFindContactStorage(std.NativeFindContactStorage* self)
    {
        *self = default(std.NativeFindContactStorage);
    }

    internal static unsafe void DestroyFirstRunImportStorage(std.NativeFirstRunImportStorage* self)
    {
        *self = default(std.NativeFirstRunImportStorage);
    }

    internal static unsafe void DestroyHelperStorage(std.NativeHelperStorage* self)
    {
        *self = default(std.NativeHelperStorage);
    }

    internal static unsafe void DestroyInputVolumeStorage(std.NativeInputVolumeStorage* self)
    {
        *self = default(std.NativeInputVolumeStorage);
    }

    internal static unsafe void DestroyLicenseChangeHandler(std.NativeLicenseChangeHandler* self)
    {
        *self = default(std.NativeLicenseChangeHandler);
    }

    internal static unsafe void DestroyLicenseFailureStorage(std.NativeLicenseFailureStorage* self)
    {
        *self = default(std.NativeLicenseFailureStorage);
    }

    internal static unsafe void DestroyLicenseHandler(std.LicenseHandler* self)
    {
        *self = default(std.LicenseHandler);
    }

    internal static unsafe void DestroyLicenseKeyModelStorage(std.NativeLicenseKeyModelStorage* self)
    {
        *self = default(std.NativeLicenseKeyModelStorage);
    }

    internal static unsafe void DestroyLicenseRefCountBaseC(std.LicenseRefCountBaseC* self)
    {
        *self = default(std.LicenseRefCountBaseC);
    }

    internal static unsafe void DestroyLicenseStorage(std.NativeLicenseStorage* self)
    {
        *self = default(std.NativeLicenseStorage);
    }

    internal static unsafe void DestroyLicenseWindowServiceHandler(std.NativeLicenseWindowServiceHandler* self)
    {
        *self = default(std.NativeLicenseWindowServiceHandler);
    }

    internal static unsafe void DestroyLoggingHelperResultStorage(std.NativeLoggingHelperResultStorage* self)
    {
        *self = default(std.NativeLoggingHelperResultStorage);
    }

    internal static unsafe void DestroyLoggingWindowServiceHandler(std.NativeLoggingWindowServiceHandler* self)
    {
        *self = default(std.NativeLoggingWindowServiceHandler);
    }

    internal static unsafe void DestroyLoginWindowServiceHandler(std.NativeLoginWindowServiceHandler* self)
    {
        *self = default(std.NativeLoginWindowServiceHandler);
    }

    internal static unsafe void DestroyMessageConversation(std.NativeMessageConversation* self)
    {
        *self = default(std.NativeMessageConversation);
    }

    internal static unsafe void DestroyMessageConversationCreationEventHandler(std.NativeMessageConversationCreationEventHandler* self)
    {
        *self = default(std.NativeMessageConversationCreationEventHandler);
    }

    internal static unsafe void DestroyMessageConversationCreationModel(std.NativeMessageConversationCreationModel* self)
    {
        *self = default(std.NativeMessageConversationCreationModel);
    }

    internal static unsafe void DestroyMessageConversationHolder(std.MessageConversationHolder* self)
    {
        *self = default(std.MessageConversationHolder);
    }

    internal static unsafe void DestroyMessageConversationListener(std.MessageConversationListener* self)
    {
        *self = default(std.MessageConversationListener);
    }

    internal static unsafe void DestroyMessageDeleterRefCountBaseA(std.MessageDeleterRefCountBaseA* self)
    {
        *self = default(std.MessageDeleterRefCountBaseA);
    }

    internal static unsafe void DestroyMessageDeleterRefCountBaseB(std.MessageDeleterRefCountBaseB* self)
    {
        *self = default(std.MessageDeleterRefCountBaseB);
    }

    internal static unsafe void DestroyMessageDeleterRefCountBaseC(std.MessageDeleterRefCountBaseC* self)
    {
        *self = default(std.MessageDeleterRefCountBaseC);
    }

    internal static unsafe void DestroyMessageItemChangeHandler(std.NativeMessageItemChangeHandler* self)
    {
        *self = default(std.NativeMessageItemChangeHandler);
    }

    internal static unsafe void DestroyMessageItemListener(std.MessageItemListener* self)
    {
        *self = default(std.MessageItemListener);
    }

    internal static unsafe void DestroyMessageItemPointer(std.MessageItemPointer* self)
    {
        *self = default(std.MessageItemPointer);
    }

    internal static unsafe void DestroyMessageRecipientChangeHandler(std.NativeMessageRecipientChangeHandler* self)
    {
        *self = default(std.NativeMessageRecipientChangeHandler);
    }

    internal static unsafe void DestroyMessageRecipientListener(std.MessageRecipientListener* self)
    {
        *self = default(std.MessageRecipientListener);
    }

    internal static unsafe void DestroyMessageRecipientPointer(std.MessageRecipientPointer* self)
    {
        *self = default(std.MessageRecipientPointer);
    }

    internal static unsafe void DestroyMessageRecipientSelection(std.NativeMessageRecipientSelection* self)
    {
        *self = default(std.NativeMessageRecipientSelection);
    }

    internal static unsafe void DestroyMessagesPersistentChatRoom(std.NativeMessagesPersistentChatRoom* self)
    {
        *self = default(std.NativeMessagesPersistentChatRoom);
    }

    internal static unsafe void DestroyNativeModelStorageA(std.NativeModelStorageA* self)
    {
        *self = default(std.NativeModelStorageA);
    }

    internal static unsafe void DestroyNativeModelStorageB(std.NativeModelStorageB* self)
    {
        *self = default(std.NativeModelStorageB);
    }

    internal static unsafe void DestroyNativeModelStorageC(std.NativeModelStorageC* self)
    {
        *self = default(std.NativeModelStorageC);
    }

    internal static unsafe void DestroyObjectDeleter(std.NativeObjectDeleter* self)
    {
        *self = default(std.NativeObjectDeleter);
    }

    internal static unsafe void DestroySharedPointerDeleter(std.NativeSharedPointerDeleter* self)
    {
        *self = default(std.NativeSharedPointerDeleter);
    }

    internal static unsafe void DestroyWindowServiceEventHandler(std.NativeWindowServiceEventHandler2* self)
    {
        *self = default(std.NativeWindowServiceEventHandler2);
    }

    internal static unsafe void det(NativeBuffer2* self)
    {
        *self = default(NativeBuffer2);
    }

    /// <summary>
    /// Boost's exception_ptr holds a shared pointer to the captured exception, and its destructor
    /// drops that reference; this stub only zeroes the object, so no count is decremented and
    /// nothing it refers to is released.
    /// </summary>
    internal static unsafe void exception_ptr__dtor(boost.exception_ptr* self)
    {
        *self = default(boost.exception_ptr);
    }

    // Destructors of native handlers and observers that hold a gcroot: the handle is freed.

    internal static unsafe void crdq(kudu.cjl* self)
    {
        FreeGcRoot((byte*)self + 8);
        *self = default(kudu.cjl);
    }

    internal static unsafe void crfx(kudu.kmq* self)
    {
        FreeGcRoot((byte*)self + 8);
        *self = default(kudu.kmq);
    }

    internal static unsafe void cuvr(kudu.kax* self)
    {
        FreeGcRoot((byte*)self + 8);
        *self = default(kudu.kax);
    }

    internal static unsafe void DestroyShowCallHistoryCallback(kudu.ShowCallHistoryCallback* self)
    {
        FreeGcRoot((byte*)self + 8);
        *self = default(kudu.ShowCallHistoryCallback);
    }

    // Copy constructors and assignment operators: the object is copied as it stands.

    internal static unsafe void AssignBindStorageA(std.BindStorageA* self, std.BindStorageA* other)
    {
        *self = *other;
    }

    internal static unsafe void AssignBindStorageB(std.BindStorageB* self, std.BindStorageB* other)
    {
        *self = *other;
    }

    internal static unsafe void AssignBindStorageC(std.BindStorageC* self, std.BindStorageC* other)
    {
        *self = *other;
    }

    internal static unsafe void AssignBindStorageD(std.BindStorageD* self, std.BindStorageD* other)
    {
        *self = *other;
    }

    internal static unsafe void b(CursorBlock* self, CursorBlock* other)
    {
        *self = *other;
    }

    internal static unsafe void b(NativeCellEight* self, NativeCellEight* other)
    {
        *self = *other;
    }

    internal static unsafe void bzob(std.CallHistoryItemSharedPtr* self, std.CallHistoryItemSharedPtr* other)
    {
        *self = *other;
    }

    internal static unsafe void cawz(std.bsr* self, std.bsr* other)
    {
        *self = *other;
    }

    internal static unsafe void caxc(std.fbw* self, std.fbw* other)
    {
        *self = *other;
    }

    internal static unsafe void caxf(std.fby* self, std.fby* other)
    {
        *self = *other;
    }

    internal static unsafe void caxi(std.fca* self, std.fca* other)
    {
        *self = *other;
    }

    internal static unsafe void caxl(std.fcc* self, std.fcc* other)
    {
        *self = *other;
    }

    internal static unsafe void caxo(std.fce* self, std.fce* other)
    {
        *self = *other;
    }

    internal static unsafe void caxr(std.fcg* self, std.fcg* other)
    {
        *self = *other;
    }

    internal static unsafe void cblt(std.few* self, std.few* other)
    {
        *self = *other;
    }

    internal static unsafe void cbqy(std.ffx* self, std.ffx* other)
    {
        *self = *other;
    }

    internal static unsafe void cbqz(std.ffy* self, std.ffy* other)
    {
        *self = *other;
    }

    internal static unsafe void ccfz(std.fkc* self, std.fkc* other)
    {
        *self = *other;
    }

    internal static unsafe void cchq(std.fpf* self, std.fpf* other)
    {
        *self = *other;
    }

    internal static unsafe void ccvw(std.frw* self, std.frw* other)
    {
        *self = *other;
    }

    internal static unsafe void cdcy(std.fxu* self, std.fxu* other)
    {
        *self = *other;
    }

    internal static unsafe void cdja(std.gbm* self, std.gbm* other)
    {
        *self = *other;
    }

    internal static unsafe void cdpk(std.erb* self, std.erb* other)
    {
        *self = *other;
    }

    internal static unsafe void cdpq(std.gfv* self, std.gfv* other)
    {
        *self = *other;
    }

    internal static unsafe void cdrd(std.gka* self, std.gka* other)
    {
        *self = *other;
    }

    internal static unsafe void ceda(std.goi* self, std.goi* other)
    {
        *self = *other;
    }

    internal static unsafe void ceep(std.gsp* self, std.gsp* other)
    {
        *self = *other;
    }

    internal static unsafe void CopyConstructLicenseKeyModelStorage(std.NativeLicenseKeyModelStorage* self, std.NativeLicenseKeyModelStorage* other)
    {
        *self = *other;
    }

    internal static unsafe void CopyConstructMessageConversation(std.NativeMessageConversation* self, std.NativeMessageConversation* other)
    {
        *self = *other;
    }

    internal static unsafe void CopyConstructMessageItemPointer(std.MessageItemPointer* self, std.MessageItemPointer* other)
    {
        *self = *other;
    }

    internal static unsafe void CopyConstructMessageRecipientPointer(std.MessageRecipientPointer* self, std.MessageRecipientPointer* other)
    {
        *self = *other;
    }

    internal static unsafe void cqqe(std.jyn* self, std.jyn* other)
    {
        *self = *other;
    }

    internal static unsafe void cqqh(std.jyp* self, std.jyp* other)
    {
        *self = *other;
    }

    internal static unsafe void crda(std.kjy* self, std.kjy* other)
    {
        *self = *other;
    }

    internal static unsafe void crdd(std.kka* self, std.kka* other)
    {
        *self = *other;
    }

    internal static unsafe void crdl(std.kkh* self, std.kkh* other)
    {
        *self = *other;
    }

    internal static unsafe void crft(std.koy* self, std.koy* other)
    {
        *self = *other;
    }

    internal static unsafe void csga(lgk* self, lgk* other)
    {
        *self = *other;
    }

    internal static unsafe void csgd(lgm* self, lgm* other)
    {
        *self = *other;
    }

    internal static unsafe void csgg(lgo* self, lgo* other)
    {
        *self = *other;
    }

    internal static unsafe void csgj(lgq* self, lgq* other)
    {
        *self = *other;
    }

    internal static unsafe void csgm(lgs* self, lgs* other)
    {
        *self = *other;
    }

    internal static unsafe void csgp(lgu* self, lgu* other)
    {
        *self = *other;
    }

    internal static unsafe void csgs(lgw* self, lgw* other)
    {
        *self = *other;
    }

    internal static unsafe void csgv(lgy* self, lgy* other)
    {
        *self = *other;
    }

    internal static unsafe void csgy(lha* self, lha* other)
    {
        *self = *other;
    }

    internal static unsafe void cshb(lhc* self, lhc* other)
    {
        *self = *other;
    }

    internal static unsafe void cshe(lhe* self, lhe* other)
    {
        *self = *other;
    }

    internal static unsafe void cshh(lhg* self, lhg* other)
    {
        *self = *other;
    }

    internal static unsafe void cshk(lhi* self, lhi* other)
    {
        *self = *other;
    }

    internal static unsafe void cshn(lhk* self, lhk* other)
    {
        *self = *other;
    }

    internal static unsafe void cshq(lhm* self, lhm* other)
    {
        *self = *other;
    }

    internal static unsafe void csht(lho* self, lho* other)
    {
        *self = *other;
    }

    internal static unsafe void cshw(lhq* self, lhq* other)
    {
        *self = *other;
    }

    internal static unsafe void cshz(lht* self, lht* other)
    {
        *self = *other;
    }

    internal static unsafe void csic(lhv* self, lhv* other)
    {
        *self = *other;
    }

    internal static unsafe void csif(lhx* self, lhx* other)
    {
        *self = *other;
    }

    internal static unsafe void csii(lhz* self, lhz* other)
    {
        *self = *other;
    }

    internal static unsafe void csil(lib* self, lib* other)
    {
        *self = *other;
    }

    internal static unsafe void csio(lid* self, lid* other)
    {
        *self = *other;
    }

    internal static unsafe void csir(lif* self, lif* other)
    {
        *self = *other;
    }

    internal static unsafe void ctzz(std.mig* self, std.mig* other)
    {
        *self = *other;
    }

    internal static unsafe void cuac(std.mii* self, std.mii* other)
    {
        *self = *other;
    }

    internal static unsafe void cuaf(std.mik* self, std.mik* other)
    {
        *self = *other;
    }

    internal static unsafe void cuai(std.mim* self, std.mim* other)
    {
        *self = *other;
    }

    internal static unsafe void cual(std.mio* self, std.mio* other)
    {
        *self = *other;
    }

    internal static unsafe void cuao(std.miq* self, std.miq* other)
    {
        *self = *other;
    }

    internal static unsafe void cuar(std.mis* self, std.mis* other)
    {
        *self = *other;
    }

    internal static unsafe void cuau(std.miu* self, std.miu* other)
    {
        *self = *other;
    }

    internal static unsafe void cuax(std.miw* self, std.miw* other)
    {
        *self = *other;
    }

    internal static unsafe void cuba(std.miy* self, std.miy* other)
    {
        *self = *other;
    }

    internal static unsafe void cubd(std.mja* self, std.mja* other)
    {
        *self = *other;
    }

    internal static unsafe void cubg(std.mjc* self, std.mjc* other)
    {
        *self = *other;
    }

    internal static unsafe void cubj(std.mje* self, std.mje* other)
    {
        *self = *other;
    }

    internal static unsafe void cubm(std.mjg* self, std.mjg* other)
    {
        *self = *other;
    }

    internal static unsafe void cubp(std.mji* self, std.mji* other)
    {
        *self = *other;
    }

    internal static unsafe void cubs(std.mjk* self, std.mjk* other)
    {
        *self = *other;
    }

    internal static unsafe void cunf(std.mxq* self, std.mxq* other)
    {
        *self = *other;
    }

    internal static unsafe void cuni(std.mxs* self, std.mxs* other)
    {
        *self = *other;
    }

    internal static unsafe void cunl(std.mxu* self, std.mxu* other)
    {
        *self = *other;
    }

    internal static unsafe void cuno(std.mxw* self, std.mxw* other)
    {
        *self = *other;
    }

    internal static unsafe void cunr(std.mxy* self, std.mxy* other)
    {
        *self = *other;
    }

    internal static unsafe void cunu(std.mya* self, std.mya* other)
    {
        *self = *other;
    }

    internal static unsafe void cuvq(std.ncp* self, std.ncp* other)
    {
        *self = *other;
    }

    internal static unsafe void cvds(std.nlf* self, std.nlf* other)
    {
        *self = *other;
    }

    internal static unsafe void cvdv(std.nlh* self, std.nlh* other)
    {
        *self = *other;
    }

    internal static unsafe void cvdy(std.nlj* self, std.nlj* other)
    {
        *self = *other;
    }

    internal static unsafe void cveb(std.nll* self, std.nll* other)
    {
        *self = *other;
    }

    internal static unsafe void cvee(std.nln* self, std.nln* other)
    {
        *self = *other;
    }

    internal static unsafe void czhp(std.ffy* self, std.ffy* other)
    {
        *self = *other;
    }

    internal static unsafe void czks(std.fkc* self, std.fkc* other)
    {
        *self = *other;
    }

    internal static unsafe void czkt(std.CallHistoryItemSharedPtr* self, std.CallHistoryItemSharedPtr* other)
    {
        *self = *other;
    }

    internal static unsafe void cznt(std.frw* self, std.frw* other)
    {
        *self = *other;
    }

    internal static unsafe void cznu(std.ffx* self, std.ffx* other)
    {
        *self = *other;
    }

    internal static unsafe void czpt(std.fxu* self, std.fxu* other)
    {
        *self = *other;
    }

    internal static unsafe void czrw(std.gbm* self, std.gbm* other)
    {
        *self = *other;
    }

    internal static unsafe void cztz(std.gfv* self, std.gfv* other)
    {
        *self = *other;
    }

    internal static unsafe void czvg(std.erb* self, std.erb* other)
    {
        *self = *other;
    }

    internal static unsafe void czxh(std.goi* self, std.goi* other)
    {
        *self = *other;
    }

    internal static unsafe void dgas(std.fbw* self, std.fbw* other)
    {
        *self = *other;
    }

    internal static unsafe void dgav(std.fby* self, std.fby* other)
    {
        *self = *other;
    }

    internal static unsafe void dgay(std.fca* self, std.fca* other)
    {
        *self = *other;
    }

    internal static unsafe void dgbb(std.fcc* self, std.fcc* other)
    {
        *self = *other;
    }

    internal static unsafe void dgbe(std.fce* self, std.fce* other)
    {
        *self = *other;
    }

    internal static unsafe void dgbh(std.fcg* self, std.fcg* other)
    {
        *self = *other;
    }

    internal static unsafe void dgbk(std.few* self, std.few* other)
    {
        *self = *other;
    }

    internal static unsafe void dgbq(std.fpf* self, std.fpf* other)
    {
        *self = *other;
    }

    internal static unsafe void dgby(std.gka* self, std.gka* other)
    {
        *self = *other;
    }

    internal static unsafe void dgcd(std.gsp* self, std.gsp* other)
    {
        *self = *other;
    }

    internal static unsafe void dgdt(std.jyn* self, std.jyn* other)
    {
        *self = *other;
    }

    internal static unsafe void dgdw(std.jyp* self, std.jyp* other)
    {
        *self = *other;
    }

    internal static unsafe void dgdz(std.kjy* self, std.kjy* other)
    {
        *self = *other;
    }

    internal static unsafe void dgec(std.kka* self, std.kka* other)
    {
        *self = *other;
    }

    internal static unsafe void dgek(std.kkh* self, std.kkh* other)
    {
        *self = *other;
    }

    internal static unsafe void dgep(std.koy* self, std.koy* other)
    {
        *self = *other;
    }

    internal static unsafe void dgid(std.mig* self, std.mig* other)
    {
        *self = *other;
    }

    internal static unsafe void dgig(std.mii* self, std.mii* other)
    {
        *self = *other;
    }

    internal static unsafe void dgij(std.mik* self, std.mik* other)
    {
        *self = *other;
    }

    internal static unsafe void dgim(std.mim* self, std.mim* other)
    {
        *self = *other;
    }

    internal static unsafe void dgip(std.mio* self, std.mio* other)
    {
        *self = *other;
    }

    internal static unsafe void dgis(std.miq* self, std.miq* other)
    {
        *self = *other;
    }

    internal static unsafe void dgiv(std.mis* self, std.mis* other)
    {
        *self = *other;
    }

    internal static unsafe void dgiy(std.miu* self, std.miu* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjb(std.miw* self, std.miw* other)
    {
        *self = *other;
    }

    internal static unsafe void dgje(std.miy* self, std.miy* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjh(std.mja* self, std.mja* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjk(std.mjc* self, std.mjc* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjn(std.mje* self, std.mje* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjq(std.mjg* self, std.mjg* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjt(std.mji* self, std.mji* other)
    {
        *self = *other;
    }

    internal static unsafe void dgjw(std.mjk* self, std.mjk* other)
    {
        *self = *other;
    }

    internal static unsafe void dgkj(std.mxq* self, std.mxq* other)
    {
        *self = *other;
    }

    internal static unsafe void dgkm(std.mxs* self, std.mxs* other)
    {
        *self = *other;
    }

    internal static unsafe void dgkp(std.mxu* self, std.mxu* other)
    {
        *self = *other;
    }

    internal static unsafe void dgks(std.mxw* self, std.mxw* other)
    {
        *self = *other;
    }

    internal static unsafe void dgkv(std.mxy* self, std.mxy* other)
    {
        *self = *other;
    }

    internal static unsafe void dgky(std.mya* self, std.mya* other)
    {
        *self = *other;
    }

    internal static unsafe void dgle(std.ncp* self, std.ncp* other)
    {
        *self = *other;
    }

    internal static unsafe void dgpi(std.CallHistoryItemSharedPtr* self, std.CallHistoryItemSharedPtr* other)
    {
        *self = *other;
    }

    internal static unsafe void dgql(std.emg* self, std.emg* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrb(std.ffx* self, std.ffx* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrc(std.ffy* self, std.ffy* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrf(std.fkc* self, std.fkc* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrh(std.frw* self, std.frw* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrj(std.fxu* self, std.fxu* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrm(std.gbm* self, std.gbm* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrs(std.gfv* self, std.gfv* other)
    {
        *self = *other;
    }

    internal static unsafe void dgrv(std.erb* self, std.erb* other)
    {
        *self = *other;
    }

    internal static unsafe void dgry(std.goi* self, std.goi* other)
    {
        *self = *other;
    }

    /// <summary>
    /// Boost's exception_ptr assignment adjusts the reference counts of the old and new exceptions,
    /// while this stub copies the bytes as they stand, leaving every count untouched.
    /// </summary>
    internal static unsafe void exception_ptr__op_Assign(boost.exception_ptr* self, boost.exception_ptr* other)
    {
        *self = *other;
    }

    // Deleting destructors: tear down, then free the memory when bit 0 of flags is set.

    internal static unsafe void* aq(NativeBuffer2* self, uint flags)
    {
        return a(self, flags);
    }

    internal static unsafe void* aq(NativeCellSix* self, uint flags)
    {
        return a(self, flags);
    }

    internal static unsafe void* aq(NativeCellThree* self, uint flags)
    {
        return a(self, flags);
    }

    internal static unsafe void* cgko(ShowCallHistoryConnection* self, uint flags)
    {
        return a(self, flags);
    }

    // Constructors of binders, pairs and iterators from two parts: the stand-in keeps no element
    // pointers, so the object starts zeroed.

    internal static unsafe void ConstructLicenseKeyEntryConstIterator(std.LicenseKeyEntryConstIterator* self, draretix.LicenseKeyList.Entry* first, std._Container_base0* second)
    {
        *self = default(std.LicenseKeyEntryConstIterator);
    }

    internal static unsafe void ConstructLicenseKeyModelConstIterator(std.LicenseKeyModelConstIterator* self, std.NativeLicenseKeyModelStorage* first, std._Container_base0* second)
    {
        *self = default(std.LicenseKeyModelConstIterator);
    }

    internal static unsafe void ConstructLicenseMapConstIterator(std.LicenseMapConstIterator* self, std.LicenseMapNode* first, std.LicenseMapContainer* second)
    {
        *self = default(std.LicenseMapConstIterator);
    }

    internal static unsafe void ConstructLoginBindingStorage(std.LoginBindingStorage* self, std.LoginBindingTarget* first, std.LoginBindingArgs* second)
    {
        *self = default(std.LoginBindingStorage);
    }

    internal static unsafe void ConstructMessageConversationConstIterator(std.MessageConversationConstIterator* self, std.NativeMessageConversation* first, std._Container_base0* second)
    {
        *self = default(std.MessageConversationConstIterator);
    }

    internal static unsafe void ConstructMessageConversationEntryConstIterator(std.MessageConversationEntryConstIterator* self, draretix.MessageConversationList.Entry* first, std._Container_base0* second)
    {
        *self = default(std.MessageConversationEntryConstIterator);
    }

    internal static unsafe void ConstructMessageItemConstIterator(std.MessageItemConstIterator* self, std.MessageItemPointer* first, std._Container_base0* second)
    {
        *self = default(std.MessageItemConstIterator);
    }

    internal static unsafe void ConstructMessageItemEntryConstIterator(std.MessageItemEntryConstIterator* self, draretix.MessageItemList.Entry* first, std._Container_base0* second)
    {
        *self = default(std.MessageItemEntryConstIterator);
    }

    internal static unsafe void ConstructMessageMapConstIteratorA(std.MessageMapConstIteratorA* self, std.MessageMapNodeA* first, std.MessageMapA* second)
    {
        *self = default(std.MessageMapConstIteratorA);
    }

    internal static unsafe void ConstructMessageMapConstIteratorB(std.MessageMapConstIteratorB* self, std.MessageMapNodeB* first, std.MessageMapB* second)
    {
        *self = default(std.MessageMapConstIteratorB);
    }

    internal static unsafe void ConstructMessageMapConstIteratorC(std.MessageMapConstIteratorC* self, std.MessageMapNodeC* first, std.MessageMapC* second)
    {
        *self = default(std.MessageMapConstIteratorC);
    }

    internal static unsafe void ConstructMessageRecipientConstIterator(std.MessageRecipientConstIterator* self, std.MessageRecipientPointer* first, std._Container_base0* second)
    {
        *self = default(std.MessageRecipientConstIterator);
    }

    internal static unsafe void ConstructMessageRecipientEntryConstIterator(std.MessageRecipientEntryConstIterator* self, draretix.MessageRecipientList.Entry* first, std._Container_base0* second)
    {
        *self = default(std.MessageRecipientEntryConstIterator);
    }

    internal static unsafe void ConstructModelStorageConstIterator(std.ModelStorageConstIterator* self, std.NativeModelStorageB* first, std._Container_base0* second)
    {
        *self = default(std.ModelStorageConstIterator);
    }

    internal static unsafe void czhb(std.fgo* self, std.ffy* first, std._Container_base0* second)
    {
        *self = default(std.fgo);
    }

    internal static unsafe void czhe(std.fgu* self, draretix.ffz.fga* first, std._Container_base0* second)
    {
        *self = default(std.fgu);
    }

    internal static unsafe void czho(std.fhp* self, std.fhk* first, std.fgp* second)
    {
        *self = default(std.fhp);
    }

    internal static unsafe void czic(std.fix* self, std.fiu* first, std.fiv* second)
    {
        *self = default(std.fix);
    }

    internal static unsafe void czjq(std.flv* self, std.fkc* first, std._Container_base0* second)
    {
        *self = default(std.flv);
    }

    internal static unsafe void czjr(std.flw* self, std.CallHistoryItemSharedPtr* first, std._Container_base0* second)
    {
        *self = default(std.flw);
    }

    internal static unsafe void czju(std.fmk* self, draretix.fkh.fki* first, std._Container_base0* second)
    {
        *self = default(std.fmk);
    }

    internal static unsafe void czjx(std.fmm* self, draretix.fkd.fke* first, std._Container_base0* second)
    {
        *self = default(std.fmm);
    }

    internal static unsafe void czkq(std.fot* self, std.fob* first, std.fmf* second)
    {
        *self = default(std.fot);
    }

    internal static unsafe void czkr(std.fou* self, std.fnz* first, std.fmb* second)
    {
        *self = default(std.fou);
    }

    internal static unsafe void czmn(std.fte* self, std.ffx* first, std._Container_base0* second)
    {
        *self = default(std.fte);
    }

    internal static unsafe void czmo(std.ftf* self, std.frw* first, std._Container_base0* second)
    {
        *self = default(std.ftf);
    }

    internal static unsafe void czms(std.ftp* self, draretix.fsb.fsc* first, std._Container_base0* second)
    {
        *self = default(std.ftp);
    }

    internal static unsafe void czmv(std.ftr* self, draretix.fry.frz* first, std._Container_base0* second)
    {
        *self = default(std.ftr);
    }

    internal static unsafe void cznr(std.fvn* self, std.fuz* first, std.ftk* second)
    {
        *self = default(std.fvn);
    }

    internal static unsafe void czns(std.fvo* self, std.fux* first, std.ftg* second)
    {
        *self = default(std.fvo);
    }

    internal static unsafe void czpb(std.fym* self, std.fxu* first, std._Container_base0* second)
    {
        *self = default(std.fym);
    }

    internal static unsafe void czpf(std.fys* self, draretix.fxv.fxw* first, std._Container_base0* second)
    {
        *self = default(std.fys);
    }

    internal static unsafe void czps(std.fzu* self, std.fzj* first, std.fyn* second)
    {
        *self = default(std.fzu);
    }

    internal static unsafe void czrc(std.gcq* self, std.gbm* first, std._Container_base0* second)
    {
        *self = default(std.gcq);
    }

    internal static unsafe void czrg(std.gcw* self, draretix.gbr.gbs* first, std._Container_base0* second)
    {
        *self = default(std.gcw);
    }

    internal static unsafe void czrv(std.ged* self, std.gdn* first, std.gcr* second)
    {
        *self = default(std.ged);
    }

    internal static unsafe void cztg(std.gij* self, std.gfv* first, std._Container_base0* second)
    {
        *self = default(std.gij);
    }

    internal static unsafe void cztj(std.giq* self, draretix.ggs.ggt* first, std._Container_base0* second)
    {
        *self = default(std.giq);
    }

    internal static unsafe void czty(std.gjv* self, std.gjh* first, std.gik* second)
    {
        *self = default(std.gjv);
    }

    internal static unsafe void czuu(std.gmn* self, std.erb* first, std._Container_base0* second)
    {
        *self = default(std.gmn);
    }

    internal static unsafe void czux(std.gmp* self, draretix.eng.enh* first, std._Container_base0* second)
    {
        *self = default(std.gmp);
    }

    internal static unsafe void czvf(std.gni* self, std.eur* first, std.eqd* second)
    {
        *self = default(std.gni);
    }

    internal static unsafe void czwm(std.gpg* self, std.goi* first, std._Container_base0* second)
    {
        *self = default(std.gpg);
    }

    internal static unsafe void czwq(std.gpo* self, draretix.goj.gok* first, std._Container_base0* second)
    {
        *self = default(std.gpo);
    }

    internal static unsafe void czwv(std.gqe* self, std.gqi* first, std.gqj* second)
    {
        *self = default(std.gqe);
    }

    internal static unsafe void czww(std.gqo* self, std.gqp* first, std.gqq* second)
    {
        *self = default(std.gqo);
    }

    internal static unsafe void czxg(std.gry* self, std.grg* first, std.gph* second)
    {
        *self = default(std.gry);
    }

    internal static unsafe void czzq(std.gwc* self, std.gvl* first, std._Container_base0* second)
    {
        *self = default(std.gwc);
    }

    internal static unsafe void dbqp(std.jwh* self, std.jwb* first, std.jwc* second)
    {
        *self = default(std.jwh);
    }

    internal static unsafe void dbsi(std.kgr* self, std.khb* first, std.khc* second)
    {
        *self = default(std.kgr);
    }

    internal static unsafe void dbsj(std.kgs* self, std.kgy* first, std.kgz* second)
    {
        *self = default(std.kgs);
    }

    internal static unsafe void dbsk(std.khl* self, std.khm* first, std.khp* second)
    {
        *self = default(std.khl);
    }

    internal static unsafe void dbsl(std.khn* self, std.kho* first, std.khq* second)
    {
        *self = default(std.khn);
    }

    internal static unsafe void dbtj(std.kng* self, std.knk* first, std.knl* second)
    {
        *self = default(std.kng);
    }

    internal static unsafe void dbtk(std.knq* self, std.knr* first, std.kns* second)
    {
        *self = default(std.knq);
    }

    internal static unsafe void dbvl(kuj* self, kvx* first, kvy* second)
    {
        *self = default(kuj);
    }

    internal static unsafe void dbvm(kuk* self, kvu* first, kvv* second)
    {
        *self = default(kuk);
    }

    internal static unsafe void dbvn(kul* self, kvr* first, kvs* second)
    {
        *self = default(kul);
    }

    internal static unsafe void dbvo(kum* self, kvo* first, kvp* second)
    {
        *self = default(kum);
    }

    internal static unsafe void dbvp(kun* self, kvl* first, kvm* second)
    {
        *self = default(kun);
    }

    internal static unsafe void dbvq(kuo* self, kvi* first, kvj* second)
    {
        *self = default(kuo);
    }

    internal static unsafe void dbvr(kup* self, kvf* first, kvg* second)
    {
        *self = default(kup);
    }

    internal static unsafe void dbvs(kxb* self, kxc* first, kxp* second)
    {
        *self = default(kxb);
    }

    internal static unsafe void dbvt(kxd* self, kxe* first, kxq* second)
    {
        *self = default(kxd);
    }

    internal static unsafe void dbvu(kxf* self, kxg* first, kxr* second)
    {
        *self = default(kxf);
    }

    internal static unsafe void dbvv(kxh* self, kxi* first, kxs* second)
    {
        *self = default(kxh);
    }

    internal static unsafe void dbvw(kxj* self, kxk* first, kxt* second)
    {
        *self = default(kxj);
    }

    internal static unsafe void dbvx(kxl* self, kxm* first, kxu* second)
    {
        *self = default(kxl);
    }

    internal static unsafe void dbvy(kxn* self, kxo* first, kxv* second)
    {
        *self = default(kxn);
    }

    internal static unsafe void dccb(std.lxq* self, std.lyi* first, std.lyj* second)
    {
        *self = default(std.lxq);
    }

    internal static unsafe void dccc(std.lxr* self, std.lyf* first, std.lyg* second)
    {
        *self = default(std.lxr);
    }

    internal static unsafe void dccd(std.lys* self, std.lzu* first, std.lzv* second)
    {
        *self = default(std.lys);
    }

    internal static unsafe void dcce(std.lyt* self, std.lzr* first, std.lzs* second)
    {
        *self = default(std.lyt);
    }

    internal static unsafe void dccf(std.lyu* self, std.lzo* first, std.lzp* second)
    {
        *self = default(std.lyu);
    }

    internal static unsafe void dccg(std.lyv* self, std.lzl* first, std.lzm* second)
    {
        *self = default(std.lyv);
    }

    internal static unsafe void dcch(std.lzy* self, std.lzz* first, std.mao* second)
    {
        *self = default(std.lzy);
    }

    internal static unsafe void dcci(std.maa* self, std.mab* first, std.map* second)
    {
        *self = default(std.maa);
    }

    internal static unsafe void dccj(std.may* self, std.maz* first, std.mbg* second)
    {
        *self = default(std.may);
    }

    internal static unsafe void dcck(std.mba* self, std.mbb* first, std.mbh* second)
    {
        *self = default(std.mba);
    }

    internal static unsafe void dccl(std.mbc* self, std.mbd* first, std.mbi* second)
    {
        *self = default(std.mbc);
    }

    internal static unsafe void dccm(std.mbe* self, std.mbf* first, std.mbj* second)
    {
        *self = default(std.mbe);
    }

    internal static unsafe void dcfj(std.mss* self, std.mti* first, std.mtj* second)
    {
        *self = default(std.mss);
    }

    internal static unsafe void dcfk(std.mst* self, std.mtf* first, std.mtg* second)
    {
        *self = default(std.mst);
    }

    internal static unsafe void dcfl(std.msu* self, std.mtc* first, std.mtd* second)
    {
        *self = default(std.msu);
    }

    internal static unsafe void dcfm(std.mtw* self, std.mtx* first, std.muc* second)
    {
        *self = default(std.mtw);
    }

    internal static unsafe void dcfn(std.mty* self, std.mtz* first, std.mud* second)
    {
        *self = default(std.mty);
    }

    internal static unsafe void dcfo(std.mua* self, std.mub* first, std.mue* second)
    {
        *self = default(std.mua);
    }

    internal static unsafe void dcif(std.ney* self, std.nfu* first, std.nfv* second)
    {
        *self = default(std.ney);
    }

    internal static unsafe void dcig(std.nez* self, std.nfr* first, std.nfs* second)
    {
        *self = default(std.nez);
    }

    internal static unsafe void dcih(std.nfa* self, std.nfo* first, std.nfp* second)
    {
        *self = default(std.nfa);
    }

    internal static unsafe void dcii(std.nfb* self, std.nfl* first, std.nfm* second)
    {
        *self = default(std.nfb);
    }

    internal static unsafe void dcij(std.ngm* self, std.ngn* first, std.ngu* second)
    {
        *self = default(std.ngm);
    }

    internal static unsafe void dcik(std.ngo* self, std.ngp* first, std.ngv* second)
    {
        *self = default(std.ngo);
    }

    internal static unsafe void dcil(std.ngq* self, std.ngr* first, std.ngw* second)
    {
        *self = default(std.ngq);
    }

    internal static unsafe void dcim(std.ngs* self, std.ngt* first, std.ngx* second)
    {
        *self = default(std.ngs);
    }

    // Smart-pointer and holder accessors: the stored pointer sits in the first word.

    internal static unsafe jl* b(CopyableBlockValue* self)
    {
        return self == null ? null : *(jl**)self;
    }

    internal static unsafe NativeItemData* b(CopyableItemValue* self)
    {
        return self == null ? null : *(NativeItemData**)self;
    }

    internal static unsafe NativeKeyData* b(CopyableKeyValue* self)
    {
        return self == null ? null : *(NativeKeyData**)self;
    }

    internal static unsafe NativeLinkData* b(CopyableLinkValue* self)
    {
        return self == null ? null : *(NativeLinkData**)self;
    }

    internal static unsafe NativeNodeData* b(CopyableNodeValue* self)
    {
        return self == null ? null : *(NativeNodeData**)self;
    }

    internal static unsafe am8* b(CopyableSlotValue* self)
    {
        return self == null ? null : *(am8**)self;
    }

    internal static unsafe NativeAne* b(CopyableSpanValue* self)
    {
        return self == null ? null : *(NativeAne**)self;
    }

    internal static unsafe NativeCursor* b(CursorHandle* self)
    {
        return self == null ? null : *(NativeCursor**)self;
    }

    internal static unsafe NativeAsqTarget* b(NativeAsqObject* self)
    {
        return self == null ? null : *(NativeAsqTarget**)self;
    }

    internal static unsafe NativeTablePointerA* b(NativeCellTen* self)
    {
        return self == null ? null : *(NativeTablePointerA**)self;
    }

    internal static unsafe a0m* b(NativeHandleValue* self)
    {
        return self == null ? null : *(a0m**)self;
    }

    internal static unsafe NativeJoTarget* b(NativeHandleValue2* self)
    {
        return self == null ? null : *(NativeJoTarget**)self;
    }

    internal static unsafe NativeNodePointerA* b(NativeNodeHandleA* self)
    {
        return self == null ? null : *(NativeNodePointerA**)self;
    }

    internal static unsafe NativeTarget* b(NativeObjectValue* self)
    {
        return self == null ? null : *(NativeTarget**)self;
    }

    internal static unsafe NativeQueueInfo* b(NativeQueue* self)
    {
        return self == null ? null : *(NativeQueueInfo**)self;
    }

    internal static unsafe NativeStream* b(NativeRefValue* self)
    {
        return self == null ? null : *(NativeStream**)self;
    }

    internal static unsafe NativeSessionInfo* b(NativeSession6* self)
    {
        return self == null ? null : *(NativeSessionInfo**)self;
    }

    internal static unsafe NativeDevice* b(NativeSource* self)
    {
        return self == null ? null : *(NativeDevice**)self;
    }

    internal static unsafe av0* b(NativeStateValue* self)
    {
        return self == null ? null : *(av0**)self;
    }

    internal static unsafe NativeDeviceContext* b(NativeValueD* self)
    {
        return self == null ? null : *(NativeDeviceContext**)self;
    }

    internal static unsafe NativeClock* b(NativeValueF* self)
    {
        return self == null ? null : *(NativeClock**)self;
    }

    internal static unsafe NativeCommandList* b(NativeValueG* self)
    {
        return self == null ? null : *(NativeCommandList**)self;
    }

    internal static unsafe NativeConnectionInfo* b(PageHandle* self)
    {
        return self == null ? null : *(NativeConnectionInfo**)self;
    }

    internal static unsafe my* b(SocketBlock* self)
    {
        return self == null ? null : *(my**)self;
    }

    internal static unsafe NativeIndex2* b(StoreHandle* self)
    {
        return self == null ? null : *(NativeIndex2**)self;
    }

    internal static unsafe NativeContextPointerA* c(NativeCellEight* self)
    {
        return self == null ? null : *(NativeContextPointerA**)self;
    }

    internal static unsafe draretix.Tag* cxqa(std.TagBase* self)
    {
        return self == null ? null : *(draretix.Tag**)self;
    }

    internal static unsafe draretix.Command* cxqc(std.ObjectBase* self)
    {
        return self == null ? null : *(draretix.Command**)self;
    }

    internal static unsafe draretix.StorageProvider* cxxe(std.StorageBase* self)
    {
        return self == null ? null : *(draretix.StorageProvider**)self;
    }

    internal static unsafe draretix.Transaction* cxxm(std.TransactionBase* self)
    {
        return self == null ? null : *(draretix.Transaction**)self;
    }

    internal static unsafe GoogleProvider.GoogleProviderWrapper* cyji(NativeContactHandle* self)
    {
        return self == null ? null : *(GoogleProvider.GoogleProviderWrapper**)self;
    }

    internal static unsafe model.IPttModel* cyoa(std.PttModelNative* self)
    {
        return self == null ? null : *(model.IPttModel**)self;
    }

    internal static unsafe model.ILastCallsIcon* cyoj(std.LastCallsIconNative* self)
    {
        return self == null ? null : *(model.ILastCallsIcon**)self;
    }

    internal static unsafe model.IPttChannelsModel* cyol(std.PttChannelsNative* self)
    {
        return self == null ? null : *(model.IPttChannelsModel**)self;
    }

    internal static unsafe model.IPttChannel* cyor(std.PttChannelNative* self)
    {
        return self == null ? null : *(model.IPttChannel**)self;
    }

    internal static unsafe model.ICallHistoryRecord* cyos(std.CallHistoryRecordNative* self)
    {
        return self == null ? null : *(model.ICallHistoryRecord**)self;
    }

    internal static unsafe model.IRecordingItem* cyot(std.RecordingItemNative* self)
    {
        return self == null ? null : *(model.IRecordingItem**)self;
    }

    internal static unsafe model.ICallHistoryItem* cyph(std.CallHistoryItemNative* self)
    {
        return self == null ? null : *(model.ICallHistoryItem**)self;
    }

    internal static unsafe model.IAutoCompleteModel* cypj(std.AutoCompleteNative* self)
    {
        return self == null ? null : *(model.IAutoCompleteModel**)self;
    }

    internal static unsafe model.SpaceItemModel* cypl(std.SpaceItemNative* self)
    {
        return self == null ? null : *(model.SpaceItemModel**)self;
    }

    internal static unsafe NativeInterop.CallableAddress* cypq(NativeCallableTarget* self)
    {
        return self == null ? null : *(NativeInterop.CallableAddress**)self;
    }

    internal static unsafe NativeSession3* czy(NativeValueC* self)
    {
        return self == null ? null : *(NativeSession3**)self;
    }

    internal static unsafe model.IMainWindowModel* dafe(std.NativeMainWindowModel* self)
    {
        return self == null ? null : *(model.IMainWindowModel**)self;
    }

    internal static unsafe model.IMessageConversationCreationModel* dagj(std.NativeMessageConversationCreationModelType* self)
    {
        return self == null ? null : *(model.IMessageConversationCreationModel**)self;
    }

    internal static unsafe model.IMessagesPersistentChatRoom* dagq(std.NativeMessagesPersistentChatRoomModel* self)
    {
        return self == null ? null : *(model.IMessagesPersistentChatRoom**)self;
    }

    internal static unsafe model.IMessageConversationModel* dagr(std.NativeMessageConversationModel* self)
    {
        return self == null ? null : *(model.IMessageConversationModel**)self;
    }

    internal static unsafe model.IMessageRecipientSelectionModel* dagx(std.NativeMessageRecipientSelectionModel* self)
    {
        return self == null ? null : *(model.IMessageRecipientSelectionModel**)self;
    }

    internal static unsafe NativeSegment* dai(NativeValueI* self)
    {
        return self == null ? null : *(NativeSegment**)self;
    }

    internal static unsafe NativeStreamView* dak(NativeValueL* self)
    {
        return self == null ? null : *(NativeStreamView**)self;
    }

    internal static unsafe axz* das(ImageBlock* self)
    {
        return self == null ? null : *(axz**)self;
    }

    internal static unsafe h8* dat(ReaderBlock* self)
    {
        return self == null ? null : *(h8**)self;
    }

    internal static unsafe NativeGraph* daw(NativeSmallValue* self)
    {
        return self == null ? null : *(NativeGraph**)self;
    }

    internal static unsafe NativeSession2* dax(NativeTokenValue2* self)
    {
        return self == null ? null : *(NativeSession2**)self;
    }

    internal static unsafe NativeContext* day(NativeBufferValue* self)
    {
        return self == null ? null : *(NativeContext**)self;
    }

    internal static unsafe NativeNode* dbb(NativePointValue* self)
    {
        return self == null ? null : *(NativeNode**)self;
    }

    internal static unsafe NativeTrack* dbg(NativeTrackRef* self)
    {
        return self == null ? null : *(NativeTrack**)self;
    }

    internal static unsafe NativeSession5* dbh(NativeSessionRef* self)
    {
        return self == null ? null : *(NativeSession5**)self;
    }

    internal static unsafe NativeStream4* dbi(NativeStreamRef* self)
    {
        return self == null ? null : *(NativeStream4**)self;
    }

    internal static unsafe NativeMeter* dbk(NativeValueH* self)
    {
        return self == null ? null : *(NativeMeter**)self;
    }

    internal static unsafe NativeChannel* dbn(NativeChannelRef* self)
    {
        return self == null ? null : *(NativeChannel**)self;
    }

    internal static unsafe aht* dbq(NativeCellThree* self)
    {
        return self == null ? null : *(aht**)self;
    }

    internal static unsafe SFBProvider.SFBProviderWrapper* dbqj(std.SharedObjectBase* self)
    {
        return self == null ? null : *(SFBProvider.SFBProviderWrapper**)self;
    }

    internal static unsafe NativeCapture* dbr(NativeCellOne* self)
    {
        return self == null ? null : *(NativeCapture**)self;
    }

    internal static unsafe NativeBufferPointerA* dbs(NativeCellSeven* self)
    {
        return self == null ? null : *(NativeBufferPointerA**)self;
    }

    internal static unsafe NativeStreamPointerA* dbv(NativeCellNine* self)
    {
        return self == null ? null : *(NativeStreamPointerA**)self;
    }

    internal static unsafe yg* dbw(NativeCellSix* self)
    {
        return self == null ? null : *(yg**)self;
    }

    internal static unsafe NativeFile* dcf(FileHandle* self)
    {
        return self == null ? null : *(NativeFile**)self;
    }

    internal static unsafe NativeScan* dci(HandleRef* self)
    {
        return self == null ? null : *(NativeScan**)self;
    }

    internal static unsafe NativeInterop.PresenceToast* dcju(std.npd* self)
    {
        return self == null ? null : *(NativeInterop.PresenceToast**)self;
    }

    internal static unsafe ModelNative* dck(BufferRef* self)
    {
        return self == null ? null : *(ModelNative**)self;
    }

    internal static unsafe ViewNative* dcm(StreamHandle* self)
    {
        return self == null ? null : *(ViewNative**)self;
    }

    internal static unsafe ReaderNative* dcn(ChannelHandle* self)
    {
        return self == null ? null : *(ReaderNative**)self;
    }

    internal static unsafe model.IScreenShareDisplayModel* dcnd(std.oal* self)
    {
        return self == null ? null : *(model.IScreenShareDisplayModel**)self;
    }

    internal static unsafe WriterNative* dco(SocketHandle* self)
    {
        return self == null ? null : *(WriterNative**)self;
    }

    internal static unsafe ContextNative* dcp(NativeRecordSmall* self)
    {
        return self == null ? null : *(ContextNative**)self;
    }

    internal static unsafe FileNative* dcq(ValueHandle* self)
    {
        return self == null ? null : *(FileNative**)self;
    }

    internal static unsafe NativeQtTarget* dcr(NativeHandleSmall* self)
    {
        return self == null ? null : *(NativeQtTarget**)self;
    }

    internal static unsafe NativeArnTarget* dcu(NativeHandleRef* self)
    {
        return self == null ? null : *(NativeArnTarget**)self;
    }

    internal static unsafe NativeG0Target* dcx(NativeHandle3* self)
    {
        return self == null ? null : *(NativeG0Target**)self;
    }

    internal static unsafe NativePosition* dcy(NativeCursor4* self)
    {
        return self == null ? null : *(NativePosition**)self;
    }

    internal static unsafe NativeItem* dcz(NativeIterator* self)
    {
        return self == null ? null : *(NativeItem**)self;
    }

    internal static unsafe NativeSettings* dda(NativeContext2* self)
    {
        return self == null ? null : *(NativeSettings**)self;
    }

    internal static unsafe NativeReport* ddb(NativeSlot4* self)
    {
        return self == null ? null : *(NativeReport**)self;
    }

    internal static unsafe afk* ddd(NativeCell* self)
    {
        return self == null ? null : *(afk**)self;
    }

    internal static unsafe afo* ddf(NativeKey* self)
    {
        return self == null ? null : *(afo**)self;
    }

    internal static unsafe e0* ddg(NativeRef* self)
    {
        return self == null ? null : *(e0**)self;
    }

    internal static unsafe xo* ddh(CopyableHandleValue* self)
    {
        return self == null ? null : *(xo**)self;
    }

    internal static unsafe NativeM* ddi(CopyableTokenValue* self)
    {
        return self == null ? null : *(NativeM**)self;
    }

    internal static unsafe hn* ddq(NativeTokenValue* self)
    {
        return self == null ? null : *(hn**)self;
    }

    internal static unsafe NativeXh* ddr(CopyablePairValue* self)
    {
        return self == null ? null : *(NativeXh**)self;
    }

    internal static unsafe NativeAs6* dds(CopyableFrameValue* self)
    {
        return self == null ? null : *(NativeAs6**)self;
    }

    internal static unsafe ux* ddv(CopyableCellValue* self)
    {
        return self == null ? null : *(ux**)self;
    }

    internal static unsafe NativeContext3* ddw(NativeRef2* self)
    {
        return self == null ? null : *(NativeContext3**)self;
    }

    internal static unsafe alj* dev(CursorBlock* self)
    {
        return self == null ? null : *(alj**)self;
    }

    internal static unsafe model.IFirstRunImportWindowModel* GetFirstRunImportModel(std.NativeFirstRunImportModelStorage* self)
    {
        return self == null ? null : *(model.IFirstRunImportWindowModel**)self;
    }

    internal static unsafe model.IInputVolumeModel* GetInputVolumeModel(std.NativeInputVolumeModelStorage* self)
    {
        return self == null ? null : *(model.IInputVolumeModel**)self;
    }

    internal static unsafe model.ILicenseFailureWindowModel* GetLicenseFailureWindowModel(std.NativeLicenseFailureModelStorage* self)
    {
        return self == null ? null : *(model.ILicenseFailureWindowModel**)self;
    }

    internal static unsafe model.ILicenseKeyModel* GetLicenseKeyModel(std.NativeLicenseKeyViewModelStorage* self)
    {
        return self == null ? null : *(model.ILicenseKeyModel**)self;
    }

    internal static unsafe model.ILicenseViewModel* GetLicenseViewModel(std.NativeLicenseViewModelStorage* self)
    {
        return self == null ? null : *(model.ILicenseViewModel**)self;
    }

    internal static unsafe model.ILoggingHelperResultWindow* GetLoggingHelperResultWindow(std.NativeLoggingHelperModelStorage* self)
    {
        return self == null ? null : *(model.ILoggingHelperResultWindow**)self;
    }

    internal static unsafe model.ILoginWindowModel* GetLoginWindowModel(std.NativeLoginViewModelStorage* self)
    {
        return self == null ? null : *(model.ILoginWindowModel**)self;
    }

    internal static unsafe model.IOutlookAccountModel* GetOutlookAccountModel(std.NativeOutlookAccountTarget* self)
    {
        return self == null ? null : *(model.IOutlookAccountModel**)self;
    }

    internal static unsafe model.IOutlookAccountSectionModel* GetOutlookAccountSectionModel(std.NativeOutlookAccountSectionTarget* self)
    {
        return self == null ? null : *(model.IOutlookAccountSectionModel**)self;
    }

    internal static unsafe OutlookProvider.OutlookProviderWrapper* GetOutlookProviderWrapper(std.NativeOutlookProvider* self)
    {
        return self == null ? null : *(OutlookProvider.OutlookProviderWrapper**)self;
    }

    internal static unsafe model.ISipAccountModel* GetSipAccountModel(std.NativeSipAccountTarget* self)
    {
        return self == null ? null : *(model.ISipAccountModel**)self;
    }

    internal static unsafe model.ISipAccountSectionModel* GetSipAccountSectionModel(std.NativeSipAccountSectionTarget* self)
    {
        return self == null ? null : *(model.ISipAccountSectionModel**)self;
    }

    internal static unsafe model.ISipAdvancedSectionModel* GetSipAdvancedSectionModel(std.NativeSipAdvancedSectionTarget* self)
    {
        return self == null ? null : *(model.ISipAdvancedSectionModel**)self;
    }

    internal static unsafe model.ISipPresenceSectionModel* GetSipPresenceSectionModel(std.NativeSipPresenceSectionTarget* self)
    {
        return self == null ? null : *(model.ISipPresenceSectionModel**)self;
    }

    internal static unsafe model.ISipTopologySectionModel* GetSipTopologySectionModel(std.NativeSipTopologySectionTarget* self)
    {
        return self == null ? null : *(model.ISipTopologySectionModel**)self;
    }

    internal static unsafe model.ISipTransportSectionModel* GetSipTransportSectionModel(std.NativeSipTransportSectionTarget* self)
    {
        return self == null ? null : *(model.ISipTransportSectionModel**)self;
    }

    internal static unsafe model.ISipVoicemailSectionModel* GetSipVoicemailSectionModel(std.NativeSipVoicemailSectionTarget* self)
    {
        return self == null ? null : *(model.ISipVoicemailSectionModel**)self;
    }

    internal static unsafe NativeInterop.IVideoService* GetVideoService(std.NativeVideoService* self)
    {
        return self == null ? null : *(NativeInterop.IVideoService**)self;
    }
}
