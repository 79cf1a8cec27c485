using System;
using System.Runtime.CompilerServices;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.InputVolumeModel"/>.
    /// </summary>
    internal class NativeInputVolumeHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeInputVolumeStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Finalize unmanaged state.
        /// </summary>
        ~NativeInputVolumeHandle()
        {
            // Finalizer work is deferred through FinalizeHelper instead of freeing directly.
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
            // The native storage is released through the helper on both the Dispose and finalizer
            // paths.
            mFinalizeHelper.PostFinalize176(mSharedPtr);
            mSharedPtr = null;
        }
        /// <summary>
        /// Resolve a member of <see cref="model.IInputVolumeModel"/>.
        /// </summary>
        /// <param name="e">Instance of <see cref="NativeInputVolumeHandle"/>.</param>
        /// <returns>A pointer to the model.</returns>
        public static unsafe model.IInputVolumeModel* op_MemberSelection(NativeInputVolumeHandle e)
        {
            // The cast reinterprets the same native pointer as the model storage type the accessor
            // expects.
            return Module1.GetInputVolumeModel((std.NativeInputVolumeModelStorage*)e.mSharedPtr);
        }
        #region Protected Methods
        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeInputVolumeStorage* GetNativeRef(std.NativeInputVolumeStorage* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        /// <summary>
        /// Dispose this <see cref="NativeInputVolumeHandle"/>.
        /// </summary>
        /// <param name="dispose">
        /// When this is set, managed resources will be disposed (in addition to unmanaged resources).
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The helper itself is disposed only on the explicit Dispose path.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This is a finally, so the helper is disposed even when the release throws.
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
            /// Releases all resources used by this <see cref="NativeInputVolumeHandle"/>.
            /// </summary>
            public void Dispose()
            {
                // Finalization is suppressed only once Dispose(true) has completed.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion
    
    }
}
