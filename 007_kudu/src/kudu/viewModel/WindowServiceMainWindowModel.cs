/*
 * Defines the main window service base and its concrete WindowServiceMainWindowModel. The base
 * keeps Show, Hide and Flash events whose handlers receive a MainWindowModel, stored in protected
 * fields so that derived classes can invoke them. It also keeps one static native event handler
 * pointer that every instance shares. On disposal only the singleton instance, or any instance
 * when none is set, posts that pointer to its FinalizeHelper. After that the pointer is null, so
 * later disposals skip it.
 */
namespace kudu.viewModel
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// Has no state of its own. All behaviour comes from WindowServiceMainWindowBase.
	/// </summary>
	public class WindowServiceMainWindowModel : WindowServiceMainWindowBase
	{
		
		/// <summary>
		/// Empty, so creating an instance does not set mInstance or touch the static handler.
		/// </summary>
		public WindowServiceMainWindowModel()
		{
		}
	}
	
	public abstract class WindowServiceMainWindowBase : IDisposable
	{
		
		public delegate void ShowWindowDelegate(MainWindowModel A_0);
		
		public delegate void HideWindowDelegate(MainWindowModel A_0);
		
		public delegate void FlashWindowDelegate(MainWindowModel A_0);
		
		/// <summary>
		/// Static owner checked by OnFinalize. When it is null, the first instance to be disposed
		/// or finalized releases the shared handler.
		/// </summary>
		protected static WindowServiceMainWindowBase mInstance;
		
		/// <summary>
		/// Per-instance helper: the shared handler is posted through it, and only an explicit
		/// Dispose disposes it.
		/// </summary>
		protected readonly FinalizeHelper mFinalizeHelper;
		
		protected ShowWindowDelegate mShowRequested;
		
		protected HideWindowDelegate mHideRequested;
		
		protected FlashWindowDelegate mFlashRequested;
		
		/// <summary>
		/// Static, so every instance shares it; OnFinalize hands it to its mFinalizeHelper once.
		/// </summary>
		protected static unsafe std.NativeWindowServiceEventHandler2* mNativeWindowServiceEventHandler;
		
		/// <summary>
		/// These accessors take no lock. They are virtual so a derived service may store handlers
		/// differently.
		/// </summary>
		public virtual event ShowWindowDelegate ShowRequested
		{
			add
			{
				this.mShowRequested = ((WindowServiceMainWindowBase.ShowWindowDelegate)(global::System.Delegate.Combine(this.mShowRequested, value)));
			}
			remove
			{
				this.mShowRequested = ((WindowServiceMainWindowBase.ShowWindowDelegate)(global::System.Delegate.Remove(this.mShowRequested, value)));
			}
		}
		
		public virtual event HideWindowDelegate HideRequested
		{
			add
			{
				this.mHideRequested = ((WindowServiceMainWindowBase.HideWindowDelegate)(global::System.Delegate.Combine(this.mHideRequested, value)));
			}
			remove
			{
				this.mHideRequested = ((WindowServiceMainWindowBase.HideWindowDelegate)(global::System.Delegate.Remove(this.mHideRequested, value)));
			}
		}
		
		public virtual event FlashWindowDelegate FlashRequested
		{
			add
			{
				this.mFlashRequested = ((WindowServiceMainWindowBase.FlashWindowDelegate)(global::System.Delegate.Combine(this.mFlashRequested, value)));
			}
			remove
			{
				this.mFlashRequested = ((WindowServiceMainWindowBase.FlashWindowDelegate)(global::System.Delegate.Remove(this.mFlashRequested, value)));
			}
		}
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			// The handler pointer is static and shared by all instances, so it is posted only once,
			// and only by the singleton instance when one is set.
			if (WindowServiceMainWindowBase.mNativeWindowServiceEventHandler == null || (WindowServiceMainWindowBase.mInstance != null && WindowServiceMainWindowBase.mInstance != this))
				return;
			// Example: mInstance is X and a second instance Y exists. Y's disposal returns early.
			// X's disposal posts the handler and clears it, so a later call from either one finds
			// null and does nothing.
			this.mFinalizeHelper.PostFinalize188(WindowServiceMainWindowBase.mNativeWindowServiceEventHandler);
			WindowServiceMainWindowBase.mNativeWindowServiceEventHandler = null;
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if ((disposing == true))
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					// In a finally block so the helper is disposed even if OnDispose throws.
					this.mFinalizeHelper.Dispose();
				}
			}
			else
			{
				// The finalizer path may still post the shared handler but does not dispose the
				// helper.
				this.OnFinalize();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Empty, so the static fields start at null.
		/// </summary>
		[CompilerGenerated()]
		static WindowServiceMainWindowBase()
		{
		}
	}
}
