/*
 * Binds the account's SIP topology settings to this tab's controls and wires three validation
 * rules, for the STUN server text and the two port range bounds, to the text boxes they check.
 * Outside the designer the constructor reads the shared AccountWindow.Account, gives each control
 * one setting node as its DataContext, then hands each rule its text box binding and a bool
 * setting paired with the value true. ValidationOk pushes the three text boxes to their sources
 * and then reports DummyButtonTabValidated.IsEnabled.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Accounts
{
	public partial class TopologyTab : UserControl, IAccountWindowTab
	{
		
		public TopologyTab()
		{
			if (!DesignerProperties.GetIsInDesignMode(this)) // so visual studio designer will work
			{
				this.InitializeComponent();
				
				kudu.Account account = AccountWindow.Account;
				kudu.SettingBlock accountSettings = account.Settings;
				
				// Each DataContext is a single setting node, so the bindings in the markup resolve
				// against that node rather than against the whole settings block.
				this.IsUseLocalIP.DataContext = accountSettings["sipAccount"]["topology"]["useLocalIp"];
				this.IsNotUseLocalIP.DataContext = accountSettings["sipAccount"]["topology"]["useLocalIp"];
				
				this.IsNotOverrideStunServer.DataContext = accountSettings["sipAccount"]["topology"]["overrideStunServer"];
				this.IsOverrideStunServer.DataContext = accountSettings["sipAccount"]["topology"]["overrideStunServer"];
				this.StunServer.DataContext = accountSettings["sipAccount"]["topology"]["stunServer"];
				
				this.IceEnabled.DataContext = accountSettings["sipAccount"]["topology"]["iceEnabled"];
				
				this.IsPortRangeEnabled.DataContext = accountSettings["sipAccount"]["topology"]["portRangeEnable"];
				this.PortRangeMin.DataContext = accountSettings["sipAccount"]["topology"]["portRangeMin"];
				this.PortRangeMax.DataContext = accountSettings["sipAccount"]["topology"]["portRangeMax"];
				
				// The binding expressions exist only after InitializeComponent has applied the
				// markup, so the rules are wired last.
				StunServerUriValRule.ConditionalBinding = StunServer.GetBindingExpression(TextBox.TextProperty);
				StunServerUriValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["topology"]["overrideStunServer"];
				StunServerUriValRule.ConditionalBoolValue = true;
				
				PortRangeMinValRule.ConditionalBinding = PortRangeMin.GetBindingExpression(TextBox.TextProperty);
				PortRangeMinValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["topology"]["portRangeEnable"];
				PortRangeMinValRule.ConditionalBoolValue = true;
				
				PortRangeMaxValRule.ConditionalBinding = PortRangeMax.GetBindingExpression(TextBox.TextProperty);
				PortRangeMaxValRule.ConditionalBoolSetting = accountSettings["sipAccount"]["topology"]["portRangeEnable"];
				PortRangeMaxValRule.ConditionalBoolValue = true;
			}
		}
		
		public bool ValidationOk()
		{
			// Pushing each text box to its source runs its validation rule even on a field the
			// user never edited, and the button state is read only after these pushes.
			StunServer.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			PortRangeMin.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			PortRangeMax.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			
			return this.DummyButtonTabValidated.IsEnabled;
		}
		
	}
}
