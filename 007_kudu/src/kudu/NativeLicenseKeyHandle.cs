using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.LicenseKeyModel"/>.
    /// </summary>
    internal unsafe class NativeLicenseKeyHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeLicenseKeyModelStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeLicenseKeyHandle()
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
            // The license key storage is released through the helper on both dispose paths.
            mFinalizeHelper.PostFinalize179(mSharedPtr);
        }
        /// <summary>
        /// Resolve a member of <see cref="model.ILicenseKeyModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeLicenseKeyHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.ILicenseKeyModel* op_MemberSelection(NativeLicenseKeyHandle e)
        {
            // The same native pointer is viewed as the view-model storage the accessor takes.
            model.ILicenseKeyModel* result = Module1.GetLicenseKeyModel((std.NativeLicenseKeyViewModelStorage*)e.mSharedPtr);
            return result;
        }
        #region Protected Methods
        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeLicenseKeyModelStorage* GetNativeRef(std.NativeLicenseKeyModelStorage* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        /// <summary>
        /// Dispose this <see cref="NativeLicenseKeyHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper is disposed only when called from Dispose, not from the finalizer.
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
            /// Releases all resources used by this <see cref="NativeLicenseKeyHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after an explicit dispose succeeds.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
