/*
 * Builds on AbstractModel and adds its own native holder. Explicit disposal runs the shared
 * cleanup hook, then the base class's disposal, then disposes the holder; finalization runs the
 * hook and then the base class's finalize path.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectServiceSetupModel : AbstractModel, IConnectServiceSetupModel
    {
        /// <remarks />
        private readonly ConnectServiceSetupNativeHolder native;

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
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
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
                        // The holder is disposed in the innermost finally, after the base cleanup,
                        // even when the hook or the base throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.native).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    this.OnFinalize();
                }
                finally
                {
                    // Runs in finally, so the base class gets its finalize call even if the hook
                    // throws.
                    base.Dispose(false);
                }
            }
        }
    }
}
