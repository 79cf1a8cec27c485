/*
 * Wraps the native start-up service: the properties read its state, and the public methods pass
 * requests on to it while holding its handle in nativeInstance. Until initialize has created that
 * handle, every property returns a fixed fallback and every method does nothing. initialize also
 * registers the managed handlers once. The native side later reports progress through those
 * handlers, which convert native values into managed ones and raise the StartupService events. So
 * the expected order is initialize, then start, then login or licence validation, with results
 * arriving as events rather than return values.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kudu {
    public partial class StartupService {
        // Properties
        /// <summary>
        /// Where the native service is in its start-up; PreInit until initialize is called.
        /// </summary>
        public unsafe StateEnum State {
            get {
                // Checking the handle first means reading State before initialize never calls into
                // native code.
                if (nativeInstance == null) {
                    return StateEnum.PreInit;
                }
                // The native state is an integer cast straight to StateEnum, so both sides must
                // keep the same numbering.
                return (StateEnum)Module1.GetStartupState(nativeInstance);
            }
        }

        /// <summary>
        /// The licence key last handed to validateLicense, whether or not it passed.
        /// </summary>
        public unsafe string CurrentLicenseKey {
            get {
                // Before initialize this returns an empty string, not null, so callers can use the
                // result without a null check.
                if (nativeInstance == null) {
                    return string.Empty;
                }
                return Module1.GetStartupLicenseKey(nativeInstance);
            }
        }

        /// <summary>
        /// True when the last login went through the backdoor rather than the login server.
        /// </summary>
        public unsafe bool IsBackdoor {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Without a native service there has been no login, so the answer is false.
                if (nativeInstance == null) {
                    return false;
                }
                return Module1.IsBackdoorLogin(nativeInstance);
            }
        }

        // Methods
        /// <summary>
        /// Creates the native service on first use and hands it the callbacks (again after a stop,
        /// which gave them back), then initialises it; Initialized follows.
        /// </summary>
        public unsafe void initialize() {
            // The native service is created only on the first call, and later calls reuse it.
            // LoggingService is created at the same moment, so it exists only after initialize has
            // run at least once.
            if (nativeInstance == null) {
                nativeInstance = Module1.CreateStartupService();
                myLoggingService = new LoggingService();
            }
            // Callbacks are connected only when the native service has no listeners. A repeated
            // initialize on a service that still holds its listeners therefore does not register a
            // second set.
            if (!Module1.HasStartupListeners(nativeInstance)) {
                ConnectCallbacks();
            }
            // Initialisation runs on every call, even when the callbacks were already connected.
            // Each call can lead to another Initialized event.
            Module1.InitializeStartupService(nativeInstance);
        }

        /// <summary>
        /// Started follows, or StartFailed when the service is not initialised.
        /// </summary>
        public unsafe void start(string user) {
            // Before initialize this does nothing, and no event of any kind follows, not even
            // StartFailed.
            if (nativeInstance != null) {
                Module1.StartStartupService(nativeInstance, user);
            }
        }

        public unsafe void stop() {
            // Stopping before initialize is silently ignored.
            if (nativeInstance != null) {
                Module1.StopStartupService(nativeInstance);
            }
        }

        /// <summary>
        /// LoginStarted follows, then LoginSucceeded, LoginFailed or LoginCancelled.
        /// </summary>
        public unsafe void performLogin(LoginProfileItem profile, Dictionary<string, string> args) {
            // Only the args dictionary is handed to the native login. Before initialize no
            // LoginStarted event will follow.
            if (nativeInstance != null) {
                Module1.PerformStartupLogin(nativeInstance, args);
            }
        }

        public unsafe void cancelLogin() {
            // Cancelling before initialize does nothing, and no LoginCancelled event is raised.
            if (nativeInstance != null) {
                Module1.CancelStartupLogin(nativeInstance);
            }
        }

        /// <summary>
        /// LicenseValidationStarted follows, then LicenseValidationCompleted or
        /// LicenseValidationFailed as the licence server answers.
        /// </summary>
        public unsafe void validateLicense(string key) {
            if (nativeInstance != null) {
                // Before initialize no validation starts, and CurrentLicenseKey stays empty.
                Module1.ValidateStartupLicense(nativeInstance, key);
            }
        }

        /// <summary>
        /// Each managed callback is kept in its field for as long as the native holder exists.
        /// </summary>
        private unsafe void ConnectCallbacks() {
            // Each pair of lines wraps a handler in a delegate, keeps that delegate in a field,
            // and stores the native holder that registration returns. The field keeps the delegate
            // reachable, so the garbage collector cannot reclaim it while native code still holds
            // a pointer to it; a collected delegate would fail when native code called it. Adding
            // an event means adding both fields and a pair of lines here.
            initializedCallback = new InitializedCallback(OnInitialized);
            initializedNativeCallback = Module1.ListenStartupService<dot>(nativeInstance, initializedCallback);
            timebombExpiredCallback = new TimebombExpiredCallback(OnTimebombExpired);
            timebombExpiredNativeCallback = Module1.ListenStartupService<ckb>(nativeInstance, timebombExpiredCallback);
            startedCallback = new StartedCallback(OnStarted);
            startedNativeCallback = Module1.ListenStartupService<c0e>(nativeInstance, startedCallback);
            stoppedCallback = new StoppedCallback(OnStopped);
            stoppedNativeCallback = Module1.ListenStartupService<bxs>(nativeInstance, stoppedCallback);
            startFailedCallback = new StartFailedCallback(OnStartFailed);
            startFailedNativeCallback = Module1.ListenStartupService<epa>(nativeInstance, startFailedCallback);
            loginStartedCallback = new LoginStartedCallback(OnLoginStarted);
            loginStartedNativeCallback = Module1.ListenStartupService<bvi>(nativeInstance, loginStartedCallback);
            loginCancelledCallback = new LoginCancelledCallback(OnLoginCancelled);
            loginCancelledNativeCallback = Module1.ListenStartupService<cb1>(nativeInstance, loginCancelledCallback);
            loginSucceededCallback = new LoginSucceededCallback(OnLoginSucceeded);
            loginSucceededNativeCallback = Module1.ListenStartupService<a3q>(nativeInstance, loginSucceededCallback);
            loginFailedCallback = new LoginFailedCallback(OnLoginFailed);
            loginFailedNativeCallback = Module1.ListenStartupService<b8i>(nativeInstance, loginFailedCallback);
            loginProfileUpdatedCallback = new LoginProfileUpdatedCallback(OnLoginProfileUpdated);
            loginProfileUpdatedNativeCallback = Module1.ListenStartupService<d3o>(nativeInstance, loginProfileUpdatedCallback);
            logoutStartedCallback = new LogoutStartedCallback(OnLogoutStarted);
            logoutStartedNativeCallback = Module1.ListenStartupService<csb>(nativeInstance, logoutStartedCallback);
            resourceDownloadStartedCallback = new ResourceDownloadStartedCallback(OnResourceDownloadStarted);
            resourceDownloadStartedNativeCallback = Module1.ListenStartupService<ai3>(nativeInstance, resourceDownloadStartedCallback);
            resourceDownloadCompleteCallback = new ResourceDownloadCompleteCallback(OnResourceDownloadComplete);
            resourceDownloadCompleteNativeCallback = Module1.ListenStartupService<eqo>(nativeInstance, resourceDownloadCompleteCallback);
            logoutRequestedCallback = new LogoutRequestedCallback(OnLogoutRequested);
            logoutRequestedNativeCallback = Module1.ListenStartupService<e1y>(nativeInstance, logoutRequestedCallback);
            logoutCompleteCallback = new LogoutCompleteCallback(OnLogoutComplete);
            logoutCompleteNativeCallback = Module1.ListenStartupService<mu>(nativeInstance, logoutCompleteCallback);
            licenseValidationStartedCallback = new LicenseValidationStartedCallback(OnLicenseValidationStarted);
            licenseValidationStartedNativeCallback = Module1.ListenStartupService<em0>(nativeInstance, licenseValidationStartedCallback);
            licenseValidationCompletedCallback = new LicenseValidationCompletedCallback(OnLicenseValidationCompleted);
            licenseValidationCompletedNativeCallback = Module1.ListenStartupService<fga>(nativeInstance, licenseValidationCompletedCallback);
            licenseValidationFailedCallback = new LicenseValidationFailedCallback(OnLicenseValidationFailed);
            licenseValidationFailedNativeCallback = Module1.ListenStartupService<bpv>(nativeInstance, licenseValidationFailedCallback);
            bringToFrontCallback = new BringToFrontCallback(OnBringToFront);
            bringToFrontNativeCallback = Module1.ListenStartupService<bn1>(nativeInstance, bringToFrontCallback);
            showCallHistoryCallback = new ShowCallHistoryCallback(OnShowCallHistory);
            showCallHistoryNativeCallback = Module1.ListenStartupService<cmp>(nativeInstance, showCallHistoryCallback);
            applicationNeedsToTerminateCallback = new ApplicationNeedsToTerminateCallback(OnApplicationNeedsToTerminate);
            applicationNeedsToTerminateNativeCallback = Module1.ListenStartupService<adz>(nativeInstance, applicationNeedsToTerminateCallback);
        }

        /// <summary>
        /// The feature and phone services live from here until the logout completes.
        /// </summary>
        private void OnInitialized() {
            // The null checks keep the same FeaturesService and PhoneService across repeated
            // Initialized events, such as those from a second initialize call. Only the first
            // event creates them.
            if (myFeaturesService == null) {
                myFeaturesService = new FeaturesService();
            }
            if (myPhoneService == null) {
                myPhoneService = new PhoneService();
            }
            // The event is raised after both services exist, so handlers can use them straight
            // away. With no subscribers, nothing further happens.
            StartupServiceInitialized?.Invoke();
        }

        private unsafe void OnLoginSucceeded(cza* value0) {
            // The native string is converted to a managed string before the event is raised.
            // Handlers therefore never touch the native pointer, which is only valid during the
            // callback.
            StartupServiceLoginSucceeded?.Invoke(Module1.ReadNativeString((NativeString*)value0));
        }

        private unsafe void OnLoginFailed(dqm.b value0, cza* value1) {
            // The native reason is cast directly, so its numbers must match LoginFailedReason. The
            // message is converted like the other native strings.
            StartupServiceLoginFailed?.Invoke((LoginFailedReason)value0, Module1.ReadNativeString((NativeString*)value1));
        }

        private unsafe void OnLoginProfileUpdated(cza* value0) {
            // The updated profile reaches handlers as a managed string read from the native one.
            StartupServiceLoginProfileUpdated?.Invoke(Module1.ReadNativeString((NativeString*)value0));
        }

        private unsafe void OnShowCallHistory(cza* value0, [MarshalAs(UnmanagedType.U1)] bool value1) {
            // The filter is converted from its native string. The update flag is passed through
            // unchanged, and it is marshalled as one byte.
            StartupServiceShowCallHistory?.Invoke(Module1.ReadNativeString((NativeString*)value0), value1);
        }

        /// <summary>
        /// The native reason is cast straight to LicenseFailedReason, so the two keep the same
        /// numbers.
        /// </summary>
        private unsafe void OnLicenseValidationFailed(dqm.f value0, de5* value1, de5* value2, de5* value3) {
            // The three strings (message, url and url_desc) are read in the order the native side
            // sends them, matching the delegate's parameter order.
            StartupServiceLicenseValidationFailed?.Invoke((LicenseFailedReason)value0, Module1.ReadNativeString((NativeString*)value1), Module1.ReadNativeString((NativeString*)value2), Module1.ReadNativeString((NativeString*)value3));
        }
    }
}
