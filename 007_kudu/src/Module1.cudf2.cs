/*
 * Provides low-level helpers over raw native object memory: destroy-and-optionally-free routines,
 * two-word zero initializers, member-wise copy helpers, placement allocation overloads and two
 * callbacks that hand collection changes to managed handlers. Each destroy routine first runs a
 * cleanup call for its type and only afterwards, when bit 0 of flags is set, passes the same
 * pointer to delete with a fixed count, so cleanup happens before release. Many initializers come
 * in pairs: an outer pointer is cast to an inner type, the inner routine does the work, and the
 * outer pointer is returned for chaining. The copy helpers move the 32-bit word at offset 0
 * directly and leave everything from offset 4 to another routine.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
	/// <summary>
	/// Runs cdsm on obj first, so the contents are torn down while the memory is still valid. Bit 0
	/// of flags alone decides release: flags 1 or 3 also call delete(obj, 12U), while flags 0 or 2
	/// leave the storage with the caller. No other bit is tested.
	/// </summary>
	internal unsafe static void*	cdrk(kudu.gga* obj, uint flags)
	{
		cdsm(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		// The incoming address is returned whether or not delete ran; when bit 0 was set, callers
		// must not dereference it afterwards.
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Same destroy-then-maybe-free shape as cdrk, with cdsl as the cleanup step; each kudu destroy
	/// wrapper in this run pairs with its own cleanup routine and passes 12U to delete.
	/// </summary>
	internal unsafe static void*	cdrl(kudu.ggb* obj, uint flags)
	{
		cdsl(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrm(kudu.ggc* obj, uint flags)
	{
		cdsk(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrn(kudu.ggd* obj, uint flags)
	{
		cdsj(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdro(kudu.gge* obj, uint flags)
	{
		cdsi(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Follows the same pattern for std.ggf, but cleanup goes through czsh and delete receives 8U
	/// rather than 12U.
	/// </summary>
	internal unsafe static void*	cdrp(std.ggf* obj, uint flags)
	{
		czsh(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrq(kudu.ggg* obj, uint flags)
	{
		cdsh(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrr(kudu.ggh* obj, uint flags)
	{
		cdsg(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrs(kudu.ggi* obj, uint flags)
	{
		cdsf(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrt(kudu.ggj* obj, uint flags)
	{
		cdse(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdru(kudu.ggk* obj, uint flags)
	{
		cdsd(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrv(kudu.ggl* obj, uint flags)
	{
		cdsc(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrw(kudu.ggm* obj, uint flags)
	{
		cdsb(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrx(kudu.ggn* obj, uint flags)
	{
		cdsa(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Destroy wrapper for std.biq: czsi cleans up, then bit 0 of flags selects delete with 8U.
	/// </summary>
	internal unsafe static void*	cdry(std.biq* obj, uint flags)
	{
		czsi(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cdrz(std.ggo* obj, uint flags)
	{
		czub(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Assigns source to dest by viewing both as std.gka and letting dgby copy them; dest is
	/// returned so calls can be chained like an assignment.
	/// </summary>
	internal unsafe static boost._bi.gjz* dgbx(boost._bi.gjz* dest, boost._bi.gjz* source)
	{
		dgby((std.gka*)dest, (std.gka*)source);
		return dest;
	}

	/// <summary>
	/// Cleanup only: obj is reinterpreted as std.gkd and handed to czuc, and no memory is freed
	/// here.
	/// </summary>
	internal unsafe static void	cdsq(std.gkj* obj)
	{
		czuc((std.gkd*)obj);
	}

	/// <summary>
	/// Destroy wrapper for std.gih, using czsy for cleanup and 8U for delete.
	/// </summary>
	internal unsafe static void*	cdsr(std.gih* obj, uint flags)
	{
		czsy(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Assignment for cpsi.ggs.ggt: the int at offset 0 is copied first, then the part starting at
	/// offset 4 is copied as std.gfv by dgrs. The +4 is checked, so an address that would overflow
	/// throws OverflowException before dgrs runs, leaving only the first word updated.
	/// </summary>
	[SpecialName]
	internal unsafe static cpsi.ggs.ggt*	cdqu(cpsi.ggs.ggt* dest, cpsi.ggs.ggt* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		dgrs((std.gfv*) (checked ((nint)dest + 4)), (std.gfv*) (checked ((nint)source + 4)));
		return dest;
	}

	/// <summary>
	/// Does nothing: storage given to placement allocation belongs to the caller, so there is
	/// nothing to hand back.
	/// </summary>
	internal unsafe static void delete(void* ptr, void* placement, fh.__clr_placement_new_t _clr_placement)
	{
	}

	/// <summary>
	/// Returns placement unchanged and never reads size or the tag, so the object is built in
	/// memory the caller already holds; a null placement comes back as null.
	/// </summary>
	internal unsafe static void* @new(uint size, void* placement, fh.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes obj through its std.gml view by calling cdxh, then returns the original pointer
	/// type.
	/// </summary>
	internal unsafe static std.gmj*	cdxg(std.gmj* obj)
	{
		cdxh((std.gml*)obj);
		return obj;
	}

	/// <summary>
	/// Writes zero to the two 32-bit words at offsets 0 and 4, covering bytes 0 to 7; any byte from
	/// offset 8 onward keeps its old contents.
	/// </summary>
	internal unsafe static std.gml*	cdxh(std.gml* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Cleans up only the std.erb member at offset 4 through czsb; the word at offset 0 is not
	/// touched.
	/// </summary>
	internal unsafe static void	cdxi(cpsi.eng.enh* obj)
	{
		czsb((std.erb*) (checked ((nint)obj + 4)));
	}

	/// <summary>
	/// Bridges a native collection-change notification to managed code: the handle stored at offset
	/// 4 of obj is resolved and its Target is cast to gmh. When Target is null, the notification is
	/// dropped silently; a Target of another type makes the cast throw InvalidCastException. Only
	/// itms is passed on to onCollectionChanged.
	/// </summary>
	internal unsafe static void	cdxj(Client.contacts.gmm* obj, cpsi.eng* collection, std.eph* itms)
	{
		Client.contacts.gmh _chandler = null;
		_chandler = (Client.contacts.gmh)GetGcRootHandle((msclr.GcRoot*) (checked ((nint)obj + 4))).Target;
		if (_chandler != null)
		{
			_chandler.onCollectionChanged(itms);
		}
	}

	/// <summary>
	/// Builds obj by passing it as std.gmn, along with target and container, to czuu, and returns
	/// obj for chaining.
	/// </summary>
	internal unsafe static std.gmk*	cdxq(std.gmk* obj, std.erb* target, std._Container_base0* container)
	{
		czuu((std.gmn*)obj, target, container);
		return obj;
	}

	/// <summary>
	/// Same construction shape as cdxq, but for a cpsi.eng.enh target through czux.
	/// </summary>
	internal unsafe static std.gmo*	cdxr(std.gmo* obj, cpsi.eng.enh* target, std._Container_base0* container)
	{
		czux((std.gmp*)obj, target, container);
		return obj;
	}

	internal unsafe static std.gmt*	cdxs(std.gmt* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.ewv*	cdxt(std.ewv* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Same copy layout as cdqu: the leading int is copied, then dgrv copies the std.erb member at
	/// offset 4. cdxw and cdxu below use the same layout for this type but call czvg and cdpk for
	/// the member, so the helper a caller chooses decides how that member is copied.
	/// </summary>
	internal unsafe static cpsi.eng.enh*	dgbz(cpsi.eng.enh* dest, cpsi.eng.enh* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		dgrv((std.erb*) (checked ((nint)dest + 4)), (std.erb*) (checked ((nint)source + 4)));
		return dest;
	}

	internal unsafe static std.gmu*	cdxv(std.gmu* obj, std.eur* first, std.eqd* second)
	{
		czvf((std.gni*)obj, first, second);
		return obj;
	}

	internal unsafe static cpsi.eng.enh*	cdxw(cpsi.eng.enh* dest, cpsi.eng.enh* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		czvg((std.erb*) (checked ((nint)dest + 4)), (std.erb*) (checked ((nint)source + 4)));
		cpsi.eng.enh* result = dest;
		return result;
	}

	/// <summary>
	/// Destroy wrapper for cpsi.eng.enh: cdxi cleans the member at offset 4, then bit 0 of flags
	/// decides whether delete runs with 12U.
	/// </summary>
	internal unsafe static void*	cdxx(cpsi.eng.enh* obj, uint flags)
	{
		cdxi(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Frees nothing itself; it passes obj, viewed as std._Ref_count_base, to cxvi.
	/// </summary>
	internal unsafe static void	cdxz(std.gng* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static void*	cdya(std.gmi* obj, uint flags)
	{
		czvh(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Destroy wrapper for std.gmj that runs czue and, when bit 0 of flags is set, delete with 8U.
	/// </summary>
	internal unsafe static void*	cdyb(std.gmj* obj, uint flags)
	{
		czue(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void	cdyc(std.gnp* obj)
	{
		czvi((std.gnm*)obj);
	}

	internal unsafe static void*	cdyd(std.ewo* obj, uint flags)
	{
		czul(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Third assignment variant for cpsi.eng.enh: the first int is copied directly and cdpk handles
	/// the member at offset 4, with checked addition guarding both addresses.
	/// </summary>
	[SpecialName]
	internal unsafe static cpsi.eng.enh*	cdxu(cpsi.eng.enh* dest, cpsi.eng.enh* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		cdpk((std.erb*) (checked ((nint)dest + 4)), (std.erb*) (checked ((nint)source + 4)));
		return dest;
	}

	/// <summary>
	/// Another empty placement delete, selected only by its tag type.
	/// </summary>
	internal unsafe static void delete(void* ptr, void* placement, gs.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, gs.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Zeroes obj through its std.gny view, which clears bytes 0 to 7 by way of cdyf.
	/// </summary>
	internal unsafe static std.gnx*	cdye(std.gnx* obj)
	{
		cdyf((std.gny*)obj);
		return obj;
	}

	internal unsafe static std.gny*	cdyf(std.gny* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	cdyg(std.gnx* obj, uint flags)
	{
		czvk(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Placement overload keyed by a different tag type; like the others, it returns the caller's
	/// buffer.
	/// </summary>
	internal unsafe static void* @new(uint size, void* placement, de.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initialization chain: std.goh is viewed as std.gou, and cecy writes zero to the two words at
	/// offsets 0 and 4.
	/// </summary>
	internal unsafe static std.goh*	cecx(std.goh* obj)
	{
		cecy((std.gou*)obj);
		return obj;
	}

	internal unsafe static std.gou*	cecy(std.gou* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gov*	cecz(std.gov* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.goi*	ceda(std.goi* obj)
	{
		cecz((std.gov*)obj);
		return obj;
	}

	/// <summary>
	/// Cleans up obj through its boost.gpd view by calling czwc.
	/// </summary>
	internal unsafe static void	cedb(boost.gox* obj)
	{
		czwc((boost.gpd*)obj);
	}

	/// <summary>
	/// Cleans up the std.goi member at offset 4 with czvr; ceee below relies on this before it
	/// decides whether to free.
	/// </summary>
	internal unsafe static void	cedd(cpsi.goj.gok* obj)
	{
		czvr((std.goi*) (checked ((nint)obj + 4)));
	}

	/// <summary>
	/// Counterpart of cdxj for the goe handler type: it resolves the handle at offset 4, drops the
	/// call when Target is null, and passes only itms to onCollectionChanged.
	/// </summary>
	internal unsafe static void	cede(Client.contacts.gpf* obj, cpsi.goj* collection, std.gol* itms)
	{
		Client.contacts.goe _chandler = null;
		_chandler = (Client.contacts.goe)GetGcRootHandle((msclr.GcRoot*) (checked ((nint)obj + 4))).Target;
		if (_chandler != null)
		{
			_chandler.onCollectionChanged(itms);
		}
	}

	/// <summary>
	/// Builds obj as std.gpg from target and container through czwm.
	/// </summary>
	internal unsafe static std.gon*	cedl(std.gon* obj, std.goi* target, std._Container_base0* container)
	{
		czwm((std.gpg*)obj, target, container);
		return obj;
	}

	internal unsafe static std.gpn*	cedm(std.gpn* obj, cpsi.goj.gok* target, std._Container_base0* container)
	{
		czwq((std.gpo*)obj, target, container);
		return obj;
	}

	/// <summary>
	/// Passes the boost.detail.shared_count at offset 4 to cxyu and leaves the word at offset 0 as
	/// is; cedp, ceds and ceek do the same for their own types.
	/// </summary>
	internal unsafe static void	cedn(boost.gpv* obj)
	{
		cxyu((boost.detail.shared_count*) (checked ((nint)obj + 4)));
	}

	internal unsafe static void	cedp(boost.gqb* obj)
	{
		cxyu((boost.detail.shared_count*) (checked ((nint)obj + 4)));
	}

	/// <summary>
	/// Default initialization of std.gqc runs through two casts, to std.gqd and then std.gqe, and
	/// ends in czww? no, in czwv; each level returns its own pointer.
	/// </summary>
	internal unsafe static std.gqc*	cedq(std.gqc* obj)
	{
		cedr((std.gqd*)obj);
		return obj;
	}

	internal unsafe static std.gqd*	cedr(std.gqd* obj)
	{
		czwv((std.gqe*)obj);
		return obj;
	}

	internal unsafe static void	ceds(boost.gqa* obj)
	{
		cxyu((boost.detail.shared_count*) (checked ((nint)obj + 4)));
	}

	/// <summary>
	/// Cleans up obj through its std.bbs view with bxew.
	/// </summary>
	internal unsafe static void	cedt(std.gqh* obj)
	{
		bxew((std.bbs*)obj);
	}

	/// <summary>
	/// Overload that takes first and second: the pair is passed unchanged through cedr to czwv, so
	/// cedq, cedr and ceei all end in the same routine.
	/// </summary>
	internal unsafe static std.gqc*	cedq(std.gqc* obj, std.gqi* first, std.gqj* second)
	{
		cedr((std.gqd*)obj, first, second);
		return obj;
	}

	internal unsafe static std.gqd*	cedr(std.gqd* obj, std.gqi* first, std.gqj* second)
	{
		czwv((std.gqe*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// std.gqk follows the same two-step chain, through cedv to czww; the overload at 521 forwards
	/// first and second down that chain.
	/// </summary>
	internal unsafe static std.gqk*	cedu(std.gqk* obj)
	{
		cedv((std.gqm*)obj);
		return obj;
	}

	internal unsafe static std.gqm*	cedv(std.gqm* obj)
	{
		czww((std.gqo*)obj);
		return obj;
	}

	internal unsafe static std.gqk*	cedu(std.gqk* obj, std.gqp* first, std.gqq* second)
	{
		cedv((std.gqm*)obj, first, second);
		return obj;
	}

	internal unsafe static std.gqm*	cedv(std.gqm* obj, std.gqp* first, std.gqq* second)
	{
		czww((std.gqo*)obj, first, second);
		return obj;
	}

	/// <summary>
	/// Initialization chain: gox is viewed as gpd, then as boost.function_base, and cxyi does the
	/// work.
	/// </summary>
	internal unsafe static boost.gox*	cedw(boost.gox* obj)
	{
		cedx((boost.gpd*)obj);
		return obj;
	}

	internal unsafe static boost.gpd*	cedx(boost.gpd* obj)
	{
		cxyi((boost.function_base*)obj);
		return obj;
	}

	/// <summary>
	/// Clears the two 32-bit words at offsets 0 and 4 of a std.gre.
	/// </summary>
	internal unsafe static std.gre*	cedy(std.gre* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gpp*	cedz(std.gpp* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Destroy wrapper for std.goi: czvr cleans up, then delete receives 8U when bit 0 of flags is
	/// set.
	/// </summary>
	internal unsafe static void*	ceea(std.goi* obj, uint flags)
	{
		czvr(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Copy for cpsi.goj.gok: the int at offset 0 is copied, and ceda receives both offset-4
	/// addresses as std.goi. ceed and ceeb below keep this layout but use czxh and dgry for the
	/// member.
	/// </summary>
	internal unsafe static cpsi.goj.gok*	dgca(cpsi.goj.gok* dest, cpsi.goj.gok* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		ceda((std.goi*) (checked ((nint)dest + 4)), (std.goi*) (checked ((nint)source + 4)));
		return dest;
	}

	internal unsafe static std.grf*	ceec(std.grf* obj, std.grg* first, std.gph* second)
	{
		czxg((std.gry*)obj, first, second);
		return obj;
	}

	internal unsafe static cpsi.goj.gok*	ceed(cpsi.goj.gok* dest, cpsi.goj.gok* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		czxh((std.goi*) (checked ((nint)dest + 4)), (std.goi*) (checked ((nint)source + 4)));
		cpsi.goj.gok* result = dest;
		return result;
	}

	/// <summary>
	/// Destroy wrapper for cpsi.goj.gok: cedd cleans the member at offset 4 before the optional
	/// delete with 12U.
	/// </summary>
	internal unsafe static void*	ceee(cpsi.goj.gok* obj, uint flags)
	{
		cedd(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void	ceef(std.gsb* obj)
	{
		czxi((std.gri*)obj);
	}

	/// <summary>
	/// Passes obj, viewed as std._Ref_count_base, to cxvi, just as cdxz does.
	/// </summary>
	internal unsafe static void	ceeh(std.grt* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static std.grx*	ceei(std.grx* obj, std.gqi* first, std.gqj* second)
	{
		czwv((std.gqe*)obj, first, second);
		return obj;
	}

	internal unsafe static void	ceek(boost.gqf* obj)
	{
		cxyu((boost.detail.shared_count*) (checked ((nint)obj + 4)));
	}

	internal unsafe static void	ceel(std.gqs* obj)
	{
		czxj((std.gqg*)obj);
	}

	/// <summary>
	/// Destroy wrapper for kudu.gof that runs ceeu and uses 12U.
	/// </summary>
	internal unsafe static void*	ceem(kudu.gof* obj, uint flags)
	{
		ceeu(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 12U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Assignment for boost._bi.gso done by ceep through the std.gsp view; dgcc below takes the
	/// same route through dgcd.
	/// </summary>
	[SpecialName]
	internal unsafe static boost._bi.gso*	ceeo(boost._bi.gso* dest, boost._bi.gso* source)
	{
		ceep((std.gsp*)dest, (std.gsp*)source);
		return dest;
	}

	internal unsafe static void*	ceeq(std.gog* obj, uint flags)
	{
		czxl(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	ceer(std.goh* obj, uint flags)
	{
		czvq(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cees(boost.gpv* obj, uint flags)
	{
		cedn(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// The count given to delete differs per type: 16U here, and the same count appears in cefb;
	/// cefj uses 24U and cefi 48U.
	/// </summary>
	internal unsafe static void*	ceet(std.gqh* obj, uint flags)
	{
		cedt(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 16U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static boost._bi.gso*	dgcc(boost._bi.gso* dest, boost._bi.gso* source)
	{
		dgcd((std.gsp*)dest, (std.gsp*)source);
		return dest;
	}

	internal unsafe static void	ceev(std.gtb* obj)
	{
		czxm((std.gsv*)obj);
	}

	internal unsafe static void*	ceew(std.gpe* obj, uint flags)
	{
		czwd(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Cleans up the invocation_state with cefc before the optional delete with 16U.
	/// </summary>
	internal unsafe static void*	cefb(boost.signals2.detail.gpl.invocation_state* obj, uint flags)
	{
		cefc(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 16U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Passes obj, viewed as boost.detail.sp_counted_base, to cxyt; cefh below does the same.
	/// </summary>
	internal unsafe static void	ceff(boost.detail.gtl* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	internal unsafe static void	cefh(boost.detail.gtm* obj)
	{
		cxyt((boost.detail.sp_counted_base*)obj);
	}

	/// <summary>
	/// Destroy wrapper for boost.signals2.goq: cecw cleans up, then 48U goes to delete when bit 0
	/// is set.
	/// </summary>
	internal unsafe static void*	cefi(boost.signals2.goq* obj, uint flags)
	{
		cecw(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 48U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cefj(boost.signals2.detail.gpx* obj, uint flags)
	{
		cefk(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 24U);
		}
		void* ptr = obj;
		return ptr;
	}

	[SpecialName]
	internal unsafe static cpsi.goj.gok*	ceeb(cpsi.goj.gok* dest, cpsi.goj.gok* source)
	{
		int* ptr  = (int*)dest;
		int* ptr2 = (int*)source;
		*ptr = *ptr2;
		dgry((std.goi*) (checked ((nint)dest + 4)), (std.goi*) (checked ((nint)source + 4)));
		return dest;
	}

	internal unsafe static void delete(void* ptr, void* placement, cg.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, cg.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Clears bytes 0 to 7 of a std.guo; cefu reuses it for std.guk.
	/// </summary>
	internal unsafe static std.guo*	cefs(std.guo* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gup*	ceft(std.gup* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.guk*	cefu(std.guk* obj)
	{
		cefs((std.guo*)obj);
		return obj;
	}

	internal unsafe static void	cefw(std.guq* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Destroy wrapper for std.guk, using czxp and 8U.
	/// </summary>
	internal unsafe static void*	cefx(std.guk* obj, uint flags)
	{
		czxp(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cefy(std.gul* obj, uint flags)
	{
		czya(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, em.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Clears bytes 0 to 7 of a std.guz; cegi reuses it for std.guv.
	/// </summary>
	internal unsafe static std.guz*	cegg(std.guz* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gva*	cegh(std.gva* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.guv*	cegi(std.guv* obj)
	{
		cegg((std.guz*)obj);
		return obj;
	}

	internal unsafe static void	cegk(std.gvb* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static void*	cegl(std.guv* obj, uint flags)
	{
		czyb(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cegm(std.guw* obj, uint flags)
	{
		czym(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, bs.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes std.gve through its std.gvf view, and cego writes zero to both words.
	/// </summary>
	internal unsafe static std.gve*	cegn(std.gve* obj)
	{
		cego((std.gvf*)obj);
		return obj;
	}

	internal unsafe static std.gvf*	cego(std.gvf* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	cegp(std.gve* obj, uint flags)
	{
		czyn(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, x.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes std.gvi through its std.gvj view, and cegr does the zeroing.
	/// </summary>
	internal unsafe static std.gvi*	cegq(std.gvi* obj)
	{
		cegr((std.gvj*)obj);
		return obj;
	}

	internal unsafe static std.gvj*	cegr(std.gvj* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	cegs(std.gvi* obj, uint flags)
	{
		czyq(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, ev.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	internal unsafe static void* @new(uint size, void* placement, dp.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Clears the two words at offsets 0 and 4 of a std.gvm.
	/// </summary>
	internal unsafe static std.gvm*	celj(std.gvm* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	celk(std.gvl* obj, uint flags)
	{
		czyt(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void delete(void* ptr, void* placement, fk.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, fk.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	internal unsafe static std.gvp*	cell(std.gvp* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	celm(std.gvo* obj, uint flags)
	{
		czyy(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, fa.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Builds obj as std.gwc from a std.gvl target and its container through czzq, then returns
	/// obj.
	/// </summary>
	internal unsafe static std.gwb*	ceqn(std.gwb* obj, std.gvl* target, std._Container_base0* container)
	{
		czzq((std.gwc*)obj, target, container);
		return obj;
	}

	/// <summary>
	/// Initializes std.gvx through its std.gwi view; ceqx does the same for std.gvz through cequ.
	/// </summary>
	internal unsafe static std.gvx*	ceqo(std.gvx* obj)
	{
		ceqp((std.gwi*)obj);
		return obj;
	}

	internal unsafe static std.gwi*	ceqp(std.gwi* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gwj*	cequ(std.gwj* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gwn*	ceqv(std.gwn* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gwo*	ceqw(std.gwo* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gvz*	ceqx(std.gvz* obj)
	{
		cequ((std.gwj*)obj);
		return obj;
	}

	/// <summary>
	/// Passes obj, viewed as std._Ref_count_base, to cxvi; cerb, cewf, cfbh and cfpt repeat this
	/// for their types.
	/// </summary>
	internal unsafe static void	ceqz(std.gwt* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static void	cerb(std.gwv* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Destroy wrappers for std.gvx, gvy, gvz and gwa follow, each with its own cleanup routine and
	/// 8U for delete.
	/// </summary>
	internal unsafe static void*	cerc(std.gvx* obj, uint flags)
	{
		czzc(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cerd(std.gvy* obj, uint flags)
	{
		daaf(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cere(std.gvz* obj, uint flags)
	{
		czzb(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cerf(std.gwa* obj, uint flags)
	{
		daag(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void delete(void* ptr, void* placement, dt.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, dt.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes std.gxc through its std.gxg view, and cewa clears bytes 0 to 7.
	/// </summary>
	internal unsafe static std.gxc*	cevz(std.gxc* obj)
	{
		cewa((std.gxg*)obj);
		return obj;
	}

	internal unsafe static std.gxg*	cewa(std.gxg* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gxh*	cewd(std.gxh* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void	cewf(std.gxq* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Destroy wrapper for std.gxc: daah cleans up, then bit 0 of flags selects delete with 8U.
	/// </summary>
	internal unsafe static void*	cewg(std.gxc* obj, uint flags)
	{
		daah(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cewh(std.gxd* obj, uint flags)
	{
		daas(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void delete(void* ptr, void* placement, bp.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, bp.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	internal unsafe static std.gya*	cfbd(std.gya* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gyb*	cfbe(std.gyb* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Initializes std.gxw by zeroing it as std.gya through cfbd.
	/// </summary>
	internal unsafe static std.gxw*	cfbf(std.gxw* obj)
	{
		cfbd((std.gya*)obj);
		return obj;
	}

	internal unsafe static void	cfbh(std.gyc* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	internal unsafe static void*	cfbi(std.gxw* obj, uint flags)
	{
		daau(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void*	cfbj(std.gxx* obj, uint flags)
	{
		dabf(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void delete(void* ptr, void* placement, ge.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, ge.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Destroy wrapper for XmppStorageData: cfga cleans up the contents, then delete receives 48U
	/// only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void*	cffz(CPCAPI2.XmppAccount.XmppStorageData* obj, uint flags)
	{
		cfga(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 48U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void delete(void* ptr, void* placement, az.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, az.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	internal unsafe static void delete(void* ptr, void* placement, bd.__clr_placement_new_t _clr_placement)
	{
	}

	internal unsafe static void* @new(uint size, void* placement, bd.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes std.gyl through its std.gym view, and cfkq writes zero to both words.
	/// </summary>
	internal unsafe static std.gyl*	cfkp(std.gyl* obj)
	{
		cfkq((std.gym*)obj);
		return obj;
	}

	internal unsafe static std.gym*	cfkq(std.gym* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static void*	cfkr(std.gyl* obj, uint flags)
	{
		dabi(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	internal unsafe static void* @new(uint size, void* placement, bq.__clr_placement_new_t _clr_placement)
	{
		void* result = placement;
		return result;
	}

	/// <summary>
	/// Initializes std.fat by zeroing it as std.fcq through cfpn.
	/// </summary>
	internal unsafe static std.fat*	cfpm(std.fat* obj)
	{
		cfpn((std.fcq*)obj);
		return obj;
	}

	internal unsafe static std.fcq*	cfpn(std.fcq* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gyw*	cfpp(std.gyw* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	internal unsafe static std.gyx*	cfpq(std.gyx* obj)
	{
		*(int*)obj = 0;
		*(int*)((nint)obj + 4) = 0;
		return obj;
	}

	/// <summary>
	/// Initializes std.gys by zeroing it as std.gyw through cfpp.
	/// </summary>
	internal unsafe static std.gys*	cfpr(std.gys* obj)
	{
		cfpp((std.gyw*)obj);
		return obj;
	}

	internal unsafe static void	cfpt(std.gzc* obj)
	{
		cxvi((std._Ref_count_base*)obj);
	}

	/// <summary>
	/// Destroy wrapper for std.gys: dabl cleans up, then delete with 8U follows when bit 0 of flags
	/// is set.
	/// </summary>
	internal unsafe static void*	cfpu(std.gys* obj, uint flags)
	{
		dabl(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}

	/// <summary>
	/// Destroy wrapper for std.gyt: daby cleans up, and the pointer is returned even after an
	/// optional delete with 8U.
	/// </summary>
	internal unsafe static void*	cfpv(std.gyt* obj, uint flags)
	{
		daby(obj);
		if ((flags & 1U) != 0U)
		{
			delete(obj, 8U);
		}
		void* ptr = obj;
		return ptr;
	}
}
