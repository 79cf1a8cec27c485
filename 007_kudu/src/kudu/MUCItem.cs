/*
 * Wraps a native holder and releases it through the dispose pattern. Explicit Dispose runs the
 * shared cleanup hook and then disposes the holder, while the finalizer runs only the hook.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class MUCItem : IDisposable
    {
        /// <remarks />
        private readonly MUCItemNativeHolder native;

        /// <remarks />
        private void OnDispose()
        {
            // Explicit disposal and finalization share the same cleanup body, which is empty.
            OnFinalize();
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If this throws, the finally block still disposes the holder.
                    this.OnDispose();
                }
                finally
                {
                    ((IDisposable)this.native).Dispose();
                }
            }
            else
            {
                this.OnFinalize();
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once disposal has run explicitly.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~MUCItem()
        {
            Dispose(false);
        }
    }
}
