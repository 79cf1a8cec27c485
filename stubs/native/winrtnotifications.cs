// Stands in for the native half of the bridge: the native toast notification layer.
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace winrtnotifications
{
    internal struct ToastManager { }
}
