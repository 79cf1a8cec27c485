/*
 * A COM-visible client object that reports sign-in state and capabilities, exposes one contact
 * manager and a self contact, and raises client events to COM subscribers. The constructor queues,
 * on the UI thread, subscriptions to conversation-service property changes and to the
 * office-integration state event. It also applies the current integration state right away, so
 * mSignedIn reflects it before any event fires. Each conversation-service property change
 * recomputes the call, IM and presence flags from feature switches and account or presence state.
 * SignIn reports through the caller's callback and raises OnStateChanged, and the finalizer
 * removes the two handlers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

using Microsoft.Office.Uc;
using kudu;
using kudu.viewModel;
using Client.contacts;

namespace IMClient
{
    /// <summary>
    /// ComSourceInterfaces exposes this class's events to COM connection-point subscribers through
    /// _ILyncClientEvents.
    /// </summary>
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(_ILyncClientEvents))]
    public class CynorenOfficeImClient : ILyncClient, IClient, _ILyncClientEvents, Microsoft.Office.Uc.Client, Client2, IClient2, LyncClient, _ILyncClientEvents_Event
    {
        public CynorenOfficeImClient()
        {
            // Created synchronously so ContactManager and PrivateContactManager return it before
            // the queued UI-thread work has run.
            contactManager = new CynorenOfficeContactManager();
            IMClient.OnUiThread(new Action( () =>
            {
                StartupService.Instance.MyPhoneService.MyConversationService.PropertyChanged += MyConversationService_PropertyChanged;
                Loader.Instance.MyApplicationModel.OfficeIntegrationStateEvent += MyApplicationModel_OfficeIntegrationStateEvent;
                // Called directly with the current state so mSignedIn is set without waiting for
                // the next event.
                MyApplicationModel_OfficeIntegrationStateEvent(Loader.Instance.MyApplicationModel.OfficeIntegrationState);
            } ) );
        }

        /// <summary>
        /// The only writer of mSignedIn shown here; State reads it.
        /// </summary>
        private void MyApplicationModel_OfficeIntegrationStateEvent(bool ready)
        {
            mSignedIn = ready;
        }

        /// <summary>
        /// Removes the two handlers added in the constructor.
        /// </summary>
        ~CynorenOfficeImClient()
        {
            StartupService.Instance.MyPhoneService.MyConversationService.PropertyChanged -= MyConversationService_PropertyChanged;
            Loader.Instance.MyApplicationModel.OfficeIntegrationStateEvent -= MyApplicationModel_OfficeIntegrationStateEvent;
        }

        private void MyConversationService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Calling needs the callingEnabled feature and an enabled call account.
            mCanCall = StartupService.Instance.MyFeaturesService.IsFeatureAvailable( "callingEnabled" )
                       && StartupService.Instance.MyPhoneService.MyAccountHelper.HasEnabledCallAccount;                                          
            // IM needs its feature plus either a SIP account with presence or an XMPP account.
            mCanIM   = StartupService.Instance.MyFeaturesService.IsFeatureAvailable( "instant_messaging_available" )
                       && ( StartupService.Instance.MyPhoneService.MyAccountHelper.HasEnabledSipAccountWithPresence || StartupService.Instance.MyPhoneService.MyAccountHelper.HasEnabledXmppAccounts );
            // Presence needs its feature plus SIP or XMPP presence enabled.
            mCanPresence = StartupService.Instance.MyFeaturesService.IsFeatureAvailable( "presence_available" )
                           && ( StartupService.Instance.MyPhoneService.MyPresenceService.SipPresenceEnabled || StartupService.Instance.MyPhoneService.MyPresenceService.XmppPresenceEnabled );
            Log.WriteLog( "CynorenOfficeClient updated capabilities: call " + mCanCall + " IM " + mCanIM + " presence " + mCanPresence  );
        }

        bool mSignedIn = false;
        /// <summary>
        /// The three capability flags start true and keep that value until the first
        /// conversation-service property change.
        /// </summary>
        bool mCanCall = true;
        bool mCanIM = true;
        bool mCanPresence = true;

        public LyncClientCapabilityTypes Capabilities
        {
            get
            {
                // Starts from no flags and ORs in one group per enabled capability; for example,
                // call and presence without IM gives CorporateTelephonySystem,
                // TeluriSchemeInitiateCall and UserActivity.
                var ret = (LyncClientCapabilityTypes)(0);
                if ( mCanCall )
                    ret |= (LyncClientCapabilityTypes.ucCapabilityCorporateTelephonySystem
                        | LyncClientCapabilityTypes.ucCapabilityTeluriSchemeInitiateCall);
                if ( mCanIM )
                    ret |= LyncClientCapabilityTypes.ucCapabilityText;
                if ( mCanPresence )
                    ret |= LyncClientCapabilityTypes.ucCapabilityUserActivity;
                return ret;
            }
        }

        public ConferenceScheduler ConferenceScheduler
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        CynorenOfficeContactManager contactManager;

        /// <summary>
        /// ContactManager and PrivateContactManager return the same instance.
        /// </summary>
        public ContactManager ContactManager
        {
            get
            {
                return contactManager;
            }
        }

        public ConversationManager ConversationManager
        {
            get
            {
                // A new conversation manager is returned on every read; ClientSettings are handled
                // the same way.
                return new CynorenOfficeConversationManager();
            }
        }

        public DelegatorClient[] DelegatorClients
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public DeviceManager DeviceManager
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool InSuppressedMode
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public ContactManager PrivateContactManager
        {
            get
            {
                return contactManager;
            }
        }

        public RoomManager RoomManager
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Both fields are filled on the first read of Self and reused afterwards.
        /// </summary>
        CynorenOfficeContact loggedInUserContact = null;
        CynorenOfficeSelfContact loggedInUser = null;
        public Self Self
        {
            get
            {
                if ( loggedInUser == null )
                {
                    // create "self" contact
                    if ( loggedInUserContact == null )
                    {
                        // build blank self contact
                        Log.WriteLog("Using dummy self contact");
                        // Placeholder identity values, used because loggedInUserContact is
                        // assigned nowhere else here.
                        loggedInUserContact = new CynorenOfficeContact( "sip:999ABC@temp.com", "First", "Last", "999ABC@temp.com",
                                                                       "777-555-1111", contactManager );
                    }
                    loggedInUser = new CynorenOfficeSelfContact( loggedInUserContact );
                    // Registers the self contact with the shared contact manager so it is known
                    // there as well.
                    contactManager.SetSelfContact( loggedInUserContact );
                }

                return loggedInUser;
            }
        }

        public ClientSettings Settings
        {
            get
            {
                return new CynorenOfficeClientSettings();
            }
        }

        public Microsoft.Office.Uc.SignInConfiguration SignInConfiguration
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public Microsoft.Office.Uc.ClientState State
        {
            get
            {
                if ( mSignedIn )
                    return Microsoft.Office.Uc.ClientState.ucClientStateSignedIn;
                else
                    return Microsoft.Office.Uc.ClientState.ucClientStateSignedOut;
            }
        }

        public Microsoft.Office.Uc.ClientType Type
        {
            get
            {
                return Microsoft.Office.Uc.ClientType.ucClientTypeUC;
            }
        }

        public string Uri
        {
            get
            {
                // loggedInUserContact is only assigned inside Self, so reading Uri before Self
                // throws NullReferenceException.
                return loggedInUserContact.Uri;
            }
        }

        public Microsoft.Office.Uc.Utilities Utilities
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public ApplicationRegistration CreateApplicationRegistration(string _appGuid, string _appName)
        {
            throw new System.NotImplementedException();
        }

        public Microsoft.Office.Uc.AsynchronousOperation Initialize(string _clientName, [Optional] [DefaultParameterValue("0")] string _version, [Optional] [DefaultParameterValue("0")] string _clientShortName, [Optional] [DefaultParameterValue("0")] string _clientNameAbbreviation, [Optional] [DefaultParameterValue("0")] string _clientLongName, [Optional] [DefaultParameterValue(Microsoft.Office.Uc.SupportedFeatures.ucAllFeatures)] Microsoft.Office.Uc.SupportedFeatures _supportedFeatures, [Optional] [IUnknownConstant] object _CommunicatorClientCallback, [Optional] object _state)
        {
            throw new System.NotImplementedException();
        }

        public Microsoft.Office.Uc.AsynchronousOperation Shutdown([IUnknownConstant] object _CommunicatorClientCallback, object _state)
        {
            throw new System.NotImplementedException();
        }

        public Microsoft.Office.Uc.AsynchronousOperation SignIn([Optional] [DefaultParameterValue("0")] string _userUri, [Optional] [DefaultParameterValue("0")] string _domainAndUsername, [Optional] [DefaultParameterValue("0")] string _password, [Optional] [IUnknownConstant] object _CommunicatorClientCallback, [Optional] object _state)
        {
            Log.WriteLog( "CynorenOfficeClient::SignIn(" + _userUri + ", " + _domainAndUsername + ")" );
            // The new operation has IsCompleted false, so the callback sees StatusCode 0.
            Microsoft.Office.Uc.AsynchronousOperation retOp = new CynorenOfficeAsyncOp();
            ((_ILyncClientCallback)(_CommunicatorClientCallback)).OnSignIn( this, retOp );
            // Arguments are new state first, then old state, so subscribers see signed out
            // changing to signed in with status 0, while mSignedIn itself is left unchanged.
            CynorenOfficeClientStateChangedData eventData = new CynorenOfficeClientStateChangedData( ClientState.ucClientStateSignedIn,
                                                            ClientState.ucClientStateSignedOut, 0 );
            RaiseOnStateChangedEvent( eventData );
            return retOp;
        }

        public Microsoft.Office.Uc.AsynchronousOperation SignOut([Optional] [IUnknownConstant] object _CommunicatorClientCallback, object _state)
        {
            throw new System.NotImplementedException();
        }

        public event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;
        public event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;
        public event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;
        public event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;
        public event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;
        public event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;
        public event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;

        /// <summary>
        /// This is the only raiser that catches and logs handler exceptions; the others let them
        /// propagate to the caller.
        /// </summary>
        internal void RaiseOnStateChangedEvent(ClientStateChangedEventData eventData)
        {
            if (OnStateChanged != null)
            {
                try
                {
                    OnStateChanged(this, eventData);
                }
                catch( System.Exception e )
                {
                    Log.WriteLog($"CynorenOfficeClient::RaiseOnStateChangedEvent {e.Message}");
                }
            }
        }
        internal void RaiseOnNotificationReceivedEvent(LyncClientNotificationReceivedEventData eventData)
        {
            if (OnNotificationReceived != null)
            {
                OnNotificationReceived(this, eventData);
            }
        }
        internal void RaiseOnCredentialRequestedEvent(CredentialRequestedEventData eventData)
        {
            if (OnCredentialRequested != null)
            {
                OnCredentialRequested(this, eventData);
            }
        }
        internal void RaiseOnSignInDelayedEvent(SignInDelayedEventData eventData)
        {
            if (OnSignInDelayed != null)
            {
                OnSignInDelayed(this, eventData);
            }
        }
        internal void RaiseOnCapabilitiesChangedEvent(PreferredCapabilitiesChangedEventData eventData)
        {
            if (OnCapabilitiesChanged != null)
            {
                OnCapabilitiesChanged(this, eventData);
            }
        }
        internal void RaiseOnDelegatorClientAdded(DelegatorClientCollectionEventData eventData)
        {
            if (OnDelegatorClientAdded != null)
            {
                OnDelegatorClientAdded(this, eventData);
            }
        }
        internal void RaiseOnDelegatorClientRemoved(DelegatorClientCollectionEventData eventData)
        {
            if (OnDelegatorClientRemoved != null)
            {
                OnDelegatorClientRemoved(this, eventData);
            }
        }
        /// <summary>
        /// The explicit _ILyncClientEvents methods all throw; events reach subscribers only through
        /// the Raise methods above.
        /// </summary>
        void _ILyncClientEvents.OnStateChanged(Microsoft.Office.Uc.Client _eventSource, ClientStateChangedEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnNotificationReceived(LyncClient _eventSource, LyncClientNotificationReceivedEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnCredentialRequested(LyncClient _eventSource, CredentialRequestedEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnSignInDelayed(LyncClient _eventSource, SignInDelayedEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnCapabilitiesChanged(LyncClient _eventSource, PreferredCapabilitiesChangedEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnDelegatorClientAdded(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData)
        {
            throw new System.NotImplementedException();
        }

        void _ILyncClientEvents.OnDelegatorClientRemoved(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData)
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// Immutable event data whose values are fixed by the constructor.
    /// </summary>
    public class CynorenOfficeClientStateChangedData : ClientStateChangedEventData, IClientStateChangedEventData
    {
        public CynorenOfficeClientStateChangedData(ClientState newState, ClientState oldState, int status)
        {
            mNewState = newState;
            mOldState = oldState;
            mStatus = status;
        }

        private ClientState mNewState;

        public ClientState NewState
        {
            get { return mNewState; }
        }

        private ClientState mOldState;

        public ClientState OldState
        {
            get { return mOldState; }
        }

        private int mStatus;

        public int StatusCode
        {
            get { return mStatus; }
        }
    }
}
