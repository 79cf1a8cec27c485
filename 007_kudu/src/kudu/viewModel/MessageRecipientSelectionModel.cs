/*
 * Recipient selection view model backed by a handle to the native selection. It keeps observable
 * lists of chosen and pending recipients, and GetNativeRef hands out a copy of the native pointer
 * through the handle. Disposal runs OnDispose, then the base disposal, then the handle's Dispose,
 * nested so that each later step still runs.
 */
namespace kudu.viewModel
{
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.ObjectModel;
	using Client.contacts;
	
	
	public class MessageRecipientSelectionModel : AbstractModel, INativeRefProvider06
	{
		
		private readonly MessageRecipientSelectionModelHandle mNativePtr;
		
		private ObservableCollection<MessageRecipientModel> mRecipients;
		
		private ObservableCollection<MessageRecipientModel> mPendingRecipients;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private void OnFinalize()
		{
		}
		
		/// <summary>
		/// Copies the native shared pointer behind this object into the caller's storage.
		/// </summary>
		public virtual unsafe std.NativeMessageRecipientSelection* GetNativeRef(std.NativeMessageRecipientSelection* storage)
		{
			// The handle's own pointer stays in place, so this model still releases it on
			// disposal.
			return mNativePtr.GetNativeRef(storage);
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
						// Last, so the native selection outlives the base class cleanup.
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
