using System;
using System.Threading;

namespace kudu
{
	public partial class FinalizeHelper
	{
		/// <summary>
		/// Pairs cl with FinalizeNative325.
		/// </summary>
		public unsafe void PostFinalize325(cl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative325);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs ex1 with FinalizeNative326.
		/// </summary>
		public unsafe void PostFinalize326(ex1* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative326);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs b29 with FinalizeNative327.
		/// </summary>
		public unsafe void PostFinalize327(b29* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative327);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a8n with FinalizeNative328.
		/// </summary>
		public unsafe void PostFinalize328(a8n* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative328);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs vy with FinalizeNative329.
		/// </summary>
		public unsafe void PostFinalize329(vy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative329);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs r2 with FinalizeNative330.
		/// </summary>
		public unsafe void PostFinalize330(r2* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative330);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs rw with FinalizeNative331.
		/// </summary>
		public unsafe void PostFinalize331(rw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative331);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cgj with FinalizeNative332.
		/// </summary>
		public unsafe void PostFinalize332(cgj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative332);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs afx with FinalizeNative333.
		/// </summary>
		public unsafe void PostFinalize333(afx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative333);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs ce4 with FinalizeNative334.
		/// </summary>
		public unsafe void PostFinalize334(ce4* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative334);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cwa with FinalizeNative335.
		/// </summary>
		public unsafe void PostFinalize335(cwa* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative335);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cn7 with FinalizeNative336.
		/// </summary>
		public unsafe void PostFinalize336(cn7* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative336);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs e1p with FinalizeNative337.
		/// </summary>
		public unsafe void PostFinalize337(e1p* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative337);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs asm with FinalizeNative338.
		/// </summary>
		public unsafe void PostFinalize338(asm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative338);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs eyo with FinalizeNative339.
		/// </summary>
		public unsafe void PostFinalize339(eyo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative339);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs bk8 with FinalizeNative340.
		/// </summary>
		public unsafe void PostFinalize340(bk8* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative340);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs u8 with FinalizeNative341.
		/// </summary>
		public unsafe void PostFinalize341(u8* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative341);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs bg8 with FinalizeNative342.
		/// </summary>
		public unsafe void PostFinalize342(bg8* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative342);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs dps with FinalizeNative343.
		/// </summary>
		public unsafe void PostFinalize343(dps* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative343);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs aq3 with FinalizeNative344.
		/// </summary>
		public unsafe void PostFinalize344(aq3* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative344);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a4p with FinalizeNative345.
		/// </summary>
		public unsafe void PostFinalize345(a4p* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative345);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs bje with FinalizeNative346.
		/// </summary>
		public unsafe void PostFinalize346(bje* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative346);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs dfn with FinalizeNative347.
		/// </summary>
		public unsafe void PostFinalize347(dfn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative347);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs ap4 with FinalizeNative348.
		/// </summary>
		public unsafe void PostFinalize348(ap4* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative348);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs axo with FinalizeNative349.
		/// </summary>
		public unsafe void PostFinalize349(axo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative349);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs c9w with FinalizeNative350.
		/// </summary>
		public unsafe void PostFinalize350(c9w* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative350);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs djf with FinalizeNative351.
		/// </summary>
		public unsafe void PostFinalize351(djf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative351);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs fay with FinalizeNative352.
		/// </summary>
		public unsafe void PostFinalize352(fay* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative352);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cu2 with FinalizeNative353.
		/// </summary>
		public unsafe void PostFinalize353(cu2* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative353);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs bh8 with FinalizeNative354.
		/// </summary>
		public unsafe void PostFinalize354(bh8* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative354);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs epn with FinalizeNative355.
		/// </summary>
		public unsafe void PostFinalize355(epn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative355);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a7a with FinalizeNative356.
		/// </summary>
		public unsafe void PostFinalize356(a7a* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative356);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs axt with FinalizeNative357.
		/// </summary>
		public unsafe void PostFinalize357(axt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative357);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs bzz with FinalizeNative358.
		/// </summary>
		public unsafe void PostFinalize358(bzz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative358);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs e6j with FinalizeNative359.
		/// </summary>
		public unsafe void PostFinalize359(e6j* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative359);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs fg1 with FinalizeNative360.
		/// </summary>
		public unsafe void PostFinalize360(fg1* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative360);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cjx with FinalizeNative361.
		/// </summary>
		public unsafe void PostFinalize361(cjx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative361);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs chj with FinalizeNative362.
		/// </summary>
		public unsafe void PostFinalize362(chj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative362);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs d6c with FinalizeNative363.
		/// </summary>
		public unsafe void PostFinalize363(d6c* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative363);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs fe5 with FinalizeNative364.
		/// </summary>
		public unsafe void PostFinalize364(fe5* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative364);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs del with FinalizeNative365.
		/// </summary>
		public unsafe void PostFinalize365(del* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative365);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cz6 with FinalizeNative366.
		/// </summary>
		public unsafe void PostFinalize366(cz6* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative366);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cfc with FinalizeNative367.
		/// </summary>
		public unsafe void PostFinalize367(cfc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative367);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs c3i with FinalizeNative368.
		/// </summary>
		public unsafe void PostFinalize368(c3i* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative368);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs ewy with FinalizeNative369.
		/// </summary>
		public unsafe void PostFinalize369(ewy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative369);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs hj with FinalizeNative370.
		/// </summary>
		public unsafe void PostFinalize370(hj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative370);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cbj with FinalizeNative371.
		/// </summary>
		public unsafe void PostFinalize371(cbj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative371);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs nm with FinalizeNative372.
		/// </summary>
		public unsafe void PostFinalize372(nm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative372);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs doe with FinalizeNative373.
		/// </summary>
		public unsafe void PostFinalize373(doe* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative373);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs ot with FinalizeNative374.
		/// </summary>
		public unsafe void PostFinalize374(ot* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative374);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs RemoteVideoStoppedConnection with FinalizeNative375.
		/// </summary>
		public unsafe void PostFinalize375(RemoteVideoStoppedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative375);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs WaitingForRemoteVideoConnection with FinalizeNative376.
		/// </summary>
		public unsafe void PostFinalize376(WaitingForRemoteVideoConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative376);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs RemoteVideoReceivedConnection with FinalizeNative377.
		/// </summary>
		public unsafe void PostFinalize377(RemoteVideoReceivedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative377);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs RemoteDisplayNameUpdateConnection with FinalizeNative378.
		/// </summary>
		public unsafe void PostFinalize378(RemoteDisplayNameUpdateConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative378);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs WaitingForInitialVideoNegociationResultConnection with FinalizeNative379.
		/// </summary>
		public unsafe void PostFinalize379(WaitingForInitialVideoNegociationResultConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative379);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs InitialVideoNegociationSucceededConnection with FinalizeNative380.
		/// </summary>
		public unsafe void PostFinalize380(InitialVideoNegociationSucceededConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative380);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs VideoRequestAcceptedByRemoteConnection with FinalizeNative381.
		/// </summary>
		public unsafe void PostFinalize381(VideoRequestAcceptedByRemoteConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative381);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs VideoRequestFailedConnection with FinalizeNative382.
		/// </summary>
		public unsafe void PostFinalize382(VideoRequestFailedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative382);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs VideoDroppedByRemoteConnection with FinalizeNative383.
		/// </summary>
		public unsafe void PostFinalize383(VideoDroppedByRemoteConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative383);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs VideoRequestedByRemoteConnection with FinalizeNative384.
		/// </summary>
		public unsafe void PostFinalize384(VideoRequestedByRemoteConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative384);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs IncomingVideoCallAcceptedConnection with FinalizeNative385.
		/// </summary>
		public unsafe void PostFinalize385(IncomingVideoCallAcceptedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative385);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SendingMyVideoConnection with FinalizeNative386.
		/// </summary>
		public unsafe void PostFinalize386(SendingMyVideoConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative386);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs StateChangedConnection with FinalizeNative387.
		/// </summary>
		public unsafe void PostFinalize387(StateChangedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative387);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
	}
}
