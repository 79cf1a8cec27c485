using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Tells that a contact on the alert list became available.
    /// </summary>
    public class AlertToast : IToast, IEquatable<AlertToast>
    {
        private readonly Contact mContact;
        private int mToastId;

        internal AlertToast(Contact contact)
        {
            mContact = contact;
        }

        public IToast.TypeEnum Type
        {
            get
            {
                return IToast.TypeEnum.AlertList;
            }
        }

        /// <summary>
        /// The number the toast manager gives the toast when it shows it.
        /// </summary>
        public int ToastId
        {
            get
            {
                return mToastId;
            }
            set
            {
                mToastId = value;
            }
        }

        public Contact MyContact
        {
            get
            {
                return mContact;
            }
        }

        /// <summary>
        /// Equal when both tell of the same contact.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(AlertToast other)
        {
            return other != null && mContact != null && mContact.Equals(other.mContact);
        }
    }
}
