using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="FindContactWindowModel"/>.
    /// </summary>
    public class FindContactWindowModel : AbstractWindowModel, IFindContactViewContract
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeFindContactHandle mNativePtr;
            /// <summary>
            /// Do the finalization of our direct resources.
            /// </summary>
            private void ReleaseAll()
            {
                ReleaseNative();
            }
            
            /// <summary>
            /// Do additional finalization of our direct resources.
            /// </summary>
            private void ReleaseNative()
                {
                }
    
            /// <summary>
            /// Copies the native shared pointer behind this object into the caller's storage.
            /// </summary>
            public virtual unsafe std.NativeFindContactStorage* GetNativeRef(std.NativeFindContactStorage* storage)
            {
                return mNativePtr.GetNativeRef(storage);
            }

            /// <summary>
            /// Dispose of the things we must.
            /// </summary>
            /// <param name="disposing">
            /// True if invoked from <see cref="IDisposable.Dispose"/>, false if invoked from finalizer.
            /// </param>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // Both branches share one shape: this class's own release runs first, then the
                // base, and the native handle is disposed last inside a finally, so a throw in
                // either earlier step still frees the handle.
                if (disposing)
                {
                        // Nested try/finally keeps each later step running even if an earlier one
                        // throws; only the last exception escapes to the caller.
                        try
                        {
                            ReleaseAll();
                        }
                        finally
                        {
                            try
                            {
                                base.Dispose(true);
                            }
                            finally
                            {
                                // Only the disposing path touches mNativePtr, because from a
                                // finalizer that handle may already have been finalized on its
                                // own.
                                this.mNativePtr.Dispose();
                            }
                        }
                    }
                    else
                    {
                        // From a finalizer only this class's own native state and the base are
                        // released; other managed objects are left to their own finalizers.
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

    public class FindContactWindowModelDescriptor
    {
    }
        }
