/*
 * Runs application startup from a window's constructor, which takes one of three paths: bootloader
 * mode, handing off to an instance already holding the named mutex, or a normal start with a
 * splash screen and handlers on the StartupMachine singleton's events. On a normal start, a
 * one-shot timer calls StartupMachine.Init after the constructor returns. The Initialized handler
 * then shows the login window or checks the stored license key. A successful login feeds a license
 * check; a completed check creates and starts MainWindow; a failed check ends the application or
 * asks for a key and checks again. Command-line text is written to a named pipe.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.IO;
using System.IO.Pipes;
using System.Timers;

using System.Threading;

using Microsoft.Win32;

using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

using Kudu.Dialogs;
using kudu;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for startup.xaml
    /// </summary>

    public partial class Startup : Window
    {
        /// <summary>
        /// One-shot timer: it is stopped on its first tick, so Init runs exactly once.
        /// </summary>
        private DispatcherTimer mDispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// Set to null as soon as the splash is closed; every close site checks it first, so the
        /// splash is closed only once.
        /// </summary>
        private SplashScreen mSplash = null;
        /// <summary>
        /// Created at most once. OnLicenseValidationCompleted closes it and sets it back to null.
        /// </summary>
        private LoginWindow mLoginWindow = null;
        /// <summary>
        /// Passed to StartupMachine.Start. Stays empty when login is skipped.
        /// </summary>
        private string mLoggedInUsername = "";
        /// <summary>
        /// Kept in a field for the life of the window, so a first instance goes on holding the
        /// mutex it acquired in Exit.
        /// </summary>
        private Mutex mMutex=null;
        private BootLoader mBootLoader = null;


        /// <summary>
        /// Bootload is tested before Exit, so a "-bootload" run never creates the mutex. When Exit
        /// returns true, InitializeComponent and the event subscriptions are skipped.
        /// </summary>
        public Startup()
        {
            if (Bootload())
            {
                mBootLoader = new BootLoader();
            }
            else if (Exit())
            {
                Application.Current.Shutdown();
            }
            else
            {
                mSplash = new SplashScreen("/Images/Splash1.png");
                mSplash.Show(false);

                InitializeComponent();
                

                // The tick cannot fire until the dispatcher runs again after this constructor
                // returns. That means the handlers subscribed below are already attached when Init
                // raises its events.
                mDispatcherTimer.Interval = TimeSpan.FromMilliseconds(1);
                mDispatcherTimer.Tick += new EventHandler(InitializeWait_Tick);
                mDispatcherTimer.Start();
                

                StartupMachine.Instance.Initialized += new kudu.StartupServiceInitializedDelegate(OnInitialized);
                StartupMachine.Instance.TimebombExpired += new kudu.StartupServiceTimebombExpiredDelegate(OnTimebombExpired);
                StartupMachine.Instance.Started += new kudu.StartupServiceStartedDelegate(OnStarted);
                StartupMachine.Instance.LoginSucceeded += new kudu.StartupServiceLoginSucceededDelegate(OnLoginSucceeded);
                StartupMachine.Instance.LicenseValidationStarted += new kudu.StartupServiceLicenseValidationStartedDelegate(OnLicenseValidationStarted);
                StartupMachine.Instance.LicenseValidationCompleted += new kudu.StartupServiceLicenseValidationCompletedDelegate(OnLicenseValidationCompleted);
                StartupMachine.Instance.LicenseValidationFailed += new kudu.StartupServiceLicenseValidationFailedDelegate(OnLicenseValidationFailed);
            }
        }

        /// <summary>
        /// The notification is modeless (Show, not ShowDialog), so startup carries on behind it.
        /// </summary>
        void OnTimebombExpired()
        {
            TimebombNotification dlg = new TimebombNotification();
            dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            dlg.Show();
        }

         void InitializeWait_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the 1 ms timer from calling Init again.
            mDispatcherTimer.Stop();
            
            StartupMachine.Instance.Init();
        }

        void OnInitialized()
        {
            // Login is shown only when the feature is enabled and the user has not opted out.
            // Otherwise the saved key is checked at once.
            if (FeaturesLock.features.loginEnabled && !Properties.Settings.Default.LoginUserSelectedNoLogin)
            {
                if (mSplash != null)
                {
                    // end splash screen now because login dialog may popup any time
                    mSplash.Close(TimeSpan.FromSeconds(0));
                    mSplash = null;
                }

                // The guard stops a second login window from opening if Initialized is raised
                // again. ShowDialog blocks this handler until the window closes.
                if (mLoginWindow == null)
                {
                    mLoginWindow = new LoginWindow();
                    mLoginWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    mLoginWindow.ShowDialog();
                }
            }
            else
            {
                StartupMachine.Instance.CheckLicense(Properties.Settings.Default.SDKLicenseKey);
            }

                
        }

        /// <summary>
        /// mLoginWindow is null when login was skipped. In that case only the license check below
        /// runs.
        /// </summary>
        void OnLoginSucceeded(string data)
        {
            if (mLoginWindow != null)
            {
                mLoginWindow.AdviseLoginSucceeded();

                // In backdoor mode, the last credentials are also copied into the settings. They
                // reach disk when OnLicenseValidationCompleted calls Save.
                if (StartupService.Instance.IsBackdoor)
                {
                    mLoggedInUsername = mLoginWindow.mLastLoginUsername;

                    Kudu.Properties.Settings.Default.LoginUsername = mLoginWindow.mLastLoginUsername;
                    Kudu.Properties.Settings.Default.LoginPassword = mLoginWindow.mLastLoginPassword;
                }
                else
                {
                    mLoggedInUsername = mLoginWindow.mLoginUsername;
                }                
            }

            // Assumes data is never null. For example, "" falls back to the stored SDKLicenseKey,
            // while a non-empty string is checked as the key.
            if (data.Length != 0) // additonal data returned (license key) after login
            {
                StartupMachine.Instance.CheckLicense(data);
            }
            else
            {
                StartupMachine.Instance.CheckLicense(Properties.Settings.Default.SDKLicenseKey);
            }
        }

        void OnLicenseValidationStarted()
        {
        }

        /// <summary>
        /// Persists the key that just validated, so the next no-login start checks it directly.
        /// </summary>
        void OnLicenseValidationCompleted()
        {
            Properties.Settings.Default.SDKLicenseKey = StartupService.Instance.CurrentLicenseKey;
            Properties.Settings.Default.Save();

            // The main window is built only once. A later successful re-check, such as a key
            // entered while the app runs, only saves the key.
            if (MainWindow.Self == null)
            {
                MainWindow mainWindow = new MainWindow();

                if (mSplash != null)
                {
                    mSplash.Close(TimeSpan.FromSeconds(0));
                    mSplash = null;
                }

                if (mLoginWindow != null)
                {
                    // The flag is set before Close, so the login window is allowed to close at
                    // this point.
                    mLoginWindow.mAllowCloseWindow = true;
                    mLoginWindow.Close();
                    mLoginWindow = null;
                }

                mainWindow.Show();

                // Start runs after mainWindow.Show. The Init call below then relies on
                // MainWindow.Self already referring to this new window.
                StartupMachine.Instance.Start(mLoggedInUsername);

                MainWindow.Self.Init();
            }
        }

        /// <summary>
        /// Sorts failures into two groups. Key problems fall through to a key-input dialog that
        /// shows the server message or a fallback text. System or server problems set
        /// showStopDialog, and the application exits. Reasons not listed return without any UI.
        /// </summary>
        void OnLicenseValidationFailed(LicenseFailedReason reason, string message, string url, string url_desc)
        {
            string caption = Kudu.Strings.Strings.license_input_caption;
            string outMessage = message;
            string key = StartupService.Instance.CurrentLicenseKey;
            bool showStopDialog = false;

            switch (reason)
            {
                case LicenseFailedReason.NO_KEY:
                    // Assumes message is never null. An empty message is replaced by the localized
                    // text.
                    if (outMessage.Length == 0)
                    {
                        outMessage = Kudu.Strings.Strings.license_input_no_key_text;
                    }
                    break;

                case LicenseFailedReason.KEY_INVALID:
                    if (outMessage.Length == 0)
                    {
                        outMessage = Kudu.Strings.Strings.license_input_invalid_text;
                    }
                    break;

                case LicenseFailedReason.KEY_EXPIRED:
                    if (outMessage.Length == 0)
                    {
                        outMessage = Kudu.Strings.Strings.license_input_expired_text;
                    }
                    break;

                case LicenseFailedReason.IDENTITY_FAILED:
                    if (outMessage.Length == 0)
                    {
                        outMessage = Kudu.Strings.Strings.license_input_invalid_text;
                    }
                    break;

                // Keeps the server message as given, even if it is empty.
                case LicenseFailedReason.KEY_REQUEST_FAILED:
                    break;

                case LicenseFailedReason.INTERNAL_ERROR:
                case LicenseFailedReason.LICENSE_COUNT_EXCEEDED:
                case LicenseFailedReason.VER_EXPIRED:
                    caption = Kudu.Strings.Strings.license_system_error_caption;
                    outMessage = Kudu.Strings.Strings.license_system_error_text;
                    showStopDialog = true;
                    break;

                case LicenseFailedReason.REQUEST_FAILED:
                    caption = Kudu.Strings.Strings.license_server_unreachable_caption;
                    outMessage = Kudu.Strings.Strings.license_server_unreachable_text;
                    showStopDialog = true;
                    break;

                case LicenseFailedReason.BAD_DATA:
                    caption = Kudu.Strings.Strings.license_server_bad_data_caption;
                    outMessage = Kudu.Strings.Strings.license_server_bad_data_text;
                    showStopDialog = true;
                    break;

                case LicenseFailedReason.AUTH_FAILED:
                    caption = Kudu.Strings.Strings.license_server_auth_failed_caption;
                    outMessage = Kudu.Strings.Strings.license_server_auth_failed_text;
                    showStopDialog = true;
                    break;

                // Keeps the license caption and the server message, but still ends the
                // application.
                case LicenseFailedReason.BAD_REQUEST:
                    showStopDialog = true;
                    break;

                default:
                    return;
            }

            if (showStopDialog)
            {
                // Each "more info" click (Yes) opens the url and shows the dialog again. Only the
                // OK/No button ends the loop. With an empty url, Yes is hidden, so the loop ends
                // on the first close.
                bool flag = true;
                do
                {
                    ConfirmDialogWindow dlg = new ConfirmDialogWindow(caption, outMessage, ConfirmDialogWindow.Type.STOP);
                    // With the splash still up, there is no owner yet, so the dialog is centered
                    // on screen. The splash fades out over 0.1 s.
                    if (mSplash != null)
                    {
                        mSplash.Close(TimeSpan.FromSeconds(0.1));
                        mSplash = null;
                        dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }
                    else if (MainWindow.Self != null)
                    {
                        dlg.Owner = MainWindow.Self;
                        dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    }
                    else
                    {
                        dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }

                    dlg.ShowInTaskbar = true;
                    if (url.Length != 0)
                    {
                        dlg.Yes.Content = Strings.Strings.btn_moreinfo;
                    }
                    else
                    {
                        dlg.Yes.Visibility = Visibility.Collapsed;
                    }
                    dlg.No.Content = Strings.Strings.btn_ok;
                    dlg.No.IsDefault = true;
                    dlg.No.IsCancel = true;

                    dlg.ShowDialog();

                    if (dlg.Result)
                    {
                        Kudu.Utils.Application.LaunchWebBrowser(url);
                    }
                    else
                    {
                        flag = false;
                    }
                }
                while (flag);

                // A stop dialog always ends the application. MainWindow.Self is used when it
                // exists; otherwise the machine is stopped and the application is shut down
                // directly.
                if (MainWindow.Self != null)
                {
                    MainWindow.Self.ExitApplication();
                }
                else
                {
                    StartupMachine.Instance.Stop();
                    Application.Current.Shutdown();
                }
                return;// do not pop up license input dialog
            }

            {
                // The input box is prefilled with the key that just failed, so the user can edit
                // it rather than retype it.
                TextInputDialogWindow dlg = new TextInputDialogWindow(caption,
                                                                      outMessage,
                                                                      key,
                                                                      false);
                dlg.ShowInTaskbar = true;
                dlg.Title = caption;
                // OK is refused while the field is empty, so CheckLicense below never receives an
                // empty key from this dialog.
                dlg.SetRequireContentForOK(true);

                // Make it to the center
                if (mSplash != null)
                {
                    mSplash.Close(TimeSpan.FromSeconds(0.1));
                    mSplash = null;
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                else if (MainWindow.Self != null)
                {
                    dlg.Owner = MainWindow.Self;
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }

                dlg.ShowDialog();

                if (dlg.Result)
                {
                    // A fresh check raises Completed or Failed again. This dialog therefore
                    // reappears until a key validates or the user cancels.
                    StartupMachine.Instance.CheckLicense(dlg.TextField.Text.Trim());
                }
                else if (!(MainWindow.Self != null && MainWindow.Self.SelfCloseFlag))
                {
                    // Cancel is ignored while MainWindow is closing itself. Otherwise a rejected
                    // new key falls back to the saved one. For example, typed key X fails, X
                    // differs from saved key Y, and cancel re-checks Y. When they are equal, there
                    // is nothing to fall back to, so the application exits.
                    if (StartupService.Instance.CurrentLicenseKey != Properties.Settings.Default.SDKLicenseKey)
                    {
                        StartupMachine.Instance.CheckLicense(Properties.Settings.Default.SDKLicenseKey);
                    }
                    else if (MainWindow.Self != null)
                    {
                        MainWindow.Self.ExitApplication();
                    }
                    else
                    {
                        StartupMachine.Instance.Stop();
                        Application.Current.Shutdown();
                    }
                }
            }
        }

        void OnStarted()
        {
            // The bool result of PassArgumentsToFirstInstance is ignored here.
            if (FeaturesLock.features.commandLineInterfaceEnabled)
            {
                PassArgumentsToFirstInstance(App.commandline);
            }
        }

        /// <summary>
        /// Returns true when another process already holds the mutex. When this call creates the
        /// mutex, initiallyOwned makes this thread the owner. WaitOne then raises the ownership
        /// count to 2, and ReleaseMutex lowers it to 1, so the mutex stays held.
        /// </summary>
        bool Exit()
        {
            if (this.mMutex == null)
            {
                this.mMutex = new Mutex(true, "{98925F84-8048-4ab1-8BD1-1AB2ED8ECD96}");
            }
            
             //Testing for the mutex
            if (mMutex.WaitOne(TimeSpan.Zero, true))
            {
                mMutex.ReleaseMutex();
                return false;
            }
            else
            {
                // A second instance first sends its arguments through the pipe. Both branches then
                // post the bring-to-front message, and the caller shuts this process down.
                if (App.commandline != null)
                {
                    PassArgumentsToFirstInstance(App.commandline);
                    // HWND_BROADCAST as the target window handle broadcasts to all top-level windows, so
                    // the running copy receives the custom message without its handle being known.
                    NativeWindow.PostMessage((IntPtr)NativeWindow.HWND_BROADCAST, NativeWindow.WM_APP_TO_FRONT,
                        IntPtr.Zero, IntPtr.Zero);
                    return true;
                }
                else
                {
                    NativeWindow.PostMessage((IntPtr)NativeWindow.HWND_BROADCAST, NativeWindow.WM_APP_TO_FRONT,
                        IntPtr.Zero, IntPtr.Zero);
                    return true;
                }
            }
        }

        /// <summary>
        /// Only an exact "-bootload" match counts; null or any other text gives false.
        /// </summary>
        bool Bootload()
        {
            if (App.commandline == "-bootload")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Writes the argument as one line to the pipe named by CmdLine.CmdLine.GUID on the local
        /// machine. Disposing the writer flushes the line before the pipe closes. Returns false
        /// when no server connects in time or the pipe fails.
        /// </summary>
        bool PassArgumentsToFirstInstance(string argument)
        {
            {
                bool allowToRun;

                try
                {
                    using (NamedPipeClientStream pipeStream = new NamedPipeClientStream(CmdLine.CmdLine.GUID))
                    using (StreamWriter sw = new StreamWriter(pipeStream))
                    {
                        // Waits at most 500 ms. If no server appears, a TimeoutException is thrown
                        // and caught below.
                        pipeStream.Connect(500);
                        sw.WriteLine(argument);
                    }

                    allowToRun = true;
                }
                catch (TimeoutException)
                {
                    allowToRun = false;
                }
                catch (IOException)
                {
                    allowToRun = false;
                }

                return allowToRun;
            }
        }
    }
}
