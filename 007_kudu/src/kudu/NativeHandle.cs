/*
 * Holds a pointer to a native shared object and hands it once to mFinalizeHelper.PostFinalize280,
 * on either the disposing or the non-disposing path. An operator exposes the pointer through
 * Module1.dbqj.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu {

	internal unsafe class NativeHandle : IDisposable {

		private unsafe std.SharedObject*                   mSharedPtr;
		private readonly                              FinalizeHelper mFinalizeHelper;

		private void OnDispose() {
			OnFinalize();
		}

		private unsafe void OnFinalize() {
			// Clearing the field after the hand-off means repeated calls pass the pointer on at
			// most once.
			if (this.mSharedPtr != null) {
				this.mFinalizeHelper.PostFinalize280(this.mSharedPtr);
				this.mSharedPtr = null;
			}
		}

		#region Dispose
		[SpecialName]
		public static unsafe global::SFBProvider.SFBProviderWrapper* op_MemberSelection(NativeHandle e) {
			return Module1.dbqj((std.SharedObjectBase*)e.mSharedPtr);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing) {
			// code which is executed in response to Disposal or Finalization.
			if (isDisposing) {
				// The finally still disposes mFinalizeHelper if OnDispose throws.
				try {
					this.OnDispose();
				} finally {
					((IDisposable)this.mFinalizeHelper).Dispose();
				}
			} else {
				// This path hands off the pointer but leaves mFinalizeHelper undisposed.
				this.OnFinalize();
			}
		}

		/// <summary>
		///     Performs this type's usual Disposal tasks.
		/// </summary>
		public void Dispose() {
			this.Dispose(true);
			// After explicit disposal, finalization is no longer needed for this object.
			GC.SuppressFinalize(this);
		}
		#endregion

	}
}
