using System;
using System.Collections.Generic;
using System.ComponentModel;
using Client.contacts;

namespace kudu
{
    public partial class SpaceContactManager
    {
        /// <summary>
        /// The contacts of the user's spaces, as the contact store reports them.
        /// </summary>
        private readonly List<Entity> mEntities = new List<Entity>();

        /// <summary>
        /// The entity made for each contact of the contact list the program shows.
        /// </summary>
        private readonly Dictionary<Contact, ListedContact> mListed = new Dictionary<Contact, ListedContact>();

        /// <summary>
        /// The contact one of whose fields holds the address: "sip:Bob@host", "bob@host" and
        /// "xmpp:bob@host" all match a field "bob@host", since the scheme before the first colon
        /// and the letter case are ignored. A match on a contact that belongs to another (a source's
        /// contact merged into a physical one) gives the contact it belongs to. Null when nothing
        /// matches.
        /// </summary>
        public Entity lookupBestMatch(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            string wanted = StripScheme(address);
            lock (mEntities)
            {
                Refresh();
                foreach (Entity entity in mEntities)
                {
                    foreach (Field field in entity.Fields)
                    {
                        if (field.value != null && string.Equals(StripScheme(field.value), wanted, StringComparison.OrdinalIgnoreCase))
                        {
                            if (entity.ParentEntities != null && entity.ParentEntities.Count > 0)
                            {
                                return entity.ParentEntities[0];
                            }
                            return entity;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Brings the entities in step with the contact list the program shows (ContactService's
        /// flat list): one logical contact per listed contact, whose fields are its names and
        /// addresses.
        /// </summary>
        private void Refresh()
        {
            PhoneService phone = StartupService.Instance.MyPhoneService;
            List<Contact> contacts = new List<Contact>(phone.MyContactService.MyFlatContacts.Contacts);
            foreach (Contact gone in new List<Contact>(mListed.Keys))
            {
                if (!contacts.Contains(gone))
                {
                    mEntities.Remove(mListed[gone].Entity);
                    mListed[gone].Dispose();
                    mListed.Remove(gone);
                }
            }
            foreach (Contact contact in contacts)
            {
                ListedContact listed;
                if (!mListed.TryGetValue(contact, out listed))
                {
                    listed = new ListedContact(contact);
                    mListed.Add(contact, listed);
                    mEntities.Add(listed.Entity);
                }
                listed.FillFields();
            }
        }

        private void ForgetContacts()
        {
            lock (mEntities)
            {
                foreach (ListedContact listed in mListed.Values)
                {
                    listed.Dispose();
                }
                mListed.Clear();
                mEntities.Clear();
            }
        }

        /// <summary>
        /// A listed contact's entity; the contact's presence changes are told as the entity's.
        /// </summary>
        private sealed class ListedContact : IDisposable
        {
            private readonly Contact mContact;
            private PresenceData.StatusEnum mReported;

            internal ListedContact(Contact contact)
            {
                mContact = contact;
                Entity = new Entity(Entity.TypeEnum.Type_LogicalContact, contact.Id);
                if (contact.Presence != null)
                {
                    mReported = StatusOf(contact.Presence.Status);
                    contact.Presence.PropertyChanged += OnPresenceChanged;
                }
            }

            internal Entity Entity { get; private set; }

            internal void FillFields()
            {
                Entity.Fields.Clear();
                Add(ContactFieldNames.DisplayName, mContact.NameToDisplay, 0);
                Add(ContactFieldNames.FirstName, mContact.FirstName, 0);
                Add(ContactFieldNames.LastName, mContact.LastName, 0);
                foreach (ContactAddress address in mContact.Addresses)
                {
                    Add(FieldNameOf(address.AddressType), address.Address, KindsOf(address));
                }
            }

            private void Add(string name, string value, int kinds)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    Entity.Fields.Add(new Field(name, value, kinds));
                }
            }

            /// <summary>
            /// A SIP address is called, messaged and watched for presence; an XMPP address is
            /// messaged and watched; a number is called.
            /// </summary>
            private static int KindsOf(ContactAddress address)
            {
                switch (address.AddressType)
                {
                    case AddressTypeEnum.UriAddress:
                        return (int)(EntityTypes.PHONE | EntityTypes.IM | EntityTypes.PRESENCE);
                    case AddressTypeEnum.JidAddress:
                        return (int)(EntityTypes.IM | EntityTypes.PRESENCE);
                    default:
                        return address.CommunicationType == CommunicationTypeEnum.Phone ? (int)EntityTypes.PHONE : 0;
                }
            }

            private void OnPresenceChanged(object sender, PropertyChangedEventArgs e)
            {
                PresenceData.StatusEnum from = mReported;
                mReported = StatusOf(mContact.Presence.Status);
                StartupService.Instance.MyPhoneService.MyPresenceService.OnEntityPresenceUpdated(Entity, from, mReported);
            }

            public void Dispose()
            {
                if (mContact.Presence != null)
                {
                    mContact.Presence.PropertyChanged -= OnPresenceChanged;
                }
                Entity.Dispose();
            }

            /// <summary>
            /// Phone numbers by their kind; SIP and XMPP addresses as the softphone's.
            /// </summary>
            private static string FieldNameOf(AddressTypeEnum type)
            {
                switch (type)
                {
                    case AddressTypeEnum.HomeNumber:
                        return ContactFieldNames.HomeNum;
                    case AddressTypeEnum.BusinessNumber:
                        return ContactFieldNames.WorkNum;
                    case AddressTypeEnum.MobileNumber:
                        return ContactFieldNames.MobileNum;
                    case AddressTypeEnum.EmailAddress:
                        return ContactFieldNames.EmailAddr;
                    case AddressTypeEnum.UriAddress:
                    case AddressTypeEnum.JidAddress:
                        return ContactFieldNames.Softphone;
                    default:
                        return type.ToString();
                }
            }

            private static PresenceData.StatusEnum StatusOf(PresenceInfo.StatusEnum status)
            {
                switch (status)
                {
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE:
                        return PresenceData.StatusEnum.Available;
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY:
                        return PresenceData.StatusEnum.Away;
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY:
                        return PresenceData.StatusEnum.Busy;
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_DND:
                        return PresenceData.StatusEnum.DoNotDisturb;
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE:
                        return PresenceData.StatusEnum.OnThePhone;
                    case PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE:
                        return PresenceData.StatusEnum.NotAvailableForCalls;
                    default:
                        return PresenceData.StatusEnum.Offline;
                }
            }
        }

        private static string StripScheme(string address)
        {
            int colon = address.IndexOf(':');
            return colon >= 0 ? address.Substring(colon + 1) : address;
        }
    }
}
