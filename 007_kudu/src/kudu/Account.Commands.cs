using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Account
    {
        private readonly AccountProtocolEnum mAccountProtocol;
        private readonly SettingBlock mSettings;
        private readonly BasicCommand mEnableCommand;
        private readonly BasicCommand mDisableCommand;
        private StatusEnum mStatus = StatusEnum.Disabled;
        private FailureCause mFailure = new FailureCause(FailureCause.Type.None, 0u);
        private bool mToEnable;

        /// <summary>
        /// An account of the given protocol that the engine has just made: disabled, with an empty
        /// settings tree that the account windows fill.
        /// </summary>
        internal unsafe Account(blq* nativeAccount, AccountProtocolEnum protocol)
        {
            this.finalizeHelper = new FinalizeHelper();
            this.accountImpl = new AccountNativeHolder(nativeAccount);
            this.mAccountProtocol = protocol;
            this.mSettings = new SettingBlock();
            this.mEnableCommand = new kudu.viewModel.ActionCommand(new System.Action(this.Enable));
            this.mDisableCommand = new kudu.viewModel.ActionCommand(new System.Action(this.Disable));
        }

        public AccountProtocolEnum AccountProtocol
        {
            get
            {
                return this.mAccountProtocol;
            }
        }

        /// <summary>
        /// The name the user gave the account, from its settings.
        /// </summary>
        public string AccountName
        {
            get
            {
                return this.AccountSettings()["accountName"].StringSetting ?? string.Empty;
            }
        }

        /// <summary>
        /// The name the account's own messages and calls go out under, from its settings.
        /// </summary>
        internal string DisplayName
        {
            get
            {
                return this.AccountSettings()["displayName"].StringSetting ?? string.Empty;
            }
        }

        /// <summary>
        /// The account's settings tree, as the account windows edit it and its commit stores it.
        /// </summary>
        public SettingBlock Settings
        {
            get
            {
                return this.mSettings;
            }
        }

        public StatusEnum Status
        {
            get
            {
                return this.mStatus;
            }
        }

        /// <summary>
        /// Why the account last failed; None while it has not.
        /// </summary>
        public FailureCause Failure
        {
            get
            {
                return this.mFailure;
            }
        }

        /// <summary>
        /// Whether the user wants the account enabled, as the account list's check box shows it.
        /// </summary>
        public bool ToEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mToEnable;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.mToEnable != value)
                {
                    this.mToEnable = value;
                    NotifyPropertyChanged("ToEnable");
                }
            }
        }

        public BasicCommand EnableCommand
        {
            get
            {
                return this.mEnableCommand;
            }
        }

        public BasicCommand DisableCommand
        {
            get
            {
                return this.mDisableCommand;
            }
        }

        /// <summary>
        /// The block of the account's own settings: under xmppAccount for XMPP, sipAccount else.
        /// </summary>
        private SettingBlock AccountSettings()
        {
            string root = this.mAccountProtocol == AccountProtocolEnum.XMPP ? "xmppAccount" : "sipAccount";
            return this.mSettings[root]["account"];
        }

        private void Enable()
        {
            this.SetEnabled(true);
        }

        private void Disable()
        {
            this.SetEnabled(false);
        }

        /// <summary>
        /// Has the engine enable or disable the account and takes the status it answers with; a
        /// failed account keeps the cause the engine gives.
        /// </summary>
        private unsafe void SetEnabled([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            int failureType;
            uint failureCode;
            StatusEnum status = (StatusEnum)Module1.EnableAccount(this.accountImpl.Native, enable, out failureType, out failureCode);
            if (status == StatusEnum.Failed)
            {
                this.mFailure = new FailureCause((FailureCause.Type)failureType, failureCode);
                NotifyPropertyChanged("Failure");
            }
            if (this.mStatus != status)
            {
                this.mStatus = status;
                NotifyPropertyChanged("Status");
            }
        }
    }

    internal abstract partial class NativeObjectHolder
    {
        protected NativeObjectHolder()
        {
        }

        /// <summary>
        /// A holder that owns the given native object from the start.
        /// </summary>
        protected unsafe NativeObjectHolder(void* native)
        {
            this.mNative = native;
        }
    }

    internal sealed partial class AccountNativeHolder
    {
        internal unsafe AccountNativeHolder(blq* nativeAccount)
            : base(nativeAccount)
        {
        }
    }
}
