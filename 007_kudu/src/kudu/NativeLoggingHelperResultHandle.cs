using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.LoggingHelperResultWindow"/>.
    /// </summary>
    internal class NativeLoggingHelperResultHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeLoggingHelperResultStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeLoggingHelperResultHandle()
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
            // The result storage is released through the helper on both dispose paths.
            mFinalizeHelper.PostFinalize183(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Resolve a member of <see cref="model.ILoggingHelperResultWindow"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeLoggingHelperResultHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.ILoggingHelperResultWindow* op_MemberSelection(NativeLoggingHelperResultHandle e)
        {
            // The same pointer is reinterpreted as the model storage the accessor expects.
            return Module1.GetLoggingHelperResultWindow((std.NativeLoggingHelperModelStorage*)e.mSharedPtr);
        }
        #region Protected Methods
        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeLoggingHelperResultStorage* GetNativeRef(std.NativeLoggingHelperResultStorage* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        /// <summary>
        /// Dispose this <see cref="NativeLoggingHelperResultHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper is disposed only on the explicit path.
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
            /// Releases all resources used by this <see cref="NativeLoggingHelperResultHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only after a successful dispose.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
