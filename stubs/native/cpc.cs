// Stands in for the native half of the bridge: the engine SDK's own string type.
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace cpc
{
    internal struct @string { }
}
