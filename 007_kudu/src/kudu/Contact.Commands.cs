using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Contact
    {
        private readonly ObservableCollection<ContactAddress> mAddresses = new ObservableCollection<ContactAddress>();
        private readonly ObservableCollection<ContactAddress> mIMAddresses = new ObservableCollection<ContactAddress>();
        private readonly ObservableCollection<ContactAddress> mUriAddresses = new ObservableCollection<ContactAddress>();
        private readonly ObservableCollection<string> mGroups = new ObservableCollection<string>();
        private ReadOnlyObservableCollection<ContactAddress> mReadOnlyAddresses;
        private ReadOnlyObservableCollection<ContactAddress> mReadOnlyIMAddresses;
        private ReadOnlyObservableCollection<ContactAddress> mReadOnlyUriAddresses;
        private ReadOnlyObservableCollection<string> mReadOnlyGroups;
        private bool mKeepOnAlertList;
        private string mIntroMessage;
        private ContactService mService;
        private Command<string> mAudioCallCommand;
        private Command<string> mVideoCallCommand;
        private Command<NewImSessionCommandArg> mMessageCommand;
        private Command<bool> mRemoveCommand;

        /// <summary>
        /// A contact the contact service has just made, under a new id.
        /// </summary>
        internal Contact(ContactService service, string id)
            : this()
        {
            mService = service;
            mId = id;
        }

        /// <summary>
        /// Every address of the contact, in the order they were given.
        /// </summary>
        public ReadOnlyObservableCollection<ContactAddress> Addresses
        {
            get
            {
                if (mReadOnlyAddresses == null)
                {
                    mReadOnlyAddresses = new ReadOnlyObservableCollection<ContactAddress>(mAddresses);
                }
                return mReadOnlyAddresses;
            }
        }

        /// <summary>
        /// The addresses an instant message can go to: the SIP and the XMPP ones.
        /// </summary>
        public ReadOnlyObservableCollection<ContactAddress> IMAddresses
        {
            get
            {
                if (mReadOnlyIMAddresses == null)
                {
                    mReadOnlyIMAddresses = new ReadOnlyObservableCollection<ContactAddress>(mIMAddresses);
                }
                return mReadOnlyIMAddresses;
            }
        }

        /// <summary>
        /// The SIP addresses.
        /// </summary>
        public ReadOnlyObservableCollection<ContactAddress> UriAddresses
        {
            get
            {
                if (mReadOnlyUriAddresses == null)
                {
                    mReadOnlyUriAddresses = new ReadOnlyObservableCollection<ContactAddress>(mUriAddresses);
                }
                return mReadOnlyUriAddresses;
            }
        }

        /// <summary>
        /// The first address; a contact without addresses has an empty one that reaches nobody.
        /// </summary>
        public ContactAddress DefaultAddress
        {
            get
            {
                if (mAddresses.Count > 0)
                {
                    return mAddresses[0];
                }
                return new ContactAddress();
            }
        }

        /// <summary>
        /// The names of the groups the contact is listed under.
        /// </summary>
        public ReadOnlyObservableCollection<string> Groups
        {
            get
            {
                if (mReadOnlyGroups == null)
                {
                    mReadOnlyGroups = new ReadOnlyObservableCollection<string>(mGroups);
                }
                return mReadOnlyGroups;
            }
        }

        internal bool KeepOnAlertList
        {
            get
            {
                return mKeepOnAlertList;
            }
        }

        internal string IntroMessage
        {
            get
            {
                return mIntroMessage;
            }
        }

        /// <summary>
        /// A fresh editable copy of the contact; saving it changes this contact.
        /// </summary>
        public ContactModifier MyContactModifier
        {
            get
            {
                return new ContactModifier(mService, this);
            }
        }

        /// <summary>
        /// Calls the address given, one of the contact's.
        /// </summary>
        public Command<string> AudioCallCommand
        {
            get
            {
                if (mAudioCallCommand == null)
                {
                    mAudioCallCommand = new GuardedCommand<string>(
                        address => StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(address),
                        address => mCallableAddresses.Count > 0);
                }
                return mAudioCallCommand;
            }
        }

        /// <summary>
        /// Places a video call to the address given, one of the contact's.
        /// </summary>
        public Command<string> VideoCallCommand
        {
            get
            {
                if (mVideoCallCommand == null)
                {
                    mVideoCallCommand = new GuardedCommand<string>(
                        address => StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.Execute(address),
                        address => mCallableAddresses.Count > 0);
                }
                return mVideoCallCommand;
            }
        }

        /// <summary>
        /// Opens an instant message session with the contact, at the address the argument names.
        /// </summary>
        public Command<NewImSessionCommandArg> MessageCommand
        {
            get
            {
                if (mMessageCommand == null)
                {
                    mMessageCommand = new GuardedCommand<NewImSessionCommandArg>(
                        arg => StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute(arg),
                        arg => arg != null && mIMAddresses.Count > 0);
                }
                return mMessageCommand;
            }
        }

        /// <summary>
        /// Deletes the contact from the contact list. The argument tells that more removals follow,
        /// so the list is announced as changed only after the last.
        /// </summary>
        public Command<bool> RemoveCommand
        {
            get
            {
                if (mRemoveCommand == null)
                {
                    mRemoveCommand = new GuardedCommand<bool>(
                        moreToFollow => mService.RemoveContact(this, moreToFollow),
                        moreToFollow => mService != null);
                }
                return mRemoveCommand;
            }
        }

        /// <summary>
        /// Takes the values of a saved modifier: names, flags, addresses (sorted into the callable,
        /// IM and SIP lists) and groups, and tells the views.
        /// </summary>
        internal void Apply(ContactModifier modifier)
        {
            mDisplayName = modifier.DisplayName;
            mFirstName = modifier.FirstName;
            mLastName = modifier.LastName;
            mIsOnAlertList = modifier.IsOnAlertList;
            mKeepOnAlertList = modifier.KeepOnAlertList;
            mIsPresenceSubscribed = modifier.IsPresenceSubscribed;
            mIntroMessage = modifier.IntroMessage;
            mAddresses.Clear();
            mCallableAddresses.Clear();
            mIMAddresses.Clear();
            mUriAddresses.Clear();
            foreach (ContactAddress address in modifier.Addresses)
            {
                mAddresses.Add(address);
                if (address.CommunicationType == CommunicationTypeEnum.Phone)
                {
                    mCallableAddresses.Add(address);
                }
                if (address.AddressType == AddressTypeEnum.UriAddress || address.AddressType == AddressTypeEnum.JidAddress
                    || address.CommunicationType == CommunicationTypeEnum.IM)
                {
                    mIMAddresses.Add(address);
                }
                if (address.AddressType == AddressTypeEnum.UriAddress)
                {
                    mUriAddresses.Add(address);
                }
            }
            mGroups.Clear();
            foreach (string group in modifier.Groups)
            {
                if (!mGroups.Contains(group))
                {
                    mGroups.Add(group);
                }
            }
            NotifyPropertyChanged("DisplayName");
            NotifyPropertyChanged("FirstName");
            NotifyPropertyChanged("LastName");
            NotifyPropertyChanged("NameToDisplay");
            NotifyPropertyChanged("IsOnAlertList");
            NotifyPropertyChanged("IsPresenceSubscribed");
            NotifyPropertyChanged("DefaultAddress");
        }

        /// <summary>
        /// Whether one of the contact's addresses is the one given, the scheme before a colon and
        /// the letter case aside; unless every address is searched, only the callable and IM ones.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool HasAddress(string address, [MarshalAs(UnmanagedType.U1)] bool allAddresses)
        {
            string wanted = StripScheme(address);
            foreach (ContactAddress candidate in mAddresses)
            {
                if (!allAddresses && candidate.CommunicationType == CommunicationTypeEnum.OtherType
                    && candidate.AddressType != AddressTypeEnum.UriAddress && candidate.AddressType != AddressTypeEnum.JidAddress)
                {
                    continue;
                }
                if (candidate.Address != null && string.Equals(StripScheme(candidate.Address), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static string StripScheme(string address)
        {
            int colon = address.IndexOf(':');
            return colon >= 0 ? address.Substring(colon + 1) : address;
        }
    }
}
