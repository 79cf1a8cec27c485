using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// The contact's values as a bag of named string and flag properties, with its addresses,
    /// groups and default address. A value never set reads as an empty string or false. Every
    /// change marks the contact dirty until its source completes a sync.
    /// </summary>
    public partial class DbContact
    {
        public enum StringPropertyEnum
        {
            CONTACT_FIRST_NAME,
            CONTACT_LAST_NAME,
            CONTACT_SORT_KEY,       // the full name the contact is shown and sorted by
            CONTACT_PICTURE,        // where the contact's picture is
            CONTACT_SOURCE_HANDLE   // the handle the source holds the contact under
        }

        public enum BoolPropertyEnum
        {
            CONTACT_IS_PRESENCE_SUBSCRIBED,
            CONTACT_IS_ON_ALERT_LIST,
            CONTACT_KEEP_ON_ALERT_LIST
        }

        public enum DirtyStatusEnum
        {
            CONTACT_CLEAN,
            CONTACT_DIRTY,
            CONTACT_REPLACED
        }

        private readonly Dictionary<StringPropertyEnum, string> mStringProperties = new Dictionary<StringPropertyEnum, string>();
        private readonly Dictionary<BoolPropertyEnum, bool> mBoolProperties = new Dictionary<BoolPropertyEnum, bool>();
        private ReadOnlyCollection<DbContactAddress> mAddresses = new ReadOnlyCollection<DbContactAddress>(new DbContactAddress[0]);
        private ReadOnlyCollection<string> mGroups = new ReadOnlyCollection<string>(new string[0]);
        private DbContactAddress mDefaultAddress;
        private DirtyStatusEnum mDirtyStatus;

        public string getStringProperty(StringPropertyEnum property)
        {
            string value;
            if (this.mStringProperties.TryGetValue(property, out value))
            {
                return value;
            }
            return "";
        }

        public void setStringProperty(StringPropertyEnum property, string value)
        {
            this.mStringProperties[property] = value;
            this.mDirtyStatus = DirtyStatusEnum.CONTACT_DIRTY;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getBoolProperty(BoolPropertyEnum property)
        {
            bool value;
            return this.mBoolProperties.TryGetValue(property, out value) && value;
        }

        public void setBoolProperty(BoolPropertyEnum property, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.mBoolProperties[property] = value;
            this.mDirtyStatus = DirtyStatusEnum.CONTACT_DIRTY;
        }

        public ReadOnlyCollection<DbContactAddress> Addresses
        {
            get
            {
                return this.mAddresses;
            }
            set
            {
                this.mAddresses = value;
                this.mDirtyStatus = DirtyStatusEnum.CONTACT_DIRTY;
            }
        }

        public ReadOnlyCollection<string> Groups
        {
            get
            {
                return this.mGroups;
            }
            set
            {
                this.mGroups = value;
                this.mDirtyStatus = DirtyStatusEnum.CONTACT_DIRTY;
            }
        }

        /// <summary>
        /// Null until a default address is given.
        /// </summary>
        public DbContactAddress DefaultAddress
        {
            get
            {
                return this.mDefaultAddress;
            }
            set
            {
                this.mDefaultAddress = value;
                this.mDirtyStatus = DirtyStatusEnum.CONTACT_DIRTY;
            }
        }

        public DirtyStatusEnum DirtyStatus
        {
            get
            {
                return this.mDirtyStatus;
            }
        }

        /// <summary>
        /// Called by the source once a sync has written the contact's values.
        /// </summary>
        internal void MarkClean()
        {
            this.mDirtyStatus = DirtyStatusEnum.CONTACT_CLEAN;
        }
    }
}
