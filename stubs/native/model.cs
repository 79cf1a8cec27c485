// Stands in for the native half of the bridge: the native model layer (the view-model interfaces the bridge reaches through pointers).
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace model
{
    internal enum CallType
    {
        Audio,
        Video,
        Conference,
        Chat,
    }

    internal struct IAutoCompleteModel { }
    internal struct ICallHistoryItem { }
    internal struct ICallHistoryRecord { }
    internal struct IFirstRunImportWindowModel { }
    internal struct IInputVolumeModel { }
    internal struct ILastCallsIcon { }
    internal struct ILicenseFailureWindowModel { }
    internal struct ILicenseKeyModel { }
    internal struct ILicenseViewModel { }
    internal struct ILoggingHelperResultWindow { }
    internal struct ILoginWindowModel { }
    internal struct IMainWindowModel { }
    internal struct IMessageConversationCreationModel { }
    internal struct IMessageConversationModel { }
    internal struct IMessageRecipientSelectionModel { }
    internal struct IMessagesPersistentChatRoom { }
    internal struct IOutlookAccountModel { }
    internal struct IOutlookAccountSectionModel { }
    internal struct IPttChannel { }
    internal struct IPttChannelsModel { }
    internal struct IPttModel { }
    internal struct IRecordingItem { }
    internal struct IScreenShareDisplayModel { }
    internal struct ISipAccountModel { }
    internal struct ISipAccountSectionModel { }
    internal struct ISipAdvancedSectionModel { }
    internal struct ISipPresenceSectionModel { }
    internal struct ISipTopologySectionModel { }
    internal struct ISipTransportSectionModel { }
    internal struct ISipVoicemailSectionModel { }

    internal struct MessagingHelper
    {
        [StructLayout(LayoutKind.Sequential, Size = 28)]
        internal struct Address { }
    }

    internal struct SpaceItemModel { }
}
