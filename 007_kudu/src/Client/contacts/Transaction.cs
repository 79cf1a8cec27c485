/*
 * Managed transaction wrapper that delegates native access to a kudu.TransactionHandle.
 * GetNativeRef passes through to the handle. Dispose(true) disposes mFinalizeHelper and then the
 * handle in nested finally blocks. The finalizer path does nothing, since OnFinalize is empty.
 */
using System.Runtime.InteropServices;
using msclr;
using System;

namespace Client.contacts
{
    public class Transaction : ITransaction, System.IDisposable
    {
        /// <summary>
        /// Owned handle; disposed only on the explicit dispose path.
        /// </summary>
        private readonly kudu.TransactionHandle mNativePtr;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }
        private void init()
        {
        }
        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.TransactionSharedPtr* GetNativeRef(std.TransactionSharedPtr* storage)
        {
            // The handle copies its shared pointer into the storage the caller supplies.
            return mNativePtr.GetNativeRef(storage);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    // The nested finally makes sure the handle is disposed even if disposing
                    // mFinalizeHelper throws.
                    try
                    {
                        mFinalizeHelper.Dispose();
                    }
                    finally
                    {
                        mNativePtr.Dispose();
                    }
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
    }
}
