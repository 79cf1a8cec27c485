/*
 * Plain holder that pairs an Entity with the field additions and removals applied to it, each
 * recorded as an UpdateItem<Field>. Both properties store and return references without copying or
 * checking them. The dispose and finalize steps have no resources to release.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

namespace Client.contacts
{
    public class EntityUpdateInfo : System.IDisposable
    {
        private Entity mEntity;
        /// <summary>
        /// Null until assigned; the constructor does not create a list.
        /// </summary>
        private System.Collections.Generic.List<Client.contacts.UpdateItem<Field>> mFieldChanges;


        /// <summary>
        /// Leaves entity and fieldChanges null; callers fill them through the properties.
        /// </summary>
        public EntityUpdateInfo()
        {
        }

        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }

        public Entity entity
        {
            get
            {
                var _return_value = mEntity;
                return _return_value;
            }
            set
            {
                mEntity = value;
            }
        }
        public System.Collections.Generic.List<Client.contacts.UpdateItem<Field>> fieldChanges
        {
            get
            {
                var _return_value = mFieldChanges;
                return _return_value;
            }
            set
            {
                mFieldChanges = value;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in the empty OnFinalize, so disposing has no effect beyond
            // suppressing finalization.
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
