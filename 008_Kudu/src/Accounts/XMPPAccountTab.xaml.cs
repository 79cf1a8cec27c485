/*
 * Binds the XMPP account controls (account name, user, domain, display name, password, port
 * choice, connect port, proxy, resource, priority) to the xmppAccount settings of the static
 * XMPPAccountWindow.Account. ValidationOk pushes only the user name and domain into their settings
 * so their rules run, then returns DummyButtonTabValidated's IsEnabled.
 */
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Accounts
{
    /// <summary>
    /// Interaction logic for XMPPAccountTab.xaml
    /// </summary>
    public partial class XMPPAccountTab : UserControl
    {
        // ******************** Construction ********************

        public XMPPAccountTab()
        {
            // XMPPAccountWindow assigns Account before its own InitializeComponent, so a tab built
            // during that call can read it.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                kudu.Account acct = XMPPAccountWindow.Account;
                kudu.SettingBlock rootBlock = acct.Settings;

				AccountName.DataContext = rootBlock["xmppAccount"]["account"]["accountName"];
                UserName.DataContext = rootBlock["xmppAccount"]["account"]["userName"];
                Domain.DataContext   = rootBlock["xmppAccount"]["account"]["domain"];
                DisplayName.DataContext = rootBlock["xmppAccount"]["account"]["displayName"];
				Password.DataContext = rootBlock["xmppAccount"]["account"]["password"];

                PortSelection.DataContext = rootBlock["xmppAccount"]["account"]["xmppPortSelection"];
				ConnectPort.DataContext	  = rootBlock["xmppAccount"]["account"]["xmppConnectPort"];
				OutboundProxy.DataContext = rootBlock["xmppAccount"]["account"]["proxy"];
				Resource.DataContext	  = rootBlock["xmppAccount"]["account"]["xmppResource"];
				Priority.DataContext	  = rootBlock["xmppAccount"]["account"]["xmppPriority"];              
            }
        }

		public bool ValidationOk()
		{
			// Only UserName and Domain are forced; edits in the other fields are not pushed here.
			UserName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
			Domain.GetBindingExpression(TextBox.TextProperty).UpdateSource();

			return DummyButtonTabValidated.IsEnabled;
		}
    }
}
