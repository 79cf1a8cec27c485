/*
 * Manages the list of SIP and XMPP accounts, all read from the account service's shared
 * collection. Adding an account works in four steps: the service's add command creates the
 * account, it is read back as the last item of the collection, an edit dialog opens, and the
 * account is removed again unless the dialog returned true. Ticking an account's enabled check box
 * only records the choice in mAccountsMap; nothing is enabled or disabled until Apply or OK runs
 * ApplyChanges. IM presence is kept on one account at a time by SetIMPresenceToAccount, which
 * commits settings, or enables or disables XMPP accounts, as it moves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using kudu;
using Kudu;
using KUtils = Kudu.Utils;
using KResources = Kudu.Properties.Resources_branded;
using KStrings = Kudu.Strings;
using Kudu.Dialogs;

namespace Kudu.Accounts
{
    public partial class AccountSettingsWindow : GlassWindow
    {
        public AccountSettingsWindow()
        {
            InitializeComponent();
            
            this.DataContext = StartupService.Instance.MyPhoneService.MyAccountService.Accounts;
            AccountsList.DataContext = StartupService.Instance.MyPhoneService.MyAccountService.Accounts;
            
            // Pending enabled choices from the check boxes, keyed by account; true means enable
            // and false means disable.
            mAccountsMap = new Dictionary<Account, bool>();
            
            // Runs after InitializeComponent because it sets the add menu items that the XAML
            // creates.
            CheckForCanAddAccounts();
            // Stored in a static field so the static add methods can select the new row in the
            // most recently constructed window.
            AccountsListMember = AccountsList;
        }

        /// <summary>
        /// Static so it can run with any owner window; when no settings window has been built,
        /// AccountsListMember is null and no row is selected.
        /// </summary>
        public static void AddAndShowSipAccount(Window owner)
        {
            AccountService accountService = StartupService.Instance.MyPhoneService.MyAccountService;
            
            accountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.SIP);
            
            // Reads the new account as the last item, so the add command is expected to append it
            // to the end of the collection.
            Account tempAccount = accountService.Accounts[accountService.Accounts.Count - 1];
            
            if (AccountsListMember != null)
            {
                AccountsListMember.SelectedIndex = accountService.Accounts.Count - 1;
            }
            
            // The new account does not take IM presence when another account already has it.
            ReadOnlyObservableCollection<Account> accountsList = StartupService.Instance.MyPhoneService.MyAccountService.Accounts;
            // If any other account already has presence on, the new account starts with presence
            // off, so it cannot take presence just by being created.
            foreach( Account act in accountsList )
            {
                if( !act.Equals(tempAccount) && act.PresenceEnabled)
                {
                    tempAccount.PresenceEnabled = false;
                    break;
                }
            }
            
            var window = new AccountWindow(tempAccount);
            window.Owner = owner;
            KUtils.Windows.ShowDialog(window);
            
            // A null DialogResult means the dialog closed without OK, and is handled the same as
            // Cancel.
            if (window.DialogResult == null || !window.DialogResult.Value)
            {
                // User clicked cancel or closed the dialog. Remove the account.
                accountService.RemoveAccountCommand.Execute(tempAccount);
            }
            else
            {
                tempAccount.ToEnable = true;
                EnableAccount(tempAccount);
                // Presence may have been cleared above or changed in the dialog; only an account
                // that still has it is made the single presence account.
                if (tempAccount.PresenceEnabled)
                {
                    SetIMPresenceToAccount(tempAccount);
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as the SIP version but does not clear presence on the new account
        /// beforehand.
        /// </summary>
        public static void AddAndShowXMPPAccount(Window owner)
        {
            AccountService accountService = StartupService.Instance.MyPhoneService.MyAccountService;
            
            accountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.XMPP);
            
            Account tempAccount = accountService.Accounts[accountService.Accounts.Count - 1];
            
            if (AccountsListMember != null)
            {
                AccountsListMember.SelectedIndex = accountService.Accounts.Count - 1;
            }

            var window = new XMPPAccountWindow(tempAccount);
            window.Owner = owner;
            KUtils.Windows.ShowDialog(window);
            
            if (window.DialogResult == null || !window.DialogResult.Value)
            {
                // User clicked cancel or closed the dialog. Remove the account.
                accountService.RemoveAccountCommand.Execute(tempAccount);
            }
            else
            {
                tempAccount.ToEnable = true;
                EnableAccount(tempAccount);
                if (tempAccount.PresenceEnabled)
                {
                    SetIMPresenceToAccount(tempAccount);
                }
            }
        }
            
        //
        // Event Handlers
        //
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification="UI element")]
        void OnAddButtonClick(object sender, RoutedEventArgs e)
        {
            // Opens the button's menu directly below the button on a left click, so the user can
            // pick SIP or XMPP.
            AddAccountButton.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            AddAccountButton.ContextMenu.PlacementTarget = sender as UIElement;
            AddAccountButton.ContextMenu.IsOpen = true;
        }
        
        private void AddSipAccount_Click(object sender, RoutedEventArgs e)
        {
            AddAndShowSipAccount(this);
            // Recomputes the add menu limits, since the account count and protocol mix may have
            // changed.
            CheckForCanAddAccounts();
        }
        
        private void AddXmppAccount_Click(object sender, RoutedEventArgs e)
        {
            AddAndShowXMPPAccount(this);
            CheckForCanAddAccounts();
        }
        
        //
        void OnEditButtonClick(object sender, RoutedEventArgs e)
        {
            EditSelectedAccount();
        }
        
        //
        private void OnRemoveButtonClick(object sender, RoutedEventArgs e)
        {
            Account account = AccountsList.SelectedItem as Account;
            if (account == null)
                return;

            string caption = KResources.ProgramName;
            string message = KStrings.Strings.sipacctsetup_removeAccount;
            var confirmWindow = new ConfirmDialogWindow(caption, message, ConfirmDialogWindow.Type.QUESTION);
            confirmWindow.Owner = this;
            // Makes No both the default and the cancel button, so pressing Enter or Escape keeps
            // the account.
            confirmWindow.Yes.IsDefault = false;
            confirmWindow.Yes.IsCancel = false;
            confirmWindow.No.IsDefault = true;
            confirmWindow.No.IsCancel = true;

            KUtils.Windows.ShowDialog(confirmWindow);

            if (!confirmWindow.Result)
                return;
            
            StartupService.Instance.MyPhoneService.MyAccountService.RemoveAccountCommand.Execute(account);
            
            // Moves the selection to the first row after the removal.
            AccountsList.SelectedIndex = 0;
            CheckForCanAddAccounts();
        }
        
        private void OnSetAsImPresenceClick(object sender, RoutedEventArgs e)
        {
            Account account = AccountsList.SelectedItem as Account;
            if (account == null)
                return;

            SetIMPresenceToAccount(account);
        }

        void OnApplyButtonClick(object sender, RoutedEventArgs e)
        {
            ApplyChanges();
        }
        
        //
        void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            ApplyChanges();
            Close();
        }
        
        //
        void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        private void EnabledCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores check box events raised while ApplyChanges runs, so enabling or disabling
            // accounts there is not recorded as new pending choices.
            if( mApplyingChanges )
                return;
                
            // The sender is expected to be a CheckBox whose DataContext is the row's Account.
            Account a = (sender as CheckBox).DataContext as Account;
            
            // The last choice wins; for example, checking and then unchecking the same account
            // leaves false in the map.
            if( mAccountsMap.ContainsKey(a) )
                mAccountsMap[a] = true;
            else
                mAccountsMap.Add(a, true);
        }
        
        private void EnabledCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if( mApplyingChanges )
                return;
            
            Account a = (sender as CheckBox).DataContext as Account;
            
            // Removing and re-adding the key has the same result as overwriting it with false.
            if( mAccountsMap.ContainsKey(a) )
            {
                mAccountsMap.Remove(a);
                mAccountsMap.Add(a, false);
            }
            else
                mAccountsMap.Add(a, false );
        }
        
        //
        void OnListViewDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditSelectedAccount();
        }

        private void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        //
        // Primitives
        //
        void EditSelectedAccount()
        {
            var account = AccountsList.SelectedItem as Account;
            if (account == null)
                return;

            // Opens the editor that matches the protocol; any protocol other than SIP gets the
            // XMPP editor.
            if (account.AccountProtocol == Account.AccountProtocolEnum.SIP)
            {
                KUtils.Windows.ShowDialog(new AccountWindow(account) { Owner = this });
            }
            else
            {
                KUtils.Windows.ShowDialog(new XMPPAccountWindow(account) { Owner = this });
            }
            
            // The dialog result is not checked here; whenever the account has presence on after
            // editing, presence is taken away from every other account.
            if (account.PresenceEnabled)
            {
                SetIMPresenceToAccount(account);
            }
        }
        
        private static void SetIMPresenceToAccount(Account acct)
        {
            // For XMPP, presence is tied to the account being enabled; for SIP, only the settings
            // are committed.
            acct.PresenceEnabled = true;

            if( acct.AccountProtocol == Account.AccountProtocolEnum.XMPP )
            {
                EnableAccount( acct );
            }
            else
            {
                acct.Settings.CommitCommand.Execute();
            }
            
            ReadOnlyObservableCollection<Account> accountsList = StartupService.Instance.MyPhoneService.MyAccountService.Accounts;
            // Every other account loses presence; another XMPP account is also disabled, so moving
            // presence to a SIP account turns off an XMPP account.
            foreach( Account act in accountsList )
            {
                if( !acct.Equals(act) )
                {
                    act.PresenceEnabled = false;
                    if(act.AccountProtocol == Account.AccountProtocolEnum.XMPP)
                    {
                        DisableAccount(act);
                    }
                    else
                    {
                        act.Settings.CommitCommand.Execute();
                    }
                }
            }
        }
        
        private void CheckForCanAddAccounts()
        {
            ReadOnlyObservableCollection<Account> accountList = StartupService.Instance.MyPhoneService.MyAccountService.Accounts;
            if( FeaturesLock.features.xmppEnabled )
            {
                // xmppPresent stays true only when no XMPP account exists, so at most one XMPP
                // account can be added.
                bool xmppPresent = true;
                foreach( Account act in accountList )
                {
                    if( act.AccountProtocol == Account.AccountProtocolEnum.XMPP )
                    {
                        xmppPresent = false;
                        break;
                    }
                }
                AddXmppAccount.IsEnabled = xmppPresent;
            }
            else
            { 
                // Without the XMPP feature, the menu item is hidden rather than disabled.
                AddXmppAccount.Visibility = System.Windows.Visibility.Collapsed;
            }
            
            if( !FeaturesLock.features.multipleSipEnabled )
            {
                // Without the multiple SIP feature, the SIP item is enabled only while no SIP
                // account exists.
                bool sipPresent = true;
                foreach( Account act in accountList )
                {
                    if( act.AccountProtocol == Account.AccountProtocolEnum.SIP )
                    {
                        sipPresent = false;
                        break;
                    }
                }
                AddSipAccount.IsEnabled = sipPresent;
            }

            // The total cap overrides the checks above; for example, with 10 SIP accounts, the
            // XMPP item is disabled even though no XMPP account exists.
            if( accountList.Count >= MAX_NUM_ACCOUNTS )
            {
                AddXmppAccount.IsEnabled = false;
                AddSipAccount.IsEnabled = false;
            }
        }

        private void ApplyChanges()
        {
            // Set for the whole loop so that check box handlers triggered by the changes return
            // early.
            mApplyingChanges = true;

            foreach( KeyValuePair<Account, bool> applyPair in mAccountsMap )
            {
                if( applyPair.Value )
                {
                    // The account is enabled first, so an XMPP account is already enabled when
                    // presence moves to it below.
                    EnableAccount(applyPair.Key);
                    // For XMPP, account must be enabled before setting presence...edge case
                    if( applyPair.Key.AccountProtocol == Account.AccountProtocolEnum.XMPP)
                    {
                        // Enabling an XMPP account also makes it the presence account, which
                        // strips presence from the others and disables any other XMPP account.
                        SetIMPresenceToAccount(applyPair.Key);
                    }
                }
                else
                {
                    DisableAccount(applyPair.Key);
                }
            }
            
            mApplyingChanges = false;
        }
        
        private static void EnableAccount(Account account)
        {
            // ToEnable is set before the command runs, and the settings are committed after it.
            account.ToEnable = true;
            account.EnableCommand.Execute();
            account.Settings.CommitCommand.Execute();
        }
        
        private static void DisableAccount(Account account)
        {
            account.ToEnable = false;
            account.DisableCommand.Execute();
            account.Settings.CommitCommand.Execute();
        }
        
        /// <summary>
        /// Shared by all instances; the add methods select the new row through it.
        /// </summary>
        public static ListView AccountsListMember;
        Dictionary<Account, bool> mAccountsMap;
        
        #region Constants
        
        /// <summary>
        /// Upper limit on the total number of accounts, checked in CheckForCanAddAccounts.
        /// </summary>
        private int MAX_NUM_ACCOUNTS = 10;
        
        #endregion
        #region Data
        /// <summary>
        /// True only while ApplyChanges is iterating mAccountsMap.
        /// </summary>
        bool mApplyingChanges = false;
    #endregion
    }
}
