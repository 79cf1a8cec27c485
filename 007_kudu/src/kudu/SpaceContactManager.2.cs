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

        private static string StripScheme(string address)
        {
            int colon = address.IndexOf(':');
            return colon >= 0 ? address.Substring(colon + 1) : address;
        }
    }
}
