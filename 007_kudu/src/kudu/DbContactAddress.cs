namespace kudu
{
    /// <summary>
    /// One address of a DbContact: the address text, what kind of address it is and how it is
    /// reached (by phone, by instant message or otherwise).
    /// </summary>
    public class DbContactAddress
    {
        public enum CommunicationTypeEnum
        {
            TYPE_PHONE,
            TYPE_EMAIL,   // neither phone nor instant message: e-mail, fax, web page
            TYPE_IM
        }

        public enum AddressTypeEnum
        {
            ADDRESS_TYPE_SIP,
            ADDRESS_TYPE_XMPP,
            ADDRESS_TYPE_HOME,
            ADDRESS_TYPE_WORK,
            ADDRESS_TYPE_MOBILE,
            ADDRESS_TYPE_EMAIL,
            ADDRESS_TYPE_URL,
            ADDRESS_TYPE_FAX,
            ADDRESS_TYPE_OTHER
        }

        private string mAddress;
        private CommunicationTypeEnum mCommunicationType;
        private AddressTypeEnum mAddressType;

        public DbContactAddress(string address, CommunicationTypeEnum communicationType, AddressTypeEnum addressType)
        {
            this.mAddress = address;
            this.mCommunicationType = communicationType;
            this.mAddressType = addressType;
        }

        public string Address
        {
            get
            {
                return this.mAddress;
            }
            set
            {
                this.mAddress = value;
            }
        }

        public CommunicationTypeEnum CommunicationType
        {
            get
            {
                return this.mCommunicationType;
            }
            set
            {
                this.mCommunicationType = value;
            }
        }

        public AddressTypeEnum AddressType
        {
            get
            {
                return this.mAddressType;
            }
            set
            {
                this.mAddressType = value;
            }
        }
    }
}
