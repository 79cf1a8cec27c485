using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="FirstRunImportWindowModel"/>.
    /// </summary>
    public class FirstRunImportWindowModel : AbstractWindowModel
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeFirstRunImportHandle mNativePtr;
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
            /// Dispose of the things we must.
            /// </summary>
            /// <param name="disposing">
            /// True if invoked from <see cref="IDisposable.Dispose"/>, false if invoked from finalizer.
            /// </param>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                // The ordering is the same as in the other window models: own release, then the
                // base, then the native handle last under finally.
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
                                // The native handle goes last, so the base dispose still sees a
                                // live native counterpart.
                                this.mNativePtr.Dispose();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // The finalizer path never touches mNativePtr; that handle has its own
                            // finalizer.
                            ReleaseNative();
                        }
                        finally
                        {
                            base.Dispose(false);
                        }
                    }
                }
            }

    public class FirstRunImportWindowModelDescriptor
    {
    }
        }
