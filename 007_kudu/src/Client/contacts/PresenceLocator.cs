/*
 * Wraps a native locator shared pointer and keeps a PresenceData reference beside it. On dispose
 * or finalization, only the shared pointer is released, handed to mFinalizeHelper and then nulled.
 * mPresenceData is left untouched by disposal.
 */
using msclr;
using System;
using System.Runtime.InteropServices;

namespace Client.contacts
{
    public class PresenceLocator : IPresenceLocator, System.IDisposable
    {
        /// <summary>
        /// Managed PresenceData reference; this class's disposal neither disposes nor clears it.
        /// </summary>
        private PresenceData mPresenceData;
        private unsafe std.LocatorSharedPtr* mNativePtr;
        private readonly kudu.FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // The pointer is nulled right after hand-off, so a repeated call passes null.
            mFinalizeHelper.PostFinalize016(mNativePtr);
            mNativePtr = null;
        }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.LocatorSharedPtr* GetNativeRef(std.LocatorSharedPtr* storage)
        {
            // Copies whatever mNativePtr holds at the time, which is null after disposal.
            return Module1.CopySharedPtr(storage, mNativePtr);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // mFinalizeHelper is disposed in finally, so it runs even if releasing the pointer
            // throws.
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
