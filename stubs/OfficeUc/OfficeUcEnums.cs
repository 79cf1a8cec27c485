// Stands in for the enumerations of the Office UC interop (Microsoft.Office.Uc) that IMClient uses and
// 005_IMClient/src/Microsoft/Office/Uc/UCMA16.cs does not hold. Only the members IMClient names are here.
// Where IMClient's code depends on the numbers (positions, availability values, flag bits) the numbers
// follow that code; elsewhere the members are numbered in order.
namespace Microsoft.Office.Uc
{
    public enum AccessLevel
    {
        ucAccessLevelDefault = 0
    }

    public enum AutomationModalities
    {
        uiaConversationModeInstantMessage = 1,
        uiaConversationModeAudio = 2,
        uiaConversationModeVideo = 4
    }

    public enum AutomationModalitySettings
    {
        uiaConversationContextRemoteEndpointUri = 0
    }

    public enum ClientSettingsType
    {
    }

    public enum ClientState
    {
        ucClientStateSignedOut = 0,
        ucClientStateSignedIn = 1
    }

    public enum ClientType
    {
        ucClientTypeUC = 0
    }

    /// <summary>
    /// Presence availability numbers: each state is the middle of its protocol range, the same numbers
    /// the capability details carry (3500 free, 18500 offline).
    /// </summary>
    public enum ContactAvailability
    {
        ucAvailabilityNone = 0,
        ucAvailabilityFree = 3500,
        ucAvailabilityFreeIdle = 5000,
        ucAvailabilityBusy = 6500,
        ucAvailabilityDoNotDisturb = 9500,
        ucAvailabilityAway = 15500,
        ucAvailabilityOffline = 18500
    }

    public enum ContactCalendarState
    {
        ucCalendarStateUnknown = 0
    }

    /// <summary>
    /// Flag bits. Rendering audio is one of the call bits (120 = 8|16|32|64); instant messages and
    /// presence are the two bits that 125 adds to them.
    /// </summary>
    [System.Flags]
    public enum ContactCapabilities
    {
        ucContactCanRenderInstantMessage = 1,
        ucContactCanShowPresence = 4,
        ucContactCanRenderAudio = 8
    }

    public enum ContactEndpointType
    {
        ucContactEndpointTypeWorkPhone = 0,
        ucContactEndpointTypeMobilePhone = 1,
        ucContactEndpointTypeHomePhone = 2,
        ucContactEndpointTypeOtherPhone = 3,
        ucContactEndpointTypeLync = 4
    }

    /// <summary>
    /// The value of each member is the position CynorenOfficeContactInformationDictionary.GetValueAt
    /// answers it at.
    /// </summary>
    public enum ContactInformationType
    {
        ucPresenceAvailability = 0,
        ucPresenceActivityId = 1,
        ucPresenceActivity = 7,
        ucPresenceCustomActivity = 8,
        ucPresencePhoto = 9,
        ucPresenceDisplayName = 10,
        ucPresenceInstantMessageAddresses = 11,
        ucPresencePrimaryEmailAddress = 12,
        ucPresenceEmailAddresses = 13,
        ucPresenceSourceNetwork = 24,
        ucPresenceContactEndpoints = 27,
        ucPresenceCapabilities = 33,
        ucPresenceContactType = 34,
        ucPresenceFirstName = 37,
        ucPresenceLastName = 38,
        ucPresenceWorkPhoneNumber = 40,
        ucPresenceHomePhoneNumber = 41,
        ucPresenceCellPhoneNumber = 42,
        ucPresenceCapabilityDetails = 45,
        ucPresenceCapabilityString = 46
    }

    public enum ContactSetting
    {
        ucContactAccessLevel = 0,
        ucContactDefaultContactEndpoint = 1,
        ucContactExchangeServiceEntryId = 2,
        ucContactSource = 3,
        ucContactTagged = 4
    }

    public enum ContactSourceTypes
    {
        ucContactSourceExchangeService = 0
    }

    public enum ContactSubscriptionRefreshRate
    {
    }

    public enum ContactType
    {
        ucContactPresentityPerson = 0
    }

    public enum ConversationSummarizerStates
    {
        ucConversationSummarizerNoSummarizedState = 0
    }

    public enum GroupAction
    {
    }

    public enum GroupType
    {
        ucCustomGroup = 0
    }
}
