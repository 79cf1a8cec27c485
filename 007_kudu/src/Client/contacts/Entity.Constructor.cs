using System.Collections.ObjectModel;

namespace Client.contacts
{
    public partial class Entity
    {
        /// <summary>
        /// A new entity of the kind given, under the contact store's id, with no fields yet.
        /// </summary>
        internal unsafe Entity(TypeEnum type, string id)
        {
            mFinalizeHelper = new kudu.FinalizeHelper();
            mNativePtr = Module1.CreateSharedObject<std.EntitySharedPtr>();
            mType = type;
            mId = id;
            mFields = new ObservableCollection<Field>();
            mEntities = new ObservableCollection<Entity>();
            mParentEntities = new ObservableCollection<Entity>();
            mTags = new ObservableCollection<Tag>();
            mPresenceLocators = new ObservableCollection<PresenceLocator>();
        }
    }
}
