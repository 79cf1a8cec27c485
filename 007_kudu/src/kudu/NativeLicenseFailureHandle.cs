using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.LicenseFailureWindowModel"/>.
    /// </summary>
    internal class NativeLicenseFailureHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeLicenseFailureStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeLicenseFailureHandle()
        {
            // The finalizer routes the native release through FinalizeHelper.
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
            // The failure storage is released through the helper on both dispose paths.
            mFinalizeHelper.PostFinalize177(mSharedPtr);
        }
        /// <summary>
        /// Resolve a member of <see cref="model.ILicenseFailureWindowModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeLicenseFailureHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.ILicenseFailureWindowModel* op_MemberSelection(NativeLicenseFailureHandle e)
        {
            // The same pointer is reinterpreted as the model storage type the accessor expects.
            model.ILicenseFailureWindowModel* result = Module1.GetLicenseFailureWindowModel((std.NativeLicenseFailureModelStorage*)e.mSharedPtr);
            return result;
        }
        #region Protected Methods
        /// <summary>
        /// Dispose this <see cref="NativeLicenseFailureHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper itself is disposed only from Dispose.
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
            /// Releases all resources used by this <see cref="NativeLicenseFailureHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after a successful Dispose(true).
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
