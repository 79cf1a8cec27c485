using Client.contacts;

namespace kudu
{
    public partial class TreeItemViewState
    {
        /// <summary>
        /// Holds the entity weakly and starts with nothing expanded, selected or checked.
        /// </summary>
        public TreeItemViewState(Entity entity)
        {
            mEntityWeakRef = new System.WeakReference(entity);
            mIsSelectedParentGroups = new System.Collections.ObjectModel.Collection<Entity>();
            mPrimaryFields = new PrimaryFieldHelper();
        }
    }
}
