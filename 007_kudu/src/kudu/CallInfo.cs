using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// What the views show of one call: the remote address, how it is shown, its kind and whether
    /// the address belongs to a known contact.
    /// </summary>
    public partial class CallInfo : PropertyImplementation
    {
        public enum CallType
        {
            DIALED = 0,
            RECEIVED = 1,
            MISSED = 2,
        }

        internal delegate void OnIsContactUpdateDelegate([MarshalAs(UnmanagedType.U1)] bool isContact);
        internal delegate void OnDisplayUpdatedDelegate();

        private string mAddress;
        private string mAddressToDisplay;
        private AddressTypeEnum mAddressType;
        private CallType mType;
        private bool mIsContact;

        /// <summary>
        /// The engine is handed the is-a-contact callback, which it answers at once from the
        /// contacts it holds.
        /// </summary>
        internal unsafe CallInfo(string address, string addressToDisplay, AddressTypeEnum addressType, CallType type, System.DateTime timeInitiated)
        {
            mAddress = address;
            mAddressToDisplay = addressToDisplay;
            mAddressType = addressType;
            mType = type;
            mTimeInitiated = timeInitiated;
            Module1.WatchIsContact(address, new OnIsContactUpdateDelegate(OnIsContactUpdate));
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

        public AddressTypeEnum AddressType
        {
            get
            {
                return mAddressType;
            }
        }

        public CallType Type
        {
            get
            {
                return mType;
            }
        }

        public bool IsContact
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsContact;
            }
        }

        /// <summary>
        /// Called when the address is matched to a contact or stops matching one.
        /// </summary>
        private void OnIsContactUpdate([MarshalAs(UnmanagedType.U1)] bool isContact)
        {
            mIsContact = isContact;
            NotifyPropertyChanged("IsContact");
        }

        /// <summary>
        /// The shown form of the address changed, for instance once the contact's name is known.
        /// </summary>
        private void OnDisplayUpdated()
        {
            NotifyPropertyChanged("AddressToDisplay");
        }
    }
}
