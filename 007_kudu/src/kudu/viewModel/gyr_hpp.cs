using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="LicenseFailureWindowModel"/>.
    /// </summary>
    public class LicenseFailureWindowModel : AbstractWindowModel
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeLicenseFailureHandle mNativePtr;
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
                // The ordering is own release, then the base, then the native handle last; finally
                // blocks keep the later steps running if an earlier one throws.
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
                                // The handle is disposed last and never from the finalizer.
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

            /// <summary>
            /// Kinds of license failure.
            /// </summary>
            public enum TypeEnum : int
            {
                /// <summary>
                /// These are fixed int codes starting at 0. Reordering them would change the values
                /// the native side may send.
                /// </summary>
                Expired = 0,
                Unreachable = 1,
                BadData = 2,
                AuthFailed = 3,
                GenericError = 4,
                RemoteReject = 5,
                EmbeddedCertFailure = 6,
            }
            }

    public class LicenseFailureWindowModelDescriptor
    {
    }
        }
