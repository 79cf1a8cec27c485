using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Uc;
using System.Runtime.InteropServices;

namespace IMClient
{
    /// <summary>
    /// COM-visible subscription object handed to Office; it only keeps a list of added contacts and
    /// never refreshes presence for them.
    /// </summary>
    [ComVisible(true)]
    public class CynorenOfficeSubscription : ContactSubscription
    {
        /// <summary>
        /// Holds contacts in the order added; duplicates are kept because Add does not check for an
        /// existing entry.
        /// </summary>
        private List<IContact> mSubscribedContacts;

        public CynorenOfficeSubscription()
        {
            mSubscribedContacts = new List<IContact>();
        }

        #region IContactSubscription Members

        /// <summary>
        /// Reading this property always throws, so callers must not rely on it to list the
        /// subscribed contacts.
        /// </summary>
        public Contact[] Contacts
        {
            get { throw new NotImplementedException(); }
        }

        public ContactInformationType[] LastSubscribedContactInformation
        {
            get { throw new NotImplementedException(); }
        }

        public ContactSubscriptionRefreshRate LastSubscribedRefreshRate
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Add a <see cref="Contact"/> to subscribe to.
        /// </summary>
        /// <param name="_contact"><see cref="Contact"/> to be added.</param>
        public void AddContact(Contact _contact)
        {
            // A null contact is accepted and stored; nothing here validates the argument.
            mSubscribedContacts.Add(_contact);
        }

        /// <summary>
        /// Contacts added by URI are ignored, so they never appear in the subscription list.
        /// </summary>
        public void AddContactByUri(string _contactUri)
        {
            // Not implemented
        }

        /// <summary>
        /// Add <see cref="Contact">Contacts</see> to subscribe to.
        /// </summary>
        /// <param name="_contacts">An array of <see cref="Contact">Contacts</see></param>
        public void AddContacts(Contact[] _contacts)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Remove an existing <see cref="Contact"/> from subscription list.
        /// </summary>
        /// <param name="_contact"><see cref="Contact"/> to be removed.</param>
        public void RemoveContact(Contact _contact)
        {
            // Removes only the first matching entry; a contact added twice stays subscribed once
            // after one removal.
            mSubscribedContacts.Remove(_contact);
        }

        /// <summary>
        /// Subscribe and Unsubscribe do nothing, so the refresh rate and information types passed
        /// in are discarded.
        /// </summary>
        public void Subscribe(ContactSubscriptionRefreshRate _subscriptionFreshness, ContactInformationType[] _contactInformationTypes)
        {
            // No implementation
        }

        public void Unsubscribe()
        {
            // No implementation
        }

        #endregion
    }
}
