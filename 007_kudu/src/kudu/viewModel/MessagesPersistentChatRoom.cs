/*
 * Holds two related types. The first is a persistent chat room view model backed by a native
 * handle that can copy out its shared pointer. The second is the window service base for the
 * conversation creation window, which keeps Show, Hide and Flash events for subscribers plus one
 * static native event handler pointer shared by every instance. Only one instance posts that
 * pointer to its FinalizeHelper, once, and then clears it.
 * WindowServiceMessageConversationCreationModel adds nothing but an empty constructor.
 */
namespace kudu.viewModel
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Client.contacts;
	
	
	public class MessagesPersistentChatRoom : AbstractModel, INativeRefProvider07
	{
		
		private readonly MessagesPersistentChatRoomHandle mNativePtr;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		public enum RoomSettingsStateEnum
		{
			
			Creating = 0,
			
			Editing = 1,
			
			Viewing = 2,
			
			Hidden = 3,
		}
		
		/// <summary>
		/// Copies the native shared pointer behind this object into the caller's storage.
		/// </summary>
		public virtual unsafe std.NativeMessagesPersistentChatRoom* GetNativeRef(std.NativeMessagesPersistentChatRoom* storage)
		{
			// The handle keeps its own pointer, so this room still releases it when disposed.
			return mNativePtr.GetNativeRef(storage);
		}

		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Order is OnDispose, base.Dispose(true), then mNativePtr.Dispose(). The nested
			// finally blocks keep later steps running if an earlier one throws.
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
				try
				{
					// The finalizer path leaves mNativePtr alone.
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
	
	public abstract class MessageConversationCreationWindowServiceBase : IDisposable
	{
		
		/// <summary>
		/// Each window delegate receives the creation model that the window shows.
		/// </summary>
		public delegate void ShowWindowDelegate(MessageConversationCreationModel A_0);
		
		public delegate void HideWindowDelegate(MessageConversationCreationModel A_0);
		
		public delegate void FlashWindowDelegate(MessageConversationCreationModel A_0);
		
		/// <summary>
		/// Static instance that OnFinalize treats as owner of the shared handler. While it is null,
		/// any instance may release the handler.
		/// </summary>
		protected static MessageConversationCreationWindowServiceBase mInstance;
		
		/// <summary>
		/// Per-instance helper: OnFinalize posts the shared handler through it, and an explicit
		/// Dispose disposes it.
		/// </summary>
		protected readonly FinalizeHelper mFinalizeHelper;
		
		protected ShowWindowDelegate mShowRequested;
		
		protected HideWindowDelegate mHideRequested;
		
		protected FlashWindowDelegate mFlashRequested;
		
		/// <summary>
		/// Static, so every instance shares it; OnFinalize hands it to its mFinalizeHelper once.
		/// </summary>
		protected static unsafe std.NativeMessageConversationCreationEventHandler* mNativeWindowServiceEventHandler;
		
		/// <summary>
		/// These accessors take no lock. They are virtual, so a derived service may store handlers
		/// differently.
		/// </summary>
		public virtual event ShowWindowDelegate ShowRequested
		{
			add
			{
				this.mShowRequested = ((MessageConversationCreationWindowServiceBase.ShowWindowDelegate)(global::System.Delegate.Combine(this.mShowRequested, value)));
			}
			remove
			{
				this.mShowRequested = ((MessageConversationCreationWindowServiceBase.ShowWindowDelegate)(global::System.Delegate.Remove(this.mShowRequested, value)));
			}
		}
		
		public virtual event HideWindowDelegate HideRequested
		{
			add
			{
				this.mHideRequested = ((MessageConversationCreationWindowServiceBase.HideWindowDelegate)(global::System.Delegate.Combine(this.mHideRequested, value)));
			}
			remove
			{
				this.mHideRequested = ((MessageConversationCreationWindowServiceBase.HideWindowDelegate)(global::System.Delegate.Remove(this.mHideRequested, value)));
			}
		}
		
		public virtual event FlashWindowDelegate FlashRequested
		{
			add
			{
				this.mFlashRequested = ((MessageConversationCreationWindowServiceBase.FlashWindowDelegate)(global::System.Delegate.Combine(this.mFlashRequested, value)));
			}
			remove
			{
				this.mFlashRequested = ((MessageConversationCreationWindowServiceBase.FlashWindowDelegate)(global::System.Delegate.Remove(this.mFlashRequested, value)));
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
			if (MessageConversationCreationWindowServiceBase.mNativeWindowServiceEventHandler == null || (MessageConversationCreationWindowServiceBase.mInstance != null && MessageConversationCreationWindowServiceBase.mInstance != this))
				return;
			// Example: with mInstance set to A, disposing B returns early. Disposing A posts the
			// handler and nulls it, so any later call from A or B sees null and returns.
			this.mFinalizeHelper.PostFinalize191(MessageConversationCreationWindowServiceBase.mNativeWindowServiceEventHandler);
			MessageConversationCreationWindowServiceBase.mNativeWindowServiceEventHandler = null;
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
					// Runs even if OnDispose throws.
					this.mFinalizeHelper.Dispose();
				}
			}
			else
			{
				// The finalizer path may still post the shared handler, but it does not dispose
				// the helper.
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
		static MessageConversationCreationWindowServiceBase()
		{
		}
	}
	
	public class WindowServiceMessageConversationCreationModel : MessageConversationCreationWindowServiceBase
	{
		
		/// <summary>
		/// Sets nothing, so mInstance and the static handler keep whatever values they already
		/// have.
		/// </summary>
		public WindowServiceMessageConversationCreationModel()
		{
		}
	}
}
