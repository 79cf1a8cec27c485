using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Which kinds of enabled accounts the phone has, as the engine reports its accounts: each
    /// answer is read off the phone's accounts as they stand.
    /// </summary>
    public class AccountHelper
    {
        private bool mHasEnabledCallAccount;
        private bool mHasEnabledSipAccountWithPresence;
        private bool mHasEnabledXmppAccounts;

        /// <summary>
        /// Enabled SIP accounts place calls and, where presence is on, carry presence and IM;
        /// enabled XMPP accounts carry IM.
        /// </summary>
        private void Update()
        {
            bool call = false;
            bool sipWithPresence = false;
            bool xmpp = false;
            PhoneService phone = StartupService.Instance.MyPhoneService;
            if (phone != null)
            {
                foreach (Account account in phone.MyAccountService.Accounts)
                {
                    if (account.Status != Account.StatusEnum.Enabled)
                    {
                        continue;
                    }
                    if (account.AccountProtocol == Account.AccountProtocolEnum.SIP)
                    {
                        call = true;
                        sipWithPresence |= account.PresenceEnabled;
                    }
                    else if (account.AccountProtocol == Account.AccountProtocolEnum.XMPP)
                    {
                        xmpp = true;
                    }
                }
            }
            mHasEnabledCallAccount = call;
            mHasEnabledSipAccountWithPresence = sipWithPresence;
            mHasEnabledXmppAccounts = xmpp;
        }

        /// <summary>
        /// An enabled account can place calls.
        /// </summary>
        public bool HasEnabledCallAccount
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Update();
                return mHasEnabledCallAccount;
            }
        }

        /// <summary>
        /// An enabled SIP account publishes presence.
        /// </summary>
        public bool HasEnabledSipAccountWithPresence
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Update();
                return mHasEnabledSipAccountWithPresence;
            }
        }

        /// <summary>
        /// At least one XMPP account is enabled.
        /// </summary>
        public bool HasEnabledXmppAccounts
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Update();
                return mHasEnabledXmppAccounts;
            }
        }
    }
}
