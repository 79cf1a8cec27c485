using System;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provide a native connection back to the WPF window representing <see cref="LicenseKeyModel"/>.
    /// </summary>
    public class LicenseKeyModel : AbstractModel, ILicenseKeyViewContract
        {
            /// <summary>
            /// Pointer to our unmanaged counterpart.
            /// </summary>
            private readonly NativeLicenseKeyHandle mNativePtr;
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
            public virtual unsafe std.NativeLicenseKeyModelStorage* GetNativeRef(std.NativeLicenseKeyModelStorage* storage)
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
                // The ordering is own release, then the base, then the native handle last under
                // nested finally blocks.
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
                                // The handle is disposed last and only on the explicit path; on
                                // the finalizer path it finalizes itself.
                                this.mNativePtr.Dispose();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // A finalizer must not touch mNativePtr, so only local state and the
                            // base are released here.
                            ReleaseNative();
                        }
                        finally
                        {
                            base.Dispose(false);
                        }
                    }
                }

            /// <summary>
            /// Reasons why a license key is not valid.
            /// </summary>
            public enum InvalidLicenseCode : int
            {
                /// <summary>
                /// The values are fixed int codes. Keep the numbers stable, because the native side
                /// may exchange them as plain integers.
                /// </summary>
                LicenseNotFound = 0,
                LicenseNotInBrand = 1,
                LicenseNotAvailable = 2,
                LicenseRevoked = 3,
                LicenseExpired = 4,
                LicenseRevokedByClient = 5,
                LicenseTrialExpired = 6,
                LicenseSubscriptionExpired = 7,
            }
            }
        }
