/*
 * Runs the application's main window and connects the phone service to the screen. The constructor
 * sets the services as data sources and registers the keyboard commands. It creates the panel,
 * toast, file-transfer, tray and API-message managers and subscribes to service events. UI input
 * then flows into those services: dial-pad presses become DTMF tones or dial-number text, quick
 * keys act on the first ringing or connected conversation, and drops on the dial panel place
 * calls. A global input hook and a 30-second timer started by Init switch self presence to away
 * after the configured idle time, and the next input restores it. An ordinary close only hides the
 * window to the tray; only SelfCloseFlag or a session end lets OnClosing really close and save
 * state, and Window_Closed then tears down the tray, hooks, idle timer and startup machine.
 */
namespace Kudu {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using System.Windows.Interop;
    using System.Windows.Media.Effects;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Shapes;
    using Microsoft.DirectX.DirectSound;
    using System.Runtime.InteropServices;
    using Gma.UserActivityMonitor;
    using System.Threading;
    using kudu;
    using Kudu.Win32Interop;
    using System.Windows.Automation;
    using Kudu.Dialogs;
    using Kudu.Strings;
    using Kudu.Preferences;
    using Kudu.Accounts;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using Kudu.Utils;
    using Mouse = System.Windows.Input.Mouse;
    using Kudu.ApiMessages;
    using MeltaFen.ExternalContactFactories;
    using Kudu.FileTransfer;


    public partial class MainWindow : Window, INotifyPropertyChanged {


        #region PUBLIC EVENTS
        /// <summary>
        /// Add and remove are synchronized on the instance and combine handlers into
        /// mPropertyChanged, so NotifyPropertyChanged can invoke them through that field.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChanged = mPropertyChanged + value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChanged = mPropertyChanged - value;
            }
        }
        #endregion

        #region PRIVATE EVENTS
        private PropertyChangedEventHandler mPropertyChanged; // so we could use event as a local member
        #endregion

        #region CONSTANTS

        /// <summary>
        /// Used both as the idle timer's period and as the amount added to the idle count on each
        /// tick, so idle time is measured in 30-second steps.
        /// </summary>
        private const int mIdleTickInterval = 30; // seconds

        // win32 constants for WndProc()
        private const int WM_DEVICECHANGE = 0x219;
        private const int WM_QUERYENDSESSION = 0x0011;     // switching user or shutdown PC

        #endregion // CONSTANTS

        #region PUBLIC PROPERTIES

        /// <summary>
        /// The constructor overwrites this with the current time; new DateTime() is only its value
        /// before the window is built.
        /// </summary>
        public static DateTime starttime = new DateTime();

        /// <summary>
        /// Resolved through the StartupService singleton on every access, so it always reflects the
        /// phone service that singleton currently holds.
        /// </summary>
        public static PhoneService PhoneService {
            get {
                return StartupService.Instance.MyPhoneService;
            }
        }

        public PanelManager PanelManager {
            get {
                return mPanelManager;
            }
        }

        public Kudu.Toasts.ToastManager ToastManager {
            get {
                return mToastManager;
            }
        }

        public Kudu.FileTransfer.FileTransferManager FileTransferManager
        {
            get
            {
                return mFileTransferManager;
            }
        }

        public ApiMessageManager ApiMessageManager
        {
            get
            {
                return mApiMessageManager;
            }
        }

        public SystemTrayManager SystemTrayManager {
            get {
                return mSystemTrayManager;
            }
        }

        // Strange that System.Windows.Application does not privde same static variable..
        public static MainWindow Self {
            get { return mSelf; }
            private set { mSelf = value; }
        }

        #endregion // PUBLIC PROPERTIES

        public static FeaturesLock myFeaturesLock
        {
            get
            {
                return FeaturesLock.instance;
            }
        }

        /// <summary>
        /// WndProc sets this on WM_QUERYENDSESSION and OnClosing reads it, so a session end really
        /// closes the window instead of hiding it to the tray. It is static because WndProc is
        /// static.
        /// </summary>
        private static bool mSystemShutdown = false;

        #region PRIVATE STATIC CONSTANT MEMBERS
        private static MainWindow mSelf; // strange that System.Windows.Application does not provide similar static
        #endregion

        // These commands are defined as static, which means that
        // they can be defined in one place (often the Window of
        // your application) and then invoked from many places.

        // This field defines the "Volume Up" command.
        public static RoutedCommand VolUp = new RoutedCommand();
        // This field defines the "Volume Down" command.
        public static RoutedCommand VolDown = new RoutedCommand();
        // Media Mute   
        public static RoutedCommand MicMute = new RoutedCommand();
        // Redial
        public static RoutedCommand Redial = new RoutedCommand();
        // Decline
        public static RoutedCommand Decline = new RoutedCommand();
        // Hang Up
        public static RoutedCommand HangUp = new RoutedCommand();
        // Ctrl + F9
        public static RoutedCommand CtrlF9 = new RoutedCommand();
        // Basic Transfer
        public static RoutedCommand BasicTransfer = new RoutedCommand();
        // Quit
        public static RoutedCommand Quit = new RoutedCommand();


        private CallPanel mCallPanel;
        /// <summary>
        /// Assigned in DialPanel_Loaded from the dial panel's data template, so it is null until
        /// that event has run. DTMFKeyPressed, DTMFKeyReleased and RedialExecuted all go through
        /// it.
        /// </summary>
        public CallPanel CallPanel
        {
            get { return mCallPanel; }
            private set { mCallPanel = value; }
        }

        private InstantMessage mIM;
        public InstantMessage IM
        {
            get { return mIM; }
            private set { mIM = value; }
        }

        /// <summary>
        /// The value lives in PanelManager. The setter forwards it and raises PropertyChanged, so
        /// bindings to this window's property refresh.
        /// </summary>
        public bool PanelTabsExpanded
        {
            get
            {
                return PanelManager.PanelTabsExpanded;
            }
            set
            {
                PanelManager.PanelTabsExpanded = value;
                NotifyPropertyChanged("PanelTabsExpanded");
            }
        }

        /// <summary>
        /// True as soon as one account has presence enabled and uses SIP. With no accounts, or none
        /// matching, it is false.
        /// </summary>
        public static bool SipPresenceEnabled
        {
            get
            {
                foreach (kudu.Account account in MainWindow.PhoneService.MyAccountService.Accounts)
                {
                    if (account.PresenceEnabled && account.AccountProtocol.Equals(kudu.Account.AccountProtocolEnum.SIP))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Same test as SipPresenceEnabled, for XMPP accounts with presence enabled.
        /// </summary>
        public static bool XmppPresenceEnabled
        {
            get
            {
                foreach (kudu.Account account in MainWindow.PhoneService.MyAccountService.Accounts)
                {
                    if (account.PresenceEnabled && account.AccountProtocol.Equals(kudu.Account.AccountProtocolEnum.XMPP))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// InitContactFactoryOutlook sets this to true before it tries to initialise the factory,
        /// so it stays true even when that fails. Nothing in this class sets it back.
        /// </summary>
        private bool mIsUsingOutlookContacts = false;
        public bool IsUsingOutlookContacts
        {
            get { return mIsUsingOutlookContacts; }
        }

        #region VideoPlayback related

        /// <summary>
        /// Keeps the VideoEnabled check box in step with the player. The box is changed only when
        /// it disagrees with opened, so a matching state leaves it untouched.
        /// </summary>
        public void videoOpened(bool opened)
        {
            if (opened && VideoEnabled.IsChecked == false)
            {
                VideoEnabled.IsChecked = true;
            }
            else if (!opened && VideoEnabled.IsChecked == true)
            {
                VideoEnabled.IsChecked = false;
            }
        }
        #endregion

        #region System Tray related

        private bool mSysTrayEnabled = true;
        /// <summary>
        /// The setter enables or disables the tray context-menu items. RestoreFromSysTray does
        /// nothing while this is false, and Window_Closing sets it back to true when the user
        /// cancels an exit.
        /// </summary>
        public bool SysTrayEnabled
        {
            get
            {
                return mSysTrayEnabled;
            }
            set
            {
                mSysTrayEnabled = value;
                if (value)
                {
                    SystemTrayManager.EnableSysTrayContextMenuItems();
                }
                else
                {
                    SystemTrayManager.DisableSysTrayContextMenuItems();
                }
            }
        }

        #endregion

        #region PRIVATE MEMBER VARIABLES

        private HidService mHidService;
        private VideoPlayback mVideoPlayback;

        private static PanelManager mPanelManager;
        private Kudu.Toasts.ToastManager mToastManager;
        private Kudu.FileTransfer.FileTransferManager mFileTransferManager;
        private AutoUpdate mAutoUpdate;
        private SystemTrayManager mSystemTrayManager;
        private ApiMessageManager mApiMessageManager;

        private AccountSettingsWindow mAccountSettingsWindow = null;
        private PreferencesWindow mPreferencesWindow = null;        // null means not being displayed.
        private TestingWindow mTestingWindow = null;        // null means not being displayed.
        private WorkgroupWindow mWorkgroupWindow = null;    // null means not being displayed.

        #region Inactivity Monitor
        private TimeSpan mIdleTimeCount = new TimeSpan(0);
        private TimeSpan mIdleLimit;
        private bool mIsIdle = false;
        /// <summary>
        /// These hold the status and message saved when the idle timer switches presence to away.
        /// handleUserActivity writes them back on the next input.
        /// </summary>
        private kudu.PresenceInfo.StatusEnum mOriginalPresenceStatus = PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE;
        private string mOriginalPresenceMessage = "";
        /// <summary>
        /// Presence requests whose dialog is currently open. A new request equal to one in here is
        /// ignored, and each request is removed when its dialog closes.
        /// </summary>
        private Collection<kudu.PresenceRequest> mPresenceRequestCollection = new Collection<kudu.PresenceRequest>();
        private DispatcherTimer mIdleTimer;
        #endregion // Inactivity Monitor

        private CmdLine.CmdLine mCmdLine = new CmdLine.CmdLine();   //see Application/Main
        /// <summary>
        /// When true, OnClosing really closes the window instead of hiding it to the tray, and the
        /// Activated handler ignores that last activation.
        /// </summary>
        public bool SelfCloseFlag = false;

        /// <summary>
        /// Carries, from a DTMF press to its release, the decision that focus should go back to the
        /// dial-number box.
        /// </summary>
        private bool mDialNumberTextBoxHadFocus = false;

        /// <summary>
        /// The focused element captured before a DTMF press or a dial-pad toggle click, so focus
        /// can be handed back afterwards.
        /// </summary>
        public IInputElement mPreviousFocus;

        private DispatcherTimer mAdRefresh;     // every ad has a refresh time. we are actually using UpdateTime to delay refresh.

        /// <summary>
        /// StartFlashInTaskbar sets this when it puts a hidden window into the taskbar minimised.
        /// The next activation then calls Show and clears the flag.
        /// </summary>
        private bool mDoShowOnActivate = false;

        /// <summary>
        /// OnClosing sets this during a real close, so the preferences, testing and workgroup
        /// Create methods stop opening windows while shutdown runs.
        /// </summary>
        private bool stopNewWindows = false; // no new user windows

        #endregion // PRIVATE MEMBER VARIABLES

        //constructor
        public MainWindow() {
            // Self is set before InitializeComponent, so code reached while the XAML loads can
            // already reach this window through MainWindow.Self.
            Self = this; //static access

            InitializeComponent();

            //for debugging startup, our own stamp; turn it off normally to save time.
            MainWindow.starttime = System.DateTime.Now;

            #region define the commands
            // Global quick key bindings
            CommandBinding commVolUp = new CommandBinding(VolUp, VolUpExecuted, QuickKeyCanExecute);
            // Each quick key is a CommandBinding on this window plus an InputBinding that maps a
            // key gesture to it. The keys therefore work only while keyboard focus is inside this
            // window. Decline, HangUp and CtrlF9 have their own CanExecute checks; the others are
            // always enabled.
            this.CommandBindings.Add(commVolUp);

            CommandBinding commVolDown = new CommandBinding(VolDown, VolDownExecuted, QuickKeyCanExecute);
            this.CommandBindings.Add(commVolDown);

            CommandBinding commMicMute = new CommandBinding(MicMute, MicMuteExecuted, QuickKeyCanExecute);
            this.CommandBindings.Add(commMicMute);

            CommandBinding commRedial = new CommandBinding(Redial, RedialExecuted, QuickKeyCanExecute);
            this.CommandBindings.Add(commRedial);

            CommandBinding commDecline = new CommandBinding(Decline, DeclineExecuted, DeclineCanExecute);
            this.CommandBindings.Add(commDecline);

            CommandBinding commHangUp = new CommandBinding(HangUp, HangUpExecuted, HangUpCanExecute);
            this.CommandBindings.Add(commHangUp);

            CommandBinding commCtrlF9 = new CommandBinding(CtrlF9, CtrlF9Executed, CtrlF9CanExecute);
            this.CommandBindings.Add(commCtrlF9);

            CommandBinding commQuit = new CommandBinding(Quit, QuitExecuted, QuickKeyCanExecute);
            this.CommandBindings.Add(commQuit);

            // Up and Down carry no modifier, so the plain arrow keys change speaker volume unless
            // a focused control handles the key first.
            KeyGesture gestureVolUp = new KeyGesture(Key.Up);
            KeyGesture gestureVolDown = new KeyGesture(Key.Down);
            KeyGesture gestureMicMute = new KeyGesture(Key.M, ModifierKeys.Control);
            KeyGesture gestureRedial = new KeyGesture(Key.R, ModifierKeys.Control);
            KeyGesture gestureDecline = new KeyGesture(Key.D, ModifierKeys.Control);
            KeyGesture gestureHangUp = new KeyGesture(Key.U, ModifierKeys.Control);
            KeyGesture gestureCtrlF9 = new KeyGesture(Key.F9, ModifierKeys.Control);
            KeyGesture gestureQuit = new KeyGesture(Key.Q, ModifierKeys.Control);

            InputBinding inptBindVolUp = new InputBinding(VolUp, gestureVolUp);
            this.InputBindings.Add(inptBindVolUp);

            InputBinding inptBindVolDown = new InputBinding(VolDown, gestureVolDown);
            this.InputBindings.Add(inptBindVolDown);

            InputBinding inptBindMicMute = new InputBinding(MicMute, gestureMicMute);
            this.InputBindings.Add(inptBindMicMute);

            InputBinding inptBindRedial = new InputBinding(Redial, gestureRedial);
            this.InputBindings.Add(inptBindRedial);

            InputBinding inptBindDecline = new InputBinding(Decline, gestureDecline);
            this.InputBindings.Add(inptBindDecline);

            InputBinding inptBindHangUp = new InputBinding(HangUp, gestureHangUp);
            this.InputBindings.Add(inptBindHangUp);

            InputBinding inptBindCtrlF9 = new InputBinding(CtrlF9, gestureCtrlF9);
            this.InputBindings.Add(inptBindCtrlF9);

            InputBinding inptBindQuit = new InputBinding(Quit, gestureQuit);
            this.InputBindings.Add(inptBindQuit);

            // moved from XAML. It won't take effect if it is placed in XAML - nested bindings to the same command, no go!
            CommandBinding commCloseWindow = new CommandBinding(ApplicationCommands.Close, (a, b) =>
            {
                // Close goes through OnClosing, so this command hides the window to the tray
                // unless SelfCloseFlag has been set.
                Close();
            });
            this.CommandBindings.Add(commCloseWindow);

            #endregion

            //status Stop event
            StartupMachine.Instance.Stopped += new kudu.StartupServiceStoppedDelegate(OnStopped);

            //the only place to connect doms from phoneService to UI:
            ConversationsPanel.ItemsSource = PhoneService.MyConversationService.AllConversations;
            // The conversation service becomes the content of the dial panel, so the panel's data
            // template (dial pad and CallPanel) binds to it. The phone service serves as the
            // window-wide DataContext for the other bindings.
            DialPanel.Content = PhoneService.MyConversationService;
            ModuleTab.Content = PhoneService; //later: keep it close to UI

            this.DataContext = PhoneService;

            // Created after the data contexts are set, because PanelTabsExpanded and the panel
            // handlers below go through it. The field is static, so it holds the manager of the
            // most recently built window.
            mPanelManager = new PanelManager();

            #region Custom Toast and Backlighting Notifications
            mToastManager = new Kudu.Toasts.ToastManager();
            #endregion

            mIM = new InstantMessage();

            mHidService = new HidService();

            mFileTransferManager = new Kudu.FileTransfer.FileTransferManager();

            //AutoUpdate is optional; some deployment does not have the module
            if (StartupService.Instance.MyPhoneService.MyAutoUpdateService != null) {

                // Created only when the deployment provides an auto-update service; otherwise
                // mAutoUpdate stays null.
                mAutoUpdate = new AutoUpdate();
            }

            

            mVideoPlayback = new VideoPlayback();

            #region DisableActionsMenu
            // The actions menu starts disabled. EnableActionsMenu is the matching call that turns
            // it on.
            DisableActionsMenu(null);
            #endregion

            // A presence request opens a non-activating dialog. A new incoming conversation
            // animates the head icon and flashes the taskbar, and a change in all incoming
            // conversations' status begins the Stop storyboard.
            StartupService.Instance.MyPhoneService.MyPresenceService.NewPresenceRequest += new NewPresenceRequestDelegate(MyPresenceService_NewPresenceRequest);
            StartupService.Instance.MyPhoneService.MyConversationService.NewConversation += new NewConversationDelegate(MyConversationService_NewConversation);
            StartupService.Instance.MyPhoneService.MyConversationService.AllIncomingConversationsStatusChanged += new AllIncomingConversationsStatusChangedDelegate(MyConversationService_AllIncomingConversationsStatusChanged);

            // Office's IM provider asks for calls and for the window through its integration; its
            // class objects are served from this thread.
            ApiIntegration officeIntegration = StartupService.Instance.MyPhoneService.MyApiService.StartIntegration("IMClient");
            // Call requests from Office go to the audio or video conversation command. Show
            // requests bring the window forward with the missed-calls panel. Run then starts
            // serving the COM class objects.
            officeIntegration.MakeCallRequested += OfficeIntegration_MakeCallRequested;
            officeIntegration.ShowRequested += OfficeIntegration_ShowRequested;
            CSExeCOMServer.ExeCOMServer.Instance.Run();

            mSystemTrayManager = new SystemTrayManager();
            this.Title = Properties.Resources_branded.ProgramName;

            // Phone service changes keep the speaker check box in sync, and phone status changes
            // stop or restart the advertisement window.
            StartupService.Instance.MyPhoneService.PropertyChanged += new PropertyChangedEventHandler(PhoneService_PropertyChanged);

            StartupService.Instance.MyPhoneService.MyPhoneStatusService.PropertyChanged += new PropertyChangedEventHandler(PhoneServiceStatus_PropertyChanged);

            CenterMainWindow();

            // Both handlers wait for SourceInitialized because the window handle does not exist
            // yet in the constructor. The resizer is given the four edge elements it drags.
            this.SourceInitialized += (x, y) => { Utils.Windows.HideMaximizeMinimizeOptions(this, true, false); };
            WindowResizer myResizer = new WindowResizer(this);
            this.SourceInitialized += new EventHandler(myResizer.InitializeWindowSource);
            myResizer.addResizerDown(WindowResizeBottom);
            myResizer.addResizerLeft(WindowResizeLeft);
            myResizer.addResizerUp(WindowResizeTop);
            myResizer.addResizerRight(WindowResizeRight);

            // Send To - Kudu performs actions for this as per prefs
            mCmdLine.ListenForArgumentsFromSuccessiveInstances();
            // The listener for later instances always runs, but their arguments are acted on only
            // when the command-line feature is enabled.
            if(FeaturesLock.features.commandLineInterfaceEnabled)
                this.mCmdLine.ArgumentsReceived += new EventHandler<CmdLine.CmdLine.ArgumentsReceivedEventArgs>(singleInstance_ArgumentsReceived);

            setupContactFactories();

            mApiMessageManager = new ApiMessageManager();

            // The flag set by StartFlashInTaskbar makes the first activation after a flash, such
            // as a click on the flashing taskbar button, show the window.
            Activated += (x, y) => {
                if (SelfCloseFlag) return; // the last activation before the window gets closed (for example by the external restart command)
                if (mDoShowOnActivate)
                {
                    mDoShowOnActivate = false;
                    this.Show();
                }
            };
        }


        //public
        public void Init() {
            // Must be called after construction. It reads the idle limit and starts the global
            // hooks and the idle timer, which Window_Closed later unhooks and stops.
            initInactivityMonitor();
        }

        private void MyConversationService_AllIncomingConversationsStatusChanged()
        {
            // Looks up the Stop storyboard in the head icon's resources and begins it against the
            // icon's template, the same way the Vibrate storyboard is begun for a new incoming
            // conversation.
            Storyboard stop = (Storyboard)HeadIcon.FindResource("Stop");
            stop.Begin(HeadIcon, HeadIcon.Template);
        }

        private void MyConversationService_NewConversation(Conversation conversation, bool incoming)
        {
            // Only incoming conversations animate the icon and flash the taskbar; outgoing ones
            // change nothing here.
            if (incoming)
            {
                //check whether execution context supports 3D..  WPF report software rendering tier 0, 3D tier 2. So only check 3D. Low tier wont allow shader which lead to vibration
                if ((RenderCapability.Tier >> 16) > 0)
                {
                    // RenderCapability.Tier keeps the rendering tier in its high word, so shifting
                    // by 16 gives 0, 1 or 2. The vibrate storyboard runs only above tier 0.
                    Storyboard vibrate = (Storyboard)HeadIcon.FindResource("Vibrate");
                    vibrate.Begin(HeadIcon, HeadIcon.Template);
                }

                //if incoming, flash..
                this.StartFlashInTaskbar();
            }
        }

        /// <summary>
        /// Starts a window drag from a mouse press. A press on a TextBlock inside the module tab,
        /// or on a Rectangle belonging to the resize border, returns early so those elements keep
        /// their own mouse handling. DragMove needs the primary button to be down.
        /// </summary>
        public void DragWindow(object sender, MouseButtonEventArgs args) {
            //exceptions
            if (Mouse.DirectlyOver is TextBlock) {
                if ((Mouse.DirectlyOver as TextBlock).IsDescendantOf(ModuleTab)) return;
            }

            if (Mouse.DirectlyOver is Rectangle) {
                if ((Mouse.DirectlyOver as Rectangle).IsDescendantOf(WindowResize)) return;
            }


            DragMove();
        }

        /// <summary>
        /// The general account settings window appears only when all three hold: the skip flag is
        /// off, at least one account exists, and XMPP or multiple SIP accounts are enabled.
        /// Otherwise the simple SIP window opens. Example: two accounts with both features off give
        /// the SIP window; the same two accounts with XMPP enabled give the general window.
        /// </summary>
        public void CreateAccountWindow()
        {
            // Determine which version settings we have to show: the simplified or the expanded version
            // Find out if we have active accounts or not.
            if (!FeaturesLock.features.skipAccountSettingWindow && 
                !(MainWindow.PhoneService.MyAccountService.Accounts.Count.Equals(0) || (!FeaturesLock.features.xmppEnabled && !FeaturesLock.features.multipleSipEnabled)))
            {
                // We have active accounts. Show the general settings screen
                ShowAccountSettingWindow();
            }
            else
            {
                // We have no active sip accounts. Show the smple entry SIP account window
                ShowSIPAccountWindow();
            }
        }

        /// <summary>
        /// Opens the editor for the first account whose name equals accountName, modal and owned by
        /// this window. An unknown name opens nothing.
        /// </summary>
        public void ShowAccount(string accountName)
        {
            foreach (Account account in MainWindow.PhoneService.MyAccountService.Accounts)
            {
                if (account.AccountName.Equals(accountName))
                {
                    switch (account.AccountProtocol)
                    {
                        case Account.AccountProtocolEnum.SIP:
                            AccountWindow accWin = new AccountWindow(account);
                            accWin.Owner = this;
                            Utils.Windows.ShowDialog(accWin);
                            break;
                        // Any protocol other than SIP opens the XMPP account window.
                        default:
                            XMPPAccountWindow xmppAccWin = new XMPPAccountWindow(account);
                            xmppAccWin.Owner = this;
                            Utils.Windows.ShowDialog(xmppAccWin);
                            break;
                    }
                    break; // we have found the account
                }
            }

        }

        /// <summary>
        /// Keeps at most one preferences window. The first call creates and shows it, and its
        /// Closed handler clears the field; later calls restore, show and activate the existing
        /// window. Once stopNewWindows is set during shutdown, nothing opens.
        /// </summary>
        public void CreatePreferencesWindow() {
            if (stopNewWindows) return;
            if (mPreferencesWindow == null) {

                //SelfCloseFlag should be handled in Closing() for windows, not in ClosingDialog()

                mPreferencesWindow = new PreferencesWindow();
                mPreferencesWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                mPreferencesWindow.Show();

                //OnClose(): null out the static
                mPreferencesWindow.Closed += (o, e)=>{mPreferencesWindow=null;} ;
            } else {
                mPreferencesWindow.WindowState = WindowState.Normal;
                mPreferencesWindow.Show();
                mPreferencesWindow.Activate();
            }
        }

        /// <summary>
        /// Same single-instance pattern as CreatePreferencesWindow, for the testing window.
        /// </summary>
        public void CreateTestingWindow() {
            if (stopNewWindows) return;
            if (mTestingWindow == null) {

                //see Preferences
                mTestingWindow = new TestingWindow();
                mTestingWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                mTestingWindow.Show();

                //OnClose(): null out the static
                mTestingWindow.Closed += (o, e)=>{mTestingWindow=null;} ;
            } else {
                mTestingWindow.WindowState = WindowState.Normal;
                mTestingWindow.Show();
                mTestingWindow.Activate();
            }
        }

        /// <summary>
        /// Same single-instance pattern as CreatePreferencesWindow, for the workgroup window.
        /// </summary>
        public void CreateWorkgroupWindow() {
            if (stopNewWindows) return;
            if (mWorkgroupWindow == null) {

                //see Preferences
                mWorkgroupWindow = new WorkgroupWindow();
                mWorkgroupWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                mWorkgroupWindow.Show();

                //OnClose(): null out the static
                mWorkgroupWindow.Closed += (o, e)=>{mWorkgroupWindow=null;} ;
            } else {
                mWorkgroupWindow.WindowState = WindowState.Normal;
                mWorkgroupWindow.Show();
                mWorkgroupWindow.Activate();
            }
        }

        /// <summary>
        /// Opens or reuses the preferences window first, then switches it to the requested page.
        /// </summary>
        public void SetPreferencesWindowSelection(PreferencesWindow.Pages page) {
            CreatePreferencesWindow();
            mPreferencesWindow.SetPage(page);
        }

        /// <summary>
        /// Opens or reuses the testing window, then selects the tab at idx; the Ctrl+F9 quick key
        /// passes 2.
        /// </summary>
        public void SetTestingWindowSelection(Int32 idx) {
            this.CreateTestingWindow();
            this.mTestingWindow.SetTabs(idx);
        }

        /// <summary>
        /// The results come back through ref parameters, which are reset first, so stale values
        /// from the caller never survive.
        /// </summary>
        public void CheckForLiveConversation(ref bool conversationIsNull, ref bool relatedConversationIsNull, ref Conversation liveConversation, ref RelatedConversation liveRelatedConversation) {
            liveConversation = null;
            liveRelatedConversation = null;
            conversationIsNull = true;
            relatedConversationIsNull = true;

            // Walks the panel's items in display order and stops at the first conversation, or
            // related conversation, whose hold command can execute. A conversation is tested
            // before its related one, so at most one of the two results is set. With no such item
            // both flags stay true and both outputs null.
            foreach (Conversation c in ConversationsPanel.Items) {
                if (c.HoldCommand.CanExecute()) {
                    liveConversation = c;
                    conversationIsNull = false;

                    break;
                }
                else if (c.MyRelatedConversation != null && c.MyRelatedConversation.HoldCommand.CanExecute()) {
                    liveRelatedConversation = c.MyRelatedConversation;
                    relatedConversationIsNull = false;

                    break;
                }
            }
        }

        #region UI Handlers

        /// <summary>
        /// SelfCloseFlag is set before Close so OnClosing takes the real-close path instead of
        /// hiding the window to the tray.
        /// </summary>
        public void ExitApplication() {
            //remove the sys tray icon
            SelfCloseFlag = true;

            Self.Close();
        }

        #region Zoom Control
        /// <summary>
        /// Each zoom level rescales the minimum size from the stored factor to the new one before
        /// storing the new factor, because SetMainWindowMinWidth divides by the stored value.
        /// Example: MinWidth 300 at factor 1.0; ZoomSmall gives 0.75 * 300 / 1.0 = 225, and the
        /// factor becomes 0.75.
        /// </summary>
        public void ZoomSmall() {
            this.SetMainWindowMinWidth(0.75);
            Properties.Settings.Default.ZoomFactor = 0.75;
            this.SetMainWindowZoomLevel();
        }
        public void ZoomNormal() {
            this.SetMainWindowMinWidth(1);
            Properties.Settings.Default.ZoomFactor = 1.00;
            this.SetMainWindowZoomLevel();
        }
        public void ZoomMedium() {
            this.SetMainWindowMinWidth(1.25);
            Properties.Settings.Default.ZoomFactor = 1.25;
            this.SetMainWindowZoomLevel();
        }
        public void ZoomLarge() {
            this.SetMainWindowMinWidth(1.5);
            Properties.Settings.Default.ZoomFactor = 1.50;
            this.SetMainWindowZoomLevel();
        }
        #endregion

        /// <summary>
        /// IVR-only: simple, dependable;
        /// call state dependent, complex, from IVR to dial number input;
        /// </summary>
        public void DTMFKeyPressed(Char c, Boolean IVROnly, Boolean autoTimeout)
        {
            // A character that is not a valid DTMF character is dropped before any focus or call
            // state is read.
            if (!Utils.DTMF.IsValidDTMFChar(c))
            {
                return;
            }

            //call state dependent
            bool conversationIsNull = true;
            bool relatedConversationIsNull = true;
            Conversation liveConversation = null;
            RelatedConversation liveRelatedConversation = null;

            // The first conversation, or related conversation, that can be put on hold is treated
            // as the live call.
            CheckForLiveConversation(ref conversationIsNull, ref relatedConversationIsNull, ref liveConversation, ref liveRelatedConversation);

            // Focus is recorded now so DTMFKeyReleased can hand it back once the key is released.
            mPreviousFocus = FocusManager.GetFocusedElement(this);
            mDialNumberTextBoxHadFocus = CallPanel.IsDialNumberTextBoxFocused;

            // The digit goes to the dial-number box when the press is not IVR-only and either the
            // box already had focus or there is no live call. Example: with a connected call and
            // focus elsewhere, a dial-pad '5' skips the box; it is sent as DTMF to that call and
            // added to its IVR display.
            if ( // 90933
                !IVROnly && (mDialNumberTextBoxHadFocus || (conversationIsNull && relatedConversationIsNull))
                )
            {
                CallPanel.AppendToDialNumber(c);
                // Marking the box here makes the release handler move focus into it, even when the
                // box did not have focus before the press.
                mDialNumberTextBoxHadFocus = true;

                // we still need to send DTMF
                if (conversationIsNull && relatedConversationIsNull)
                {
                    // Without a live call the tone is still passed to Utils.DTMF. With a live call
                    // and the box focused, the digit only lands in the box and no DTMF is sent.
                    Utils.DTMF.KeyPressed(c, autoTimeout);
                }
            }
            else
            {
                //IVR DTMF
                if (!conversationIsNull)
                {
                    // IVR path: the digit is added to the live call's IVR display and sent, and
                    // the conversation wins over the related one. An IVR-only press with no live
                    // call sends nothing.
                    liveConversation.IVRDisplay += c;
                    Utils.DTMF.KeyPressed(c, autoTimeout);
                }
                else if (!relatedConversationIsNull)
                {
                    liveRelatedConversation.IVRDisplay += c;
                    Utils.DTMF.KeyPressed(c, autoTimeout);
                }
            }
        }

        public void DTMFKeyReleased(Char c)
        {
            Utils.DTMF.KeyReleased(c);
            // If the press routed the digit into the dial-number box, focus returns there;
            // otherwise it goes back to whatever had focus before the press.
            if (mDialNumberTextBoxHadFocus)
            {
                mDialNumberTextBoxHadFocus = false;
                CallPanel.FocusDialNumber();
            }
            else if (mPreviousFocus != null)
            {
                mPreviousFocus.Focus();
            }
        }

        #endregion // UI Handlers

        #region Windows Event Handlers

        // SourceInitialized: get hwnd: we can't call GetWindowLong() yet (at constructor) - will get 0 handle then.
        /// <summary>
        /// subscribe a WndProc function to listen to the system message queue;
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Attach a WndProc function to the system message queue
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            // The hook can be added only once the window has a handle. From then on WndProc sees
            // device changes, the bring-to-front message and session-end queries.
            source.AddHook(new HwndSourceHook(WndProc));

            // Restores the availability status and message saved in settings.
            this.PresenceSelection.ChangePresenceStatus((PresenceInfo.StatusEnum)Properties.Settings.Default.AvailabilityStatus, Properties.Settings.Default.AvailabilityMessage, true, false);
            
            // MinWidth from XAML is the size at zoom factor 1, so it is multiplied by the saved
            // factor once at load before the zoom is applied. Example: 300 at factor 1.25 becomes
            // 375.
            this.MinWidth = this.MinWidth * Properties.Settings.Default.ZoomFactor;
            this.SetMainWindowZoomLevel();
        }

        private void PhoneService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSpeakerEnabled is mirrored; other property names are ignored.
            if (e.PropertyName.Equals("IsSpeakerEnabled"))
            {
                SpeakerEnabled.IsChecked = StartupService.Instance.MyPhoneService.IsSpeakerEnabled;
            }
        }

        private void PhoneServiceStatus_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            PhoneStatusService.StatusEnum currentPhoneStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;


            // Added for advertising ****************************************
            if (BrowserWindow != null)
            {
                // Ads react only when the ad window exists. They stop when a call starts, and a
                // timer restarts them 10 seconds after the phone goes idle after a call. Other
                // statuses leave them alone.
                if (currentPhoneStatus == PhoneStatusService.StatusEnum.OnCall)
                {
                    BrowserWindow.StopAds();
                }
                else if (currentPhoneStatus == PhoneStatusService.StatusEnum.IdleAfterOnCall)
                {
                    // A new timer is created for each IdleAfterOnCall change, and restartAds
                    // handles its tick.
                    mAdRefresh = new DispatcherTimer();
                    mAdRefresh.Interval = new TimeSpan(0, 0, 10);
                    mAdRefresh.Start();
                    mAdRefresh.Tick += new EventHandler(restartAds);
                }
            }
        }

        private void restartAds(object sender, EventArgs e)
        {
            // Restarts the ads, then detaches this handler from mAdRefresh. Removal matches
            // because a new delegate for the same method on the same instance compares equal to
            // the one added.
            BrowserWindow.StartAds();
            mAdRefresh.Tick -= new EventHandler(restartAds);
        }

        private void MyPresenceService_NewPresenceRequest(PresenceRequest presenceRequest) {
            //if user has closed authorization request dialog, ignore reappearing presence request from server
            foreach (PresenceRequest presReq in mPresenceRequestCollection) {
                // A request equal to one whose dialog is still open is ignored, so a server
                // resending it does not open a second dialog. When a dialog closes, its
                // DataContext cast to PresenceRequest is what gets removed.
                if (presReq.Equals(presenceRequest))
                    return;
            }

            PresenceRequestWindow presenceRequestDialog = new PresenceRequestWindow(presenceRequest);

            // The dialog appears without taking focus from the window the user is working in.
            presenceRequestDialog.ShowActivated = false;
            presenceRequestDialog.Show();

            //after closing remove the presenceRequest from the collection
            presenceRequestDialog.Closed += new EventHandler((sender, e) => { this.mPresenceRequestCollection.Remove((sender as PresenceRequestWindow).DataContext as PresenceRequest); });

            this.mPresenceRequestCollection.Add(presenceRequest);
        }

        /// <summary>
        /// The window's own close button only hides it to the tray; it does not go through
        /// OnClosing.
        /// </summary>
        private void closeButton_Click(object sender, RoutedEventArgs e) {
            this.MinimizeToSysTray();
        }

        private void MinimizeToSysTray() {
            //window is minmized for animation effect
            this.WindowState = WindowState.Minimized;
            // Minimising before hiding gives the animation. ShowInTaskbar false is the state
            // OnClosing saves as MinimizedToSystray and the one StartFlashInTaskbar checks. The ad
            // window is a separate owned window, so it is hidden as well.
            this.ShowInTaskbar = false;
            this.Hide();
            if( BrowserWindow != null )
            {
                BrowserWindow.Hide();
            }
        }

        /// <summary>
        /// Does nothing while the tray is disabled. Otherwise it reverses MinimizeToSysTray: show
        /// and activate, back to Normal state, back in the taskbar, and the ad window shown again.
        /// </summary>
        public void RestoreFromSysTray() {
            if (this.SysTrayEnabled) {
                this.Show();
                this.Activate();
                this.WindowState = WindowState.Normal;
                this.ShowInTaskbar = true;
                if (BrowserWindow != null)
                {
                    BrowserWindow.Show();
                }
            }
        }

        /// <summary>
        /// If the window is hidden in the tray, it is first put back into the taskbar minimised
        /// without activation, and mDoShowOnActivate makes the next activation show it. The taskbar
        /// flash itself runs in either case.
        /// </summary>
        private void StartFlashInTaskbar() {
            WindowInteropHelper helper = new WindowInteropHelper(this);

            if (!this.ShowInTaskbar) {
                // make sure the mainwindow will get into the correct state for the next Visibility = true

                if (BrowserWindow != null)
                {
                    BrowserWindow.Show();
                }

                this.ShowInTaskbar = true;

                this.WindowState = WindowState.Minimized;
                this.ShowActivated = false;

                Utils.Windows.ShowWindowWin32(helper.Handle, 7u); // SW_SHOWMINNOACTIVE

                mDoShowOnActivate = true;
            }
            Utils.Windows.FlashWindow(helper.Handle, 7u); // FLASHW_ALL | FLASHW_TIMER
        }

        private void StopFlashInTaskbar() {
            WindowInteropHelper helper = new WindowInteropHelper(this);
            Utils.Windows.FlashWindow(helper.Handle, 0);
        }

        /// <summary>
        /// Only presses from the BigDialPad are handled. They are never IVR-only and never
        /// auto-timed-out.
        /// </summary>
        private void OnDialPadButtonPressed(Object sender, DTMFKeyPressedEventArgs e) {
            if (!(sender is BigDialPad))
                return;

            DTMFKeyPressed(e.Character, false, false);
        }

        private void OnDialPadButtonReleased(Object sender, DTMFKeyReleasedEventArgs e) {
            if (!(sender is BigDialPad))
                return;

            DTMFKeyReleased(e.Character);
        }

        private void minimizeButton_Click(System.Object sender, System.Windows.RoutedEventArgs e) {
            this.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Asks before exiting only when there are IM sessions, a ringing, connected or held call,
        /// or an active file transfer. The counts are capped at 1 because they only decide which
        /// lines go into the message.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            int nConvs = 0;

            int nIMs = 0;

            int nTransfers = 0;

            nIMs = StartupService.Instance.MyPhoneService.MyIMService.GetNumIMSessions;

            foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations)
            {
                // if call is ringing, connected or on hold
                if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.CONNECTED) ||
                   conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.ON_HOLD) ||
                   conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.RINGING))
                {
                    nConvs = 1; //1 is enough to affect UI message
                    break;
                }
            }
            if (FileTransferManager.NumActiveFileTransfers() > 0)
            {
                nTransfers = 1;
            }

            if (nIMs > 0 || nConvs > 0 || nTransfers > 0)
            {
                //ShowMessageToUser
                string caption = Kudu.Strings.Strings.startAndExit_caption;
                string message = Strings.Strings.startandexit_confirmExitQuestion + Environment.NewLine;
                if (nConvs > 0)
                {
                    message += Environment.NewLine;
                    message += Kudu.Strings.Strings.startAndExit_caption_allCallsWillEnd;
                }
                if (nIMs > 0)
                {
                    message += Environment.NewLine;
                    message += Kudu.Strings.Strings.startAndExit_caption_allIMsWillEnd;
                }
                if (nTransfers > 0)
                {
                    message += Environment.NewLine;
                    message += Kudu.Strings.Strings.startAndExit_caption_allFileTransfersWillEnd;
                }

                // No is both the default and the cancel button, so Enter and Escape both keep the
                // application running.
                ConfirmDialogWindow mConfirmDialogWindow = new ConfirmDialogWindow(caption, message, ConfirmDialogWindow.Type.QUESTION);
                mConfirmDialogWindow.No.IsDefault = true;
                mConfirmDialogWindow.No.IsCancel = true;
                mConfirmDialogWindow.Yes.IsCancel = false;
                mConfirmDialogWindow.Yes.IsDefault = false;
                mConfirmDialogWindow.Owner = this;
                Utils.Windows.ShowDialog(mConfirmDialogWindow);

                // Declining resets SelfCloseFlag and re-enables the tray so the window stays
                // usable. Confirming cleans up video, Outlook and panels before the close goes on.
                // e.Cancel mirrors the answer.
                if (!mConfirmDialogWindow.Result)
                {
                    SelfCloseFlag = false;
                    SysTrayEnabled = true;
                }
                else
                {
                    this.CleanUpOnExit();
                }

                e.Cancel = !mConfirmDialogWindow.Result;
            }
            else
            {
                this.CleanUpOnExit();
            }
        }

        /// <summary>
        /// Closes the Outlook factory only if the contact service ever created it.
        /// </summary>
        private void CloseOutlookProvider()
        {
            if (mContactFactoryOutlook != null)
            {
                mContactFactoryOutlook.Close();
            }
        }

        /// <summary>
        /// Runs after the window has really closed. It removes the tray icon, unhooks global input,
        /// stops the idle timer created by Init, and stops the startup machine.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            this.SystemTrayManager.Remove();

            this.stopInactivityMonitor();

            mIdleTimer.Stop();
            StartupMachine.Instance.Stop();
        }

        private void OnStopped() {
            System.Windows.Application.Current.Shutdown();
        }



        #endregion // ------------ Windows Event Handlers -----------

        #region AltCode
                /// <summary>
                /// Same action as the Office show request: the panel manager displays the
                /// missed-calls panel.
                /// </summary>
                private void MissedCall_Click(object sender, RoutedEventArgs e)
        {
            this.PanelManager.DisplayMissedCalls();
        }
        #endregion // AltCode

        #region Dial Panel Event Handlers

        /// <summary>
        /// Guards DialPanel_Loaded so its lookups and event subscriptions happen only once, even if
        /// the panel's Loaded event fires again.
        /// </summary>
        private Boolean mDialPanelLoaded = false;
        //2nd step in initialization - need to do after Loaded.
        //See MSDN: DataTemplate Class 
        private void DialPanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (mDialPanelLoaded)
                return;
            mDialPanelLoaded = true;

            // To XmlDataTemplate
            ContentPresenter p = MainWindow.FindVisualChild<ContentPresenter>(DialPanel);
            // Named elements of the dial panel live in its data template's name scope, so they are
            // found through the template with the ContentPresenter as templated parent.
            DataTemplate t = p.ContentTemplate;

            BigDialPad pad = t.FindName("DialPad", p) as BigDialPad;
            pad.DialPadButtonPressed += new BigDialPad.DialPadButtonPressedEventHandler(OnDialPadButtonPressed);
            pad.DialPadButtonReleased += new BigDialPad.DialPadButtonReleasedEventHandler(OnDialPadButtonReleased);

            // From here on CallPanel is usable by the DTMF handlers and the Redial quick key.
            this.CallPanel = t.FindName("CallPanel", p) as CallPanel;

            // Add Drag/Drop handling
            DialPanel.PreviewDragOver += new DragEventHandler(DialPanel_PreviewDragOver);
            // Drag-over on the dial panel allows Copy, while drag-over anywhere else on the window
            // reports None, so drops are offered only over the dial panel. Both update the panel
            // manager.
            DialPanel.PreviewDrop += new DragEventHandler(DialPanel_PreviewDrop);
            this.DragOver += new DragEventHandler(MainWindow_DragOver);

            ToggleButton dpButton = t.FindName("DialpadButton", p) as ToggleButton;
            // The dial-pad toggle starts in the state that openDialPad_Click last saved.
            dpButton.IsChecked = Properties.Settings.Default.DialpadOpen;
            dpButton.Click += new RoutedEventHandler(openDialPad_Click);
            // PreviewMouseDown fires before the button takes focus, so mPreviousFocus still holds
            // the element the user was on.
            dpButton.PreviewMouseDown += new MouseButtonEventHandler(openDialPad_PreviewMouseDown);

         }

        private void openDialPad_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            mPreviousFocus = FocusManager.GetFocusedElement(this);

        }

        #endregion // Dial Panel Event Handlers

        private void openDialPad_Click(object sender, RoutedEventArgs e)
        {
            // With no line in use, opening the dial pad focuses the dial-number box. With calls in
            // progress, focus goes back to the element captured on mouse down. Closing the pad
            // changes no focus, and the open state is saved either way.
            ToggleButton tb = (ToggleButton)e.Source;
            bool dialpadOpen = tb.IsChecked.Value;

            // set focus in dial number textbox. if no current calls exist
            if (dialpadOpen && StartupService.Instance.MyPhoneService.MyConversationService.LinesInUse == 0)
            {
                ContentPresenter p = MainWindow.FindVisualChild<ContentPresenter>(DialPanel);
                DataTemplate t = p.ContentTemplate;
                CallPanel cp = t.FindName("CallPanel", p) as CallPanel;
                cp.FocusDialNumber();
            }
            else if (dialpadOpen && StartupService.Instance.MyPhoneService.MyConversationService.LinesInUse > 0)
            {
                // set focus back to "active call" element
                if (mPreviousFocus != null)
                {
                    mPreviousFocus.Focus();
                }
            }

            // save dialpad UI state to settings
            Properties.Settings.Default.DialpadOpen = dialpadOpen;
            Properties.Settings.Default.Save();
        }

        private void DialNumberTB_GotFocus(object sender, RoutedEventArgs e)
        {
            this.FireDialPanelButtonAnimation("DialPanelTemplate", "CallButton", "ButtonIsMouseOverEnterTimeline");
        }

        private void DialNumberTB_LostFocus(object sender, RoutedEventArgs e)
        {
            this.FireDialPanelButtonAnimation("DialPanelTemplate", "CallButton", "ButtonIsMouseOverExitTimeline");
        }

        private void FireDialPanelButtonAnimation(string templateName, string buttonName, string animationName)
        {
            DataTemplate t = (DataTemplate)this.FindResource(templateName);
            if (t != null)
            {
                ContentPresenter p = GetObjectOfTypeInVisualTree<ContentPresenter>(DialPanel);
                if (p != null)
                {
                    Button b = (Button)t.FindName(buttonName, p);
                    if (b != null)
                    {
                        Storyboard s = (Storyboard)b.FindResource(animationName);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: each child is tested, then its own subtree, before the next sibling,
        /// and the first match in that order is returned. Null when nothing matches.
        /// </summary>
        private T GetObjectOfTypeInVisualTree<T>(DependencyObject parent) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject obj = VisualTreeHelper.GetChild(parent, i);
                T foundObj = obj as T;
                if (foundObj != null)
                {
                    return foundObj;
                }
                else
                {
                    foundObj = GetObjectOfTypeInVisualTree<T>(obj);
                    if (foundObj != null)
                    {
                        return foundObj;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only the first data format offered is read. ProcessDragDroppedCallItem turns it into an
        /// address, display name and info, and a call is placed only when info is not null. A drop
        /// with no formats does nothing.
        /// </summary>
        private void DialPanel_PreviewDrop(object sender, DragEventArgs e)
        {
            // get formats
            string[] formats = e.Data.GetFormats();
            if (formats.Length == 0) return;

            object data = e.Data.GetData(formats[0]);

            string address, displayName;
            object info;
            Utils.UI.ProcessDragDroppedCallItem(data, out address, out displayName, out info);

            if (info != null)
            {
                this.CallPanel.PlaceCall(address, displayName, info);
            }
        }

        /// <summary>
        /// Marking the event handled with Copy stops it from reaching the window-level handler,
        /// which would report None.
        /// </summary>
        private void DialPanel_PreviewDragOver(object sender, DragEventArgs e)
        {
            this.PanelManager.DragUpdate();
            e.Effects = DragDropEffects.Copy;
            e.Handled = true;
        }

        private void MainWindow_DragOver(object sender, DragEventArgs e)
        {
            this.PanelManager.DragUpdate();
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        #region Panel Manager Handlers

        private Boolean mModuleTabLoaded = false;

        /// <summary>
        /// The first Loaded initialises the panel manager; any later Loaded, such as after the tab
        /// is re-added to the tree, reloads it instead.
        /// </summary>
        private void ModuleTab_Loaded(object sender, RoutedEventArgs e)
        {
            if (mModuleTabLoaded)
            {
                this.PanelManager.Reload();
            }
            else
            {
                mModuleTabLoaded = true;
                this.PanelManager.Initialize();
            }
        }

        #endregion // Panel Manager Handlers

        /// <summary>
        /// The height recorded at the last size change, or in OnSourceInitialized. Its difference
        /// to the new height is what a manual resize hands to the panels.
        /// </summary>
        private double mPreviousWindowHeight = 0.0;

        /// <summary>
        /// WPF switches SizeToContent to Manual when the user resizes by hand. In that case the
        /// height change goes to the panels and SizeToContent returns to Height. Example: 500 to
        /// 560 passes 60 to ResizePanels. The ad window is repositioned after every size change.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (SizeToContent.Equals(SizeToContent.Manual))
            {
                double deltaHeight = this.ActualHeight - mPreviousWindowHeight;
                this.PanelManager.ResizePanels(deltaHeight);
                SizeToContent = System.Windows.SizeToContent.Height;
            }
            mPreviousWindowHeight = this.ActualHeight;
            RepositionAdWindow();
        }

        private void RepositionAdWindow()
        {
            // Places the ad window at BrowserArea's top on screen, centred across the area's width
            // scaled by the zoom factor. Example: area width 200 at factor 1.5 is 300 wide; an ad
            // 240 wide gets Left = X + 30.
            if (BrowserWindow == null) return;

            Point P = BrowserArea.PointToScreen(new Point(0, 0));

            BrowserWindow.Top = P.Y;
            BrowserWindow.Left = P.X + (BrowserArea.Width*Properties.Settings.Default.ZoomFactor - BrowserWindow.Width)/2;
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse move over the window turns content-based height back on after a manual
            // resize left it Manual.
            SizeToContent = System.Windows.SizeToContent.Height;
        }

        #region Single Instance

        /// <summary>
        /// Runs when a later instance forwards its arguments. A fresh CmdLine processes only the
        /// first argument, and nothing happens when there is no window.
        /// </summary>
        private static void singleInstance_ArgumentsReceived(object sender, CmdLine.CmdLine.ArgumentsReceivedEventArgs e)
        {
            // create new instance of cmdline in case of simultaneous activity it is not know which instance will get the signal
            CmdLine.CmdLine clr = new CmdLine.CmdLine();
            if (Self == null)
                return;

            string clArg = e.Args[0];
            clr.ProcessCLR(clArg);
        }

        #endregion // Single Instance

        #region Contact Factory Outlook

        /// <summary>
        /// The delegates for each source are held in fields, so they stay referenced for as long as
        /// this window lives after being registered.
        /// </summary>
        private kudu.RegisterContactSourceFactoryDelegate mCreateFactoryOutlook;
        private kudu.RegisterContactSourceFactoryDelegate mInitFactoryOutlook;
        private kudu.SourceFactoryMatchContactsDelegate mMatchContactsOutlook;
        private ContactFactoryOutlook mContactFactoryOutlook;

        private kudu.RegisterContactSourceFactoryDelegate mCreateFactoryCSV;
        private kudu.RegisterContactSourceFactoryDelegate mInitFactoryCSV;
        private kudu.SourceFactoryMatchContactsDelegate mMatchContactsCSV;
        private ContactFactoryCSV mContactFactoryCSV;

        private kudu.RegisterContactSourceFactoryDelegate mCreateFactoryVCard;
        private kudu.RegisterContactSourceFactoryDelegate mInitFactoryVCard;
        private kudu.SourceFactoryMatchContactsDelegate mMatchContactsVCard;
        private ContactFactoryVCard mContactFactoryVCard;

        /// <summary>
        /// Registers three contact sources (Outlook, CSV and VCard) with the contact service, each
        /// as a create, an init and a match delegate. A factory is created only when the service
        /// calls its create delegate.
        /// </summary>
        private void setupContactFactories()
        {
            // Create Outlook contact factory
            this.mCreateFactoryOutlook = new RegisterContactSourceFactoryDelegate(CreateContactFactoryOutlook);
            this.mInitFactoryOutlook = new RegisterContactSourceFactoryDelegate(InitContactFactoryOutlook);
            this.mMatchContactsOutlook = new SourceFactoryMatchContactsDelegate(MatchContactsOutlook);

            StartupService.Instance.MyPhoneService.MyContactService.registerContactSourceFactory(
                ContactService.ContactFactorySourceEnum.Outlook, this.mCreateFactoryOutlook,
                this.mInitFactoryOutlook, this.mMatchContactsOutlook);

            // Create CSV contact factory
            this.mCreateFactoryCSV = new RegisterContactSourceFactoryDelegate(CreateContactFactoryCSV);
            this.mInitFactoryCSV = new RegisterContactSourceFactoryDelegate(InitContactFactoryCSV);
            this.mMatchContactsCSV = new SourceFactoryMatchContactsDelegate(MatchContactsCSV);

            StartupService.Instance.MyPhoneService.MyContactService.registerContactSourceFactory(
                ContactService.ContactFactorySourceEnum.CSV, this.mCreateFactoryCSV,
                this.mInitFactoryCSV, this.mMatchContactsCSV);

            // Create VCard contact factory
            this.mCreateFactoryVCard = new RegisterContactSourceFactoryDelegate(CreateContactFactoryVCard);
            this.mInitFactoryVCard = new RegisterContactSourceFactoryDelegate(InitContactFactoryVCard);
            this.mMatchContactsVCard = new SourceFactoryMatchContactsDelegate(MatchContactsVCard);

            StartupService.Instance.MyPhoneService.MyContactService.registerContactSourceFactory(
                ContactService.ContactFactorySourceEnum.VCARD, this.mCreateFactoryVCard,
                this.mInitFactoryVCard, this.mMatchContactsVCard);
        }

        private void CreateContactFactoryOutlook()
        {
            // Creates the factory only once; later calls keep the existing one. It is given the
            // per-user settings folder.
            if (mContactFactoryOutlook == null)
            {
                string configDir = Utils.Application.GetUserSettingFolder();

                mContactFactoryOutlook = new ContactFactoryOutlook(configDir );
            }
        }

        private void InitContactFactoryOutlook()
        {
            // Flagged before Init, so it stays true even if initialisation fails.
            mIsUsingOutlookContacts = true;

            // Set the outlook contact service profile and password
            SettingBlock settings = StartupService.Instance.MyPhoneService.MyPreferences.Settings;
            // Profile and password come from the preferences/outlook settings block.
            uint profile = settings["preferences"]["outlook"]["profile"].LongSetting;
            string password = settings["preferences"]["outlook"]["password"].StringSetting;

            // On failure, a STOP dialog owned by the main window is shown with only an OK button,
            // and the factory is left uninitialised.
            bool success = mContactFactoryOutlook.Init(profile, password);
            if (!success)
            {
                string msgCaption = Strings.Strings.outlook_select_caption;
                string msgText = Strings.Strings.outlook_error_notInstalledOrDefaultMailClient;

                Utils.Windows.ShowDialog(new ConfirmDialogWindow(msgCaption, msgText, ConfirmDialogWindow.Type.STOP)
                {
                    Yes = { Visibility = Visibility.Collapsed },
                    No = { Content = Strings.Strings.btn_ok, IsDefault = true, IsCancel = true },
                    Owner = MainWindow.Self
                });

                return;
            }
        }

        private Collection<DbContact> MatchContactsOutlook(string address, bool ignoreDomains)
        {
            return mContactFactoryOutlook.MatchContacts(address, ignoreDomains);
        }

        #endregion // Contact Factory Outlook

        #region Contact Factory CSV

        private void CreateContactFactoryCSV()
        {
            if (mContactFactoryCSV == null)
            {
                mContactFactoryCSV = new ContactFactoryCSV();
            }
        }

        private void InitContactFactoryCSV()
        {
            mContactFactoryCSV.Init();
        }

        private Collection<DbContact> MatchContactsCSV(string address, bool ignoreDomains)
        {
            return mContactFactoryCSV.MatchContacts(address, ignoreDomains);
        }

        #endregion

        #region Contact Factory VCard

        private void CreateContactFactoryVCard()
        {
            if (mContactFactoryVCard == null)
            {
                mContactFactoryVCard = new ContactFactoryVCard();
            }
        }

        private void InitContactFactoryVCard()
        {
            mContactFactoryVCard.Init();
        }

        private Collection<DbContact> MatchContactsVCard(string address, bool ignoreDomains)
        {
            return mContactFactoryVCard.MatchContacts(address, ignoreDomains);
        }

        #endregion

        /// <summary>
        /// Same depth-first order as GetObjectOfTypeInVisualTree, but static. Returns null when no
        /// descendant is of the requested type.
        /// </summary>
        public static childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++) {
                    DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                    if (child != null && child is childItem)
                        return (childItem)child;
                    else {
                        childItem childOfChild = FindVisualChild<childItem>(child);
                        if (childOfChild != null)
                            return childOfChild;
                    }
                }
                return null;
        }


        #region Inactivity Monitor

        private void initInactivityMonitor()
        {
            // setIdleTimer is read in minutes. The global hooks catch mouse and keyboard input
            // anywhere on the desktop, not only in this window.
            int idleMinutes = (int)StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["application"]["setIdleTimer"].LongSetting;
            mIdleLimit = new TimeSpan(0, idleMinutes, 0);

            HookManager.MouseMove += HookManager_MouseEvent;
            HookManager.MouseClick += HookManager_MouseEvent;
            HookManager.MouseWheel += HookManager_MouseEvent;
            HookManager.KeyDown += HookManager_KeyDown;

            // Ticks every 30 seconds at ApplicationIdle priority, so a tick waits while the
            // dispatcher has higher-priority work.
            mIdleTimer = new DispatcherTimer(
                TimeSpan.FromSeconds(mIdleTickInterval),
                DispatcherPriority.ApplicationIdle,
                this.IdleTimerTick,
                System.Windows.Application.Current.Dispatcher);
            mIdleTimer.Start();
        }

        /// <summary>
        /// Only removes the hooks; Window_Closed stops the timer separately.
        /// </summary>
        private void stopInactivityMonitor()
        {
            HookManager.MouseMove -= HookManager_MouseEvent;
            HookManager.MouseClick -= HookManager_MouseEvent;
            HookManager.MouseWheel -= HookManager_MouseEvent;
            HookManager.KeyDown -= HookManager_KeyDown;
        }


        private void HookManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            handleUserActivity();
        }

        private void HookManager_MouseEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            handleUserActivity();
        }

        /// <summary>
        /// Input while idle restores the saved status and message and publishes them. Every input,
        /// idle or not, resets the idle count.
        /// </summary>
        private void handleUserActivity()
        {
            if (mIsIdle)
            {
                // set to original presence state
                mIsIdle = false;

                PresenceInfoModifier selfPresence = StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence;
                selfPresence.Status = mOriginalPresenceStatus;
                selfPresence.Message = mOriginalPresenceMessage;
                selfPresence.Publish();
            }

            // rest idle time count
            resetIdleTimeCount();
        }

        private void resetIdleTimeCount()
        {
            mIdleTimeCount = TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// The limit is re-read on each tick, so a changed preference takes effect without a
        /// restart. A limit of 0 minutes disables idling, and nothing is counted while already
        /// idle. Example: 5 minutes is 300 seconds, reached on the tenth tick without input.
        /// </summary>
        private void IdleTimerTick(object sender, EventArgs args)
        {

            int idleMinutes = (int)StartupService.Instance.MyPhoneService.MyPreferences.Settings["preferences"]["application"]["setIdleTimer"].LongSetting;
            mIdleLimit = new TimeSpan(0, idleMinutes, 0);

            if (mIsIdle || mIdleLimit.TotalSeconds == 0)
                return;

            mIdleTimeCount = mIdleTimeCount.Add(TimeSpan.FromSeconds(mIdleTickInterval));

            // Once the limit is reached, the count is reset in every branch, so the next check
            // comes a full limit later. Only an available user with no live call is switched to
            // away.
            if (mIdleTimeCount >= mIdleLimit)
            {
                // Only do things if user is available
                PresenceInfoModifier selfPresence = StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence;

                if (selfPresence == null)
                {
                    resetIdleTimeCount();
                }
                else
                {
                    if (selfPresence.Status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE))
                    {
                        bool conversationIsNull = true;
                        bool relatedConversationIsNull = true;
                        Conversation liveConversation = null;
                        RelatedConversation liveRelatedConversation = null;

                        CheckForLiveConversation(ref conversationIsNull, ref relatedConversationIsNull, ref liveConversation, ref liveRelatedConversation);

                        // Only change presence status if we are not currently in a call
                        if (conversationIsNull && relatedConversationIsNull)
                        {
                            mIsIdle = true;    // set immediately since setter of Status will send presence and 
                                               // timer could timeout before presence was sent and received to server

                            // remember current status
                            mOriginalPresenceStatus = selfPresence.Status;

                            // create temp string from message so we can look it up in strings.xaml.
                            PresenceStatusMessageTranslationConverter c = new PresenceStatusMessageTranslationConverter();
                            // The current message goes through the translation converter, and its
                            // result is what handleUserActivity restores later.
                            string tempMsg = c.Convert(selfPresence.Message, null, null, null) as string;

                            mOriginalPresenceMessage = tempMsg;

                            // go idle
                            selfPresence.Status = PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY;
                            // Away status with the presence service's idle text is published to
                            // the server.
                            selfPresence.Message = StartupService.Instance.MyPhoneService.MyPresenceService.GetIdleAsString();
                            selfPresence.Publish();
                        }
                    }

                    resetIdleTimeCount();
                }
            }

        }


        #endregion // Inactivity Monitor

        #region WndProc

        /// <summary>
        /// Static hook. It never sets handled and returns zero, so each message still reaches
        /// normal processing. A device change reconfigures the media devices, the bring-to-front
        /// message raises the window, and a session-end query sets mSystemShutdown for OnClosing.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DEVICECHANGE)
            {
                StartupService.Instance.MyPhoneService.configureMediaDevices(true);
            }
            else if (msg == NativeWindow.WM_APP_TO_FRONT)
            {
                // See CmdLine.cs :GetDoNativeWindowPostMessage()
                Self.BringToFront();
            }
            else if (msg == WM_QUERYENDSESSION)
            {
                // We need to flag this so that we can correctly deal with this message at the OnClosing handler
                // If the session is ending, we must not cancel this closing event
                mSystemShutdown = true;
            }
            
            return IntPtr.Zero;
        }

        #endregion // WndProc

        #region Zoom Control

        /// <summary>
        /// Rescales the minimum width and height from the stored zoom factor to newZoomLevel, so it
        /// must run before the factor is updated. MaxHeight is the primary screen height minus 20.
        /// </summary>
        private void SetMainWindowMinWidth(double newZoomLevel)
        {
            this.MinWidth = newZoomLevel * this.MinWidth / Properties.Settings.Default.ZoomFactor;
            this.MinHeight = newZoomLevel * this.MinHeight / Properties.Settings.Default.ZoomFactor;
            this.MaxHeight = SystemParameters.PrimaryScreenHeight - 20;
        }

        /// <summary>
        /// With zoom turned off, the stored factor is forced back to 1.0. The layout scale then
        /// takes the stored factor on both axes, and the width snaps to the minimum width.
        /// </summary>
        private void SetMainWindowZoomLevel()
        {
            if (!FeaturesLock.features.zoomEnabled)
            {
                Properties.Settings.Default.ZoomFactor = 1.0;
            }

            ZoomScale.ScaleX = Properties.Settings.Default.ZoomFactor;
            ZoomScale.ScaleY = Properties.Settings.Default.ZoomFactor;
            this.Width = this.MinWidth;
        }

        #endregion // Zoom Control

        #region Toolbar Menu functions

        internal void DisableActionsMenu(object sender)
        {
            ToolbarMenu.DisableActionsMenu(sender);
        }

        internal void EnableActionsMenu(object sender)
        {
            ToolbarMenu.EnableActionsMenu(sender);
        }
        #endregion // Toolbar Menu functions

        private void BrowserArea_Loaded(object sender, RoutedEventArgs e)
        {
            //Loading AdWindow with IE control embedded inside
            if( FeaturesLock.features.showAdvertisement )
            {
                if (BrowserWindow == null)
                {
                    // Created at most once, sized from the area's actual size, and owned by this
                    // window. RepositionAdWindow keeps it over the area on every move and resize.
                    BrowserWindow = new AdWindow((int)BrowserArea.ActualWidth, (int)BrowserArea.ActualHeight);
                    BrowserWindow.Owner = this;
                    BrowserWindow.Show();
                }
            }
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            RepositionAdWindow();
        }

        private AdWindow BrowserWindow;

        private void CenterMainWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        #region Addnewaccount

        /// <summary>
        /// Shown modally and owned by this window; the field keeps the last instance opened.
        /// </summary>
        private void ShowAccountSettingWindow()
        {
            mAccountSettingsWindow = new AccountSettingsWindow();
            mAccountSettingsWindow.Owner = this;
            Utils.Windows.ShowDialog(mAccountSettingsWindow);
        }

        /// <summary>
        /// Opens the first SIP account found, modally. The flag stays true only if no SIP account
        /// exists, and in that case a new SIP account is added and shown.
        /// </summary>
        private void ShowSIPAccountWindow()
        {
            bool sipAccountFound = true;
            foreach (Account account in MainWindow.PhoneService.MyAccountService.Accounts)
            {
                if (account.AccountProtocol.Equals(kudu.Account.AccountProtocolEnum.SIP))
                {
                    AccountWindow accWin = new AccountWindow(account);
                    accWin.Owner = this;
                    Utils.Windows.ShowDialog(accWin);
                    sipAccountFound = false;
                    break;
                }
                //may have more then one sip account
            }
            if (sipAccountFound)
            {
                AccountSettingsWindow.AddAndShowSipAccount(this);
            }
            
        }

        /// <summary>
        /// Same logic as ShowSIPAccountWindow, for XMPP accounts.
        /// </summary>
        public void ShowXMPPAccountWindow()
        {
            bool xmppAccountFound = true;
            foreach (Account account in MainWindow.PhoneService.MyAccountService.Accounts)
            {
                if (account.AccountProtocol.Equals(kudu.Account.AccountProtocolEnum.XMPP))
                {
                    XMPPAccountWindow xmppAccWin = new XMPPAccountWindow(account);
                    xmppAccWin.Owner = this;
                    Utils.Windows.ShowDialog(xmppAccWin);
                    xmppAccountFound = false;
                    break;
                }
                //may have more then one xmpp account
            }
            if (xmppAccountFound)
            {
                AccountSettingsWindow.AddAndShowXMPPAccount(this);
            }
        }

        #endregion

        /// <summary>
        /// UI overrides
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Runs once the handle exists. It optionally starts hidden in the tray, then restores
            // the saved placement. An exception at any step ends the restore and is ignored.
            base.OnSourceInitialized(e);

            try
            {
                // Are we supposed to start this app minimized in the system tray?
                if (Properties.Settings.Default.MinimizedToSystray)
                {
                    MinimizeToSysTray();
                }

                // Restore placement info
                User32.WINDOWPLACEMENT p = Properties.Settings.Default.WindowPlacement;
                // length must be the struct size for SetWindowPlacement. flags are cleared, and a
                // saved minimised state becomes normal so the window does not start minimised.
                p.length = Marshal.SizeOf(typeof(User32.WINDOWPLACEMENT));
                p.flags = 0;
                p.showCmd = (p.showCmd == User32.SW_SHOWMINIMIZED ? User32.SW_SHOWNORMAL : p.showCmd);
                IntPtr hwnd = new WindowInteropHelper(this).Handle;

                // The panels grow by the saved normal height minus the current height, plus the
                // status panel height. An open dial pad's height without its margins is taken off.
                // Example: saved 600, current 500, status panel 20 gives 120; an 80 pad with
                // margins 5 and 5 brings it to 50.
                double deltaHeight = p.normalPosition.Bottom - p.normalPosition.Top - this.ActualHeight;
                deltaHeight += PhoneStatusPanel.ActualHeight;

                // Need to get this because settings won't have been applied yet...
                if (Properties.Settings.Default.DialpadOpen)
                {
                    ContentPresenter presenter = MainWindow.FindVisualChild<ContentPresenter>(DialPanel);
                    DataTemplate template = presenter.ContentTemplate;

                    BigDialPad pad = template.FindName("DialPad", presenter) as BigDialPad;

                    deltaHeight -= pad.ActualHeight - pad.Margin.Top - pad.Margin.Bottom;
                }

                this.PanelManager.ResizePanels(deltaHeight);
                SizeToContent = System.Windows.SizeToContent.Height;

                //need to set this here else when say we un-maximize it may be set 2 times depending
                //on the raising of then SizeChanged event. Since the window itself is 'loaded' by then.
                mPreviousWindowHeight = this.ActualHeight;
                RepositionAdWindow();
                User32.SetWindowPlacement(hwnd, ref p);

            }
            catch (Exception)
            {
                // Ignore
            }
        }

        /// <summary>
        /// A close from code or a session end closes the owned windows, blocks new ones, and calls
        /// base.OnClosing, which raises the Closing event; then placement, tray state and pop-out
        /// panel locations are saved. Any other close, such as the Close command, hides to the tray
        /// and is cancelled.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // If we call the Close from code, always close window without question.
            if (this.SelfCloseFlag || mSystemShutdown)
            {
                this.stopNewWindows = true;

                // close all own windows at first
                if (this.mTestingWindow != null)
                {
                    this.mTestingWindow.Close();
                }
                if (this.mPreferencesWindow != null)
                {
                    this.mPreferencesWindow.Close();
                }
                if (this.mWorkgroupWindow != null)
                {
                    this.mWorkgroupWindow.Close();
                }

                // a closing window should not influence how we got here..
                base.OnClosing(e);

                // On close, save the window size and placement
                User32.WINDOWPLACEMENT p = new User32.WINDOWPLACEMENT();
                // ShowInTaskbar is false only after MinimizeToSysTray, so the saved flag tells the
                // next start whether to go straight to the tray.
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                User32.GetWindowPlacement(hwnd, out p);
                Properties.Settings.Default.WindowPlacement = p;

                // Keep track of whether the  window was minimized to the system tray when we closed it
                Properties.Settings.Default.MinimizedToSystray = !ShowInTaskbar;
                Properties.Settings.Default.Save();

                // Save sizes and locations of all detached and collapsed panels
                this.PanelManager.SavePopoutWindowLocations();
            }
            else
            {
                this.MinimizeToSysTray();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Office asks for the window with the recent call history: the window comes back from the
        /// tray to the front, showing the history panel as the Missed Calls button does.
        /// </summary>
        private void OfficeIntegration_ShowRequested()
        {
            RestoreFromSysTray();
            BringToFront();
            this.PanelManager.DisplayMissedCalls();
        }

        /// <summary>
        /// The video flag chooses between the video and the audio conversation command; both
        /// receive only the address.
        /// </summary>
        private void OfficeIntegration_MakeCallRequested(string address, string displayName, bool video)
        {
            if (video)
            {
                StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.Execute(address);
            }
            else
            {
                StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(address);
            }
        }

        /// <summary>
        /// Restores a minimised window, then sets Topmost to true and back to its old value. This
        /// raises the window above others without leaving it topmost.
        /// </summary>
        public void BringToFront()
        {
            if (Self.WindowState == WindowState.Minimized)
            {
                Self.WindowState = WindowState.Normal;
            }
            bool isTop = Self.Topmost;
            Self.Topmost = true;
            Self.Topmost = isTop;
        }

        //propertychanged notification
        private void NotifyPropertyChanged(string info) {
            // Invokes the handlers through the backing field when at least one is attached.
            if (mPropertyChanged != null) {
                mPropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        #region VideoPlayback related

        private void VideoEnabled_Unchecked(object sender, RoutedEventArgs e)
        {
            mVideoPlayback.CloseVideo();
        }

        private void VideoEnabled_Checked(object sender, RoutedEventArgs e)
        {
            mVideoPlayback.OpenVideo();
        }

        #endregion

        /// <summary>
        /// Copies the check box state into the conversation options' Anonymous flag.
        /// </summary>
        private void AnonymousEnabled_Checked(object sender, RoutedEventArgs e)
        {
            if (AnonymousEnabled.IsChecked.Value)
            {
                StartupService.Instance.MyPhoneService.MyConversationService.Options.Anonymous = true;
            }
            else
            {
                StartupService.Instance.MyPhoneService.MyConversationService.Options.Anonymous = false;
            }
        }

        // close external objects
        private void CloseVideoPlayback()
        {
            mVideoPlayback.CloseVideo();
        }

        /// <summary>
        /// Closes video playback, the Outlook provider and the panels, in that order, before a
        /// confirmed exit.
        /// </summary>
        private void CleanUpOnExit()
        {
            this.CloseVideoPlayback();
            this.CloseOutlookProvider();
            this.PanelManager.DoClose();
        }

        #region Quick Key Handlers

        public void CtrlF9CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            e.Handled = true;
        }

        /// <summary>
        /// HangUp is enabled only while some conversation is connected, matching HangUpExecuted,
        /// which ends the first connected one.
        /// </summary>
        public void HangUpCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations)
            {
                if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.CONNECTED))
                {
                    e.CanExecute = true;
                    break;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Decline is enabled only while some conversation is ringing, matching DeclineExecuted.
        /// </summary>
        public void DeclineCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations)
            {
                if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.RINGING))
                {
                    e.CanExecute = true;
                    break;
                }
            }
            e.Handled = true;
        }

        private void QuickKeyCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            e.Handled = true;
        }

        private void QuitExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Self.ExitApplication();
        }

        /// <summary>
        /// Each press reads the current speaker volume and asks for 10 more; VolDown asks for 10
        /// less. No bound is applied here. Example: 50 becomes 60.
        /// </summary>
        private void VolUpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            int volume = StartupService.Instance.MyPhoneService.QuerySpeakerVolume;
            volume += 10;
            StartupService.Instance.MyPhoneService.SpeakerVolumeCommand.Execute(volume);
        }

        private void VolDownExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            int volume = StartupService.Instance.MyPhoneService.QuerySpeakerVolume;
            volume -= 10;
            StartupService.Instance.MyPhoneService.SpeakerVolumeCommand.Execute(volume);
        }

        private void MicMuteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Toggles: passes the opposite of the current mute state.
            StartupService.Instance.MyPhoneService.MuteMicCommand.Execute(!StartupService.Instance.MyPhoneService.IsMicMuted);
        }

        private void RedialExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Redials the first entry of the redial list through CallPanel, passing the history
            // item as the call info. An empty list does nothing.
            ReadOnlyObservableCollection<CallHistoryItem> redialList = StartupService.Instance.MyPhoneService.MyCallHistoryService.RedialList;
            if (redialList.Count > 0)
            {
                Self.CallPanel.PlaceCall(redialList[0].Info.Address, redialList[0].Info.AddressToDisplay, redialList[0]);
            }
        }

        /// <summary>
        /// Declines only the first ringing conversation; others keep ringing.
        /// </summary>
        private void DeclineExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations)
            {
                if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.RINGING))
                {
                    conversation.DeclineCommand.Execute();
                    break;
                }
            }
        }

        /// <summary>
        /// Ends only the first connected conversation found.
        /// </summary>
        private void HangUpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (Conversation conversation in StartupService.Instance.MyPhoneService.MyConversationService.AllConversations)
            {
                if (conversation.ConnectionStatus.Equals(Conversation.ConnectionStatusEnum.CONNECTED))
                {
                    conversation.EndCommand.Execute();
                    break;
                }
            }
        }

        /// <summary>
        /// Ctrl+F9 opens or reuses the testing window at tab index 2.
        /// </summary>
        private void CtrlF9Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SetTestingWindowSelection(2);
        }

        #endregion // Quick Key Handlers
    }
}
