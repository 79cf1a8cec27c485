using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using kudu;
using Kudu;

namespace Kudu.Accounts
{
    /// <summary>
    /// Interaction logic for AccountTab.xaml
    /// </summary>
    public partial class AccountTab : UserControl, IAccountWindowTab
    {
        public AccountTab()
        {
            //Prevent visual studio designer from erroring out when loading the design of this UserControl
            if (DesignerProperties.GetIsInDesignMode(this)) return;
            InitializeComponent();
            
            // This setting is global, so it comes from the currently selected account
            Account acct = AccountWindow.Account;
            SettingBlock settingsTree = acct.Settings;

            // Each control binds to its own setting node, and the XAML binds to that node's string or bool.
            AccountName.DataContext = settingsTree["sipAccount"]["account"]["accountName"];
            UserName.DataContext = settingsTree["sipAccount"]["account"]["userName"];
            Domain.DataContext = settingsTree["sipAccount"]["account"]["domain"];
            Password.DataContext = settingsTree["sipAccount"]["account"]["password"];
            DisplayName.DataContext = settingsTree["sipAccount"]["account"]["displayName"];
            AuthorizationName.DataContext = settingsTree["sipAccount"]["account"]["authName"];
            DialPlan.DataContext = settingsTree["sipAccount"]["account"]["dialPlan"];
            Address.DataContext = settingsTree["sipAccount"]["account"]["proxy"];
            RegWithDomain.DataContext = settingsTree["sipAccount"]["account"]["registerWithDomain"];
            IsOverrideProxy.DataContext = settingsTree["sipAccount"]["account"]["overrideOutboundProxy"];
            // Both radio buttons share one setting. Only IsOverrideProxy binds IsChecked; the
            // other is cleared by the group.
            IsNotOverrideProxy.DataContext = settingsTree["sipAccount"]["account"]["overrideOutboundProxy"];

            //This value can change while you are entering data, so we need to monitor these boolean settings
            ProxyDomainValRule.ConditionalBinding = Address.GetBindingExpression(TextBox.TextProperty);
            ProxyDomainValRule.ConditionalBoolSetting = settingsTree["sipAccount"]["account"]["overrideOutboundProxy"];
            ProxyDomainValRule.ConditionalBoolValue = true;
            ProxyDomainValRule.ConditionalBoolSetting2 = settingsTree["sipAccount"]["account"]["registerWithDomain"];
            ProxyDomainValRule.ConditionalBoolValue2 = true;
        }



        /// <summary>
        /// Pushes pending text into the sources so the validation rules run, then reads the hidden
        /// button: it is disabled while any required field has an error.
        /// </summary>
        public bool ValidationOk()
        {
            UserName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            Domain.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            Address.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            return this.DummyButtonTabValidated.IsEnabled;
        }
    }
}
