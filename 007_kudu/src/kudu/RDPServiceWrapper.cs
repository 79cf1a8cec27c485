/*
 * Wraps a native RDP service pointer for managed code. Six session requests are exposed as events
 * and raised through protected raise_ helpers: start, stop, pause, resume, revoke desktop control
 * and reverse connection. Only start and reverse connection carry a string. In the other
 * direction, OnRDPSessionStopped, OnRDPSessionPaused and OnRDPSessionResumed pass the held native
 * pointer to static CS_RDPServiceWrapper calls. Explicit disposal runs the finalizer hook and then
 * releases the native pointer.
 */
using System;
using System.Runtime.InteropServices;
using draretix.kudu.bridge;
using std;

namespace kudu
{
    public class RDPServiceWrapper : IDisposable
    {
        /// <summary>
        /// These nested delegates share their names with the kudu-namespace delegates below but
        /// take std.wstring* instead of string. Inside the class, an unqualified name resolves to
        /// the nested delegate.
        /// </summary>
        internal delegate void RDPSessionStopRequestedDelegate();
        internal delegate void RDPSessionPauseRequestedDelegate();
        internal delegate void RDPSessionResumeRequestedDelegate();
        internal delegate void RDPSessionRevokeDesktopControlRequestedDelegate();
        internal unsafe delegate void RDPSessionStartRequestedDelegate(std.wstring* value0);
        internal unsafe delegate void RDPSessionReverseConnectionRequestedDelegate(std.wstring* value0);

        /// <summary>
        /// Each event type is qualified with kudu. so that it uses the namespace-level,
        /// string-based delegate rather than the nested delegate of the same name.
        /// </summary>
        public event kudu.RDPSessionStartRequestedDelegate RDPSessionStartRequested;
        public event kudu.RDPSessionStopRequestedDelegate RDPSessionStopRequested;
        public event kudu.RDPSessionPauseRequestedDelegate RDPSessionPauseRequested;
        public event kudu.RDPSessionResumeRequestedDelegate RDPSessionResumeRequested;
        public event kudu.RDPSessionReverseConnectionRequestedDelegate RDPSessionReverseConnectionRequested;
        public event kudu.RDPSessionRevokeDesktopControlRequestedDelegate RDPSessionRevokeDesktopControlRequested;

        /// <summary>
        /// Handle to the native service. Every On... method passes it, and Dispose(true) disposes
        /// it last.
        /// </summary>
        private readonly RDPServiceNativePtr mNativePtr;

        /// <summary>
        /// Each request kind has a managed delegate field paired with a pointer to its native
        /// connection object.
        /// </summary>
        RDPSessionStartRequestedDelegate mRDPSessionStartRequestedDelegate;
        unsafe RDPSessionStartRequestedNativeConn* mRDPSessionStartRequestedConn;

        RDPSessionStopRequestedDelegate mRDPSessionStopRequestedDelegate;
        unsafe RDPSessionStopRequestedNativeConn* mRDPSessionStopRequestedConn;

        RDPSessionPauseRequestedDelegate mRDPSessionPauseRequestedDelegate;
        unsafe RDPSessionPauseRequestedNativeConn* mRDPSessionPauseRequestedConn;

        RDPSessionResumeRequestedDelegate mRDPSessionResumeRequestedDelegate;
        unsafe RDPSessionResumeRequestedNativeConn* mRDPSessionResumeRequestedConn;

        RDPSessionRevokeDesktopControlRequestedDelegate mRDPSessionRevokeDesktopControlRequestedDelegate;
        unsafe RDPSessionRevokeDesktopControlRequestedNativeConn* mRDPSessionRevokeDesktopControlRequestedConn;

        RDPSessionReverseConnectionRequestedDelegate mRDPSessionReverseConnectionRequestedDelegate;
        unsafe RDPSessionReverseConnectionRequestedNativeConn* mRDPSessionReverseConnectionRequestedConn;

        /// <summary>
        /// dtor only calls finalizer, so the explicit and finalizer dispose paths share the same
        /// hook.
        /// </summary>
        private void dtor()
        {
            finalizer();
        }
        private void finalizer()
        {
        }

        /// <summary>
        /// Reports a stop by handing mNativePtr to CS_RDPServiceWrapper. The paused and resumed
        /// methods below follow the same pattern.
        /// </summary>
        public unsafe void OnRDPSessionStopped()
        {
            CS_RDPServiceWrapper.OnRDPSessionStopped(mNativePtr);
        }
        public unsafe void OnRDPSessionPaused()
        {
            CS_RDPServiceWrapper.OnRDPSessionPaused(mNativePtr);
        }
        public unsafe void OnRDPSessionResumed()
        {
            CS_RDPServiceWrapper.OnRDPSessionResumed(mNativePtr);
        }

        protected void raise_RDPSessionStartRequested(string value0)
        {
            // The event is copied to a local before the null check. A handler removed on another
            // thread between the check and the call therefore cannot cause a
            // NullReferenceException. With no subscribers, the request is dropped.
            var handler = RDPSessionStartRequested;
            if (handler != null)
            {
                handler(value0);
            }
        }
        protected void raise_RDPSessionStopRequested()
        {
            var handler = RDPSessionStopRequested;
            if (handler != null)
            {
                handler();
            }
        }
        protected void raise_RDPSessionPauseRequested()
        {
            var handler = RDPSessionPauseRequested;
            if (handler != null)
            {
                handler();
            }
        }
        protected void raise_RDPSessionResumeRequested()
        {
            var handler = RDPSessionResumeRequested;
            if (handler != null)
            {
                handler();
            }
        }
        protected void raise_RDPSessionRevokeDesktopControlRequested()
        {
            var handler = RDPSessionRevokeDesktopControlRequested;
            if (handler != null)
            {
                handler();
            }
        }
        protected void raise_RDPSessionReverseConnectionRequested(string value0)
        {
            var handler = RDPSessionReverseConnectionRequested;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Each of these private handlers only forwards to the matching raise_ method, which passes
        /// no argument.
        /// </summary>
        private void onRDPSessionStopRequested()
        {
            raise_RDPSessionStopRequested();
        }
        private void onRDPSessionPauseRequested()
        {
            raise_RDPSessionPauseRequested();
        }
        private void onRDPSessionResumeRequested()
        {
            raise_RDPSessionResumeRequested();
        }
        private void onRDPSessionRevokeDesktopControlRequested()
        {
            raise_RDPSessionRevokeDesktopControlRequested();
        }

        #region IDisposable Support
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // True means an explicit Dispose call. The try/finally releases the native pointer
            // even if dtor throws.
            if (disposing)
            {
                try
                {
                    dtor();
                }
                finally
                {
                    ((IDisposable)mNativePtr).Dispose();
                }
            }
            else
            {
                // On the finalizer path only the hook runs and mNativePtr is left alone, because
                // other managed objects may already have been finalized.
                finalizer();
            }
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを Dispose(bool disposing) に記述します。
            Dispose(true);
            // Cleanup has already run, so this tells the GC not to run a finalizer for this
            // object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }




    /// <summary>
    /// Callback that receives a constructed wrapper. The Internal variant below receives a raw
    /// std.RDPServicePtr pointer instead.
    /// </summary>
    public delegate void CreateRDPServiceDelegate(RDPServiceWrapper value0);
    public unsafe delegate void InternalCreateRDPServiceDelegate(std.RDPServicePtr* value0);
    public delegate void RDPSessionPauseRequestedDelegate();
    public delegate void RDPSessionResumeRequestedDelegate();
    public delegate void RDPSessionRevokeDesktopControlRequestedDelegate();
    public delegate void RDPSessionStartRequestedDelegate(string value0);
    public delegate void RDPSessionReverseConnectionRequestedDelegate(string value0);
    public delegate void RDPSessionStopRequestedDelegate();
}
