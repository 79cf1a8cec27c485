using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class CallableAddress
    {
        public delegate void AddToContactsReqDelegate(string address);
        public delegate void IsContactUpdateDelegate([MarshalAs(UnmanagedType.U1)] bool isContact);

        /// <summary>
        /// The user asked to keep the address among the contacts.
        /// </summary>
        public event AddToContactsReqDelegate AddToContactsReq;

        private IsContactUpdateDelegate mIsContactUpdate;
        private unsafe IsContactUpdateHandler* mIsContactHandler;

        /// <summary>
        /// The address became, or stopped being, one of a contact's. The engine follows the
        /// address while the event has handlers.
        /// </summary>
        public event IsContactUpdateDelegate IsContactUpdate
        {
            add
            {
                if (mIsContactUpdate == null)
                {
                    WatchIsContact(true);
                }
                mIsContactUpdate += value;
            }
            remove
            {
                mIsContactUpdate -= value;
                if (mIsContactUpdate == null)
                {
                    WatchIsContact(false);
                }
            }
        }

        private unsafe void WatchIsContact([MarshalAs(UnmanagedType.U1)] bool watch)
        {
            if (mIsContactHandler != null)
            {
                Module1.delete(mIsContactHandler, 0u);
                mIsContactHandler = null;
            }
            if (watch)
            {
                mIsContactHandler = Module1.WatchIsContact(Address, new CallInfo.OnIsContactUpdateDelegate(OnIsContactUpdate));
            }
        }

        private void OnIsContactUpdate([MarshalAs(UnmanagedType.U1)] bool isContact)
        {
            IsContactUpdateDelegate handler = mIsContactUpdate;
            if (handler != null)
            {
                handler(isContact);
            }
        }

        /// <summary>
        /// The address the engine calls.
        /// </summary>
        public unsafe string Address
        {
            get
            {
                return Module1.CallableAddressText(CallableAddressHandle.op_MemberSelection(mNativePtr), false);
            }
        }

        /// <summary>
        /// The name shown for the address, empty when it has none.
        /// </summary>
        public unsafe string DisplayName
        {
            get
            {
                return Module1.CallableAddressText(CallableAddressHandle.op_MemberSelection(mNativePtr), true) ?? string.Empty;
            }
        }

        /// <summary>
        /// The address as it is shown: a telephone number grouped, any other address as given.
        /// </summary>
        public string AddressToDisplay
        {
            get
            {
                return new PhoneNumberDisplayHelper().ConvertForDisplay(Address);
            }
        }

        public unsafe AddressTypeEnum AddressType
        {
            get
            {
                return (AddressTypeEnum)Module1.CallableAddressType(CallableAddressHandle.op_MemberSelection(mNativePtr));
            }
        }
    }
}
