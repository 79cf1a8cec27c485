/*
 * Gives a contact list entry its id, names, picture, presence and tree state, and makes it a leaf
 * item of the contact tree and the favorites. The id alone decides equality and hashing, so two
 * separate objects with one id count as the same contact in sets and lookups. Apply, in the
 * command part, fills the names, flags and callable addresses and raises their change notices.
 * This part mostly reads those values. Views write selection and expansion here, and ParentGroup
 * is written from outside. Disposing releases the presence object made in the constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// One entry of the contact list: shown in the contact tree under its group, in the flat list
    /// and, when marked, among the favorites.
    /// </summary>
    public partial class Contact : PropertyImplementation, IEquatable<Contact>, ITreeItem, IFavoriteItem
    {
        private string mId;
        private string mFirstName;
        private string mLastName;
        private string mDisplayName;
        private string mAvatar;
        private string mParentGroup;
        private PresenceInfo mPresence;
        private bool mIsSelected;
        private bool mIsExpanded;
        private bool mIsPresenceSubscribed;
        private bool mIsOnAlertList;
        /// <summary>
        /// Apply fills this with the phone-type addresses. The read-only wrapper built in the
        /// constructor shows every change made here, so views bound to CallableAddresses update
        /// without a separate notice.
        /// </summary>
        private readonly ObservableCollection<ContactAddress> mCallableAddresses = new ObservableCollection<ContactAddress>();
        private readonly ReadOnlyObservableCollection<ContactAddress> mReadOnlyCallableAddresses;

        /// <summary>
        /// Presence starts as a fresh, empty presence object rather than null.
        /// </summary>
        public Contact()
        {
            mReadOnlyCallableAddresses = new ReadOnlyObservableCollection<ContactAddress>(mCallableAddresses);
            mPresence = new PresenceInfo();
        }

        public string Id
        {
            get
            {
                return mId;
            }
        }

        public string FirstName
        {
            get
            {
                return mFirstName;
            }
        }

        public string LastName
        {
            get
            {
                return mLastName;
            }
        }

        public string DisplayName
        {
            get
            {
                return mDisplayName;
            }
        }

        /// <summary>
        /// The display name when there is one, else first and last name, else the id.
        /// </summary>
        public string NameToDisplay
        {
            get
            {
                // Example: with no display name, first name "X" and no last name, the joined text
                // "X " trims to "X". With neither name set, the empty result falls through to the
                // id.
                if (!string.IsNullOrEmpty(mDisplayName))
                {
                    return mDisplayName;
                }
                // The Trim drops the joining space when only one name is set, and leaves an empty
                // string when neither is.
                string name = ((mFirstName ?? string.Empty) + " " + (mLastName ?? string.Empty)).Trim();
                if (name.Length > 0)
                {
                    return name;
                }
                // A null id becomes an empty string. NameToDisplay, and so ToString, therefore
                // never returns null.
                return mId ?? string.Empty;
            }
        }

        /// <summary>
        /// Path of the picture file shown for the contact.
        /// </summary>
        public string Avatar
        {
            get
            {
                return mAvatar;
            }
        }

        public PresenceInfo Presence
        {
            get
            {
                return mPresence;
            }
        }

        public bool IsPresenceSubscribed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsPresenceSubscribed;
            }
        }

        public bool IsOnAlertList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsOnAlertList;
            }
        }

        public ReadOnlyObservableCollection<ContactAddress> CallableAddresses
        {
            get
            {
                return mReadOnlyCallableAddresses;
            }
        }

        /// <summary>
        /// Name of the group the contact is listed under; the group sets it when it takes the
        /// contact.
        /// </summary>
        public string ParentGroup
        {
            get
            {
                return mParentGroup;
            }
            set
            {
                mParentGroup = value;
            }
        }

        public virtual IFavoriteItem.TypeEnum Type
        {
            get
            {
                return IFavoriteItem.TypeEnum.Contact;
            }
        }

        public virtual bool IsSelected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsSelected;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // A change notice goes out only when the value really changes, so a tree view
                // writing back its own state causes no extra refresh.
                if (mIsSelected != value)
                {
                    mIsSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public virtual bool IsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsExpanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (mIsExpanded != value)
                {
                    mIsExpanded = value;
                    NotifyPropertyChanged("IsExpanded");
                }
            }
        }

        /// <summary>
        /// A contact is a leaf of the tree: never a group, never an empty group.
        /// </summary>
        public virtual bool IsEmptyGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
            // The value is ignored, so a two-way binding cannot turn a contact into a group.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }

        public virtual bool IsGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The picture file was replaced on disk; bound views load it again.
        /// </summary>
        internal void UpdateAvatarFile()
        {
            NotifyPropertyChanged("Avatar");
        }

        /// <summary>
        /// Two contacts are equal when they have the same id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(Contact other)
        {
            if (other == null)
            {
                return false;
            }
            // The comparison is ordinal and case-sensitive: ids "ab" and "AB" are different
            // contacts, and two contacts with null ids are equal.
            return string.Equals(mId, other.mId, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Contact);
        }

        public override int GetHashCode()
        {
            // A null id hashes to 0, which agrees with Equals treating two null ids as equal.
            return mId == null ? 0 : mId.GetHashCode();
        }

        public override string ToString()
        {
            return NameToDisplay;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the presence object. The base disposal sits in
            // finally, so it still runs when disposing the presence throws.
            if (disposing)
            {
                try
                {
                    if (mPresence != null)
                    {
                        mPresence.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // From a finalizer, the presence object is not touched, because it may already
                // have been finalized itself.
                base.Dispose(false);
            }
        }
    }
}
