/*
 * View model for one message conversation, backed by a handle to the native conversation. Its
 * properties hold the message list, the send command, the outgoing text in two forms, unread state
 * and the selected message; each setter stores the value and raises a change notification.
 * GetNativeRef gives a caller its own copy of the native shared pointer through the handle, and
 * disposal releases the handle last.
 */
namespace kudu.viewModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Client.contacts;
	using System.Collections.ObjectModel;
	
	
	public class MessageConversationModel : AbstractModel, INativeRefProvider03, IMessageModel
	{
		
		private readonly MessageConversationModelHandle mNativePtr;
		
		private ObservableCollection<MessageItemModel> mMessages;
		
		private ObservableCollection<MessageRecipientModel> mRecipients;
		
		private BasicCommand mSendMessageCommand;
		
		private bool mIsEnabled;
		
		/// <summary>
		/// Held apart from mPlainTextOutgoingMessage; setting either one does not change the other.
		/// </summary>
		private string mOutgoingMessage;
		
		private string mPlainTextOutgoingMessage;
		
		private bool mHasUnreadMessages;
		
		/// <summary>
		/// Kept separately from mHasUnreadMessages. Neither setter updates the other, so a caller
		/// that changes the count must also set the flag.
		/// </summary>
		private int mUnreadMessageCount;
		
		private MessageItemModel mSelectedMessage;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		public virtual BasicCommand SendMessageCommand
		{
			get
			{
				return this.mSendMessageCommand;
			}
			set
			{
				// Every setter here notifies on each assignment, even when the new value equals
				// the old one. The string must match the property name or bindings miss the
				// change.
				this.mSendMessageCommand = value;
				NotifyPropertyChanged("SendMessageCommand");
			}
		}
		
		public virtual ObservableCollection<MessageItemModel> Messages
		{
			get
			{
				return this.mMessages;
			}
			set
			{
				// Only replacing the whole collection raises this notification. Changes inside the
				// collection are reported by the collection itself.
				this.mMessages = value;
				NotifyPropertyChanged("Messages");
			}
		}
		
		public virtual bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mIsEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.mIsEnabled = value;
				NotifyPropertyChanged("IsEnabled");
			}
		}
		
		public virtual string OutgoingMessage
		{
			get
			{
				return this.mOutgoingMessage;
			}
			set
			{
				this.mOutgoingMessage = value;
				NotifyPropertyChanged("OutgoingMessage");
			}
		}
		
		public virtual string PlainTextOutgoingMessage
		{
			get
			{
				return this.mPlainTextOutgoingMessage;
			}
			set
			{
				this.mPlainTextOutgoingMessage = value;
				NotifyPropertyChanged("PlainTextOutgoingMessage");
			}
		}
		
		public virtual bool HasUnreadMessages
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mHasUnreadMessages;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.mHasUnreadMessages = value;
				NotifyPropertyChanged("HasUnreadMessages");
			}
		}
		
		public virtual int UnreadMessageCount
		{
			get
			{
				return this.mUnreadMessageCount;
			}
			set
			{
				this.mUnreadMessageCount = value;
				NotifyPropertyChanged("UnreadMessageCount");
			}
		}
		
		public virtual MessageItemModel SelectedMessage
		{
			get
			{
				return this.mSelectedMessage;
			}
			set
			{
				this.mSelectedMessage = value;
				NotifyPropertyChanged("SelectedMessage");
			}
		}
		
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
			// The handle keeps its own pointer, so this model still releases its reference when
			// disposed.
			return mNativePtr.GetNativeRef(storage);
		}

		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Order is OnDispose, base.Dispose(true), then mNativePtr.Dispose(). Each later step
			// runs even if an earlier one throws.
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
					// The finalizer path skips mNativePtr, a managed object that may already be
					// finalized.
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
