/*
 * Wraps a native E911 address entry in an UnmanagedHandle and inherits change notification from
 * NotifyingItem. An explicit Dispose releases the handle. The finalizer path calls only
 * FreeUnmanaged, which has nothing to release.
 */
using System;
using System.Runtime.ExceptionServices;

namespace kudu
{
    /// <summary>
    /// E911地址条目
    /// </summary>
    public class E911AddressItem : NotifyingItem, IDisposable
    {
        /// <summary>
        /// Owned by this item and released only on the explicit dispose path.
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
            // The handle is disposed in a finally block, so it is released even if DisposeManaged
            // throws.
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

        ~E911AddressItem()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization avoids a second pass once the handle is gone.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
