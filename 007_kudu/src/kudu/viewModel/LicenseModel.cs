using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="LicenseModel"/>.
    /// </summary>
    public class LicenseModel : AbstractWindowModel
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeLicenseHandle mNativePtr;
            /// <summary>
            /// The license keys shown by the window.
            /// </summary>
            private System.Collections.ObjectModel.ObservableCollection<LicenseKeyModel> mLicenseKeys;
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
                // The ordering is own release, then the base, then the native handle last;
                // mLicenseKeys is not disposed here.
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
                                // The handle is disposed last, so the base can still reach native
                                // state during its own dispose.
                                this.mNativePtr.Dispose();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // The finalizer path never touches mNativePtr.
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
