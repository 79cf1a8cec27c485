/*
 * Defines the sign-up StatusMessageEnum and wraps a native holder. The numbers fall into stages: 1
 * to 5 cover the number check, 6 to 9 requesting a confirmation, 10 to 12 confirming, 13 to 19 the
 * sign-up itself and its field errors, and 20 and 21 mismatched passwords or emails; NoMessage is
 * 0. Because every value is explicit, a new member needs an unused number. Explicit disposal runs
 * the shared hook, then the base disposal, then disposes the holder; finalization runs the hook
 * and then the base finalize path.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectSignUpModel : AbstractModel, IConnectSignUpModel
    {
        /// <remarks />
        public enum StatusMessageEnum
        {
            /// <remarks />
            SignUpDetailsEmailsDoNotMatch = 21,
            /// <remarks />
            SignUpDetailsPasswordsDoNotMatch = 20,
            /// <remarks />
            SignUpOtherError = 19,
            /// <remarks />
            SignUpInvalidLastName = 18,
            /// <remarks />
            SignUpInvalidFirstName = 17,
            /// <remarks />
            SignUpEmailAlreadyExistsForAnotherUser = 16,
            /// <remarks />
            SignUpInvalidEmail = 15,
            /// <remarks />
            SignUpInvalidPassword = 14,
            /// <remarks />
            SigningUp = 13,
            /// <remarks />
            ConfirmationOtherError = 12,
            /// <remarks />
            ConfirmationMisMatch = 11,
            /// <remarks />
            Confirming = 10,
            /// <remarks />
            ConfirmationRequestOtherError = 9,
            /// <remarks />
            ConfirmationCannotCall = 8,
            /// <remarks />
            ConfirmationRequested = 7,
            /// <remarks />
            ConfirmationRequesting = 6,
            /// <remarks />
            SignUpCheckOtherError = 5,
            /// <remarks />
            SignUpInvalidExtension = 4,
            /// <remarks />
            SignUpInvalidPhoneNumber = 3,
            /// <remarks />
            SignUpNumberNotAvailable = 2,
            /// <remarks />
            SignUpCheckingNumber = 1,
            /// <remarks />
            NoMessage = 0,
        };

        /// <remarks />
        private readonly ConnectSignUpNativeHolder native;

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
