// Stands in for the native half of the bridge: the engine's RDP service, which the bridge tells
// when a screen-sharing session stops, pauses or resumes. It keeps the session's state in memory.
using System.Runtime.CompilerServices;

namespace draretix.kudu.bridge
{
    internal static class CS_RDPServiceWrapper
    {
        internal enum SessionState
        {
            Running,
            Paused,
            Stopped,
        }

        private sealed class Session
        {
            internal SessionState State;
        }

        private static readonly ConditionalWeakTable<global::kudu.RDPServiceNativePtr, Session> sessions =
            new ConditionalWeakTable<global::kudu.RDPServiceNativePtr, Session>();

        private static void SetState(global::kudu.RDPServiceNativePtr service, SessionState state)
        {
            sessions.GetOrCreateValue(service).State = state;
        }

        internal static void OnRDPSessionStopped(global::kudu.RDPServiceNativePtr service)
        {
            SetState(service, SessionState.Stopped);
        }

        internal static void OnRDPSessionPaused(global::kudu.RDPServiceNativePtr service)
        {
            SetState(service, SessionState.Paused);
        }

        internal static void OnRDPSessionResumed(global::kudu.RDPServiceNativePtr service)
        {
            SetState(service, SessionState.Running);
        }
    }
}
