using System;

namespace kudu
{
    /// <summary>
    /// Native backing for <see cref="viewModel.FindContactWindowModel"/>.
    /// </summary>
    internal class NativeFindContactHandle : IDisposable
    {
        /// <summary>
        /// Pointer to the native shared state.
        /// </summary>
        private unsafe std.NativeFindContactStorage* mSharedPtr;
        /// <summary>
        /// Releases the native shared state.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;

        private void ReleaseAll()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize172(mSharedPtr);
            mSharedPtr = null;
        }

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeFindContactStorage* GetNativeRef(std.NativeFindContactStorage* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    this.mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
