using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.LicenseModel"/>.
    /// </summary>
    internal class NativeLicenseHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeLicenseStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeLicenseHandle()
        {
            // The finalizer defers the native release through FinalizeHelper.
            ReleaseAll();
        }
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        private void ReleaseAll()
        {
            ReleaseNative();
        }
    
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // The license storage is released through the helper on both dispose paths.
            mFinalizeHelper.PostFinalize181(mSharedPtr);
        }
        /// <summary>
        /// Resolve a member of <see cref="model.ILicenseViewModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeLicenseHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.ILicenseViewModel* op_MemberSelection(NativeLicenseHandle e)
        {
            // The same pointer is viewed as the view-model storage that the accessor takes.
            model.ILicenseViewModel* result = Module1.GetLicenseViewModel((std.NativeLicenseViewModelStorage*)e.mSharedPtr);
            return result;
        }
        #region Protected Methods
        /// <summary>
        /// Dispose this <see cref="NativeLicenseHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper is disposed only when called from Dispose.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This is a finally, so the helper is disposed even if the release throws.
                    this.mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
    
    
        #endregion
    
    
            #region Public Methods
            /// <summary>
            /// Releases all resources used by this <see cref="NativeLicenseHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after Dispose(true) succeeds.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
