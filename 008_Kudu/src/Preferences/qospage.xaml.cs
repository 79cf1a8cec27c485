using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

using Kudu;
using Kudu.Validation;
using Kudu.Preferences;

namespace Kudu.Preferences
{
    /// <summary>
    /// Interaction logic for QosPage.xaml
    /// </summary>
	public partial class QosPage : UserControl, IPreferencePage
	{
        /// <summary>
        /// Every control binds its own Path=LongSetting, so each DataContext below must be the
        /// single setting that control edits.
        /// </summary>
        public QosPage()
		{
			this.InitializeComponent();

            // get the preferences object *after* InitializeComponent() has returned
            kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock settings = preferences.Settings;

            // Unlike many other preference pages, we do not need a "temp" SettingBlock to keep from destroying the current settings.
            // Destroying them can only hurt things, and hitting "Cancel" will reset the current settings before we initiate a destroy.
            // The current code works only if we always destroy "old" the settings before making new ones, which is automatic when we
            // call "PreferenceControlInterface.ReloadSettings()".  Otherwise we just mess up the SettingsBlock "Child" pointers.

			this.SignalingQosListBox.DataContext = settings["preferences"]["qos"]["qosSignallingType"];
			this.SignalingDSCPTextBox.DataContext = settings["preferences"]["qos"]["qosSignallingDscpTOS"];
			this.AudioQosListBox.DataContext = settings["preferences"]["qos"]["qosAudioType"];
			this.AudioDSCPTextBox.DataContext = settings["preferences"]["qos"]["qosAudioDscpTOS"];
            this.AudioServiceTypeComboBox.DataContext = settings["preferences"]["qos"]["qosAudioServiceType"];
            this.VideoQosListBox.DataContext = settings["preferences"]["qos"]["qosVideoType"];
            this.VideoDSCPTextBox.DataContext = settings["preferences"]["qos"]["qosVideoDscpTOS"];
            this.VideoServiceTypeComboBox.DataContext = settings["preferences"]["qos"]["qosVideoServiceType"];

            // bind Conditional Validation rules to dependent settings
            SignalingDSCPValRule.ConditionalBinding = SignalingDSCPTextBox.GetBindingExpression(TextBox.TextProperty);
            // The Custom check applies only while the signalling type is Custom: SelectedIndex
            // binds to this same setting, and 1 is the index of "Custom" in the list box.
            SignalingDSCPValRule.ConditionalLongSetting = settings["preferences"]["qos"]["qosSignallingType"];
            SignalingDSCPValRule.ConditionalLongValue = 1u;
            SignalingDSCPValRule.ConditionalLongPass  = true;

            // Audio uses the same condition. The video DSCP box has no rule and does not feed
            // DummyButtonTabValidated.
            AudioDSCPValRule.ConditionalBinding = AudioDSCPTextBox.GetBindingExpression(TextBox.TextProperty);
            AudioDSCPValRule.ConditionalLongSetting = settings["preferences"]["qos"]["qosAudioType"];
            AudioDSCPValRule.ConditionalLongValue = 1u;
            AudioDSCPValRule.ConditionalLongPass = true;
		}
 
		// IPreferencePage members
        public void DoClose()
        {
        }

        public bool ValidationOk()
        {
            // Pushing the text to the source runs the validation rules now, even on boxes the user
            // never touched. Validation.HasError and the button's triggers are then up to date
            // before IsEnabled is read.
            SignalingDSCPTextBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            AudioDSCPTextBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            // this button is enabled only while validation passes
            return DummyButtonTabValidated.IsEnabled;
        }

		public void UpdateSettings()
		{
		}

        public void ResetToDefault()
        {
            // Re-read the shared block instead of caching it; after Cancel or reload it may be a
            // different object.
            kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock settings = preferences.Settings;
            // This rolls back only the "qos" subtree. The controls follow through their bindings,
            // so no rebinding is needed.
            settings["preferences"]["qos"].RollbackCommand.Execute(true);
        }
	}
}
