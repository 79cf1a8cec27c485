/*
 * Wraps a native feedback entry in an UnmanagedHandle and follows the standard dispose pattern. An
 * explicit Dispose releases the handle. The finalizer path calls only FreeUnmanaged, which has
 * nothing to release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu
{
    /// <summary>
    /// 提交问题反馈条目
    /// </summary>
    public class FeedbackItem : IDisposable
    {
        /// <summary>
        /// Owned by this item and released only when Dispose is called explicitly.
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
            // The handle is disposed in a finally block so it is released even if DisposeManaged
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

        ~FeedbackItem()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Once the handle is released, the finalizer has nothing more to do.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
