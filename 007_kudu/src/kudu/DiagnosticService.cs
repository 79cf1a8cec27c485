/*
 * Bridges a native diagnostics object to managed events and property notifications. The
 * constructor creates the native object and registers eight callbacks with it. Each callback is an
 * On method that either raises one of seven events or, for network quality, announces three
 * property names. Event handlers live in private delegate fields: the event accessors change them
 * under a lock, and the raise_ methods read them once. Dispose releases the eight pointers
 * returned by registration, then the base class, the holder and the lifetime helper, in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Windows;

using kudu;
namespace kudu
{
    public partial class DiagnosticService : PropertyImplementation
    {
        /// <summary>
        /// UNKNOWN at 3 is the value IsNetworkQualityAvailable tests against; GOOD, FAIR and BAD
        /// run from 0 to 2.
        /// </summary>
        public enum NetworkQualityEnum
        {
            UNKNOWN = 3,
            BAD = 2,
            FAIR = 1,
            GOOD = 0
        }

        public enum FirewallTypeEnum
        {
            Unknown = 4,
            Block = 3,
            Symmetric = 2,
            PortRestricted = 1,
            NonSymmetric = 0
        }

        /// <summary>
        /// Values run from 0 to 8 with no gaps; Messaging is declared last but takes 3, between
        /// Video at 2 and VoiceMail at 4, so value order differs from declaration order.
        /// </summary>
        public enum LoggingComponent
        {
            LogAll = 8,
            History = 7,
            Contacts = 6,
            Device = 5,
            VoiceMail = 4,
            Video = 2,
            Audio = 1,
            App = 0,
            Messaging = 3
        }

        /// <summary>
        /// Values rise from None at 0 to MaxDetails at 6.
        /// </summary>
        public enum LoggingLevel
        {
            MaxDetails = 6,
            Debug = 5,
            Info = 4,
            Warning = 3,
            Error = 2,
            Critical = 1,
            None = 0
        }

        /// <summary>
        /// True only when neither side reports UNKNOWN. Local GOOD with remote FAIR gives true;
        /// local GOOD with remote UNKNOWN gives false. Any other pair of known values on both sides
        /// counts as available.
        /// </summary>
        public bool IsNetworkQualityAvailable
        {
            // Marks the bool return for one-byte marshaling.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return !LocalNetworkQuality.Equals(NetworkQualityEnum.UNKNOWN) && !RemoteNetworkQuality.Equals(NetworkQualityEnum.UNKNOWN);
            }
        }

        /// <summary>
        /// Reads the handler field once into a local, so a concurrent unsubscribe cannot null it
        /// between the check and the call; with no subscribers the notification is dropped.
        /// </summary>
        [SpecialName]
        protected void raise_UploadingStandardLog()
        {
            UploadingStandardLogDelegate handler = this.uploadingStandardLogHandler;
            if (handler != null)
            {
                handler();
            }
        }

        public event UploadingStandardLogDelegate UploadingStandardLog
        {
            // Synchronized locks on this instance, and every event accessor here uses it. Adds and
            // removes across all seven events therefore run one at a time, and none overwrites
            // another's Combine or Remove result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.uploadingStandardLogHandler = (UploadingStandardLogDelegate)Delegate.Combine(this.uploadingStandardLogHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.uploadingStandardLogHandler = (UploadingStandardLogDelegate)Delegate.Remove(this.uploadingStandardLogHandler, value);
            }
        }

        /// <summary>
        /// The message arrives as a managed string, already read from native memory by
        /// OnStandardLogUploadComplete; success and message pass through unchanged.
        /// </summary>
        [SpecialName]
        protected void raise_StandardLogUploadComplete([MarshalAs(UnmanagedType.U1)] bool success, string message)
        {
            StandardLogUploadCompleteDelegate handler = this.standardLogUploadCompleteHandler;
            if (handler != null)
            {
                handler(success, message);
            }
        }

        public event StandardLogUploadCompleteDelegate StandardLogUploadComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.standardLogUploadCompleteHandler = (StandardLogUploadCompleteDelegate)Delegate.Combine(this.standardLogUploadCompleteHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.standardLogUploadCompleteHandler = (StandardLogUploadCompleteDelegate)Delegate.Remove(this.standardLogUploadCompleteHandler, value);
            }
        }

        [SpecialName]
        protected void raise_UploadingLogFile()
        {
            UploadingLogFileDelegate handler = this.uploadingLogFileHandler;
            if (handler != null)
            {
                handler();
            }
        }

        public event UploadingLogFileDelegate UploadingLogFile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.uploadingLogFileHandler = (UploadingLogFileDelegate)Delegate.Combine(this.uploadingLogFileHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.uploadingLogFileHandler = (UploadingLogFileDelegate)Delegate.Remove(this.uploadingLogFileHandler, value);
            }
        }

        /// <summary>
        /// The integer result is forwarded exactly as the native callback delivered it.
        /// </summary>
        [SpecialName]
        protected void raise_LogFileUploadComplete([MarshalAs(UnmanagedType.U1)] bool success, int result)
        {
            LogFileUploadCompleteDelegate handler = this.logFileUploadCompleteHandler;
            if (handler != null)
            {
                handler(success, result);
            }
        }

        public event LogFileUploadCompleteDelegate LogFileUploadComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.logFileUploadCompleteHandler = (LogFileUploadCompleteDelegate)Delegate.Combine(this.logFileUploadCompleteHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.logFileUploadCompleteHandler = (LogFileUploadCompleteDelegate)Delegate.Remove(this.logFileUploadCompleteHandler, value);
            }
        }

        [SpecialName]
        protected void raise_LoggingStartedUpdate([MarshalAs(UnmanagedType.U1)] bool started)
        {
            LoggingStartedUpdateDelegate handler = this.loggingStartedUpdateHandler;
            if (handler != null)
            {
                handler(started);
            }
        }

        public event LoggingStartedUpdateDelegate LoggingStartedUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.loggingStartedUpdateHandler = (LoggingStartedUpdateDelegate)Delegate.Combine(this.loggingStartedUpdateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.loggingStartedUpdateHandler = (LoggingStartedUpdateDelegate)Delegate.Remove(this.loggingStartedUpdateHandler, value);
            }
        }

        [SpecialName]
        protected void raise_ConnectionToNetworkChanged()
        {
            ConnectionToNetworkChangedDelegate handler = this.connectionToNetworkChangedHandler;
            if (handler != null)
            {
                handler();
            }
        }

        public event ConnectionToNetworkChangedDelegate ConnectionToNetworkChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.connectionToNetworkChangedHandler = (ConnectionToNetworkChangedDelegate)Delegate.Combine(this.connectionToNetworkChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.connectionToNetworkChangedHandler = (ConnectionToNetworkChangedDelegate)Delegate.Remove(this.connectionToNetworkChangedHandler, value);
            }
        }

        [SpecialName]
        protected void raise_CanSendStandardLogUpdate([MarshalAs(UnmanagedType.U1)] bool canSend)
        {
            CanSendStandardLogUpdateDelegate handler = this.canSendStandardLogUpdateHandler;
            if (handler != null)
            {
                handler(canSend);
            }
        }

        public event CanSendStandardLogUpdateDelegate CanSendStandardLogUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.canSendStandardLogUpdateHandler = (CanSendStandardLogUpdateDelegate)Delegate.Combine(this.canSendStandardLogUpdateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.canSendStandardLogUpdateHandler = (CanSendStandardLogUpdateDelegate)Delegate.Remove(this.canSendStandardLogUpdateHandler, value);
            }
        }

        /// <summary>
        /// Each field holds the invocation list for one public event and stays null while that
        /// event has no subscribers.
        /// </summary>
        private UploadingStandardLogDelegate uploadingStandardLogHandler;
        private StandardLogUploadCompleteDelegate standardLogUploadCompleteHandler;
        private UploadingLogFileDelegate uploadingLogFileHandler;
        private LogFileUploadCompleteDelegate logFileUploadCompleteHandler;
        private LoggingStartedUpdateDelegate loggingStartedUpdateHandler;
        private ConnectionToNetworkChangedDelegate connectionToNetworkChangedHandler;
        private CanSendStandardLogUpdateDelegate canSendStandardLogUpdateHandler;

        /// <summary>
        /// The On methods that follow only forward to their matching raise_ method with no
        /// filtering, so each native callback reaches subscribers one to one.
        /// </summary>
        private void OnConnectionToNetworkChanged()
        {
            this.raise_ConnectionToNetworkChanged();
        }

        /// <summary>
        /// IsNetworkQualityAvailable is announced together with the two values it derives from,
        /// since a change to either one can flip it.
        /// </summary>
        private void OnNetworkQualityChanged()
        {
            NotifyPropertyChanged("IsNetworkQualityAvailable");
            NotifyPropertyChanged("LocalNetworkQuality");
            NotifyPropertyChanged("RemoteNetworkQuality");
        }

        private void OnUploadingLogFile()
        {
            this.raise_UploadingLogFile();
        }

        private void OnUploadingStandardLog()
        {
            this.raise_UploadingStandardLog();
        }

        private void OnLogFileUploadComplete([MarshalAs(UnmanagedType.U1)] bool success, int result)
        {
            this.raise_LogFileUploadComplete(success, result);
        }

        private void OnLoggingStartedUpdate([MarshalAs(UnmanagedType.U1)] bool started)
        {
            this.raise_LoggingStartedUpdate(started);
        }

        private void OnCanSendStandardLogUpdate([MarshalAs(UnmanagedType.U1)] bool canSend)
        {
            this.raise_CanSendStandardLogUpdate(canSend);
        }

        /// <summary>
        /// Converts the native message pointer with Module1.ReadNativeString before raising, so
        /// subscribers receive a managed string rather than a pointer.
        /// </summary>
        private unsafe void OnStandardLogUploadComplete([MarshalAs(UnmanagedType.U1)] bool success, cza* message)
        {
            this.raise_StandardLogUploadComplete(success, Module1.ReadNativeString((NativeString*)message));
        }

        /// <summary>
        /// Signatures for the callbacks registered with the native object; their bool parameters
        /// are marked for one-byte marshaling.
        /// </summary>
        internal delegate void LoggingStartedCallback([MarshalAs(UnmanagedType.U1)] bool started);

        /// <summary>
        /// The only callback that carries a pointer, which OnStandardLogUploadComplete turns into a
        /// string.
        /// </summary>
        internal unsafe delegate void StandardLogUploadCompleteCallback([MarshalAs(UnmanagedType.U1)] bool success, cza* message);

        internal delegate void UploadingStandardLogCallback();

        internal delegate void ConnectionChangedCallback();

        internal delegate void LogFileUploadCompleteCallback([MarshalAs(UnmanagedType.U1)] bool success, int result);

        internal delegate void UploadingLogFileCallback();

        internal delegate void CanSendStandardLogCallback([MarshalAs(UnmanagedType.U1)] bool canSend);

        internal delegate void NetworkQualityChangedCallback();

        /// <summary>
        /// Each callback field keeps its delegate reachable for as long as this object lives, next
        /// to the pointer its registration returned.
        /// </summary>
        private ConnectionChangedCallback connectionChangedCallback;

        private unsafe cg3* logUploadingServiceInstance;

        private NetworkQualityChangedCallback networkQualityChangedCallback;

        private unsafe a4c* networkDiagnosticServiceInstance;

        private UploadingLogFileCallback uploadingLogFileCallback;

        private unsafe dyu* apiServiceInstance;

        private UploadingStandardLogCallback uploadingStandardLogCallback;

        private unsafe a0j* callServiceInstance;

        private LogFileUploadCompleteCallback logFileUploadCompleteCallback;

        private unsafe c5j* videoServiceInstance;

        private LoggingStartedCallback loggingStartedCallback;

        private unsafe e8* logCaptureServiceInstance;

        private CanSendStandardLogCallback canSendStandardLogCallback;

        private unsafe fcm* audioServiceInstance;

        private StandardLogUploadCompleteCallback standardLogUploadCompleteCallback;

        private unsafe @is* accountServiceInstance;

        /// <summary>
        /// Receives every registration pointer in ReleaseUnmanaged and is disposed last, after all
        /// of those hand-offs.
        /// </summary>
        private readonly FinalizeHelper __lifetimeScope;
        private readonly DiagnosticServiceNativeHolder __typeInitScope;

        /// <summary>
        /// Makes the native service and hands it the eight callbacks, each held beside its
        /// registration.
        /// </summary>
        internal unsafe DiagnosticService()
        {
            this.__lifetimeScope = new FinalizeHelper();
            this.__typeInitScope = NativeObjectHolder.Hold<DiagnosticServiceNativeHolder>(Module1.CreateService());
            // The native pointer is read once from the holder and reused for all eight
            // registrations.
            void* service = this.__typeInitScope.Native;
            // Each delegate is stored in its field before being passed to ListenService. The
            // returned pointer lands in the instance field on the following line, and
            // ReleaseUnmanaged later releases those eight pointers.
            this.connectionChangedCallback = new ConnectionChangedCallback(this.OnConnectionToNetworkChanged);
            this.logUploadingServiceInstance = Module1.ListenService<cg3>(service, this.connectionChangedCallback);
            this.networkQualityChangedCallback = new NetworkQualityChangedCallback(this.OnNetworkQualityChanged);
            this.networkDiagnosticServiceInstance = Module1.ListenService<a4c>(service, this.networkQualityChangedCallback);
            this.uploadingLogFileCallback = new UploadingLogFileCallback(this.OnUploadingLogFile);
            this.apiServiceInstance = Module1.ListenService<dyu>(service, this.uploadingLogFileCallback);
            this.uploadingStandardLogCallback = new UploadingStandardLogCallback(this.OnUploadingStandardLog);
            this.callServiceInstance = Module1.ListenService<a0j>(service, this.uploadingStandardLogCallback);
            this.logFileUploadCompleteCallback = new LogFileUploadCompleteCallback(this.OnLogFileUploadComplete);
            this.videoServiceInstance = Module1.ListenService<c5j>(service, this.logFileUploadCompleteCallback);
            this.loggingStartedCallback = new LoggingStartedCallback(this.OnLoggingStartedUpdate);
            this.logCaptureServiceInstance = Module1.ListenService<e8>(service, this.loggingStartedCallback);
            this.canSendStandardLogCallback = new CanSendStandardLogCallback(this.OnCanSendStandardLogUpdate);
            this.audioServiceInstance = Module1.ListenService<fcm>(service, this.canSendStandardLogCallback);
            this.standardLogUploadCompleteCallback = new StandardLogUploadCompleteCallback(this.OnStandardLogUploadComplete);
            this.accountServiceInstance = Module1.ListenService<@is>(service, this.standardLogUploadCompleteCallback);
        }

        private void DisposeManaged()
        {
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// Passes the eight pointers in a fixed order to PostFinalize391 through PostFinalize398,
        /// one method per pointer, and nulls each field right after, so a second call passes null
        /// instead.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            this.__lifetimeScope.PostFinalize391(this.logUploadingServiceInstance);
            this.logUploadingServiceInstance = null;
            this.__lifetimeScope.PostFinalize392(this.networkDiagnosticServiceInstance);
            this.networkDiagnosticServiceInstance = null;
            this.__lifetimeScope.PostFinalize393(this.apiServiceInstance);
            this.apiServiceInstance = null;
            this.__lifetimeScope.PostFinalize394(this.videoServiceInstance);
            this.videoServiceInstance = null;
            this.__lifetimeScope.PostFinalize395(this.logCaptureServiceInstance);
            this.logCaptureServiceInstance = null;
            this.__lifetimeScope.PostFinalize396(this.audioServiceInstance);
            this.audioServiceInstance = null;
            this.__lifetimeScope.PostFinalize397(this.callServiceInstance);
            this.callServiceInstance = null;
            this.__lifetimeScope.PostFinalize398(this.accountServiceInstance);
            this.accountServiceInstance = null;
        }

        /// <summary>
        /// With disposing true, nested finally blocks make sure the pointers, the base class, the
        /// holder and then the lifetime helper are each handled even if an earlier step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)this.__typeInitScope).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)this.__lifetimeScope).Dispose();
                        }
                    }
                }
            }
            else
            {
                // Finalizer path: only the pointers are released before the base class, and the
                // holder and lifetime helper are not touched.
                try
                {
                    this.ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
