/*
 * Provides one lazily created instance that owns a CallEntryModel between Load and Unload. Load
 * calls Module1.a with the result of Module1.s() and then creates the model. Unload calls
 * Module1.b with Module1.s(), disposes the model if one exists and clears the field, so
 * callEntryModel is null before the first Load and after each Unload. Because the constructor is
 * private, Instance is the only way to get an object.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public partial class Loader : IDisposable
    {
        /// <remarks />
        private static kudu.viewModel.Loader instance;
        /// <remarks />
        private kudu.viewModel.CallEntryModel callEntry;

        /// <remarks />
        private void OnDispose()
        {
            // Both disposal paths share the empty OnFinalize body.
            OnFinalize();
        }

        /// <remarks />
        private void OnFinalize()
        {
        }

        /// <remarks />
        public static kudu.viewModel.Loader Instance
        {
            /// <remarks />
            get
            {
                // The instance is created on first access and reused afterwards; nothing in this
                // class resets the field, so Instance returns the same object even after it has
                // been disposed.
                if (instance == null)
                {
                    instance = new kudu.viewModel.Loader();
                }
                return instance;
            }
        }

        /// <remarks />
        public unsafe void Load()
        {
            // The Module1 call runs before a new CallEntryModel is assigned to callEntry.
            Module1.a(Module1.s());
            callEntry = new kudu.viewModel.CallEntryModel();
        }

        /// <remarks />
        public unsafe void Unload()
        {
            Module1.b(Module1.s());
            // The model is disposed through IDisposable only when one exists, so calling Unload
            // before any Load, or a second time, only makes the Module1 call.
            IDisposable disposable = callEntry;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Cleared so that callEntryModel returns null after unloading instead of a disposed
            // model.
            callEntry = null;
        }

        /// <remarks />
        public kudu.viewModel.CallEntryModel callEntryModel
        {
            /// <remarks />
            get
            {
                // Null until Load runs, and null again after Unload.
                return callEntry;
            }
        }

        /// <remarks />
        private Loader()
        {
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Neither path calls Unload or releases anything; both end in the empty hook.
            if (disposing)
            {
                this.OnDispose();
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
            // Stops the finalizer from running after an explicit disposal.
            System.GC.SuppressFinalize(this);
        }

        /// <remarks />
        ~Loader()
        {
            Dispose(false);
        }
    }
}
