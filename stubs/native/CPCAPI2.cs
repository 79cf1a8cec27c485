// Stands in for the native half of the bridge: the engine SDK (accounts, media devices, remote sync, HTTP client).
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace CPCAPI2.HTTPClient
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct StringPair { }
}

namespace CPCAPI2.Media
{
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    internal struct VideoDeviceInfo { }
}

namespace CPCAPI2.RemoteSync
{
    [StructLayout(LayoutKind.Sequential, Size = 456)]
    internal struct RemoteSyncItem { }
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct RemoteSyncReaction { }
}

namespace CPCAPI2.XmppAccount
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct XmppStorageData { }
}
