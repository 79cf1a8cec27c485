/*
 * A preferences page that writes audio, video and DTMF choices straight into the
 * "preferences"/"advanced" settings block as controls change. It does not wait for an apply step,
 * so DoClose and UpdateSettings do nothing and ValidationOk always passes. Most checkboxes get a
 * setting entry as DataContext. The DTMF radio buttons and the fallback checkbox are set in code
 * and map onto two booleans, useDTMF2833 and forceSendDTMFInBand. ResetToDefault rolls the block
 * back and re-runs that mapping.
 */
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu.Preferences {
    /// <summary>
    /// Interaction logic for AdvancedPage.xaml
    /// </summary>
    public partial class AdvancedPage : UserControl, IPreferencePage {
        private SettingBlock mSettings;

        public AdvancedPage() {
            InitializeComponent();

            kudu.Preferences prefs = StartupService.Instance.MyPhoneService.MyPreferences;
            mSettings = prefs.Settings;
            
            // Each checkbox is given the general or speaker entry. Its Checked/Unchecked handler
            // also writes the matching headset entry, so both stay in step.
            ReduceDeviceEcho.DataContext = mSettings["preferences"]["advanced"]["speakerReduceEcho"];
            ReduceBackgroundNoise.DataContext = mSettings["preferences"]["advanced"]["speakerReduceNoise"];
            AutomaticGainControl.DataContext = mSettings["preferences"]["advanced"]["enableAutoGainControl"];

            // Both radio buttons share one entry and differ only in how their XAML binds to it.
            UseWindowsMasterVolume.DataContext = mSettings["preferences"]["advanced"]["allowMasterVolumeChange"];
            DontUseWindowsMasterVolume.DataContext = mSettings["preferences"]["advanced"]["allowMasterVolumeChange"];

            UseSlowerVideo.DataContext = mSettings["preferences"]["advanced"]["useSlowerVideo"];
            FlipVideoImage.DataContext = mSettings["preferences"]["advanced"]["flipVideoImage"];

            // The DTMF controls are set before OldStyleHold gets its entry.
            setup();
            
            OldStyleHold.DataContext = mSettings["preferences"]["advanced"]["useOldStyleHold"];
        }

        public void DoClose() { }

        public bool ValidationOk() {
            return true;
        }

        public void UpdateSettings() { }
                       
        /// <summary>
        /// One checkbox drives three entries: the general, headset and speaker auto gain control
        /// settings all change together.
        /// </summary>
        private void AutomaticGainControl_Checked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["enableAutoGainControl"].BoolSetting = true;
            mSettings["preferences"]["advanced"]["headsetEnableAutoGainControl"].BoolSetting = true;
            mSettings["preferences"]["advanced"]["speakerEnableAutoGainControl"].BoolSetting = true;
        }

        private void AutomaticGainControl_Unchecked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["enableAutoGainControl"].BoolSetting = false;
            mSettings["preferences"]["advanced"]["headsetEnableAutoGainControl"].BoolSetting = false;
            mSettings["preferences"]["advanced"]["speakerEnableAutoGainControl"].BoolSetting = false;
        }

        private void ReduceBackgroundNoise_Checked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["headsetReduceNoise"].BoolSetting = true;
        }

        private void ReduceBackgroundNoise_Unchecked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["headsetReduceNoise"].BoolSetting = false;
        }

        private void ReduceDeviceEcho_Checked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["headsetReduceEcho"].BoolSetting = true;
        }

        private void ReduceDeviceEcho_Unchecked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["headsetReduceEcho"].BoolSetting = false;
        }

        /// <summary>
        /// The two stored booleans pick one of three radio buttons. useDTMF2833 true selects 2833
        /// and enables the fallback checkbox with its stored value. Both false selects Info. 2833
        /// false with forceSendDTMFInBand true selects InBand, for example. When 2833 is off, the
        /// fallback checkbox is disabled and unchecked.
        /// </summary>
        private void setup() {
            bool use2833 = mSettings["preferences"]["advanced"]["useDTMF2833"].BoolSetting;
            bool fallBackInBand = mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting;
            UseDTMF2833.IsChecked = use2833;
            if(use2833) {
                FallBackInBand.IsEnabled = true;
                FallBackInBand.IsChecked = fallBackInBand;
            } else {
                FallBackInBand.IsEnabled = false;
                FallBackInBand.IsChecked = false;
            }
            
            UseInfo.IsChecked = !use2833 && !fallBackInBand;
            UseInBand.IsChecked = !use2833 && fallBackInBand;
            
        }

        public void ResetToDefault() {
            kudu.Preferences prefs = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = prefs.Settings;

            // Only the advanced block is rolled back. setup then recomputes the DTMF controls,
            // which are set in code rather than from an entry.
            settings["preferences"]["advanced"].RollbackCommand.Execute(true);

            setup();
        }

        private void UseDTMF2833_Checked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["useDTMF2833"].BoolSetting = true;
            // Choosing 2833 keeps whatever the fallback checkbox currently shows as the in-band
            // flag.
            mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting = FallBackInBand.IsChecked.Value;
            FallBackInBand.IsEnabled = true; 
        }

        private void UseInfo_Checked(object sender, RoutedEventArgs e) {
            // Info is the state where both DTMF booleans are false, and fallback does not apply to
            // it.
            mSettings["preferences"]["advanced"]["useDTMF2833"].BoolSetting = false;
            mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting = false;
            FallBackInBand.IsEnabled = false;
        }

        private void UseInBand_Checked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["useDTMF2833"].BoolSetting = false;
            // In-band without 2833 is stored as 2833 off and forced in-band on.
            mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting = true;
            FallBackInBand.IsEnabled = false;
        }

        private void FallBackInBand_Checked(object sender, RoutedEventArgs e) {
            // The fallback checkbox changes only the in-band flag and leaves useDTMF2833
            // unchanged.
            mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting = true;
        }

        private void FallBackInBand_Unchecked(object sender, RoutedEventArgs e) {
            mSettings["preferences"]["advanced"]["forceSendDTMFInBand"].BoolSetting = false;
        }
    }
}
