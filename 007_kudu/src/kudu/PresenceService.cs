/*
 * Declares the presence service's outgoing events and its disposal. Each event keeps its handlers
 * in a delegate field that the synchronized add and remove accessors combine, and a protected
 * raise method invokes whatever list is current. OnContactPresence and OnPresenceRequest, the
 * native callbacks, call these raise methods. The SIP and XMPP flags are read live from the phone
 * service's account helper. Dispose tears down the user's own presence, then the base, then the
 * native handle and the finalize helper, in that order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Publishes the user's own presence and passes on presence updates of contacts and incoming
    /// presence (subscription) requests.
    /// </summary>
    public partial class PresenceService : PropertyImplementation
    {
        internal delegate void OnPresenceAvailabilityChangedDelegate([MarshalAs(UnmanagedType.U1)] bool isAvailable);

        private EntityPresenceUpdatedDelegate mEntityPresenceUpdated;
        private NewPresenceRequestDelegate mNewPresenceRequest;
        private PresenceInfoModifier mSelfPresence;
        private bool mSipPresenceEnabled;
        private bool mXmppPresenceEnabled;

        public event EntityPresenceUpdatedDelegate EntityPresenceUpdated
        {
            // MethodImplOptions.Synchronized locks the instance, so concurrent subscribes and
            // unsubscribes cannot lose each other's handlers while combining.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mEntityPresenceUpdated = (EntityPresenceUpdatedDelegate)Delegate.Combine(mEntityPresenceUpdated, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mEntityPresenceUpdated = (EntityPresenceUpdatedDelegate)Delegate.Remove(mEntityPresenceUpdated, value);
            }
        }

        /// <summary>
        /// value2 and value3 are the engine's flags before and after the change, as
        /// OnContactPresence passes them; value4 is its force flag.
        /// </summary>
        [SpecialName]
        protected void raise_EntityPresenceUpdated(Client.contacts.ProviderId value0, Client.contacts.Entity value1, Client.contacts.PresenceData.StatusEnum value2, Client.contacts.PresenceData.StatusEnum value3, [MarshalAs(UnmanagedType.U1)] bool value4)
        {
            // Copying to a local first means an unsubscribe from another thread after the null
            // check cannot leave a null delegate to invoke.
            EntityPresenceUpdatedDelegate handler = mEntityPresenceUpdated;
            if (handler != null)
            {
                handler(value0, value1, value2, value3, value4);
            }
        }

        public event NewPresenceRequestDelegate NewPresenceRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mNewPresenceRequest = (NewPresenceRequestDelegate)Delegate.Combine(mNewPresenceRequest, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mNewPresenceRequest = (NewPresenceRequestDelegate)Delegate.Remove(mNewPresenceRequest, value);
            }
        }

        [SpecialName]
        protected void raise_NewPresenceRequest(PresenceRequest value0)
        {
            NewPresenceRequestDelegate handler = mNewPresenceRequest;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// The user's own presence; setting its status or message publishes it.
        /// </summary>
        public PresenceInfoModifier SelfPresence
        {
            get
            {
                return mSelfPresence;
            }
        }

        public bool SipPresenceEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Read anew on each get rather than cached; it needs
                // StartupService.Instance.MyPhoneService to be set, which this getter does not
                // check.
                return StartupService.Instance.MyPhoneService.MyAccountHelper.HasEnabledSipAccountWithPresence;
            }
        }

        public bool XmppPresenceEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return StartupService.Instance.MyPhoneService.MyAccountHelper.HasEnabledXmppAccounts;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (mSelfPresence != null)
                    {
                        mSelfPresence.Dispose();
                    }
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The native handle is released after mSelfPresence, which was created
                        // against it, and the nested finally blocks make each step run even if an
                        // earlier one throws.
                        mNative.Dispose();
                        mFinalizeHelper.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
