using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace kudu
{
    /// <summary>
    /// A contact group as a contact source holds it, under the name it was created with.
    /// </summary>
    public class DbContactGroup
    {
        private readonly string mOriginalName;
        private DbContactSource mSource;

        public DbContactGroup(string name)
        {
            this.mOriginalName = name;
        }

        public string OriginalName
        {
            get
            {
                return this.mOriginalName;
            }
        }

        /// <summary>
        /// Set by the source the group is added to.
        /// </summary>
        internal DbContactSource Source
        {
            get
            {
                return this.mSource;
            }
            set
            {
                this.mSource = value;
            }
        }

        /// <summary>
        /// Deletes the group: the contacts of its source leave it. Group names match without
        /// regard to case, as Outlook's categories do.
        /// </summary>
        public void remove()
        {
            if (this.mSource == null)
            {
                return;
            }
            foreach (DbContact contact in this.mSource.Contacts)
            {
                List<string> groups = new List<string>(contact.Groups);
                if (groups.RemoveAll(group => string.Equals(group, this.mOriginalName, StringComparison.OrdinalIgnoreCase)) > 0)
                {
                    contact.Groups = new ReadOnlyCollection<string>(groups);
                }
            }
        }
    }
}
