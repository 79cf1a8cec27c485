/*
 * Creates a native service and keeps an observable collection of speed-dial items behind a
 * read-only wrapper, so callers see changes but cannot edit the list. One stored callback pointer
 * is handed to a FinalizeHelper during cleanup. Explicit Dispose releases that pointer, then
 * disposes the helper, then the native holder, in that order; the finalizer releases only the
 * pointer.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu
{
    /// <remarks />
    public class SpeedDialBLFService : IDisposable
    {
        /// <remarks />
        private readonly SpeedDialBLFServiceNativeHolder native;
        /// <remarks />
        private ObservableCollection<kudu.SpeedDialBLFItem> speedDialItems;
        /// <remarks />
        private ReadOnlyObservableCollection<kudu.SpeedDialBLFItem> readOnlySpeedDialItems;
        /// <remarks />
        private SpeedDialBLFService.NativeCallback nativeCallback;
        /// <remarks />
        private unsafe afx* nativeCallbackThunk;
        /// <remarks />
        private readonly FinalizeHelper finalizeHelper;

        internal unsafe SpeedDialBLFService()
        {
            // The helper exists before the native service is created, so OnFinalize can use it
            // even if a later step of the constructor throws.
            this.finalizeHelper = new FinalizeHelper();
            this.native = NativeObjectHolder.Hold<SpeedDialBLFServiceNativeHolder>(Module1.CreateService());
            // The read-only wrapper is built over this same collection, so every later add or
            // remove on speedDialItems shows through SpeedDialItems and raises its change events.
            this.speedDialItems = new ObservableCollection<kudu.SpeedDialBLFItem>();
            this.readOnlySpeedDialItems = new ReadOnlyObservableCollection<kudu.SpeedDialBLFItem>(this.speedDialItems);
        }

        /// <remarks />
        private void OnDispose()
        {
            // Explicit disposal runs the same pointer cleanup as finalization.
            OnFinalize();
        }

        /// <remarks />
        unsafe private void OnFinalize()
        {
            // The pointer is passed to the helper and the field is then nulled, so a repeated call
            // passes null.
            this.finalizeHelper.PostFinalize333(this.nativeCallbackThunk);
            this.nativeCallbackThunk = null;
        }

        /// <remarks />
        public ReadOnlyObservableCollection<kudu.SpeedDialBLFItem> SpeedDialItems
        {
            /// <remarks />
            get
            {
                // Always returns the single wrapper built in the constructor, so callers who keep
                // a reference to it go on seeing updates.
                return this.readOnlySpeedDialItems;
            }
        }

        /// <remarks />
        internal delegate void NativeCallback();

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // On the explicit path the pointer is cleaned up first, then the helper is disposed,
            // then the native holder. Each later step sits in a finally, so it runs even if the
            // one before it throws.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.finalizeHelper).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)this.native).Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                // The finalizer path hands over the pointer only and disposes neither the helper
                // nor the holder.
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
        ~SpeedDialBLFService()
        {
            Dispose(false);
        }
    }
}
