using System;
using System.Runtime.InteropServices;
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
		/// <summary>
		/// Pairs c9s with FinalizeNative388.
		/// </summary>
		public unsafe void PostFinalize388(c9s* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative388);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs pw with FinalizeNative389.
		/// </summary>
		public unsafe void PostFinalize389(pw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative389);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs e4r with FinalizeNative390.
		/// </summary>
		public unsafe void PostFinalize390(e4r* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative390);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs cg3 with FinalizeNative391.
		/// </summary>
		public unsafe void PostFinalize391(cg3* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative391);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a4c with FinalizeNative392.
		/// </summary>
		public unsafe void PostFinalize392(a4c* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative392);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs dyu with FinalizeNative393.
		/// </summary>
		public unsafe void PostFinalize393(dyu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative393);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs c5j with FinalizeNative394.
		/// </summary>
		public unsafe void PostFinalize394(c5j* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative394);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs e8 with FinalizeNative395.
		/// </summary>
		public unsafe void PostFinalize395(e8* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative395);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs fcm with FinalizeNative396.
		/// </summary>
		public unsafe void PostFinalize396(fcm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative396);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a0j with FinalizeNative397.
		/// </summary>
		public unsafe void PostFinalize397(a0j* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative397);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs is with FinalizeNative398.
		/// </summary>
		public unsafe void PostFinalize398(@is* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative398);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs b3s with FinalizeNative399.
		/// </summary>
		public unsafe void PostFinalize399(b3s* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative399);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative400.
		/// </summary>
		public void PostFinalize400(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative400);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative401.
		/// </summary>
		public void PostFinalize401(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative401);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative402.
		/// </summary>
		public void PostFinalize402(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative402);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative403.
		/// </summary>
		public void PostFinalize403(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative403);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative404.
		/// </summary>
		public void PostFinalize404(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative404);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative405.
		/// </summary>
		public void PostFinalize405(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative405);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative406.
		/// </summary>
		public void PostFinalize406(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative406);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative407.
		/// </summary>
		public void PostFinalize407(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative407);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs SurFileTransferItem with FinalizeNative408.
		/// </summary>
		public unsafe void PostFinalize408(SurFileTransferItem* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative408);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIFileTransferItem with FinalizeNative409.
		/// </summary>
		public unsafe void PostFinalize409(SurUIFileTransferItem* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative409);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIFileTransferItemUL with FinalizeNative410.
		/// </summary>
		public unsafe void PostFinalize410(SurUIFileTransferItemUL* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative410);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIFileTransferItemDL with FinalizeNative411.
		/// </summary>
		public unsafe void PostFinalize411(SurUIFileTransferItemDL* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative411);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIFileTransferRequest with FinalizeNative412.
		/// </summary>
		public unsafe void PostFinalize412(SurUIFileTransferRequest* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative412);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIFileTransferRequestState with FinalizeNative413.
		/// </summary>
		public unsafe void PostFinalize413(SurUIFileTransferRequestState* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative413);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidControlsRemoved with FinalizeNative414.
		/// </summary>
		public unsafe void PostFinalize414(SurHidControlsRemoved* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative414);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidControlsUpdated with FinalizeNative415.
		/// </summary>
		public unsafe void PostFinalize415(SurHidControlsUpdated* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative415);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidControlsUpdate with FinalizeNative416.
		/// </summary>
		public unsafe void PostFinalize416(SurHidControlsUpdate* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative416);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidControlsAdded with FinalizeNative417.
		/// </summary>
		public unsafe void PostFinalize417(SurHidControlsAdded* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative417);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidIndicatorsRemoved with FinalizeNative418.
		/// </summary>
		public unsafe void PostFinalize418(SurHidIndicatorsRemoved* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative418);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidIndicatorsUpdated with FinalizeNative419.
		/// </summary>
		public unsafe void PostFinalize419(SurHidIndicatorsUpdated* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative419);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidIndicatorsUpdate with FinalizeNative420.
		/// </summary>
		public unsafe void PostFinalize420(SurHidIndicatorsUpdate* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative420);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurHidIndicatorsAdded with FinalizeNative421.
		/// </summary>
		public unsafe void PostFinalize421(SurHidIndicatorsAdded* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative421);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceOnHook with FinalizeNative422.
		/// </summary>
		public unsafe void PostFinalize422(SurUIHidServiceOnHook* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative422);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceOffHook with FinalizeNative423.
		/// </summary>
		public unsafe void PostFinalize423(SurUIHidServiceOffHook* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative423);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceDisconnectCall with FinalizeNative424.
		/// </summary>
		public unsafe void PostFinalize424(SurUIHidServiceDisconnectCall* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative424);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceDial with FinalizeNative425.
		/// </summary>
		public unsafe void PostFinalize425(SurUIHidServiceDial* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative425);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceKeyPress with FinalizeNative426.
		/// </summary>
		public unsafe void PostFinalize426(SurUIHidServiceKeyPress* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative426);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceControlSelected with FinalizeNative427.
		/// </summary>
		public unsafe void PostFinalize427(SurUIHidServiceControlSelected* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative427);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceRedial with FinalizeNative428.
		/// </summary>
		public unsafe void PostFinalize428(SurUIHidServiceRedial* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative428);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIHidServiceBackspace with FinalizeNative429.
		/// </summary>
		public unsafe void PostFinalize429(SurUIHidServiceBackspace* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative429);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIIMChatState with FinalizeNative430.
		/// </summary>
		public unsafe void PostFinalize430(SurUIIMChatState* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative430);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs a callback pin handle with FinalizeNative431.
		/// </summary>
		public void PostFinalize431(IntPtr handle)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative431);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				sync.Post(callback, handle);
			}
		}
		/// <summary>
		/// Pairs SurUINotificationService with FinalizeNative432.
		/// </summary>
		public unsafe void PostFinalize432(SurUINotificationService* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative432);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs SurUIPBXFeatureItem with FinalizeNative433.
		/// </summary>
		public unsafe void PostFinalize433(SurUIPBXFeatureItem* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative433);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs E911AddressInputModelT with FinalizeNative434.
		/// </summary>
		public unsafe void PostFinalize434(E911AddressInputModelT* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative434);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Pairs E911ViewModelProvisioningT with FinalizeNative435.
		/// </summary>
		public unsafe void PostFinalize435(E911ViewModelProvisioningT* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative435);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}

		/// <summary>
		/// Runs on the thread of the captured context: frees the GC handle that kept a callback delegate
		/// pinned while native code could call it. A zero handle is skipped.
		/// </summary>
		private static void FreePinHandle(object state)
		{
			IntPtr handle = (IntPtr)state;
			if (handle != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(handle).Free();
			}
		}
		/// <summary>Releases the c9s queued by PostFinalize388.</summary>
		private void FinalizeNative388(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the pw queued by PostFinalize389.</summary>
		private void FinalizeNative389(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the e4r queued by PostFinalize390.</summary>
		private void FinalizeNative390(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the cg3 queued by PostFinalize391.</summary>
		private void FinalizeNative391(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the a4c queued by PostFinalize392.</summary>
		private void FinalizeNative392(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the dyu queued by PostFinalize393.</summary>
		private void FinalizeNative393(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the c5j queued by PostFinalize394.</summary>
		private void FinalizeNative394(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the e8 queued by PostFinalize395.</summary>
		private void FinalizeNative395(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the fcm queued by PostFinalize396.</summary>
		private void FinalizeNative396(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the a0j queued by PostFinalize397.</summary>
		private void FinalizeNative397(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the is queued by PostFinalize398.</summary>
		private void FinalizeNative398(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the b3s queued by PostFinalize399.</summary>
		private void FinalizeNative399(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize400.</summary>
		private void FinalizeNative400(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize401.</summary>
		private void FinalizeNative401(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize402.</summary>
		private void FinalizeNative402(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize403.</summary>
		private void FinalizeNative403(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize404.</summary>
		private void FinalizeNative404(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize405.</summary>
		private void FinalizeNative405(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize406.</summary>
		private void FinalizeNative406(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize407.</summary>
		private void FinalizeNative407(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Releases the SurFileTransferItem queued by PostFinalize408.</summary>
		private void FinalizeNative408(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIFileTransferItem queued by PostFinalize409.</summary>
		private void FinalizeNative409(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIFileTransferItemUL queued by PostFinalize410.</summary>
		private void FinalizeNative410(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIFileTransferItemDL queued by PostFinalize411.</summary>
		private void FinalizeNative411(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIFileTransferRequest queued by PostFinalize412.</summary>
		private void FinalizeNative412(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIFileTransferRequestState queued by PostFinalize413.</summary>
		private void FinalizeNative413(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidControlsRemoved queued by PostFinalize414.</summary>
		private void FinalizeNative414(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidControlsUpdated queued by PostFinalize415.</summary>
		private void FinalizeNative415(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidControlsUpdate queued by PostFinalize416.</summary>
		private void FinalizeNative416(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidControlsAdded queued by PostFinalize417.</summary>
		private void FinalizeNative417(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidIndicatorsRemoved queued by PostFinalize418.</summary>
		private void FinalizeNative418(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidIndicatorsUpdated queued by PostFinalize419.</summary>
		private void FinalizeNative419(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidIndicatorsUpdate queued by PostFinalize420.</summary>
		private void FinalizeNative420(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurHidIndicatorsAdded queued by PostFinalize421.</summary>
		private void FinalizeNative421(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceOnHook queued by PostFinalize422.</summary>
		private void FinalizeNative422(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceOffHook queued by PostFinalize423.</summary>
		private void FinalizeNative423(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceDisconnectCall queued by PostFinalize424.</summary>
		private void FinalizeNative424(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceDial queued by PostFinalize425.</summary>
		private void FinalizeNative425(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceKeyPress queued by PostFinalize426.</summary>
		private void FinalizeNative426(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceControlSelected queued by PostFinalize427.</summary>
		private void FinalizeNative427(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceRedial queued by PostFinalize428.</summary>
		private void FinalizeNative428(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIHidServiceBackspace queued by PostFinalize429.</summary>
		private void FinalizeNative429(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIIMChatState queued by PostFinalize430.</summary>
		private void FinalizeNative430(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Frees the callback pin handle queued by PostFinalize431.</summary>
		private void FinalizeNative431(object state)
		{
			FreePinHandle(state);
		}
		/// <summary>Releases the SurUINotificationService queued by PostFinalize432.</summary>
		private void FinalizeNative432(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the SurUIPBXFeatureItem queued by PostFinalize433.</summary>
		private void FinalizeNative433(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the E911AddressInputModelT queued by PostFinalize434.</summary>
		private void FinalizeNative434(object state)
		{
			DeleteNative(state);
		}
		/// <summary>Releases the E911ViewModelProvisioningT queued by PostFinalize435.</summary>
		private void FinalizeNative435(object state)
		{
			DeleteNative(state);
		}
	}
}
