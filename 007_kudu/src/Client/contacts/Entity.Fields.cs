using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Client.contacts
{
    public partial class Entity
    {
        private TypeEnum mType;
        private string mId;

        /// <summary>
        /// The entity's id in the contact store.
        /// </summary>
        public string Id
        {
            get
            {
                return mId;
            }
        }

        /// <summary>
        /// Whether the entity is a contact (physical or logical) or a group.
        /// </summary>
        public TypeEnum Type
        {
            get
            {
                return mType;
            }
        }

        public ObservableCollection<Field> Fields
        {
            get
            {
                return mFields;
            }
        }

        /// <summary>
        /// The entity's fields of one name, in their order; an empty list when it has none.
        /// </summary>
        public IList<Field> GetFieldsByName(string name)
        {
            IList<Field> fields;
            if (FieldDictionary.TryGetValue(name, out fields))
            {
                return fields;
            }
            return new List<Field>();
        }
    }
}
