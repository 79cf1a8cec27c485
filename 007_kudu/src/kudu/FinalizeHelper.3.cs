using System;

namespace kudu
{
	public partial class FinalizeHelper
	{
		/// <summary>
		/// Runs on the thread of the captured context: takes the address a PostFinalize method queued
		/// and frees the native object's memory; its type, and so its destructor, is not known here.
		/// A null address is skipped.
		/// </summary>
		private static unsafe void DeleteNative(object state)
		{
			void* pointer = ((IntPtr)state).ToPointer();
			if (pointer != null)
			{
				Module1.delete(pointer, 0u);
			}
		}

		/// <summary>
		/// As DeleteNative, for an address whose native type is known: the object's deleting destructor
		/// runs before its memory is freed.
		/// </summary>
		private static unsafe void DeleteNative<T>(object state) where T : unmanaged
		{
			T* pointer = (T*)((IntPtr)state).ToPointer();
			if (pointer != null)
			{
				Module1.a(pointer, 1u);
			}
		}

		/// <summary>Releases the std.kj queued by PostFinalize001.</summary>
		private void FinalizeNative001(object state)
		{
			DeleteNative<std.kj>(state);
		}
		/// <summary>Releases the std.StorageSharedPtr queued by PostFinalize002.</summary>
		private void FinalizeNative002(object state)
		{
			DeleteNative<std.StorageSharedPtr>(state);
		}
		/// <summary>Releases the std.TransactionSharedPtr queued by PostFinalize003.</summary>
		private void FinalizeNative003(object state)
		{
			DeleteNative<std.TransactionSharedPtr>(state);
		}
		/// <summary>Releases the std.LocatorCollectionHandle queued by PostFinalize004.</summary>
		private void FinalizeNative004(object state)
		{
			DeleteNative<std.LocatorCollectionHandle>(state);
		}
		/// <summary>Releases the std.FieldCollectionHandle queued by PostFinalize005.</summary>
		private void FinalizeNative005(object state)
		{
			DeleteNative<std.FieldCollectionHandle>(state);
		}
		/// <summary>Releases the std.EntityCollectionHandle queued by PostFinalize006.</summary>
		private void FinalizeNative006(object state)
		{
			DeleteNative<std.EntityCollectionHandle>(state);
		}
		/// <summary>Releases the std.CollectionChangeHandle queued by PostFinalize007.</summary>
		private void FinalizeNative007(object state)
		{
			DeleteNative<std.CollectionChangeHandle>(state);
		}
		/// <summary>Releases the std.TagSharedPtr queued by PostFinalize008.</summary>
		private void FinalizeNative008(object state)
		{
			DeleteNative<std.TagSharedPtr>(state);
		}
		/// <summary>Releases the std.CommandSharedPtr queued by PostFinalize009.</summary>
		private void FinalizeNative009(object state)
		{
			DeleteNative<std.CommandSharedPtr>(state);
		}
		/// <summary>Releases the std.EntityChangedHandle queued by PostFinalize010.</summary>
		private void FinalizeNative010(object state)
		{
			DeleteNative<std.EntityChangedHandle>(state);
		}
		/// <summary>Releases the std.EntitySharedPtr queued by PostFinalize011.</summary>
		private void FinalizeNative011(object state)
		{
			DeleteNative<std.EntitySharedPtr>(state);
		}
		/// <summary>Releases the std.FieldChangedHandle queued by PostFinalize012.</summary>
		private void FinalizeNative012(object state)
		{
			DeleteNative<std.FieldChangedHandle>(state);
		}
		/// <summary>Releases the std.FieldSharedPtr queued by PostFinalize013.</summary>
		private void FinalizeNative013(object state)
		{
			DeleteNative<std.FieldSharedPtr>(state);
		}
		/// <summary>Releases the std.PresenceChangedHandle queued by PostFinalize014.</summary>
		private void FinalizeNative014(object state)
		{
			DeleteNative<std.PresenceChangedHandle>(state);
		}
		/// <summary>Releases the std.PresenceSharedPtr queued by PostFinalize015.</summary>
		private void FinalizeNative015(object state)
		{
			DeleteNative<std.PresenceSharedPtr>(state);
		}
		/// <summary>Releases the std.LocatorSharedPtr queued by PostFinalize016.</summary>
		private void FinalizeNative016(object state)
		{
			DeleteNative<std.LocatorSharedPtr>(state);
		}
		/// <summary>Releases the std.aze queued by PostFinalize017.</summary>
		private void FinalizeNative017(object state)
		{
			DeleteNative<std.aze>(state);
		}
		/// <summary>Releases the std.xy queued by PostFinalize018.</summary>
		private void FinalizeNative018(object state)
		{
			DeleteNative<std.xy>(state);
		}
		/// <summary>Releases the std.axh queued by PostFinalize019.</summary>
		private void FinalizeNative019(object state)
		{
			DeleteNative<std.axh>(state);
		}
		/// <summary>Releases the bba queued by PostFinalize020.</summary>
		private void FinalizeNative020(object state)
		{
			DeleteNative<bba>(state);
		}
		/// <summary>Releases the std.bbb queued by PostFinalize021.</summary>
		private void FinalizeNative021(object state)
		{
			DeleteNative<std.bbb>(state);
		}
		/// <summary>Releases the big queued by PostFinalize022.</summary>
		private void FinalizeNative022(object state)
		{
			DeleteNative<big>(state);
		}
		/// <summary>Releases the std.bih queued by PostFinalize023.</summary>
		private void FinalizeNative023(object state)
		{
			DeleteNative<std.bih>(state);
		}
		/// <summary>Releases the std.bii queued by PostFinalize024.</summary>
		private void FinalizeNative024(object state)
		{
			DeleteNative<std.bii>(state);
		}
		/// <summary>Releases the buq queued by PostFinalize025.</summary>
		private void FinalizeNative025(object state)
		{
			DeleteNative<buq>(state);
		}
		/// <summary>Releases the bur queued by PostFinalize026.</summary>
		private void FinalizeNative026(object state)
		{
			DeleteNative<bur>(state);
		}
		/// <summary>Releases the bus queued by PostFinalize027.</summary>
		private void FinalizeNative027(object state)
		{
			DeleteNative<bus>(state);
		}
		/// <summary>Releases the std.but queued by PostFinalize028.</summary>
		private void FinalizeNative028(object state)
		{
			DeleteNative<std.but>(state);
		}
		/// <summary>Releases the cbv queued by PostFinalize029.</summary>
		private void FinalizeNative029(object state)
		{
			DeleteNative<cbv>(state);
		}
		/// <summary>Releases the cbw queued by PostFinalize030.</summary>
		private void FinalizeNative030(object state)
		{
			DeleteNative<cbw>(state);
		}
		/// <summary>Releases the cbx queued by PostFinalize031.</summary>
		private void FinalizeNative031(object state)
		{
			DeleteNative<cbx>(state);
		}
		/// <summary>Releases the cby queued by PostFinalize032.</summary>
		private void FinalizeNative032(object state)
		{
			DeleteNative<cby>(state);
		}
		/// <summary>Releases the cbz queued by PostFinalize033.</summary>
		private void FinalizeNative033(object state)
		{
			DeleteNative<cbz>(state);
		}
		/// <summary>Releases the cca queued by PostFinalize034.</summary>
		private void FinalizeNative034(object state)
		{
			DeleteNative<cca>(state);
		}
		/// <summary>Releases the std.ccb queued by PostFinalize035.</summary>
		private void FinalizeNative035(object state)
		{
			DeleteNative<std.ccb>(state);
		}
		/// <summary>Releases the std.ccc queued by PostFinalize036.</summary>
		private void FinalizeNative036(object state)
		{
			DeleteNative<std.ccc>(state);
		}
		/// <summary>Releases the std.ccd queued by PostFinalize037.</summary>
		private void FinalizeNative037(object state)
		{
			DeleteNative<std.ccd>(state);
		}
		/// <summary>Releases the std.cce queued by PostFinalize038.</summary>
		private void FinalizeNative038(object state)
		{
			DeleteNative<std.cce>(state);
		}
		/// <summary>Releases the std.ccf queued by PostFinalize039.</summary>
		private void FinalizeNative039(object state)
		{
			DeleteNative<std.ccf>(state);
		}
		/// <summary>Releases the std.ccg queued by PostFinalize040.</summary>
		private void FinalizeNative040(object state)
		{
			DeleteNative<std.ccg>(state);
		}
		/// <summary>Releases the std.cjn queued by PostFinalize041.</summary>
		private void FinalizeNative041(object state)
		{
			DeleteNative<std.cjn>(state);
		}
		/// <summary>Releases the std.cky queued by PostFinalize042.</summary>
		private void FinalizeNative042(object state)
		{
			DeleteNative<std.cky>(state);
		}
		/// <summary>Releases the std.NativeRefCounted queued by PostFinalize043.</summary>
		private void FinalizeNative043(object state)
		{
			DeleteNative<std.NativeRefCounted>(state);
		}
		/// <summary>Releases the std.dnc queued by PostFinalize044.</summary>
		private void FinalizeNative044(object state)
		{
			DeleteNative<std.dnc>(state);
		}
		/// <summary>Releases the std.dnd queued by PostFinalize045.</summary>
		private void FinalizeNative045(object state)
		{
			DeleteNative<std.dnd>(state);
		}
		/// <summary>Releases the std.dne queued by PostFinalize046.</summary>
		private void FinalizeNative046(object state)
		{
			DeleteNative<std.dne>(state);
		}
		/// <summary>Releases the std.dnf queued by PostFinalize047.</summary>
		private void FinalizeNative047(object state)
		{
			DeleteNative<std.dnf>(state);
		}
		/// <summary>Releases the std.CallHistoryRecordChangeHandler queued by PostFinalize048.</summary>
		private void FinalizeNative048(object state)
		{
			DeleteNative<std.CallHistoryRecordChangeHandler>(state);
		}
		/// <summary>Releases the std.LastCallsIconChangeHandler queued by PostFinalize049.</summary>
		private void FinalizeNative049(object state)
		{
			DeleteNative<std.LastCallsIconChangeHandler>(state);
		}
		/// <summary>Releases the std.CallHistoryItemSharedPtr queued by PostFinalize050.</summary>
		private void FinalizeNative050(object state)
		{
			DeleteNative<std.CallHistoryItemSharedPtr>(state);
		}
		/// <summary>Releases the std.LastCallsIconSharedPtr queued by PostFinalize051.</summary>
		private void FinalizeNative051(object state)
		{
			DeleteNative<std.LastCallsIconSharedPtr>(state);
		}
		/// <summary>Releases the std.PttModelSharedPtr queued by PostFinalize052.</summary>
		private void FinalizeNative052(object state)
		{
			DeleteNative<std.PttModelSharedPtr>(state);
		}
		/// <summary>Releases the std.PttChannelChangeHandler queued by PostFinalize053.</summary>
		private void FinalizeNative053(object state)
		{
			DeleteNative<std.PttChannelChangeHandler>(state);
		}
		/// <summary>Releases the std.PttChannelsSharedPtr queued by PostFinalize054.</summary>
		private void FinalizeNative054(object state)
		{
			DeleteNative<std.PttChannelsSharedPtr>(state);
		}
		/// <summary>Releases the std.PttChannelSharedPtr queued by PostFinalize055.</summary>
		private void FinalizeNative055(object state)
		{
			DeleteNative<std.PttChannelSharedPtr>(state);
		}
		/// <summary>Releases the std.RecordingItemChangeHandler queued by PostFinalize056.</summary>
		private void FinalizeNative056(object state)
		{
			DeleteNative<std.RecordingItemChangeHandler>(state);
		}
		/// <summary>Releases the std.CallHistoryRecordSharedPtr queued by PostFinalize057.</summary>
		private void FinalizeNative057(object state)
		{
			DeleteNative<std.CallHistoryRecordSharedPtr>(state);
		}
		/// <summary>Releases the std.RecordingItemSharedPtr queued by PostFinalize058.</summary>
		private void FinalizeNative058(object state)
		{
			DeleteNative<std.RecordingItemSharedPtr>(state);
		}
		/// <summary>Releases the std.SpaceItemSharedPtr queued by PostFinalize059.</summary>
		private void FinalizeNative059(object state)
		{
			DeleteNative<std.SpaceItemSharedPtr>(state);
		}
		/// <summary>Releases the std.SpaceItemChangeHandler queued by PostFinalize060.</summary>
		private void FinalizeNative060(object state)
		{
			DeleteNative<std.SpaceItemChangeHandler>(state);
		}
		/// <summary>Releases the std.AutoCompleteSharedPtr queued by PostFinalize061.</summary>
		private void FinalizeNative061(object state)
		{
			DeleteNative<std.AutoCompleteSharedPtr>(state);
		}
		/// <summary>Releases the std.NativeCallableBase queued by PostFinalize062.</summary>
		private void FinalizeNative062(object state)
		{
			DeleteNative<std.NativeCallableBase>(state);
		}
		/// <summary>Releases the std.eer queued by PostFinalize063.</summary>
		private void FinalizeNative063(object state)
		{
			DeleteNative<std.eer>(state);
		}
		/// <summary>Releases the std.efd queued by PostFinalize064.</summary>
		private void FinalizeNative064(object state)
		{
			DeleteNative<std.efd>(state);
		}
		/// <summary>Releases the std.efe queued by PostFinalize065.</summary>
		private void FinalizeNative065(object state)
		{
			DeleteNative<std.efe>(state);
		}
		/// <summary>Releases the std.eff queued by PostFinalize066.</summary>
		private void FinalizeNative066(object state)
		{
			DeleteNative<std.eff>(state);
		}
		/// <summary>Releases the std.ekz queued by PostFinalize067.</summary>
		private void FinalizeNative067(object state)
		{
			DeleteNative<std.ekz>(state);
		}
		/// <summary>Releases the std.ela queued by PostFinalize068.</summary>
		private void FinalizeNative068(object state)
		{
			DeleteNative<std.ela>(state);
		}
		/// <summary>Releases the std.elb queued by PostFinalize069.</summary>
		private void FinalizeNative069(object state)
		{
			DeleteNative<std.elb>(state);
		}
		/// <summary>Releases the std.elc queued by PostFinalize070.</summary>
		private void FinalizeNative070(object state)
		{
			DeleteNative<std.elc>(state);
		}
		/// <summary>Releases the std.eld queued by PostFinalize071.</summary>
		private void FinalizeNative071(object state)
		{
			DeleteNative<std.eld>(state);
		}
		/// <summary>Releases the std.ele queued by PostFinalize072.</summary>
		private void FinalizeNative072(object state)
		{
			DeleteNative<std.ele>(state);
		}
		/// <summary>Releases the std.elf queued by PostFinalize073.</summary>
		private void FinalizeNative073(object state)
		{
			DeleteNative<std.elf>(state);
		}
		/// <summary>Releases the std.elg queued by PostFinalize074.</summary>
		private void FinalizeNative074(object state)
		{
			DeleteNative<std.elg>(state);
		}
		/// <summary>Releases the std.elh queued by PostFinalize075.</summary>
		private void FinalizeNative075(object state)
		{
			DeleteNative<std.elh>(state);
		}
		/// <summary>Releases the std.eli queued by PostFinalize076.</summary>
		private void FinalizeNative076(object state)
		{
			DeleteNative<std.eli>(state);
		}
		/// <summary>Releases the std.elj queued by PostFinalize077.</summary>
		private void FinalizeNative077(object state)
		{
			DeleteNative<std.elj>(state);
		}
		/// <summary>Releases the std.elk queued by PostFinalize078.</summary>
		private void FinalizeNative078(object state)
		{
			DeleteNative<std.elk>(state);
		}
		/// <summary>Releases the std.ell queued by PostFinalize079.</summary>
		private void FinalizeNative079(object state)
		{
			DeleteNative<std.ell>(state);
		}
		/// <summary>Releases the std.NativeOutlookAccountHandle queued by PostFinalize080.</summary>
		private void FinalizeNative080(object state)
		{
			DeleteNative<std.NativeOutlookAccountHandle>(state);
		}
		/// <summary>Releases the std.NativeOutlookAccountEventHandler queued by PostFinalize081.</summary>
		private void FinalizeNative081(object state)
		{
			DeleteNative<std.NativeOutlookAccountEventHandler>(state);
		}
		/// <summary>Releases the std.NativeOutlookAccountSectionHandle queued by PostFinalize082.</summary>
		private void FinalizeNative082(object state)
		{
			DeleteNative<std.NativeOutlookAccountSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipAccountHandle queued by PostFinalize083.</summary>
		private void FinalizeNative083(object state)
		{
			DeleteNative<std.NativeSipAccountHandle>(state);
		}
		/// <summary>Releases the std.NativeSipAccountEventHandler queued by PostFinalize084.</summary>
		private void FinalizeNative084(object state)
		{
			DeleteNative<std.NativeSipAccountEventHandler>(state);
		}
		/// <summary>Releases the std.NativeSipVoicemailSectionHandle queued by PostFinalize085.</summary>
		private void FinalizeNative085(object state)
		{
			DeleteNative<std.NativeSipVoicemailSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipPresenceSectionHandle queued by PostFinalize086.</summary>
		private void FinalizeNative086(object state)
		{
			DeleteNative<std.NativeSipPresenceSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipAdvancedSectionHandle queued by PostFinalize087.</summary>
		private void FinalizeNative087(object state)
		{
			DeleteNative<std.NativeSipAdvancedSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipTopologySectionHandle queued by PostFinalize088.</summary>
		private void FinalizeNative088(object state)
		{
			DeleteNative<std.NativeSipTopologySectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipTransportSectionHandle queued by PostFinalize089.</summary>
		private void FinalizeNative089(object state)
		{
			DeleteNative<std.NativeSipTransportSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeSipAccountSectionHandle queued by PostFinalize090.</summary>
		private void FinalizeNative090(object state)
		{
			DeleteNative<std.NativeSipAccountSectionHandle>(state);
		}
		/// <summary>Releases the std.NativeFileEventHandler queued by PostFinalize091.</summary>
		private void FinalizeNative091(object state)
		{
			DeleteNative<std.NativeFileEventHandler>(state);
		}
		/// <summary>Releases the std.NativeWebUrlEventHandler queued by PostFinalize092.</summary>
		private void FinalizeNative092(object state)
		{
			DeleteNative<std.NativeWebUrlEventHandler>(state);
		}
		/// <summary>Releases the std.NativeAutoUpdateDialogEventHandler queued by PostFinalize093.</summary>
		private void FinalizeNative093(object state)
		{
			DeleteNative<std.NativeAutoUpdateDialogEventHandler>(state);
		}
		/// <summary>Releases the std.ema queued by PostFinalize094.</summary>
		private void FinalizeNative094(object state)
		{
			DeleteNative<std.ema>(state);
		}
		/// <summary>Releases the std.emb queued by PostFinalize095.</summary>
		private void FinalizeNative095(object state)
		{
			DeleteNative<std.emb>(state);
		}
		/// <summary>Releases the std.emc queued by PostFinalize096.</summary>
		private void FinalizeNative096(object state)
		{
			DeleteNative<std.emc>(state);
		}
		/// <summary>Releases the std.eyj queued by PostFinalize097.</summary>
		private void FinalizeNative097(object state)
		{
			DeleteNative<std.eyj>(state);
		}
		/// <summary>Releases the std.eyo queued by PostFinalize098.</summary>
		private void FinalizeNative098(object state)
		{
			DeleteNative<std.eyo>(state);
		}
		/// <summary>Releases the std.fep queued by PostFinalize099.</summary>
		private void FinalizeNative099(object state)
		{
			DeleteNative<std.fep>(state);
		}
		/// <summary>Releases the std.ffh queued by PostFinalize100.</summary>
		private void FinalizeNative100(object state)
		{
			DeleteNative<std.ffh>(state);
		}
		/// <summary>Releases the std.ffi queued by PostFinalize101.</summary>
		private void FinalizeNative101(object state)
		{
			DeleteNative<std.ffi>(state);
		}
		/// <summary>Releases the std.ffw queued by PostFinalize102.</summary>
		private void FinalizeNative102(object state)
		{
			DeleteNative<std.ffw>(state);
		}
		/// <summary>Releases the std.ffx queued by PostFinalize103.</summary>
		private void FinalizeNative103(object state)
		{
			DeleteNative<std.ffx>(state);
		}
		/// <summary>Releases the std.ffy queued by PostFinalize104.</summary>
		private void FinalizeNative104(object state)
		{
			DeleteNative<std.ffy>(state);
		}
		/// <summary>Releases the std.fio queued by PostFinalize105.</summary>
		private void FinalizeNative105(object state)
		{
			DeleteNative<std.fio>(state);
		}
		/// <summary>Releases the std.fjz queued by PostFinalize106.</summary>
		private void FinalizeNative106(object state)
		{
			DeleteNative<std.fjz>(state);
		}
		/// <summary>Releases the std.fka queued by PostFinalize107.</summary>
		private void FinalizeNative107(object state)
		{
			DeleteNative<std.fka>(state);
		}
		/// <summary>Releases the std.fkb queued by PostFinalize108.</summary>
		private void FinalizeNative108(object state)
		{
			DeleteNative<std.fkb>(state);
		}
		/// <summary>Releases the std.fkc queued by PostFinalize109.</summary>
		private void FinalizeNative109(object state)
		{
			DeleteNative<std.fkc>(state);
		}
		/// <summary>Releases the std.frr queued by PostFinalize110.</summary>
		private void FinalizeNative110(object state)
		{
			DeleteNative<std.frr>(state);
		}
		/// <summary>Releases the std.frs queued by PostFinalize111.</summary>
		private void FinalizeNative111(object state)
		{
			DeleteNative<std.frs>(state);
		}
		/// <summary>Releases the std.frt queued by PostFinalize112.</summary>
		private void FinalizeNative112(object state)
		{
			DeleteNative<std.frt>(state);
		}
		/// <summary>Releases the std.fru queued by PostFinalize113.</summary>
		private void FinalizeNative113(object state)
		{
			DeleteNative<std.fru>(state);
		}
		/// <summary>Releases the std.frv queued by PostFinalize114.</summary>
		private void FinalizeNative114(object state)
		{
			DeleteNative<std.frv>(state);
		}
		/// <summary>Releases the std.frw queued by PostFinalize115.</summary>
		private void FinalizeNative115(object state)
		{
			DeleteNative<std.frw>(state);
		}
		/// <summary>Releases the std.frx queued by PostFinalize116.</summary>
		private void FinalizeNative116(object state)
		{
			DeleteNative<std.frx>(state);
		}
		/// <summary>Releases the std.fxi queued by PostFinalize117.</summary>
		private void FinalizeNative117(object state)
		{
			DeleteNative<std.fxi>(state);
		}
		/// <summary>Releases the std.fxr queued by PostFinalize118.</summary>
		private void FinalizeNative118(object state)
		{
			DeleteNative<std.fxr>(state);
		}
		/// <summary>Releases the std.fxs queued by PostFinalize119.</summary>
		private void FinalizeNative119(object state)
		{
			DeleteNative<std.fxs>(state);
		}
		/// <summary>Releases the std.fxt queued by PostFinalize120.</summary>
		private void FinalizeNative120(object state)
		{
			DeleteNative<std.fxt>(state);
		}
		/// <summary>Releases the std.fxu queued by PostFinalize121.</summary>
		private void FinalizeNative121(object state)
		{
			DeleteNative<std.fxu>(state);
		}
		/// <summary>Releases the std.gbk queued by PostFinalize122.</summary>
		private void FinalizeNative122(object state)
		{
			DeleteNative<std.gbk>(state);
		}
		/// <summary>Releases the std.gbl queued by PostFinalize123.</summary>
		private void FinalizeNative123(object state)
		{
			DeleteNative<std.gbl>(state);
		}
		/// <summary>Releases the std.gbm queued by PostFinalize124.</summary>
		private void FinalizeNative124(object state)
		{
			DeleteNative<std.gbm>(state);
		}
		/// <summary>Releases the std.gbn queued by PostFinalize125.</summary>
		private void FinalizeNative125(object state)
		{
			DeleteNative<std.gbn>(state);
		}
		/// <summary>Releases the std.gbo queued by PostFinalize126.</summary>
		private void FinalizeNative126(object state)
		{
			DeleteNative<std.gbo>(state);
		}
		/// <summary>Releases the std.gbp queued by PostFinalize127.</summary>
		private void FinalizeNative127(object state)
		{
			DeleteNative<std.gbp>(state);
		}
		/// <summary>Releases the std.gbq queued by PostFinalize128.</summary>
		private void FinalizeNative128(object state)
		{
			DeleteNative<std.gbq>(state);
		}
		/// <summary>Releases the std.gft queued by PostFinalize129.</summary>
		private void FinalizeNative129(object state)
		{
			DeleteNative<std.gft>(state);
		}
		/// <summary>Releases the std.erb queued by PostFinalize130.</summary>
		private void FinalizeNative130(object state)
		{
			DeleteNative<std.erb>(state);
		}
		/// <summary>Releases the std.gfu queued by PostFinalize131.</summary>
		private void FinalizeNative131(object state)
		{
			DeleteNative<std.gfu>(state);
		}
		/// <summary>Releases the std.gfv queued by PostFinalize132.</summary>
		private void FinalizeNative132(object state)
		{
			DeleteNative<std.gfv>(state);
		}
		/// <summary>Releases the std.NativeConversation queued by PostFinalize133.</summary>
		private void FinalizeNative133(object state)
		{
			DeleteNative<std.NativeConversation>(state);
		}
		/// <summary>Releases the gfx queued by PostFinalize134.</summary>
		private void FinalizeNative134(object state)
		{
			DeleteNative<gfx>(state);
		}
		/// <summary>Releases the gfy queued by PostFinalize135.</summary>
		private void FinalizeNative135(object state)
		{
			DeleteNative<gfy>(state);
		}
		/// <summary>Releases the gfz queued by PostFinalize136.</summary>
		private void FinalizeNative136(object state)
		{
			DeleteNative<gfz>(state);
		}
		/// <summary>Releases the gga queued by PostFinalize137.</summary>
		private void FinalizeNative137(object state)
		{
			DeleteNative<gga>(state);
		}
		/// <summary>Releases the ggb queued by PostFinalize138.</summary>
		private void FinalizeNative138(object state)
		{
			DeleteNative<ggb>(state);
		}
		/// <summary>Releases the ggc queued by PostFinalize139.</summary>
		private void FinalizeNative139(object state)
		{
			DeleteNative<ggc>(state);
		}
		/// <summary>Releases the ggd queued by PostFinalize140.</summary>
		private void FinalizeNative140(object state)
		{
			DeleteNative<ggd>(state);
		}
		/// <summary>Releases the gge queued by PostFinalize141.</summary>
		private void FinalizeNative141(object state)
		{
			DeleteNative<gge>(state);
		}
		/// <summary>Releases the std.ggf queued by PostFinalize142.</summary>
		private void FinalizeNative142(object state)
		{
			DeleteNative<std.ggf>(state);
		}
		/// <summary>Releases the ggg queued by PostFinalize143.</summary>
		private void FinalizeNative143(object state)
		{
			DeleteNative<ggg>(state);
		}
		/// <summary>Releases the ggh queued by PostFinalize144.</summary>
		private void FinalizeNative144(object state)
		{
			DeleteNative<ggh>(state);
		}
		/// <summary>Releases the ggi queued by PostFinalize145.</summary>
		private void FinalizeNative145(object state)
		{
			DeleteNative<ggi>(state);
		}
		/// <summary>Releases the ggj queued by PostFinalize146.</summary>
		private void FinalizeNative146(object state)
		{
			DeleteNative<ggj>(state);
		}
		/// <summary>Releases the ggk queued by PostFinalize147.</summary>
		private void FinalizeNative147(object state)
		{
			DeleteNative<ggk>(state);
		}
		/// <summary>Releases the ggl queued by PostFinalize148.</summary>
		private void FinalizeNative148(object state)
		{
			DeleteNative<ggl>(state);
		}
		/// <summary>Releases the ggm queued by PostFinalize149.</summary>
		private void FinalizeNative149(object state)
		{
			DeleteNative<ggm>(state);
		}
		/// <summary>Releases the ggn queued by PostFinalize150.</summary>
		private void FinalizeNative150(object state)
		{
			DeleteNative<ggn>(state);
		}
		/// <summary>Releases the std.biq queued by PostFinalize151.</summary>
		private void FinalizeNative151(object state)
		{
			DeleteNative<std.biq>(state);
		}
		/// <summary>Releases the std.ggo queued by PostFinalize152.</summary>
		private void FinalizeNative152(object state)
		{
			DeleteNative<std.ggo>(state);
		}
		/// <summary>Releases the std.gmi queued by PostFinalize153.</summary>
		private void FinalizeNative153(object state)
		{
			DeleteNative<std.gmi>(state);
		}
		/// <summary>Releases the std.gmj queued by PostFinalize154.</summary>
		private void FinalizeNative154(object state)
		{
			DeleteNative<std.gmj>(state);
		}
		/// <summary>Releases the std.gnx queued by PostFinalize155.</summary>
		private void FinalizeNative155(object state)
		{
			DeleteNative<std.gnx>(state);
		}
		/// <summary>Releases the gof queued by PostFinalize156.</summary>
		private void FinalizeNative156(object state)
		{
			DeleteNative<gof>(state);
		}
		/// <summary>Releases the std.gog queued by PostFinalize157.</summary>
		private void FinalizeNative157(object state)
		{
			DeleteNative<std.gog>(state);
		}
		/// <summary>Releases the std.goh queued by PostFinalize158.</summary>
		private void FinalizeNative158(object state)
		{
			DeleteNative<std.goh>(state);
		}
		/// <summary>Releases the std.goi queued by PostFinalize159.</summary>
		private void FinalizeNative159(object state)
		{
			DeleteNative<std.goi>(state);
		}
		/// <summary>Releases the std.guk queued by PostFinalize160.</summary>
		private void FinalizeNative160(object state)
		{
			DeleteNative<std.guk>(state);
		}
		/// <summary>Releases the std.gul queued by PostFinalize161.</summary>
		private void FinalizeNative161(object state)
		{
			DeleteNative<std.gul>(state);
		}
		/// <summary>Releases the std.guv queued by PostFinalize162.</summary>
		private void FinalizeNative162(object state)
		{
			DeleteNative<std.guv>(state);
		}
		/// <summary>Releases the std.guw queued by PostFinalize163.</summary>
		private void FinalizeNative163(object state)
		{
			DeleteNative<std.guw>(state);
		}
		/// <summary>Releases the std.gve queued by PostFinalize164.</summary>
		private void FinalizeNative164(object state)
		{
			DeleteNative<std.gve>(state);
		}
		/// <summary>Releases the std.gvi queued by PostFinalize165.</summary>
		private void FinalizeNative165(object state)
		{
			DeleteNative<std.gvi>(state);
		}
		/// <summary>Releases the std.gvl queued by PostFinalize166.</summary>
		private void FinalizeNative166(object state)
		{
			DeleteNative<std.gvl>(state);
		}
		/// <summary>Releases the std.gvo queued by PostFinalize167.</summary>
		private void FinalizeNative167(object state)
		{
			DeleteNative<std.gvo>(state);
		}
		/// <summary>Releases the std.gvx queued by PostFinalize168.</summary>
		private void FinalizeNative168(object state)
		{
			DeleteNative<std.gvx>(state);
		}
		/// <summary>Releases the std.gvy queued by PostFinalize169.</summary>
		private void FinalizeNative169(object state)
		{
			DeleteNative<std.gvy>(state);
		}
		/// <summary>Releases the std.gvz queued by PostFinalize170.</summary>
		private void FinalizeNative170(object state)
		{
			DeleteNative<std.gvz>(state);
		}
		/// <summary>Releases the std.gwa queued by PostFinalize171.</summary>
		private void FinalizeNative171(object state)
		{
			DeleteNative<std.gwa>(state);
		}
		/// <summary>Releases the std.NativeFindContactStorage queued by PostFinalize172.</summary>
		private void FinalizeNative172(object state)
		{
			DeleteNative<std.NativeFindContactStorage>(state);
		}
		/// <summary>Releases the std.gxd queued by PostFinalize173.</summary>
		private void FinalizeNative173(object state)
		{
			DeleteNative<std.gxd>(state);
		}
		/// <summary>Releases the std.NativeFirstRunImportStorage queued by PostFinalize174.</summary>
		private void FinalizeNative174(object state)
		{
			DeleteNative<std.NativeFirstRunImportStorage>(state);
		}
		/// <summary>Releases the std.NativeWindowServiceEventHandler queued by PostFinalize175.</summary>
		private void FinalizeNative175(object state)
		{
			DeleteNative<std.NativeWindowServiceEventHandler>(state);
		}
		/// <summary>Releases the std.NativeInputVolumeStorage queued by PostFinalize176.</summary>
		private void FinalizeNative176(object state)
		{
			DeleteNative<std.NativeInputVolumeStorage>(state);
		}
		/// <summary>Releases the std.NativeLicenseFailureStorage queued by PostFinalize177.</summary>
		private void FinalizeNative177(object state)
		{
			DeleteNative<std.NativeLicenseFailureStorage>(state);
		}
		/// <summary>Releases the std.NativeWindowServiceEventHandlerBase queued by PostFinalize178.</summary>
		private void FinalizeNative178(object state)
		{
			DeleteNative<std.NativeWindowServiceEventHandlerBase>(state);
		}
		/// <summary>Releases the std.NativeLicenseKeyModelStorage queued by PostFinalize179.</summary>
		private void FinalizeNative179(object state)
		{
			DeleteNative<std.NativeLicenseKeyModelStorage>(state);
		}
		/// <summary>Releases the std.NativeLicenseChangeHandler queued by PostFinalize180.</summary>
		private void FinalizeNative180(object state)
		{
			DeleteNative<std.NativeLicenseChangeHandler>(state);
		}
		/// <summary>Releases the std.NativeLicenseStorage queued by PostFinalize181.</summary>
		private void FinalizeNative181(object state)
		{
			DeleteNative<std.NativeLicenseStorage>(state);
		}
		/// <summary>Releases the std.NativeLicenseWindowServiceHandler queued by PostFinalize182.</summary>
		private void FinalizeNative182(object state)
		{
			DeleteNative<std.NativeLicenseWindowServiceHandler>(state);
		}
		/// <summary>Releases the std.NativeLoggingHelperResultStorage queued by PostFinalize183.</summary>
		private void FinalizeNative183(object state)
		{
			DeleteNative<std.NativeLoggingHelperResultStorage>(state);
		}
		/// <summary>Releases the std.NativeLoggingWindowServiceHandler queued by PostFinalize184.</summary>
		private void FinalizeNative184(object state)
		{
			DeleteNative<std.NativeLoggingWindowServiceHandler>(state);
		}
		/// <summary>Releases the std.NativeObjectDeleter queued by PostFinalize185.</summary>
		private void FinalizeNative185(object state)
		{
			DeleteNative<std.NativeObjectDeleter>(state);
		}
		/// <summary>Releases the std.NativeLoginWindowServiceHandler queued by PostFinalize186.</summary>
		private void FinalizeNative186(object state)
		{
			DeleteNative<std.NativeLoginWindowServiceHandler>(state);
		}
		/// <summary>Releases the std.NativeSharedPointerDeleter queued by PostFinalize187.</summary>
		private void FinalizeNative187(object state)
		{
			DeleteNative<std.NativeSharedPointerDeleter>(state);
		}
		/// <summary>Releases the std.NativeWindowServiceEventHandler2 queued by PostFinalize188.</summary>
		private void FinalizeNative188(object state)
		{
			DeleteNative<std.NativeWindowServiceEventHandler2>(state);
		}
		/// <summary>Releases the std.hfl queued by PostFinalize189.</summary>
		private void FinalizeNative189(object state)
		{
			DeleteNative<std.hfl>(state);
		}
		/// <summary>Releases the std.NativeMessageConversationCreationModel queued by PostFinalize190.</summary>
		private void FinalizeNative190(object state)
		{
			DeleteNative<std.NativeMessageConversationCreationModel>(state);
		}
		/// <summary>Releases the std.NativeMessageConversationCreationEventHandler queued by PostFinalize191.</summary>
		private void FinalizeNative191(object state)
		{
			DeleteNative<std.NativeMessageConversationCreationEventHandler>(state);
		}
		/// <summary>Releases the std.NativeMessagesPersistentChatRoom queued by PostFinalize192.</summary>
		private void FinalizeNative192(object state)
		{
			DeleteNative<std.NativeMessagesPersistentChatRoom>(state);
		}
		/// <summary>Releases the std.NativeMessageItemChangeHandler queued by PostFinalize193.</summary>
		private void FinalizeNative193(object state)
		{
			DeleteNative<std.NativeMessageItemChangeHandler>(state);
		}
		/// <summary>Releases the std.NativeMessageConversation queued by PostFinalize194.</summary>
		private void FinalizeNative194(object state)
		{
			DeleteNative<std.NativeMessageConversation>(state);
		}
		/// <summary>Releases the std.NativeMessageRecipientChangeHandler queued by PostFinalize195.</summary>
		private void FinalizeNative195(object state)
		{
			DeleteNative<std.NativeMessageRecipientChangeHandler>(state);
		}
		/// <summary>Releases the std.NativeMessageRecipientSelection queued by PostFinalize196.</summary>
		private void FinalizeNative196(object state)
		{
			DeleteNative<std.NativeMessageRecipientSelection>(state);
		}
		/// <summary>Releases the std.hov queued by PostFinalize197.</summary>
		private void FinalizeNative197(object state)
		{
			DeleteNative<std.hov>(state);
		}
		/// <summary>Releases the std.how queued by PostFinalize198.</summary>
		private void FinalizeNative198(object state)
		{
			DeleteNative<std.how>(state);
		}
		/// <summary>Releases the std.hox queued by PostFinalize199.</summary>
		private void FinalizeNative199(object state)
		{
			DeleteNative<std.hox>(state);
		}
		/// <summary>Releases the std.hqn queued by PostFinalize200.</summary>
		private void FinalizeNative200(object state)
		{
			DeleteNative<std.hqn>(state);
		}
		/// <summary>Releases the std.hsy queued by PostFinalize201.</summary>
		private void FinalizeNative201(object state)
		{
			DeleteNative<std.hsy>(state);
		}
		/// <summary>Releases the std.hsz queued by PostFinalize202.</summary>
		private void FinalizeNative202(object state)
		{
			DeleteNative<std.hsz>(state);
		}
		/// <summary>Releases the std.htx queued by PostFinalize203.</summary>
		private void FinalizeNative203(object state)
		{
			DeleteNative<std.htx>(state);
		}
		/// <summary>Releases the std.huc queued by PostFinalize204.</summary>
		private void FinalizeNative204(object state)
		{
			DeleteNative<std.huc>(state);
		}
		/// <summary>Releases the std.hud queued by PostFinalize205.</summary>
		private void FinalizeNative205(object state)
		{
			DeleteNative<std.hud>(state);
		}
		/// <summary>Releases the std.hve queued by PostFinalize206.</summary>
		private void FinalizeNative206(object state)
		{
			DeleteNative<std.hve>(state);
		}
		/// <summary>Releases the std.hvf queued by PostFinalize207.</summary>
		private void FinalizeNative207(object state)
		{
			DeleteNative<std.hvf>(state);
		}
		/// <summary>Releases the std.hvq queued by PostFinalize208.</summary>
		private void FinalizeNative208(object state)
		{
			DeleteNative<std.hvq>(state);
		}
		/// <summary>Releases the std.hvu queued by PostFinalize209.</summary>
		private void FinalizeNative209(object state)
		{
			DeleteNative<std.hvu>(state);
		}
		/// <summary>Releases the std.hvy queued by PostFinalize210.</summary>
		private void FinalizeNative210(object state)
		{
			DeleteNative<std.hvy>(state);
		}
		/// <summary>Releases the std.hwi queued by PostFinalize211.</summary>
		private void FinalizeNative211(object state)
		{
			DeleteNative<std.hwi>(state);
		}
		/// <summary>Releases the std.hwj queued by PostFinalize212.</summary>
		private void FinalizeNative212(object state)
		{
			DeleteNative<std.hwj>(state);
		}
		/// <summary>Releases the std.hwk queued by PostFinalize213.</summary>
		private void FinalizeNative213(object state)
		{
			DeleteNative<std.hwk>(state);
		}
		/// <summary>Releases the std.hzf queued by PostFinalize214.</summary>
		private void FinalizeNative214(object state)
		{
			DeleteNative<std.hzf>(state);
		}
		/// <summary>Releases the std.hzg queued by PostFinalize215.</summary>
		private void FinalizeNative215(object state)
		{
			DeleteNative<std.hzg>(state);
		}
		/// <summary>Releases the std.hzh queued by PostFinalize216.</summary>
		private void FinalizeNative216(object state)
		{
			DeleteNative<std.hzh>(state);
		}
		/// <summary>Releases the std.hzi queued by PostFinalize217.</summary>
		private void FinalizeNative217(object state)
		{
			DeleteNative<std.hzi>(state);
		}
		/// <summary>Releases the std.hzj queued by PostFinalize218.</summary>
		private void FinalizeNative218(object state)
		{
			DeleteNative<std.hzj>(state);
		}
		/// <summary>Releases the std.iel queued by PostFinalize219.</summary>
		private void FinalizeNative219(object state)
		{
			DeleteNative<std.iel>(state);
		}
		/// <summary>Releases the std.iem queued by PostFinalize220.</summary>
		private void FinalizeNative220(object state)
		{
			DeleteNative<std.iem>(state);
		}
		/// <summary>Releases the std.ien queued by PostFinalize221.</summary>
		private void FinalizeNative221(object state)
		{
			DeleteNative<std.ien>(state);
		}
		/// <summary>Releases the std.ihc queued by PostFinalize222.</summary>
		private void FinalizeNative222(object state)
		{
			DeleteNative<std.ihc>(state);
		}
		/// <summary>Releases the std.ihm queued by PostFinalize223.</summary>
		private void FinalizeNative223(object state)
		{
			DeleteNative<std.ihm>(state);
		}
		/// <summary>Releases the std.ihn queued by PostFinalize224.</summary>
		private void FinalizeNative224(object state)
		{
			DeleteNative<std.ihn>(state);
		}
		/// <summary>Releases the std.iho queued by PostFinalize225.</summary>
		private void FinalizeNative225(object state)
		{
			DeleteNative<std.iho>(state);
		}
		/// <summary>Releases the std.ikb queued by PostFinalize226.</summary>
		private void FinalizeNative226(object state)
		{
			DeleteNative<std.ikb>(state);
		}
		/// <summary>Releases the std.ikf queued by PostFinalize227.</summary>
		private void FinalizeNative227(object state)
		{
			DeleteNative<std.ikf>(state);
		}
		/// <summary>Releases the std.ile queued by PostFinalize228.</summary>
		private void FinalizeNative228(object state)
		{
			DeleteNative<std.ile>(state);
		}
		/// <summary>Releases the std.ilf queued by PostFinalize229.</summary>
		private void FinalizeNative229(object state)
		{
			DeleteNative<std.ilf>(state);
		}
		/// <summary>Releases the std.ilg queued by PostFinalize230.</summary>
		private void FinalizeNative230(object state)
		{
			DeleteNative<std.ilg>(state);
		}
		/// <summary>Releases the std.ilh queued by PostFinalize231.</summary>
		private void FinalizeNative231(object state)
		{
			DeleteNative<std.ilh>(state);
		}
		/// <summary>Releases the std.ili queued by PostFinalize232.</summary>
		private void FinalizeNative232(object state)
		{
			DeleteNative<std.ili>(state);
		}
		/// <summary>Releases the std.ilj queued by PostFinalize233.</summary>
		private void FinalizeNative233(object state)
		{
			DeleteNative<std.ilj>(state);
		}
		/// <summary>Releases the std.isn queued by PostFinalize234.</summary>
		private void FinalizeNative234(object state)
		{
			DeleteNative<std.isn>(state);
		}
		/// <summary>Releases the std.iso queued by PostFinalize235.</summary>
		private void FinalizeNative235(object state)
		{
			DeleteNative<std.iso>(state);
		}
		/// <summary>Releases the std.itb queued by PostFinalize236.</summary>
		private void FinalizeNative236(object state)
		{
			DeleteNative<std.itb>(state);
		}
		/// <summary>Releases the std.itf queued by PostFinalize237.</summary>
		private void FinalizeNative237(object state)
		{
			DeleteNative<std.itf>(state);
		}
		/// <summary>Releases the std.itr queued by PostFinalize238.</summary>
		private void FinalizeNative238(object state)
		{
			DeleteNative<std.itr>(state);
		}
		/// <summary>Releases the std.its queued by PostFinalize239.</summary>
		private void FinalizeNative239(object state)
		{
			DeleteNative<std.its>(state);
		}
		/// <summary>Releases the std.itt queued by PostFinalize240.</summary>
		private void FinalizeNative240(object state)
		{
			DeleteNative<std.itt>(state);
		}
		/// <summary>Releases the std.iuj queued by PostFinalize241.</summary>
		private void FinalizeNative241(object state)
		{
			DeleteNative<std.iuj>(state);
		}
		/// <summary>Releases the std.iuk queued by PostFinalize242.</summary>
		private void FinalizeNative242(object state)
		{
			DeleteNative<std.iuk>(state);
		}
		/// <summary>Releases the std.iww queued by PostFinalize243.</summary>
		private void FinalizeNative243(object state)
		{
			DeleteNative<std.iww>(state);
		}
		/// <summary>Releases the std.ixa queued by PostFinalize244.</summary>
		private void FinalizeNative244(object state)
		{
			DeleteNative<std.ixa>(state);
		}
		/// <summary>Releases the std.ixi queued by PostFinalize245.</summary>
		private void FinalizeNative245(object state)
		{
			DeleteNative<std.ixi>(state);
		}
		/// <summary>Releases the std.ixj queued by PostFinalize246.</summary>
		private void FinalizeNative246(object state)
		{
			DeleteNative<std.ixj>(state);
		}
		/// <summary>Releases the std.ixk queued by PostFinalize247.</summary>
		private void FinalizeNative247(object state)
		{
			DeleteNative<std.ixk>(state);
		}
		/// <summary>Releases the std.izz queued by PostFinalize248.</summary>
		private void FinalizeNative248(object state)
		{
			DeleteNative<std.izz>(state);
		}
		/// <summary>Releases the std.jaa queued by PostFinalize249.</summary>
		private void FinalizeNative249(object state)
		{
			DeleteNative<std.jaa>(state);
		}
		/// <summary>Releases the std.jal queued by PostFinalize250.</summary>
		private void FinalizeNative250(object state)
		{
			DeleteNative<std.jal>(state);
		}
		/// <summary>Releases the std.jam queued by PostFinalize251.</summary>
		private void FinalizeNative251(object state)
		{
			DeleteNative<std.jam>(state);
		}
		/// <summary>Releases the std.jbe queued by PostFinalize252.</summary>
		private void FinalizeNative252(object state)
		{
			DeleteNative<std.jbe>(state);
		}
		/// <summary>Releases the std.jbf queued by PostFinalize253.</summary>
		private void FinalizeNative253(object state)
		{
			DeleteNative<std.jbf>(state);
		}
		/// <summary>Releases the std.jbo queued by PostFinalize254.</summary>
		private void FinalizeNative254(object state)
		{
			DeleteNative<std.jbo>(state);
		}
		/// <summary>Releases the std.jca queued by PostFinalize255.</summary>
		private void FinalizeNative255(object state)
		{
			DeleteNative<std.jca>(state);
		}
		/// <summary>Releases the std.jcb queued by PostFinalize256.</summary>
		private void FinalizeNative256(object state)
		{
			DeleteNative<std.jcb>(state);
		}
		/// <summary>Releases the std.jcc queued by PostFinalize257.</summary>
		private void FinalizeNative257(object state)
		{
			DeleteNative<std.jcc>(state);
		}
		/// <summary>Releases the std.jew queued by PostFinalize258.</summary>
		private void FinalizeNative258(object state)
		{
			DeleteNative<std.jew>(state);
		}
		/// <summary>Releases the std.jfa queued by PostFinalize259.</summary>
		private void FinalizeNative259(object state)
		{
			DeleteNative<std.jfa>(state);
		}
		/// <summary>Releases the std.jfe queued by PostFinalize260.</summary>
		private void FinalizeNative260(object state)
		{
			DeleteNative<std.jfe>(state);
		}
		/// <summary>Releases the std.jfq queued by PostFinalize261.</summary>
		private void FinalizeNative261(object state)
		{
			DeleteNative<std.jfq>(state);
		}
		/// <summary>Releases the std.jfr queued by PostFinalize262.</summary>
		private void FinalizeNative262(object state)
		{
			DeleteNative<std.jfr>(state);
		}
		/// <summary>Releases the std.jfs queued by PostFinalize263.</summary>
		private void FinalizeNative263(object state)
		{
			DeleteNative<std.jfs>(state);
		}
		/// <summary>Releases the std.jia queued by PostFinalize264.</summary>
		private void FinalizeNative264(object state)
		{
			DeleteNative<std.jia>(state);
		}
		/// <summary>Releases the std.jib queued by PostFinalize265.</summary>
		private void FinalizeNative265(object state)
		{
			DeleteNative<std.jib>(state);
		}
		/// <summary>Releases the std.jil queued by PostFinalize266.</summary>
		private void FinalizeNative266(object state)
		{
			DeleteNative<std.jil>(state);
		}
		/// <summary>Releases the std.jiq queued by PostFinalize267.</summary>
		private void FinalizeNative267(object state)
		{
			DeleteNative<std.jiq>(state);
		}
		/// <summary>Releases the std.jir queued by PostFinalize268.</summary>
		private void FinalizeNative268(object state)
		{
			DeleteNative<std.jir>(state);
		}
		/// <summary>Releases the std.jkg queued by PostFinalize269.</summary>
		private void FinalizeNative269(object state)
		{
			DeleteNative<std.jkg>(state);
		}
		/// <summary>Releases the std.jkh queued by PostFinalize270.</summary>
		private void FinalizeNative270(object state)
		{
			DeleteNative<std.jkh>(state);
		}
		/// <summary>Releases the std.jki queued by PostFinalize271.</summary>
		private void FinalizeNative271(object state)
		{
			DeleteNative<std.jki>(state);
		}
		/// <summary>Releases the std.jkj queued by PostFinalize272.</summary>
		private void FinalizeNative272(object state)
		{
			DeleteNative<std.jkj>(state);
		}
		/// <summary>Releases the std.jkk queued by PostFinalize273.</summary>
		private void FinalizeNative273(object state)
		{
			DeleteNative<std.jkk>(state);
		}
		/// <summary>Releases the std.jkl queued by PostFinalize274.</summary>
		private void FinalizeNative274(object state)
		{
			DeleteNative<std.jkl>(state);
		}
		/// <summary>Releases the std.jkm queued by PostFinalize275.</summary>
		private void FinalizeNative275(object state)
		{
			DeleteNative<std.jkm>(state);
		}
		/// <summary>Releases the std.jkn queued by PostFinalize276.</summary>
		private void FinalizeNative276(object state)
		{
			DeleteNative<std.jkn>(state);
		}
		/// <summary>Releases the std.jko queued by PostFinalize277.</summary>
		private void FinalizeNative277(object state)
		{
			DeleteNative<std.jko>(state);
		}
		/// <summary>Releases the jru queued by PostFinalize278.</summary>
		private void FinalizeNative278(object state)
		{
			DeleteNative<jru>(state);
		}
		/// <summary>Releases the jrv queued by PostFinalize279.</summary>
		private void FinalizeNative279(object state)
		{
			DeleteNative<jrv>(state);
		}
		/// <summary>Releases the std.SharedObject queued by PostFinalize280.</summary>
		private void FinalizeNative280(object state)
		{
			DeleteNative<std.SharedObject>(state);
		}
		/// <summary>Releases the std.NativeVideoServiceObject queued by PostFinalize281.</summary>
		private void FinalizeNative281(object state)
		{
			DeleteNative<std.NativeVideoServiceObject>(state);
		}
		/// <summary>Releases the std.NativeSettingsObject queued by PostFinalize282.</summary>
		private void FinalizeNative282(object state)
		{
			DeleteNative<std.NativeSettingsObject>(state);
		}
		/// <summary>Releases the std.NativeOutlookProviderObject queued by PostFinalize283.</summary>
		private void FinalizeNative283(object state)
		{
			DeleteNative<std.NativeOutlookProviderObject>(state);
		}
		/// <summary>Releases the std.NativeToastObject queued by PostFinalize284.</summary>
		private void FinalizeNative284(object state)
		{
			DeleteNative<std.NativeToastObject>(state);
		}
		/// <summary>Releases the std.jsb queued by PostFinalize285.</summary>
		private void FinalizeNative285(object state)
		{
			DeleteNative<std.jsb>(state);
		}
		/// <summary>Releases the std.kcc queued by PostFinalize286.</summary>
		private void FinalizeNative286(object state)
		{
			DeleteNative<std.kcc>(state);
		}
		/// <summary>Releases the std.kcd queued by PostFinalize287.</summary>
		private void FinalizeNative287(object state)
		{
			DeleteNative<std.kcd>(state);
		}
		/// <summary>Releases the std.cch queued by PostFinalize288.</summary>
		private void FinalizeNative288(object state)
		{
			DeleteNative<std.cch>(state);
		}
		/// <summary>Releases the cjj queued by PostFinalize289.</summary>
		private void FinalizeNative289(object state)
		{
			DeleteNative<cjj>(state);
		}
		/// <summary>Releases the cjk queued by PostFinalize290.</summary>
		private void FinalizeNative290(object state)
		{
			DeleteNative<cjk>(state);
		}
		/// <summary>Releases the cjl queued by PostFinalize291.</summary>
		private void FinalizeNative291(object state)
		{
			DeleteNative<cjl>(state);
		}
		/// <summary>Releases the kmq queued by PostFinalize292.</summary>
		private void FinalizeNative292(object state)
		{
			DeleteNative<kmq>(state);
		}
		/// <summary>Releases the std.kmr queued by PostFinalize293.</summary>
		private void FinalizeNative293(object state)
		{
			DeleteNative<std.kmr>(state);
		}
		/// <summary>Releases the std.kpu queued by PostFinalize294.</summary>
		private void FinalizeNative294(object state)
		{
			DeleteNative<std.kpu>(state);
		}
		/// <summary>Releases the std.NativeSettingsEventHandler queued by PostFinalize295.</summary>
		private void FinalizeNative295(object state)
		{
			DeleteNative<std.NativeSettingsEventHandler>(state);
		}
		/// <summary>Releases the std.lry queued by PostFinalize296.</summary>
		private void FinalizeNative296(object state)
		{
			DeleteNative<std.lry>(state);
		}
		/// <summary>Releases the glq queued by PostFinalize297.</summary>
		private void FinalizeNative297(object state)
		{
			DeleteNative<glq>(state);
		}
		/// <summary>Releases the glr queued by PostFinalize298.</summary>
		private void FinalizeNative298(object state)
		{
			DeleteNative<glr>(state);
		}
		/// <summary>Releases the lts queued by PostFinalize299.</summary>
		private void FinalizeNative299(object state)
		{
			DeleteNative<lts>(state);
		}
		/// <summary>Releases the std.ltt queued by PostFinalize300.</summary>
		private void FinalizeNative300(object state)
		{
			DeleteNative<std.ltt>(state);
		}
		/// <summary>Releases the std.lui queued by PostFinalize301.</summary>
		private void FinalizeNative301(object state)
		{
			DeleteNative<std.lui>(state);
		}
		/// <summary>Releases the gmb queued by PostFinalize302.</summary>
		private void FinalizeNative302(object state)
		{
			DeleteNative<gmb>(state);
		}
		/// <summary>Releases the gmc queued by PostFinalize303.</summary>
		private void FinalizeNative303(object state)
		{
			DeleteNative<gmc>(state);
		}
		/// <summary>Releases the gmd queued by PostFinalize304.</summary>
		private void FinalizeNative304(object state)
		{
			DeleteNative<gmd>(state);
		}
		/// <summary>Releases the gme queued by PostFinalize305.</summary>
		private void FinalizeNative305(object state)
		{
			DeleteNative<gme>(state);
		}
		/// <summary>Releases the gmf queued by PostFinalize306.</summary>
		private void FinalizeNative306(object state)
		{
			DeleteNative<gmf>(state);
		}
		/// <summary>Releases the LinesInUseConnection queued by PostFinalize307.</summary>
		private void FinalizeNative307(object state)
		{
			DeleteNative<LinesInUseConnection>(state);
		}
		/// <summary>Releases the NewConversationAllowedConnection queued by PostFinalize308.</summary>
		private void FinalizeNative308(object state)
		{
			DeleteNative<NewConversationAllowedConnection>(state);
		}
		/// <summary>Releases the ConversationAddedConnection queued by PostFinalize309.</summary>
		private void FinalizeNative309(object state)
		{
			DeleteNative<ConversationAddedConnection>(state);
		}
		/// <summary>Releases the ConversationRemovedConnection queued by PostFinalize310.</summary>
		private void FinalizeNative310(object state)
		{
			DeleteNative<ConversationRemovedConnection>(state);
		}
		/// <summary>Releases the AllIncomingConvStatusConnection queued by PostFinalize311.</summary>
		private void FinalizeNative311(object state)
		{
			DeleteNative<AllIncomingConvStatusConnection>(state);
		}
		/// <summary>Releases the IncomingReferConnection queued by PostFinalize312.</summary>
		private void FinalizeNative312(object state)
		{
			DeleteNative<IncomingReferConnection>(state);
		}
		/// <summary>Releases the FeaturesChangedConnection queued by PostFinalize313.</summary>
		private void FinalizeNative313(object state)
		{
			DeleteNative<FeaturesChangedConnection>(state);
		}
		/// <summary>Releases the gls queued by PostFinalize314.</summary>
		private void FinalizeNative314(object state)
		{
			DeleteNative<gls>(state);
		}
		/// <summary>Releases the glt queued by PostFinalize315.</summary>
		private void FinalizeNative315(object state)
		{
			DeleteNative<glt>(state);
		}
		/// <summary>Releases the glu queued by PostFinalize316.</summary>
		private void FinalizeNative316(object state)
		{
			DeleteNative<glu>(state);
		}
		/// <summary>Releases the glv queued by PostFinalize317.</summary>
		private void FinalizeNative317(object state)
		{
			DeleteNative<glv>(state);
		}
		/// <summary>Releases the glw queued by PostFinalize318.</summary>
		private void FinalizeNative318(object state)
		{
			DeleteNative<glw>(state);
		}
		/// <summary>Releases the std.PresenceNativeValue queued by PostFinalize319.</summary>
		private void FinalizeNative319(object state)
		{
			DeleteNative<std.PresenceNativeValue>(state);
		}
		/// <summary>Releases the ToastAddedConnection queued by PostFinalize320.</summary>
		private void FinalizeNative320(object state)
		{
			DeleteNative<ToastAddedConnection>(state);
		}
		/// <summary>Releases the ToastRemovedConnection queued by PostFinalize321.</summary>
		private void FinalizeNative321(object state)
		{
			DeleteNative<ToastRemovedConnection>(state);
		}
		/// <summary>Releases the std.NativeVideoServiceEventHandler queued by PostFinalize322.</summary>
		private void FinalizeNative322(object state)
		{
			DeleteNative<std.NativeVideoServiceEventHandler>(state);
		}
		/// <summary>Releases the std.ScreenShareNativeValue queued by PostFinalize323.</summary>
		private void FinalizeNative323(object state)
		{
			DeleteNative<std.ScreenShareNativeValue>(state);
		}
		/// <summary>Releases the std.oae queued by PostFinalize324.</summary>
		private void FinalizeNative324(object state)
		{
			DeleteNative<std.oae>(state);
		}
		/// <summary>Releases the cl queued by PostFinalize325.</summary>
		private void FinalizeNative325(object state)
		{
			DeleteNative<cl>(state);
		}
		/// <summary>Releases the ex1 queued by PostFinalize326.</summary>
		private void FinalizeNative326(object state)
		{
			DeleteNative<ex1>(state);
		}
		/// <summary>Releases the b29 queued by PostFinalize327.</summary>
		private void FinalizeNative327(object state)
		{
			DeleteNative<b29>(state);
		}
		/// <summary>Releases the a8n queued by PostFinalize328.</summary>
		private void FinalizeNative328(object state)
		{
			DeleteNative<a8n>(state);
		}
		/// <summary>Releases the vy queued by PostFinalize329.</summary>
		private void FinalizeNative329(object state)
		{
			DeleteNative<vy>(state);
		}
		/// <summary>Releases the r2 queued by PostFinalize330.</summary>
		private void FinalizeNative330(object state)
		{
			DeleteNative<r2>(state);
		}
		/// <summary>Releases the rw queued by PostFinalize331.</summary>
		private void FinalizeNative331(object state)
		{
			DeleteNative<rw>(state);
		}
		/// <summary>Releases the cgj queued by PostFinalize332.</summary>
		private void FinalizeNative332(object state)
		{
			DeleteNative<cgj>(state);
		}
		/// <summary>Releases the afx queued by PostFinalize333.</summary>
		private void FinalizeNative333(object state)
		{
			DeleteNative<afx>(state);
		}
		/// <summary>Releases the ce4 queued by PostFinalize334.</summary>
		private void FinalizeNative334(object state)
		{
			DeleteNative<ce4>(state);
		}
		/// <summary>Releases the cwa queued by PostFinalize335.</summary>
		private void FinalizeNative335(object state)
		{
			DeleteNative<cwa>(state);
		}
		/// <summary>Releases the cn7 queued by PostFinalize336.</summary>
		private void FinalizeNative336(object state)
		{
			DeleteNative<cn7>(state);
		}
		/// <summary>Releases the e1p queued by PostFinalize337.</summary>
		private void FinalizeNative337(object state)
		{
			DeleteNative<e1p>(state);
		}
		/// <summary>Releases the asm queued by PostFinalize338.</summary>
		private void FinalizeNative338(object state)
		{
			DeleteNative<asm>(state);
		}
		/// <summary>Releases the eyo queued by PostFinalize339.</summary>
		private void FinalizeNative339(object state)
		{
			DeleteNative<eyo>(state);
		}
		/// <summary>Releases the bk8 queued by PostFinalize340.</summary>
		private void FinalizeNative340(object state)
		{
			DeleteNative<bk8>(state);
		}
		/// <summary>Releases the u8 queued by PostFinalize341.</summary>
		private void FinalizeNative341(object state)
		{
			DeleteNative<u8>(state);
		}
		/// <summary>Releases the bg8 queued by PostFinalize342.</summary>
		private void FinalizeNative342(object state)
		{
			DeleteNative<bg8>(state);
		}
		/// <summary>Releases the dps queued by PostFinalize343.</summary>
		private void FinalizeNative343(object state)
		{
			DeleteNative<dps>(state);
		}
		/// <summary>Releases the aq3 queued by PostFinalize344.</summary>
		private void FinalizeNative344(object state)
		{
			DeleteNative<aq3>(state);
		}
		/// <summary>Releases the a4p queued by PostFinalize345.</summary>
		private void FinalizeNative345(object state)
		{
			DeleteNative<a4p>(state);
		}
		/// <summary>Releases the bje queued by PostFinalize346.</summary>
		private void FinalizeNative346(object state)
		{
			DeleteNative<bje>(state);
		}
		/// <summary>Releases the dfn queued by PostFinalize347.</summary>
		private void FinalizeNative347(object state)
		{
			DeleteNative<dfn>(state);
		}
		/// <summary>Releases the ap4 queued by PostFinalize348.</summary>
		private void FinalizeNative348(object state)
		{
			DeleteNative<ap4>(state);
		}
		/// <summary>Releases the axo queued by PostFinalize349.</summary>
		private void FinalizeNative349(object state)
		{
			DeleteNative<axo>(state);
		}
		/// <summary>Releases the c9w queued by PostFinalize350.</summary>
		private void FinalizeNative350(object state)
		{
			DeleteNative<c9w>(state);
		}
		/// <summary>Releases the djf queued by PostFinalize351.</summary>
		private void FinalizeNative351(object state)
		{
			DeleteNative<djf>(state);
		}
		/// <summary>Releases the fay queued by PostFinalize352.</summary>
		private void FinalizeNative352(object state)
		{
			DeleteNative<fay>(state);
		}
		/// <summary>Releases the cu2 queued by PostFinalize353.</summary>
		private void FinalizeNative353(object state)
		{
			DeleteNative<cu2>(state);
		}
		/// <summary>Releases the bh8 queued by PostFinalize354.</summary>
		private void FinalizeNative354(object state)
		{
			DeleteNative<bh8>(state);
		}
		/// <summary>Releases the epn queued by PostFinalize355.</summary>
		private void FinalizeNative355(object state)
		{
			DeleteNative<epn>(state);
		}
		/// <summary>Releases the a7a queued by PostFinalize356.</summary>
		private void FinalizeNative356(object state)
		{
			DeleteNative<a7a>(state);
		}
		/// <summary>Releases the axt queued by PostFinalize357.</summary>
		private void FinalizeNative357(object state)
		{
			DeleteNative<axt>(state);
		}
		/// <summary>Releases the bzz queued by PostFinalize358.</summary>
		private void FinalizeNative358(object state)
		{
			DeleteNative<bzz>(state);
		}
		/// <summary>Releases the e6j queued by PostFinalize359.</summary>
		private void FinalizeNative359(object state)
		{
			DeleteNative<e6j>(state);
		}
		/// <summary>Releases the fg1 queued by PostFinalize360.</summary>
		private void FinalizeNative360(object state)
		{
			DeleteNative<fg1>(state);
		}
		/// <summary>Releases the cjx queued by PostFinalize361.</summary>
		private void FinalizeNative361(object state)
		{
			DeleteNative<cjx>(state);
		}
		/// <summary>Releases the chj queued by PostFinalize362.</summary>
		private void FinalizeNative362(object state)
		{
			DeleteNative<chj>(state);
		}
		/// <summary>Releases the d6c queued by PostFinalize363.</summary>
		private void FinalizeNative363(object state)
		{
			DeleteNative<d6c>(state);
		}
		/// <summary>Releases the fe5 queued by PostFinalize364.</summary>
		private void FinalizeNative364(object state)
		{
			DeleteNative<fe5>(state);
		}
		/// <summary>Releases the del queued by PostFinalize365.</summary>
		private void FinalizeNative365(object state)
		{
			DeleteNative<del>(state);
		}
		/// <summary>Releases the cz6 queued by PostFinalize366.</summary>
		private void FinalizeNative366(object state)
		{
			DeleteNative<cz6>(state);
		}
		/// <summary>Releases the cfc queued by PostFinalize367.</summary>
		private void FinalizeNative367(object state)
		{
			DeleteNative<cfc>(state);
		}
		/// <summary>Releases the c3i queued by PostFinalize368.</summary>
		private void FinalizeNative368(object state)
		{
			DeleteNative<c3i>(state);
		}
		/// <summary>Releases the ewy queued by PostFinalize369.</summary>
		private void FinalizeNative369(object state)
		{
			DeleteNative<ewy>(state);
		}
		/// <summary>Releases the hj queued by PostFinalize370.</summary>
		private void FinalizeNative370(object state)
		{
			DeleteNative<hj>(state);
		}
		/// <summary>Releases the cbj queued by PostFinalize371.</summary>
		private void FinalizeNative371(object state)
		{
			DeleteNative<cbj>(state);
		}
		/// <summary>Releases the nm queued by PostFinalize372.</summary>
		private void FinalizeNative372(object state)
		{
			DeleteNative<nm>(state);
		}
		/// <summary>Releases the doe queued by PostFinalize373.</summary>
		private void FinalizeNative373(object state)
		{
			DeleteNative<doe>(state);
		}
		/// <summary>Releases the ot queued by PostFinalize374.</summary>
		private void FinalizeNative374(object state)
		{
			DeleteNative<ot>(state);
		}
		/// <summary>Releases the RemoteVideoStoppedConnection queued by PostFinalize375.</summary>
		private void FinalizeNative375(object state)
		{
			DeleteNative<RemoteVideoStoppedConnection>(state);
		}
		/// <summary>Releases the WaitingForRemoteVideoConnection queued by PostFinalize376.</summary>
		private void FinalizeNative376(object state)
		{
			DeleteNative<WaitingForRemoteVideoConnection>(state);
		}
		/// <summary>Releases the RemoteVideoReceivedConnection queued by PostFinalize377.</summary>
		private void FinalizeNative377(object state)
		{
			DeleteNative<RemoteVideoReceivedConnection>(state);
		}
		/// <summary>Releases the RemoteDisplayNameUpdateConnection queued by PostFinalize378.</summary>
		private void FinalizeNative378(object state)
		{
			DeleteNative<RemoteDisplayNameUpdateConnection>(state);
		}
		/// <summary>Releases the WaitingForInitialVideoNegociationResultConnection queued by PostFinalize379.</summary>
		private void FinalizeNative379(object state)
		{
			DeleteNative<WaitingForInitialVideoNegociationResultConnection>(state);
		}
		/// <summary>Releases the InitialVideoNegociationSucceededConnection queued by PostFinalize380.</summary>
		private void FinalizeNative380(object state)
		{
			DeleteNative<InitialVideoNegociationSucceededConnection>(state);
		}
		/// <summary>Releases the VideoRequestAcceptedByRemoteConnection queued by PostFinalize381.</summary>
		private void FinalizeNative381(object state)
		{
			DeleteNative<VideoRequestAcceptedByRemoteConnection>(state);
		}
		/// <summary>Releases the VideoRequestFailedConnection queued by PostFinalize382.</summary>
		private void FinalizeNative382(object state)
		{
			DeleteNative<VideoRequestFailedConnection>(state);
		}
		/// <summary>Releases the VideoDroppedByRemoteConnection queued by PostFinalize383.</summary>
		private void FinalizeNative383(object state)
		{
			DeleteNative<VideoDroppedByRemoteConnection>(state);
		}
		/// <summary>Releases the VideoRequestedByRemoteConnection queued by PostFinalize384.</summary>
		private void FinalizeNative384(object state)
		{
			DeleteNative<VideoRequestedByRemoteConnection>(state);
		}
		/// <summary>Releases the IncomingVideoCallAcceptedConnection queued by PostFinalize385.</summary>
		private void FinalizeNative385(object state)
		{
			DeleteNative<IncomingVideoCallAcceptedConnection>(state);
		}
		/// <summary>Releases the SendingMyVideoConnection queued by PostFinalize386.</summary>
		private void FinalizeNative386(object state)
		{
			DeleteNative<SendingMyVideoConnection>(state);
		}
		/// <summary>Releases the StateChangedConnection queued by PostFinalize387.</summary>
		private void FinalizeNative387(object state)
		{
			DeleteNative<StateChangedConnection>(state);
		}
	}
}
