/*
 * Holds two replaceable observable collections of friend models, one for added friends and one for
 * invitable friends. StatusMessageEnum numbers its values from NoMessage (0) to
 * FinishedFriendsAdded (5). Both collections are plain settable properties: assigning one replaces
 * the reference, and this class raises no notification when that happens. Disposal runs the shared
 * hook, then the base class's disposal, then disposes the holder, in that order.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu.viewModel
{
    /// <remarks />
    public class ConnectFindFriendsModel : AbstractModel, IConnectFindFriendsModel
    {
        /// <remarks />
        public enum StatusMessageEnum
        {
            /// <remarks />
            FinishedFriendsAdded = 5,
            /// <remarks />
            FinishedFriendsInvited = 4,
            /// <remarks />
            FinishedNoFriendsFound = 3,
            /// <remarks />
            InviteNonXliteUsersAfterAdd = 2,
            /// <remarks />
            InviteNonXliteUsers = 1,
            /// <remarks />
            NoMessage = 0,
        };

        /// <remarks />
        private ObservableCollection<kudu.viewModel.ConnectFriendModel> addedFriends;
        /// <remarks />
        private ObservableCollection<kudu.viewModel.ConnectFriendModel> invitableFriends;
        /// <remarks />
        private readonly ConnectFindFriendsNativeHolder native;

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
        public ObservableCollection<kudu.viewModel.ConnectFriendModel> AddedFriends
        {
            /// <remarks />
            get
            {
                // Returns the current collection, which is null until the setter assigns one.
                return this.addedFriends;
            }
            /// <remarks />
            set
            {
                // Replaces the reference only; this setter raises no property-change notification
                // and accepts null.
                addedFriends = value;
            }
        }

        /// <remarks />
        public ObservableCollection<kudu.viewModel.ConnectFriendModel> InvitableFriends
        {
            /// <remarks />
            get
            {
                // Returns the current collection, which is null until the setter assigns one.
                return this.invitableFriends;
            }
            /// <remarks />
            set
            {
                // As with AddedFriends, this only swaps the reference, accepts null and raises no
                // notification.
                invitableFriends = value;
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
                        // innermost finally even if an earlier step throws.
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
