/*
 * Hands native pointers to matching FinalizeNative callbacks on the SynchronizationContext that
 * was current when the helper was built. Each PostFinalize method takes one pointer type, wraps
 * the address in an IntPtr, and passes it as the state argument of mSync.Post, so callers on any
 * thread can queue work onto that context. Post queues the callback and returns at once, and
 * nothing is queued when no context was captured. The class also follows the standard dispose
 * pattern. Dispose() and the finalizer both end in DisposeManaged; the explicit path goes through
 * DisposeManagedOnGui and then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace kudu
{
	public partial class FinalizeHelper : IDisposable
	{
		/// <summary>
		/// Context read once in the constructor and used by every PostFinalize method. When it is
		/// null, each of those methods returns without posting anything.
		/// </summary>
		private SynchronizationContext mSync;

		/// <summary>
		/// Construct this on the thread whose context should run the callbacks.
		/// SynchronizationContext.Current is read only here, and it is null on a thread that has no
		/// context set.
		/// </summary>
		public FinalizeHelper()
		{
			mSync = SynchronizationContext.Current;
		}

		/// <summary>
		/// Runs on the finalizer thread only if Dispose() was never called, because Dispose()
		/// suppresses finalization. It takes the disposing=false path, which calls DisposeManaged
		/// directly rather than through DisposeManagedOnGui.
		/// </summary>
		~FinalizeHelper()
		{
			Dispose(disposing: false);
		}

		/// <summary>
		/// Reached only from the explicit Dispose path; it forwards to the same DisposeManaged
		/// method that the finalizer path calls.
		/// </summary>
		private void DisposeManagedOnGui()
		{
			DisposeManaged();
		}

		/// <summary>
		/// Shared by both dispose paths, so anything added here also runs on the finalizer thread,
		/// where other managed objects this helper refers to may already have been finalized.
		/// </summary>
		private void DisposeManaged()
		{
		}

		/// <summary>
		/// Every PostFinalize method follows this pattern: the typed pointer becomes an nint and is
		/// handed to the numbered FinalizeNative callback through mSync. The call returns once the
		/// callback is queued, before the callback runs.
		/// </summary>
		public unsafe void PostFinalize001(std.kj* unmanagedPointer)
		{
			// The delegate is bound to this instance's FinalizeNative001, so the queued work keeps
			// the helper reachable until it has run.
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative001);
			// With no captured context the method returns without queuing anything, and the
			// pointer is not passed on.
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				// The pointer is not checked, so a null pointer becomes 0 and is still posted. For
				// an object at address 4096, the callback receives a boxed nint holding 4096,
				// which it must unbox from object.
				nint value = new IntPtr(unmanagedPointer);
				// Post is asynchronous, so the pointed-to object must stay valid until
				// FinalizeNative001 runs on the context's thread. For a plain
				// SynchronizationContext, that is a thread-pool thread.
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative002 the std.StorageSharedPtr address as a boxed nint; skipped when
		/// mSync is null.
		/// </summary>
		public unsafe void PostFinalize002(std.StorageSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative002);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative003 on the captured context with the std.TransactionSharedPtr
		/// pointer as state.
		/// </summary>
		public unsafe void PostFinalize003(std.TransactionSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative003);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.LocatorCollectionHandle pointer to FinalizeNative004 via mSync.Post and
		/// returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize004(std.LocatorCollectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative004);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative005 later gets this std.FieldCollectionHandle address as object state; a
		/// null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize005(std.FieldCollectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative005);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.EntityCollectionHandle object must stay valid until FinalizeNative006 runs on
		/// the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize006(std.EntityCollectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative006);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.CollectionChangeHandle pointer never reaches
		/// FinalizeNative007.
		/// </summary>
		public unsafe void PostFinalize007(std.CollectionChangeHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative007);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative008 the std.TagSharedPtr address as a boxed nint; skipped when mSync
		/// is null.
		/// </summary>
		public unsafe void PostFinalize008(std.TagSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative008);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative009 on the captured context with the std.CommandSharedPtr pointer
		/// as state.
		/// </summary>
		public unsafe void PostFinalize009(std.CommandSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative009);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// disposing is true when called from Dispose() and false when called from the finalizer.
		/// The MarshalAs U1 setting matters only if this bool crosses an interop boundary.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Explicit disposal goes through DisposeManagedOnGui and then returns, so
				// DisposeManaged runs once rather than twice on this path.
				DisposeManagedOnGui();
				return;
			}
			// Finalizer path, reached only when disposing is false; it skips the
			// DisposeManagedOnGui hop.
			DisposeManaged();
		}

		/// <summary>
		/// Dispose(true) runs before GC.SuppressFinalize. If the dispose call throws, finalization
		/// stays registered and the finalizer can still run later.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			// After this call the finalizer does not run, so the disposing=false path is never
			// taken for an object that has been disposed explicitly.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Hands the std.EntityChangedHandle pointer to FinalizeNative010 via mSync.Post and
		/// returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize010(std.EntityChangedHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative010);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative011 later gets this std.EntitySharedPtr address as object state; a null
		/// pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize011(std.EntitySharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative011);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.FieldChangedHandle object must stay valid until FinalizeNative012 runs on the
		/// thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize012(std.FieldChangedHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative012);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.FieldSharedPtr pointer never reaches
		/// FinalizeNative013.
		/// </summary>
		public unsafe void PostFinalize013(std.FieldSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative013);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative014 the std.PresenceChangedHandle address as a boxed nint; skipped
		/// when mSync is null.
		/// </summary>
		public unsafe void PostFinalize014(std.PresenceChangedHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative014);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative015 on the captured context with the std.PresenceSharedPtr pointer
		/// as state.
		/// </summary>
		public unsafe void PostFinalize015(std.PresenceSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative015);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.LocatorSharedPtr pointer to FinalizeNative016 via mSync.Post and returns
		/// before that callback runs.
		/// </summary>
		public unsafe void PostFinalize016(std.LocatorSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative016);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative017 later gets this std.aze address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize017(std.aze* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative017);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.xy object must stay valid until FinalizeNative018 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize018(std.xy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative018);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.axh pointer never reaches FinalizeNative019.
		/// </summary>
		public unsafe void PostFinalize019(std.axh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative019);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative020 the bba address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize020(bba* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative020);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative021 on the captured context with the std.bbb pointer as state.
		/// </summary>
		public unsafe void PostFinalize021(std.bbb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative021);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the big pointer to FinalizeNative022 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize022(big* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative022);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative023 later gets this std.bih address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize023(std.bih* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative023);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.bii object must stay valid until FinalizeNative024 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize024(std.bii* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative024);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the buq pointer never reaches FinalizeNative025.
		/// </summary>
		public unsafe void PostFinalize025(buq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative025);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative026 the bur address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize026(bur* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative026);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative027 on the captured context with the bus pointer as state.
		/// </summary>
		public unsafe void PostFinalize027(bus* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative027);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.but pointer to FinalizeNative028 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize028(std.but* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative028);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative029 later gets this cbv address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize029(cbv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative029);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The cbw object must stay valid until FinalizeNative030 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize030(cbw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative030);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the cbx pointer never reaches FinalizeNative031.
		/// </summary>
		public unsafe void PostFinalize031(cbx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative031);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative032 the cby address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize032(cby* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative032);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative033 on the captured context with the cbz pointer as state.
		/// </summary>
		public unsafe void PostFinalize033(cbz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative033);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the cca pointer to FinalizeNative034 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize034(cca* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative034);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative035 later gets this std.ccb address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize035(std.ccb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative035);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ccc object must stay valid until FinalizeNative036 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize036(std.ccc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative036);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ccd pointer never reaches FinalizeNative037.
		/// </summary>
		public unsafe void PostFinalize037(std.ccd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative037);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative038 the std.cce address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize038(std.cce* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative038);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative039 on the captured context with the std.ccf pointer as state.
		/// </summary>
		public unsafe void PostFinalize039(std.ccf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative039);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ccg pointer to FinalizeNative040 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize040(std.ccg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative040);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative041 later gets this std.cjn address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize041(std.cjn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative041);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.cky object must stay valid until FinalizeNative042 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize042(std.cky* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative042);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeRefCounted pointer never reaches
		/// FinalizeNative043.
		/// </summary>
		public unsafe void PostFinalize043(std.NativeRefCounted* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative043);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative044 the std.dnc address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize044(std.dnc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative044);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative045 on the captured context with the std.dnd pointer as state.
		/// </summary>
		public unsafe void PostFinalize045(std.dnd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative045);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.dne pointer to FinalizeNative046 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize046(std.dne* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative046);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative047 later gets this std.dnf address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize047(std.dnf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative047);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.CallHistoryRecordChangeHandler object must stay valid until FinalizeNative048
		/// runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize048(std.CallHistoryRecordChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative048);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.LastCallsIconChangeHandler pointer never reaches
		/// FinalizeNative049.
		/// </summary>
		public unsafe void PostFinalize049(std.LastCallsIconChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative049);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative050 the std.CallHistoryItemSharedPtr address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize050(std.CallHistoryItemSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative050);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative051 on the captured context with the std.LastCallsIconSharedPtr
		/// pointer as state.
		/// </summary>
		public unsafe void PostFinalize051(std.LastCallsIconSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative051);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.PttModelSharedPtr pointer to FinalizeNative052 via mSync.Post and returns
		/// before that callback runs.
		/// </summary>
		public unsafe void PostFinalize052(std.PttModelSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative052);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative053 later gets this std.PttChannelChangeHandler address as object state; a
		/// null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize053(std.PttChannelChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative053);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.PttChannelsSharedPtr object must stay valid until FinalizeNative054 runs on the
		/// thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize054(std.PttChannelsSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative054);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.PttChannelSharedPtr pointer never reaches
		/// FinalizeNative055.
		/// </summary>
		public unsafe void PostFinalize055(std.PttChannelSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative055);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative056 the std.RecordingItemChangeHandler address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize056(std.RecordingItemChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative056);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative057 on the captured context with the std.CallHistoryRecordSharedPtr
		/// pointer as state.
		/// </summary>
		public unsafe void PostFinalize057(std.CallHistoryRecordSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative057);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.RecordingItemSharedPtr pointer to FinalizeNative058 via mSync.Post and
		/// returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize058(std.RecordingItemSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative058);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative059 later gets this std.SpaceItemSharedPtr address as object state; a null
		/// pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize059(std.SpaceItemSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative059);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.SpaceItemChangeHandler object must stay valid until FinalizeNative060 runs on
		/// the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize060(std.SpaceItemChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative060);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.AutoCompleteSharedPtr pointer never reaches
		/// FinalizeNative061.
		/// </summary>
		public unsafe void PostFinalize061(std.AutoCompleteSharedPtr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative061);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative062 the std.NativeCallableBase address as a boxed nint; skipped when
		/// mSync is null.
		/// </summary>
		public unsafe void PostFinalize062(std.NativeCallableBase* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative062);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative063 on the captured context with the std.eer pointer as state.
		/// </summary>
		public unsafe void PostFinalize063(std.eer* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative063);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.efd pointer to FinalizeNative064 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize064(std.efd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative064);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative065 later gets this std.efe address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize065(std.efe* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative065);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.eff object must stay valid until FinalizeNative066 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize066(std.eff* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative066);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ekz pointer never reaches FinalizeNative067.
		/// </summary>
		public unsafe void PostFinalize067(std.ekz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative067);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative068 the std.ela address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize068(std.ela* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative068);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative069 on the captured context with the std.elb pointer as state.
		/// </summary>
		public unsafe void PostFinalize069(std.elb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative069);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.elc pointer to FinalizeNative070 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize070(std.elc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative070);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative071 later gets this std.eld address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize071(std.eld* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative071);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ele object must stay valid until FinalizeNative072 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize072(std.ele* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative072);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.elf pointer never reaches FinalizeNative073.
		/// </summary>
		public unsafe void PostFinalize073(std.elf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative073);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative074 the std.elg address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize074(std.elg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative074);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative075 on the captured context with the std.elh pointer as state.
		/// </summary>
		public unsafe void PostFinalize075(std.elh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative075);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.eli pointer to FinalizeNative076 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize076(std.eli* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative076);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative077 later gets this std.elj address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize077(std.elj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative077);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.elk object must stay valid until FinalizeNative078 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize078(std.elk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative078);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ell pointer never reaches FinalizeNative079.
		/// </summary>
		public unsafe void PostFinalize079(std.ell* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative079);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative080 this method's pointer as a boxed nint; skipped when mSync is
		/// null.
		/// </summary>
		public unsafe void PostFinalize080(std.NativeOutlookAccountHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative080);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative081 on the captured context with this method's pointer as state.
		/// </summary>
		public unsafe void PostFinalize081(std.NativeOutlookAccountEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative081);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands this method's pointer to FinalizeNative082 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize082(std.NativeOutlookAccountSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative082);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative083 later gets this std.NativeSipAccountHandle address as object state; a
		/// null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize083(std.NativeSipAccountHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative083);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeSipAccountEventHandler object must stay valid until FinalizeNative084 runs
		/// on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize084(std.NativeSipAccountEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative084);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeSipVoicemailSectionHandle pointer never
		/// reaches FinalizeNative085.
		/// </summary>
		public unsafe void PostFinalize085(std.NativeSipVoicemailSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative085);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative086 the std.NativeSipPresenceSectionHandle address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize086(std.NativeSipPresenceSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative086);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative087 on the captured context with the
		/// std.NativeSipAdvancedSectionHandle pointer as state.
		/// </summary>
		public unsafe void PostFinalize087(std.NativeSipAdvancedSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative087);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeSipTopologySectionHandle pointer to FinalizeNative088 via mSync.Post
		/// and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize088(std.NativeSipTopologySectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative088);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative089 later gets this std.NativeSipTransportSectionHandle address as object
		/// state; a null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize089(std.NativeSipTransportSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative089);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeSipAccountSectionHandle object must stay valid until FinalizeNative090
		/// runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize090(std.NativeSipAccountSectionHandle* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative090);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeFileEventHandler pointer never reaches
		/// FinalizeNative091.
		/// </summary>
		public unsafe void PostFinalize091(std.NativeFileEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative091);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative092 the std.NativeWebUrlEventHandler address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize092(std.NativeWebUrlEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative092);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative093 on the captured context with the
		/// std.NativeAutoUpdateDialogEventHandler pointer as state.
		/// </summary>
		public unsafe void PostFinalize093(std.NativeAutoUpdateDialogEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative093);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ema pointer to FinalizeNative094 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize094(std.ema* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative094);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative095 later gets this std.emb address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize095(std.emb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative095);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.emc object must stay valid until FinalizeNative096 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize096(std.emc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative096);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.eyj pointer never reaches FinalizeNative097.
		/// </summary>
		public unsafe void PostFinalize097(std.eyj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative097);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative098 the std.eyo address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize098(std.eyo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative098);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative099 on the captured context with the std.fep pointer as state.
		/// </summary>
		public unsafe void PostFinalize099(std.fep* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative099);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ffh pointer to FinalizeNative100 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize100(std.ffh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative100);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative101 later gets this std.ffi address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize101(std.ffi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative101);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ffw object must stay valid until FinalizeNative102 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize102(std.ffw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative102);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ffx pointer never reaches FinalizeNative103.
		/// </summary>
		public unsafe void PostFinalize103(std.ffx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative103);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative104 the std.ffy address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize104(std.ffy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative104);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative105 on the captured context with the std.fio pointer as state.
		/// </summary>
		public unsafe void PostFinalize105(std.fio* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative105);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.fjz pointer to FinalizeNative106 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize106(std.fjz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative106);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative107 later gets this std.fka address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize107(std.fka* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative107);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.fkb object must stay valid until FinalizeNative108 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize108(std.fkb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative108);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.fkc pointer never reaches FinalizeNative109.
		/// </summary>
		public unsafe void PostFinalize109(std.fkc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative109);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative110 the std.frr address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize110(std.frr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative110);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative111 on the captured context with the std.frs pointer as state.
		/// </summary>
		public unsafe void PostFinalize111(std.frs* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative111);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.frt pointer to FinalizeNative112 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize112(std.frt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative112);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative113 later gets this std.fru address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize113(std.fru* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative113);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.frv object must stay valid until FinalizeNative114 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize114(std.frv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative114);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.frw pointer never reaches FinalizeNative115.
		/// </summary>
		public unsafe void PostFinalize115(std.frw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative115);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative116 the std.frx address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize116(std.frx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative116);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative117 on the captured context with the std.fxi pointer as state.
		/// </summary>
		public unsafe void PostFinalize117(std.fxi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative117);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.fxr pointer to FinalizeNative118 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize118(std.fxr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative118);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative119 later gets this std.fxs address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize119(std.fxs* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative119);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.fxt object must stay valid until FinalizeNative120 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize120(std.fxt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative120);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.fxu pointer never reaches FinalizeNative121.
		/// </summary>
		public unsafe void PostFinalize121(std.fxu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative121);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative122 the std.gbk address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize122(std.gbk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative122);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative123 on the captured context with the std.gbl pointer as state.
		/// </summary>
		public unsafe void PostFinalize123(std.gbl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative123);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.gbm pointer to FinalizeNative124 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize124(std.gbm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative124);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative125 later gets this std.gbn address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize125(std.gbn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative125);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.gbo object must stay valid until FinalizeNative126 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize126(std.gbo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative126);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.gbp pointer never reaches FinalizeNative127.
		/// </summary>
		public unsafe void PostFinalize127(std.gbp* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative127);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative128 the std.gbq address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize128(std.gbq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative128);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative129 on the captured context with the std.gft pointer as state.
		/// </summary>
		public unsafe void PostFinalize129(std.gft* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative129);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.erb pointer to FinalizeNative130 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize130(std.erb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative130);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative131 later gets this std.gfu address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize131(std.gfu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative131);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.gfv object must stay valid until FinalizeNative132 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize132(std.gfv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative132);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeConversation pointer never reaches
		/// FinalizeNative133.
		/// </summary>
		public unsafe void PostFinalize133(std.NativeConversation* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative133);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative134 the gfx address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize134(gfx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative134);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative135 on the captured context with the gfy pointer as state.
		/// </summary>
		public unsafe void PostFinalize135(gfy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative135);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the gfz pointer to FinalizeNative136 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize136(gfz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative136);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative137 later gets this gga address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize137(gga* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative137);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The ggb object must stay valid until FinalizeNative138 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize138(ggb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative138);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the ggc pointer never reaches FinalizeNative139.
		/// </summary>
		public unsafe void PostFinalize139(ggc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative139);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative140 the ggd address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize140(ggd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative140);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative141 on the captured context with the gge pointer as state.
		/// </summary>
		public unsafe void PostFinalize141(gge* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative141);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ggf pointer to FinalizeNative142 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize142(std.ggf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative142);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative143 later gets this ggg address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize143(ggg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative143);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The ggh object must stay valid until FinalizeNative144 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize144(ggh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative144);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the ggi pointer never reaches FinalizeNative145.
		/// </summary>
		public unsafe void PostFinalize145(ggi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative145);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative146 the ggj address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize146(ggj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative146);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative147 on the captured context with the ggk pointer as state.
		/// </summary>
		public unsafe void PostFinalize147(ggk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative147);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the ggl pointer to FinalizeNative148 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize148(ggl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative148);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative149 later gets this ggm address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize149(ggm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative149);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The ggn object must stay valid until FinalizeNative150 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize150(ggn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative150);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.biq pointer never reaches FinalizeNative151.
		/// </summary>
		public unsafe void PostFinalize151(std.biq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative151);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative152 the std.ggo address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize152(std.ggo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative152);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative153 on the captured context with the std.gmi pointer as state.
		/// </summary>
		public unsafe void PostFinalize153(std.gmi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative153);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.gmj pointer to FinalizeNative154 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize154(std.gmj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative154);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative155 later gets this std.gnx address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize155(std.gnx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative155);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The gof object must stay valid until FinalizeNative156 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize156(gof* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative156);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.gog pointer never reaches FinalizeNative157.
		/// </summary>
		public unsafe void PostFinalize157(std.gog* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative157);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative158 the std.goh address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize158(std.goh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative158);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative159 on the captured context with the std.goi pointer as state.
		/// </summary>
		public unsafe void PostFinalize159(std.goi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative159);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.guk pointer to FinalizeNative160 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize160(std.guk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative160);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative161 later gets this std.gul address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize161(std.gul* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative161);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.guv object must stay valid until FinalizeNative162 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize162(std.guv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative162);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.guw pointer never reaches FinalizeNative163.
		/// </summary>
		public unsafe void PostFinalize163(std.guw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative163);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative164 the std.gve address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize164(std.gve* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative164);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative165 on the captured context with the std.gvi pointer as state.
		/// </summary>
		public unsafe void PostFinalize165(std.gvi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative165);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.gvl pointer to FinalizeNative166 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize166(std.gvl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative166);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative167 later gets this std.gvo address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize167(std.gvo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative167);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.gvx object must stay valid until FinalizeNative168 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize168(std.gvx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative168);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.gvy pointer never reaches FinalizeNative169.
		/// </summary>
		public unsafe void PostFinalize169(std.gvy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative169);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative170 the std.gvz address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize170(std.gvz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative170);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative171 on the captured context with the std.gwa pointer as state.
		/// </summary>
		public unsafe void PostFinalize171(std.gwa* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative171);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeFindContactStorage pointer to FinalizeNative172 via mSync.Post and
		/// returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize172(std.NativeFindContactStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative172);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative173 later gets this std.gxd address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize173(std.gxd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative173);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeFirstRunImportStorage object must stay valid until FinalizeNative174 runs
		/// on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize174(std.NativeFirstRunImportStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative174);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeWindowServiceEventHandler pointer never
		/// reaches FinalizeNative175.
		/// </summary>
		public unsafe void PostFinalize175(std.NativeWindowServiceEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative175);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative176 the std.NativeInputVolumeStorage address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize176(std.NativeInputVolumeStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative176);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative177 on the captured context with the
		/// std.NativeLicenseFailureStorage pointer as state.
		/// </summary>
		public unsafe void PostFinalize177(std.NativeLicenseFailureStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative177);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeWindowServiceEventHandlerBase pointer to FinalizeNative178 via
		/// mSync.Post and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize178(std.NativeWindowServiceEventHandlerBase* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative178);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative179 later gets this std.NativeLicenseKeyModelStorage address as object
		/// state; a null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize179(std.NativeLicenseKeyModelStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative179);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeLicenseChangeHandler object must stay valid until FinalizeNative180 runs
		/// on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize180(std.NativeLicenseChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative180);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeLicenseStorage pointer never reaches
		/// FinalizeNative181.
		/// </summary>
		public unsafe void PostFinalize181(std.NativeLicenseStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative181);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative182 the std.NativeLicenseWindowServiceHandler address as a boxed
		/// nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize182(std.NativeLicenseWindowServiceHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative182);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative183 on the captured context with the
		/// std.NativeLoggingHelperResultStorage pointer as state.
		/// </summary>
		public unsafe void PostFinalize183(std.NativeLoggingHelperResultStorage* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative183);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeLoggingWindowServiceHandler pointer to FinalizeNative184 via
		/// mSync.Post and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize184(std.NativeLoggingWindowServiceHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative184);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative185 later gets this std.NativeObjectDeleter address as object state; a
		/// null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize185(std.NativeObjectDeleter* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative185);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeLoginWindowServiceHandler object must stay valid until FinalizeNative186
		/// runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize186(std.NativeLoginWindowServiceHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative186);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeSharedPointerDeleter pointer never reaches
		/// FinalizeNative187.
		/// </summary>
		public unsafe void PostFinalize187(std.NativeSharedPointerDeleter* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative187);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative188 the std.NativeWindowServiceEventHandler2 address as a boxed
		/// nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize188(std.NativeWindowServiceEventHandler2* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative188);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative189 on the captured context with the std.hfl pointer as state.
		/// </summary>
		public unsafe void PostFinalize189(std.hfl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative189);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeMessageConversationCreationModel pointer to FinalizeNative190 via
		/// mSync.Post and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize190(std.NativeMessageConversationCreationModel* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative190);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative191 later gets this std.NativeMessageConversationCreationEventHandler
		/// address as object state; a null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize191(std.NativeMessageConversationCreationEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative191);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeMessagesPersistentChatRoom object must stay valid until FinalizeNative192
		/// runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize192(std.NativeMessagesPersistentChatRoom* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative192);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeMessageItemChangeHandler pointer never reaches
		/// FinalizeNative193.
		/// </summary>
		public unsafe void PostFinalize193(std.NativeMessageItemChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative193);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative194 the std.NativeMessageConversation address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize194(std.NativeMessageConversation* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative194);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative195 on the captured context with the
		/// std.NativeMessageRecipientChangeHandler pointer as state.
		/// </summary>
		public unsafe void PostFinalize195(std.NativeMessageRecipientChangeHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative195);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeMessageRecipientSelection pointer to FinalizeNative196 via
		/// mSync.Post and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize196(std.NativeMessageRecipientSelection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative196);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative197 later gets this std.hov address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize197(std.hov* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative197);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.how object must stay valid until FinalizeNative198 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize198(std.how* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative198);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.hox pointer never reaches FinalizeNative199.
		/// </summary>
		public unsafe void PostFinalize199(std.hox* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative199);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative200 the std.hqn address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize200(std.hqn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative200);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative201 on the captured context with the std.hsy pointer as state.
		/// </summary>
		public unsafe void PostFinalize201(std.hsy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative201);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.hsz pointer to FinalizeNative202 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize202(std.hsz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative202);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative203 later gets this std.htx address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize203(std.htx* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative203);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.huc object must stay valid until FinalizeNative204 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize204(std.huc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative204);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.hud pointer never reaches FinalizeNative205.
		/// </summary>
		public unsafe void PostFinalize205(std.hud* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative205);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative206 the std.hve address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize206(std.hve* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative206);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative207 on the captured context with the std.hvf pointer as state.
		/// </summary>
		public unsafe void PostFinalize207(std.hvf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative207);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.hvq pointer to FinalizeNative208 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize208(std.hvq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative208);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative209 later gets this std.hvu address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize209(std.hvu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative209);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.hvy object must stay valid until FinalizeNative210 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize210(std.hvy* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative210);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.hwi pointer never reaches FinalizeNative211.
		/// </summary>
		public unsafe void PostFinalize211(std.hwi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative211);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative212 the std.hwj address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize212(std.hwj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative212);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative213 on the captured context with the std.hwk pointer as state.
		/// </summary>
		public unsafe void PostFinalize213(std.hwk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative213);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.hzf pointer to FinalizeNative214 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize214(std.hzf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative214);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative215 later gets this std.hzg address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize215(std.hzg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative215);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.hzh object must stay valid until FinalizeNative216 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize216(std.hzh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative216);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.hzi pointer never reaches FinalizeNative217.
		/// </summary>
		public unsafe void PostFinalize217(std.hzi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative217);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative218 the std.hzj address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize218(std.hzj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative218);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative219 on the captured context with the std.iel pointer as state.
		/// </summary>
		public unsafe void PostFinalize219(std.iel* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative219);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.iem pointer to FinalizeNative220 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize220(std.iem* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative220);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative221 later gets this std.ien address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize221(std.ien* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative221);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ihc object must stay valid until FinalizeNative222 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize222(std.ihc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative222);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ihm pointer never reaches FinalizeNative223.
		/// </summary>
		public unsafe void PostFinalize223(std.ihm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative223);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative224 the std.ihn address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize224(std.ihn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative224);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative225 on the captured context with the std.iho pointer as state.
		/// </summary>
		public unsafe void PostFinalize225(std.iho* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative225);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ikb pointer to FinalizeNative226 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize226(std.ikb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative226);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative227 later gets this std.ikf address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize227(std.ikf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative227);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ile object must stay valid until FinalizeNative228 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize228(std.ile* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative228);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ilf pointer never reaches FinalizeNative229.
		/// </summary>
		public unsafe void PostFinalize229(std.ilf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative229);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative230 the std.ilg address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize230(std.ilg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative230);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative231 on the captured context with the std.ilh pointer as state.
		/// </summary>
		public unsafe void PostFinalize231(std.ilh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative231);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ili pointer to FinalizeNative232 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize232(std.ili* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative232);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative233 later gets this std.ilj address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize233(std.ilj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative233);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.isn object must stay valid until FinalizeNative234 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize234(std.isn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative234);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.iso pointer never reaches FinalizeNative235.
		/// </summary>
		public unsafe void PostFinalize235(std.iso* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative235);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative236 the std.itb address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize236(std.itb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative236);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative237 on the captured context with the std.itf pointer as state.
		/// </summary>
		public unsafe void PostFinalize237(std.itf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative237);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.itr pointer to FinalizeNative238 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize238(std.itr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative238);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative239 later gets this std.its address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize239(std.its* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative239);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.itt object must stay valid until FinalizeNative240 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize240(std.itt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative240);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.iuj pointer never reaches FinalizeNative241.
		/// </summary>
		public unsafe void PostFinalize241(std.iuj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative241);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative242 the std.iuk address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize242(std.iuk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative242);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative243 on the captured context with the std.iww pointer as state.
		/// </summary>
		public unsafe void PostFinalize243(std.iww* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative243);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.ixa pointer to FinalizeNative244 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize244(std.ixa* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative244);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative245 later gets this std.ixi address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize245(std.ixi* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative245);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ixj object must stay valid until FinalizeNative246 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize246(std.ixj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative246);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.ixk pointer never reaches FinalizeNative247.
		/// </summary>
		public unsafe void PostFinalize247(std.ixk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative247);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative248 the std.izz address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize248(std.izz* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative248);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative249 on the captured context with the std.jaa pointer as state.
		/// </summary>
		public unsafe void PostFinalize249(std.jaa* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative249);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.jal pointer to FinalizeNative250 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize250(std.jal* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative250);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative251 later gets this std.jam address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize251(std.jam* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative251);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.jbe object must stay valid until FinalizeNative252 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize252(std.jbe* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative252);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.jbf pointer never reaches FinalizeNative253.
		/// </summary>
		public unsafe void PostFinalize253(std.jbf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative253);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative254 the std.jbo address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize254(std.jbo* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative254);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative255 on the captured context with the std.jca pointer as state.
		/// </summary>
		public unsafe void PostFinalize255(std.jca* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative255);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.jcb pointer to FinalizeNative256 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize256(std.jcb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative256);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative257 later gets this std.jcc address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize257(std.jcc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative257);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.jew object must stay valid until FinalizeNative258 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize258(std.jew* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative258);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.jfa pointer never reaches FinalizeNative259.
		/// </summary>
		public unsafe void PostFinalize259(std.jfa* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative259);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative260 the std.jfe address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize260(std.jfe* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative260);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative261 on the captured context with the std.jfq pointer as state.
		/// </summary>
		public unsafe void PostFinalize261(std.jfq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative261);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.jfr pointer to FinalizeNative262 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize262(std.jfr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative262);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative263 later gets this std.jfs address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize263(std.jfs* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative263);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.jia object must stay valid until FinalizeNative264 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize264(std.jia* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative264);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.jib pointer never reaches FinalizeNative265.
		/// </summary>
		public unsafe void PostFinalize265(std.jib* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative265);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative266 the std.jil address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize266(std.jil* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative266);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative267 on the captured context with the std.jiq pointer as state.
		/// </summary>
		public unsafe void PostFinalize267(std.jiq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative267);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.jir pointer to FinalizeNative268 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize268(std.jir* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative268);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative269 later gets this std.jkg address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize269(std.jkg* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative269);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.jkh object must stay valid until FinalizeNative270 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize270(std.jkh* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative270);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.jki pointer never reaches FinalizeNative271.
		/// </summary>
		public unsafe void PostFinalize271(std.jki* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative271);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative272 the std.jkj address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize272(std.jkj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative272);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative273 on the captured context with the std.jkk pointer as state.
		/// </summary>
		public unsafe void PostFinalize273(std.jkk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative273);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.jkl pointer to FinalizeNative274 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize274(std.jkl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative274);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative275 later gets this std.jkm address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize275(std.jkm* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative275);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.jkn object must stay valid until FinalizeNative276 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize276(std.jkn* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative276);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.jko pointer never reaches FinalizeNative277.
		/// </summary>
		public unsafe void PostFinalize277(std.jko* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative277);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative278 the jru address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize278(jru* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative278);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative279 on the captured context with the jrv pointer as state.
		/// </summary>
		public unsafe void PostFinalize279(jrv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative279);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.SharedObject pointer to FinalizeNative280 via mSync.Post and returns
		/// before that callback runs.
		/// </summary>
		public unsafe void PostFinalize280(std.SharedObject* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative280);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative281 later gets this std.NativeVideoServiceObject address as object state;
		/// a null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize281(std.NativeVideoServiceObject* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative281);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.NativeSettingsObject object must stay valid until FinalizeNative282 runs on the
		/// thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize282(std.NativeSettingsObject* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative282);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, this method's pointer never reaches FinalizeNative283.
		/// </summary>
		public unsafe void PostFinalize283(std.NativeOutlookProviderObject* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative283);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative284 the std.NativeToastObject address as a boxed nint; skipped when
		/// mSync is null.
		/// </summary>
		public unsafe void PostFinalize284(std.NativeToastObject* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative284);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative285 on the captured context with the std.jsb pointer as state.
		/// </summary>
		public unsafe void PostFinalize285(std.jsb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative285);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.kcc pointer to FinalizeNative286 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize286(std.kcc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative286);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative287 later gets this std.kcd address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize287(std.kcd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative287);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.cch object must stay valid until FinalizeNative288 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize288(std.cch* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative288);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the cjj pointer never reaches FinalizeNative289.
		/// </summary>
		public unsafe void PostFinalize289(cjj* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative289);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative290 the cjk address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize290(cjk* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative290);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative291 on the captured context with the cjl pointer as state.
		/// </summary>
		public unsafe void PostFinalize291(cjl* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative291);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the kmq pointer to FinalizeNative292 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize292(kmq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative292);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative293 later gets this std.kmr address as object state; a null pointer is
		/// posted as zero.
		/// </summary>
		public unsafe void PostFinalize293(std.kmr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative293);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.kpu object must stay valid until FinalizeNative294 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize294(std.kpu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative294);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.NativeSettingsEventHandler pointer never reaches
		/// FinalizeNative295.
		/// </summary>
		public unsafe void PostFinalize295(std.NativeSettingsEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative295);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative296 the std.lry address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize296(std.lry* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative296);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative297 on the captured context with the glq pointer as state.
		/// </summary>
		public unsafe void PostFinalize297(glq* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative297);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the glr pointer to FinalizeNative298 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize298(glr* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative298);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative299 later gets this lts address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize299(lts* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative299);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.ltt object must stay valid until FinalizeNative300 runs on the thread behind
		/// mSync.
		/// </summary>
		public unsafe void PostFinalize300(std.ltt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative300);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.lui pointer never reaches FinalizeNative301.
		/// </summary>
		public unsafe void PostFinalize301(std.lui* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative301);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative302 the gmb address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize302(gmb* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative302);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative303 on the captured context with the gmc pointer as state.
		/// </summary>
		public unsafe void PostFinalize303(gmc* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative303);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the gmd pointer to FinalizeNative304 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize304(gmd* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative304);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative305 later gets this gme address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize305(gme* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative305);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The gmf object must stay valid until FinalizeNative306 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize306(gmf* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative306);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the LinesInUseConnection pointer never reaches
		/// FinalizeNative307.
		/// </summary>
		public unsafe void PostFinalize307(LinesInUseConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative307);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative308 the NewConversationAllowedConnection address as a boxed nint;
		/// skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize308(NewConversationAllowedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative308);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative309 on the captured context with the ConversationAddedConnection
		/// pointer as state.
		/// </summary>
		public unsafe void PostFinalize309(ConversationAddedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative309);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the ConversationRemovedConnection pointer to FinalizeNative310 via mSync.Post and
		/// returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize310(ConversationRemovedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative310);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative311 later gets this AllIncomingConvStatusConnection address as object
		/// state; a null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize311(AllIncomingConvStatusConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative311);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The IncomingReferConnection object must stay valid until FinalizeNative312 runs on the
		/// thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize312(IncomingReferConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative312);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the FeaturesChangedConnection pointer never reaches
		/// FinalizeNative313.
		/// </summary>
		public unsafe void PostFinalize313(FeaturesChangedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative313);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative314 the gls address as a boxed nint; skipped when mSync is null.
		/// </summary>
		public unsafe void PostFinalize314(gls* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative314);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative315 on the captured context with the glt pointer as state.
		/// </summary>
		public unsafe void PostFinalize315(glt* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative315);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the glu pointer to FinalizeNative316 via mSync.Post and returns before that
		/// callback runs.
		/// </summary>
		public unsafe void PostFinalize316(glu* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative316);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative317 later gets this glv address as object state; a null pointer is posted
		/// as zero.
		/// </summary>
		public unsafe void PostFinalize317(glv* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative317);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The glw object must stay valid until FinalizeNative318 runs on the thread behind mSync.
		/// </summary>
		public unsafe void PostFinalize318(glw* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative318);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Without a captured context, the std.PresenceNativeValue pointer never reaches
		/// FinalizeNative319.
		/// </summary>
		public unsafe void PostFinalize319(std.PresenceNativeValue* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative319);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Posts FinalizeNative320 the ToastAddedConnection address as a boxed nint; skipped when
		/// mSync is null.
		/// </summary>
		public unsafe void PostFinalize320(ToastAddedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative320);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Queues FinalizeNative321 on the captured context with the ToastRemovedConnection pointer
		/// as state.
		/// </summary>
		public unsafe void PostFinalize321(ToastRemovedConnection* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative321);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// Hands the std.NativeVideoServiceEventHandler pointer to FinalizeNative322 via mSync.Post
		/// and returns before that callback runs.
		/// </summary>
		public unsafe void PostFinalize322(std.NativeVideoServiceEventHandler* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative322);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// FinalizeNative323 later gets this std.ScreenShareNativeValue address as object state; a
		/// null pointer is posted as zero.
		/// </summary>
		public unsafe void PostFinalize323(std.ScreenShareNativeValue* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative323);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
		/// <summary>
		/// The std.oae object must stay valid until FinalizeNative324 runs on the thread behind
		/// mSync. This is the last overload, and it follows the same post-or-skip pattern as the
		/// rest.
		/// </summary>
		public unsafe void PostFinalize324(std.oae* unmanagedPointer)
		{
			SendOrPostCallback callback = new SendOrPostCallback(FinalizeNative324);
			if (mSync != null)
			{
				SynchronizationContext sync = mSync;
				nint value = new IntPtr(unmanagedPointer);
				sync.Post(callback, value);
			}
		}
	}
}
