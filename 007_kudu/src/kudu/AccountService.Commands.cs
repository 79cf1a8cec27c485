namespace kudu
{
    public partial class AccountService
    {
        private Command<int> addAccountCommand;
        private Command<Account> removeAccountCommand;

        /// <summary>
        /// Adds an account of the protocol given as its Account.AccountProtocolEnum number; the new
        /// account comes last in Accounts.
        /// </summary>
        public Command<int> AddAccountCommand
        {
            get
            {
                if (this.addAccountCommand == null)
                {
                    this.addAccountCommand = new ActionCommand<int>(new System.Action<int>(this.AddAccount));
                }
                return this.addAccountCommand;
            }
        }

        /// <summary>
        /// Removes the given account from the engine and from the account lists.
        /// </summary>
        public Command<Account> RemoveAccountCommand
        {
            get
            {
                if (this.removeAccountCommand == null)
                {
                    this.removeAccountCommand = new GuardedCommand<Account>(new System.Action<Account>(this.RemoveAccount), account => account != null);
                }
                return this.removeAccountCommand;
            }
        }

        private unsafe void AddAccount(int protocol)
        {
            blq* nativeAccount = Module1.CreateAccount(protocol);
            this.accounts.Add(new Account(nativeAccount, (Account.AccountProtocolEnum)protocol));
            this.OnAccountsCollectionChanged();
        }

        private unsafe void RemoveAccount(Account account)
        {
            Module1.RemoveAccount(account.NativeAccount);
            this.accounts.Remove(account);
            this.accountsWithNewVoiceMails.Remove(account);
            this.OnAccountsCollectionChanged();
        }
    }
}
