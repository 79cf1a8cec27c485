using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.LoginWindowModel"/>.
    /// </summary>
    internal class NativeLoginWindowHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeObjectDeleter* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeLoginWindowHandle()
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
            // The native shared state is released through the helper on both dispose paths.
            mFinalizeHelper.PostFinalize185(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Resolve a member of <see cref="model.ILoginWindowModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeLoginWindowHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.ILoginWindowModel* op_MemberSelection(NativeLoginWindowHandle e)
        {
            // The same pointer is reinterpreted as the login view-model storage the accessor
            // expects.
            return Module1.GetLoginWindowModel((std.NativeLoginViewModelStorage*)e.mSharedPtr);
        }
        #region Protected Methods
        /// <summary>
        /// Dispose this <see cref="NativeLoginWindowHandle"/>.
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
            /// Releases all resources used by this <see cref="NativeLoginWindowHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after explicit disposal completes.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
