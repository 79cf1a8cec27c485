/*
 * A dialog for editing one XMPP account. The constructor stores the account in static fields that
 * the tabs read, then uses it as DataContext. OK refreshes all bindings, validates the account
 * tab, commits the settings and closes. Cancel rolls back and closes, and both paths clear
 * ParentWindow through DoClose.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Accounts
{
    public partial class XMPPAccountWindow : GlassWindow
    {
		public static kudu.Account Account;

		public static XMPPAccountWindow ParentWindow;

        public XMPPAccountWindow(kudu.Account acct)
        {
			// Set before InitializeComponent so tabs created from the XAML can read it.
			Account = acct;

			InitializeComponent();
			this.DataContext = acct;

			ParentWindow = this;
        }

		private void OnOkButtonClick(object sender, RoutedEventArgs e)
		{
			// Bindings are refreshed before validation; if validation fails, the window stays open
			// and nothing is committed.
			BindingUtils.UpdateAllBindings(this);

			if (!AccountTabItem.ValidationOk())
				return;

			kudu.Account acct		 = this.DataContext as kudu.Account;
            kudu.SettingBlock rootBlock = acct.Settings;

            // The commit runs only after validation passes, and before DialogResult is set.
            rootBlock.CommitCommand.Execute();

			DialogResult = true;
			DoClose();
		}

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
		{
			DoCancel();
		}
		
        public override void DoCancel()
		{
			base.DoCancel();

			kudu.Account acct		 = this.DataContext as kudu.Account;
            kudu.SettingBlock rootBlock = acct.Settings;

            // Rolling back discards the uncommitted edits made through the tabs before the dialog
            // closes.
            rootBlock.RollbackCommand.Execute(false);

			DialogResult = false;
            DoClose();
        }

        private void MainGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be dragged by its main grid.
            DragMove();
        }

        private void DoClose()
        {
			// Clear out this global here, since DoClose is called from both OK and Cancel.

			ParentWindow = null;

            Close();
        }
    }
}
