/*
 * Managed tag that delegates native access to the kudu.TagHandle it holds. GetNativeRef passes
 * straight through to the handle. Dispose(true) disposes the handle after the empty OnDispose. The
 * finalizer path leaves the handle alone.
 */
using System.Runtime.InteropServices;
using msclr;
using System;
using System.Windows.Markup;

namespace Client.contacts
{
    public class Tag : ITag, System.IDisposable
    {
        /// <summary>
        /// Owned handle; only the disposing path of Dispose disposes it.
        /// </summary>
        private readonly kudu.TagHandle mNativePtr;


        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }
        private void init()
        {
        }
        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.TagSharedPtr* GetNativeRef(std.TagSharedPtr* storage)
        {
            // The handle copies its own shared pointer into the caller's storage.
            return mNativePtr.GetNativeRef(storage);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    // The handle runs its own release steps. It is disposed in finally, so it is
                    // released even if OnDispose throws.
                    mNativePtr.Dispose();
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
