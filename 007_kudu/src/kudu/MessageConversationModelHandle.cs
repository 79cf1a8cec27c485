/*
 * Owns a native shared pointer to one message conversation. It exposes the conversation interface
 * through op_MemberSelection and gives callers their own copy of the pointer through GetNativeRef.
 * Dispose and the finalizer both post the pointer to the FinalizeHelper and null it, and only an
 * explicit Dispose disposes the helper.
 */
namespace kudu
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	internal class MessageConversationModelHandle : IDisposable
	{
		
		private unsafe std.NativeMessageConversation* mSharedPtr;
		
		private readonly FinalizeHelper mFinalizeHelper;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			this.mFinalizeHelper.PostFinalize194(mSharedPtr);
			mSharedPtr = null;
		}
		
		[SpecialName()]
		public static unsafe model.IMessageConversationModel* op_MemberSelection(MessageConversationModelHandle e)
		{
			// The field is cast to the native model type before Module1.dagr. After disposal this
			// passes null.
			return Module1.dagr(((std.NativeMessageConversationModel*)(e.mSharedPtr)));
		}
		
		/// <summary>
		/// Copies the native shared pointer this handle owns into the caller's storage.
		/// </summary>
		internal unsafe std.NativeMessageConversation* GetNativeRef(std.NativeMessageConversation* storage)
		{
			// Returns what CopySharedPtr returns. mSharedPtr itself is left in place, so this
			// handle still posts its own pointer when disposed.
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
					// Runs even if OnDispose throws.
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
