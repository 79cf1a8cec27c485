/*
 * StartupService is a lazily created, process-wide singleton that turns notifications from a
 * native dqm object into .NET events for startup, shutdown, login, logout, resource download,
 * license validation and window requests. Each private On... handler raises its public event
 * through a null-conditional invoke, so the call does nothing when no subscriber is attached. A
 * few handlers also change state: OnStopped hands every non-null native callback pointer to
 * Module1.a, OnLogoutComplete disposes and clears the features and phone services, and
 * OnLicenseValidationCompleted reports a change of CurrentLicenseStatus. Each of the 21 events is
 * paired with a managed callback delegate field and a native pointer field. Disposal runs in
 * nested finally blocks, so later release steps still run when an earlier one throws. DTMFService
 * wraps the native object returned by Module1.CreateService in a holder that is released when the
 * service is disposed.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualC;

namespace kudu {
    public partial class StartupService : PropertyImplementation {
        // Events
        public event StartupServiceInitializedDelegate StartupServiceInitialized;
        public event StartupServiceTimebombExpiredDelegate StartupServiceTimebombExpired;
        public event StartupServiceStartedDelegate StartupServiceStarted;
        public event StartupServiceStoppedDelegate StartupServiceStopped;
        public event StartupServiceStartFailedDelegate StartupServiceStartFailed;
        public event StartupServiceLoginStartedDelegate StartupServiceLoginStarted;
        public event StartupServiceLoginCancelledDelegate StartupServiceLoginCancelled;
        public event StartupServiceLoginFailedDelegate StartupServiceLoginFailed;
        public event StartupServiceLoginSucceededDelegate StartupServiceLoginSucceeded;
        public event StartupServiceLoginProfileUpdatedDelegate StartupServiceLoginProfileUpdated;
        public event StartupServiceResourceDownloadStartedDelegate StartupServiceResourceDownloadStarted;
        public event StartupServiceResourceDownloadCompleteDelegate StartupServiceResourceDownloadComplete;
        public event StartupServiceLogoutStartedDelegate StartupServiceLogoutStarted;
        public event StartupServiceLogoutRequestedDelegate StartupServiceLogoutRequested;
        public event StartupServiceLogoutCompleteDelegate StartupServiceLogoutComplete;
        public event StartupServiceLicenseValidationStartedDelegate StartupServiceLicenseValidationStarted;
        public event StartupServiceLicenseValidationCompletedDelegate StartupServiceLicenseValidationCompleted;
        public event StartupServiceLicenseValidationFailedDelegate StartupServiceLicenseValidationFailed;
        public event StartupServiceBringToFrontDelegate StartupServiceBringToFront;
        public event StartupServiceShowCallHistoryDelegate StartupServiceShowCallHistory;
        public event StartupServiceApplicationNeedsToTerminateDelegate StartupServiceApplicationNeedsToTerminate;

        // Enumerations
        public enum StateEnum {
            /// <summary>
            /// The explicit values, not the listing order, fix each member's number. PreInit is 0,
            /// so an unassigned StateEnum field reads as PreInit.
            /// </summary>
            E911Provisioning = 2,
            LogoutInProgress = 7,
            Started = 6,
            StartedLicenseValidationInProgress = 5,
            InitialLicenseValidationInProgress = 4,
            LoginInProgress = 3,
            Initialized = 1,
            PreInit = 0,
        }

        /// <summary>
        /// Values 0 to 12 are each used once with no gaps. NoLicense is 0, so it is the default
        /// value of a LicenseStatus field.
        /// </summary>
        public enum LicenseStatus {
            Error = 6,
            ServerUnreachable = 7,
            Invalid = 4,
            Expired = 3,
            NoLicense = 0,
            TrialMode = 12,
            ServerEmbeddedCertFailure = 11,
            ServerAuthFailed = 10,
            ServerReject = 9,
            ServerBadData = 8,
            Grace = 5,
            Valid = 2,
            Pending = 1,
        }

        /// <summary>
        /// The 13 values form the unbroken range 1199 to 1211. No member is 0, so
        /// default(LicenseRejectReasonEnum) has no name and prints as the number 0.
        /// </summary>
        public enum LicenseRejectReasonEnum {
            IPPermanentBlacklisted = 1211,
            IPTemporaryBlacklisted = 1210,
            LicenseExpired = 1209,
            IPBlacklisted = 1208,
            CertificateException = 1206,
            LicenseRevoked = 1205,
            NoneAvailable = 1204,
            WrongBrand = 1203,
            LicenseNotFound = 1202,
            BrandNotFound = 1201,
            RequestException = 1200,
            InternalError = 1199,
            ConstraintException = 1207,
        }

        // Private fields
        private CreateOutlookProviderDelegate createOutlookProvider;
        private InternalCreateOutlookProviderDelegate internalCreateOutlookProvider;
        /// <summary>
        /// Pointer to the native dqm object. Its nested types dqm.a, dqm.b, dqm.c, dqm.f and dqm.g
        /// appear as parameter types in the callback delegates declared at the end of the class.
        /// </summary>
        private unsafe dqm* nativeInstance;
        /// <summary>
        /// Static field that is null until Instance is first read; after that it holds the object
        /// that every later read returns.
        /// </summary>
        private static StartupService instance = null;
        private FeaturesService myFeaturesService;
        private PhoneService myPhoneService;
        private LoggingService myLoggingService;
        /// <summary>
        /// Each managed callback delegate field is followed by a native pointer field with the same
        /// prefix. OnStopped walks all 21 native pointers in this field order.
        /// </summary>
        private StartedCallback startedCallback;
        private unsafe c0e* startedNativeCallback;
        private StoppedCallback stoppedCallback;
        private unsafe bxs* stoppedNativeCallback;
        private StartFailedCallback startFailedCallback;
        private unsafe epa* startFailedNativeCallback;
        private InitializedCallback initializedCallback;
        private unsafe dot* initializedNativeCallback;
        private TimebombExpiredCallback timebombExpiredCallback;
        private unsafe ckb* timebombExpiredNativeCallback;
        private LoginStartedCallback loginStartedCallback;
        private unsafe bvi* loginStartedNativeCallback;
        private LoginCancelledCallback loginCancelledCallback;
        private unsafe cb1* loginCancelledNativeCallback;
        private LoginSucceededCallback loginSucceededCallback;
        private unsafe a3q* loginSucceededNativeCallback;
        private LoginFailedCallback loginFailedCallback;
        private unsafe b8i* loginFailedNativeCallback;
        private LoginProfileUpdatedCallback loginProfileUpdatedCallback;
        private unsafe d3o* loginProfileUpdatedNativeCallback;
        private LogoutStartedCallback logoutStartedCallback;
        private unsafe csb* logoutStartedNativeCallback;
        private ResourceDownloadStartedCallback resourceDownloadStartedCallback;
        private unsafe ai3* resourceDownloadStartedNativeCallback;
        private ResourceDownloadCompleteCallback resourceDownloadCompleteCallback;
        private unsafe eqo* resourceDownloadCompleteNativeCallback;
        private LogoutRequestedCallback logoutRequestedCallback;
        private unsafe e1y* logoutRequestedNativeCallback;
        private LogoutCompleteCallback logoutCompleteCallback;
        private unsafe mu* logoutCompleteNativeCallback;
        private LicenseValidationStartedCallback licenseValidationStartedCallback;
        private unsafe em0* licenseValidationStartedNativeCallback;
        private LicenseValidationCompletedCallback licenseValidationCompletedCallback;
        private unsafe fga* licenseValidationCompletedNativeCallback;
        private LicenseValidationFailedCallback licenseValidationFailedCallback;
        private unsafe bpv* licenseValidationFailedNativeCallback;
        private BringToFrontCallback bringToFrontCallback;
        private unsafe bn1* bringToFrontNativeCallback;
        private ShowCallHistoryCallback showCallHistoryCallback;
        private unsafe cmp* showCallHistoryNativeCallback;
        private ApplicationNeedsToTerminateCallback applicationNeedsToTerminateCallback;
        private unsafe adz* applicationNeedsToTerminateNativeCallback;
        /// <summary>
        /// Created in the constructor and disposed last, and only on the Dispose(true) path, after
        /// DisposeManagedResources and base.Dispose(true).
        /// </summary>
        private readonly FinalizeHelper finalizeHelper;

        /// <summary>
        /// Internal, so code outside this assembly can reach the object only through Instance.
        /// </summary>
        internal StartupService() {
            finalizeHelper = new FinalizeHelper();
        }

        // Properties
        public static StartupService Instance {
            get {
                // The object is built on the first read, and every later read returns that same
                // object.
                if (instance is null) {
                    instance = new StartupService();
                }
                return instance;
            }
        }

        /// <summary>
        /// These getters return the current field values. After OnLogoutComplete, MyFeaturesService
        /// and MyPhoneService return null, so callers must check before use.
        /// </summary>
        public LoggingService MyLoggingService => myLoggingService;

        public FeaturesService MyFeaturesService => myFeaturesService;

        public PhoneService MyPhoneService => myPhoneService;

        // Methods
        private unsafe void OnStopped() {
            // Every native callback pointer that is not null is passed to Module1.a with 1u, and
            // null pointers are skipped. The checks run in field declaration order.
            if (startedNativeCallback != null) {
                Module1.a(startedNativeCallback, 1u);
            }
            if (stoppedNativeCallback != null) {
                Module1.a(stoppedNativeCallback, 1u);
            }
            if (startFailedNativeCallback != null) {
                Module1.a(startFailedNativeCallback, 1u);
            }
            if (initializedNativeCallback != null) {
                Module1.a(initializedNativeCallback, 1u);
            }
            if (timebombExpiredNativeCallback != null) {
                Module1.a(timebombExpiredNativeCallback, 1u);
            }
            if (loginStartedNativeCallback != null) {
                Module1.a(loginStartedNativeCallback, 1u);
            }
            if (loginCancelledNativeCallback != null) {
                Module1.a(loginCancelledNativeCallback, 1u);
            }
            if (loginSucceededNativeCallback != null) {
                Module1.a(loginSucceededNativeCallback, 1u);
            }
            if (loginFailedNativeCallback != null) {
                Module1.a(loginFailedNativeCallback, 1u);
            }
            if (loginProfileUpdatedNativeCallback != null) {
                Module1.a(loginProfileUpdatedNativeCallback, 1u);
            }
            if (logoutStartedNativeCallback != null) {
                Module1.a(logoutStartedNativeCallback, 1u);
            }
            if (resourceDownloadStartedNativeCallback != null) {
                Module1.a(resourceDownloadStartedNativeCallback, 1u);
            }
            if (resourceDownloadCompleteNativeCallback != null) {
                Module1.a(resourceDownloadCompleteNativeCallback, 1u);
            }
            if (logoutRequestedNativeCallback != null) {
                Module1.a(logoutRequestedNativeCallback, 1u);
            }
            if (logoutCompleteNativeCallback != null) {
                Module1.a(logoutCompleteNativeCallback, 1u);
            }
            if (licenseValidationStartedNativeCallback != null) {
                Module1.a(licenseValidationStartedNativeCallback, 1u);
            }
            if (licenseValidationCompletedNativeCallback != null) {
                Module1.a(licenseValidationCompletedNativeCallback, 1u);
            }
            if (licenseValidationFailedNativeCallback != null) {
                Module1.a(licenseValidationFailedNativeCallback, 1u);
            }
            if (bringToFrontNativeCallback != null) {
                Module1.a(bringToFrontNativeCallback, 1u);
            }
            if (showCallHistoryNativeCallback != null) {
                Module1.a(showCallHistoryNativeCallback, 1u);
            }
            if (applicationNeedsToTerminateNativeCallback != null) {
                Module1.a(applicationNeedsToTerminateNativeCallback, 1u);
            }
            // Raised only after all 21 pointers have been handled, so Stopped subscribers run
            // after that step.
            StartupServiceStopped?.Invoke();
        }

        private void OnStarted() {
            StartupServiceStarted?.Invoke();
        }

        /// <summary>
        /// The dqm.a argument is not passed on, because the event has no parameters; subscribers
        /// learn only that the start failed, not the reason.
        /// </summary>
        private void OnStartFailed(dqm.a value0) {
            StartupServiceStartFailed?.Invoke();
        }

        private void OnTimebombExpired(dqm.g value0) {
            // Only the value dqm.g.a raises the event. Any other dqm.g value returns without a
            // notification.
            if (dqm.g.a == value0) {
                StartupServiceTimebombExpired?.Invoke();
            }
        }

        private void OnLoginStarted() {
            StartupServiceLoginStarted?.Invoke();
        }

        private void OnLoginCancelled() {
            StartupServiceLoginCancelled?.Invoke();
        }

        private void OnLogoutRequested(dqm.c value0) {
            // The native dqm.c value reaches subscribers through an explicit cast to LogoutReason.
            // OnLogoutStarted converts its argument the same way, so both events report the reason
            // in the same form.
            StartupServiceLogoutRequested?.Invoke((LogoutReason)value0);
        }

        private void OnResourceDownloadStarted() {
            StartupServiceResourceDownloadStarted?.Invoke();
        }

        private void OnResourceDownloadComplete() {
            StartupServiceResourceDownloadComplete?.Invoke();
        }

        private void OnLogoutStarted(dqm.c value0) {
            StartupServiceLogoutStarted?.Invoke((LogoutReason)value0);
        }

        private void OnLogoutComplete() {
            // Each service is disposed and then its field is set to null. Because of the null
            // checks, a second logout finds null fields and skips the Dispose calls.
            if (myFeaturesService != null) {
                myFeaturesService.Dispose();
            }
            myFeaturesService = null;
            if (myPhoneService != null) {
                myPhoneService.Dispose();
            }
            myPhoneService = null;
            // The event is raised after both services are released, so handlers already see
            // MyFeaturesService and MyPhoneService as null.
            StartupServiceLogoutComplete?.Invoke();
        }

        private void OnLicenseValidationStarted() {
            StartupServiceLicenseValidationStarted?.Invoke();
        }

        private void OnLicenseValidationCompleted() {
            StartupServiceLicenseValidationCompleted?.Invoke();
            // The property notification comes after the event. The string must match the property
            // name exactly, or listeners that filter by name will not refresh the license status.
            NotifyPropertyChanged("CurrentLicenseStatus");
        }

        private void OnBringToFront() {
            StartupServiceBringToFront?.Invoke();
        }

        private void OnApplicationNeedsToTerminate() {
            StartupServiceApplicationNeedsToTerminate?.Invoke();
        }

        /// <summary>
        /// The attribute lets this method's exception handling also run for corrupted-state
        /// exceptions, such as access violations, which the runtime otherwise keeps from managed
        /// handlers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The nested finally blocks make sure base.Dispose(true) and
                // finalizeHelper.Dispose run even if an earlier step throws. The exception still
                // propagates after they finish.
                try {
                    DisposeManagedResources();
                }
                finally {
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        finalizeHelper.Dispose();
                    }
                }
            }
            else {
                // The finalizer path touches no managed objects such as finalizeHelper, because
                // they may already have been finalized. It only releases unmanaged resources and
                // then calls base.Dispose(false).
                try {
                    ReleaseUnmanagedResources();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }

        private void DisposeManagedResources() {
            // Forwards to ReleaseUnmanagedResources, so the Dispose(true) path covers everything
            // the finalizer path does.
            ReleaseUnmanagedResources();
        }

        private void ReleaseUnmanagedResources() {
        }

        // Delegate declarations
        internal delegate void LoginStartedCallback();
        internal delegate void StoppedCallback();
        /// <summary>
        /// Parameter lists mirror the matching On... handlers. For example, TimebombExpiredCallback
        /// takes dqm.g like OnTimebombExpired, and LogoutRequestedCallback takes dqm.c like
        /// OnLogoutRequested.
        /// </summary>
        internal delegate void TimebombExpiredCallback(dqm.g value0);
        internal delegate void LoginCancelledCallback();
        internal delegate void LogoutCompleteCallback();
        /// <summary>
        /// The unsafe delegates take raw cza* pointers, and ShowCallHistoryCallback also takes a
        /// bool marshalled as one byte (U1).
        /// </summary>
        internal unsafe delegate void ShowCallHistoryCallback(cza* value0, [MarshalAs(UnmanagedType.U1)] bool value1);
        internal unsafe delegate void LoginProfileUpdatedCallback(cza* value0);
        internal delegate void SimpleCallback();
        internal delegate void ResourceDownloadCompleteCallback();
        internal delegate void ApplicationNeedsToTerminateCallback();
        internal delegate void LogoutRequestedCallback(dqm.c value0);
        internal delegate void LicenseValidationStartedCallback();
        internal delegate void ResourceDownloadStartedCallback();
        internal unsafe delegate void LoginSucceededCallback(cza* value0);
        internal delegate void StartedCallback();
        internal delegate void BringToFrontCallback();
        internal delegate void StartFailedCallback(dqm.a value0);
        /// <summary>
        /// Takes a dqm.f value plus three de5* pointers. The only matching field is
        /// licenseValidationFailedCallback.
        /// </summary>
        internal unsafe delegate void LicenseValidationFailedCallback(dqm.f value0, de5* value1, de5* value2, de5* value3);
        internal delegate void LicenseValidationCompletedCallback();
        internal delegate void InitializedCallback();
        internal delegate void LogoutStartedCallback(dqm.c value0);
        /// <summary>
        /// Takes a dqm.b value together with a cza* pointer.
        /// </summary>
        internal unsafe delegate void LoginFailedCallback(dqm.b value0, cza* value1);
    }

    public partial class DTMFService : IDisposable {
        /// <summary>
        /// Holds the native object made by Module1.CreateService, wrapped by
        /// NativeObjectHolder.Hold in the constructor. It is disposed only on the Dispose(true)
        /// path.
        /// </summary>
        private readonly DTMFServiceNativeHolder disposeHelper;

        internal unsafe DTMFService() {
            // The native service is created once per DTMFService, when the object is constructed.
            disposeHelper = NativeObjectHolder.Hold<DTMFServiceNativeHolder>(Module1.CreateService());
        }

        private void DisposeManagedResources() {
            ReleaseUnmanagedResources();
        }

        private void ReleaseUnmanagedResources() {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The finally block disposes the holder even if DisposeManagedResources throws.
                try {
                    DisposeManagedResources();
                }
                finally {
                    disposeHelper.Dispose();
                }
            }
            else {
                // The finalizer path leaves disposeHelper alone, because that managed object may
                // already have been finalized.
                ReleaseUnmanagedResources();
            }
        }

        public void Dispose() {
            // GC.SuppressFinalize is reached only if Dispose(true) returns normally. If it throws,
            // the object stays registered for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
