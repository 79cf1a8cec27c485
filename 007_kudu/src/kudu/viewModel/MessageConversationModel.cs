namespace kudu.viewModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Client.contacts;
	using System.Collections.ObjectModel;
	
	
	/// <summary>
	/// Wraps a native message conversation and exposes its messages and recipients as observable
	/// collections.
	/// </summary>
	public class MessageConversationModel : AbstractModel, INativeRefProvider03, IMessageModel
	{
		
		private readonly MessageConversationModelHandle mNativePtr;
		
		private ObservableCollection<MessageItemModel> mMessages;
		
		private ObservableCollection<MessageRecipientModel> mRecipients;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		public virtual BasicCommand SendMessageCommand
		{
			set
			{
			}
		}
		
		public virtual ObservableCollection<MessageItemModel> Messages
		{
			set
			{
			}
		}
		
		public virtual bool IsEnabled
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}
		
		public virtual bool HasUnreadMessages
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}
		
		public virtual int UnreadMessageCount
		{
			set
			{
			}
		}
		
		public virtual MessageItemModel SelectedMessage
		{
			set
			{
			}
		}
		
		/// <summary>
		/// The values are explicit. Renumbering changes what any code casting from an int receives.
		/// </summary>
		public enum PersistentChatRoomNotificationTypeEnum
		{
			
			Notification_All = 0,
			
			Notification_Mentions = 1,
			
			Notification_None = 2,
		}
		
		public enum AccountTypeEnum
		{
			
			AccountTypeAny = 0,
			
			AccountTypeSip = 1,
			
			AccountTypeXmpp = 2,
			
			AccountTypeSkype = 3,
			
			AccountTypeSmsSync = 4,
		}
		
		/// <summary>
		/// Code casting an int to this type relies on these numbers, for example 1 becoming
		/// MessageConversationTypeSms.
		/// </summary>
		public enum MessageConversationType
		{
			
			MessageConversationTypeIm = 0,
			
			MessageConversationTypeSms = 1,
			
			MessageConversationTypeBroadcast = 2,
			
			MessageConversationTypeGroupChat = 3,
			
			MessageConversationTypeChatroom = 4,
			
			MessageConversationTypeCollabChat = 5,
			
			MessageConversationTypeSelfChat = 6,
		}
		
		public enum RemoteChatState
		{
			
			Active = 0,
			
			Composing = 1,
			
			Paused = 2,
			
			Inactive = 3,
			
			Gone = 4,
		}
		
		/// <summary>
		/// Copies the native shared pointer behind this object into the caller's storage.
		/// </summary>
		public virtual unsafe std.NativeMessageConversation* GetNativeRef(std.NativeMessageConversation* storage)
		{
			return mNativePtr.GetNativeRef(storage);
		}

		/// <summary>
		/// The native handle is disposed last, in a nested finally, so it is released even if
		/// OnDispose or the base class throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if ((A_0 == true))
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
