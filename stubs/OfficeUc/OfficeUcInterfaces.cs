// Stands in for the interfaces, coclass interfaces and event delegates of the Office UC interop
// (Microsoft.Office.Uc) that IMClient implements or names and that
// 005_IMClient/src/Microsoft/Office/Uc/UCMA16.cs does not hold. Each interface has only the members
// that IMClient calls through it or implements explicitly; a coclass interface extends the interface
// it exposes where IMClient converts one to the other.
namespace Microsoft.Office.Uc
{
    public interface IAsynchronousOperation { }
    public interface AsynchronousOperation : IAsynchronousOperation { }

    public interface ILocaleString { }
    public interface IPresenceCapability { }
    public interface PresenceCapability : IPresenceCapability { }

    public interface ContactEndpoint { }
    public interface Phone { }
    public interface AccessPermission { }
    public interface CustomAvailabilityState { }

    public interface IContact { }
    public interface Contact : IContact { }

    public interface IContactInformationDictionary { }
    public interface ContactInformationDictionary : IContactInformationDictionary { }
    public interface IContactSettingDictionary { }
    public interface ContactSettingDictionary : IContactSettingDictionary { }

    public interface IContactInformationChangedEventData { }
    public interface ContactInformationChangedEventData : IContactInformationChangedEventData { }
    public interface ContactSettingChangedEventData { }
    public interface UriChangedEventData { }

    public interface IContactCollection { }
    public interface IGroup { }
    public interface Group : IGroup { }
    public interface DistributionGroup { }
    public interface IGroupCollection { }
    public interface GroupCollection : IGroupCollection { }
    public interface GroupCollectionChangedEventData { }
    public interface SearchProviderStateChangedEventData { }

    public interface ContactSubscription { }

    public interface IContactManager { }
    public interface ContactManager : IContactManager { }

    /// <summary>The callback a contact lookup reports its result to.</summary>
    public interface _IContactsAndGroupsCallback
    {
        void OnLookup(ContactManager _source, Contact _contact, AsynchronousOperation _asyncOperation);
    }

    public interface IClientSettings { }
    public interface ClientSettings : IClientSettings { }
    public interface ClientSettingsChangedEventData { }

    public interface Self : ISelf { }
    public interface _ISelfEvents_Event { }
    public delegate void _ISelfEvents_OnPhonesChangedEventHandler();
    public delegate void _ISelfEvents_OnResiliencyModeChangedEventHandler();

    public interface Conversation { }
    public interface ConversationCollection { }
    public interface PreviousConversationsManagerDictionary { }
    public interface VoiceMailsManager { }
    public interface IConversationManager { }
    public interface ConversationManager : IConversationManager { }
    public interface _IConversationManagerEvents_Event { }
    public delegate void _IConversationManagerEvents_OnConversationAddedEventHandler();
    public delegate void _IConversationManagerEvents_OnConversationRemovedEventHandler();
    public delegate void _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler();

    public interface IConversationWindow { }
    public interface ConversationWindow : IConversationWindow { }
    public interface _IConversationWindowEvents_Event { }
    public delegate void _IConversationWindowEvents_OnNeedsAttentionEventHandler();
    public delegate void _IConversationWindowEvents_OnNeedsSizeChangeEventHandler();

    public interface IAutomation { }
    public interface Automation : IAutomation { }

    public interface IClient { }
    public interface Client : IClient { }
    public interface IClient2 { }
    public interface Client2 : IClient2 { }
    public interface ILyncClient { }
    public interface LyncClient : ILyncClient { }
    public interface ConferenceScheduler { }
    public interface DelegatorClient { }
    public interface DeviceManager { }
    public interface RoomManager { }
    public interface SignInConfiguration { }
    public interface Utilities { }
    public interface ApplicationRegistration { }

    public interface IClientStateChangedEventData { }
    public interface ClientStateChangedEventData : IClientStateChangedEventData { }
    public interface LyncClientNotificationReceivedEventData { }
    public interface CredentialRequestedEventData { }
    public interface SignInDelayedEventData { }
    public interface PreferredCapabilitiesChangedEventData { }
    public interface DelegatorClientCollectionEventData { }

    /// <summary>The callback a sign-in reports its operation to.</summary>
    public interface _ILyncClientCallback
    {
        void OnSignIn(LyncClient _source, AsynchronousOperation _asyncOperation);
    }

    /// <summary>The client's event sink.</summary>
    public interface _ILyncClientEvents
    {
        void OnStateChanged(Client _eventSource, ClientStateChangedEventData _eventData);
        void OnNotificationReceived(LyncClient _eventSource, LyncClientNotificationReceivedEventData _eventData);
        void OnCredentialRequested(LyncClient _eventSource, CredentialRequestedEventData _eventData);
        void OnSignInDelayed(LyncClient _eventSource, SignInDelayedEventData _eventData);
        void OnCapabilitiesChanged(LyncClient _eventSource, PreferredCapabilitiesChangedEventData _eventData);
        void OnDelegatorClientAdded(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData);
        void OnDelegatorClientRemoved(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData);
    }

    public interface _ILyncClientEvents_Event { }
    public delegate void _ILyncClientEvents_OnStateChangedEventHandler(Client _eventSource, ClientStateChangedEventData _eventData);
    public delegate void _ILyncClientEvents_OnNotificationReceivedEventHandler(LyncClient _eventSource, LyncClientNotificationReceivedEventData _eventData);
    public delegate void _ILyncClientEvents_OnCredentialRequestedEventHandler(LyncClient _eventSource, CredentialRequestedEventData _eventData);
    public delegate void _ILyncClientEvents_OnSignInDelayedEventHandler(LyncClient _eventSource, SignInDelayedEventData _eventData);
    public delegate void _ILyncClientEvents_OnCapabilitiesChangedEventHandler(LyncClient _eventSource, PreferredCapabilitiesChangedEventData _eventData);
    public delegate void _ILyncClientEvents_OnDelegatorClientAddedEventHandler(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData);
    public delegate void _ILyncClientEvents_OnDelegatorClientRemovedEventHandler(LyncClient _eventSource, DelegatorClientCollectionEventData _eventData);

    /// <summary>The Office integration object's event sink.</summary>
    public interface _IUCOfficeIntegrationEvents
    {
        void OnShuttingDown();
    }
    public delegate void _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler();

    public delegate void _IContactManagerEvents_OnGroupAddedEventHandler(ContactManager _eventSource, GroupCollectionChangedEventData _eventData);
    public delegate void _IContactManagerEvents_OnGroupRemovedEventHandler(ContactManager _eventSource, GroupCollectionChangedEventData _eventData);
    public delegate void _IContactManagerEvents_OnSearchProviderStateChangedEventHandler(ContactManager _eventSource, SearchProviderStateChangedEventData _eventData);
}
