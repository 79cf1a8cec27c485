/*
 * Keeps per-entity UI state for a contact tree item and exposes entity fields for data binding.
 * Get lazily creates one state per entity and stores it on the entity, so later calls return the
 * same object. The state refers back to its entity only through a weak reference. It therefore
 * never keeps the entity alive, and its entity-backed getters return null or false once the entity
 * has been collected. Setters raise change notifications through the PropertyImplementation base,
 * and IsExpanded is also pushed to native code.
 */
using Client.contacts;
using kudu.viewModel;

namespace kudu
{
    public partial class TreeItemViewState : PropertyImplementation
    {
        private bool mIsExpanded;

        private bool mIsSelected;

        private bool mIsChecked;

        private System.Collections.ObjectModel.Collection<Entity> mIsSelectedParentGroups;

        /// <summary>
        /// Weak link back to the entity; its Target becomes null once the entity has been
        /// collected.
        /// </summary>
        private System.WeakReference mEntityWeakRef;

        private PrimaryFieldHelper mPrimaryFields;

        private void DisposeManaged()
        {
            DisposeNative();
        }

        private void DisposeNative()
        {
        }

        public static TreeItemViewState Get(IHasViewState hasViewState)
        {
            // Throws InvalidCastException for anything other than an Entity, and also when the
            // entity's ViewState holds another type.
            Entity entity = (Entity)hasViewState;
            TreeItemViewState viewState = (TreeItemViewState)entity.ViewState;
            if (viewState == null)
            {
                viewState = new TreeItemViewState(entity);
                entity.ViewState = viewState;
            }
            return viewState;
        }

        public virtual PrimaryFieldHelper PrimaryFields
        {
            get
            {
                return mPrimaryFields;
            }
        }

        public virtual unsafe bool IsExpanded
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return mIsExpanded;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                // Equal values return early, so no native call and no notification happen.
                if (mIsExpanded != value)
                {
                    Entity entity = (Entity)mEntityWeakRef.Target;
                    if (entity != null)
                    {
                        // The native side is updated only while the entity is alive, but the local
                        // value and the notification change either way.
                        Module1.dcmc(entity.getNative(), value);
                    }
                    mIsExpanded = value;
                    NotifyPropertyChanged("IsExpanded");
                    // Keeps this object reachable until the native call and the notification have
                    // finished.
                    System.GC.KeepAlive(this);
                }
            }
        }

        public virtual System.Collections.ObjectModel.Collection<Entity> IsSelectedParentGroups
        {
            get
            {
                return mIsSelectedParentGroups;
            }
        }

        public virtual bool IsSelected
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return mIsSelected;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                // Unlike IsExpanded, this notifies on every set, even when the value is unchanged.
                mIsSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        public virtual bool IsChecked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return mIsChecked;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                mIsChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }

        public virtual bool IsGroup
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                Entity entity = (Entity)mEntityWeakRef.Target;
                return entity != null && entity.Type == Client.contacts.Entity.TypeEnum.Type_Group;
            }
        }

        public virtual Field BlockState
        {
            get
            {
                Entity entity = (Entity)mEntityWeakRef.Target;
                // Groups never have a block state. For contacts the first matching field is used,
                // and any further matches are ignored.
                if (entity == null || entity.Type == Client.contacts.Entity.TypeEnum.Type_Group)
                {
                    return null;
                }
                System.Collections.Generic.IList<Field> fields = entity.GetFieldsByName(ContactFieldNames.BlockState);
                return fields.Count == 0 ? null : fields[0];
            }
        }

        public virtual Field AlertEnabled
        {
            get
            {
                Entity entity = (Entity)mEntityWeakRef.Target;
                if (entity == null)
                {
                    return null;
                }
                System.Collections.Generic.IList<Field> fields = entity.GetFieldsByName(ContactFieldNames.AlertEnabled);
                return fields.Count == 0 ? null : fields[0];
            }
            set
            {
                // The value is ignored: setting only raises a notification so that bindings
                // re-read the getter.
                NotifyPropertyChanged("AlertEnabled");
            }
        }

        public virtual Field AlertIsPersistent
        {
            get
            {
                Entity entity = (Entity)mEntityWeakRef.Target;
                if (entity == null)
                {
                    return null;
                }
                System.Collections.Generic.IList<Field> fields = entity.GetFieldsByName(ContactFieldNames.AlertIsPersistent);
                return fields.Count == 0 ? null : fields[0];
            }
            set
            {
                NotifyPropertyChanged("AlertIsPersistent");
            }
        }

        public virtual bool UpdateRequired
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Always true; the setter stores nothing and only notifies.
                return true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                NotifyPropertyChanged("UpdateRequired");
            }
        }

        /// <summary>
        /// Waits for a block-state field to appear: on the first collection change that finds one,
        /// it unsubscribes itself and notifies BlockState once.
        /// </summary>
        private void FieldsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Entity entity = (Entity)mEntityWeakRef.Target;
            if (entity != null)
            {
                System.Collections.Generic.IList<Field> fields = entity.GetFieldsByName(ContactFieldNames.BlockState);
                if (fields.Count > 0)
                {
                    System.Collections.ObjectModel.ObservableCollection<Client.contacts.Field> allFields = entity.Fields;
                    // A new delegate over the same method and target compares equal, so this
                    // removes the earlier subscription.
                    allFields.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FieldsCollectionChanged);
                    NotifyPropertyChanged("BlockState");
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // Base cleanup runs even if DisposeManaged throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
