/*
 * Manages native objects on behalf of managed code in four ways. Zeroing routines clear the first
 * eight bytes of an object and return the same pointer. Teardown routines clean a member and then
 * optionally free the storage. Copy and assign routines handle records made of a four-byte value
 * followed by an eight-byte member, and construction routines forward to helpers. Managed objects
 * are reached through handles stored inside native objects: collection relays read a GcRoot at
 * offset 4, the clipboard relay reads a handle at offset 8, and the posting routines keep the
 * current SynchronizationContext in a handle at offset 12. Every cast with an offset fixes the
 * native field layout, so moving a field in a native type means updating each matching offset
 * here.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Writes zero to the two 32-bit words at offsets 0 and 4, so exactly eight bytes end up
    /// cleared and nothing past offset 8 is touched. Returning the argument lets a caller zero and
    /// use the object in one expression. The other ZeroInit...Header routines below repeat this
    /// pattern for their own types.
    /// </summary>
    internal static unsafe std.fsq* ZeroInitFsqHeader(std.fsq* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Cleans the eight-byte frw member that starts at offset 4 by handing it to czlf, the same
    /// routine DeleteFrwValue runs on a standalone frw. The four-byte value at offset 0 needs no
    /// cleanup and is left as it is. No memory is released here; DeleteFscValue adds that step.
    /// </summary>
    internal static unsafe void DestroyFscValue(draretix.fsb.fsc* A_0)
    {
        czlf((std.frw*)((byte*)A_0 + 4));
    }

    /// <summary>
    /// Works like DestroyFscValue, but for frz, whose ffx member at offset 4 is cleaned by czgi.
    /// The leading four-byte value stays untouched and the storage stays allocated.
    /// </summary>
    internal static unsafe void DestroyFrzValue(draretix.fry.frz* A_0)
    {
        czgi((std.ffx*)((byte*)A_0 + 4));
    }

    /// <summary>
    /// Reads the managed listener from the GcRoot at offset 4 and forwards the changed items to its
    /// onCollectionChanged. If the root's target is null, the null-conditional call skips the
    /// notification without error. If the target is some other type, the cast throws
    /// InvalidCastException before any call is made.
    /// </summary>
    internal static unsafe void RaiseFszCollectionChanged(Client.contacts.fsz* A_0, draretix.ffz* collection, std.fgb* itms)
    {
        Client.contacts.frk cont = null;
        cont = (Client.contacts.frk)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    /// <summary>
    /// Same relay as RaiseFszCollectionChanged, with the listener typed as fro and given the fsa
    /// items. A cleared root means no notification.
    /// </summary>
    internal static unsafe void RaiseFtbCollectionChanged(Client.contacts.ftb* A_0, draretix.fry* collection, std.fsa* itms)
    {
        Client.contacts.fro cont = null;
        cont = (Client.contacts.fro)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    /// <summary>
    /// Same relay again, with the listener typed as frp and given fsd items. The lookup only works
    /// while the GcRoot sits at offset 4 of ftd.
    /// </summary>
    internal static unsafe void RaiseFtdCollectionChanged(Client.contacts.ftd* A_0, draretix.fsb* collection, std.fsd* itms)
    {
        Client.contacts.frp cont = null;
        cont = (Client.contacts.frp)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    /// <summary>
    /// Builds an fse in place by treating its storage as ftf and passing _Al and the container base
    /// to czmo. The pointer comes back unchanged so construction can be chained. The other
    /// Construct... routines have the same forward-and-return shape, each with its own helper.
    /// </summary>
    internal static unsafe std.fse* ConstructFseFromRange(std.fse* A_0, std.frw* _Al, std._Container_base0* A_1)
    {
        czmo((std.ftf*)A_0, _Al, A_1);
        return A_0;
    }

    internal static unsafe std.fsf* ConstructFsfFromRange(std.fsf* A_0, std.ffx* _Al, std._Container_base0* A_1)
    {
        czmn((std.fte*)A_0, _Al, A_1);
        return A_0;
    }

    /// <summary>
    /// In this variant _Al is typed as fsc, the twelve-byte record that DeleteFscValue frees, and
    /// czms does all the work on the storage viewed as ftp.
    /// </summary>
    internal static unsafe std.fto* ConstructFtoFromRange(std.fto* A_0, draretix.fsb.fsc* _Al, std._Container_base0* A_1)
    {
        czms((std.ftp*)A_0, _Al, A_1);
        return A_0;
    }

    internal static unsafe std.ftq* ConstructFtqFromRange(std.ftq* A_0, draretix.fry.frz* _Al, std._Container_base0* A_1)
    {
        czmv((std.ftr*)A_0, _Al, A_1);
        return A_0;
    }

    /// <summary>
    /// Same eight-byte zeroing as ZeroInitFsqHeader, applied to fus.
    /// </summary>
    internal static unsafe std.fus* ZeroInitFusHeader(std.fus* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fut* ZeroInitFutHeader(std.fut* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.ftt* ZeroInitFttHeader(std.ftt* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fuu* ZeroInitFuuHeader(std.fuu* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fts* ZeroInitFtsHeader(std.fts* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fuv* ZeroInitFuvHeader(std.fuv* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Runs czlf on the frw, then frees its eight bytes only when bit 0 of A_1 is set. With A_1 = 0
    /// the object is only cleaned in place and its storage stays with its owner, such as an
    /// enclosing record. With A_1 = 1 the storage is also released. Other bits are ignored, so 2
    /// acts like 0 and 3 like 1. The argument is returned either way, so after a freeing call it no
    /// longer points at live memory.
    /// </summary>
    internal static unsafe void* DeleteFrwValue(std.frw* A_0, uint A_1)
    {
        czlf(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }
    /// <summary>
    /// Copies the leading four-byte value directly, then lets dgrh copy the frw member at offset 4.
    /// Because of this order, if dgrh throws, the destination already holds the new int next to its
    /// old member. The destination is returned so assignments can chain.
    /// </summary>
    internal static unsafe draretix.fsb.fsc* AssignFscFrom(draretix.fsb.fsc* A_0, draretix.fsb.fsc* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        dgrh((std.frw*)((byte*)A_0 + 4), (std.frw*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    /// <summary>
    /// Views the fuw storage as fvo and passes both arguments to czns. No field is read or written
    /// here.
    /// </summary>
    internal static unsafe std.fuw* ConstructFuwFromRange(std.fuw* A_0, std.fux* _Parameter1, std.ftg* _Parameter2)
    {
        czns((std.fvo*)A_0, _Parameter1, _Parameter2);
        return A_0;
    }

    /// <summary>
    /// The frz counterpart of AssignFscFrom: the int is copied first, then cbqy copies the ffx
    /// member at offset 4, with the same partial-update result if cbqy throws.
    /// </summary>
    internal static unsafe draretix.fry.frz* AssignFrzFrom(draretix.fry.frz* A_0, draretix.fry.frz* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        cbqy((std.ffx*)((byte*)A_0 + 4), (std.ffx*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    internal static unsafe std.fuy* ConstructFuyFromRange(std.fuy* A_0, std.fuz* _Parameter1, std.ftk* _Parameter2)
    {
        cznr((std.fvn*)A_0, _Parameter1, _Parameter2);
        return A_0;
    }

    /// <summary>
    /// Same int-then-member order as AssignFscFrom, but the frw member goes through cznt instead of
    /// dgrh. The local result only carries A_0 back to the caller.
    /// </summary>
    internal static unsafe draretix.fsb.fsc* CopyFscFrom(draretix.fsb.fsc* A_0, draretix.fsb.fsc* _Parameter1)
    {
        draretix.fsb.fsc* result;
        *(int*)A_0 = *(int*)_Parameter1;
        cznt((std.frw*)((byte*)A_0 + 4), (std.frw*)((byte*)_Parameter1 + 4));
        result = A_0;
        return result;
    }

    /// <summary>
    /// Twelve bytes is the whole fsc: a four-byte value plus the eight-byte frw that DeleteFrwValue
    /// frees with size 8. DestroyFscValue cleans the member first, then bit 0 of A_1 decides
    /// whether those twelve bytes are released. For example, A_1 = 1 frees them and A_1 = 0 leaves
    /// them to their owner.
    /// </summary>
    internal static unsafe void* DeleteFscValue(draretix.fsb.fsc* A_0, uint A_1)
    {
        DestroyFscValue(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    /// <summary>
    /// The frz form of CopyFscFrom: the int is copied, then cznu copies the ffx member.
    /// </summary>
    internal static unsafe draretix.fry.frz* CopyFrzFrom(draretix.fry.frz* A_0, draretix.fry.frz* _Parameter1)
    {
        draretix.fry.frz* result;
        *(int*)A_0 = *(int*)_Parameter1;
        cznu((std.ffx*)((byte*)A_0 + 4), (std.ffx*)((byte*)_Parameter1 + 4));
        result = A_0;
        return result;
    }

    /// <summary>
    /// Also twelve bytes: the four-byte value plus the eight-byte ffx member cleaned by
    /// DestroyFrzValue through czgi.
    /// </summary>
    internal static unsafe void* DeleteFrzValue(draretix.fry.frz* A_0, uint A_1)
    {
        DestroyFrzValue(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    /// <summary>
    /// Hands the object to cxvi through its _Ref_count_base view. The cast assumes fvf begins with
    /// that base, as do the identical routines for fvh, fvj, fvl, fzq, fzs, gdz, geb and gjt.
    /// </summary>
    internal static unsafe void ReleaseFvfRefCount(std.fvf* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void ReleaseFvhRefCount(std.fvh* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void ReleaseFvjRefCount(std.fvj* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void ReleaseFvlRefCount(std.fvl* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    /// <summary>
    /// Same flag rule as DeleteFrwValue: cznx cleans first, and the eight bytes are freed only when
    /// bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* DeleteFrrValue(std.frr* A_0, uint A_1)
    {
        cznx(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFrsValue(std.frs* A_0, uint A_1)
    {
        cznw(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFrtValue(std.frt* A_0, uint A_1)
    {
        czlc(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFruValue(std.fru* A_0, uint A_1)
    {
        czny(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFrvValue(std.frv* A_0, uint A_1)
    {
        cznv(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Uses czlg for the cleanup. A_1 = 1 also frees eight bytes; A_1 = 0 only cleans.
    /// </summary>
    internal static unsafe void* DeleteFrxValue(std.frx* A_0, uint A_1)
    {
        czlg(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Unlike the _Ref_count_base routines above, this one passes fwh to cznz viewed as fvw.
    /// DeleteFwiRefCount's neighbor does the same with czoa and fvz.
    /// </summary>
    internal static unsafe void ReleaseFwhRefCount(std.fwh* A_0)
    {
        cznz((std.fvw*)A_0);
    }

    internal static unsafe void ReleaseFwiRefCount(std.fwi* A_0)
    {
        czoa((std.fvz*)A_0);
    }

    internal static unsafe void* DeleteFtaValue(std.fta* A_0, uint A_1)
    {
        czlv(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFtcValue(std.ftc* A_0, uint A_1)
    {
        czly(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// A third assignment form for frz. It keeps the int-then-member order, and the member goes to
    /// dgrb, so an exception in dgrb leaves the int already replaced.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.fry.frz* AssignFrzOperator(draretix.fry.frz* A_0, draretix.fry.frz* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        dgrb((std.ffx*)((byte*)A_0 + 4), (std.ffx*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    /// <summary>
    /// fsc assignment form whose member copy goes to ccvw; the leading int is written before ccvw
    /// runs.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.fsb.fsc* AssignFscOperator(draretix.fsb.fsc* A_0, draretix.fsb.fsc* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        ccvw((std.frw*)((byte*)A_0 + 4), (std.frw*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    /// <summary>
    /// Does nothing, because the PlacementNew overload with the same tag type allocates nothing.
    /// The storage at A_1 stays owned by whoever supplied it.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, al.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Ignores _Bytes and returns _Where, so the object is built in storage the caller already
    /// holds. No size check is made, so the caller must make sure _Where has room. The tag type
    /// only selects this overload among the placement pairs below.
    /// </summary>
    internal static unsafe void* PlacementNew(uint _Bytes, void* _Where, al.__clr_placement_new_t _Ext)
    {
        return _Where;
    }

    /// <summary>
    /// Relies on fxi beginning with an fxj header. Only those first eight bytes are cleared,
    /// through ZeroInitFxjHeader.
    /// </summary>
    internal static unsafe std.fxi* ZeroInitFxiHeader(std.fxi* A_0)
    {
        ZeroInitFxjHeader((std.fxj*)A_0);
        return A_0;
    }

    internal static unsafe std.fxj* ZeroInitFxjHeader(std.fxj* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// czob cleans the fxi, and the eight bytes are freed only when bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* DeleteFxiValue(std.fxi* A_0, uint A_1)
    {
        czob(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }
    /// <summary>
    /// Empty placement delete paired with the dr-tagged PlacementNew below; the storage is not
    /// released.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, dr.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Returns _Where unchanged for the dr tag, with the same no-allocation rule as the al
    /// overload.
    /// </summary>
    internal static unsafe void* PlacementNew(uint _Bytes, void* _Where, dr.__clr_placement_new_t _Ext)
    {
        return _Where;
    }

    /// <summary>
    /// Passes the pointer to bwut viewed as FieldBase and returns it. The cast relies on
    /// FieldSharedPtr starting with its FieldBase part.
    /// </summary>
    internal static unsafe std.FieldSharedPtr* DestroyKvValue(std.FieldSharedPtr* A_0)
    {
        bwut((std.FieldBase*)A_0);
        return A_0;
    }

    /// <summary>
    /// Zeroes fxu by treating its start as an fxz header, so only offsets 0 to 7 change.
    /// </summary>
    internal static unsafe std.fxu* ZeroInitFxuWrapper(std.fxu* A_0)
    {
        ZeroInitFxzHeader((std.fxz*)A_0);
        return A_0;
    }

    internal static unsafe std.fxz* ZeroInitFxzHeader(std.fxz* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Same delegation for fxs, through the fyf header.
    /// </summary>
    internal static unsafe std.fxs* ZeroInitFxsWrapper(std.fxs* A_0)
    {
        ZeroInitFyfHeader((std.fyf*)A_0);
        return A_0;
    }

    internal static unsafe std.fyf* ZeroInitFyfHeader(std.fyf* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// The fxw counterpart of the destroy routines above: its fxu member at offset 4 goes to czoh,
    /// the same routine DeleteFxuValue uses.
    /// </summary>
    internal static unsafe void DestroyFxvWrapper(draretix.fxv.fxw* A_0)
    {
        czoh((std.fxu*)((byte*)A_0 + 4));
    }

    /// <summary>
    /// Collection relay typed as fxp and given fxx items. A null root target skips the call.
    /// </summary>
    internal static unsafe void RaiseFylCollectionChanged(Client.contacts.fyl* A_0, draretix.fxv* collection, std.fxx* itms)
    {
        Client.contacts.fxp cont = null;
        cont = (Client.contacts.fxp)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    /// <summary>
    /// Views the fxy storage as fym and forwards _Al and the container base to czpb.
    /// </summary>
    internal static unsafe std.fxy* ConstructFxyFromRange(std.fxy* A_0, std.fxu* _Al, std._Container_base0* A_1)
    {
        czpb((std.fym*)A_0, _Al, A_1);
        return A_0;
    }

    internal static unsafe std.fyr* ConstructFyrFromRange(std.fyr* A_0, draretix.fxv.fxw* _Al, std._Container_base0* A_1)
    {
        czpf((std.fys*)A_0, _Al, A_1);
        return A_0;
    }

    internal static unsafe std.fzg* ZeroInitFzgHeader(std.fzg* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fzh* ZeroInitFzhHeader(std.fzh* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.fyt* ZeroInitFytHeader(std.fyt* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// czoh cleans the fxu, and bit 0 of A_1 decides whether its eight bytes are freed.
    /// </summary>
    internal static unsafe void* DeleteFxuValue(std.fxu* A_0, uint A_1)
    {
        czoh(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Copies the int at offset 0, then cdcy copies the fxu member at offset 4. A failure in cdcy
    /// leaves the int already updated.
    /// </summary>
    internal static unsafe draretix.fxv.fxw* AssignFxvFrom(draretix.fxv.fxw* A_0, draretix.fxv.fxw* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        cdcy((std.fxu*)((byte*)A_0 + 4), (std.fxu*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    internal static unsafe std.fzi* ConstructFziFromRange(std.fzi* A_0, std.fzj* _Parameter1, std.fyn* _Parameter2)
    {
        czps((std.fzu*)A_0, _Parameter1, _Parameter2);
        return A_0;
    }

    /// <summary>
    /// Same order as AssignFxvFrom, with czpt doing the member copy.
    /// </summary>
    internal static unsafe draretix.fxv.fxw* CopyFxvFrom(draretix.fxv.fxw* A_0, draretix.fxv.fxw* _Parameter1)
    {
        draretix.fxv.fxw* result;
        *(int*)A_0 = *(int*)_Parameter1;
        czpt((std.fxu*)((byte*)A_0 + 4), (std.fxu*)((byte*)_Parameter1 + 4));
        result = A_0;
        return result;
    }

    /// <summary>
    /// Twelve bytes again: the four-byte value plus the eight-byte fxu that DeleteFxuValue frees
    /// with size 8.
    /// </summary>
    internal static unsafe void* DeleteFxvValue(draretix.fxv.fxw* A_0, uint A_1)
    {
        DestroyFxvWrapper(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    internal static unsafe void ReleaseFzqRefCount(std.fzq* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void ReleaseFzsRefCount(std.fzs* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void* DeleteFxrValue(std.fxr* A_0, uint A_1)
    {
        czpu(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFxsValue(std.fxs* A_0, uint A_1)
    {
        czoe(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteFxtValue(std.fxt* A_0, uint A_1)
    {
        czpv(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Passes gae to czpw viewed as fzz, rather than to cxvi.
    /// </summary>
    internal static unsafe void ReleaseFaeRefCount(std.gae* _Ctor)
    {
        czpw((std.fzz*)_Ctor);
    }

    internal static unsafe void* DeleteFykValue(std.fyk* A_0, uint A_1)
    {
        czos(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Assignment form for fxw whose member copy goes to dgrj after the int is written.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.fxv.fxw* AssignFxvOperator(draretix.fxv.fxw* A_0, draretix.fxv.fxw* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        dgrj((std.fxu*)((byte*)A_0 + 4), (std.fxu*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    /// <summary>
    /// Empty placement delete for the dx tag; the caller keeps the storage.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, dx.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(uint _Bytes, void* _Where, dx.__clr_placement_new_t _Ext)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for the fo tag, paired with the PlacementNew that follows.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, fo.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* PlacementNew(uint _Bytes, void* _Where, fo.__clr_placement_new_t _Ext)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes gbm through its leading gbv header. The wrappers for gbl, gbn, gbp and gbq below
    /// follow the same rule with their own headers.
    /// </summary>
    internal static unsafe std.gbm* ZeroInitGbmWrapper(std.gbm* A_0)
    {
        ZeroInitGbvHeader((std.gbv*)A_0);
        return A_0;
    }

    internal static unsafe std.gbv* ZeroInitGbvHeader(std.gbv* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gbl* ZeroInitGblWrapper(std.gbl* A_0)
    {
        ZeroInitGcdHeader((std.gcd*)A_0);
        return A_0;
    }

    internal static unsafe std.gcd* ZeroInitGcdHeader(std.gcd* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gbn* ZeroInitGbnWrapper(std.gbn* A_0)
    {
        ZeroInitGceHeader((std.gce*)A_0);
        return A_0;
    }

    internal static unsafe std.gce* ZeroInitGceHeader(std.gce* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gbp* ZeroInitGbpWrapper(std.gbp* A_0)
    {
        ZeroInitGcfHeader((std.gcf*)A_0);
        return A_0;
    }

    internal static unsafe std.gcf* ZeroInitGcfHeader(std.gcf* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gbq* ZeroInitGbqWrapper(std.gbq* A_0)
    {
        ZeroInitGcgHeader((std.gcg*)A_0);
        return A_0;
    }

    internal static unsafe std.gcg* ZeroInitGcgHeader(std.gcg* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// Cleans the gbm member at offset 4 of gbs through czqc, the routine DeleteGbmValue also runs.
    /// </summary>
    internal static unsafe void DestroyGbsValue(draretix.gbr.gbs* A_0)
    {
        czqc((std.gbm*)((byte*)A_0 + 4));
    }

    /// <summary>
    /// Collection relay typed as gbi and given gbt items. A null root target skips the call.
    /// </summary>
    internal static unsafe void RaiseGcpCollectionChanged(Client.contacts.gcp* A_0, draretix.gbr* collection, std.gbt* itms)
    {
        Client.contacts.gbi cont = null;
        cont = (Client.contacts.gbi)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    internal static unsafe std.gbu* ConstructGbuFromRange(std.gbu* A_0, std.gbm* _Al, std._Container_base0* A_1)
    {
        czrc((std.gcq*)A_0, _Al, A_1);
        return A_0;
    }

    /// <summary>
    /// Forwards construction of gcv, viewed as gcw, to czrg with a gbs as _Al.
    /// </summary>
    internal static unsafe std.gcv* ConstructGcvFromRange(std.gcv* A_0, draretix.gbr.gbs* _Al, std._Container_base0* A_1)
    {
        czrg((std.gcw*)A_0, _Al, A_1);
        return A_0;
    }

    internal static unsafe std.gdk* ZeroInitGdkHeader(std.gdk* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gdl* ZeroInitGdlHeader(std.gdl* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gcx* ZeroInitGcxHeader(std.gcx* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    /// <summary>
    /// czqc cleans the gbm, and the eight bytes are freed only when bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* DeleteGbmValue(std.gbm* A_0, uint A_1)
    {
        czqc(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Copies the int, then cdja copies the gbm member at offset 4.
    /// </summary>
    internal static unsafe draretix.gbr.gbs* AssignGbsFrom(draretix.gbr.gbs* A_0, draretix.gbr.gbs* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        cdja((std.gbm*)((byte*)A_0 + 4), (std.gbm*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    internal static unsafe std.gdm* ConstructGdmFromRange(std.gdm* A_0, std.gdn* _Parameter1, std.gcr* _Parameter2)
    {
        czrv((std.ged*)A_0, _Parameter1, _Parameter2);
        return A_0;
    }

    /// <summary>
    /// Same order as AssignGbsFrom, with czrw as the member copier.
    /// </summary>
    internal static unsafe draretix.gbr.gbs* CopyGbsFrom(draretix.gbr.gbs* A_0, draretix.gbr.gbs* _Parameter1)
    {
        draretix.gbr.gbs* result;
        *(int*)A_0 = *(int*)_Parameter1;
        czrw((std.gbm*)((byte*)A_0 + 4), (std.gbm*)((byte*)_Parameter1 + 4));
        result = A_0;
        return result;
    }

    /// <summary>
    /// Frees twelve bytes when bit 0 of A_1 is set: the four-byte value plus the eight-byte gbm
    /// member.
    /// </summary>
    internal static unsafe void* DeleteGbsValue(draretix.gbr.gbs* A_0, uint A_1)
    {
        DestroyGbsValue(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    internal static unsafe void ReleaseGdzRefCount(std.gdz* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void ReleaseGebRefCount(std.geb* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void* DeleteGbkValue(std.gbk* A_0, uint A_1)
    {
        czrx(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGblValue(std.gbl* A_0, uint A_1)
    {
        czqa(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGbnValue(std.gbn* A_0, uint A_1)
    {
        czqd(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGboValue(std.gbo* A_0, uint A_1)
    {
        czry(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGbpValue(std.gbp* A_0, uint A_1)
    {
        czqg(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGbqValue(std.gbq* A_0, uint A_1)
    {
        czqh(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Passes gen to czrz viewed as gei, instead of using cxvi.
    /// </summary>
    internal static unsafe void ReleaseGenRefCount(std.gen* _Ctor)
    {
        czrz((std.gei*)_Ctor);
    }

    internal static unsafe void* DeleteGcoValue(std.gco* A_0, uint A_1)
    {
        czqt(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Assignment form for gbs whose member copy goes to dgrm.
    /// </summary>
    [SpecialName]
    internal static unsafe draretix.gbr.gbs* AssignGbsOperator(draretix.gbr.gbs* A_0, draretix.gbr.gbs* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        dgrm((std.gbm*)((byte*)A_0 + 4), (std.gbm*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    internal static unsafe void delete(void* A_0, void* A_1, gz.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// gz-tagged placement form that returns _Where without allocating.
    /// </summary>
    internal static unsafe void* PlacementNew(uint _Bytes, void* _Where, gz.__clr_placement_new_t _Ext)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes erb through its ewa header. The gfu, gfv and ggf wrappers below follow the same
    /// pattern with their own headers.
    /// </summary>
    internal static unsafe std.erb* ZeroInitErbWrapper(std.erb* A_0)
    {
        ZeroInitEwaHeader((std.ewa*)A_0);
        return A_0;
    }

    internal static unsafe std.ewa* ZeroInitEwaHeader(std.ewa* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.ghm* ZeroInitGhmHeader(std.ghm* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gfu* ZeroInitGfuWrapper(std.gfu* A_0)
    {
        ZeroInitGhmHeader((std.ghm*)A_0);
        return A_0;
    }

    internal static unsafe std.ghn* ZeroInitGhnHeader(std.ghn* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gho* ZeroInitGhoHeader(std.gho* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gfv* ZeroInitGfvWrapper(std.gfv* A_0)
    {
        ZeroInitGhoHeader((std.gho*)A_0);
        return A_0;
    }

    internal static unsafe std.ghr* ZeroInitGhrHeader(std.ghr* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.ggf* ZeroInitGgfWrapper(std.ggf* A_0)
    {
        ZeroInitGhrHeader((std.ghr*)A_0);
        return A_0;
    }

    /// <summary>
    /// Stores the calling thread's SynchronizationContext in the handle slot at offset 12, then
    /// posts cdqa with A_0 as the state. Current is null on a thread without a context; the handle
    /// then holds null, nothing is posted and cdqa does not run for this call. Post returns at
    /// once, so A_0 must stay alive until the context runs the callback. DeleteGgpValue frees these
    /// 16 bytes, which end right after the handle slot, so it must not run before then. The slot
    /// must already hold an allocated handle, because its target is changed in place.
    /// </summary>
    internal static unsafe void PostReleaseToSyncContext(kudu.ggp* A_0)
    {
        SendOrPostCallback send = null;
        SetSyncContextTarget((gio*)((byte*)A_0 + 12), SynchronizationContext.Current);
        if (GetSyncContextHandle((gio*)((byte*)A_0 + 12)) != null)
        {
            send = cdqa;
            GetSyncContextTarget((gio*)((byte*)A_0 + 12)).Post(send, new IntPtr(A_0));
        }
    }

    /// <summary>
    /// Same as PostReleaseToSyncContext for ggq, but the callback posted is cdqb. The same lifetime
    /// rule applies before DeleteGgqValue.
    /// </summary>
    internal static unsafe void PostReleaseToSyncContextAlt(kudu.ggq* A_0)
    {
        SendOrPostCallback send = null;
        SetSyncContextTarget((gio*)((byte*)A_0 + 12), SynchronizationContext.Current);
        if (GetSyncContextHandle((gio*)((byte*)A_0 + 12)) != null)
        {
            send = cdqb;
            GetSyncContextTarget((gio*)((byte*)A_0 + 12)).Post(send, new IntPtr(A_0));
        }
    }

    /// <summary>
    /// Rebuilds a GCHandle from the value stored at offset 8 and invokes the delegate it refers to
    /// with the native string; a null target skips the call. The pointer is passed through
    /// unchanged, so the string must stay valid while the delegate runs.
    /// </summary>
    internal static unsafe void InvokeCopyToClipboard(kudu.ggr* A_0, std.NativeString* _Parameter1)
    {
        kudu.viewModel.ConversationModel.OnCopyToClipboardDelegate cont = null;
        cont = (kudu.viewModel.ConversationModel.OnCopyToClipboardDelegate)GCHandle.FromIntPtr(*(IntPtr*)((byte*)A_0 + 8)).Target;
        if (cont != null)
        {
            cont.Invoke(_Parameter1);
        }
    }

    /// <summary>
    /// Cleans the gfv member at offset 4 of ggt through czsg, which DeleteGfvValue also uses.
    /// </summary>
    internal static unsafe void DestroyGgtValue(draretix.ggs.ggt* A_0)
    {
        czsg((std.gfv*)((byte*)A_0 + 4));
    }

    /// <summary>
    /// Collection relay typed as gfq and given ggu items.
    /// </summary>
    internal static unsafe void RaiseGiiCollectionChanged(Client.contacts.gii* A_0, draretix.ggs* collection, std.ggu* itms)
    {
        Client.contacts.gfq cont = null;
        cont = (Client.contacts.gfq)GetGcRootHandle((msclr.GcRoot*)((byte*)A_0 + 4)).Target;
        cont?.onCollectionChanged(itms);
    }

    /// <summary>
    /// Reads the IntPtr stored at A_0, turns it back into a GCHandle and returns its target as a
    /// SynchronizationContext. The result is null when the target was cleared, and the cast throws
    /// if the target is another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SynchronizationContext GetSyncContextTarget(gio* A_0)
    {
        return (SynchronizationContext)GCHandle.FromIntPtr(*(IntPtr*)A_0).Target;
    }

    /// <summary>
    /// Same lookup as GetSyncContextTarget. The posting routines use this one for the null test and
    /// the other for the Post call.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SynchronizationContext GetSyncContextHandle(gio* A_0)
    {
        return (SynchronizationContext)GCHandle.FromIntPtr(*(IntPtr*)A_0).Target;
    }

    /// <summary>
    /// GCHandle is a struct, so handle is a copy, but setting Target updates the runtime's handle
    /// entry rather than the copy. The IntPtr stored at gch therefore stays valid and now refers to
    /// t. A null t clears the target. gch is returned so the call can be chained.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe gio* SetSyncContextTarget(gio* gch, SynchronizationContext t)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)gch);
        handle.Target = t;
        return gch;
    }

    /// <summary>
    /// Frees sixteen bytes when bit 0 of A_1 is set: the handle slot at offset 12 plus its four
    /// bytes, after cdqn has cleaned the object.
    /// </summary>
    internal static unsafe void* DeleteGgpValue(kudu.ggp* A_0, uint A_1)
    {
        cdqn(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 16u);
        }
        return A_0;
    }

    /// <summary>
    /// ggq counterpart: cdqo cleans, and sixteen bytes are freed only when bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* DeleteGgqValue(kudu.ggq* A_0, uint A_1)
    {
        cdqo(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 16u);
        }
        return A_0;
    }

    internal static unsafe std.ggv* ConstructGgvFromRange(std.ggv* A_0, std.gfv* _Al, std._Container_base0* A_1)
    {
        cztg((std.gij*)A_0, _Al, A_1);
        return A_0;
    }

    /// <summary>
    /// Zeroes a NativeConversation through its leading ghn header, clearing eight bytes.
    /// </summary>
    internal static unsafe std.NativeConversation* ZeroInitGfwWrapper(std.NativeConversation* A_0)
    {
        ZeroInitGhnHeader((std.ghn*)A_0);
        return A_0;
    }

    internal static unsafe std.gip* ConstructGipFromRange(std.gip* A_0, draretix.ggs.ggt* _Al, std._Container_base0* A_1)
    {
        cztj((std.giq*)A_0, _Al, A_1);
        return A_0;
    }

    /// <summary>
    /// Frees the runtime handle named by the stored value, then writes zero over the first four
    /// bytes of the slot. A later call on the same slot then reads the cleared value instead of the
    /// freed handle. The posting routines cannot use the slot afterwards unless a new handle is
    /// stored in it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSyncContextHandle(gio* gch)
    {
        GCHandle.FromIntPtr(*(IntPtr*)gch).Free();
        *(int*)gch = 0;
    }

    internal static unsafe std.gjf* ZeroInitGjfHeader(std.gjf* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe std.gir* ZeroInitGirHeader(std.gir* A_0)
    {
        *(int*)A_0 = 0;
        *(int*)((byte*)A_0 + 4) = 0;
        return A_0;
    }

    internal static unsafe void* DeleteGfvValue(std.gfv* A_0, uint A_1)
    {
        czsg(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Copies the int, then cdpq copies the gfv member at offset 4. A failure in cdpq leaves the
    /// int already updated.
    /// </summary>
    internal static unsafe draretix.ggs.ggt* AssignGgtFrom(draretix.ggs.ggt* A_0, draretix.ggs.ggt* _Parameter1)
    {
        *(int*)A_0 = *(int*)_Parameter1;
        cdpq((std.gfv*)((byte*)A_0 + 4), (std.gfv*)((byte*)_Parameter1 + 4));
        return A_0;
    }

    internal static unsafe std.gjg* ConstructGjgFromRange(std.gjg* A_0, std.gjh* _Parameter1, std.gik* _Parameter2)
    {
        czty((std.gjv*)A_0, _Parameter1, _Parameter2);
        return A_0;
    }

    /// <summary>
    /// Same order as AssignGgtFrom, with cztz copying the member.
    /// </summary>
    internal static unsafe draretix.ggs.ggt* CopyGgtFrom(draretix.ggs.ggt* A_0, draretix.ggs.ggt* _Parameter1)
    {
        draretix.ggs.ggt* result;
        *(int*)A_0 = *(int*)_Parameter1;
        cztz((std.gfv*)((byte*)A_0 + 4), (std.gfv*)((byte*)_Parameter1 + 4));
        result = A_0;
        return result;
    }

    /// <summary>
    /// Twelve bytes: the four-byte value plus the eight-byte gfv that DeleteGfvValue frees with
    /// size 8.
    /// </summary>
    internal static unsafe void* DeleteGgtValue(draretix.ggs.ggt* A_0, uint A_1)
    {
        DestroyGgtValue(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    internal static unsafe void ReleaseGjtRefCount(std.gjt* _Ctor)
    {
        cxvi((std._Ref_count_base*)_Ctor);
    }

    internal static unsafe void* DeleteGftValue(std.gft* A_0, uint A_1)
    {
        czua(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// Unlike the record assignments above, no leading int is copied separately. The whole gjz is
    /// passed to cdrd viewed as gka, which does all the copying, and the destination is returned
    /// for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.gjz* AssignBoostBindOperator(boost._bi.gjz* A_0, boost._bi.gjz* _Parameter1)
    {
        cdrd((std.gka*)A_0, (std.gka*)_Parameter1);
        return A_0;
    }

    internal static unsafe void* DeleteErbValue(std.erb* A_0, uint A_1)
    {
        czsb(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGfuValue(std.gfu* A_0, uint A_1)
    {
        czse(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// czsf cleans the NativeConversation, and eight bytes are freed only when bit 0 of A_1 is set.
    /// </summary>
    internal static unsafe void* DeleteGfwValue(std.NativeConversation* A_0, uint A_1)
    {
        czsf(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 8u);
        }
        return A_0;
    }

    /// <summary>
    /// kudu.gfx is cleaned by cdsp and takes twelve bytes when freed. gfy and gfz below use the
    /// same size with cdso and cdsn.
    /// </summary>
    internal static unsafe void* DeleteGfxValue(kudu.gfx* A_0, uint A_1)
    {
        cdsp(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    internal static unsafe void* DeleteGfyValue(kudu.gfy* A_0, uint A_1)
    {
        cdso(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }

    /// <summary>
    /// Last of the twelve-byte kudu forms: cdsn always runs, and freeing depends only on bit 0 of
    /// A_1.
    /// </summary>
    internal static unsafe void* DeleteGfzValue(kudu.gfz* A_0, uint A_1)
    {
        cdsn(A_0);
        if ((A_1 & 1u) != 0u)
        {
            delete(A_0, 12u);
        }
        return A_0;
    }
}
