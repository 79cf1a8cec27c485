/*
 * Binds the network section of the shared settings block to this page's controls and keeps
 * bandwidth sliders and video capture size in step with list choices. The constructor remembers
 * the stored bandwidths, binds each control to its own setting entry, then picks a video quality
 * index from the stored width and height. Choosing a connection speed writes a preset bandwidth
 * pair, or the remembered pair for index 4, and then moves the sliders. The mUpdatingSliders flag
 * keeps those moves from being written back, while user moves store new values. Picking a video
 * quality writes one of three width and height pairs.
 */
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Preferences {
    public partial class NetworkPage : UserControl, IPreferencePage {
        /// <summary>
        /// Bandwidth presets written for connection indices 0 to 3, in the same units as the stored
        /// settings.
        /// </summary>
        private const uint s32K = 32000;
        private const uint s256K = 256000;
        private const uint s512K = 512000;
        private const uint s1024K = 1024000;
        private const uint s2048K = 2048000;
        private const uint s5120K = 5120000;

        /// <summary>
        /// Capture sizes forming three pairs: 176x144, 320x240 and 640x480 map to quality indices
        /// 0, 1 and 2.
        /// </summary>
        private const uint s144 = 144;
        private const uint s176 = 176;
        private const uint s240 = 240;
        private const uint s320 = 320;
        private const uint s480 = 480;
        private const uint s640 = 640;

        /// <summary>
        /// Last bandwidths read from settings or set by a slider; index 4 writes them back, so
        /// choosing a preset and then index 4 restores them.
        /// </summary>
        private uint upband;
        private uint downband;

        private kudu.SettingBlock mSettings;

        /// <summary>
        /// True only while UpdateSliders sets slider values.
        /// </summary>
        private bool mUpdatingSliders;

        public NetworkPage() {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) {
                kudu.Preferences prefs = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
                mSettings = prefs.Settings;

                // Captured before any preset can overwrite the stored values.
                upband = mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting;
                downband = mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting;

                InitializeComponent();

                ConnectionSpeedListBox.DataContext = mSettings["preferences"]["network"]["connectionType"];
                UpBandTextBox.DataContext = mSettings["preferences"]["network"]["upstreamBandwidth"];
                DownBandTextbox.DataContext = mSettings["preferences"]["network"]["downstreamBandwidth"];
                PreserveBandwidthCheckBox.DataContext = mSettings["preferences"]["network"]["preserveBandwidth"];
                VideoWidthTextBox.DataContext = mSettings["preferences"]["network"]["videoCaptureWidth"];
                VideoHeightTextBox.DataContext = mSettings["preferences"]["network"]["videoCaptureHeight"];

                setup(mSettings);
            }
        }

        #region IPreferencePage Members

        public bool ValidationOk() {
            return true;
        }

        public void DoClose() {

        }

        private void setup(kudu.SettingBlock settings) {
            uint width = settings["preferences"]["network"]["videoCaptureWidth"].LongSetting;
            uint height = settings["preferences"]["network"]["videoCaptureHeight"].LongSetting;
            // Width chooses the case and height must also match. For example, 320x240 selects
            // index 1. A known width with another height leaves the index unchanged, and any other
            // width selects index 1, the 320x240 entry.
            switch (width) {
                case s176:
                    if (height == s144) VideoQualityListBox.SelectedIndex = 0;
                    break;
                case s320:
                    if (height == s240) VideoQualityListBox.SelectedIndex = 1;
                    break;
                case s640:
                    if (height == s480) VideoQualityListBox.SelectedIndex = 2;
                    break;
                default:
                    // strangeness before configuration
                    VideoQualityListBox.SelectedIndex = 1;
                    break;
            }
        }

        public void ResetToDefault() {
            kudu.Preferences prefs = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock settings = prefs.Settings;
            // Rolls the network block back with true and then re-derives the quality index; upband
            // and downband are not re-read here, so index 4 still brings back the earlier pair.
            settings["preferences"]["network"].RollbackCommand.Execute(true);
            setup(settings);
        }

        public void UpdateSettings() {

        }

        #endregion

        public static int minBandWidth = 32000;  // 32K
        public static int maxBandWidth = 1024000; // 1024K

        private void OnConnectionSpeedSelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Before loading, selection changes write no bandwidths, so stored values survive
            // initialisation; for example, index 1 after loading writes 256000 up and 512000 down.
            if (this.IsLoaded) {
                switch (ConnectionSpeedListBox.SelectedIndex) {
                    case 0:
                        mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = s32K;
                        mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = s32K;

                        break;

                    case 1:
                        // DSL is selected
                        mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = s256K;
                        mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = s512K;
                        break;

                    case 2:
                        // Cable Modem is selected.
                        mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = s512K;
                        mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = s2048K;
                        break;

                    case 3:
                        // High Speed is selected.
                        mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = s1024K;
                        mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = s5120K;
                        break;

                    case 4:
                        mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = upband;
                        mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = downband;

                        break;
                }
            }
            // Runs whether or not the page is loaded, so the sliders always follow whatever
            // bandwidths are stored.
            UpdateSliders();
        }

        private void UpdateSliders() {
            // The flag is cleared in finally so that an exception cannot leave it set and block
            // every later slider write.
            mUpdatingSliders = true;
            try {
                UpdateSlider(mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting, UpBandSlider);
                UpdateSlider(mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting, DownBandSlider);
            } finally {
                mUpdatingSliders = false;
            }
        }

        private static void UpdateSlider(uint speed, Slider slider) {
            // The uint widens to double implicitly; setting Value raises the slider's
            // value-changed event.
            slider.Value = speed;
        }

        /// <summary>
        /// Works only after loading and not for the moves UpdateSliders makes, so those store
        /// nothing; the cast cuts off any fraction of the value.
        /// </summary>
        private void OnSendValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (this.IsLoaded && !mUpdatingSliders) {
                upband = (uint)e.NewValue;
                mSettings["preferences"]["network"]["upstreamBandwidth"].LongSetting = upband;
            }
        }

        /// <summary>
        /// Mirrors OnSendValueChanged for the downstream value: only after loading, never for
        /// UpdateSliders moves, with any fraction cut off.
        /// </summary>
        private void OnDownloadValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            if (this.IsLoaded && !mUpdatingSliders) {
                downband = (uint)e.NewValue;
                mSettings["preferences"]["network"]["downstreamBandwidth"].LongSetting = downband;
            }
        }

        private void OnVideoQualityListBoxSelectionChange(object sender, SelectionChangedEventArgs e) {
            // Any index other than 0 or 1, including -1 when nothing is selected, writes 640x480.
            switch (VideoQualityListBox.SelectedIndex) {
                case 0:
                    mSettings["preferences"]["network"]["videoCaptureWidth"].LongSetting = s176;
                    mSettings["preferences"]["network"]["videoCaptureHeight"].LongSetting = s144;
                    break;
                case 1:
                    mSettings["preferences"]["network"]["videoCaptureWidth"].LongSetting = s320;
                    mSettings["preferences"]["network"]["videoCaptureHeight"].LongSetting = s240;
                    break;
                default:
                    mSettings["preferences"]["network"]["videoCaptureWidth"].LongSetting = s640;
                    mSettings["preferences"]["network"]["videoCaptureHeight"].LongSetting = s480;
                    break;
            }
        }
    }
}
