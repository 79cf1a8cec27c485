/*
 * Wraps a native dialling-options object held in an UnmanagedHandle and follows the standard
 * dispose pattern. An explicit Dispose releases the handle. The finalizer path only calls
 * FreeUnmanaged, which has nothing to release here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu
{
    /// <summary>
    /// 拨号选项
    /// </summary>
    public class ConnectPbxDiallingOptions : IDisposable
    {
        /// <summary>
        /// Owned by this instance and released only on the explicit dispose path, never from the
        /// finalizer.
        /// </summary>
        private readonly UnmanagedHandle _handle;

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private void FreeUnmanaged()
        {
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // True only when called from Dispose(); the handle is a managed object that may
            // already be finalized when the finalizer runs.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    ((IDisposable)_handle).Dispose();
                }
            }
            else
            {
                this.FreeUnmanaged();
            }
        }

        ~ConnectPbxDiallingOptions()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
