/*
 * Binds the SIP presence controls (operating mode, poll time, refresh interval, workgroup server,
 * dialog subscriptions) to the account's presence settings from AccountWindow.Account. The
 * presence agent choice is removed when the feature lock turns it off. Both numeric fields get
 * validation rules that also look at the operating mode, and ValidationOk pushes those two fields
 * before reading DummyButtonTabValidated's IsEnabled.
 */
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Accounts
{
    /// <summary>
    /// Interaction logic for PresenceTab.xaml
    /// </summary>
    public partial class PresenceTab : System.Windows.Controls.UserControl, IAccountWindowTab
    {
        #region public PresenceTab()

        public PresenceTab()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
				 InitializeComponent();

                kudu.Account acct = AccountWindow.Account;
                kudu.SettingBlock rootBlock = acct.Settings;

                Mode.DataContext                  = rootBlock["sipAccount"]["presence"]["operatingMode"];
                PollTime.DataContext              = rootBlock["sipAccount"]["presence"]["p2pPollTime"];
                RefreshInterval.DataContext       = rootBlock["sipAccount"]["presence"]["serverRefreshInterval"];
                WorkgroupServer.DataContext       = rootBlock["sipAccount"]["presence"]["workgroupServer"];
                AllowDialogSubscriptions.DataContext = rootBlock["sipAccount"]["presence"]["allowDialogSubscriptions"];

                // Collapsed takes the option out of the layout, and IsEnabled false also stops it
                // from being chosen through the keyboard.
                bool presenceAgentEnabled = FeaturesLock.features.presenceAgentEnabled;
                if (!presenceAgentEnabled)
                {
                    PresenceAgentOption.Visibility = Visibility.Collapsed;
                    PresenceAgentOption.IsEnabled = false;
                }

			    // Both rules get operatingMode as their long condition, compared against 0 with
			    // the pass flag false, so the two fields are checked under the same mode
			    // condition.
			    PollTimeValRule.ConditionalBinding    = PollTime.GetBindingExpression(TextBox.TextProperty);
                PollTimeValRule.ConditionalLongSetting = rootBlock["sipAccount"]["presence"]["operatingMode"];
			    PollTimeValRule.ConditionalLongValue   = 0;           
			    PollTimeValRule.ConditionalLongPass    = false;         
		
                RefreshIntervalValRule.ConditionalBinding    = RefreshInterval.GetBindingExpression(TextBox.TextProperty);
                RefreshIntervalValRule.ConditionalLongSetting = rootBlock["sipAccount"]["presence"]["operatingMode"];
			    RefreshIntervalValRule.ConditionalLongValue   = 0;           
			    RefreshIntervalValRule.ConditionalLongPass    = false;         
            }
        }

		public bool ValidationOk()
		{
			// Only these two fields are forced into their settings; the other presence controls
			// are not pushed before the check.
			PollTime.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			RefreshInterval.GetBindingExpression(TextBox.TextProperty).UpdateSource();

			// Validity is read from the button's IsEnabled after the pushes above.
			return DummyButtonTabValidated.IsEnabled;
		}
        #endregion
    }
}
