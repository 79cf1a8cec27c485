/*
 * Binds the advanced SIP account controls (re-registration timing, session timer, keep-alive,
 * rport, outbound proxy) to nodes of the account's setting tree, and sets up the condition for the
 * session-time validation rule. The constructor reads the static AccountWindow.Account, so that
 * must be assigned before the tab is built. ValidationOk pushes the text fields into their
 * settings so their rules run, then reports the tab's state as the IsEnabled value of
 * DummyButtonTabValidated.
 */
using System.Windows.Controls;
using System.Windows;

namespace Kudu.Accounts
{
    /// <summary>
    /// Interaction logic for AdvancedTab.xaml
    /// </summary>
    public partial class AdvancedTab : UserControl, IAccountWindowTab
    {
        public AdvancedTab()
        {
            // In the designer nothing is initialized, so the static account is never read there.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                kudu.Account acct = AccountWindow.Account;
                kudu.SettingBlock rootBlock = acct.Settings;

                // Each control gets one setting node as its DataContext, and its XAML bindings
                // resolve against that node.
                Interval.DataContext = rootBlock["sipAccount"]["advanced"]["reregisterInterval"];
                MinTime.DataContext = rootBlock["sipAccount"]["advanced"]["reregisterMinTime"];
                MaxTime.DataContext = rootBlock["sipAccount"]["advanced"]["reregisterMaxTime"];

                TimerPreference.DataContext = rootBlock["sipAccount"]["advanced"]["sessionTimerPreference"];
                EnableSessionTimer.DataContext = rootBlock["sipAccount"]["advanced"]["enableSessionTimer"];
                DefaultSessionTime.DataContext = rootBlock["sipAccount"]["advanced"]["sessionTimeInterval"];

                SendSIP.DataContext = rootBlock["sipAccount"]["advanced"]["sendSipKeepAliveMessages"];
                UseRPort.DataContext = rootBlock["sipAccount"]["advanced"]["useRPort"];
                UserOutboundProxy.DataContext = rootBlock["sipAccount"]["advanced"]["useOutboundCallProxy"];

                // The session-time rule gets the text box's binding plus two settings it can
                // consult: enableSessionTimer compared against true, and sessionTimerPreference
                // compared against 0 with the pass flag false.
                DefaultSessionTimeValRule.ConditionalBinding = DefaultSessionTime.GetBindingExpression(TextBox.TextProperty);
                DefaultSessionTimeValRule.ConditionalBoolSetting = rootBlock["sipAccount"]["advanced"]["enableSessionTimer"];
                DefaultSessionTimeValRule.ConditionalBoolValue   = true;

                DefaultSessionTimeValRule.ConditionalLongSetting = rootBlock["sipAccount"]["advanced"]["sessionTimerPreference"];
                DefaultSessionTimeValRule.ConditionalLongValue   = 0;
                DefaultSessionTimeValRule.ConditionalLongPass    = false;
            }
        }

		public bool ValidationOk()
		{
	        // UpdateSource forces each text value into its setting now, so the validation rules
	        // run even if the binding's normal update trigger has not fired; only these four text
	        // boxes are pushed.
	        Interval.GetBindingExpression(TextBox.TextProperty).UpdateSource();
	        MinTime.GetBindingExpression(TextBox.TextProperty).UpdateSource();
	        MaxTime.GetBindingExpression(TextBox.TextProperty).UpdateSource();
	        DefaultSessionTime.GetBindingExpression(TextBox.TextProperty).UpdateSource();

	        // The result is not computed here; it is whatever DummyButtonTabValidated's IsEnabled
	        // is after the updates above.
	        return DummyButtonTabValidated.IsEnabled;
		}
    }
}
