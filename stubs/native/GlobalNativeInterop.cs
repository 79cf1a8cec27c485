// Stands in for the native half of the bridge: the native interop layer and the provider and
// video namespaces whose objects and enums the bridge reaches through pointers and callbacks.
using System.Runtime.InteropServices;

namespace NativeInterop
{
    internal struct CallableAddress { }
    internal enum ContactFieldTypes { }
    internal struct Conversation
    {
        internal enum ConnectionStatus { }
    }
    internal struct ConversationBase
    {
        internal enum MediaType { }
    }
    internal struct IFeaturesService { }
    internal struct IVideoService { }
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct PhoneNumberDisplayHelper { }
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    internal struct PhoneNumberStorageHelper { }
    internal struct PresenceInfo
    {
        internal enum Status { }
    }
    internal struct PresenceToast { }
    internal enum PrimaryFieldType { }
    internal enum SettingSourceEnum { SSE_Sdk, SSE_Jam, SSE_Ui }
    internal struct SettingsService { }
}

namespace GoogleProvider
{
    internal struct GoogleProviderWrapper { }
}

namespace OutlookProvider
{
    internal struct OutlookProviderWrapper { }
}

namespace SFBProvider
{
    internal struct SFBProviderWrapper { }
}

namespace melrivo
{
    internal struct LocalVideoService
    {
        internal enum State { }
    }
    internal struct RemoteVideoService { }
}
