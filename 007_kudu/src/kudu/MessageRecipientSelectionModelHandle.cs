/*
 * Owns a native shared pointer to a recipient selection. It exposes the selection model interface
 * through op_MemberSelection, and GetNativeRef copies the pointer into storage the caller
 * provides. Both Dispose and the finalizer post the pointer to the FinalizeHelper and clear it,
 * and the helper itself is disposed only on the explicit path.
 */
namespace kudu
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	internal class MessageRecipientSelectionModelHandle : IDisposable
	{
		
		private unsafe std.NativeMessageRecipientSelection* mSharedPtr;
		
		private readonly FinalizeHelper mFinalizeHelper;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			this.mFinalizeHelper.PostFinalize196(mSharedPtr);
			mSharedPtr = null;
		}
		
		[SpecialName()]
		public static unsafe model.IMessageRecipientSelectionModel* op_MemberSelection(MessageRecipientSelectionModelHandle e)
		{
			// The field is cast to the native model type for Module1.dagx; once disposed, null is
			// passed.
			return Module1.dagx(((std.NativeMessageRecipientSelectionModel*)(e.mSharedPtr)));
		}
		
		/// <summary>
		/// Copies the native shared pointer this handle owns into the caller's storage.
		/// </summary>
		internal unsafe std.NativeMessageRecipientSelection* GetNativeRef(std.NativeMessageRecipientSelection* storage)
		{
			// mSharedPtr is not changed here, so this handle still hands its pointer to the helper
			// on disposal.
			return Module1.CopySharedPtr(storage, mSharedPtr);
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
					// In a finally block so the helper is disposed even when OnDispose throws.
					this.mFinalizeHelper.Dispose();
				}
			}
			else
			{
				this.OnFinalize();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
