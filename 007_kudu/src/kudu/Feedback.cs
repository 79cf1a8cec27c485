/*
 * Wraps a native holder object and exposes a read-only list of feedback items. Disposal follows
 * the standard dispose pattern: explicit Dispose runs the managed cleanup hook and then disposes
 * the holder, while the finalizer runs only the cleanup hook. The holder is disposed only on the
 * explicit path.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu
{
    /// <remarks />
    public class Feedback : IDisposable
    {
        /// <remarks />
        private readonly FeedbackNativeHolder native;
        /// <remarks />
        private ReadOnlyCollection<FeedbackItem> items;

        /// <remarks />
        private void OnDispose()
        {
            // Explicit disposal reuses the finalize-time cleanup, so any release work placed in
            // OnFinalize covers both paths.
            OnFinalize();
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        public ReadOnlyCollection<kudu.FeedbackItem> Items
        {
            /// <remarks />
            get
            {
                // Callers get the stored collection itself; ReadOnlyCollection stops them from
                // adding or removing items through it.
                return this.items;
            }
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The holder is disposed in the finally block, so it is released even if
                    // OnDispose throws.
                    this.OnDispose();
                }
                finally
                {
                    ((IDisposable)this.native).Dispose();
                }
            }
            else
            {
                // The finalizer path leaves the holder alone, because other managed objects may
                // already have been finalized at that point.
                this.OnFinalize();
            }
        }

        /// <remarks />
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit dispose keeps the finalizer from running
            // the cleanup a second time.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~Feedback()
        {
            Dispose(false);
        }
    }
}
