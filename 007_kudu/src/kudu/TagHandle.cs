/*
 * Owns a native tag shared pointer used by Tag. It offers a member-selection operator that yields
 * a native Tag pointer via Module1.cxqa, and it copies the shared pointer out through
 * GetNativeRef. Dispose or finalization hands the pointer to mFinalizeHelper and nulls it.
 */
using System.Runtime.InteropServices;

namespace kudu
{
    internal class TagHandle : System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; null once OnFinalize has run.
        /// </summary>
        private unsafe std.TagSharedPtr* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // Cleared straight after hand-off, so a later GetNativeRef or operator call sees null.
            mFinalizeHelper.PostFinalize008(mSharedPtr);
            mSharedPtr = null;
        }

        /// <summary>
        /// Reads e.mSharedPtr without a check, so e must not be null.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe draretix.Tag* op_MemberSelection(TagHandle e)
        {
            return Module1.cxqa((std.TagBase*)e.mSharedPtr);
        }

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.TagSharedPtr* GetNativeRef(std.TagSharedPtr* storage)
        {
            // Copies the owned pointer into caller storage through Module1.CopySharedPtr; the copy
            // comes from whatever mSharedPtr currently holds.
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // mFinalizeHelper is disposed in finally after releasing the pointer; finalization
            // only releases.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
