/*
 * Thin routines over native-layout structures. Many of them reinterpret the incoming pointer as a
 * related structure type, pass it and any extra arguments to a lower routine, and return the
 * original pointer so calls can be chained. Several of these go through two hops, for example ctxe
 * calls ctxf, which calls dcce. The disposal routines run a cleanup call and then free the memory
 * only when bit 0 of a flags argument is set, using a fixed byte size per type. Other routines
 * release a count found at a fixed byte offset, or fetch a managed delegate through a GC root
 * handle at offset 8 and invoke it.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Reinterprets self as std.lyp and runs ctxf, which reinterprets it again as std.lyt for dcce.
	/// The cast is a raw pointer view, so no address is adjusted: all three types are read from the
	/// same starting byte. Returning self lets a caller chain another call on the same object.
	/// </summary>
	internal static unsafe std.lyo* ctxe(std.lyo* self)
	{
		ctxf((std.lyp*)self);
		return self;
	}

	/// <summary>
	/// Second hop of the ctxe chain, and also callable directly. It reaches dcce with the same
	/// address it was given.
	/// </summary>
	internal static unsafe std.lyp* ctxf(std.lyp* self)
	{
		dcce((std.lyt*)self);
		return self;
	}

	/// <summary>
	/// Same two-hop shape as ctxe: ctxg, then ctxh, then dccd, with self unchanged at every step.
	/// </summary>
	internal static unsafe std.lyq* ctxg(std.lyq* self)
	{
		ctxh((std.lyr*)self);
		return self;
	}

	internal static unsafe std.lyr* ctxh(std.lyr* self)
	{
		dccd((std.lys*)self);
		return self;
	}

	/// <summary>
	/// The two extra pointers are passed to dccc untouched, in the same order. Only self is
	/// reinterpreted, as std.lxr.
	/// </summary>
	internal static unsafe std.lxb* ctwh(std.lxb* self, std.lyf* first, std.lyg* second)
	{
		dccc((std.lxr*)self, first, second);
		return self;
	}

	/// <summary>
	/// Mirrors ctwh but goes to dccb, viewing self as std.lxq. ctzg below reaches the same routine
	/// from another type.
	/// </summary>
	internal static unsafe std.lxd* ctwj(std.lxd* self, std.lyi* first, std.lyj* second)
	{
		dccb((std.lxq*)self, first, second);
		return self;
	}

	/// <summary>
	/// Chain ctxi, then ctxj, then dcch. Each hop only changes the pointer type.
	/// </summary>
	internal static unsafe std.lza* ctxi(std.lza* self)
	{
		ctxj((std.lzc*)self);
		return self;
	}

	internal static unsafe std.lzc* ctxj(std.lzc* self)
	{
		dcch((std.lzy*)self);
		return self;
	}

	/// <summary>
	/// Chain ctxk, then ctxl, then dcci, with the same pointer reused at each level.
	/// </summary>
	internal static unsafe std.lzd* ctxk(std.lzd* self)
	{
		ctxl((std.lzf*)self);
		return self;
	}

	internal static unsafe std.lzf* ctxl(std.lzf* self)
	{
		dcci((std.maa*)self);
		return self;
	}

	/// <summary>
	/// The shared_count sits 4 bytes past the start of the object, so for self at 0x2000 cxyu
	/// receives 0x2004. The offset is fixed here, so moving that field in the structure layout
	/// would make cxyu act on the wrong bytes.
	/// </summary>
	internal static unsafe void ctxm(boost.lxw* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Hands the object to bxew viewed as std.bbs. ctxp, ctxr and ctxt do the same for their types,
	/// and the 16-byte disposal routines below call these four.
	/// </summary>
	internal static unsafe void ctxn(std.lzk* self)
	{
		bxew((std.bbs*)self);
	}

	/// <summary>
	/// Two-argument chain: ctxa, then ctxb, then dccg. first and second pass through both hops
	/// unchanged.
	/// </summary>
	internal static unsafe std.lyk* ctxa(std.lyk* self, std.lzl* first, std.lzm* second)
	{
		ctxb((std.lyl*)self, first, second);
		return self;
	}

	/// <summary>
	/// Same offset-4 release as ctxm, for boost.lxx.
	/// </summary>
	internal static unsafe void ctxo(boost.lxx* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctxp(std.lzn* self)
	{
		bxew((std.bbs*)self);
	}

	/// <summary>
	/// Chain ctxc, then ctxd, then dccf. ctyw reaches dccf directly from another type.
	/// </summary>
	internal static unsafe std.lym* ctxc(std.lym* self, std.lzo* first, std.lzp* second)
	{
		ctxd((std.lyn*)self, first, second);
		return self;
	}

	internal static unsafe void ctxq(boost.lxy* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctxr(std.lzq* self)
	{
		bxew((std.bbs*)self);
	}

	/// <summary>
	/// Overload of the one-argument ctxe; the argument count decides which chain runs. This one
	/// goes to the three-argument ctxf and then to dcce with both extra pointers.
	/// </summary>
	internal static unsafe std.lyo* ctxe(std.lyo* self, std.lzr* first, std.lzs* second)
	{
		ctxf((std.lyp*)self, first, second);
		return self;
	}

	internal static unsafe void ctxs(boost.lxz* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctxt(std.lzt* self)
	{
		bxew((std.bbs*)self);
	}

	/// <summary>
	/// Three-argument ctxg, which ends in the three-argument dccd through ctxh.
	/// </summary>
	internal static unsafe std.lyq* ctxg(std.lyq* self, std.lzu* first, std.lzv* second)
	{
		ctxh((std.lyr*)self, first, second);
		return self;
	}

	/// <summary>
	/// Final hop of the ctxa chain. The pointer is viewed as std.lyv before dccg runs.
	/// </summary>
	internal static unsafe std.lyl* ctxb(std.lyl* self, std.lzl* first, std.lzm* second)
	{
		dccg((std.lyv*)self, first, second);
		return self;
	}

	internal static unsafe std.lyn* ctxd(std.lyn* self, std.lzo* first, std.lzp* second)
	{
		dccf((std.lyu*)self, first, second);
		return self;
	}

	/// <summary>
	/// Last step before dcce for the two-argument ctxe overload. ctyv calls the same dcce overload
	/// directly.
	/// </summary>
	internal static unsafe std.lyp* ctxf(std.lyp* self, std.lzr* first, std.lzs* second)
	{
		dcce((std.lyt*)self, first, second);
		return self;
	}

	/// <summary>
	/// Reaches dccd with both extra arguments, the same target ctyu uses.
	/// </summary>
	internal static unsafe std.lyr* ctxh(std.lyr* self, std.lzu* first, std.lzv* second)
	{
		dccd((std.lys*)self, first, second);
		return self;
	}

	/// <summary>
	/// Three-argument form of ctxi, going through ctxj to dcch.
	/// </summary>
	internal static unsafe std.lza* ctxi(std.lza* self, std.lzz* first, std.mao* second)
	{
		ctxj((std.lzc*)self, first, second);
		return self;
	}

	internal static unsafe std.lzd* ctxk(std.lzd* self, std.mab* first, std.map* second)
	{
		ctxl((std.lzf*)self, first, second);
		return self;
	}

	/// <summary>
	/// Chain ctxu, then ctxv, then dccj. ctxw, ctxy and ctya below repeat the pattern with dcck,
	/// dccl and dccm.
	/// </summary>
	internal static unsafe std.mac* ctxu(std.mac* self)
	{
		ctxv((std.mae*)self);
		return self;
	}

	internal static unsafe std.mae* ctxv(std.mae* self)
	{
		dccj((std.may*)self);
		return self;
	}

	internal static unsafe std.maf* ctxw(std.maf* self)
	{
		ctxx((std.mah*)self);
		return self;
	}

	internal static unsafe std.mah* ctxx(std.mah* self)
	{
		dcck((std.mba*)self);
		return self;
	}

	internal static unsafe std.mai* ctxy(std.mai* self)
	{
		ctxz((std.mak*)self);
		return self;
	}

	internal static unsafe std.mak* ctxz(std.mak* self)
	{
		dccl((std.mbc*)self);
		return self;
	}

	internal static unsafe std.mal* ctya(std.mal* self)
	{
		ctyb((std.man*)self);
		return self;
	}

	internal static unsafe std.man* ctyb(std.man* self)
	{
		dccm((std.mbe*)self);
		return self;
	}

	/// <summary>
	/// Final hop of the three-argument ctxi path. first and second keep their original types,
	/// std.lzz and std.mao.
	/// </summary>
	internal static unsafe std.lzc* ctxj(std.lzc* self, std.lzz* first, std.mao* second)
	{
		dcch((std.lzy*)self, first, second);
		return self;
	}

	internal static unsafe std.lzf* ctxl(std.lzf* self, std.mab* first, std.map* second)
	{
		dcci((std.maa*)self, first, second);
		return self;
	}

	/// <summary>
	/// Two-argument ctxu. It forwards to the matching ctxv overload, which calls dccj with the
	/// pair.
	/// </summary>
	internal static unsafe std.mac* ctxu(std.mac* self, std.maz* first, std.mbg* second)
	{
		ctxv((std.mae*)self, first, second);
		return self;
	}

	internal static unsafe std.maf* ctxw(std.maf* self, std.mbb* first, std.mbh* second)
	{
		ctxx((std.mah*)self, first, second);
		return self;
	}

	internal static unsafe std.mai* ctxy(std.mai* self, std.mbd* first, std.mbi* second)
	{
		ctxz((std.mak*)self, first, second);
		return self;
	}

	internal static unsafe std.mal* ctya(std.mal* self, std.mbf* first, std.mbj* second)
	{
		ctyb((std.man*)self, first, second);
		return self;
	}

	/// <summary>
	/// Final hop for the ctxu pair path. The routine is selected by overload on std.maz and
	/// std.mbg.
	/// </summary>
	internal static unsafe std.mae* ctxv(std.mae* self, std.maz* first, std.mbg* second)
	{
		dccj((std.may*)self, first, second);
		return self;
	}

	internal static unsafe std.mah* ctxx(std.mah* self, std.mbb* first, std.mbh* second)
	{
		dcck((std.mba*)self, first, second);
		return self;
	}

	internal static unsafe std.mak* ctxz(std.mak* self, std.mbd* first, std.mbi* second)
	{
		dccl((std.mbc*)self, first, second);
		return self;
	}

	internal static unsafe std.man* ctyb(std.man* self, std.mbf* first, std.mbj* second)
	{
		dccm((std.mbe*)self, first, second);
		return self;
	}

	/// <summary>
	/// Chain ctyc, then ctyd, then cxyi on a boost.function_base view. The six pairs ctyc/ctyd
	/// through ctym/ctyn each end in this same cxyi call.
	/// </summary>
	internal static unsafe boost.lvg* ctyc(boost.lvg* self)
	{
		ctyd((boost.lvm*)self);
		return self;
	}

	internal static unsafe boost.lvm* ctyd(boost.lvm* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	/// <summary>
	/// Same two-hop route into cxyi, starting from boost.lvh.
	/// </summary>
	internal static unsafe boost.lvh* ctye(boost.lvh* self)
	{
		ctyf((boost.lvl*)self);
		return self;
	}

	internal static unsafe boost.lvl* ctyf(boost.lvl* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	internal static unsafe boost.lvt* ctyg(boost.lvt* self)
	{
		ctyh((boost.lwc*)self);
		return self;
	}

	internal static unsafe boost.lwc* ctyh(boost.lwc* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	internal static unsafe boost.lvu* ctyi(boost.lvu* self)
	{
		ctyj((boost.lwe*)self);
		return self;
	}

	internal static unsafe boost.lwe* ctyj(boost.lwe* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	internal static unsafe boost.lvv* ctyk(boost.lvv* self)
	{
		ctyl((boost.lwd*)self);
		return self;
	}

	internal static unsafe boost.lwd* ctyl(boost.lwd* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	internal static unsafe boost.lvw* ctym(boost.lvw* self)
	{
		ctyn((boost.lwb*)self);
		return self;
	}

	internal static unsafe boost.lwb* ctyn(boost.lwb* self)
	{
		cxyi((boost.function_base*)self);
		return self;
	}

	/// <summary>
	/// Forwards to dcdv. ctyp through ctyt each forward to their own dcd routine (dcdw to dcea) in
	/// the same one-line way.
	/// </summary>
	internal static unsafe void ctyo(std.mfn* self)
	{
		dcdv((std.mdn*)self);
	}

	internal static unsafe void ctyp(std.mfo* self)
	{
		dcdw((std.mdp*)self);
	}

	internal static unsafe void ctyq(std.mfp* self)
	{
		dcdx((std.mdr*)self);
	}

	internal static unsafe void ctyr(std.mfq* self)
	{
		dcdy((std.mdt*)self);
	}

	internal static unsafe void ctys(std.mfr* self)
	{
		dcdz((std.mdv*)self);
	}

	internal static unsafe void ctyt(std.mfs* self)
	{
		dcea((std.mdx*)self);
	}

	/// <summary>
	/// Skips the ctxg and ctxh hops and goes straight to dccd. std.meu objects and std.lyr objects
	/// therefore share one implementation.
	/// </summary>
	internal static unsafe std.meu* ctyu(std.meu* self, std.lzu* first, std.lzv* second)
	{
		dccd((std.lys*)self, first, second);
		return self;
	}

	/// <summary>
	/// Direct path into dcce, the same overload the two-argument ctxf uses.
	/// </summary>
	internal static unsafe std.mev* ctyv(std.mev* self, std.lzr* first, std.lzs* second)
	{
		dcce((std.lyt*)self, first, second);
		return self;
	}

	internal static unsafe std.mew* ctyw(std.mew* self, std.lzo* first, std.lzp* second)
	{
		dccf((std.lyu*)self, first, second);
		return self;
	}

	internal static unsafe std.mex* ctyx(std.mex* self, std.lzl* first, std.lzm* second)
	{
		dccg((std.lyv*)self, first, second);
		return self;
	}

	/// <summary>
	/// Offset-4 release for boost.lyw. ctzb, ctzd, ctzf, ctzj, ctzl and cula through culg repeat it
	/// for other types.
	/// </summary>
	internal static unsafe void ctyz(boost.lyw* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctzb(boost.lyx* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctzd(boost.lyy* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctzf(boost.lyz* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Goes straight to dccb with the pair, matching the endpoint of ctwj.
	/// </summary>
	internal static unsafe std.mey* ctzg(std.mey* self, std.lyi* first, std.lyj* second)
	{
		dccb((std.lxq*)self, first, second);
		return self;
	}

	/// <summary>
	/// Direct path into dccc, the endpoint of ctwh.
	/// </summary>
	internal static unsafe std.mez* ctzh(std.mez* self, std.lyf* first, std.lyg* second)
	{
		dccc((std.lxr*)self, first, second);
		return self;
	}

	internal static unsafe void ctzj(boost.lxs* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void ctzl(boost.lxt* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Forwards to dceb. ctzn through ctzr do the same, each to its own dce routine.
	/// </summary>
	internal static unsafe void ctzm(std.maw* self)
	{
		dceb((std.lxu*)self);
	}

	internal static unsafe void ctzn(std.max* self)
	{
		dced((std.lxv*)self);
	}

	internal static unsafe void ctzo(std.mbq* self)
	{
		dcef((std.lzg*)self);
	}

	internal static unsafe void ctzp(std.mbr* self)
	{
		dceh((std.lzh*)self);
	}

	internal static unsafe void ctzq(std.mbs* self)
	{
		dcej((std.lzi*)self);
	}

	internal static unsafe void ctzr(std.mbt* self)
	{
		dcel((std.lzj*)self);
	}

	/// <summary>
	/// Runs cucn first, then frees 12 bytes only when bit 0 of flags is set. With flags 1 the
	/// object is cleaned up and released; with flags 0 only the cleanup runs and the storage stays
	/// with its owner. The same address is returned either way, but after a free it must not be
	/// read.
	/// </summary>
	internal static unsafe void* ctzs(kudu.gmb* self, uint flags)
	{
		cucn(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// Same cleanup-then-optional-free sequence with cucm and a 12-byte size. ctzu, ctzv and ctzw
	/// follow it with cucl, cuck and cucj.
	/// </summary>
	internal static unsafe void* ctzt(kudu.gmc* self, uint flags)
	{
		cucm(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* ctzu(kudu.gmd* self, uint flags)
	{
		cucl(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* ctzv(kudu.gme* self, uint flags)
	{
		cuck(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* ctzw(kudu.gmf* self, uint flags)
	{
		cucj(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 12u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// Marked SpecialName, so tools treat the name as special. Both operands are viewed as std.mig
	/// and handed to ctzz, and self is returned for chaining. The methods through cubr repeat this,
	/// each pairing one boost._bi type with its own std type.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mif* ctzy(boost._bi.mif* self, boost._bi.mif* other)
	{
		ctzz((std.mig*)self, (std.mig*)other);
		return self;
	}

	/// <summary>
	/// Same shape: both pointers are viewed as std.mii for cuac. The left operand is returned.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mih* cuab(boost._bi.mih* self, boost._bi.mih* other)
	{
		cuac((std.mii*)self, (std.mii*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mij* cuae(boost._bi.mij* self, boost._bi.mij* other)
	{
		cuaf((std.mik*)self, (std.mik*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mil* cuah(boost._bi.mil* self, boost._bi.mil* other)
	{
		cuai((std.mim*)self, (std.mim*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.min* cuak(boost._bi.min* self, boost._bi.min* other)
	{
		cual((std.mio*)self, (std.mio*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mip* cuan(boost._bi.mip* self, boost._bi.mip* other)
	{
		cuao((std.miq*)self, (std.miq*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mir* cuaq(boost._bi.mir* self, boost._bi.mir* other)
	{
		cuar((std.mis*)self, (std.mis*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mit* cuat(boost._bi.mit* self, boost._bi.mit* other)
	{
		cuau((std.miu*)self, (std.miu*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.miv* cuaw(boost._bi.miv* self, boost._bi.miv* other)
	{
		cuax((std.miw*)self, (std.miw*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mix* cuaz(boost._bi.mix* self, boost._bi.mix* other)
	{
		cuba((std.miy*)self, (std.miy*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.miz* cubc(boost._bi.miz* self, boost._bi.miz* other)
	{
		cubd((std.mja*)self, (std.mja*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mjb* cubf(boost._bi.mjb* self, boost._bi.mjb* other)
	{
		cubg((std.mjc*)self, (std.mjc*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mjd* cubi(boost._bi.mjd* self, boost._bi.mjd* other)
	{
		cubj((std.mje*)self, (std.mje*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mjf* cubl(boost._bi.mjf* self, boost._bi.mjf* other)
	{
		cubm((std.mjg*)self, (std.mjg*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mjh* cubo(boost._bi.mjh* self, boost._bi.mjh* other)
	{
		cubp((std.mji*)self, (std.mji*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe boost._bi.mjj* cubr(boost._bi.mjj* self, boost._bi.mjj* other)
	{
		cubs((std.mjk*)self, (std.mjk*)other);
		return self;
	}

	/// <summary>
	/// Disposal for an 8-byte object. ctwa cleans up, and the free happens only when bit 0 of flags
	/// is set. cuby through cucc follow the same pattern.
	/// </summary>
	internal static unsafe void* cubx(boost.lwm* self, uint flags)
	{
		ctwa(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cuby(boost.lwn* self, uint flags)
	{
		ctwb(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// 8-byte disposal built on ctwk. The result is self whether or not memory was released.
	/// </summary>
	internal static unsafe void* cubz(boost.lxe* self, uint flags)
	{
		ctwk(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cuca(boost.lxf* self, uint flags)
	{
		ctwl(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cucb(boost.lxg* self, uint flags)
	{
		ctwm(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cucc(boost.lxh* self, uint flags)
	{
		ctwn(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 8u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// 16-byte disposal. The cleanup goes through ctxt and then bxew, so the free, if requested,
	/// happens only after bxew returns.
	/// </summary>
	internal static unsafe void* cucd(std.lzt* self, uint flags)
	{
		ctxt(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// Same as cucd, but for std.lzq with ctxr as the cleanup.
	/// </summary>
	internal static unsafe void* cuce(std.lzq* self, uint flags)
	{
		ctxr(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cucf(std.lzn* self, uint flags)
	{
		ctxp(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cucg(std.lzk* self, uint flags)
	{
		ctxn(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// 16-byte disposal whose cleanup is ctwz. cuci uses ctwx the same way.
	/// </summary>
	internal static unsafe void* cuch(std.lyh* self, uint flags)
	{
		ctwz(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cuci(std.lye* self, uint flags)
	{
		ctwx(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// Same type pairing as ctzy, but it calls dgid instead of ctzz and carries no SpecialName.
	/// dgif through dgjv map one-to-one onto cuab through cubr.
	/// </summary>
	internal static unsafe boost._bi.mif* dgic(boost._bi.mif* self, boost._bi.mif* other)
	{
		dgid((std.mig*)self, (std.mig*)other);
		return self;
	}

	/// <summary>
	/// Both operands are viewed as std.mii and passed to dgig. self is returned.
	/// </summary>
	internal static unsafe boost._bi.mih* dgif(boost._bi.mih* self, boost._bi.mih* other)
	{
		dgig((std.mii*)self, (std.mii*)other);
		return self;
	}

	internal static unsafe boost._bi.mij* dgii(boost._bi.mij* self, boost._bi.mij* other)
	{
		dgij((std.mik*)self, (std.mik*)other);
		return self;
	}

	internal static unsafe boost._bi.mil* dgil(boost._bi.mil* self, boost._bi.mil* other)
	{
		dgim((std.mim*)self, (std.mim*)other);
		return self;
	}

	internal static unsafe boost._bi.min* dgio(boost._bi.min* self, boost._bi.min* other)
	{
		dgip((std.mio*)self, (std.mio*)other);
		return self;
	}

	internal static unsafe boost._bi.mip* dgir(boost._bi.mip* self, boost._bi.mip* other)
	{
		dgis((std.miq*)self, (std.miq*)other);
		return self;
	}

	internal static unsafe boost._bi.mir* dgiu(boost._bi.mir* self, boost._bi.mir* other)
	{
		dgiv((std.mis*)self, (std.mis*)other);
		return self;
	}

	internal static unsafe boost._bi.mit* dgix(boost._bi.mit* self, boost._bi.mit* other)
	{
		dgiy((std.miu*)self, (std.miu*)other);
		return self;
	}

	internal static unsafe boost._bi.miv* dgja(boost._bi.miv* self, boost._bi.miv* other)
	{
		dgjb((std.miw*)self, (std.miw*)other);
		return self;
	}

	internal static unsafe boost._bi.mix* dgjd(boost._bi.mix* self, boost._bi.mix* other)
	{
		dgje((std.miy*)self, (std.miy*)other);
		return self;
	}

	internal static unsafe boost._bi.miz* dgjg(boost._bi.miz* self, boost._bi.miz* other)
	{
		dgjh((std.mja*)self, (std.mja*)other);
		return self;
	}

	internal static unsafe boost._bi.mjb* dgjj(boost._bi.mjb* self, boost._bi.mjb* other)
	{
		dgjk((std.mjc*)self, (std.mjc*)other);
		return self;
	}

	internal static unsafe boost._bi.mjd* dgjm(boost._bi.mjd* self, boost._bi.mjd* other)
	{
		dgjn((std.mje*)self, (std.mje*)other);
		return self;
	}

	internal static unsafe boost._bi.mjf* dgjp(boost._bi.mjf* self, boost._bi.mjf* other)
	{
		dgjq((std.mjg*)self, (std.mjg*)other);
		return self;
	}

	internal static unsafe boost._bi.mjh* dgjs(boost._bi.mjh* self, boost._bi.mjh* other)
	{
		dgjt((std.mji*)self, (std.mji*)other);
		return self;
	}

	internal static unsafe boost._bi.mjj* dgjv(boost._bi.mjj* self, boost._bi.mjj* other)
	{
		dgjw((std.mjk*)self, (std.mjk*)other);
		return self;
	}

	/// <summary>
	/// 16-byte disposal for an invocation_state, with cleanup by cuds. cudn through cudr repeat it
	/// with cudt to cudx.
	/// </summary>
	internal static unsafe void* cudm(boost.signals2.detail.lwl.invocation_state* self, uint flags)
	{
		cuds(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cudn(boost.signals2.detail.lwk.invocation_state* self, uint flags)
	{
		cudt(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cudo(boost.signals2.detail.lwj.invocation_state* self, uint flags)
	{
		cudu(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cudp(boost.signals2.detail.lwi.invocation_state* self, uint flags)
	{
		cudv(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cudq(boost.signals2.detail.lwa.invocation_state* self, uint flags)
	{
		cudw(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cudr(boost.signals2.detail.lvz.invocation_state* self, uint flags)
	{
		cudx(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 16u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// Passes the object as a boost.detail.sp_counted_base to cxyt with no offset. The twelve
	/// routines cuef through cufb differ only in their parameter type.
	/// </summary>
	internal static unsafe void cuef(boost.detail.mlj* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cueh(boost.detail.mlk* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuej(boost.detail.mll* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuel(boost.detail.mlm* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuen(boost.detail.mln* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuep(boost.detail.mlo* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuer(boost.detail.mlp* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuet(boost.detail.mlq* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuev(boost.detail.mlr* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuex(boost.detail.mls* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cuez(boost.detail.mlt* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	internal static unsafe void cufb(boost.detail.mlu* self)
	{
		cxyt((boost.detail.sp_counted_base*)self);
	}

	/// <summary>
	/// 48-byte disposal with ctvg as the cleanup. From here to cufn, 48-byte signals2 types
	/// alternate with 24-byte detail types.
	/// </summary>
	internal static unsafe void* cufc(boost.signals2.lvq* self, uint flags)
	{
		ctvg(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// 24-byte disposal for a detail type. cufo runs before any free.
	/// </summary>
	internal static unsafe void* cufd(boost.signals2.detail.lxj* self, uint flags)
	{
		cufo(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufe(boost.signals2.lvr* self, uint flags)
	{
		ctvh(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cuff(boost.signals2.detail.lxl* self, uint flags)
	{
		cufp(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufg(boost.signals2.lvp* self, uint flags)
	{
		ctvf(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufh(boost.signals2.detail.lxn* self, uint flags)
	{
		cufq(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufi(boost.signals2.lvs* self, uint flags)
	{
		ctvi(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufj(boost.signals2.detail.lxp* self, uint flags)
	{
		cufr(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// 48-byte disposal built on ctuk. Bit 0 of flags decides whether the 48 bytes are returned.
	/// </summary>
	internal static unsafe void* cufk(boost.signals2.lve* self, uint flags)
	{
		ctuk(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufl(boost.signals2.detail.lwt* self, uint flags)
	{
		cufs(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufm(boost.signals2.lvf* self, uint flags)
	{
		ctul(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	internal static unsafe void* cufn(boost.signals2.detail.lwv* self, uint flags)
	{
		cuft(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 24u);
		}
		void* result = (IntPtr*)self;
		return result;
	}

	/// <summary>
	/// The empty body matches PlacementNew: storage handed to placement allocation is not owned
	/// here, so there is nothing to release.
	/// </summary>
	internal static unsafe void delete(void* memory, void* place, hh.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Ignores size and tag and returns where unchanged. The caller must supply at least size bytes
	/// at that address.
	/// </summary>
	internal static unsafe void* PlacementNew(uint size, void* where, hh.__clr_placement_new_t tag)
	{
		void* ptr = where;
		return ptr;
	}

	/// <summary>
	/// Forwards to dcfb. cuks and cukt do the same with dcfd and dcff.
	/// </summary>
	internal static unsafe void cukr(boost.mrk* self)
	{
		dcfb((boost.mrn*)self);
	}

	internal static unsafe void cuks(boost.mrl* self)
	{
		dcfd((boost.mro*)self);
	}

	internal static unsafe void cukt(boost.mrm* self)
	{
		dcff((boost.mrp*)self);
	}

	/// <summary>
	/// Reads the GC root stored 8 bytes into the native object and casts its Target to
	/// IncomingReferDelegate. The cast throws if the target holds a different delegate type. A null
	/// target, meaning no handler is attached, makes the call a no-op, and value is passed through
	/// untouched.
	/// </summary>
	internal static unsafe void cuku(kudu.kaw* self, NativeString* value)
	{
		kudu.ConversationService.IncomingReferDelegate incomingReferDelegate = null;
		incomingReferDelegate = (kudu.ConversationService.IncomingReferDelegate)GetGcRootHandle((msclr.GcRoot*)((IntPtr)self + 8)).Target;
		if (incomingReferDelegate != null)
		{
			incomingReferDelegate.Invoke(value);
		}
	}

	/// <summary>
	/// Same lookup at offset 8, but for a parameterless status-change delegate.
	/// </summary>
	internal static unsafe void cukv(kudu.kav* self)
	{
		kudu.ConversationService.AllIncomingConvStatusChangedDelegate allIncomingConvStatusChangedDelegate = null;
		allIncomingConvStatusChangedDelegate = (kudu.ConversationService.AllIncomingConvStatusChangedDelegate)GetGcRootHandle((msclr.GcRoot*)((IntPtr)self + 8)).Target;
		if (allIncomingConvStatusChangedDelegate != null)
		{
			allIncomingConvStatusChangedDelegate.Invoke();
		}
	}

	/// <summary>
	/// allowed is marshaled as a single byte (U1). The delegate found at offset 8 receives it
	/// unchanged, and nothing happens when no delegate is attached.
	/// </summary>
	internal static unsafe void cuky(kudu.kas* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool allowed)
	{
		kudu.ConversationService.NewConversationAllowedDelegate newConversationAllowedDelegate = null;
		newConversationAllowedDelegate = (kudu.ConversationService.NewConversationAllowedDelegate)GetGcRootHandle((msclr.GcRoot*)((IntPtr)self + 8)).Target;
		if (newConversationAllowedDelegate != null)
		{
			newConversationAllowedDelegate.Invoke(allowed);
		}
	}

	/// <summary>
	/// Same offset-8 GC root lookup. It invokes the property-change delegate only if one is
	/// present.
	/// </summary>
	internal static unsafe void cukz(kudu.kar* self)
	{
		kudu.ConversationService.PropertyChangeDelegate propertyChangeDelegate = null;
		propertyChangeDelegate = (kudu.ConversationService.PropertyChangeDelegate)GetGcRootHandle((msclr.GcRoot*)((IntPtr)self + 8)).Target;
		if (propertyChangeDelegate != null)
		{
			propertyChangeDelegate.Invoke();
		}
	}

	/// <summary>
	/// Releases the shared_count at byte offset 4. culb, culc, cule and culg do the same for their
	/// types.
	/// </summary>
	internal static unsafe void cula(boost.mrw* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void culb(boost.mrx* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void culc(boost.mry* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void cule(boost.msj* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}

	internal static unsafe void culg(boost.msk* self)
	{
		cxyu((boost.detail.shared_count*)((IntPtr)self + 4));
	}
}
