/*
 * Declares the enumerations and COM interface shapes through which managed code calls into the
 * unified communications client's object model and receives its events. Every type carries
 * TypeIdentifier, so each one is an embedded interop type matched to its type library definition
 * by GUID and name rather than loaded from a separate interop assembly. Outgoing calls go through
 * ISelf and IUCOfficeIntegration, whose members dispatch directly to the COM object. Events come
 * back through the _I...Events dispinterfaces, and each of these is paired with an _Event
 * interface and delegate types so managed code can subscribe with ordinary C# events. Several
 * enums hold single-bit values meant to be combined with |, while the others are plain sequential
 * codes.
 */
namespace Microsoft.Office.Uc
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each member is a distinct single bit from 0x1 to 0x1000, so a capability set is the OR of
    /// its members and a test is (value &amp; member) != 0; for example, text plus audio is 0x2 |
    /// 0x10 = 0x12.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.LyncClientCapabilityTypes")]
    public enum LyncClientCapabilityTypes
    {
        ucCapabilityUserActivity = 1,
        ucCapabilityText = 2,
        ucCapabilityGifInk = 4,
        ucCapabilityIsfInk = 8,
        ucCapabilityAudio = 0x10,
        ucCapabilityVideo = 0x20,
        ucCapabilityCccp = 0x40,
        ucCapabilityCalendar = 0x80,
        ucCapabilityRemoteCallControl = 0x100,
        ucCapabilityBreakthrough = 0x200,
        ucCapabilityApplicationSharing = 0x400,
        ucCapabilityCorporateTelephonySystem = 0x800,
        ucCapabilityTeluriSchemeInitiateCall = 0x1000
    }

    /// <summary>
    /// Enumeration of possible modality types of a conversation.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.ModalityTypes")]
    public enum ModalityTypes
    {
        /// <summary>
        /// ucModalityNone is zero and so stands for the empty set; value &amp; ucModalityNone is
        /// always zero, so an empty set can only be detected by comparing the whole value with
        /// zero.
        /// </summary>
        ucModalityNone = 0,
        ucModalityInstantMessage = 1,
        ucModalityAudioVideo = 2,
        ucModalityApplicationSharing = 4,
        ucModalityContentSharing = 8,
        ucModalityAppSharing = 0x10,
        ucModalityContent = 0x20
    }

    /// <summary>
    /// Returned from IUCOfficeIntegration.GetSupportedFeatures as one value in which each bit from
    /// 0x1 to 0x800 marks one feature.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.OIFeature")]
    public enum OIFeature
    {
        oiFeatureFastSearch = 1,
        oiFeaturePictures = 2,
        oiFeatureNonBuddyPresence = 4,
        oiFeatureContactTagging = 8,
        oiFeatureSinglePartyFileTransfer = 0x10,
        oiFeatureMultipartyFileTransfer = 0x20,
        oiFeatureQuickContacts = 0x40,
        oiFeatureResolveContact = 0x80,
        oiFeatureAddPowerPointToConversation = 0x100,
        oiFeatureAddOneNoteToConversation = 0x200,
        oiFeatureFreeBusyIntegration = 0x400,
        oiFeaturePhoneNormalization = 0x800
    }

    /// <summary>
    /// These are selector codes for IUCOfficeIntegration.GetInterface, not bits: 3 equals 1 | 2, so
    /// combining members with | produces another member. The Raw variants sit in a separate range
    /// starting at 0x100.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.OIInterface")]
    public enum OIInterface
    {
        oiInterfaceILyncClient = 1,
        oiInterfaceIAutomation = 2,
        oiInterfaceIInteropHelper = 3,
        oiInterfaceILyncClientRaw = 0x100,
        oiInterfaceIAutomationRaw = 0x101
    }

    /// <summary>
    /// Three single bits, so asking for managers, peers and direct reports together is 1 | 2 | 4 =
    /// 7.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.OrganizationStructureTypes")]
    public enum OrganizationStructureTypes
    {
        ucOrganizationInfoManagers = 1,
        ucOrganizationInfoPeers = 2,
        ucOrganizationInfoDirectReports = 4
    }

    /// <summary>
    /// Enumeration of the possible presence publication types.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.PresenceCapabilityType")]
    public enum PresenceCapabilityType
    {
        /// <summary>
        /// Sequential codes rather than bits: combining two members with | produces a different
        /// member, for example 1 | 2 = 3, which is ucPresenceCapabilityAppShare.
        /// </summary>
        ucPresenceCapabilityInstantMessaging = 0,
        ucPresenceCapabilityAudio = 1,
        ucPresenceCapabilityVideo = 2,
        ucPresenceCapabilityAppShare = 3
    }

    /// <summary>
    /// Enumeration of the possible contact information publication types.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.PublishableContactInformationType")]
    public enum PublishableContactInformationType
    {
        /// <summary>
        /// These values are sent to COM as VT_I4 elements of the first array in
        /// ISelf.PublishContactInformation.
        /// </summary>
        ucPresenceUpdateAvailability = 0,
        ucPresenceUpdateActivityId = 1,
        ucPresenceUpdateCustomActivityId = 2,
        ucPresenceUpdateLocationName = 3,
        ucPresenceUpdatePersonalNote = 4,
        ucPresenceUpdateDisplayPhoto = 5,
        ucPresenceUpdatePhotoUrl = 6,
        /// <summary>
        /// At 7, this value sits one past the last item, so a check such as type &lt;
        /// ucPublishablePresenceItemTypeMax accepts exactly the seven items above it.
        /// </summary>
        ucPublishablePresenceItemTypeMax = 7
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SearchFields")]
    public enum SearchFields
    {
        /// <summary>
        /// Nine single bits, from 0x1 to 0x100, each selecting one field to match against.
        /// </summary>
        ucSearchFirstName = 1,
        ucSearchLastName = 2,
        ucSearchDisplayName = 4,
        ucSearchCompany = 8,
        ucSearchPrimaryEmailAddress = 0x10,
        ucSearchEmailAddresses = 0x20,
        ucSearchAlias = 0x40,
        ucSearchPhoneNumbers = 0x80,
        ucSearchPhoneExtention = 0x100,
        /// <summary>
        /// -1 has all 32 bits set, so it covers every field bit above as well as any bit that has
        /// no member.
        /// </summary>
        ucSearchAllFields = -1
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SearchOptions")]
    public enum SearchOptions
    {
        /// <summary>
        /// Zero means that no option bit is set.
        /// </summary>
        ucSearchDefault = 0,
        ucSearchMatchWholeWord = 1,
        ucSearchContactsOnly = 2,
        ucSearchIncludeContactsWithoutSipOrTelUri = 4,
        /// <summary>
        /// This is bit 28, far above the low option bits 0x1 to 0x4, so it combines with them
        /// without overlap; for example, 0x1 | 0x10000000 = 0x10000001.
        /// </summary>
        ucSearchAllowProgressiveCallback = 0x10000000
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SearchProviders")]
    public enum SearchProviders
    {
        ucSearchProviderDefault = 0,
        ucSearchProviderExchangeService = 1,
        ucSearchProviderGlobalAddressList = 2,
        ucSearchProviderWindowsAddressBook = 4,
        ucSearchProviderOtherContacts = 8,
        /// <summary>
        /// This is not a new bit: 5 equals ucSearchProviderExchangeService |
        /// ucSearchProviderWindowsAddressBook (1 | 4), so both (value &amp; 1) != 0 and (value
        /// &amp; 4) != 0 hold for it.
        /// </summary>
        ucSearchProviderPersonalContacts = 5,
        /// <summary>
        /// 0xffff and 0xfffe are multi-bit values. 0xfffe covers every bit from 0x2 to 0x8000, so
        /// 0xfffe &amp; 2 = 2, and a bit test for ucSearchProviderGlobalAddressList is also true
        /// for ucSearchProviderLync. These two values differ only in bit 0x1.
        /// </summary>
        ucSearchProviderExpert = 0xffff,
        ucSearchProviderLync = 0xfffe
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SearchProviderStatusType")]
    public enum SearchProviderStatusType
    {
        /// <summary>
        /// Values 0 to 4 track sync progress and its outcome.
        /// </summary>
        ucProviderStatusSyncNotStarted = 0,
        ucProviderStatusSyncInProgress = 1,
        ucProviderStatusSyncSucceeded = 2,
        ucProviderStatusSyncSucceededForInternalOnly = 3,
        ucProviderStatusSyncSucceededForExternalOnly = 4,
        /// <summary>
        /// Failure codes start at 0x3e8 (1000) and run consecutively to 0x3ee (1006), so they stay
        /// separate from the sync values 0 to 4, and any value of 0x3e8 or more is one of the
        /// failure members.
        /// </summary>
        ucProviderStatusOtherFailure = 0x3e8,
        ucProviderStatusLocalDatabaseFailure = 0x3e9,
        ucProviderStatusFileNotFound = 0x3ea,
        ucProviderStatusFileCorrupted = 0x3eb,
        ucProviderStatusCredentialsNotEntered = 0x3ec,
        ucProviderStatusNotConfigured = 0x3ed,
        ucProviderStatusInitializationFailed = 0x3ee
    }

    /// <summary>
    /// Enumeration of the possible setting item types.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SettingItemTypeInternal")]
    public enum SettingItemTypeInternal
    {
        /// <summary>
        /// Sequential selectors, 0 to 7, that are passed to ISelf.GetSettingInternal.
        /// </summary>
        ucPC2PCVideoEnabled = 0,
        ucAVConferencingEnable = 1,
        ucAudioSetting = 2,
        ucAllowedAppSharingLevel = 3,
        ucEnableAppSharing = 4,
        ucPhotoBase64 = 5,
        ucDefaultLCID = 6,
        ucCurrentLocation = 7
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SourceNetworkType")]
    public enum SourceNetworkType
    {
        /// <summary>
        /// Because unknown is 0, a default or zero-initialised field of this type reads as
        /// ucSourceNetworkUnknown.
        /// </summary>
        ucSourceNetworkUnknown = 0,
        ucSourceNetworkEnterprise = 1,
        ucSourceNetworkFederatedEnterprise = 2,
        ucSourceNetworkFederatedPublic = 3
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.SupportedFeatures")]
    public enum SupportedFeatures
    {
        /// <summary>
        /// ucNone is the empty set, and the remaining members are 22 single bits from 0x1 to
        /// 0x200000.
        /// </summary>
        ucNone = 0,
        ucDelegatorContexts = 1,
        ucInstantMessageGif = 2,
        ucInstantMessageInk = 4,
        ucInstantMessageRtf = 8,
        ucInstantMessageHtml = 0x10,
        ucPhonePairing = 0x20,
        ucApplicationSharing = 0x40,
        ucLegacyApplicationSharing = 0x80,
        ucApplicationInvite = 0x100,
        ucAudio = 0x200,
        ucFileTransfer = 0x400,
        ucVideo = 0x800,
        ucInstantMessage = 0x1000,
        ucBranchOfficeResiliency = 0x2000,
        ucRegistrarClustering = 0x4000,
        ucDhcpServerDiscovery = 0x8000,
        ucPinBasedBootstrapping = 0x10000,
        ucTrustModelPrompt = 0x20000,
        ucDataConferencing = 0x40000,
        ucRecording = 0x80000,
        ucCanShowLobby = 0x100000,
        ucProcessLogonEvents = 0x200000,
        /// <summary>
        /// -1 sets all 32 bits, so it includes every feature bit above.
        /// </summary>
        ucAllFeatures = -1
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc.UnifiedCommunicationType")]
    public enum UnifiedCommunicationType
    {
        /// <summary>
        /// Unknown is 0, so default(UnifiedCommunicationType) is ucUnifiedCommunicationUnknown.
        /// </summary>
        ucUnifiedCommunicationUnknown = 0,
        ucUnifiedCommunicationEnabled = 1,
        ucUnifiedCommunicationNotEnabled = 2
    }

    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this interface as dual and calls through
    /// the vtable in declaration order. The members must therefore keep the COM interface's order
    /// and signatures, because reordering or inserting a member shifts every later call to the
    /// wrong slot.
    /// </summary>
    [ComImport, Guid("4DA899D3-FAC7-4F43-8E4A-1987988FBC9B"), TypeIdentifier]
    public interface ISelf
    {
        /// <summary>
        /// The item types are marshalled as a SAFEARRAY of VT_I4 and the values as a SAFEARRAY of
        /// VT_VARIANT, so each value may be any VARIANT-compatible type. The callback and state are
        /// [Optional], so a C# caller may omit them and the compiler passes them as missing.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation PublishContactInformation([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] PublishableContactInformationType[] _publishablePresenceItemTypes, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] object[] _publishablePresenceItemValues, [Optional, In, MarshalAs(UnmanagedType.IUnknown)] object _selfCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// This getter is marshalled back as a COM interface pointer typed as Contact.
        /// </summary>
        [DispId(0x60020001)]
        Contact Contact { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// When the caller omits _toBePublished, it defaults to true through DefaultParameterValue.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Phone CreatePhone([In] ContactEndpointType _phoneType, [In, MarshalAs(UnmanagedType.BStr)] string _phoneUri, [In, Optional, DefaultParameterValue(true)] bool _toBePublished);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        bool CanSetPhone([In] ContactEndpointType _phoneType);
        /// <summary>
        /// The getter returns a SAFEARRAY of VT_DISPATCH that is marshalled into a managed Phone
        /// array.
        /// </summary>
        [DispId(0x60020004)]
        Phone[] Phones { [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] get; }
        /// <summary>
        /// Each Phone element crosses to COM as an IDispatch inside a SAFEARRAY; the callback and
        /// state can be omitted in the same way as in PublishContactInformation.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetPhones([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] Phone[] _phones, [In, MarshalAs(UnmanagedType.IUnknown), Optional] object _selfCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// When the caller omits _localeId, it is sent as 0.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)]
        CustomAvailabilityState[] GetPublishableCustomAvailabilityStates([In, Optional, DefaultParameterValue(0)] int _localeId);
        [DispId(0x60020007)]
        AccessPermission[] Permissions { [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH)] get; }
        [DispId(0x60020008)]
        bool PhotoDisplayed { [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020009)]
        ContactEndpoint TestCallEndpoint { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This takes the same phone arguments as CreatePhone, including the _toBePublished default
        /// of true, but returns an AsynchronousOperation instead of a Phone.
        /// </summary>
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetPhone([In] ContactEndpointType _phoneType, [In, MarshalAs(UnmanagedType.BStr)] string _phoneUri, [In, Optional, DefaultParameterValue(true)] bool _toBePublished, [In, MarshalAs(UnmanagedType.IUnknown), Optional] object _selfCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Only the phone type selects which phone is removed; no URI is passed.
        /// </summary>
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RemovePhone([In] ContactEndpointType _phoneType, [In, Optional, MarshalAs(UnmanagedType.IUnknown)] object _selfCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Phone GetPhone([In] ContactEndpointType _phoneType);
        [DispId(0x6002000d)]
        bool IsInResiliencyMode { [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The result comes back as a VARIANT marshalled to object, so its managed type depends on
        /// what the COM side stores for the given _settingItem, and callers have to cast it
        /// accordingly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSettingInternal([In] SettingItemTypeInternal _settingItem);
    }

    /// <summary>
    /// Each method takes a version string, sent as a BSTR, as its first argument.
    /// </summary>
    [Guid("6A222195-F65E-467F-8F77-EB180BD85288"), ComImport, TypeIdentifier]
    public interface IUCOfficeIntegration
    {
        /// <summary>
        /// The returned OIFeature value is a bit set, as described at that enum.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        OIFeature GetSupportedFeatures([In, MarshalAs(UnmanagedType.BStr)] string _version);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAuthenticationInfo([In, MarshalAs(UnmanagedType.BStr)] string _version);
        /// <summary>
        /// The result is marshalled as IDispatch into object; the caller casts it to the interface
        /// that matches the requested OIInterface code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string _version, [In] OIInterface _interface);
    }

    /// <summary>
    /// As a dispinterface, this sink binds handlers by DispId (0x141e) rather than by member order,
    /// so the DispId has to match the one the event source fires.
    /// </summary>
    [ComImport, Guid("569E04F2-D286-4903-9642-44D850310956"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IClientSettingsEvents
    {
        [DispId(0x141e), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSettingChanged([In, MarshalAs(UnmanagedType.Interface)] ClientSettings _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ClientSettingsChangedEventData _eventData);
    }

    /// <summary>
    /// ComEventInterface ties this managed event interface to the sink above, so adding a handler
    /// to OnSettingChanged subscribes through the source's connection point for
    /// _IClientSettingsEvents.
    /// </summary>
    [ComEventInterface(typeof(_IClientSettingsEvents), typeof(_IClientSettingsEvents)), TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IClientSettingsEvents_Event")]
    public interface _IClientSettingsEvents_Event
    {
        event _IClientSettingsEvents_OnSettingChangedEventHandler OnSettingChanged;
    }

    /// <summary>
    /// This delegate's parameters mirror the sink method, so each handler receives the
    /// ClientSettings source and the change data.
    /// </summary>
    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IClientSettingsEvents_OnSettingChangedEventHandler")]
    public delegate void _IClientSettingsEvents_OnSettingChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] ClientSettings _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ClientSettingsChangedEventData _eventData);

    /// <summary>
    /// A dispinterface whose three events are bound by the DispIds 400, 0x191 (401) and 0x192
    /// (402).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("B1C6ECC3-1EA7-495D-9337-02FE4FB723F0"), ComImport]
    public interface _IContactEvents
    {
        [DispId(400), MethodImpl(MethodImplOptions.InternalCall)]
        void OnContactInformationChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ContactInformationChangedEventData _eventData);
        [DispId(0x191), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSettingChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ContactSettingChangedEventData _eventData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x192)]
        void OnUriChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] UriChangedEventData _eventData);
    }

    /// <summary>
    /// There is one event per sink method, and each delegate type carries the same two parameters
    /// as its sink method.
    /// </summary>
    [ComEventInterface(typeof(_IContactEvents), typeof(_IContactEvents)), TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IContactEvents_Event")]
    public interface _IContactEvents_Event
    {
        event _IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged;

        event _IContactEvents_OnSettingChangedEventHandler OnSettingChanged;

        event _IContactEvents_OnUriChangedEventHandler OnUriChanged;
    }

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IContactEvents_OnContactInformationChangedEventHandler")]
    public delegate void _IContactEvents_OnContactInformationChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ContactInformationChangedEventData _eventData);

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IContactEvents_OnSettingChangedEventHandler")]
    public delegate void _IContactEvents_OnSettingChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] ContactSettingChangedEventData _eventData);

    [TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IContactEvents_OnUriChangedEventHandler")]
    public delegate void _IContactEvents_OnUriChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Contact _eventSource, [In, MarshalAs(UnmanagedType.Interface)] UriChangedEventData _eventData);

    /// <summary>
    /// A dispinterface whose three events are bound by the DispIds 200, 0xc9 (201) and 0xca (202).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, Guid("50D86EE2-288F-44F5-8144-69F6E3B24B90"), TypeIdentifier]
    public interface _IContactManagerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(200)]
        void OnGroupAdded([In, MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In, MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        void OnGroupRemoved([In, MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In, MarshalAs(UnmanagedType.Interface)] GroupCollectionChangedEventData _eventData);
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSearchProviderStateChanged([In, MarshalAs(UnmanagedType.Interface)] ContactManager _eventSource, [In, MarshalAs(UnmanagedType.Interface)] SearchProviderStateChangedEventData _eventData);
    }

    /// <summary>
    /// Subscribing to any of these events hooks the ContactManager source through the
    /// _IContactManagerEvents sink named in ComEventInterface.
    /// </summary>
    [ComEventInterface(typeof(_IContactManagerEvents), typeof(_IContactManagerEvents)), TypeIdentifier("B9AA1F11-F480-4054-A84E-B5D9277E40A8", "Microsoft.Office.Uc._IContactManagerEvents_Event")]
    public interface _IContactManagerEvents_Event
    {
        event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded;

        event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved;

        event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged;
    }
}
