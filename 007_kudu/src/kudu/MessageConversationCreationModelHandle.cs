/*
 * Owns a native shared pointer to the conversation creation model and exposes the model interface
 * through op_MemberSelection. Dispose and the finalizer both hand the pointer to the
 * FinalizeHelper and clear it, and only an explicit Dispose disposes the helper as well.
 */
namespace kudu
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	internal class MessageConversationCreationModelHandle : IDisposable
	{
		
		private unsafe std.NativeMessageConversationCreationModel* mSharedPtr;
		
		private readonly FinalizeHelper mFinalizeHelper;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			this.mFinalizeHelper.PostFinalize190(mSharedPtr);
			mSharedPtr = null;
		}
		
		[SpecialName()]
		public static unsafe model.IMessageConversationCreationModel* op_MemberSelection(MessageConversationCreationModelHandle e)
		{
			// The field is cast to the native model type for Module1.dagj. Once the handle is
			// disposed, the field is null and null is passed.
			return Module1.dagj(((std.NativeMessageConversationCreationModelType*)(e.mSharedPtr)));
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
