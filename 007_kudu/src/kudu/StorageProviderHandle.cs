/*
 * Owns a native storage shared pointer and releases it through mFinalizeHelper on dispose or
 * finalization, nulling it afterwards. A member-selection operator turns the handle into a native
 * StorageProvider pointer via Module1.cxxe.
 */
using System.Runtime.InteropServices;

namespace kudu
{
    internal class StorageProviderHandle : System.IDisposable
    {
        /// <summary>
        /// Owned native shared pointer; null after OnFinalize.
        /// </summary>
        private unsafe std.StorageSharedPtr* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // Nulling right after hand-off means a repeated call passes null rather than the same
            // pointer.
            mFinalizeHelper.PostFinalize002(mSharedPtr);
            mSharedPtr = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit dispose disposes mFinalizeHelper even if releasing the pointer throws;
            // finalization only releases.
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
        /// <summary>
        /// Reads e.mSharedPtr directly, so a null e throws NullReferenceException. After disposal,
        /// the pointer passed on is null.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe draretix.StorageProvider* op_MemberSelection(StorageProviderHandle e)
        {
            return Module1.cxxe((std.StorageBase*)e.mSharedPtr);
        }
    }
}
