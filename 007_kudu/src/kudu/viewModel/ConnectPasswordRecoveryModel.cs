/*
 * Defines StatusMessageEnum for password recovery and password reset and wraps a native holder.
 * Values 1 to 7 name recovery states and errors, 8 to 13 name reset states and errors, and 14
 * marks a recovery email request, so the numbering does not follow one flow in order. Because
 * every value is explicit, a new member needs an unused number, not just a position. Disposal runs
 * the shared hook, then the base disposal, then disposes the holder; finalization runs the hook
 * and then the base finalize path.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectPasswordRecoveryModel : AbstractModel, IConnectPasswordRecoveryModel
    {
        /// <remarks />
        public enum StatusMessageEnum
        {
            /// <remarks />
            PasswordRecoverEmailRequested = 14,
            /// <remarks />
            PasswordResetPasswordInvalidLength = 13,
            /// <remarks />
            PasswordResetPasswordsDoNotMatch = 12,
            /// <remarks />
            PasswordResetResultFailed = 11,
            /// <remarks />
            PasswordResetResultCanceled = 10,
            /// <remarks />
            PasswordResetResultNoError = 9,
            /// <remarks />
            PasswordResetRequested = 8,
            /// <remarks />
            PasswordRecoverInvalidExtension = 7,
            /// <remarks />
            PasswordRecoverInvalidPhoneNumber = 6,
            /// <remarks />
            PasswordRecoverInvalidEmail = 5,
            /// <remarks />
            PasswordRecoverResultFailed = 4,
            /// <remarks />
            PasswordRecoverResultCanceled = 3,
            /// <remarks />
            PasswordRecoverNoError = 2,
            /// <remarks />
            PasswordRecoverRequested = 1,
            /// <remarks />
            NoMessage = 0,
        };

        /// <remarks />
        private readonly ConnectPasswordRecoveryNativeHolder native;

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
