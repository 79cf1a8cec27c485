/*
 * A status banner that follows the phone status service and changes its own content and parts of
 * the main window to match. It subscribes to the service's PropertyChanged, and each change runs a
 * fixed sequence: open or close the banner with the "ShowPanel"/"HidePanel" storyboards, refresh
 * the account-setup prompt and up to two failed-account links, enable or disable main window
 * controls, then consider the referral window. Link and prompt texts are properties that raise
 * PropertyChanged so bound elements refresh. Two DispatcherTimers add delays: one before the hide
 * storyboard, and a two-second one before the referral check that follows a no-account status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using kudu;
using Kudu.Strings;

namespace Kudu {
    public partial class PhoneStatusPanel : UserControl, INotifyPropertyChanged {

        /// <summary>
        /// Put in front of the account name in each failed-account link. The mouse-up handler
        /// removes exactly this many characters to get the name back.
        /// </summary>
        private static string AccountLinkPrefix = Strings.Strings.phonestatus_accountLinkPrefix;

        /// <summary>
        /// Cleared once ShowReferral reaches a decision, either by showing the referral window or
        /// by seeing a ready status. After that, status changes never open the referral window
        /// again for this instance.
        /// </summary>
        bool mShowReferral = true;

        public PhoneStatusPanel() {
            // In the designer the constructor does nothing, so no service is touched and no
            // content is built.
            if(!DesignerProperties.GetIsInDesignMode(this)) {
                InitializeComponent();
                
                OrigHeight = Border.ActualHeight;

                StartupService.Instance.MyPhoneService.MyPhoneStatusService.PropertyChanged += MyPhoneStatusService_PropertyChanged;
                UpdateAccountSettingsLink();
                UpdateAccountLink();

                // The banner always starts open, whatever the status. A later status change may
                // close it.
                DoOpen();
                
                // The enable/disable pass over main window controls waits until this control's
                // Loaded event instead of running here.
                this.Loaded += PhoneStatusPanel_Loaded;
            }
        }

        private void PhoneStatusPanel_Loaded(object sender, RoutedEventArgs e) {
            CheckForAccountErrors();
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            // Zero delay still goes through the close timer, so the hide storyboard starts on a
            // later dispatcher tick.
            DoClose(0);
        }

        /// <summary>
        /// Open/close is decided before the texts are refreshed. The referral check comes last,
        /// after UpdateAccountSettingsLink may have restarted the referral timer.
        /// </summary>
        private void MyPhoneStatusService_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            HandlePanelOpenClose();

            UpdateAccountSettingsLink();
            UpdateAccountLink();
            CheckForAccountErrors();

            ShowReferral();
        }

        private void AccountSettingsLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Marking mouse-down as handled stops it from bubbling. The action itself happens on
            // mouse-up.
            e.Handled = true;
        }

        /// <summary>
        /// What a click does depends on the status. With no SIP account it opens the
        /// account-creation window. With a full or partial enabling failure it opens settings for
        /// the account named in the clicked link, for example prefix + "Home" becomes "Home". Any
        /// other status does nothing.
        /// </summary>
        private void AccountSettingsLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            PhoneStatusService.StatusEnum pStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

            if(pStatus == PhoneStatusService.StatusEnum.NoSipAccountEnabled) {
                MainWindow.Self.CreateAccountWindow();
            } else if(pStatus == PhoneStatusService.StatusEnum.AllEnabledAccountsFailed || pStatus == PhoneStatusService.StatusEnum.PartialEnablingFailure) {
                TextBlock tb = sender as TextBlock;
                if(tb != null) {
                    string t = tb.Text;
                    // The name comes from the displayed text, not from the Account stored in Tag.
                    MainWindow.Self.ShowAccount(t.Remove(0, AccountLinkPrefix.Length));
                }
            }
        }

        private void HandlePanelOpenClose() {
            PhoneStatusService.StatusEnum pStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

            // Only the fully ready status closes the banner, after a 2-second delay. Every other
            // status reopens it, even if it is already open.
            if(pStatus == PhoneStatusService.StatusEnum.AllEnabledAccountsReady) {
                DoClose(2);
            } else {
                DoOpen();
            }
        }

        private void UpdateAccountSettingsLink() {
            PhoneStatusService.StatusEnum pStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

            // With no SIP account enabled, the setup prompt appears and the referral timer
            // restarts. Each repeated change with this status pushes the referral check two
            // seconds further out.
            if(pStatus == PhoneStatusService.StatusEnum.NoSipAccountEnabled) {
                AccountSettingsPrompt.Visibility = Visibility.Visible;
                AccountSettingsLink.Visibility = Visibility.Visible;

                AccountSettingsPromptText = Strings.Strings.phonestatus_accountSetupPrompt;
                AccountSettingsLinkText = Strings.Strings.phonestatus_accountSettingsLinkText;

                StartShowReferralTimer();
            } else {
                AccountSettingsPrompt.Visibility = Visibility.Collapsed;
                AccountSettingsLink.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// All six link, prompt and error elements are collapsed first, so entries from an earlier
        /// status disappear when the status moves away from a failure.
        /// </summary>
        private void UpdateAccountLink() {
            PhoneStatusService.StatusEnum pStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

            AccountLink_1.Visibility = Visibility.Collapsed;
            AccountPrompt_1.Visibility = Visibility.Collapsed;
            AccountError_1.Visibility = Visibility.Collapsed;

            AccountLink_2.Visibility = Visibility.Collapsed;
            AccountPrompt_2.Visibility = Visibility.Collapsed;
            AccountError_2.Visibility = Visibility.Collapsed;
                        
            // Only the two failure statuses fill in entries. Accounts are scanned in collection
            // order, and only those whose Status is Disabled count. The first fills slot 1, the
            // second fills slot 2 and ends the loop, so a third disabled account is never shown.
            if(pStatus == PhoneStatusService.StatusEnum.AllEnabledAccountsFailed || pStatus == PhoneStatusService.StatusEnum.PartialEnablingFailure) {
                int failedCount = 0;
                
                foreach(Account a in StartupService.Instance.MyPhoneService.MyAccountService.Accounts) {
                    AccountFailureCauseToStringConverter conv = new AccountFailureCauseToStringConverter();
                    // The failure text is worked out for every account, but it is only used for
                    // the first two disabled ones.
                    string failureText = conv.Convert(a.Failure, null, null, null) as String;

                    if(a.Status.Equals(Account.StatusEnum.Disabled)) {
                        if(failedCount == 0) {
                            failedCount++;
                            AccountLink_1.Visibility = Visibility.Visible;
                            AccountPrompt_1.Visibility = Visibility.Visible;
                            AccountError_1.Visibility = Visibility.Visible;
                            AccountLink_1.Tag = a;
                            AccountLinkText_1 = AccountLinkPrefix + a.AccountName;
                            AccountPromptText_1 = Strings.Strings.phonestatus_accountFailedToEnable;
                            AccountErrorText_1 = failureText;
                        } else if(failedCount == 1) {
                            AccountLink_2.Visibility = Visibility.Visible;
                            AccountPrompt_2.Visibility = Visibility.Visible;
                            AccountError_2.Visibility = Visibility.Visible;
                            AccountLink_2.Tag = a;
                            AccountLinkText_2 = AccountLinkPrefix + a.AccountName;
                            AccountPromptText_2 = Strings.Strings.phonestatus_accountFailedToEnable;
                            AccountErrorText_2 = failureText;
                            break;
                        }
                    }
                }              
            }
        }

        private void CheckForAccountErrors() {
            PhoneStatusService.StatusEnum pStatus = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

            bool userServicesEnabled = true;
            // These four statuses turn off menus, panels, toolbar, dial panel and presence
            // selection. Any other status leaves them enabled.
            switch(pStatus) {
                
                case PhoneStatusService.StatusEnum.AccountInitializationFailed:
                case PhoneStatusService.StatusEnum.NoSipAccountEnabled:
                case PhoneStatusService.StatusEnum.AllEnabledAccountsFailed:
                case PhoneStatusService.StatusEnum.AllAccountsDisabled:
                    userServicesEnabled = false;
                    break;

                default:
                    break;
            }

            bool enableCallButtons = true;
            // Call buttons also follow AccountRelaunchNeeded. With that status the menus stay
            // enabled while the speaker, video and anonymous toggles are disabled.
            if(pStatus == PhoneStatusService.StatusEnum.AccountRelaunchNeeded ||!userServicesEnabled) {
                enableCallButtons = false;
            }

            MainWindow.Self.ToolbarMenu.EnableMenuItems(userServicesEnabled);
            MainWindow.Self.PanelManager.SetPanelEnabledState(userServicesEnabled);
            MainWindow.Self.Toolbar.IsEnabled = userServicesEnabled;
            MainWindow.Self.DialPanel.IsEnabled = userServicesEnabled;
            MainWindow.Self.PresenceSelection.IsEnabled = userServicesEnabled;
            MainWindow.Self.SpeakerEnabled.IsEnabled = enableCallButtons;
            MainWindow.Self.VideoEnabled.IsEnabled = enableCallButtons;
            MainWindow.Self.AnonymousEnabled.IsEnabled = enableCallButtons;

            // When user services are off, the close button is hidden, so the banner cannot be
            // dismissed until the status improves.
            if(userServicesEnabled) {
                CloseButton.Visibility = Visibility.Visible;
            } else {
                CloseButton.Visibility = Visibility.Collapsed;
            }            
        }

        /// <summary>
        /// Any pending close timer is stopped and replaced, so only the latest requested delay, in
        /// seconds, leads to a hide. The replaced timer is stopped but keeps its Tick subscription.
        /// </summary>
        private void DoClose(int delay) {
            if(mCloseTimer != null) {
                mCloseTimer.Stop();
            }
            mCloseTimer = new DispatcherTimer();
            mCloseTimer.Interval = new TimeSpan(0, 0, delay);
            mCloseTimer.Start();
            mCloseTimer.Tick += CloseTimer_Tick;
        }

        private void CloseTimer_Tick(object sender, EventArgs e) {
            // Stopping first makes the hide storyboard run once per DoClose instead of every
            // interval.
            mCloseTimer.Stop();

            System.Windows.Media.Animation.Storyboard sb = (System.Windows.Media.Animation.Storyboard)FindResource("HidePanel");
            if(sb != null) {
                sb.Begin(this);
            }
        }

        private void DoOpen() {
            // Starts the show storyboard on every call, including when the banner is already
            // visible.
            System.Windows.Media.Animation.Storyboard sb = (System.Windows.Media.Animation.Storyboard)FindResource("ShowPanel");
            if(sb != null) {
                sb.Begin(this);
            }
        }

        private void ShowReferral() {
            // Needs both the feature flag and the one-time flag. No account or all accounts failed
            // shows the window and clears the flag. Fully or partly ready only clears the flag.
            // Any other status leaves it set, so a later change may still show the window.
            if(FeaturesLock.features.referralEnabled && mShowReferral) { 
                PhoneStatusService.StatusEnum status = (PhoneStatusService.StatusEnum)StartupService.Instance.MyPhoneService.MyPhoneStatusService.Status;

                if(status == PhoneStatusService.StatusEnum.NoSipAccountEnabled || status == PhoneStatusService.StatusEnum.AllEnabledAccountsFailed) {
                    mShowReferral = false;
                    ReferralProgram referral = new ReferralProgram();
                    referral.Show();
                }
                else if(status == PhoneStatusService.StatusEnum.AllEnabledAccountsReady || status == PhoneStatusService.StatusEnum.PartialEnabledAccountsReady) {
                    mShowReferral = false;
                }
            }
        }

        /// <summary>
        /// A one-shot two-second delay. A new call cancels a pending one before creating a fresh
        /// timer.
        /// </summary>
        private void StartShowReferralTimer() {
            if(mTimer != null) {
                StopShowReferralTimer();
            }
            mTimer = new DispatcherTimer();
            mTimer.Interval = new TimeSpan(0, 0, 2);
            mTimer.Start();
            mTimer.Tick += OnTimerTick;
        }

        /// <summary>
        /// Expects mTimer to be set. Unsubscribing before stopping keeps a stopped timer from
        /// calling OnTimerTick again.
        /// </summary>
        private void StopShowReferralTimer() { 
            mTimer.Tick -= OnTimerTick;
            mTimer.Stop();
        }

        private void OnTimerTick(object sender, EventArgs e) {
            // Stopping first makes each start lead to at most one ShowReferral call.
            StopShowReferralTimer();
            ShowReferral();
        }

        private PropertyChangedEventHandler mPropertyChanged;
        /// <summary>
        /// An explicit backing delegate, so NotifyPropertyChanged can invoke the subscribers
        /// directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add {
                mPropertyChanged += value;
            } 
            remove {
                mPropertyChanged -= value;
            }
        }

        private String mAccountSettingsLinkText;
        public String AccountSettingsLinkText {
            get {
                return mAccountSettingsLinkText;
            }
            // Setters are private and raise PropertyChanged with the property's own name. That
            // string must match the property name for bound elements to refresh.
            private set {
                mAccountSettingsLinkText = value;
                NotifyPropertyChanged("AccountSettingsLinkText");
            }
        }

        private String mAccountSettingsPromptText;
        public String AccountSettingsPromptText {
            get {
                return mAccountSettingsPromptText;
            }
            private set {
                mAccountSettingsPromptText = value;
                NotifyPropertyChanged("AccountSettingsPromptText");
            }
        }

        private String mAccountLinkText_1;
        public String AccountLinkText_1 {
            get {
                return mAccountLinkText_1;
            }
            private set {
                mAccountLinkText_1 = value;
                NotifyPropertyChanged("AccountLinkText_1");
            }
        }

        private String mAccountPromptText_1;
        public String AccountPromptText_1 {
            get {
                return mAccountPromptText_1;
            }
            private set {
                mAccountPromptText_1 = value;
                NotifyPropertyChanged("AccountPromptText_1");
            }
        }

        private String mAccountErrorText_1;
        public String AccountErrorText_1 {
            get {
                return mAccountErrorText_1;
            }
            private set {
                mAccountErrorText_1 = value;
                NotifyPropertyChanged("AccountErrorText_1");
            }
        }

        private String mAccountLinkText_2;
        public String AccountLinkText_2 {
            get {
                return mAccountLinkText_2;
            }
            private set {
                mAccountLinkText_2 = value;
                NotifyPropertyChanged("AccountLinkText_2");
            }
        }

        private String mAccountPromptText_2;
        public String AccountPromptText_2 {
            get {
                return mAccountPromptText_2;
            }
            private set {
                mAccountPromptText_2 = value;
                NotifyPropertyChanged("AccountPromptText_2");
            }
        }

        private String mAccountErrorText_2;
        public String AccountErrorText_2 {
            get {
                return mAccountErrorText_2;
            }
            private set {
                mAccountErrorText_2 = value;
                NotifyPropertyChanged("AccountErrorText_2");
            }
        }
        
        private double OrigHeight;

        private DispatcherTimer mCloseTimer;
        private DispatcherTimer mTimer;
       
        private void NotifyPropertyChanged(String info) {
            // With no subscribers, setting a property only stores the value.
            if(mPropertyChanged != null) {
                mPropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private void ServiceProviderLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// Opens a new referral window on every click, regardless of mShowReferral or the feature
        /// flag.
        /// </summary>
        private void ServiceProviderLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            ReferralProgram referral = new ReferralProgram();
            referral.Show();
        }
    }
}
