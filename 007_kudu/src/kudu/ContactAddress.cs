namespace kudu
{
    /// <summary>
    /// One address of a contact: the address text, what kind of address it is and how the contact
    /// is reached through it (call, instant message or otherwise).
    /// </summary>
    public partial class ContactAddress : PropertyImplementation
    {
        private string mAddress;
        private AddressTypeEnum mAddressType;
        private CommunicationTypeEnum mCommunicationType;

        /// <summary>
        /// An empty address of no particular kind, to be filled in.
        /// </summary>
        public ContactAddress()
            : this(AddressTypeEnum.OtherAddress, string.Empty)
        {
        }

        /// <summary>
        /// An address of the given kind, reached the way that kind is reached.
        /// </summary>
        public ContactAddress(AddressTypeEnum addressType, string address)
            : this(addressType, address, CommunicationOf(addressType))
        {
        }

        internal ContactAddress(AddressTypeEnum addressType, string address, CommunicationTypeEnum communicationType)
        {
            mAddressType = addressType;
            mAddress = address;
            mCommunicationType = communicationType;
        }

        public string Address
        {
            get
            {
                return mAddress;
            }
            set
            {
                if (mAddress != value)
                {
                    mAddress = value;
                    NotifyPropertyChanged("Address");
                    NotifyPropertyChanged("AddressToDisplay");
                }
            }
        }

        /// <summary>
        /// The address as it is shown: a telephone number grouped, any other address as given.
        /// </summary>
        public string AddressToDisplay
        {
            get
            {
                return new PhoneNumberDisplayHelper().ConvertForDisplay(mAddress);
            }
        }

        public AddressTypeEnum AddressType
        {
            get
            {
                return mAddressType;
            }
            set
            {
                if (mAddressType != value)
                {
                    mAddressType = value;
                    mCommunicationType = CommunicationOf(value);
                    NotifyPropertyChanged("AddressType");
                    NotifyPropertyChanged("CommunicationType");
                }
            }
        }

        public CommunicationTypeEnum CommunicationType
        {
            get
            {
                return mCommunicationType;
            }
        }

        /// <summary>
        /// Telephone numbers and SIP addresses are called, XMPP addresses are messaged, e-mail,
        /// web and other addresses are neither.
        /// </summary>
        internal static CommunicationTypeEnum CommunicationOf(AddressTypeEnum addressType)
        {
            switch (addressType)
            {
                case AddressTypeEnum.UriAddress:
                case AddressTypeEnum.HomeNumber:
                case AddressTypeEnum.BusinessNumber:
                case AddressTypeEnum.MobileNumber:
                case AddressTypeEnum.FaxNumber:
                case AddressTypeEnum.PagerNumber:
                    return CommunicationTypeEnum.Phone;
                case AddressTypeEnum.JidAddress:
                    return CommunicationTypeEnum.IM;
                default:
                    return CommunicationTypeEnum.OtherType;
            }
        }

        public override string ToString()
        {
            return mAddress;
        }
    }
}
