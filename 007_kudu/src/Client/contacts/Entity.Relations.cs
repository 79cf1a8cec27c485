using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Client.contacts
{
    public partial class Entity
    {
        /// <summary>
        /// The entities this one gathers: a physical contact's source contacts.
        /// </summary>
        public ObservableCollection<Entity> Entities
        {
            get
            {
                return mEntities;
            }
        }

        /// <summary>
        /// The entities this one belongs to: the physical contact a source contact is merged into.
        /// </summary>
        public ObservableCollection<Entity> ParentEntities
        {
            get
            {
                return mParentEntities;
            }
        }

        /// <summary>
        /// The value of the entity's first display name field; null when it has none.
        /// </summary>
        public string DisplayName
        {
            get
            {
                IList<Field> names = GetFieldsByName(kudu.ContactFieldNames.DisplayName);
                return names.Count > 0 ? names[0].value : null;
            }
        }
    }
}
