/*
 * Window model for creating message conversations. It owns a handle to the native creation model
 * and keeps observable lists of suggested conversations (plain, chat room, broadcast and group
 * chat) and of rooms. Disposal runs OnDispose, then the base disposal, then the handle's Dispose,
 * nested so that each later step still runs if an earlier one throws.
 */
namespace kudu.viewModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.ObjectModel;
	using Client.contacts;
	
	
	public class MessageConversationCreationModel : AbstractWindowModel
	{
		
		private readonly MessageConversationCreationModelHandle mNativePtr;
		
		private ObservableCollection<MessageConversationModel> mSuggestedConversations;
		
		private ObservableCollection<MessageConversationModel> mSuggestedChatroomConversations;
		
		private ObservableCollection<MessageConversationModel> mSuggestedBroadcastConversations;
		
		private ObservableCollection<MessageConversationModel> mSuggestedGroupChats;
		
		private ObservableCollection<ChatRoomItemModel> mRooms;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
						// Done last, so the native model outlives the base class cleanup.
						this.mNativePtr.Dispose();
					}
				}
			}
			else
			{
				try
				{
					// The finalizer path does not touch mNativePtr.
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
