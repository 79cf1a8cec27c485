using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Client.contacts;

namespace kudu
{
    public enum PrimaryFieldTypeEnum
    {
        PrimaryCall,
        PrimaryPresence,
        PrimarySms,
        PrimaryAvatar,
        PrimaryDisplayName
    }

    /// <summary>
    /// NONE marks an address with no messaging protocol.
    /// </summary>
    public enum ProtocolEnum
    {
        SIP,
        XMPP,
        NONE
    }

    public enum CommunicationTypeEnum
    {
        IM,
        Phone,
        SMS,
        OtherType
    }

    public enum AddressTypeEnum
    {
        UriAddress,
        JidAddress,
        HomeNumber,
        BusinessNumber,
        MobileNumber,
        FaxNumber,
        PagerNumber,
        EmailAddress,
        WebAddress,
        CollabAddress,
        OtherAddress
    }

    /// <summary>
    /// A chat session starts from a contact field and a participant list; later calls refer to the
    /// session by a UInt32 handle.
    /// </summary>
    public delegate void StartChatSessionDelegate(long remoteContactField, System.Collections.Generic.List<string> participants);
    public delegate void EndChatSessionDelegate(UInt32 handle);
    public delegate void AddParticipantToChatSessionRequestedDelegate(UInt32 handle, String sipOrXmppUri);
    public delegate void RemoveParticipantFromChatSessionRequestedDelegate(UInt32 handle, String sipOrXmppUri);
    public delegate void StartProviderRequestedDelegate(string username, string password, string contactServerUrl);
    public delegate void PublishSelfPresenceRequestedDelegate(PresenceInfo.StatusEnum status, String personalnote);
    public delegate void PublishPersonalNoteDelegate(String noteText);
    public delegate void PublishLocationDelegate(string locationText);
    /// <summary>
    /// Every bool that crosses to native code in these delegates is marshalled as one byte (U1); a
    /// native side must match this.
    /// </summary>
    public delegate void StopProviderRequestedDelegate([MarshalAs(UnmanagedType.U1)] Boolean forceRemoveContacts);
#if false // the two-argument NewConversationDelegate of 001_kudu is built
    /// <summary>
    /// Carries three separate flags; their order must match the native signature exactly.
    /// </summary>
    public delegate void NewConversationDelegate(Conversation newConversationModel, [MarshalAs(UnmanagedType.U1)] bool isUserConversationRequest, [MarshalAs(UnmanagedType.U1)] bool sendMessageFirst, [MarshalAs(UnmanagedType.U1)] bool isConversationShown);
#endif
    public delegate void NewConversationAllowedDelegate([MarshalAs(UnmanagedType.U1)] bool newConversationAllowed);
    public delegate void ParticipantAddedDelegate(Participant participant);
    public delegate void ParticipantRemovedDelegate(Participant participant);
    public delegate void RefreshContactPresenceRequestedDelegate(string contactId);
    public delegate void RemovedConversationDelegate(Conversation conversation);
    public delegate void ToastRemovedDelegate(IToast toast);
    public delegate void SearchContactsDelegate(string searchString);
    public delegate void NewPresenceRequestDelegate(PresenceRequest request);
    public delegate void ActionTakenDelegate(IToast.TypeEnum toastType, string selectedUri);
    public delegate void ToastAddedDelegate(IToast toast);
    public delegate void AddGroupRequestedDelegate(int groupIndex, string groupName);
    public delegate void DeleteContactRequestedDelegate(int contactGroupIndex, string contactId);
    public delegate void DeleteGroupRequestedDelegate(string groupId);
    public delegate void RenameGroupRequestedDelegate(int groupIndex, string groupName);
    public delegate void AddSelectedContactToGroupDelegate(string contactId, string groupId);
    public delegate void RemoveSelectedContactFromGroupDelegate(string contactId, string groupId);
    public delegate void SetContactAlertEnabledDelegate(string contactId, [MarshalAs(UnmanagedType.U1)] Boolean alertEnabled);
    public delegate void SetContactIsFavoriteDelegate(string contactId, [MarshalAs(UnmanagedType.U1)] Boolean isFavorite);
    public delegate void SetContactPreferredEndpointDelegate(string contactId, string sipOrXmppUri);
    public delegate void SetContactPrivacyRelationshipRequestedDelegate(string contactId, string responseToPrivacyRelationshipRequest);
    public delegate void SetIsComposingDelegate(UInt32 handle, [MarshalAs(UnmanagedType.U1)] Boolean isComposing);
    /// <summary>
    /// This takes uint, the same type as UInt32 in the other chat delegates, so handles pass
    /// through unchanged.
    /// </summary>
    public delegate void SendMessageDelegate( uint handle, string tag, string message);
    public delegate void MoveContactToGroupRequestedDelegate(string contactId, int fromGroupIndex, int toGroupIndex);

    public delegate void StartRecordingFailedDelegate();
    public delegate void AllIncomingConversationsStatusChangedDelegate();

    /// <summary>
    /// Receives a raw native parameter block, so it is unsafe and the pointer is valid only for the
    /// length of the call.
    /// </summary>
    public unsafe delegate void AssGetterManagedDelegate(AssGetterParams* param);
    public delegate System.Reflection.Assembly AssLoaderManagedDelegate(String assname);
    public delegate void CreateSFBProviderDelegate(SFBProviderWrapper wrapper);
    public delegate void CreateGoogleProviderDelegate(GoogleProviderWrapper wrapper);

    /// <summary>
    /// Each provider factory comes in as a different native type: a shared object, an Outlook
    /// object or a ref-counted object.
    /// </summary>
    public unsafe delegate void InternalCreateSFBProviderDelegate(std.SharedObject* nativeProviderFactory);
    public unsafe delegate void InternalCreateOutlookProviderDelegate(std.NativeOutlookProviderObject* nativeProviderFactory);
    public unsafe delegate void InternalCreateGoogleProviderDelegate(std.NativeRefCounted* nativeProviderFactory);

    public delegate void CreateOutlookProviderDelegate(OutlookProviderWrapper wrapper);

    public delegate void CallHistoryItemRemovedDelegate();

    /// <summary>
    /// Values are distinct single bits, so a field can combine several flags, for example 0x0001 |
    /// 0x0004 = 0x0005 for voice plus presence. There is no [Flags] attribute, so ToString shows a
    /// combined value as its number.
    /// </summary>
    public enum ContactFieldTypes
    {
        FIELD_TYPE_VOICE_VIDEO_PHONE = 0x0001,
        FIELD_TYPE_IM                = 0x0002,
        FIELD_TYPE_PRESENCE          = 0x0004,
        FIELD_TYPE_SMS               = 0x0008,
        FIELD_TYPE_NAME              = 0x0010,
        FIELD_TYPE_METADATA          = 0x0020,
        FIELD_TYPE_PHOTO             = 0x0040,
        FIELD_TYPE_PRIMARY           = 0x0080,
        FIELD_TYPE_PRIMARY_CALL      = 0x0100,
        FIELD_TYPE_PRIMARY_PRESENCE  = 0x0200,
        FIELD_TYPE_PRIMARY_SMS       = 0x0400,
        /// <summary>
        /// The next free flag bit is 0x1000.
        /// </summary>
        FIELD_TYPE_PRIVACY_RELATIONSHIP = 0x0800
    }

    public enum PttIdentityType
    {
        PttIdentityTypeNone,
        PttIdentityTypeXmpp,
        PttIdentityTypeSip
    }

    public enum PttServiceConnectionStatus
    {
        Disconnected,
        Transitional,
        Connected
    }
    

    public delegate void GoogleAddGroupRequestedDelegate(int groupIndex, string groupName);
    public delegate void GoogleDeleteContactRequestedDelegate(int contactGroupIndex, string contactId);
    public delegate void GoogleDeleteGroupRequestedDelegate(string groupId);
    public delegate void GoogleMoveContactToGroupRequestedDelegate(string contactId, int fromGroupIndex, int toGroupIndex);
    public delegate void GoogleRenameGroupRequestedDelegate(int groupIndex, string groupName);
    public delegate void GoogleAddSelectedContactToGroupDelegate(string contactId, string groupId);
    public delegate void GoogleRemoveSelectedContactFromGroupDelegate(string contactId, string groupId);
    public delegate void GoogleSetContactAlertEnabledDelegate(string contactId, [MarshalAs(UnmanagedType.U1)] Boolean alertEnabled);
    public delegate void GoogleSetContactIsFavoriteDelegate(string contactId, [MarshalAs(UnmanagedType.U1)] Boolean isFavorite);
    public delegate void GoogleSetContactPreferredEndpointDelegate(string contactId, string sipOrXmppUri);
    public delegate void GoogleSearchContactsDelegate(String searchString);
    public delegate void GoogleStartProviderRequestedDelegate();
    /// <summary>
    /// The remote-data-deleted advisory is passed alongside the force flag when the provider stops.
    /// </summary>
    public delegate void GoogleStopProviderRequestedDelegate([MarshalAs(UnmanagedType.U1)] Boolean forceRemoveContacts, [MarshalAs(UnmanagedType.U1)] Boolean remoteDataDeletedAdvisory);
    
    /// <summary>
    /// This passes both the old and the new status, plus a force flag, so handlers can react to a
    /// transition rather than only to the final state.
    /// </summary>
    public delegate void EntityPresenceUpdatedDelegate(ProviderId updateSource, Entity entity, PresenceData.StatusEnum from, PresenceData.StatusEnum to, [MarshalAs(UnmanagedType.U1)] Boolean force);
    public delegate void EntityPresenceUpdatedDelegate2(Entity entity, PresenceData.StatusEnum status);
    public delegate void RecordingStartedDelegate();
    /// <summary>
    /// Three file paths are passed, and the last flag marks screen-share media.
    /// </summary>
    public delegate void RecordingStoppedDelegate(String cgcsferpath, String ucfpath, String ecmacpath, [MarshalAs(UnmanagedType.U1)] Boolean isScreenshareMedia);
    public delegate void PresenceAvailabilityChangedDelegate([MarshalAs(UnmanagedType.U1)] Boolean isActive);
    
    public delegate void NewConferenceFocusConversationDelegate(Conversation newConversationModel, [MarshalAs(UnmanagedType.U1)] Boolean isUserConversationRequest);

    public delegate void IncomingReferDelegate(String alertURI);
    public delegate void RemotePartyIsConferenceFocusDelegate();
    
    
}

namespace kudu.viewModel
{
    public delegate void MainWindowModelForceLogoutRequestedDelegate();
    /// <summary>
    /// Takes a filter string and a flag that asks for the history to be updated.
    /// </summary>
    public delegate void MainWindowModelShowCallHistoryDelegate(String filter, [MarshalAs(UnmanagedType.U1)] Boolean update);
    public delegate void MainWindowModelSignOutDelegate();
    public delegate void MainWindowModelExitDelegate();
    public delegate void OnboardingSuccessDelegate(String username, String password);
}
