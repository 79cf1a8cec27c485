/*
 * Defines the sign-in StatusMessageEnum and wraps a native holder. The values run from NoMessage
 * (0) and SigningIn (1) through the results SignInNoError (2) to SignInResultEmailNotValidated
 * (6), with SignInValidationEmailSent (7) last; all numbers are explicit. Explicit disposal runs
 * the shared hook, then the base disposal, then disposes the holder; finalization runs the hook
 * and then the base finalize path.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectSignInModel : AbstractModel, IConnectSignInModel
    {
        /// <remarks />
        public enum StatusMessageEnum
        {
            /// <remarks />
            SignInValidationEmailSent = 7,
            /// <remarks />
            SignInResultEmailNotValidated = 6,
            /// <remarks />
            SignInResultAuthFailed = 5,
            /// <remarks />
            SignInResultFailed = 4,
            /// <remarks />
            SignInResultCanceled = 3,
            /// <remarks />
            SignInNoError = 2,
            /// <remarks />
            SigningIn = 1,
            /// <remarks />
            NoMessage = 0,
        };

        /// <remarks />
        private readonly ConnectSignInNativeHolder native;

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
