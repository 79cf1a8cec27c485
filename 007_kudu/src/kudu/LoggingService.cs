/*
 * Owns a native service object that the internal constructor creates and wraps in a holder; an
 * explicit Dispose disposes that holder. LogLevel defines the levels None (0), Critical (1), Error
 * (2), Warning (3), Info (4), Debug (5) and MaxDetails (6), in that order.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class LoggingService : IDisposable
    {
        /// <remarks />
        private readonly LoggingServiceNativeHolder native;

        /// <summary>
        /// The constructor is internal, so instances can only be created inside this assembly.
        /// </summary>
        internal unsafe LoggingService()
        {
            // The result of the creation call is wrapped at once in a holder, which this class
            // disposes later in Dispose(true).
            this.native = NativeObjectHolder.Hold<LoggingServiceNativeHolder>(Module1.CreateService());
        }

        /// <remarks />
        private void OnDispose()
        {
            OnFinalize();
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        public enum LogLevel
        {
            /// <remarks />
            Debug = 5,
            /// <remarks />
            Error = 2,
            /// <remarks />
            MaxDetails = 6,
            /// <remarks />
            Info = 4,
            /// <remarks />
            Warning = 3,
            /// <remarks />
            Critical = 1,
            /// <remarks />
            None = 0,
        };

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The cleanup hook runs first and the holder is disposed in finally, so the
                    // holder is disposed even if the hook throws.
                    this.OnDispose();
                }
                finally
                {
                    ((IDisposable)this.native).Dispose();
                }
            }
            else
            {
                // The finalizer path leaves the holder alone and runs only the empty hook.
                this.OnFinalize();
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running after an explicit disposal.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~LoggingService()
        {
            Dispose(false);
        }
    }
}
