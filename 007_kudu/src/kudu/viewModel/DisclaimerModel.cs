/*
 * View model for the disclaimer page, owning a BoolEventListener. Explicit disposal runs
 * FreeUnmanaged, then the base model's Dispose, then the listener's. Each step sits in its own
 * finally, so a throw in one still lets the rest run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu.viewModel
{
    /// <summary>
    /// 免责声明页面模型
    /// </summary>
    public class DisclaimerModel : AbstractModel
    {
        /// <summary>
        /// Released only on the explicit dispose path, after the base model has been disposed.
        /// </summary>
        private readonly BoolEventListener _acceptedEventListener;

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private void FreeUnmanaged()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The listener is a managed object, so it is disposed only when disposing is true,
            // never from finalization.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)_acceptedEventListener).Dispose();
                    }
                }
            }
            else
            {
                // FreeUnmanaged runs before the base class is told to release, matching the order
                // of the disposing path.
                try
                {
                    FreeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
