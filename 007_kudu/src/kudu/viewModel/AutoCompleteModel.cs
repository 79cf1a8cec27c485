/*
 * Auto-complete view model that holds an AutoCompleteNativeHandle and forwards GetNativeRef to it.
 * Dispose(true) runs the empty local cleanup, then base.Dispose(true), then disposes the handle in
 * a finally. When the object is only finalized, the handle is left to its own finalizer.
 */
using System.Runtime.ExceptionServices;
using Client.contacts;

namespace kudu.viewModel
{
    public class AutoCompleteModel : AbstractModel, IAutoCompleteViewModel
    {
        private readonly AutoCompleteNativeHandle mNativePtr;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
        }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.AutoCompleteSharedPtr* GetNativeRef(std.AutoCompleteSharedPtr* storage)
        {
            return mNativePtr.GetNativeRef(storage);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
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
                        // In a finally, so the handle is disposed even if base.Dispose throws.
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
