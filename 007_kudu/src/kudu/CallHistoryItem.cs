/*
 * Holds a call's CallInfo alongside a native holder, and disposing the item through the public
 * Dispose releases that holder.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace kudu
{
    public partial class CallHistoryItem : IEquatable<CallHistoryItem>, IDisposable
    {
		private readonly CallHistoryItemNativeHolder mNativePtr;

		private CallInfo mCallInfo;

		public CallInfo Info
		{
			get
			{
				return mCallInfo;
			}
		}

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block disposes mNativePtr even after the early return or if
				// DisposeManaged throws.
				try
				{
					DisposeManaged();
					return;
				}
				finally
				{
					((IDisposable)mNativePtr).Dispose();
				}
			}
			DisposeUnmanaged();
		}

		public void Dispose()
		{
			Dispose(true);
			// Cleanup has already run, so the finalizer is skipped.
			GC.SuppressFinalize(this);
		}
    }
}
