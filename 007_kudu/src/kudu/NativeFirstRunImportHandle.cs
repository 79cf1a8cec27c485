using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.FirstRunImportWindowModel"/>.
    /// </summary>
    internal class NativeFirstRunImportHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeFirstRunImportStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeFirstRunImportHandle()
        {
            // The release is routed through FinalizeHelper so the native side does not depend on
            // finalizer ordering.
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
            // The native storage is released through the helper, and this happens on both the
            // Dispose and the finalizer paths.
            mFinalizeHelper.PostFinalize174(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Resolve a member of <see cref="model.IFirstRunImportWindowModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeFirstRunImportHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.IFirstRunImportWindowModel* op_MemberSelection(NativeFirstRunImportHandle e)
        {
            // The storage pointer is cast to the model storage type that the native accessor
            // expects; both describe the same native object.
            return Module1.GetFirstRunImportModel((std.NativeFirstRunImportModelStorage*)e.mSharedPtr);
        }
        #region Protected Methods
        /// <summary>
        /// Dispose this <see cref="NativeFirstRunImportHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // Only Dispose(true) disposes the helper; the finalizer leaves it alone, because it
            // may already have been finalized.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This sits in a finally, so the helper is disposed even if the release
                    // throws.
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
            /// Releases all resources used by this <see cref="NativeFirstRunImportHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after Dispose(true) returns normally.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
