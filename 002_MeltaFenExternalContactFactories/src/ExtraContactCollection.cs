/*
 * Keeps the extra flags of Outlook contacts as a list of records keyed by handle. Each lookup
 * scans the list for the first record whose Handle equals the given one. Getters read false when
 * no record exists and never add one. Setters create a record on the first write through
 * FindOrAdd, so they never add a second record for a handle already present. Remove(handle) drops
 * that record so the contact reads false again.
 */
using System.Collections.ObjectModel;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// The flags of Outlook contacts that Outlook itself does not keep (presence subscription and
    /// alert list), by contact handle, stored in the user's settings. A contact with nothing
    /// stored reads false throughout.
    /// </summary>
    public class ExtraContactCollection : Collection<ExtraContact>
    {
        /// <summary>
        /// False comes back both for a contact with no record and for a stored false, so a caller
        /// cannot tell the two apart.
        /// </summary>
        public bool GetIsPresenceSubscribed(string handle)
        {
            ExtraContact contact = Find(handle);
            return contact != null && contact.IsPresenceSubscribed;
        }

        public bool GetIsOnAlertList(string handle)
        {
            ExtraContact contact = Find(handle);
            return contact != null && contact.IsOnAlertList;
        }

        public bool GetKeepOnAlertList(string handle)
        {
            ExtraContact contact = Find(handle);
            return contact != null && contact.KeepOnAlertList;
        }

        /// <summary>
        /// Writing false still creates a record: SetIsOnAlertList("a", false) on an empty
        /// collection adds one record for "a" with all three flags false.
        /// </summary>
        public void SetIsPresenceSubscribed(string handle, bool value)
        {
            FindOrAdd(handle).IsPresenceSubscribed = value;
        }

        public void SetIsOnAlertList(string handle, bool value)
        {
            FindOrAdd(handle).IsOnAlertList = value;
        }

        public void SetKeepOnAlertList(string handle, bool value)
        {
            FindOrAdd(handle).KeepOnAlertList = value;
        }

        /// <summary>
        /// Forgets what is stored for the contact.
        /// </summary>
        public void Remove(string handle)
        {
            ExtraContact contact = Find(handle);
            if (contact != null)
            {
                // This resolves to Collection<T>.Remove(T), because contact is an ExtraContact,
                // not a string; it removes the first occurrence of that record.
                Remove(contact);
            }
        }

        private ExtraContact Find(string handle)
        {
            foreach (ExtraContact contact in this)
            {
                // The comparison is ordinal and case-sensitive, so "Abc" and "abc" are different
                // contacts; a null handle matches a record whose Handle is null.
                if (contact.Handle == handle)
                {
                    return contact;
                }
            }
            return null;
        }

        private ExtraContact FindOrAdd(string handle)
        {
            ExtraContact contact = Find(handle);
            if (contact == null)
            {
                contact = new ExtraContact { Handle = handle };
                Add(contact);
            }
            return contact;
        }
    }

    public class ExtraContact
    {
        public string Handle { get; set; }
        public bool IsPresenceSubscribed { get; set; }
        public bool IsOnAlertList { get; set; }
        public bool KeepOnAlertList { get; set; }
    }
}
