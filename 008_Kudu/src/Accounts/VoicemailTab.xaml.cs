/*
 * Binds the account's voicemail and call forwarding settings to this tab and wires validation
 * rules for the delay and the two forward URIs. The forward controls get their settings only when
 * FeaturesLock enables forwarding; otherwise their group is hidden. ValidationOk pushes the three
 * checked text boxes to their sources before it reads DummyButtonTabValidated.IsEnabled.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Accounts
{
	public partial class VoicemailTab : UserControl, IAccountWindowTab
	{
		public VoicemailTab()
		{
			if (!DesignerProperties.GetIsInDesignMode(this)) // so visual studio designer will work
			{
				this.InitializeComponent();
				
				kudu.Account account = AccountWindow.Account;
				kudu.SettingBlock accountSettings = account.Settings;
				
				this.CheckVoicemail.DataContext = accountSettings["sipAccount"]["voicemail"]["subscribeForVoicemail"];
				this.CallVoicemailUri.DataContext = accountSettings["sipAccount"]["voicemail"]["callVoicemailUri"];
				this.SendVoicemailUri.DataContext = accountSettings["sipAccount"]["voicemail"]["sendToVoicemailUri"];
				this.SendToVoiceMail.DataContext = accountSettings["sipAccount"]["voicemail"]["sendToVoicemail"];
				this.Delay.DataContext = accountSettings["sipAccount"]["voicemail"]["sendToVoicemailDelay"];
				
				if (FeaturesLock.features.forwardEnabled)
				{
					this.AlwaysForward.DataContext = accountSettings["sipAccount"]["voicemail"]["forwardAlways"];
					this.AlwaysForwardUri.DataContext = accountSettings["sipAccount"]["voicemail"]["forwardAlwaysUri"];
					this.BusyForward.DataContext = accountSettings["sipAccount"]["voicemail"]["forwardIfBusy"];
					this.BusyForwardUri.DataContext = accountSettings["sipAccount"]["voicemail"]["forwardIfBusyUri"];
				}
				else
				{
					// Hidden, unlike Collapsed, keeps the group's layout space, so the rest of the
					// tab does not shift.
					this.ForwardGroup.Visibility = Visibility.Hidden;
				}
				
				DelayValRule.ConditionalBinding = Delay.GetBindingExpression(TextBox.TextProperty);
				DelayValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["voicemail"]["sendToVoicemail"];
				DelayValRule.ConditionalBoolValue = true;
				// Unlike the other rules, the delay rule carries a second setting and value pair,
				// subscribeForVoicemail with true, beside sendToVoicemail.
				DelayValRule.ConditionalBoolSetting2 = accountSettings["sipAccount"]["voicemail"]["subscribeForVoicemail"];
				DelayValRule.ConditionalBoolValue2 = true;
				
				// The forward URI rules are wired whether or not forwarding is enabled; with
				// forwarding off, the matching text boxes are given no DataContext here.
				AlwaysForwardUriValRule.ConditionalBinding = AlwaysForwardUri.GetBindingExpression(TextBox.TextProperty);
				AlwaysForwardUriValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["voicemail"]["forwardAlways"];
				AlwaysForwardUriValRule.ConditionalBoolValue = true;
				
				BusyForwardUriValRule.ConditionalBinding = BusyForwardUri.GetBindingExpression(TextBox.TextProperty);
				BusyForwardUriValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["voicemail"]["forwardIfBusy"];
				BusyForwardUriValRule.ConditionalBoolValue = true;
			}
		}
		
		public bool ValidationOk()
		{
			// Forcing each source update runs the rules on untouched fields too, so the enabled
			// state read below reflects the current text.
			Delay.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			AlwaysForwardUri.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			BusyForwardUri.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			
			return this.DummyButtonTabValidated.IsEnabled;
		}
	}
}
