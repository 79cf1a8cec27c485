using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Which kinds of enabled accounts the phone has, as the engine reports its accounts.
    /// </summary>
    public class AccountHelper
    {
        private bool mHasEnabledCallAccount;
        private bool mHasEnabledSipAccountWithPresence;
        private bool mHasEnabledXmppAccounts;

        /// <summary>
        /// An enabled account can place calls.
        /// </summary>
        public bool HasEnabledCallAccount
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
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
                return mHasEnabledXmppAccounts;
            }
        }
    }
}
