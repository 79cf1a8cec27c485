using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// An editable copy of a contact, or the values of a contact still to be made. Nothing changes
    /// until SaveCommand runs: it stores a new contact in the contact list, or writes the values
    /// back into the contact the copy was made from.
    /// </summary>
    public partial class ContactModifier : PropertyImplementation
    {
        private readonly ContactService mService;
        private readonly Contact mContact;
        private string mDisplayName;
        private string mFirstName;
        private string mLastName;
        private bool mIsOnAlertList;
        private bool mKeepOnAlertList;
        private bool mIsPresenceSubscribed;
        private string mIntroMessage;
        private ReadOnlyObservableCollection<ContactAddress> mAddresses;
        private ReadOnlyObservableCollection<string> mGroups;
        private Command<bool> mSaveCommand;

        /// <summary>
        /// A copy of contact, or, for a null contact, the empty values of a new one.
        /// </summary>
        internal ContactModifier(ContactService service, Contact contact)
        {
            mService = service;
            mContact = contact;
            if (contact == null)
            {
                mDisplayName = string.Empty;
                mFirstName = string.Empty;
                mLastName = string.Empty;
                mIntroMessage = string.Empty;
                mAddresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress>());
                mGroups = new ReadOnlyObservableCollection<string>(new ObservableCollection<string>());
            }
            else
            {
                mDisplayName = contact.DisplayName;
                mFirstName = contact.FirstName;
                mLastName = contact.LastName;
                mIsOnAlertList = contact.IsOnAlertList;
                mKeepOnAlertList = contact.KeepOnAlertList;
                mIsPresenceSubscribed = contact.IsPresenceSubscribed;
                mIntroMessage = contact.IntroMessage;
                mAddresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress>(contact.Addresses));
                mGroups = new ReadOnlyObservableCollection<string>(new ObservableCollection<string>(contact.Groups));
            }
        }

        /// <summary>
        /// The contact the copy was made from; null for a new contact.
        /// </summary>
        internal Contact Contact
        {
            get
            {
                return mContact;
            }
        }

        /// <summary>
        /// The id of the contact edited; null for a contact not saved yet.
        /// </summary>
        public string Id
        {
            get
            {
                return mContact == null ? null : mContact.Id;
            }
        }

        public string DisplayName
        {
            get
            {
                return mDisplayName;
            }
            set
            {
                mDisplayName = value;
                NotifyPropertyChanged("DisplayName");
            }
        }

        public string FirstName
        {
            get
            {
                return mFirstName;
            }
            set
            {
                mFirstName = value;
                NotifyPropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get
            {
                return mLastName;
            }
            set
            {
                mLastName = value;
                NotifyPropertyChanged("LastName");
            }
        }

        public bool IsOnAlertList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsOnAlertList;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mIsOnAlertList = value;
                NotifyPropertyChanged("IsOnAlertList");
            }
        }

        /// <summary>
        /// The contact stays on the alert list after its alert has been shown.
        /// </summary>
        public bool KeepOnAlertList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mKeepOnAlertList;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mKeepOnAlertList = value;
                NotifyPropertyChanged("KeepOnAlertList");
            }
        }

        public bool IsPresenceSubscribed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsPresenceSubscribed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mIsPresenceSubscribed = value;
                NotifyPropertyChanged("IsPresenceSubscribed");
            }
        }

        /// <summary>
        /// The text sent with the request to see the contact's presence.
        /// </summary>
        public string IntroMessage
        {
            get
            {
                return mIntroMessage;
            }
            set
            {
                mIntroMessage = value;
                NotifyPropertyChanged("IntroMessage");
            }
        }

        public ReadOnlyObservableCollection<ContactAddress> Addresses
        {
            get
            {
                return mAddresses;
            }
            set
            {
                mAddresses = value;
                NotifyPropertyChanged("Addresses");
            }
        }

        /// <summary>
        /// The names of the groups the contact is listed under.
        /// </summary>
        public ReadOnlyObservableCollection<string> Groups
        {
            get
            {
                return mGroups;
            }
            set
            {
                mGroups = value;
                NotifyPropertyChanged("Groups");
            }
        }

        /// <summary>
        /// Saves the values. The argument tells that more saves follow, so the contact list is
        /// announced as changed only after the last.
        /// </summary>
        public Command<bool> SaveCommand
        {
            get
            {
                if (mSaveCommand == null)
                {
                    mSaveCommand = new ActionCommand<bool>(new System.Action<bool>(this.Save));
                }
                return mSaveCommand;
            }
        }

        private void Save([MarshalAs(UnmanagedType.U1)] bool moreToFollow)
        {
            if (mService != null)
            {
                mService.SaveContact(this, moreToFollow);
                if (mContact != null)
                {
                    mService.SyncSourceContact(mContact);
                }
            }
            else if (mContact != null)
            {
                mContact.Apply(this);
            }
        }
    }
}
