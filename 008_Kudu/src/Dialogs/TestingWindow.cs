/*
 * Runs the set-up and test dialog for devices, network, call audio and diagnostic logging. The
 * constructor subscribes to phone-service events and then fills each area from the phone service
 * and its diagnostic service. Devices are tested live: a DirectSound capture buffer is read every
 * 100 ms to drive the mic meter, while service notifications drive the speaker meter and volume.
 * The pass flags feed DevicesOk, NetworkOk and AudioOk through property-change notifications.
 * Logging choices stay in the controls until OK commits them, and closing detaches every service
 * handler and frees the capture objects.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.DirectX.DirectSound;
using kudu;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for TestingWindow.xaml
    /// </summary>
    public partial class TestingWindow : GlassWindow, INotifyPropertyChanged
    {
        #region Public member variables

        /// <summary>
        /// Set to true only by the OK button, so callers can tell an accepted dialog from a
        /// cancelled one.
        /// </summary>
        public Boolean Result = false;

        /// <summary>
        /// Items for the component combo box; index 0 is always the generic "all" entry, followed
        /// by the service's logging components in their own order.
        /// </summary>
        public Collection<string> DiagnosticComponents;

        #endregion

        #region Private member variables

        private Boolean mMicOk = false;
        /// <summary>
        /// Set by the "no sound" button; nothing in this class clears it, so once set SpeakerOk
        /// reads false for the rest of the window's life.
        /// </summary>
        private Boolean mSpeakerOkOverride = false;
        private Boolean mSpeakerOk = false;

        /// <summary>
        /// Holds the meter width in pixels (already scaled to MicLevelBar), not a raw sample value.
        /// </summary>
        private int mMicInputLevel = 1;
        /// <summary>
        /// Highest raw level seen on the current mic. It starts at 1 and only grows until a new mic
        /// is picked, so the divisor in MicInputLevel is never zero.
        /// </summary>
        private int mMaxMicInputLevel = 1;

        private bool mIpOk = false;
        private bool mFirewallTypeOk = false;
        private string mFirewallTypeString = Strings.Strings.testing_firewall_type_unknown;

        private bool mSipServerOk = false;
        private bool mAudioSentReceivedOk = false;
        private bool mAudioQualityOk = false;

        /// <summary>
        /// Passed to the capture buffer's Read as the shape of the returned array;
        /// DispatchTimer_Tick indexes it as [i, 0, 0], walking only the first dimension.
        /// </summary>
        int[] SAMPLE_FORMAT_ARRAY = new int[] {
                8, 2, 1
        };
        /// <summary>
        /// Number of sample frames the capture buffer holds and the tick handler averages.
        /// </summary>
        const int SAMPLES = 8;

        /// <summary>
        /// Capture devices are listed once, when the window is created; setupDevices reuses this
        /// list on every rebuild.
        /// </summary>
        private CaptureDevicesCollection mAudioDevices = new Microsoft.DirectX.DirectSound.CaptureDevicesCollection();
        private System.Collections.Specialized.StringCollection mInputDeviceNames = new System.Collections.Specialized.StringCollection();

        private CaptureBuffer mMicInputCaptureBuffer = null;
        private Microsoft.DirectX.DirectSound.Capture mMicCapture = null;
        private DispatcherTimer mMicSamplingTimer = null;
        private DispatcherTimer mTestSpeakerPlayTimer = null;

        #endregion

        #region Ctor / Dtor

        /// <summary>
        /// Order matters: the handlers are attached before setup so device changes during setup are
        /// not missed, and setupDevices must run before any Play click because it creates
        /// mTestSpeakerPlayTimer.
        /// </summary>
        public TestingWindow()
        {
            InitializeComponent();

            DataContext = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            StartupService.Instance.MyPhoneService.PropertyChanged += new PropertyChangedEventHandler(PhoneService_PropertyChanged);
            StartupService.Instance.MyPhoneService.MyDiagnosticService.LogFileUploadComplete += new LogFileUploadCompleteDelegate(MyDiagnosticService_LogFileUploadComplete);
            StartupService.Instance.MyPhoneService.MediaDevicesChanged += new PhoneService.MediaDevicesChangedDelegate(PhoneService_MediaDevicesChanged);
            Closed += new System.EventHandler(TestingWindow_Closed);

            setupDevices();
            setupNetwork();
            setupAudio();
            setupDiagnostics();
        }

        ~TestingWindow()
        {

        }

        #endregion

        #region Public member functions

        public void SetTabs(int idx)
        {
            Tabs.SelectedIndex = idx;
        }

        /// <summary>
        /// Called when the set of media devices changes: any uncommitted device settings are rolled
        /// back before the capture setup is rebuilt against the new device list.
        /// </summary>
        private void PhoneService_MediaDevicesChanged()
        {
            // rollback the settings
            SettingBlock sb = StartupService.Instance.MyPhoneService.MyPreferences.Settings;
            sb["preferences"]["devices"].RollbackCommand.Execute(false);
            refreshDevices();
        }

        #endregion
        
        #region UI event handlers

        public void DragWindow(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DoCancel();
        }

        /// <summary>
        /// Cancel never calls saveDiagnosticInfo, so logging choices made in the dialog are left in
        /// the controls and not sent to the service.
        /// </summary>
        public override void DoCancel()
        {
            base.DoCancel();

            DoClose();
        }

        /// <summary>
        /// Logging choices are committed before Close so the diagnostic service has them even
        /// though the Closed handler then detaches from it.
        /// </summary>
        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            Result = true;

            saveDiagnosticInfo();

            DoClose();
        }

        /// <summary>
        /// Only the controls change here; nothing reaches the diagnostic service until OK runs
        /// saveDiagnosticInfo.
        /// </summary>
        private void OnResetDiagnosticsToDefaultClick(object sender, RoutedEventArgs e)
        {
            LoggingEnabled.IsChecked = false;
            DiagnosticComponent.SelectedIndex = 0;
            DiagnosticLevel.SelectedIndex = 4;
        }

        /// <summary>
        /// The test sound is not started here; this handler only swaps the buttons and arms the
        /// 20-second timer that ends playback.
        /// </summary>
        private void OnPlayButtonClick(object sender, RoutedEventArgs e)
        {
            Play.Visibility = Visibility.Collapsed;

            Stop.Visibility = Visibility.Visible;

            if (mTestSpeakerPlayTimer != null)
                mTestSpeakerPlayTimer.Start();
        }

        /// <summary>
        /// Also used by the timer tick with null arguments, so it must not depend on sender or e.
        /// </summary>
        private void OnStopButtonClick(object sender, RoutedEventArgs e)
        {
            Stop.Visibility = Visibility.Collapsed;

            Play.Visibility = Visibility.Visible;

            if (mTestSpeakerPlayTimer != null)
                mTestSpeakerPlayTimer.Stop();
        }

        /// <summary>
        /// Fires once 20 seconds after Play: it restores the Play button, which also stops this
        /// timer, then stops the test sound.
        /// </summary>
        private void TestSpeakerPlayTimerTick(object sender, System.EventArgs args)
        {
            OnStopButtonClick(null, null);
            StartupService.Instance.MyPhoneService.MyDiagnosticService.StopTestSoundCommand.Execute();
        }

        /// <summary>
        /// SpeakerOk's getter ANDs with the override, so this forces a failed speaker result even
        /// if the meter later shows output; the setter call raises SpeakerOk and DevicesOk for the
        /// bindings.
        /// </summary>
        private void OnNoSoundButtonClick(object sender, RoutedEventArgs e)
        {
            mSpeakerOkOverride = true;
            SpeakerOk = false;
        }

        /// <summary>
        /// The network flags are read again from the service before the detail window opens, so the
        /// summary matches what that window reports.
        /// </summary>
        private void OnNetworkTestButtonClick(object sender, RoutedEventArgs e)
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            IpOk = ds.IsConnectedToNetwork;
            FirewallTypeOk = ds.IsFirewallTypeOk;

            Kudu.Utils.Windows.ShowDialog(new NetworkTestWindow { Owner = this } );
        }

        /// <summary>
        /// As with the network test, the three call-audio flags are read again before the
        /// AudioTestWindow opens.
        /// </summary>
        private void OnAudioTestButtonClick(object sender, RoutedEventArgs e)
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            SipServerOk = ds.IsAccountRegisteredOk;
            AudioSentReceivedOk = ds.IsAudioSentReceivedOk;
            AudioQualityOk = ds.IsAudioQualityOk;

            Kudu.Utils.Windows.ShowDialog(new AudioTestWindow { Owner = this });
        }

        private void OnViewDiagnosticsButtonClick(object sender, RoutedEventArgs e)
        {
            Utils.Application.LaunchFolder(StartupService.Instance.MyPhoneService.MyDiagnosticService.LoggingDirectory);
        }

        /// <summary>
        /// The button stays disabled until MyDiagnosticService_LogFileUploadComplete reports the
        /// upload result, which stops a second upload being started while one is running.
        /// </summary>
        private void OnSendDiagnosticsButtonClick(object sender, RoutedEventArgs e)
        {
            SendDiagnostics.IsEnabled = false;
            SendDiagnosticsStatus.Content = Strings.Strings.testing_diagnostics_sendingLogFile;
            SendDiagnosticsStatus.Visibility = Visibility.Visible;
            StartupService.Instance.MyPhoneService.MyDiagnosticService.SendLogFilesCommand.Execute();
        }

        /// <summary>
        /// Re-enables the send button and swaps the status text for the success or failure message;
        /// the status label is left visible.
        /// </summary>
        private void MyDiagnosticService_LogFileUploadComplete(bool uploadSuccessful, int code)
        {
            SendDiagnostics.IsEnabled = true;

            if (uploadSuccessful)
                SendDiagnosticsStatus.Content = Strings.Strings.testing_diagnostics_uploadLogSuccess;
            else
                SendDiagnosticsStatus.Content = Strings.Strings.testing_diagnostics_uploadLogFailure;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        
        // test all tab event handlers

        private void PhoneService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsSpeakerEnabled"))
            {
                refreshDevices();
            }
            else if (e.PropertyName.Equals("QuerySpeakerVolume"))
            {
                NotifyPropertyChanged("SpeakerVolume");
            }
            else if (e.PropertyName.Equals("OutputSpeakerLevel"))
            {
                NotifyPropertyChanged("SpeakerOutputLevel");
            }
        }

        /// <summary>
        /// Rebuilds the mic capture, then raises every device property so the bindings read them
        /// again; the list and choice getters depend on HeadsetMode, which may have just flipped.
        /// </summary>
        private void refreshDevices()
        {
            setupDevices();
            NotifyPropertyChanged("DeviceOutList");
            NotifyPropertyChanged("DeviceOutChoice");
            NotifyPropertyChanged("DeviceInList");
            NotifyPropertyChanged("DeviceInChoice");
            NotifyPropertyChanged("HeadsetMode");
        }

        /// <summary>
        /// A new mic starts with its own peak: resetting the max to 1 means the first reading sets
        /// the scale, and MicOk waits until a later reading falls between zero and that peak.
        /// </summary>
        private void MicrophoneIn_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            mMaxMicInputLevel = 1;      // reset the max level
            MicOk = false;

            // Commits the whole preferences block, so the new choice written through the bound
            // DeviceInChoice setter is saved immediately.
            updateDeviceSettings();
        }

        /// <summary>
        /// Clears the speaker pass, which comes back only when SpeakerOutputLevel next reads a
        /// level above zero.
        /// </summary>
        private void SpeakerOut_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SpeakerOk = false;

            updateDeviceSettings();
        }

        /// <summary>
        /// Runs every 100 ms: reads the newest frames from the write cursor, averages the first
        /// SAMPLES values and clamps negatives to zero. Example: values summing to 400 give 400 / 8
        /// = 50; a sum of -40 gives -5, clamped to 0.
        /// </summary>
        private void DispatchTimer_Tick(object sender, EventArgs e)
        {
            Array arrayData = null;

            arrayData = mMicInputCaptureBuffer.Read(0, typeof(short), LockFlag.FromWriteCursor, SAMPLE_FORMAT_ARRAY);

            int sum = 0;
            for (int i = 0; i < SAMPLES; i++)
            {
                sum += (short)arrayData.GetValue(i, 0, 0);
            }

            // sum / SAMPLES is integer division, so the average is truncated before Math.Max
            // clamps it.
            double data = Math.Max(sum / SAMPLES, 0);

            MicInputLevel = (int)data;
        }

        /// <summary>
        /// SelectionChanged can be raised before the window has loaded; the guard skips those
        /// events. Only the fourth tab (index 3) shows the reset-to-default button.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!IsLoaded)
                return;

            if (Tabs.SelectedIndex.Equals(3))
            {
                ResetDiagnosticsToDefault.Visibility = Visibility.Visible;
            }
            else
            {
                ResetDiagnosticsToDefault.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The phone service outlives this window, so every handler attached in the constructor is
        /// removed here; otherwise the service would keep calling into a closed window. Removing
        /// with a new delegate instance works because delegates compare equal by target and method.
        /// </summary>
        private void TestingWindow_Closed(object sender, System.EventArgs e)
        {
            PhoneService ps = StartupService.Instance.MyPhoneService;
            if (ps != null)
            {
                ps.PropertyChanged -= new PropertyChangedEventHandler(PhoneService_PropertyChanged);
                ps.MyDiagnosticService.LogFileUploadComplete -= new LogFileUploadCompleteDelegate(MyDiagnosticService_LogFileUploadComplete);
                ps.MediaDevicesChanged -= new PhoneService.MediaDevicesChangedDelegate(PhoneService_MediaDevicesChanged);

                // Stop playing sound
                StartupService.Instance.MyPhoneService.MyDiagnosticService.StopTestSoundCommand.Execute();
            }

            if (mMicSamplingTimer != null)
            {
                mMicSamplingTimer.Stop();
                mMicSamplingTimer.Tick -= new EventHandler(DispatchTimer_Tick);
            }
            if (mMicInputCaptureBuffer != null)
            {
                mMicInputCaptureBuffer.Stop();
                mMicInputCaptureBuffer.Dispose();
            }
            if (mMicCapture != null)
            {
                mMicCapture.Dispose();
                mMicCapture = null;
            }

            // Captured objects are stopped and freed before the fields are cleared, so the tick
            // handler cannot read a disposed buffer.
            mTestSpeakerPlayTimer.Stop();

            mAudioDevices = null;
            mInputDeviceNames = null;
            mMicInputCaptureBuffer = null;
            mMicSamplingTimer = null;
            mTestSpeakerPlayTimer = null;
        }

        #endregion

        #region Private member functions

        /// <summary>
        /// Close raises Closed, which runs TestingWindow_Closed, before the send-diagnostics
        /// controls are reset.
        /// </summary>
        private void DoClose()
        {
            Close();
            SendDiagnostics.IsEnabled = true;
            SendDiagnosticsStatus.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Rebuilds the mic monitoring from scratch: recreates the speaker-test timer, tears down
        /// any earlier timer, buffer and capture, then opens the mic chosen in preferences. It runs
        /// both from the constructor and from refreshDevices.
        /// </summary>
        private void setupDevices()
        {
            if (mTestSpeakerPlayTimer != null)
            {
                mTestSpeakerPlayTimer.Stop();
            }
            mTestSpeakerPlayTimer = new DispatcherTimer(
                TimeSpan.FromSeconds(20),
                DispatcherPriority.ApplicationIdle,
                TestSpeakerPlayTimerTick,
                System.Windows.Application.Current.Dispatcher);
            // This constructor starts the timer; it must only run once Play is pressed.
            mTestSpeakerPlayTimer.Stop();

            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;
            
            // Save the old mic setting
            string preferredInput = DeviceInChoice;
            
            // Cleanly (or at least as cleanly as we can get it) shutdown the previous instance
            if (mMicSamplingTimer != null)
            {
                // The earlier timer is stopped and its handler detached, so it no longer reads the
                // buffer that is about to be replaced.
                mMicSamplingTimer.Stop();
                mMicSamplingTimer.Tick -= new EventHandler(DispatchTimer_Tick);
            }
            if (mMicInputCaptureBuffer != null)
            {
                mMicInputCaptureBuffer.Stop();
                mMicInputCaptureBuffer.Dispose();
                mMicInputCaptureBuffer = null;
            }
            if (mMicCapture != null)
            {
                mMicCapture.Dispose();
                mMicCapture = null;
            }

            // With no capture devices nothing is opened and the mic meter never updates.
            if (mAudioDevices.Count > 0)
            {
                try
                {
                    mMicSamplingTimer = new System.Windows.Threading.DispatcherTimer();
                    DevicesCollection devices = new Microsoft.DirectX.DirectSound.DevicesCollection();

                    // Devices are matched by description; when none matches, index 0, the first
                    // capture device, is used.
                    int preferredInputIndex = 0;
                    for (int i = 0; i < mAudioDevices.Count; i++)
                    {
                        // Device names are added to mInputDeviceNames on each rebuild.
                        mInputDeviceNames.Add(mAudioDevices[i].Description);
                        if (preferredInput.Equals(mAudioDevices[i].Description))
                        {
                            preferredInputIndex = i;
                        }
                    }

                    // Any failure from here on, including a null preferred choice, lands in the
                    // empty catch below, which leaves the meter idle and MicOk unchanged.
                    Microsoft.DirectX.DirectSound.Capture capture = new Microsoft.DirectX.DirectSound.Capture(mAudioDevices[preferredInputIndex].DriverGuid);
                    mMicCapture = capture;

                    CaptureBufferDescription bufferDescription = new Microsoft.DirectX.DirectSound.CaptureBufferDescription();

                    WaveFormat wf = new WaveFormat();
                    wf.BitsPerSample = 16;                                               // Parameters for 16-bit, 44100Hz stereo WAV     
                    wf.SamplesPerSecond = 44100;
                    wf.Channels = 2;
                    // Worked values: BlockAlign = 2 * 16 / 8 = 4 bytes per frame, and
                    // AverageBytesPerSecond = 4 * 44100 = 176400.
                    wf.BlockAlign = (short)(wf.Channels * wf.BitsPerSample / 8);
                    wf.AverageBytesPerSecond = wf.BlockAlign * (int)wf.SamplesPerSecond;
                    wf.FormatTag = WaveFormatTag.Pcm;
                    bufferDescription.Format = wf;

                    // 8 frames * 4 bytes = 32 bytes, so the buffer holds exactly SAMPLES frames.
                    bufferDescription.BufferBytes = SAMPLES * wf.BlockAlign;

                    mMicInputCaptureBuffer = new CaptureBuffer(bufferDescription, capture);
                    // Start(true) makes the buffer capture in a loop, so reading from the write
                    // cursor always returns the latest frames.
                    mMicInputCaptureBuffer.Start(true);

                    mMicSamplingTimer.Interval = TimeSpan.FromMilliseconds(100);
                    mMicSamplingTimer.Tick += new EventHandler(DispatchTimer_Tick);
                 
                    mMicSamplingTimer.Start();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Copies the service's connectivity and firewall results into the window's properties; any
        /// firewall type not listed falls to the "unknown" label.
        /// </summary>
        private void setupNetwork()
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;

            IpOk = ds.IsConnectedToNetwork;
            FirewallTypeOk = ds.IsFirewallTypeOk;

            switch (ds.FirewallType)
            {
                case DiagnosticService.FirewallTypeEnum.NonSymmetric:
                    FirewallTypeString = Strings.Strings.testing_firewall_type_nonSymmetric;
                    break;
                case DiagnosticService.FirewallTypeEnum.PortRestricted:
                    FirewallTypeString = Strings.Strings.testing_firewall_type_portRestricted;
                    break;
                case DiagnosticService.FirewallTypeEnum.Symmetric:
                    FirewallTypeString = Strings.Strings.testing_firewall_type_symmetric;
                    break;
                case DiagnosticService.FirewallTypeEnum.Block:
                    FirewallTypeString = Strings.Strings.testing_firewall_type_blocked;
                    break;
                default:
                    FirewallTypeString = Strings.Strings.testing_firewall_type_unknown;
                    break;
                    
            }
        }

        /// <summary>
        /// Copies the three call-audio results (account registration, audio sent and received,
        /// audio quality) from the diagnostic service.
        /// </summary>
        private void setupAudio()
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;

            SipServerOk = ds.IsAccountRegisteredOk;
            AudioSentReceivedOk = ds.IsAudioSentReceivedOk;
            AudioQualityOk = ds.IsAudioQualityOk;
        }

        /// <summary>
        /// Loads the logging controls from the service. A component at MaxDetails shows as "all"
        /// with the default level, because saveDiagnosticInfo writes MaxDetails to every component
        /// when "all" is saved; otherwise the first component above None is shown.
        /// </summary>
        private void setupDiagnostics()
        {
            DiagnosticComponents = new Collection<string>();

            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            Collection<string> loggingComponents = ds.LoggingComponents;
            
            DiagnosticComponents.Add(Strings.Strings.generic_all);
            string component;

            foreach (string ll in loggingComponents)
            {
                component = ll;
                DiagnosticComponents.Add(component);
            }

            DiagnosticComponent.ItemsSource = DiagnosticComponents;
            
            // Level indices equal LoggingLevel values in both directions here, so the combo
            // items must stay in enum order.
            DiagnosticLevel.SelectedIndex = 0;  // init to none
            foreach (string ll in loggingComponents)
            {
                component = ll;
                DiagnosticService.LoggingLevel level = ds.GetComponentLoggingLevel(component);
                
                if (level.Equals(DiagnosticService.LoggingLevel.MaxDetails))
                {
                    DiagnosticComponent.SelectedIndex = 0;
                    DiagnosticLevel.SelectedIndex = (int)ds.DefaultLoggingLevel;
                    break;
                }
                else if( !level.Equals(DiagnosticService.LoggingLevel.None) )
                {
                    DiagnosticComponent.SelectedValue = component;
                    DiagnosticLevel.SelectedIndex = (int)level;
                    break;
                }
            }
            // When no component matched, the earlier SelectedIndex of -1 is replaced by the "all"
            // entry while the level stays at index 0.
            if (DiagnosticComponent.SelectedIndex.Equals(-1))
            {
                DiagnosticComponent.SelectedIndex = 0;
            }

            LoggingEnabled.IsChecked = ds.LoggingEnabled;
        }

        /// <summary>
        /// For "all", the chosen level becomes the default and each component is set to MaxDetails;
        /// for one component, only that component gets the level and the rest get None. The enabled
        /// flag is written after the levels, and the commit command applies everything at once.
        /// </summary>
        private void saveDiagnosticInfo()
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            Collection<string> loggingComponents = ds.LoggingComponents;

            string selectedComponent = DiagnosticComponent.SelectedValue as string;
            string component;
            if (Strings.Strings.generic_all.Equals(selectedComponent))
            {
                ds.DefaultLoggingLevel = (DiagnosticService.LoggingLevel)DiagnosticLevel.SelectedIndex;
                foreach (string ll in loggingComponents)
                {
                    component = ll;
                    ds.SetComponentLoggingLevel(component, DiagnosticService.LoggingLevel.MaxDetails);
                }
            }
            else
            {
                foreach (string ll in loggingComponents)
                {
                    component = ll;
                    if (component.Equals(selectedComponent))
                    {
                        ds.SetComponentLoggingLevel(component, (DiagnosticService.LoggingLevel)DiagnosticLevel.SelectedIndex);
                    }
                    else
                    {
                        ds.SetComponentLoggingLevel(component, DiagnosticService.LoggingLevel.None);
                    }
                }
            }

            ds.LoggingEnabled = LoggingEnabled.IsChecked.Value;

            ds.CommitLoggingChangesCommand.Execute();
        }

        /// <summary>
        /// Discards uncommitted logging changes through the service's rollback command.
        /// </summary>
        private void rollbackDiagnosticInfo()
        {
            DiagnosticService ds = StartupService.Instance.MyPhoneService.MyDiagnosticService;
            ds.RollbackLoggingChangesCommand.Execute();
        }

        /// <summary>
        /// Commits the full preferences settings block, not only the device entries.
        /// </summary>
        private static void updateDeviceSettings()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;
            settings.CommitCommand.Execute();
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Headset mode and speaker mode keep separate device lists and choices; this getter and
        /// the three below pick the preference key from HeadsetMode.
        /// </summary>
        public ObservableCollection<string> DeviceOutList
        {
            get
            {
                if (HeadsetMode)
                {
                    return Kudu.Preferences.DevicesPage.getDeviceList("headsetModeLineOutList", false);
                }
                else
                {
                    return Kudu.Preferences.DevicesPage.getDeviceList("speakerModeLineOutList", false);
                }
            }
        }

        public string DeviceOutChoice
        {
            get 
            {
                if (HeadsetMode)
                {
                    return Kudu.Preferences.DevicesPage.getDeviceChoice("headsetModeLineOutChoice", false);
                }
                else
                {
                    return Kudu.Preferences.DevicesPage.getDeviceChoice("speakerModeLineOutChoice", false);
                }
            }
            set
            {
                if (HeadsetMode)
                {
                    Kudu.Preferences.DevicesPage.setDeviceChoice("headsetModeLineOutChoice", value, false);
                }
                else
                {
                    Kudu.Preferences.DevicesPage.setDeviceChoice("speakerModeLineOutChoice", value, false);
                }
            }
        }

        public ObservableCollection<string> DeviceInList
        {
            get
            {
                if (HeadsetMode)
                {
                    return Kudu.Preferences.DevicesPage.getDeviceList("headsetModeLineInList", false);
                    
                }
                else
                {
                    return Kudu.Preferences.DevicesPage.getDeviceList("speakerModeLineInList", false);
                }
            }
        }

        public string DeviceInChoice
        {
            get
            {
                if (HeadsetMode)
                {
                    return Kudu.Preferences.DevicesPage.getDeviceChoice("headsetModeLineInChoice", false);
                }
                else
                {
                    return Kudu.Preferences.DevicesPage.getDeviceChoice("speakerModeLineInChoice", false);
                }
            }
            set
            {
                if (HeadsetMode)
                {
                    Kudu.Preferences.DevicesPage.setDeviceChoice("headsetModeLineInChoice", value, false);
                }
                else
                {
                    Kudu.Preferences.DevicesPage.setDeviceChoice("speakerModeLineInChoice", value, false);
                }
            }
        }

        /// <summary>
        /// True only when both the mic and the speaker have passed their live checks.
        /// </summary>
        public bool DevicesOk
        {
            get { return MicOk && SpeakerOk; }
        }

        public bool NetworkOk
        {
            get { return IpOk && FirewallTypeOk; }
        }

        public bool AudioOk
        {
            get { return SipServerOk && AudioSentReceivedOk && AudioQualityOk; }
        }

        public Boolean MicOk 
        { 
            get { return mMicOk; } 
            private set 
            {
                mMicOk = value;
                NotifyPropertyChanged("MicOk");
                NotifyPropertyChanged("DevicesOk");
            } 
        }

        public Boolean SpeakerOk 
        { 
            get { return mSpeakerOk && !mSpeakerOkOverride; } 
            private set 
            {
                mSpeakerOk = value;
                NotifyPropertyChanged("SpeakerOk");
                NotifyPropertyChanged("DevicesOk");
            } 
        }

        /// <summary>
        /// The getter also updates MicOk: it sets the flag when the stored level is above zero and
        /// below the raw peak, and never clears it.
        /// </summary>
        public int MicInputLevel
        {
            get
            {
                if ( mMicInputLevel > 0 && mMicInputLevel < mMaxMicInputLevel)
                    MicOk = true;

                return mMicInputLevel; 
            }
            private set
            { 
                if (value > mMaxMicInputLevel)
                {
                    mMaxMicInputLevel = value;
                }
                // Scales the raw value to pixels against the running peak. Example: peak 1000,
                // value 500, bar width 200 gives 0.5 * 200 = 100; a new peak always fills the bar.
                mMicInputLevel = (int)(((double)value / mMaxMicInputLevel) * MicLevelBar.ActualWidth); 
                NotifyPropertyChanged("MicInputLevel");
            }
        }

        /// <summary>
        /// OutputSpeakerLevel is treated as a percentage of the bar width; any level above zero
        /// also marks the speaker as passed. Example: level 50 with a 300-pixel bar gives 150.
        /// </summary>
        public int SpeakerOutputLevel
        {
            get
            {
                int level = (StartupService.Instance.MyPhoneService.OutputSpeakerLevel * (int)SpeakerLevelBar.ActualWidth) / 100;
                if (level > 0)
                    SpeakerOk = true;

                return level; 
            }
        }

        /// <summary>
        /// Writes go through the phone service's volume command; reads come back from
        /// QuerySpeakerVolume, whose change notice PhoneService_PropertyChanged re-raises as
        /// SpeakerVolume.
        /// </summary>
        public int SpeakerVolume
        {
            get
            {
                return StartupService.Instance.MyPhoneService.QuerySpeakerVolume;
            }
            set
            {
                StartupService.Instance.MyPhoneService.SpeakerVolumeCommand.Execute(value);
            }
        }

        /// <summary>
        /// Headset mode is simply "speaker not enabled"; a change to IsSpeakerEnabled leads to
        /// refreshDevices.
        /// </summary>
        public bool HeadsetMode
        {
            get
            {
                return !StartupService.Instance.MyPhoneService.IsSpeakerEnabled;
            }
        }

        /// <summary>
        /// Each flag setter below raises both its own name and the summary property that depends on
        /// it, so the summary bindings update too.
        /// </summary>
        public bool IpOk
        {
            get { return mIpOk; }
            private set
            {
                mIpOk = value;
                NotifyPropertyChanged("IpOk");
                NotifyPropertyChanged("NetworkOk");
            }
        }

        public bool FirewallTypeOk
        {
            get { return mFirewallTypeOk; }
            private set
            {
                mFirewallTypeOk = value;
                NotifyPropertyChanged("FirewallTypeOk");
                NotifyPropertyChanged("NetworkOk");
            }
        }

        public string FirewallTypeString
        {
            get { return mFirewallTypeString; }
            private set
            {
                mFirewallTypeString = value;
                NotifyPropertyChanged("FirewallTypeString");
            }
        }

        public bool SipServerOk
        {
            get { return mSipServerOk; }
            private set
            {
                mSipServerOk = value;
                NotifyPropertyChanged("SipServerOk");
                NotifyPropertyChanged("AudioOk");
            }
        }

        public bool AudioSentReceivedOk
        {
            get { return mAudioSentReceivedOk; }
            private set
            {
                mAudioSentReceivedOk = value;
                NotifyPropertyChanged("AudioSentReceivedOk");
                NotifyPropertyChanged("AudioOk");
            }
        }

        public bool AudioQualityOk
        {
            get { return mAudioQualityOk; }
            private set
            {
                mAudioQualityOk = value;
                NotifyPropertyChanged("AudioQualityOk");
                NotifyPropertyChanged("AudioOk");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private member functions

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
