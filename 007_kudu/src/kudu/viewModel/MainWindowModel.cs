/*
 * Main window view model that relays four signals (show call history, forced logout, sign out,
 * exit) to managed subscribers. For each signal it keeps a public event with its handler list, an
 * internal delegate type and a native connection pointer. The private onX methods forward to the
 * protected raise_X methods, which invoke whatever handlers are subscribed at that moment.
 * Disposal passes the ShowCallHistory connection to Module1.cgko, then runs the base disposal, and
 * finally disposes the native model handle.
 */
namespace kudu.viewModel
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	public class MainWindowModel : AbstractWindowModel
	{
		
		/// <summary>
		/// Invocation list behind MainWindowModelShowCallHistory; null while nobody is subscribed.
		/// </summary>
		private MainWindowModelShowCallHistoryDelegate mShowCallHistoryHandlers;
		
		private MainWindowModelForceLogoutRequestedDelegate mForceLogoutRequestedHandlers;
		
		private MainWindowModelSignOutDelegate mSignOutHandlers;
		
		private MainWindowModelExitDelegate mExitHandlers;
		
		private readonly MainWindowModelHandle mNativePtr;
		
		private ShowCallHistoryDelegate mShowCallHistoryDelegate;
		
		/// <summary>
		/// Native connection for the show-call-history signal. OnDispose passes it to Module1.cgko
		/// and then nulls it.
		/// </summary>
		private unsafe ShowCallHistoryConnection* mShowCallHistoryConn;
		
		private ForceLogoutRequestedDelegate mForceLogoutRequestedDelegate;
		
		private unsafe ForceLogoutRequestedConnection* mForceLogoutRequestedConn;
		
		private SignOutDelegate mSignOutDelegate;
		
		private unsafe SignOutConnection* mSignOutConn;
		
		private ExitDelegate mExitDelegate;
		
		private unsafe ExitConnection* mExitConn;
		
		private unsafe void OnDispose()
		{
			ShowCallHistoryConnection* tmp0 = this.mShowCallHistoryConn;
			void* tmp1;
			// Only this connection is handled here. The ForceLogoutRequested, SignOut and Exit
			// connections are not touched. Nulling the field makes a second Dispose skip the call.
			if (tmp0 != null)
			{
				tmp1 = Module1.cgko(tmp0, 1u);
				this.mShowCallHistoryConn = null;
			}
			else
			{
				tmp1 = ((void*)(0));
			}
			this.OnFinalize();
			// Keeps this object reachable until the native call and OnFinalize have finished.
			GC.KeepAlive(this);
		}
		
		private void OnFinalize()
		{
		}
		
		/// <summary>
		/// Takes the text as a native string, whereas subscribers to the public event receive a
		/// managed string and a bool.
		/// </summary>
		internal unsafe delegate void ShowCallHistoryDelegate(std.NativeString* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1);
		
		public event MainWindowModelShowCallHistoryDelegate MainWindowModelShowCallHistory
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot
			// overwrite each other. Combine and Remove build a new delegate each time instead of
			// changing the old one.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mShowCallHistoryHandlers = ((MainWindowModelShowCallHistoryDelegate)(global::System.Delegate.Combine(this.mShowCallHistoryHandlers, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mShowCallHistoryHandlers = ((MainWindowModelShowCallHistoryDelegate)(global::System.Delegate.Remove(this.mShowCallHistoryHandlers, value)));
			}
		}
		
		[SpecialName()]
		protected void raise_MainWindowModelShowCallHistory(string value0, [MarshalAs(UnmanagedType.U1)] bool value1)
		{
			// Copying the field first means a remove on another thread between the check and the
			// call cannot leave handler null. A handler removed in that window may still run once.
			MainWindowModelShowCallHistoryDelegate handler = this.mShowCallHistoryHandlers;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
		internal delegate void ForceLogoutRequestedDelegate();
		
		public event MainWindowModelForceLogoutRequestedDelegate MainWindowModelForceLogoutRequested
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mForceLogoutRequestedHandlers = ((MainWindowModelForceLogoutRequestedDelegate)(global::System.Delegate.Combine(this.mForceLogoutRequestedHandlers, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mForceLogoutRequestedHandlers = ((MainWindowModelForceLogoutRequestedDelegate)(global::System.Delegate.Remove(this.mForceLogoutRequestedHandlers, value)));
			}
		}
		
		[SpecialName()]
		protected void raise_MainWindowModelForceLogoutRequested()
		{
			// Same copy-then-check pattern as raise_MainWindowModelShowCallHistory.
			MainWindowModelForceLogoutRequestedDelegate handler = this.mForceLogoutRequestedHandlers;
			if (handler != null)
			{
				handler();
			}
		}
		
		internal delegate void SignOutDelegate();
		
		public event MainWindowModelSignOutDelegate MainWindowModelSignOut
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mSignOutHandlers = ((MainWindowModelSignOutDelegate)(global::System.Delegate.Combine(this.mSignOutHandlers, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mSignOutHandlers = ((MainWindowModelSignOutDelegate)(global::System.Delegate.Remove(this.mSignOutHandlers, value)));
			}
		}
		
		[SpecialName()]
		protected void raise_MainWindowModelSignOut()
		{
			MainWindowModelSignOutDelegate handler = this.mSignOutHandlers;
			if (handler != null)
			{
				handler();
			}
		}
		
		internal delegate void ExitDelegate();
		
		public event MainWindowModelExitDelegate MainWindowModelExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mExitHandlers = ((MainWindowModelExitDelegate)(global::System.Delegate.Combine(this.mExitHandlers, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mExitHandlers = ((MainWindowModelExitDelegate)(global::System.Delegate.Remove(this.mExitHandlers, value)));
			}
		}
		
		[SpecialName()]
		protected void raise_MainWindowModelExit()
		{
			MainWindowModelExitDelegate handler = this.mExitHandlers;
			if (handler != null)
			{
				handler();
			}
		}
		
		private void onForceLogoutRequested()
		{
			// Subscribers run synchronously on whichever thread calls this method.
			this.raise_MainWindowModelForceLogoutRequested();
		}
		
		private void onSignOut()
		{
			this.raise_MainWindowModelSignOut();
		}
		
		private void onExit()
		{
			this.raise_MainWindowModelExit();
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit path order is OnDispose, then base.Dispose(true), then
			// mNativePtr.Dispose(). The nested finally blocks make each later step run even if an
			// earlier one throws.
			if ((disposing == true))
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						this.mNativePtr.Dispose();
					}
				}
			}
			else
			{
				// The finalizer path leaves mNativePtr alone, since it is a managed object that
				// may already be finalized.
				try
				{
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
