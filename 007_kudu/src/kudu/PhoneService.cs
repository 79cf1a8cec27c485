/*
 * Creates the native phone and one instance of each feature service, and exposes the services
 * through read-only properties. Native notifications become property-change notifications and
 * events: the constructor registers one managed delegate per notification and keeps both the
 * delegate and the returned native handle. When the native side reports it has started, entity
 * view state is hooked and the account service is initialized. Teardown clears the entity view
 * state, disposes the contact manager, hands the listener handles to a finalize helper and
 * disposes the services in creation order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Client.contacts;
namespace kudu
{
    public partial class PhoneService : PropertyImplementation
    {
        /// <summary>
        /// Plain data holders with public fields and no checks on what is stored in them.
        /// </summary>
        public class WebResource
        {
            public string Url;
            public string Name;
            public bool ForConnect;
        }
        public class CameraResolution
        {
            public uint Width;
            public uint Height;
            public double MaxFrameRate;
        }
        public class ProductSupportInfo
        {
            public string Email;
        }
        /// <summary>
        /// These parameterless delegates serve both as the public event types and as the native
        /// callback types for the same notifications.
        /// </summary>
        public delegate void MediaDevicesChangedDelegate();
        public delegate void ContactMigrationCompleteDelegate();
        public event MediaDevicesChangedDelegate MediaDevicesChanged;
        /// <summary>
        /// Copies the event to a local first, so an unsubscribe between the null check and the call
        /// cannot leave a null to invoke. With no subscribers nothing happens.
        /// </summary>
        protected void raise_MediaDevicesChanged()
        {
            MediaDevicesChangedDelegate handler = this.MediaDevicesChanged;
            if (handler != null)
            {
                handler();
            }
        }
        public event ContactMigrationCompleteDelegate ContactMigrationComplete;
        protected void raise_ContactMigrationComplete()
        {
            ContactMigrationCompleteDelegate handler = this.ContactMigrationComplete;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Bool parameters are marshaled as one byte, matching the U1 attribute on the handler
        /// methods these delegates are bound to.
        /// </summary>
        internal delegate void SpeakerEnabledCallback([MarshalAs(UnmanagedType.U1)] bool enabled);
        internal delegate void SpeakerMutedCallback([MarshalAs(UnmanagedType.U1)] bool muted);
        internal delegate void SpeakerVolumeCallback(int volume);
        internal delegate void MicVolumeCallback(int volume);
        internal delegate void OutputLevelCallback(int level);
        internal delegate void InputLevelCallback(int level);
        internal delegate void UserNameCallback();
        internal delegate void StartedCallback();
        internal delegate void MicMutedCallback([MarshalAs(UnmanagedType.U1)] bool muted);
        private unsafe cev* nativePhone;
        private ConversationService conversationService;
        private DialPlanService dialPlanService;
        private DTMFService dtmfService;
        private AccountService accountService;
        private Preferences preferences;
        private CallHistoryService callHistoryService;
        private PresenceService presenceService;
        private ToastService toastService;
        private PhoneStatusService phoneStatusService;
        private IMService imService;
        private AutoUpdateService autoUpdateService;
        private DiagnosticService diagnosticService;
        private TonePlayer tonePlayer;
        private HidService hidService;
        private WorkgroupService workgroupService;
        private DirectoryService directoryService;
        private FileTransferService fileTransferService;
        private LocalVideoService localVideoService;
        private RemoteVideoService remoteVideoService;
        private ApiMessageService apiMessageService;
        private IMArchiveService imArchiveService;
        private PBXFeaturesService pbxFeaturesService;
        private DeskphoneService deskphoneService;
        private PrivacyService privacyService;
        private ConnectService connectService;
        private NotificationService notificationService;
        private SpeedDialBLFService speedDialBLFService;
        private SpaceContactManager spaceContactManager;
        private MUCListService mucListService;
        /// <summary>
        /// Each callback delegate is kept in a field for the object's lifetime, so it stays
        /// reachable while the native listener registered with it can still call it. The paired
        /// pointer is the handle that ReleaseNative later hands back.
        /// </summary>
        private PhoneService.SpeakerEnabledCallback speakerEnabledCallback;
        private unsafe fg1* speakerEnabledNative;
        private PhoneService.MicMutedCallback micMutedCallback;
        private unsafe cjx* micMutedNative;
        private PhoneService.SpeakerMutedCallback speakerMutedCallback;
        private unsafe chj* speakerMutedNative;
        private PhoneService.SpeakerVolumeCallback speakerVolumeCallback;
        private unsafe d6c* speakerVolumeNative;
        private PhoneService.MicVolumeCallback micVolumeCallback;
        private unsafe fe5* micVolumeNative;
        private PhoneService.OutputLevelCallback outputLevelCallback;
        private unsafe del* outputLevelNative;
        private PhoneService.InputLevelCallback inputLevelCallback;
        private unsafe cz6* inputLevelNative;
        private PhoneService.UserNameCallback userNameCallback;
        private unsafe cfc* userNameNative;
        private PhoneService.MediaDevicesChangedDelegate mediaDevicesChangedCallback;
        private unsafe c3i* mediaDevicesChangedNative;
        private PhoneService.ContactMigrationCompleteDelegate contactMigrationCompleteCallback;
        private unsafe dji* contactMigrationCompleteNative;
        private PhoneService.StartedCallback startedCallback;
        private unsafe e4b* startedNative;
        private readonly FinalizeHelper finalizeHelper;
        /// <summary>
        /// Makes the native phone and every service it holds, and hands the phone its callbacks;
        /// the started callback is among them, so the phone must be made before it is started.
        /// </summary>
        internal unsafe PhoneService()
        {
            this.finalizeHelper = new FinalizeHelper();
            // The native phone is made first because every ListenService call below registers on
            // it.
            this.nativePhone = Module1.CreateService<cev>();
            this.conversationService = new ConversationService();
            this.dialPlanService = new DialPlanService();
            this.dtmfService = new DTMFService();
            this.accountService = new AccountService();
            this.preferences = new Preferences();
            this.callHistoryService = new CallHistoryService();
            this.presenceService = new PresenceService();
            this.toastService = new ToastService();
            this.phoneStatusService = new PhoneStatusService();
            this.imService = new IMService();
            this.autoUpdateService = new AutoUpdateService();
            this.diagnosticService = new DiagnosticService();
            this.tonePlayer = new TonePlayer();
            this.hidService = new HidService();
            this.workgroupService = new WorkgroupService();
            this.directoryService = new DirectoryService();
            this.fileTransferService = new FileTransferService();
            this.localVideoService = new LocalVideoService();
            this.remoteVideoService = new RemoteVideoService();
            this.apiMessageService = new ApiMessageService();
            this.imArchiveService = new IMArchiveService();
            this.pbxFeaturesService = new PBXFeaturesService();
            this.deskphoneService = new DeskphoneService();
            this.privacyService = new PrivacyService();
            this.connectService = new ConnectService();
            this.notificationService = new NotificationService();
            this.speedDialBLFService = new SpeedDialBLFService();
            this.spaceContactManager = new SpaceContactManager();
            this.mucListService = new MUCListService();
            this.contactService = new ContactService();
            // Each pair binds a handler method to a delegate and registers it on the native phone.
            // The started listener is registered last, after all services exist, so the services
            // OnStarted uses are already in place when it is hooked up.
            this.speakerEnabledCallback = new SpeakerEnabledCallback(this.OnSpeakerEnabledChanged);
            this.speakerEnabledNative = Module1.ListenService<fg1>(this.nativePhone, this.speakerEnabledCallback);
            this.micMutedCallback = new MicMutedCallback(this.OnMicMutedChanged);
            this.micMutedNative = Module1.ListenService<cjx>(this.nativePhone, this.micMutedCallback);
            this.speakerMutedCallback = new SpeakerMutedCallback(this.OnSpeakerMutedChanged);
            this.speakerMutedNative = Module1.ListenService<chj>(this.nativePhone, this.speakerMutedCallback);
            this.speakerVolumeCallback = new SpeakerVolumeCallback(this.OnSpeakerVolumeChanged);
            this.speakerVolumeNative = Module1.ListenService<d6c>(this.nativePhone, this.speakerVolumeCallback);
            this.micVolumeCallback = new MicVolumeCallback(this.OnMicVolumeChanged);
            this.micVolumeNative = Module1.ListenService<fe5>(this.nativePhone, this.micVolumeCallback);
            this.outputLevelCallback = new OutputLevelCallback(this.OnOutputSpeakerLevelChanged);
            this.outputLevelNative = Module1.ListenService<del>(this.nativePhone, this.outputLevelCallback);
            this.inputLevelCallback = new InputLevelCallback(this.OnInputMicrophoneLevelChanged);
            this.inputLevelNative = Module1.ListenService<cz6>(this.nativePhone, this.inputLevelCallback);
            this.userNameCallback = new UserNameCallback(this.OnUserNameChanged);
            this.userNameNative = Module1.ListenService<cfc>(this.nativePhone, this.userNameCallback);
            this.mediaDevicesChangedCallback = new MediaDevicesChangedDelegate(this.OnMediaDevicesChanged);
            this.mediaDevicesChangedNative = Module1.ListenService<c3i>(this.nativePhone, this.mediaDevicesChangedCallback);
            this.contactMigrationCompleteCallback = new ContactMigrationCompleteDelegate(this.OnContactMigrationComplete);
            this.contactMigrationCompleteNative = Module1.ListenService<dji>(this.nativePhone, this.contactMigrationCompleteCallback);
            this.startedCallback = new StartedCallback(this.OnStarted);
            this.startedNative = Module1.ListenService<e4b>(this.nativePhone, this.startedCallback);
        }
        /// <summary>
        /// Clears the entity view state first. It then disposes the contact manager before the
        /// native listeners are released and the remaining services disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private void Cleanup()
        {
            Client.contacts.Entity.SetViewState(null);
            IDisposable contactManager = this.spaceContactManager;
            if (contactManager != null)
            {
                contactManager.Dispose();
            }
            this.ReleaseNative();
        }
        /// <summary>
        /// Hands nine listener handles to the finalize helper and nulls each field right after its
        /// post, so a second call does not post the same pointer again. It then disposes the
        /// services. It runs on both the disposing and the finalizer paths.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            this.finalizeHelper.PostFinalize360(this.speakerEnabledNative);
            this.speakerEnabledNative = null;
            this.finalizeHelper.PostFinalize361(this.micMutedNative);
            this.micMutedNative = null;
            this.finalizeHelper.PostFinalize362(this.speakerMutedNative);
            this.speakerMutedNative = null;
            this.finalizeHelper.PostFinalize363(this.speakerVolumeNative);
            this.speakerVolumeNative = null;
            this.finalizeHelper.PostFinalize364(this.micVolumeNative);
            this.micVolumeNative = null;
            this.finalizeHelper.PostFinalize365(this.outputLevelNative);
            this.outputLevelNative = null;
            this.finalizeHelper.PostFinalize366(this.inputLevelNative);
            this.inputLevelNative = null;
            this.finalizeHelper.PostFinalize367(this.userNameNative);
            this.userNameNative = null;
            this.finalizeHelper.PostFinalize368(this.mediaDevicesChangedNative);
            this.mediaDevicesChangedNative = null;
            this.DisposeServices();
        }
        /// <summary>
        /// On the disposing path, Cleanup runs first, then the base disposal, then the finalize
        /// helper last; each step is in a finally, so a throw does not skip the rest. The finalizer
        /// path runs ReleaseNative and still reaches base.Dispose(false) if that throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.finalizeHelper).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// These getters return the instances made in the constructor. The fields are never
        /// reassigned, so after Dispose they return the disposed objects.
        /// </summary>
        public ConversationService MyConversationService
        {
            get
            {
                return this.conversationService;
            }
        }
        public CallHistoryService MyCallHistoryService
        {
            get
            {
                return this.callHistoryService;
            }
        }
        public DialPlanService MyDialPlanService
        {
            get
            {
                return this.dialPlanService;
            }
        }
        public DTMFService MyDTMFService
        {
            get
            {
                return this.dtmfService;
            }
        }
        public AccountService MyAccountService
        {
            get
            {
                return this.accountService;
            }
        }
        public Preferences MyPreferences
        {
            get
            {
                return this.preferences;
            }
        }
        public PresenceService MyPresenceService
        {
            get
            {
                return this.presenceService;
            }
        }
        public ToastService MyToastService
        {
            get
            {
                return this.toastService;
            }
        }
        public PhoneStatusService MyPhoneStatusService
        {
            get
            {
                return this.phoneStatusService;
            }
        }
        public IMService MyIMService
        {
            get
            {
                return this.imService;
            }
        }
        public AutoUpdateService MyAutoUpdateService
        {
            get
            {
                return this.autoUpdateService;
            }
        }
        public DiagnosticService MyDiagnosticService
        {
            get
            {
                return this.diagnosticService;
            }
        }
        public TonePlayer MyTonePlayer
        {
            get
            {
                return this.tonePlayer;
            }
        }
        public HidService MyHidService
        {
            get
            {
                return this.hidService;
            }
        }
        public WorkgroupService MyWorkgroupService
        {
            get
            {
                return this.workgroupService;
            }
        }
        public DirectoryService MyDirectoryService
        {
            get
            {
                return this.directoryService;
            }
        }
        public FileTransferService MyFileTransferService
        {
            get
            {
                return this.fileTransferService;
            }
        }
        public LocalVideoService MyLocalVideoService
        {
            get
            {
                return this.localVideoService;
            }
        }
        public RemoteVideoService MyRemoteVideoService
        {
            get
            {
                return this.remoteVideoService;
            }
        }
        public ApiMessageService MyApiMessageService
        {
            get
            {
                return this.apiMessageService;
            }
        }
        public IMArchiveService MyIMArchiveService
        {
            get
            {
                return this.imArchiveService;
            }
        }
        public PBXFeaturesService MyPBXFeaturesService
        {
            get
            {
                return this.pbxFeaturesService;
            }
        }
        public DeskphoneService MyDeskphoneService
        {
            get
            {
                return this.deskphoneService;
            }
        }
        public PrivacyService MyPrivacyService
        {
            get
            {
                return this.privacyService;
            }
        }
        public ConnectService MyConnectService
        {
            get
            {
                return this.connectService;
            }
        }
        public NotificationService MyNotificationService
        {
            get
            {
                return this.notificationService;
            }
        }
        public SpeedDialBLFService MySpeedDialBLFService
        {
            get
            {
                return this.speedDialBLFService;
            }
        }
        public SpaceContactManager MySpaceContactManager
        {
            get
            {
                return this.spaceContactManager;
            }
        }
        public MUCListService MyMUCListService
        {
            get
            {
                return this.mucListService;
            }
        }
        /// <summary>
        /// Unlike volume and mute, the levels are cached here by their callbacks, so these getters
        /// read no native state. Each stays 0 until its first callback.
        /// </summary>
        private int outputSpeakerLevel;
        public int OutputSpeakerLevel
        {
            get
            {
                return this.outputSpeakerLevel;
            }
        }
        private int inputMicrophoneLevel;
        public int InputMicrophoneLevel
        {
            get
            {
                return this.inputMicrophoneLevel;
            }
        }
        /// <summary>
        /// Null-checked disposal through an IDisposable cast. DisposeServices uses these overloads
        /// for seven services and DisposeIfPresent for the rest.
        /// </summary>
        private void DisposeService(AutoUpdateService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(WorkgroupService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(DirectoryService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(FileTransferService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(IMArchiveService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(PrivacyService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        private void DisposeService(ConnectService service)
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
        /// <summary>
        /// Returns the state that TreeItemViewState keeps for the given entity.
        /// </summary>
        private object GetViewState(Entity entity)
        {
            return TreeItemViewState.Get(entity);
        }
        /// <summary>
        /// The mute and volume handlers ignore their argument and only raise a change for the named
        /// property, so readers must query the current value themselves.
        /// </summary>
        private void OnSpeakerEnabledChanged([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            NotifyPropertyChanged("IsSpeakerEnabled");
        }
        private void OnMicMutedChanged([MarshalAs(UnmanagedType.U1)] bool muted)
        {
            NotifyPropertyChanged("IsMicMuted");
        }
        private void OnSpeakerMutedChanged([MarshalAs(UnmanagedType.U1)] bool muted)
        {
            NotifyPropertyChanged("IsSpeakerMuted");
        }
        private void OnSpeakerVolumeChanged(int volume)
        {
            NotifyPropertyChanged("QuerySpeakerVolume");
        }
        private void OnMicVolumeChanged(int volume)
        {
            NotifyPropertyChanged("QueryMicVolume");
        }
        /// <summary>
        /// Stores the level before notifying, so a handler reading OutputSpeakerLevel during the
        /// notification sees the new value; for example, a callback with 42 makes the getter return
        /// 42.
        /// </summary>
        private void OnOutputSpeakerLevelChanged(int level)
        {
            this.outputSpeakerLevel = level;
            NotifyPropertyChanged("OutputSpeakerLevel");
        }
        /// <summary>
        /// Same order as the output level: store first, then notify InputMicrophoneLevel.
        /// </summary>
        private void OnInputMicrophoneLevelChanged(int level)
        {
            this.inputMicrophoneLevel = level;
            NotifyPropertyChanged("InputMicrophoneLevel");
        }
        private void OnUserNameChanged()
        {
            NotifyPropertyChanged("UserName");
        }
        /// <summary>
        /// Native device and migration notifications are forwarded unchanged as the public events.
        /// </summary>
        private void OnMediaDevicesChanged()
        {
            raise_MediaDevicesChanged();
        }
        private void OnContactMigrationComplete()
        {
            raise_ContactMigrationComplete();
        }
        /// <summary>
        /// Runs when the native phone reports it has started. View state is hooked before the
        /// account service is initialized.
        /// </summary>
        private void OnStarted()
        {
            this.HookEntityViewState();
            this.MyAccountService.Init();
        }
        /// <summary>
        /// Skips null references, so teardown goes on past a service field that holds no object.
        /// </summary>
        private static void DisposeIfPresent(IDisposable service)
        {
            if (service != null)
            {
                service.Dispose();
            }
        }
        /// <summary>
        /// Disposes the services in the same order the constructor created them, not in reverse. No
        /// call is guarded, so an exception from one service's Dispose ends the sequence there.
        /// </summary>
        private void DisposeServices()
        {
            DisposeIfPresent(this.conversationService);
            DisposeIfPresent(this.dialPlanService);
            DisposeIfPresent(this.dtmfService);
            DisposeIfPresent(this.accountService);
            DisposeIfPresent(this.preferences);
            DisposeIfPresent(this.callHistoryService);
            DisposeIfPresent(this.presenceService);
            DisposeIfPresent(this.toastService);
            DisposeIfPresent(this.phoneStatusService);
            DisposeIfPresent(this.imService);
            this.DisposeService(this.autoUpdateService);
            DisposeIfPresent(this.diagnosticService);
            DisposeIfPresent(this.tonePlayer);
            DisposeIfPresent(this.hidService);
            this.DisposeService(this.workgroupService);
            this.DisposeService(this.directoryService);
            this.DisposeService(this.fileTransferService);
            DisposeIfPresent(this.localVideoService);
            DisposeIfPresent(this.remoteVideoService);
            DisposeIfPresent(this.apiMessageService);
            this.DisposeService(this.imArchiveService);
            DisposeIfPresent(this.pbxFeaturesService);
            DisposeIfPresent(this.deskphoneService);
            this.DisposeService(this.privacyService);
            this.DisposeService(this.connectService);
            DisposeIfPresent(this.notificationService);
            DisposeIfPresent(this.speedDialBLFService);
            DisposeIfPresent(this.spaceContactManager);
            DisposeIfPresent(this.mucListService);
            DisposeIfPresent(this.contactService);
        }
    }
}
