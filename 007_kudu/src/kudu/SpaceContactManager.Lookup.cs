using System;
using System.Collections.Generic;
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
        private readonly Dictionary<Contact, Entity> mListed = new Dictionary<Contact, Entity>();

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
                    mEntities.Remove(mListed[gone]);
                    mListed[gone].Dispose();
                    mListed.Remove(gone);
                }
            }
            foreach (Contact contact in contacts)
            {
                Entity entity;
                if (!mListed.TryGetValue(contact, out entity))
                {
                    entity = new Entity(Entity.TypeEnum.Type_LogicalContact, contact.Id);
                    mListed.Add(contact, entity);
                    mEntities.Add(entity);
                }
                entity.Fields.Clear();
                AddField(entity, ContactFieldNames.DisplayName, contact.NameToDisplay, 0);
                AddField(entity, ContactFieldNames.FirstName, contact.FirstName, 0);
                AddField(entity, ContactFieldNames.LastName, contact.LastName, 0);
                foreach (ContactAddress address in contact.Addresses)
                {
                    AddField(entity, FieldNameOf(address.AddressType), address.Address, KindsOf(address));
                }
            }
        }

        private void ForgetContacts()
        {
            lock (mEntities)
            {
                foreach (Entity entity in mListed.Values)
                {
                    entity.Dispose();
                }
                mListed.Clear();
                mEntities.Clear();
            }
        }

        private static void AddField(Entity entity, string name, string value, int kinds)
        {
            if (!string.IsNullOrEmpty(value))
            {
                entity.Fields.Add(new Field(name, value, kinds));
            }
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

        private static string StripScheme(string address)
        {
            int colon = address.IndexOf(':');
            return colon >= 0 ? address.Substring(colon + 1) : address;
        }
    }
}
