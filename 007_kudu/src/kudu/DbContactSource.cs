using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// The contacts and groups one external contact source (Outlook, CSV, vCard) holds, each
    /// contact under the source's own handle. The factory serving the source answers its DoSync,
    /// DoImportSync and DoExportSync requests and tells it when a sync starts and ends. The
    /// factories work on their own threads, so every access takes the source's lock.
    /// </summary>
    public partial class DbContactSource
    {
        public enum SyncStatusCodeEnum
        {
            SYNC_COMPLETED,                         // first contact update after start
            SYNC_OPERATION_COMPLETED_SUCCESSFULLY,  // import done
            SYNC_IMPORT_FAILED,
            SYNC_EXPORT_COMPLETED,
            SYNC_EXPORT_FAILED,
            SHELL_NOTIFY_SYNC_UPLOAD_FINISHED       // a requested sync or a later update done
        }

        private readonly object mLock = new object();
        private readonly List<DbContact> mContacts = new List<DbContact>();
        private readonly Dictionary<string, DbContact> mContactsByHandle = new Dictionary<string, DbContact>();
        private readonly List<DbContactGroup> mGroups = new List<DbContactGroup>();
        private bool mSyncing;
        private bool mSyncRequested;

        public event DoSyncDelegate DoSync;
        public event DoImportSyncDelegate DoImportSync;
        public event DoExportSyncDelegate DoExportSync;

        /// <summary>
        /// The contacts as they are now, in the order they were added; later changes to the source
        /// do not show in the collection returned.
        /// </summary>
        public ReadOnlyCollection<DbContact> Contacts
        {
            get
            {
                lock (this.mLock)
                {
                    return new ReadOnlyCollection<DbContact>(this.mContacts.ToArray());
                }
            }
        }

        public ReadOnlyCollection<DbContactGroup> Groups
        {
            get
            {
                lock (this.mLock)
                {
                    return new ReadOnlyCollection<DbContactGroup>(this.mGroups.ToArray());
                }
            }
        }

        /// <summary>
        /// The contact held under the handle, or null.
        /// </summary>
        public DbContact getContact(string handle)
        {
            lock (this.mLock)
            {
                DbContact contact;
                this.mContactsByHandle.TryGetValue(handle, out contact);
                return contact;
            }
        }

        /// <summary>
        /// Holds the contact under the handle, in place of any contact held under it before; the
        /// contact's source handle becomes the handle.
        /// </summary>
        public void addContact(string handle, DbContact contact)
        {
            lock (this.mLock)
            {
                DbContact previous;
                if (this.mContactsByHandle.TryGetValue(handle, out previous))
                {
                    this.mContacts.Remove(previous);
                }
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE, handle);
                this.mContactsByHandle[handle] = contact;
                this.mContacts.Add(contact);
            }
        }

        public void removeContact(string handle)
        {
            lock (this.mLock)
            {
                DbContact contact;
                if (this.mContactsByHandle.TryGetValue(handle, out contact))
                {
                    this.mContactsByHandle.Remove(handle);
                    this.mContacts.Remove(contact);
                }
            }
        }

        public void addContactGroup(DbContactGroup group)
        {
            lock (this.mLock)
            {
                group.Source = this;
                this.mGroups.Add(group);
            }
        }

        public void removeContactGroup(DbContactGroup group)
        {
            lock (this.mLock)
            {
                this.mGroups.Remove(group);
            }
        }

        /// <summary>
        /// A sync has started: requested (an import, an export, DoSync) or the source's own update.
        /// </summary>
        public void SyncStarted([MarshalAs(UnmanagedType.U1)] bool requested)
        {
            lock (this.mLock)
            {
                this.mSyncing = true;
                this.mSyncRequested = requested;
            }
        }

        /// <summary>
        /// The sync has ended with the status given, over nContacts contacts. After one that
        /// succeeded the source's contacts hold nothing unsynced.
        /// </summary>
        public void SyncComplete(SyncStatusCodeEnum status, int nContacts)
        {
            bool requested;
            lock (this.mLock)
            {
                requested = this.mSyncRequested;
                this.mSyncing = false;
                this.mSyncRequested = false;
                if (status != SyncStatusCodeEnum.SYNC_IMPORT_FAILED && status != SyncStatusCodeEnum.SYNC_EXPORT_FAILED)
                {
                    foreach (DbContact contact in this.mContacts)
                    {
                        contact.MarkClean();
                    }
                }
            }
            this.CompleteRequest(status, nContacts, requested);
        }
    }
}
