/*
 * Keeps a settable observable collection of invitee models. StatusMessageEnum names NoMessage (0),
 * SendingInvite (1), SendInviteResultOK (2) and SendInviteResultFailed (3). Disposal runs the
 * shared hook, then the base class's disposal, then disposes the native holder, in that order;
 * finalization runs the hook and the base class's finalize path.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectInviteServiceModel : AbstractModel
    {
        /// <remarks />
        public enum StatusMessageEnum
        {
            /// <remarks />
            SendInviteResultFailed = 3,
            /// <remarks />
            SendInviteResultOK = 2,
            /// <remarks />
            SendingInvite = 1,
            /// <remarks />
            NoMessage = 0,
        };

        /// <remarks />
        private ObservableCollection<kudu.viewModel.ConnectServiceInviteeModel> invitees;
        /// <remarks />
        private readonly ConnectInviteServiceNativeHolder native;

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
        public ObservableCollection<kudu.viewModel.ConnectServiceInviteeModel> Invitees
        {
            /// <remarks />
            get
            {
                // Returns the current collection, which is null until the setter assigns one.
                return this.invitees;
            }
            /// <remarks />
            set
            {
                // Replaces the reference only; this setter accepts null and raises no
                // property-change notification.
                invitees = value;
            }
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
                        // The base disposal runs before the holder, which is disposed in the
                        // innermost finally even if the hook or the base throws.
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
