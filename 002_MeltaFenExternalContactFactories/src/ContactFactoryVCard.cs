/*
 * Connects a vCard contact source to file import and export. The constructor subscribes to the
 * source's import and export requests, while Init adds a handler for plain sync requests. Import
 * and export skip other formats, capture the calling thread's dispatcher and do the file work on a
 * new thread. That thread calls SyncStarted and then hands the final status and count, with
 * SyncComplete as callback, to Utilities.PostSyncComplete. Every handler shares one source,
 * fetched from the contact service on first use and cached.
 */
using System;
using System.Collections.ObjectModel;
using kudu;
using MeltaFen.Search;

namespace MeltaFen.ExternalContactFactories
{
    public class ContactFactoryVCard
    {
        /// <summary>
        /// Cached source, null until the ContactSource getter first runs.
        /// </summary>
        private DbContactSource mContactSource;
        /// <summary>
        /// Set by Init so that the DoSync handler is attached at most once per instance.
        /// </summary>
        private bool mInitialized;

        private DbContactSource ContactSource
        {
            get
            {
                // If getContactSource returns null, the field stays null and the lookup is
                // repeated on the next access.
                if (mContactSource == null)
                    mContactSource = StartupService.Instance.MyPhoneService.MyContactService.getContactSource(kudu.ContactService.ContactFactorySourceEnum.VCARD);
                return mContactSource;
            }
        }

        public ContactFactoryVCard()
        {
            // Attached at construction, so import and export requests are answered even if Init is
            // never called.
            ContactSource.DoExportSync += ContactSource_DoExportSync;
            ContactSource.DoImportSync += ContactSource_DoImportSync;              
        }
              
        /// <summary>
        /// Starts answering the source's sync requests, as the Outlook factory's Init does; later
        /// calls change nothing.
        /// </summary>
        public void Init()
        {
            if (!mInitialized)
            {
                ContactSource.DoSync += ContactSource_DoSync;
                mInitialized = true;
            }
        }

        public void Close()
        {
        }

        /// <summary>
        /// The source's contacts that hold the address. As in the Outlook factory, the search
        /// index matches an address by its user part, whatever ignoreDomain says.
        /// </summary>
        public Collection<DbContact> MatchContacts(string address, bool ignoreDomain)
        {
            // ignoreDomain is not passed on.
            return Utilities.MatchContacts(ContactSource, address);
        }

        private void ContactSource_DoSync()
        {
            // Reports a start and an immediate upload-finished without reading or writing
            // anything; the count is the number of contacts the source holds now.
            ContactSource.SyncStarted(true);
            ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED, ContactSource.Contacts.Count);
        }

        private void ContactSource_DoImportSync(ImportContactsCommandArg.FormatEnum format, string src, string extraParam, bool forcePresenceSubscription, bool forceNoPresenceSubscription, bool eraseExistingContacts)
        {
            try
            {
                // A request in another format returns without reporting any start or completion.
                if (format != ImportContactsCommandArg.FormatEnum.VCARD) return;
                // Captured here on the raising thread; read inside the worker, CurrentDispatcher
                // would give the worker thread's own dispatcher instead.
                var dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                var t = new System.Threading.Thread(delegate()
                {
                    try
                    {
                        ContactSource.SyncStarted(true);
                        VCardReaderWriter rw = new VCardReaderWriter();
                        rw.DoRead(src);
                        foreach (DbContact c in rw.Contacts)
                        {
                            // If both flags are set, forcePresenceSubscription wins and contacts
                            // are marked subscribed; if neither is set, each contact keeps the
                            // value it was parsed with.
                            if (forcePresenceSubscription)
                                c.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, true);
                            else if (forceNoPresenceSubscription)
                                c.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, false);
                        }
                        if (eraseExistingContacts)
                        {
                            Utilities.EraseExistingContacts(ContactSource);
                        }
                        Utilities.AddContacts(ContactSource, rw.Contacts);
                        // Erasing runs only after the file has been parsed, so a read failure
                        // leaves the existing contacts in place; the contacts parsed join the
                        // source after that. The count reported is the number parsed, not the
                        // number in the source afterwards.
                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_OPERATION_COMPLETED_SUCCESSFULLY, rw.Contacts.Count);
                    }
                    catch (Exception) { Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0); }
                });
                t.Start();
            }
            catch (Exception)
            {
                // Reached only if creating or starting the thread throws; failure is then reported
                // directly on the calling thread with a count of 0.
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0);
            }
        }

        private void ContactSource_DoExportSync(ExportContactsCommandArg.FormatEnum format, string dest, string extraParam)
        {
            try
            {
                if (format != kudu.ExportContactsCommandArg.FormatEnum.VCard) return;

                var dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                var t = new System.Threading.Thread(delegate()
                {
                    try
                    {
                        // Snapshot taken before SyncStarted; its count is what a successful export
                        // reports, e.g. 12 contacts written gives 12.
                        ReadOnlyCollection<DbContact> contacts = ContactSource.Contacts;
                        ContactSource.SyncStarted(true);
                        VCardReaderWriter rw = new VCardReaderWriter();
                        foreach (DbContact c in contacts)
                        {
                            rw.AddContact(c);
                        }

                        rw.DoWrite(dest);
                        // On failure the worker reports the source's current count rather than 0,
                        // unlike a failed import.
                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_COMPLETED, contacts.Count);
                    }
                    catch (Exception) { Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count); }
                });
                t.Start();
          
            }
            catch (Exception)
            {
                // Same synchronous fallback as in import, but with the source's count instead of
                // 0.
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count);
            }
        }

        /// <summary>
        /// Callback handed to PostSyncComplete by both workers; it passes status and count to the
        /// source unchanged.
        /// </summary>
        private void SyncComplete(DbContactSource.SyncStatusCodeEnum status, int nContacts)
        {
            ContactSource.SyncComplete(status, nContacts);
        }
    }
}
