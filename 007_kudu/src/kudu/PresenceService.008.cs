using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class PresenceService
    {
        public delegate void PresenceUpdatedDelegate(string address, Account.AccountProtocolEnum protocol, PresenceInfo.StatusEnum status, string message, [MarshalAs(UnmanagedType.U1)] bool forceUpdate);

        private PresenceInitializedDelegate mPresenceInitialized;
        private PresenceUpdatedDelegate mPresenceUpdated;
        private bool mContactPresencesInitialized;

        /// <summary>
        /// Tells when the presences of the contacts have been received, or lost again.
        /// </summary>
        public event PresenceInitializedDelegate PresenceInitialized
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPresenceInitialized = (PresenceInitializedDelegate)Delegate.Combine(mPresenceInitialized, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPresenceInitialized = (PresenceInitializedDelegate)Delegate.Remove(mPresenceInitialized, value);
            }
        }

        /// <summary>
        /// Tells of a new presence for an address of the protocol given.
        /// </summary>
        public event PresenceUpdatedDelegate PresenceUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPresenceUpdated = (PresenceUpdatedDelegate)Delegate.Combine(mPresenceUpdated, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPresenceUpdated = (PresenceUpdatedDelegate)Delegate.Remove(mPresenceUpdated, value);
            }
        }

        /// <summary>
        /// True once the presences of the contacts have been received.
        /// </summary>
        public bool ContactPresencesInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mContactPresencesInitialized;
            }
        }

        /// <summary>
        /// The note published with the presence while the user is idle.
        /// </summary>
        public string GetIdleAsString()
        {
            return Module1.GetIdlePresenceNote();
        }

        /// <summary>
        /// The note published with a standard presence status.
        /// </summary>
        public string GetStatusAsString(PresenceInfo.StatusEnum status)
        {
            return Module1.GetPresenceStatusNote((int)status);
        }

        /// <summary>
        /// The flag is recorded before the event, so handlers reading ContactPresencesInitialized
        /// see the new value.
        /// </summary>
        private void onPresenceInitialized([MarshalAs(UnmanagedType.U1)] bool initialized)
        {
            mContactPresencesInitialized = initialized;
            NotifyPropertyChanged("ContactPresencesInitialized");
            PresenceInitializedDelegate handler = mPresenceInitialized;
            if (handler != null)
            {
                handler(initialized);
            }
        }

        private void onPresenceUpdated(string address, Account.AccountProtocolEnum protocol, PresenceInfo.StatusEnum status, string message, [MarshalAs(UnmanagedType.U1)] bool forceUpdate)
        {
            PresenceUpdatedDelegate handler = mPresenceUpdated;
            if (handler != null)
            {
                handler(address, protocol, status, message, forceUpdate);
            }
        }
    }
}
