/*
 * Wraps a native holder, reads an integer response code through it, and disposes the holder on an
 * explicit Dispose. The class has no finalizer, so an instance that is never disposed never runs
 * this cleanup.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class OutgoingReferSuccessInfo : IDisposable
    {
        /// <remarks />
        private readonly ReferSuccessNativeHolder native;

        /// <remarks />
        unsafe public int getResponseCode()
        {
            // Each call reads the code afresh through the holder's native object; nothing is
            // cached in a field.
            return Module1.a(ReferSuccessNativeHolder.NativeOf(this.native));
        }

        /// <remarks />
        public void OutgoingReferSuccessInfo_destructor()
        {
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // With no finalizer, disposing is false only if a derived class calls Dispose(false),
            // and in that case nothing happens.
            if (disposing)
            {
                try
                {
                    // The empty hook runs before the holder, which is disposed in finally so that
                    // it is reached even if the hook throws.
                    this.OutgoingReferSuccessInfo_destructor();
                }
                finally
                {
                    ((IDisposable)this.native).Dispose();
                }
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
