/*
 * Keeps one DbContactSource for each source kind, creating it on the first request and wiring its
 * Updated event to TakeSourceUpdate with that source. PhoneService exposes its contact service
 * through a read-only property.
 */
using System.Collections.Generic;

namespace kudu
{
    public partial class ContactService
    {
        private readonly Dictionary<ContactFactorySourceEnum, DbContactSource> m_contactSources = new Dictionary<ContactFactorySourceEnum, DbContactSource>();

        /// <summary>
        /// The contact source of the given kind; the first request creates it, later ones get the
        /// same source.
        /// </summary>
        public DbContactSource getContactSource(ContactFactorySourceEnum source)
        {
            // The lock makes the lookup and the Add one step, so two first requests for the same
            // kind can neither create two sources nor make Add throw on a duplicate key.
            lock (this.m_contactSources)
            {
                DbContactSource contactSource;
                if (!this.m_contactSources.TryGetValue(source, out contactSource))
                {
                    contactSource = new DbContactSource();
                    DbContactSource updatedSource = contactSource;
                    contactSource.Updated += () => this.TakeSourceUpdate(updatedSource);
                    this.m_contactSources.Add(source, contactSource);
                }
                return contactSource;
            }
        }
    }

    public partial class PhoneService
    {
        private ContactService contactService;

        public ContactService MyContactService
        {
            get
            {
                return this.contactService;
            }
        }
    }
}
