/*
 * Owns a native transaction shared pointer used by Transaction. It copies the pointer out through
 * GetNativeRef and offers a member-selection operator yielding a native Transaction pointer via
 * Module1.cxxm. Dispose or finalization hands the pointer to mFinalizeHelper and then nulls it.
 */
using System.Runtime.InteropServices;

namespace kudu
{
    internal class TransactionHandle : System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; null after OnFinalize.
        /// </summary>
        private unsafe std.TransactionSharedPtr* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // Nulling right after hand-off keeps a repeated call from passing the same pointer
            // twice.
            mFinalizeHelper.PostFinalize003(mSharedPtr);
            mSharedPtr = null;
        }

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.TransactionSharedPtr* GetNativeRef(std.TransactionSharedPtr* storage)
        {
            // Copies from mSharedPtr as it stands, which is null after disposal.
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose also disposes mFinalizeHelper, in finally, so it runs even if the
            // release throws.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Reads e.mSharedPtr directly, so e must be non-null; the cast views it as a
        /// TransactionBase before conversion.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe draretix.Transaction* op_MemberSelection(TransactionHandle e)
        {
            return Module1.cxxm((std.TransactionBase*)e.mSharedPtr);
        }
    }
}
