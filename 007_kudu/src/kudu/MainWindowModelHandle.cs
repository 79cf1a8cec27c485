/*
 * Owns a native shared pointer to the main window model and lets callers reach the model interface
 * through op_MemberSelection. Dispose and the finalizer both pass the pointer to the
 * FinalizeHelper and null it, and only an explicit Dispose also disposes the helper.
 */
namespace kudu
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	
	
	internal class MainWindowModelHandle : IDisposable
	{
		
		private unsafe std.NativeSharedPointerDeleter* mSharedPtr;
		
		private readonly FinalizeHelper mFinalizeHelper;
		
		private void OnDispose()
		{
			this.OnFinalize();
		}
		
		private unsafe void OnFinalize()
		{
			this.mFinalizeHelper.PostFinalize187(mSharedPtr);
			mSharedPtr = null;
		}
		
		[SpecialName()]
		public static unsafe model.IMainWindowModel* op_MemberSelection(MainWindowModelHandle e)
		{
			// The stored pointer is cast to the native model type before it goes to Module1.dafe.
			// After disposal mSharedPtr is null, and that null is what gets passed.
			return Module1.dafe(((std.NativeMainWindowModel*)(e.mSharedPtr)));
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
