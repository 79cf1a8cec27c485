/*
 * Small unsafe helpers that tear down, release or assign native objects by viewing a typed pointer
 * as another type and handing it to a routine elsewhere in Module1. Most destroy helpers come in
 * pairs: an outer overload casts to an inner type and calls the inner overload, which calls the
 * named routine, and each returns its argument so calls can be nested. The DestructAndFree
 * overloads run a type-specific teardown first and then release the storage with delete, at a
 * fixed byte size for that type, only when bit 0 of flags is set. Shared-count releases find the
 * count four bytes past the start of the object. RaiseFeaturesChanged is the one helper that
 * reaches managed code, fetching a delegate through a GC root stored inside the native object.
 */
using System;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Converts self to a long, adds 4 and treats the sum as a boost shared_count pointer, so the
    /// count is expected at byte offset 4 of an msl. For self at 0x2000, cxyu receives 0x2004. The
    /// addition is unchecked, so an address at the top of the range wraps instead of throwing.
    /// Every ReleaseSharedCount overload in this file uses the same offset.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msl* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// An msm is destroyed by viewing it as an msn and running that overload at the same address,
    /// with no offset. Returning self lets the caller pass the same pointer straight on.
    /// </summary>
    internal static unsafe std.msm* DestroyChain(std.msm* self)
    {
        DestroyChain((std.msn*)self);
        return self;
    }

    /// <summary>
    /// This is the leaf of the msm→msn chain. It views the object as an msu and passes it to dcfl.
    /// The msp and msr overloads below are the matching leaves of the other two chains and call
    /// dcfk and dcfj.
    /// </summary>
    internal static unsafe std.msn* DestroyChain(std.msn* self)
    {
        dcfl((std.msu*)self);
        return self;
    }

    /// <summary>
    /// Same shape as the msm overload: the mso is viewed as an msp, so its teardown ends in dcfk.
    /// </summary>
    internal static unsafe std.mso* DestroyChain(std.mso* self)
    {
        DestroyChain((std.msp*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mso chain. It calls dcfk on an mst view of the same address.
    /// </summary>
    internal static unsafe std.msp* DestroyChain(std.msp* self)
    {
        dcfk((std.mst*)self);
        return self;
    }

    /// <summary>
    /// The msq is viewed as an msr, so its teardown ends in dcfj.
    /// </summary>
    internal static unsafe std.msq* DestroyChain(std.msq* self)
    {
        DestroyChain((std.msr*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the msq chain. It calls dcfj on an mss view of the same address.
    /// </summary>
    internal static unsafe std.msr* DestroyChain(std.msr* self)
    {
        dcfj((std.mss*)self);
        return self;
    }

    /// <summary>
    /// Same four-byte shared_count offset as the msl overload, applied to an msf.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msf* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Views the mtb as a bbs at offset zero and passes it to bxew. DestructAndFree(mtb) runs this
    /// before it may free 16 bytes.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.mtb* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Three-argument form of the msm chain. first and second are passed down unchanged through the
    /// msn overload to dcfl alongside the msu view.
    /// </summary>
    internal static unsafe std.msm* DestroyChain(std.msm* self, std.mtc* first, std.mtd* second)
    {
        DestroyChain((std.msn*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the msh to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msh* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Same base release as for mtb: the mte is viewed as a bbs and handed to bxew. The 16-byte
    /// DestructAndFree(mte) calls it.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.mte* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards first and second through the msp overload, so they reach dcfk together with the mst
    /// view.
    /// </summary>
    internal static unsafe std.mso* DestroyChain(std.mso* self, std.mtf* first, std.mtg* second)
    {
        DestroyChain((std.msp*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the msi to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msi* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Views the mth as a bbs for bxew. This is the teardown step of DestructAndFree(mth).
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.mth* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards first and second through the msr overload to dcfj.
    /// </summary>
    internal static unsafe std.msq* DestroyChain(std.msq* self, std.mti* first, std.mtj* second)
    {
        DestroyChain((std.msr*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf of the msm/msn chain. It is the same dcfl call as the one-argument leaf,
    /// plus the two extra pointers.
    /// </summary>
    internal static unsafe std.msn* DestroyChain(std.msn* self, std.mtc* first, std.mtd* second)
    {
        dcfl((std.msu*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf of the mso/msp chain, calling dcfk with the mst view and both extra
    /// pointers.
    /// </summary>
    internal static unsafe std.msp* DestroyChain(std.msp* self, std.mtf* first, std.mtg* second)
    {
        dcfk((std.mst*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf of the msq/msr chain, calling dcfj with the mss view and both extra
    /// pointers.
    /// </summary>
    internal static unsafe std.msr* DestroyChain(std.msr* self, std.mti* first, std.mtj* second)
    {
        dcfj((std.mss*)self, first, second);
        return self;
    }

    /// <summary>
    /// Starts the mtk→mtm chain. The mtk is viewed as an mtm at the same address, and the work ends
    /// in dcfm.
    /// </summary>
    internal static unsafe std.mtk* DestroyDerived(std.mtk* self)
    {
        DestroyDerived((std.mtm*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mtk chain. It passes an mtw view to dcfm.
    /// </summary>
    internal static unsafe std.mtm* DestroyDerived(std.mtm* self)
    {
        dcfm((std.mtw*)self);
        return self;
    }

    /// <summary>
    /// Starts the mtn→mtp chain, which ends in dcfn.
    /// </summary>
    internal static unsafe std.mtn* DestroyDerived(std.mtn* self)
    {
        DestroyDerived((std.mtp*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mtn chain. It passes an mty view to dcfn.
    /// </summary>
    internal static unsafe std.mtp* DestroyDerived(std.mtp* self)
    {
        dcfn((std.mty*)self);
        return self;
    }

    /// <summary>
    /// Starts the mtq→mts chain, which ends in dcfo.
    /// </summary>
    internal static unsafe std.mtq* DestroyDerived(std.mtq* self)
    {
        DestroyDerived((std.mts*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mtq chain. It passes an mua view to dcfo.
    /// </summary>
    internal static unsafe std.mts* DestroyDerived(std.mts* self)
    {
        dcfo((std.mua*)self);
        return self;
    }

    /// <summary>
    /// Three-argument mtk form. first (mtx) and second (muc) travel unchanged through the mtm
    /// overload into dcfm.
    /// </summary>
    internal static unsafe std.mtk* DestroyDerived(std.mtk* self, std.mtx* first, std.muc* second)
    {
        DestroyDerived((std.mtm*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument mtn form. mtz and mud pointers go through the mtp overload into dcfn.
    /// </summary>
    internal static unsafe std.mtn* DestroyDerived(std.mtn* self, std.mtz* first, std.mud* second)
    {
        DestroyDerived((std.mtp*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument mtq form. mub and mue pointers go through the mts overload into dcfo.
    /// </summary>
    internal static unsafe std.mtq* DestroyDerived(std.mtq* self, std.mub* first, std.mue* second)
    {
        DestroyDerived((std.mts*)self, first, second);
        return self;
    }

    /// <summary>
    /// Leaf that hands dcfm the mtw view together with the mtx and muc pointers.
    /// </summary>
    internal static unsafe std.mtm* DestroyDerived(std.mtm* self, std.mtx* first, std.muc* second)
    {
        dcfm((std.mtw*)self, first, second);
        return self;
    }

    /// <summary>
    /// Leaf that hands dcfn the mty view together with the mtz and mud pointers.
    /// </summary>
    internal static unsafe std.mtp* DestroyDerived(std.mtp* self, std.mtz* first, std.mud* second)
    {
        dcfn((std.mty*)self, first, second);
        return self;
    }

    /// <summary>
    /// Leaf that hands dcfo the mua view together with the mub and mue pointers.
    /// </summary>
    internal static unsafe std.mts* DestroyDerived(std.mts* self, std.mub* first, std.mue* second)
    {
        dcfo((std.mua*)self, first, second);
        return self;
    }

    /// <summary>
    /// Returns whatever bwsn produces for nativeArg, with no further processing. The checked
    /// wrapper around a string reference has no effect on the value.
    /// </summary>
    internal static unsafe string ReadNativeString(NativeString* nativeArg)
    {
        string text;
        text = bwsn(nativeArg);
        return checked(text);
    }

    /// <summary>
    /// Starts the mrk→mrn chain. Both levels share one address, so the mrk ends up passed to cxyi
    /// as a boost function_base.
    /// </summary>
    internal static unsafe boost.mrk* DisposeFunction(boost.mrk* self)
    {
        DisposeFunction((boost.mrn*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mrk chain. It views the object as a function_base at offset zero for cxyi. The
    /// mro, mrp, ndj, ndk, ndm and ndl leaves do the same.
    /// </summary>
    internal static unsafe boost.mrn* DisposeFunction(boost.mrn* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// The mrl is viewed as an mro, so it reaches the same cxyi call.
    /// </summary>
    internal static unsafe boost.mrl* DisposeFunction(boost.mrl* self)
    {
        DisposeFunction((boost.mro*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mrl chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.mro* DisposeFunction(boost.mro* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// The mrm is viewed as an mrp before reaching cxyi.
    /// </summary>
    internal static unsafe boost.mrm* DisposeFunction(boost.mrm* self)
    {
        DisposeFunction((boost.mrp*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the mrm chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.mrp* DisposeFunction(boost.mrp* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// Views the mwi as an mvh and passes it to dcgc. The mwj and mwk overloads follow the same
    /// pattern with dcgd and dcge.
    /// </summary>
    internal static unsafe void DestroyRefCounted(std.mwi* self)
    {
        dcgc((std.mvh*)self);
    }

    /// <summary>
    /// Passes an mvj view of the mwj to dcgd.
    /// </summary>
    internal static unsafe void DestroyRefCounted(std.mwj* self)
    {
        dcgd((std.mvj*)self);
    }

    /// <summary>
    /// Passes an mvl view of the mwk to dcge.
    /// </summary>
    internal static unsafe void DestroyRefCounted(std.mwk* self)
    {
        dcge((std.mvl*)self);
    }

    /// <summary>
    /// Goes straight to dcfj through an mss view with the mti and mtj pointers. These are the same
    /// routine and argument types the three-argument msr leaf uses.
    /// </summary>
    internal static unsafe std.mvz* DestroyChain(std.mvz* self, std.mti* first, std.mtj* second)
    {
        dcfj((std.mss*)self, first, second);
        return self;
    }

    /// <summary>
    /// Goes straight to dcfk through an mst view, matching the three-argument msp leaf.
    /// </summary>
    internal static unsafe std.mwa* DestroyChain(std.mwa* self, std.mtf* first, std.mtg* second)
    {
        dcfk((std.mst*)self, first, second);
        return self;
    }

    /// <summary>
    /// Goes straight to dcfl through an msu view, matching the three-argument msn leaf.
    /// </summary>
    internal static unsafe std.mwb* DestroyChain(std.mwb* self, std.mtc* first, std.mtd* second)
    {
        dcfl((std.msu*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the msv to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msv* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the msw to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msw* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the msx to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.msx* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Views the mui as an msy for dcgf. The next two overloads call dcgh and dcgj in the same way.
    /// </summary>
    internal static unsafe void DestroyHandler(std.mui* self)
    {
        dcgf((std.msy*)self);
    }

    /// <summary>
    /// Passes an msz view of the muj to dcgh.
    /// </summary>
    internal static unsafe void DestroyHandler(std.muj* self)
    {
        dcgh((std.msz*)self);
    }

    /// <summary>
    /// Passes an mta view of the muk to dcgj.
    /// </summary>
    internal static unsafe void DestroyHandler(std.muk* self)
    {
        dcgj((std.mta*)self);
    }

    /// <summary>
    /// Runs cuog on self first, then tests only bit 0 of flags. flags 1 or 3 free 12 bytes at self,
    /// while flags 0 or 2 leave the storage in place. Either way the original pointer value comes
    /// back. The teardown must come before delete, because it still reads through self.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kar* self, uint flags)
    {
        cuog(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Same destroy-then-maybe-free pattern as the kar overload, with cuof as the teardown step and
    /// a 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kas* self, uint flags)
    {
        cuof(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cuoe. The storage is released at 12 bytes only when flags &amp; 1 is nonzero.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kat* self, uint flags)
    {
        cuoe(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cuod, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kau* self, uint flags)
    {
        cuod(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cuoc, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kav* self, uint flags)
    {
        cuoc(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cuob, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kaw* self, uint flags)
    {
        cuob(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Marked SpecialName, it acts as an assignment operator. Both binders are viewed as std.mxq
    /// and passed to cunf, target first and source second, and the target is returned so
    /// assignments can chain.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxp* AssignBinder(boost._bi.mxp* self, boost._bi.mxp* other)
    {
        cunf((std.mxq*)self, (std.mxq*)other);
        return self;
    }

    /// <summary>
    /// Assignment for mxr binders through cuni on mxs views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxr* AssignBinder(boost._bi.mxr* self, boost._bi.mxr* other)
    {
        cuni((std.mxs*)self, (std.mxs*)other);
        return self;
    }

    /// <summary>
    /// Assignment for mxt binders through cunl on mxu views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxt* AssignBinder(boost._bi.mxt* self, boost._bi.mxt* other)
    {
        cunl((std.mxu*)self, (std.mxu*)other);
        return self;
    }

    /// <summary>
    /// Assignment for mxv binders through cuno on mxw views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxv* AssignBinder(boost._bi.mxv* self, boost._bi.mxv* other)
    {
        cuno((std.mxw*)self, (std.mxw*)other);
        return self;
    }

    /// <summary>
    /// Assignment for mxx binders through cunr on mxy views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxx* AssignBinder(boost._bi.mxx* self, boost._bi.mxx* other)
    {
        cunr((std.mxy*)self, (std.mxy*)other);
        return self;
    }

    /// <summary>
    /// Assignment for mxz binders through cunu on mya views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.mxz* AssignBinder(boost._bi.mxz* self, boost._bi.mxz* other)
    {
        cunu((std.mya*)self, (std.mya*)other);
        return self;
    }

    /// <summary>
    /// Teardown is cula. The release size for mrw is 8 bytes, and it happens only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.mrw* self, uint flags)
    {
        cula(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 8u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is culb, followed by an optional 8-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.mrx* self, uint flags)
    {
        culb(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 8u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is culc, followed by an optional 8-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.mry* self, uint flags)
    {
        culc(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 8u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown reuses ReleaseBaseObject(mth), which reaches bxew through a bbs view. When bit 0 of
    /// flags is set, 16 bytes are then released.
    /// </summary>
    internal static unsafe void* DestructAndFree(std.mth* self, uint flags)
    {
        ReleaseBaseObject(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Same as the mth overload, for mte: bxew runs first, then 16 bytes are freed if flags &amp; 1
    /// is nonzero.
    /// </summary>
    internal static unsafe void* DestructAndFree(std.mte* self, uint flags)
    {
        ReleaseBaseObject(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Same as the mth overload, for mtb: bxew runs first, then 16 bytes are freed if flags &amp; 1
    /// is nonzero.
    /// </summary>
    internal static unsafe void* DestructAndFree(std.mtb* self, uint flags)
    {
        ReleaseBaseObject(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// A second assignment entry for mxp binders. It calls dgkj rather than cunf on the same mxq
    /// views and likewise returns the target.
    /// </summary>
    internal static unsafe boost._bi.mxp* AssignBinder2(boost._bi.mxp* self, boost._bi.mxp* other)
    {
        dgkj((std.mxq*)self, (std.mxq*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for mxr binders, through dgkm.
    /// </summary>
    internal static unsafe boost._bi.mxr* AssignBinder2(boost._bi.mxr* self, boost._bi.mxr* other)
    {
        dgkm((std.mxs*)self, (std.mxs*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for mxt binders, through dgkp.
    /// </summary>
    internal static unsafe boost._bi.mxt* AssignBinder2(boost._bi.mxt* self, boost._bi.mxt* other)
    {
        dgkp((std.mxu*)self, (std.mxu*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for mxv binders, through dgks.
    /// </summary>
    internal static unsafe boost._bi.mxv* AssignBinder2(boost._bi.mxv* self, boost._bi.mxv* other)
    {
        dgks((std.mxw*)self, (std.mxw*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for mxx binders, through dgkv.
    /// </summary>
    internal static unsafe boost._bi.mxx* AssignBinder2(boost._bi.mxx* self, boost._bi.mxx* other)
    {
        dgkv((std.mxy*)self, (std.mxy*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for mxz binders, through dgky.
    /// </summary>
    internal static unsafe boost._bi.mxz* AssignBinder2(boost._bi.mxz* self, boost._bi.mxz* other)
    {
        dgky((std.mya*)self, (std.mya*)other);
        return self;
    }

    /// <summary>
    /// For a signals2 mrs invocation_state, cuow tears it down first. A set bit 0 in flags then
    /// frees 16 bytes.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.detail.mrs.invocation_state* self, uint flags)
    {
        cuow(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Same pattern for the mrr invocation_state, with cuox and an optional 16-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree2(boost.signals2.detail.mrr.invocation_state* self, uint flags)
    {
        cuox(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Same pattern for the mrq invocation_state, with cuoy and an optional 16-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree3(boost.signals2.detail.mrq.invocation_state* self, uint flags)
    {
        cuoy(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 16u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Hands cxyt a boost sp_counted_base view at offset zero. This differs from
    /// ReleaseSharedCount, which moves four bytes in first.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.myw* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// sp_counted_base view of the myx at offset zero, passed to cxyt.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.myx* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// sp_counted_base view of the myy at offset zero, passed to cxyt.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.myy* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// sp_counted_base view of the myz at offset zero, passed to cxyt.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.myz* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// sp_counted_base view of the mza at offset zero, passed to cxyt.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.mza* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// sp_counted_base view of the mzb at offset zero, passed to cxyt.
    /// </summary>
    internal static unsafe void ReleaseCountedBase(boost.detail.mzb* self)
    {
        cxyt((boost.detail.sp_counted_base*)self);
    }

    /// <summary>
    /// Teardown is cukq. The object spans 48 bytes, which are released only when flags &amp; 1 is
    /// nonzero.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.mrj* self, uint flags)
    {
        cukq(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 48u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cupu, followed by an optional 24-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.detail.msa* self, uint flags)
    {
        cupu(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 24u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cukp, followed by an optional 48-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.mri* self, uint flags)
    {
        cukp(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 48u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cupv, followed by an optional 24-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.detail.msc* self, uint flags)
    {
        cupv(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 24u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cuko, followed by an optional 48-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.mrh* self, uint flags)
    {
        cuko(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 48u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cupw, followed by an optional 24-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.signals2.detail.mse* self, uint flags)
    {
        cupw(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 24u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Placement counterpart for the gr tag. Its body is empty, so memory and place are left
    /// untouched; PlacementNew for this tag allocates nothing for it to undo.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, gr.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Allocates nothing: it returns where unchanged and ignores size and tag, so the caller owns
    /// the storage and must make sure it is large enough.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* where, gr.__clr_placement_new_t tag)
    {
        return checked(where);
    }

    /// <summary>
    /// Views the nbn as a std _Ref_count_base at offset zero and passes it to cxvi. Every
    /// ReleaseRefCountBase overload here follows this pattern.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbn* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbp, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbp* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbr, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbr* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbt, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbt* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbv, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbv* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbx, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbx* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nbz, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nbz* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the ncb, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.ncb* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the ncd, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.ncd* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the ncf, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.ncf* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the nch, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.nch* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// _Ref_count_base view of the ncj, passed to cxvi.
    /// </summary>
    internal static unsafe void ReleaseRefCountBase(std.ncj* self)
    {
        cxvi((std._Ref_count_base*)self);
    }

    /// <summary>
    /// Empty placement counterpart for the fb tag, pairing with the fb PlacementNew below.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, fb.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Returns where as is for the fb tag, ignoring size.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* where, fb.__clr_placement_new_t tag)
    {
        return checked(where);
    }

    /// <summary>
    /// The msclr GcRoot sits at byte offset 8 of the kax. Its handle's Target is cast to
    /// OnFeaturesChangedDelegate; a target of another type would make the explicit cast throw
    /// InvalidCastException. A null target skips the call, so having no subscriber is a no-op.
    /// Otherwise every method in the multicast list runs in order on the calling thread.
    /// </summary>
    internal static unsafe void RaiseFeaturesChanged(kudu.kax* self)
    {
        kudu.FeaturesService.OnFeaturesChangedDelegate onFeaturesChangedDelegate;
        onFeaturesChangedDelegate = (kudu.FeaturesService.OnFeaturesChangedDelegate)GetGcRootHandle(unchecked((msclr.GcRoot*)checked(unchecked((nint)self) + unchecked((nint)8u)))).Target;
        if ((MulticastDelegate)onFeaturesChangedDelegate != (MulticastDelegate)null)
        {
            onFeaturesChangedDelegate();
        }
    }

    /// <summary>
    /// Teardown is cuvr. The kax is 12 bytes, released only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.kax* self, uint flags)
    {
        cuvr(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Operator-style assignment for nco binders, passing ncp views of target and source to cuvq.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nco* AssignBinder(boost._bi.nco* self, boost._bi.nco* other)
    {
        cuvq((std.ncp*)self, (std.ncp*)other);
        return self;
    }

    /// <summary>
    /// Second assignment entry for nco binders, through dgle on the same ncp views.
    /// </summary>
    internal static unsafe boost._bi.nco* AssignBinder2(boost._bi.nco* self, boost._bi.nco* other)
    {
        dgle((std.ncp*)self, (std.ncp*)other);
        return self;
    }

    /// <summary>
    /// Placement form for the db tag. It returns where and allocates nothing.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* where, db.__clr_placement_new_t tag)
    {
        return checked(where);
    }

    /// <summary>
    /// Views the biq as a biv and passes it to bxlr, returning self.
    /// </summary>
    internal static unsafe std.biq* DisposeBinding(std.biq* self)
    {
        bxlr((std.biv*)self);
        return self;
    }

    /// <summary>
    /// Passes an ndj view of the ndf to dchu. DisposeFunction(ndf) uses the same ndj view but calls
    /// cxyi instead.
    /// </summary>
    internal static unsafe void ReleaseNdState(boost.ndf* self)
    {
        dchu((boost.ndj*)self);
    }

    /// <summary>
    /// Passes an ndk view of the ndg to dchw.
    /// </summary>
    internal static unsafe void ReleaseNdState(boost.ndg* self)
    {
        dchw((boost.ndk*)self);
    }

    /// <summary>
    /// Passes an ndm view of the ndh to dcia.
    /// </summary>
    internal static unsafe void ReleaseNdState(boost.ndh* self)
    {
        dcia((boost.ndm*)self);
    }

    /// <summary>
    /// Passes an ndl view of the ndi to dchy.
    /// </summary>
    internal static unsafe void ReleaseNdState(boost.ndi* self)
    {
        dchy((boost.ndl*)self);
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the ndv to cxyu. DestructAndFree(ndv) at the end
    /// of the class relies on it.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.ndv* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the ndw to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.ndw* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the ndx to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.ndx* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the ndy to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.ndy* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nel to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nel* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nem to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nem* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nen to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nen* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the neo to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.neo* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Starts the nep→neq chain, which ends in dcii. The ner, net and nev chains below end in dcih,
    /// dcig and dcif.
    /// </summary>
    internal static unsafe std.nep* DestroyChainNode(std.nep* self)
    {
        DestroyChainNode((std.neq*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the nep chain. It passes an nfb view to dcii.
    /// </summary>
    internal static unsafe std.neq* DestroyChainNode(std.neq* self)
    {
        dcii((std.nfb*)self);
        return self;
    }

    /// <summary>
    /// The ner is viewed as an nes, so its teardown ends in dcih.
    /// </summary>
    internal static unsafe std.ner* DestroyChainNode(std.ner* self)
    {
        DestroyChainNode((std.nes*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ner chain. It passes an nfa view to dcih.
    /// </summary>
    internal static unsafe std.nes* DestroyChainNode(std.nes* self)
    {
        dcih((std.nfa*)self);
        return self;
    }

    /// <summary>
    /// The net is viewed as an neu, so its teardown ends in dcig.
    /// </summary>
    internal static unsafe std.net* DestroyChainNode(std.net* self)
    {
        DestroyChainNode((std.neu*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the net chain. It passes an nez view to dcig.
    /// </summary>
    internal static unsafe std.neu* DestroyChainNode(std.neu* self)
    {
        dcig((std.nez*)self);
        return self;
    }

    /// <summary>
    /// The nev is viewed as an nex, so its teardown ends in dcif.
    /// </summary>
    internal static unsafe std.nev* DestroyChainNode(std.nev* self)
    {
        DestroyChainNode((std.nex*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the nev chain. It passes an ney view to dcif.
    /// </summary>
    internal static unsafe std.nex* DestroyChainNode(std.nex* self)
    {
        dcif((std.ney*)self);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the neh to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.neh* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes a bbs view of the nfk to bxew.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.nfk* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards the nfl and nfm pointers through the neq overload to dcii.
    /// </summary>
    internal static unsafe std.nep* DestroyChainNode(std.nep* self, std.nfl* first, std.nfm* second)
    {
        DestroyChainNode((std.neq*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nei to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nei* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes a bbs view of the nfn to bxew.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.nfn* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards the nfo and nfp pointers through the nes overload to dcih.
    /// </summary>
    internal static unsafe std.ner* DestroyChainNode(std.ner* self, std.nfo* first, std.nfp* second)
    {
        DestroyChainNode((std.nes*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nej to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nej* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes a bbs view of the nfq to bxew.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.nfq* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards the nfr and nfs pointers through the neu overload to dcig.
    /// </summary>
    internal static unsafe std.net* DestroyChainNode(std.net* self, std.nfr* first, std.nfs* second)
    {
        DestroyChainNode((std.neu*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nek to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nek* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes a bbs view of the nft to bxew.
    /// </summary>
    internal static unsafe void ReleaseBaseObject(std.nft* self)
    {
        bxew((std.bbs*)self);
    }

    /// <summary>
    /// Forwards the nfu and nfv pointers through the nex overload to dcif.
    /// </summary>
    internal static unsafe std.nev* DestroyChainNode(std.nev* self, std.nfu* first, std.nfv* second)
    {
        DestroyChainNode((std.nex*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcii with the nfb view and both extra pointers.
    /// </summary>
    internal static unsafe std.neq* DestroyChainNode(std.neq* self, std.nfl* first, std.nfm* second)
    {
        dcii((std.nfb*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcih with the nfa view and both extra pointers.
    /// </summary>
    internal static unsafe std.nes* DestroyChainNode(std.nes* self, std.nfo* first, std.nfp* second)
    {
        dcih((std.nfa*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcig with the nez view and both extra pointers.
    /// </summary>
    internal static unsafe std.neu* DestroyChainNode(std.neu* self, std.nfr* first, std.nfs* second)
    {
        dcig((std.nez*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcif with the ney view and both extra pointers.
    /// </summary>
    internal static unsafe std.nex* DestroyChainNode(std.nex* self, std.nfu* first, std.nfv* second)
    {
        dcif((std.ney*)self, first, second);
        return self;
    }

    /// <summary>
    /// Starts the nfw→nfy chain, which ends in dcij. The nfz, ngc and ngf chains end in dcik, dcil
    /// and dcim.
    /// </summary>
    internal static unsafe std.nfw* DestroyNode(std.nfw* self)
    {
        DestroyNode((std.nfy*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the nfw chain. It passes an ngm view to dcij.
    /// </summary>
    internal static unsafe std.nfy* DestroyNode(std.nfy* self)
    {
        dcij((std.ngm*)self);
        return self;
    }

    /// <summary>
    /// The nfz is viewed as an ngb, so its teardown ends in dcik.
    /// </summary>
    internal static unsafe std.nfz* DestroyNode(std.nfz* self)
    {
        DestroyNode((std.ngb*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the nfz chain. It passes an ngo view to dcik.
    /// </summary>
    internal static unsafe std.ngb* DestroyNode(std.ngb* self)
    {
        dcik((std.ngo*)self);
        return self;
    }

    /// <summary>
    /// The ngc is viewed as an nge, so its teardown ends in dcil.
    /// </summary>
    internal static unsafe std.ngc* DestroyNode(std.ngc* self)
    {
        DestroyNode((std.nge*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ngc chain. It passes an ngq view to dcil.
    /// </summary>
    internal static unsafe std.nge* DestroyNode(std.nge* self)
    {
        dcil((std.ngq*)self);
        return self;
    }

    /// <summary>
    /// The ngf is viewed as an ngh, so its teardown ends in dcim.
    /// </summary>
    internal static unsafe std.ngf* DestroyNode(std.ngf* self)
    {
        DestroyNode((std.ngh*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ngf chain. It passes an ngs view to dcim.
    /// </summary>
    internal static unsafe std.ngh* DestroyNode(std.ngh* self)
    {
        dcim((std.ngs*)self);
        return self;
    }

    /// <summary>
    /// Forwards the ngn and ngu pointers through the nfy overload to dcij.
    /// </summary>
    internal static unsafe std.nfw* DestroyNode(std.nfw* self, std.ngn* first, std.ngu* second)
    {
        DestroyNode((std.nfy*)self, first, second);
        return self;
    }

    /// <summary>
    /// Forwards the ngp and ngv pointers through the ngb overload to dcik.
    /// </summary>
    internal static unsafe std.nfz* DestroyNode(std.nfz* self, std.ngp* first, std.ngv* second)
    {
        DestroyNode((std.ngb*)self, first, second);
        return self;
    }

    /// <summary>
    /// Forwards the ngr and ngw pointers through the nge overload to dcil.
    /// </summary>
    internal static unsafe std.ngc* DestroyNode(std.ngc* self, std.ngr* first, std.ngw* second)
    {
        DestroyNode((std.nge*)self, first, second);
        return self;
    }

    /// <summary>
    /// Forwards the ngt and ngx pointers through the ngh overload to dcim.
    /// </summary>
    internal static unsafe std.ngf* DestroyNode(std.ngf* self, std.ngt* first, std.ngx* second)
    {
        DestroyNode((std.ngh*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcij with the ngm view and both extra pointers.
    /// </summary>
    internal static unsafe std.nfy* DestroyNode(std.nfy* self, std.ngn* first, std.ngu* second)
    {
        dcij((std.ngm*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcik with the ngo view and both extra pointers.
    /// </summary>
    internal static unsafe std.ngb* DestroyNode(std.ngb* self, std.ngp* first, std.ngv* second)
    {
        dcik((std.ngo*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcil with the ngq view and both extra pointers.
    /// </summary>
    internal static unsafe std.nge* DestroyNode(std.nge* self, std.ngr* first, std.ngw* second)
    {
        dcil((std.ngq*)self, first, second);
        return self;
    }

    /// <summary>
    /// Three-argument leaf that calls dcim with the ngs view and both extra pointers.
    /// </summary>
    internal static unsafe std.ngh* DestroyNode(std.ngh* self, std.ngt* first, std.ngx* second)
    {
        dcim((std.ngs*)self, first, second);
        return self;
    }

    /// <summary>
    /// The ndf is viewed as an ndj and ends in cxyi through a function_base view, the same path as
    /// the mrk chain.
    /// </summary>
    internal static unsafe boost.ndf* DisposeFunction(boost.ndf* self)
    {
        DisposeFunction((boost.ndj*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ndf chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.ndj* DisposeFunction(boost.ndj* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// The ndg is viewed as an ndk before reaching cxyi.
    /// </summary>
    internal static unsafe boost.ndg* DisposeFunction(boost.ndg* self)
    {
        DisposeFunction((boost.ndk*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ndg chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.ndk* DisposeFunction(boost.ndk* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// The ndh is viewed as an ndm before reaching cxyi.
    /// </summary>
    internal static unsafe boost.ndh* DisposeFunction(boost.ndh* self)
    {
        DisposeFunction((boost.ndm*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ndh chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.ndm* DisposeFunction(boost.ndm* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// The ndi is viewed as an ndl before reaching cxyi.
    /// </summary>
    internal static unsafe boost.ndi* DisposeFunction(boost.ndi* self)
    {
        DisposeFunction((boost.ndl*)self);
        return self;
    }

    /// <summary>
    /// Leaf of the ndi chain, using the function_base view at offset zero.
    /// </summary>
    internal static unsafe boost.ndl* DisposeFunction(boost.ndl* self)
    {
        cxyi((boost.function_base*)self);
        return self;
    }

    /// <summary>
    /// Passes an nig view of the njp to dciy. The other three ReleaseHandle overloads call dciz,
    /// dcja and dcjb.
    /// </summary>
    internal static unsafe void ReleaseHandle(std.njp* self)
    {
        dciy((std.nig*)self);
    }

    /// <summary>
    /// Passes an nii view of the njq to dciz.
    /// </summary>
    internal static unsafe void ReleaseHandle(std.njq* self)
    {
        dciz((std.nii*)self);
    }

    /// <summary>
    /// Passes an nik view of the njr to dcja.
    /// </summary>
    internal static unsafe void ReleaseHandle(std.njr* self)
    {
        dcja((std.nik*)self);
    }

    /// <summary>
    /// Passes an nim view of the njs to dcjb.
    /// </summary>
    internal static unsafe void ReleaseHandle(std.njs* self)
    {
        dcjb((std.nim*)self);
    }

    /// <summary>
    /// Goes directly to dcif with an ney view, matching the three-argument nex leaf without the
    /// intermediate cast.
    /// </summary>
    internal static unsafe std.njd* DestroyChainNode(std.njd* self, std.nfu* first, std.nfv* second)
    {
        dcif((std.ney*)self, first, second);
        return self;
    }

    /// <summary>
    /// Goes directly to dcig with an nez view, matching the three-argument neu leaf.
    /// </summary>
    internal static unsafe std.nje* DestroyChainNode(std.nje* self, std.nfr* first, std.nfs* second)
    {
        dcig((std.nez*)self, first, second);
        return self;
    }

    /// <summary>
    /// Goes directly to dcih with an nfa view, matching the three-argument nes leaf.
    /// </summary>
    internal static unsafe std.njf* DestroyChainNode(std.njf* self, std.nfo* first, std.nfp* second)
    {
        dcih((std.nfa*)self, first, second);
        return self;
    }

    /// <summary>
    /// Goes directly to dcii with an nfb view, matching the three-argument neq leaf.
    /// </summary>
    internal static unsafe std.njg* DestroyChainNode(std.njg* self, std.nfl* first, std.nfm* second)
    {
        dcii((std.nfb*)self, first, second);
        return self;
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nfc to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nfc* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nfd to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nfd* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nfe to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nfe* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes the shared_count at byte offset 4 of the nff to cxyu.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.nff* self)
    {
        cxyu((boost.detail.shared_count*)(unchecked(checked((long)self) + unchecked((long)4u))));
    }

    /// <summary>
    /// Passes an nfg view of the nhc to dcjc. The following overloads pair nfh, nfi and nfj with
    /// dcje, dcjg and dcji.
    /// </summary>
    internal static unsafe void ReleaseHandleState(std.nhc* self)
    {
        dcjc((std.nfg*)self);
    }

    /// <summary>
    /// Passes an nfh view of the nhd to dcje.
    /// </summary>
    internal static unsafe void ReleaseHandleState(std.nhd* self)
    {
        dcje((std.nfh*)self);
    }

    /// <summary>
    /// Passes an nfi view of the nhe to dcjg.
    /// </summary>
    internal static unsafe void ReleaseHandleState(std.nhe* self)
    {
        dcjg((std.nfi*)self);
    }

    /// <summary>
    /// Passes an nfj view of the nhf to dcji.
    /// </summary>
    internal static unsafe void ReleaseHandleState(std.nhf* self)
    {
        dcji((std.nfj*)self);
    }

    /// <summary>
    /// Teardown is cver. When flags &amp; 1 is nonzero, 12 bytes at self are released.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.gls* self, uint flags)
    {
        cver(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cveq, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.glt* self, uint flags)
    {
        cveq(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cvep, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.glu* self, uint flags)
    {
        cvep(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cveo, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.glv* self, uint flags)
    {
        cveo(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Teardown is cven, followed by an optional 12-byte release.
    /// </summary>
    internal static unsafe void* DestructAndFree(kudu.glw* self, uint flags)
    {
        cven(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 12u);
        }
        return checked((void*)self);
    }

    /// <summary>
    /// Operator-style assignment for nle binders, passing nlf views of target and source to cvds.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nle* AssignBinder(boost._bi.nle* self, boost._bi.nle* other)
    {
        cvds((std.nlf*)self, (std.nlf*)other);
        return self;
    }

    /// <summary>
    /// Assignment for nlg binders through cvdv on nlh views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nlg* AssignBinder(boost._bi.nlg* self, boost._bi.nlg* other)
    {
        cvdv((std.nlh*)self, (std.nlh*)other);
        return self;
    }

    /// <summary>
    /// Assignment for nli binders through cvdy on nlj views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nli* AssignBinder(boost._bi.nli* self, boost._bi.nli* other)
    {
        cvdy((std.nlj*)self, (std.nlj*)other);
        return self;
    }

    /// <summary>
    /// Assignment for nlk binders through cveb on nll views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nlk* AssignBinder(boost._bi.nlk* self, boost._bi.nlk* other)
    {
        cveb((std.nll*)self, (std.nll*)other);
        return self;
    }

    /// <summary>
    /// Assignment for nlm binders through cvee on nln views.
    /// </summary>
    [SpecialName]
    internal static unsafe boost._bi.nlm* AssignBinder(boost._bi.nlm* self, boost._bi.nlm* other)
    {
        cvee((std.nln*)self, (std.nln*)other);
        return self;
    }

    /// <summary>
    /// Teardown reuses ReleaseSharedCount(ndv). For self at 0x3000 with flags 1, cxyu receives
    /// 0x3004, then delete frees 8 bytes at 0x3000. With flags 0, only the count is released.
    /// </summary>
    internal static unsafe void* DestructAndFree(boost.ndv* self, uint flags)
    {
        ReleaseSharedCount(self);
        if (unchecked(checked(flags & 1) != 0))
        {
            delete(self, 8u);
        }
        return checked((void*)self);
    }
}
