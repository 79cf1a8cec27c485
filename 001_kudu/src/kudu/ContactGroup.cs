/*
 * Models one contact group for a tree view. It keeps its contacts in an observable collection,
 * gives out only a read-only wrapper of it, and raises property changes for name, expansion,
 * selection and emptiness. AddContact and RemoveContact keep the IsEmptyGroup flag in step with
 * the contacts, RefreshContact moves a contact to the end of the list, and ResetContact updates a
 * contact's avatar before making that move.
 */
using System;
using System.Collections.ObjectModel;

namespace kudu
{
    public partial class ContactGroup : PropertyImplementation, IEquatable<ContactGroup>, ITreeItem
    {
        private readonly GroupHolder native;
        private ObservableCollection<Contact> contacts;
        private ReadOnlyObservableCollection<Contact> readOnlyContacts;
        private bool expanded;
        private bool isSelected;
        private bool isEmptyGroup;
        private static string ungroupedName = "Ungrouped Contacts";

        /// <summary>
        /// A new group holds no contacts; name is the group's name in the contact store.
        /// </summary>
        internal ContactGroup(string name)
        {
            this.name = name;
            this.contacts = new ObservableCollection<Contact>();
            // The wrapper views the same list, so later adds and removes show through it to
            // observers.
            this.readOnlyContacts = new ReadOnlyObservableCollection<Contact>(this.contacts);
            this.native = new GroupHolder();
        }

        /// <summary>
        /// Moves the contact to the end by removing and re-adding it, which raises two collection
        /// change events; for [A, B, C], refreshing A gives [B, C, A]. It returns false when the
        /// contact is not found, so a false result also comes from a contact that is found but not
        /// selected.
        /// </summary>
        public bool RefreshContact(Contact contact)
        {
            Contact tmp = null;

            // reposition the contact
            int index = this.contacts.IndexOf(contact);
            if (index == -1)
            {
                return false;
            }
            else
            {
                tmp = this.contacts[index];
                bool tmpSelected = tmp.IsSelected;

                this.contacts.Remove(tmp);
                this.contacts.Add(tmp);

                return tmpSelected;
            }
        }


        /// <summary>
        /// Static, so one value is shared by every group, and setting it raises no property change.
        /// </summary>
        public static string UngroupedName
        {
            get
            {
                return ContactGroup.ungroupedName;
            }
            set
            {
                ContactGroup.ungroupedName = value;
            }
        }

        public virtual ReadOnlyObservableCollection<Contact> Contacts
        {
            get
            {
                return this.readOnlyContacts;
            }
        }

        public virtual bool IsExpanded
        {
            get
            {
                return this.expanded;
            }
            set
            {
                this.expanded = value;

                NotifyPropertyChanged("IsExpanded");
            }
        }
        public virtual bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                // Unlike IsExpanded and IsEmptyGroup, this only notifies when the value actually
                // changes.
                if (this.isSelected != value)
                {
                    this.isSelected = value;

                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        public virtual bool IsEmptyGroup
        {
            get
            {
                return this.isEmptyGroup;
            }
            set
            {
                this.isEmptyGroup = value;

                this.NotifyPropertyChanged("IsEmptyGroup");
            }
        }

        public virtual bool IsGroup
        {
            get
            {
                return true;
            }
        }

        private void Release() {}

        private void Cleanup() {}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested finally blocks make sure the native holder is disposed even if Release or
                // the base Dispose throws.
                try { Release(); } finally { try { base.Dispose(true); } finally { ((IDisposable)this.native).Dispose(); }}
            }
            else
            {
                try { Cleanup(); } finally { base.Dispose(false); }
            }
        }

        internal void NotifyNameChanged()
        {
            NotifyPropertyChanged("Name");
        }

        internal void AddContact(Contact item)
        {
            // ParentGroup is set before the add so that collection change handlers already see the
            // new parent. The flag only turns true in RemoveContact, so a new group reports false
            // until a removal empties it.
            item.ParentGroup = Name;
            this.contacts.Add(item);
            if (this.isEmptyGroup)
            {
                IsEmptyGroup = false;
            }
        }

        internal void RemoveContact(Contact item)
        {
            // Removing a contact that is not present changes nothing, but the count check still
            // runs, so on an empty group it sets the flag again and notifies.
            this.contacts.Remove(item);

            int count = this.contacts.Count;
            // The flag is set to true here; adding a contact clears it.
            if (count.Equals(0))
            {
                IsEmptyGroup = true;
            }
        }

        internal void ResetContact(Contact item)
        {
            Contact tmp = null;
            int index = contacts.IndexOf(item);
            if (index == -1)
            {
            }
            else
            {
                // Update the avatar
                tmp = contacts[index];
                tmp.UpdateAvatarFile();

                // The bool result is dropped; this call is made only to move the contact to the
                // end of the list.
                this.RefreshContact(tmp);
            }
        }

    }
}
