using System;

namespace kudu
{
    public partial class DbContactSource
    {
        private Action<bool, int> mPendingCompletion;

        /// <summary>
        /// Heard when an update of the source's own (not one requested of it) has ended.
        /// </summary>
        internal event Action Updated;

        /// <summary>
        /// Asks the source's factory to import; done hears, once the sync ends, whether it
        /// succeeded and over how many contacts. With no factory serving the source the import
        /// fails at once.
        /// </summary>
        internal void RequestImport(ImportContactsCommandArg arg, Action<bool, int> done)
        {
            DoImportSyncDelegate handler = this.DoImportSync;
            if (handler == null)
            {
                done(false, 0);
                return;
            }
            lock (this.mLock)
            {
                this.mPendingCompletion = done;
            }
            handler(arg.Format, arg.Source, arg.ExtraParam, arg.ForcePresenceSubscription, arg.ForceNoPresenceSubscription, arg.EraseExistingContacts);
        }

        internal void RequestExport(ExportContactsCommandArg arg, Action<bool, int> done)
        {
            DoExportSyncDelegate handler = this.DoExportSync;
            if (handler == null)
            {
                done(false, 0);
                return;
            }
            lock (this.mLock)
            {
                this.mPendingCompletion = done;
            }
            handler(arg.Format, arg.Destination, arg.ExtraParam);
        }

        /// <summary>
        /// Asks the source's factory to sync: to store what the source's contacts hold that it
        /// has not stored yet.
        /// </summary>
        internal void RequestSync()
        {
            DoSyncDelegate handler = this.DoSync;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Tells the requester of the import or export that has ended how it went; an update of
        /// the source's own is told to those who hear Updated, and a requested sync to nobody.
        /// </summary>
        private void CompleteRequest(SyncStatusCodeEnum status, int nContacts, bool requested)
        {
            if (status == SyncStatusCodeEnum.SYNC_COMPLETED || status == SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED)
            {
                Action updated = this.Updated;
                if (!requested && updated != null)
                {
                    updated();
                }
                return;
            }
            Action<bool, int> done;
            lock (this.mLock)
            {
                done = this.mPendingCompletion;
                this.mPendingCompletion = null;
            }
            if (done != null)
            {
                done(status != SyncStatusCodeEnum.SYNC_IMPORT_FAILED && status != SyncStatusCodeEnum.SYNC_EXPORT_FAILED, nContacts);
            }
        }
    }
}
