// Stands in for the native half of the bridge: the native contact layer (observers and list holders the contact collections register).
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace Client.contacts
{
    internal struct fgn { }
    internal struct fls { }
    internal struct flu { }
    internal struct fsz { }
    internal struct ftb { }
    internal struct ftd { }
    internal struct fyl { }
    internal struct gcp { }
    internal struct gii { }
    internal struct gmm { }
    internal struct gpf { }
    internal struct LicenseKeyObserver { }
    internal struct MessageConversationObserver { }
    internal struct MessageItemObserver { }
    internal struct MessageRecipientObserver { }
}
