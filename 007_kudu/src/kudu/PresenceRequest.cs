/*
 * Wraps one incoming presence request so the views can list it and act on it. The constructor
 * fixes the account, the address and the name to show, and builds a command that, when run, asks
 * the native side to accept the request from that address on that account. Equality and hashing go
 * by the address, ignoring letter case, and equality also needs the same account. Disposing
 * releases the command before the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// A remote party's request to see the user's presence, received on one of the user's
    /// accounts.
    /// </summary>
    public class PresenceRequest : PropertyImplementation, IEquatable<PresenceRequest>
    {
        private Account mAccount;
        private string mAddress;
        private string mAddressToDisplay;
        private string mDisplayName;
        private BasicCommand mAcceptCommand;

        /// <summary>
        /// A request from the address to see the user's presence through the account; Accept
        /// lets it.
        /// </summary>
        internal unsafe PresenceRequest(Account account, string address, string displayName)
        {
            mAccount = account;
            mAddress = address;
            mAddressToDisplay = address;
            // A null or empty name falls back to the address, so the views have a name to show
            // whenever the address is set.
            mDisplayName = string.IsNullOrEmpty(displayName) ? address : displayName;
            // The lambda captures the account and address parameters rather than the fields, so
            // running the command accepts exactly this request.
            mAcceptCommand = new kudu.viewModel.ActionCommand(new Action(() => Module1.AcceptPresenceRequest(account.NativeAccount, address)));
        }

        public Account MyAccount
        {
            get
            {
                return mAccount;
            }
        }

        public string Address
        {
            get
            {
                return mAddress;
            }
        }

        public string AddressToDisplay
        {
            get
            {
                return mAddressToDisplay;
            }
        }

        public string DisplayName
        {
            get
            {
                return mDisplayName;
            }
        }

        public BasicCommand AcceptCommand
        {
            get
            {
                return mAcceptCommand;
            }
        }

        /// <summary>
        /// Two requests are the same when they come from the same address to the same account.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(PresenceRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Addresses are compared ordinally and ignoring case, so "Alice@Host" and "alice@host"
            // match. The static object.Equals treats two null accounts as equal and otherwise
            // defers to the account's own Equals.
            return string.Equals(mAddress, other.mAddress, StringComparison.OrdinalIgnoreCase) && Equals(mAccount, other.mAccount);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PresenceRequest);
        }

        public override int GetHashCode()
        {
            // Hashes only the address, with the same case-insensitive comparer Equals uses, so
            // equal requests always share a hash; a null address hashes to 0.
            return mAddress == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(mAddress);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (mAcceptCommand != null)
                    {
                        mAcceptCommand.Dispose();
                    }
                }
                finally
                {
                    // Sits in finally so the base is disposed even if releasing the command
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
