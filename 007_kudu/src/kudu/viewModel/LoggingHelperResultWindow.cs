using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="LoggingHelperResultWindow"/>.
    /// </summary>
    public class LoggingHelperResultWindow : AbstractWindowModel, INativeRefProvider02
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeLoggingHelperResultHandle mNativePtr;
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
            public virtual unsafe std.NativeLoggingHelperResultStorage* GetNativeRef(std.NativeLoggingHelperResultStorage* storage)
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
                // The ordering is own release, then the base, then the native handle last, each
                // guarded by finally.
                if (disposing)
                {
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
                                // The handle is disposed last and only when disposing.
                                this.mNativePtr.Dispose();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // The finalizer path releases only local state and the base.
                            ReleaseNative();
                        }
                        finally
                        {
                            base.Dispose(false);
                        }
                    }
                }
            }

    public class LoggingHelperResultWindowDescriptor
    {
    }
    }
