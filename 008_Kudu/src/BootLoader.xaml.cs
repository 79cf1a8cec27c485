/*
 * Shows the boot window, starts a Windows service if it is stopped, and attaches a handler to
 * mouse move, click and wheel events through HookManager. It then runs one start and stop cycle of
 * the StartupService singleton and shuts the application down. All of this work is queued on the
 * window's dispatcher at Background priority, so none of it runs inside the constructor. Shutdown
 * comes either from the service's stopped event or from a three-second timer, whichever fires
 * first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using kudu;
using Kudu.Utils;
using Microsoft.Win32;
using SysWin = System.Windows;
using Gma.UserActivityMonitor;
using System.ServiceProcess;

namespace Kudu
{	
/// <summary>
	/// Interaction logic for BootLoader.xaml
	/// </summary>
	public partial class BootLoader : Window
	{

        #region Members

        /// <summary>
        /// Timer started at the end of the deferred boot work; its first tick shuts the application
        /// down.
        /// </summary>
        private DispatcherTimer mCloseTimer;
        /// <summary>
        /// Static, so the service reference is shared by every BootLoader instance.
        /// </summary>
        private static StartupService mStartupService;

        #endregion

        #region Constructors

        public BootLoader()
        {
            // The callback runs only after the dispatcher has finished higher-priority work, so
            // component setup and service startup happen after construction returns.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate
            {
                InitializeComponent();
                StartServices();
                BootLoadActivityMonitor();
                BootLoadClr();
                this.mCloseTimer = new DispatcherTimer();
                this.mCloseTimer.Interval = new TimeSpan(0, 0, 3);
                this.mCloseTimer.Start();
                // Subscribing after Start still catches the first tick, because ticks are raised
                // on this same dispatcher thread, and that thread is busy running this delegate.
                this.mCloseTimer.Tick += new EventHandler(CloseTimer_Tick);

                return null;
            }), null);
            
        }

        private void StartServices()
        {
            // If the named service is not installed, reading Status on the controller throws.
            String name = "FontCache3.0.0.0";
            ServiceController controller = new ServiceController(name);
            if (controller.Status == ServiceControllerStatus.Stopped)
            {
                // Start is asked for only from the Stopped state; a service that is already
                // running or pending is left alone.
                controller.Start();
            }
        }

        private static void BootLoadActivityMonitor()
        {
            //listen for activity while in softphone
            System.Windows.Forms.MouseEventHandler m = (sender, e) => {
            };
            HookManager.MouseMove += m;
            HookManager.MouseClick += m;
            HookManager.MouseWheel += m;
        }

        private void BootLoadClr()
        {
            mStartupService = StartupService.Instance;
            // Subscribed before start and stop, so a stopped notification raised during those
            // calls reaches the shutdown handler.
            mStartupService.StartupServiceStopped += new StartupServiceStoppedDelegate(OnStartupServiceStopped);

            // initialize is called before start, in that order.
            mStartupService.initialize();
            
            mStartupService.start("bootloader");

            //make sure all services registered methods are intialized
            kudu.AccountService accountService = mStartupService.MyPhoneService.MyAccountService;
            kudu.AutoUpdateService autoUpdateService = mStartupService.MyPhoneService.MyAutoUpdateService;
            kudu.AutoUpdateService autoDownloadService = mStartupService.MyPhoneService.MyAutoUpdateService;
            kudu.ContactService contactService = mStartupService.MyPhoneService.MyContactService;
            kudu.ConversationService conversationService = mStartupService.MyPhoneService.MyConversationService;
            kudu.DiagnosticService diagnosticService = mStartupService.MyPhoneService.MyDiagnosticService;
            kudu.DialPlanService dialPlanService = mStartupService.MyPhoneService.MyDialPlanService;
            kudu.DTMFService dtmfService = mStartupService.MyPhoneService.MyDTMFService;
            kudu.IMService imService = mStartupService.MyPhoneService.MyIMService;
            kudu.PhoneStatusService phoneStatusService = mStartupService.MyPhoneService.MyPhoneStatusService;
            kudu.Preferences preferences = mStartupService.MyPhoneService.MyPreferences;
            kudu.PresenceService presenceService = mStartupService.MyPhoneService.MyPresenceService;
            kudu.ToastService toastService = mStartupService.MyPhoneService.MyToastService;
            kudu.HidService test = mStartupService.MyPhoneService.MyHidService;
            
            
            mStartupService.stop(); //test to see if stop works
        }

        private void OnStartupServiceStopped()
        {
            // Reached from both the stopped event and the timer, so Shutdown may be requested more
            // than once.
            System.Windows.Application.Current.Shutdown();
        }

        #endregion

        #region Event Handling
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            OnStartupServiceStopped();
        }
        #endregion

    }

}
