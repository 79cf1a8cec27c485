/*
 * Callback reporting whether presence initialized, marshaled as a one-byte boolean.
 */
using System.Runtime.InteropServices;

namespace kudu
{
    public delegate void PresenceInitializedDelegate([MarshalAs(UnmanagedType.U1)] bool initialized);
}
