using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Kudu.Dialogs;
using Kudu.Utils;
using kudu;
using Kudu;
using KStrings = Kudu.Strings;
using KResources = Kudu.Properties.Resources_branded;

namespace Kudu.Accounts
{
    public partial class AccountWindow : GlassWindow
    {
        /// <summary>
        /// Editor for a SIP account. Edits stay in the account's settings until OK commits them or
        /// Cancel rolls them back.
        /// </summary>
        public AccountWindow(Account acct)
        {
            // Must be set before InitializeComponent, because the tabs read the static Account in
            // their constructors.
            Account = acct;
            InitializeComponent();
            this.DataContext = acct;

            //Advanced Settings Panel's Storage tab only shows for enterprise
            bool contactStorageAvailable = FeaturesLock.features.contactStorageEnabled;
            if (!contactStorageAvailable)
                StorageTab.Visibility = System.Windows.Visibility.Collapsed;
            
            ParentWindow = this;
            AccountTabItem.AccountName.Focus();
            
            PreviewLostKeyboardFocus += (object sender, KeyboardFocusChangedEventArgs e) =>
                {
                    //The new value is going to be the new focused element.

                    //The dependency property source of the original focus is probably still not updated if it's a textbox.  
                    //We should make all textboxes set the update trigger to 'PropertyChange' to help cases like this.
                    //If we really wanted to be thorough, we could check who had the focus and see if needed to perform this check.

                    if (e.NewFocus is TabItem && !ValidationOnCurrentTabOk())
                    {
                        // Switching tabs is blocked while the current tab fails validation.
                        e.Handled = true;
                    }
                };
        }

        //
        // Event Handlers
        //
        void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            // Flushes every binding first, so any value still typed in a focused box is checked
            // and committed.
            BindingUtils.UpdateAllBindings(this);
            if(!ValidationOnCurrentTabOk())
                return;
            
            Account currAcct = DataContext as Account;
            SettingBlock settings = currAcct.Settings;
            // Commit runs only after validation passes; only the current tab is checked here, not
            // every tab.
            settings.CommitCommand.Execute();
            
            // These two lines only serve to make Close() possible
            DialogResult = true;
            DoClose();
        }
        
        //
        void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DoCancel();
        }
        
        public override void DoCancel()
        {
            base.DoCancel();

            Account currAcct = (DataContext as Account);
            SettingBlock settings = currAcct.Settings;

            // Discards uncommitted edits so the account keeps its last saved values.
            settings.RollbackCommand.Execute(false);
            DialogResult = false;
            DoClose();
        }
        
        void MainGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        
        //
        // Primitives
        //
        void DoClose()
        {
            // Clears the static reference so it does not outlive this window.
            ParentWindow = null;
            Close();
        }
        
        bool ValidationOnCurrentTabOk()
        {
            TabItem tabItem = Tabs.SelectedItem as TabItem;
            // Assumes every tab's content implements IAccountWindowTab; otherwise this throws a
            // null reference.
            IAccountWindowTab tabPage = tabItem.Content as IAccountWindowTab;
            return tabPage.ValidationOk();
        }

        bool ValidationOk()
        {
            foreach (TabItem item in Tabs.Items)
            {
                IAccountWindowTab tabPage = item.Content as IAccountWindowTab;
                if (!tabPage.ValidationOk())
                {
                    Tabs.SelectedItem = item; //Jump to the tab with invalid data
                    return false;
                }
            }
            return true;
        }

        public static Account Account;
        public static AccountWindow ParentWindow;

        #region Session State
        public static FeaturesLock FeaturesLock { get { return FeaturesLock.instance; } }
        #endregion
    }
}
