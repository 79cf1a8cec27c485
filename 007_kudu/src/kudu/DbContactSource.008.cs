using System;

namespace kudu
{
    public partial class DbContactSource
    {
        private Action<bool, int> mPendingCompletion;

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
        /// Tells the requester of the import or export that has ended how it went; the source's
        /// own updates, and syncs nobody requested, tell nobody.
        /// </summary>
        private void CompleteRequest(SyncStatusCodeEnum status, int nContacts)
        {
            if (status == SyncStatusCodeEnum.SYNC_COMPLETED || status == SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED)
            {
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
