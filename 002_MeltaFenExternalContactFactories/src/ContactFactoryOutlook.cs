/*
 * Mirrors the Outlook contacts of one mail profile into the application's Outlook contact source,
 * and imports or exports contacts through Outlook. Init starts a search-index builder over the
 * chosen profile; each time the index is updated, OnIndexUpdated compares the new documents
 * against mContactCache, removes vanished contacts, reconciles groups from categories, and adds or
 * refreshes DbContacts. When the contact source asks for a sync, per-contact presence and alert
 * flags are saved to application settings keyed by source handle, and updateDbContact reads them
 * back on the next update. Import and export run on a new thread against an Outlook application
 * instance and post their result back to the dispatcher of the calling thread. Which Outlook field
 * holds the softphone address is picked by an index into Utilities.AddressableOutlookFields and
 * converted to a field-origin value.
 */
using MeltaFen.Search;
using MeltaFen.Search.Outlook;
using kudu;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Store = Microsoft.Office.Interop.Outlook.Store;
using Thread = System.Threading.Thread;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// One instance owns the index builder and the caches for one profile. The constructor hooks
    /// import and export straight away, but index-driven updates and sync write-back begin only
    /// after Init succeeds.
    /// </summary>
    public class ContactFactoryOutlook
    {
        public const double OUTLOOK_VERSION_REQUIRED = 12.0d;
        /// <summary>
        /// Created in Init and handed to the builder as its SynchronizeInvoke, so the builder's
        /// callbacks, including Updated, are invoked through it.
        /// </summary>
        private Dispatcher mDispatcher;
        /// <summary>
        /// Null until Init passes the Outlook checks. Init, Close and MatchContacts all test it
        /// before using the index.
        /// </summary>
        private ContactSearchIndexBuilder mBuilder;
        private DbContactSource mContactSource;
        /// <summary>
        /// Keyed by ContactDocument.ID and holding the document seen when the contact was first
        /// added. OnIndexUpdated uses it to sort documents into new, changed and deleted, and
        /// MatchContacts returns only documents present here.
        /// </summary>
        private readonly Dictionary<string, ContactDocument> mContactCache = new Dictionary<string, ContactDocument>();
        private readonly Dictionary<string, List<ContactGroup>> mContactGroupTable = new Dictionary<string, List<ContactGroup>>();
        private readonly Dictionary<string, ContactGroup> mGroupTable = new Dictionary<string, ContactGroup>();
        /// <summary>
        /// False until the first OnIndexUpdated pass finishes; it decides which completion status
        /// that pass reports.
        /// </summary>
        private bool mInitialized;
        private readonly string mAppDataFolder;
        /// <summary>
        /// Pictures taken from Outlook attachments during import are saved here, one file per
        /// contact named after its entry ID.
        /// </summary>
        private readonly string mPictureStorageDir;
        /// <summary>
        /// Lower-cased category name mapped to the casing last seen, as of the previous
        /// UpdateGroups call. It is replaced wholesale on every call.
        /// </summary>
        private Dictionary<string, string> mCurrentGroupsMap = new Dictionary<string, string>();
        /// <summary>
        /// Keys of mCurrentGroupsMap as a list. UpdateGroups checks it to find categories that are
        /// new.
        /// </summary>
        private List<string> mCurrentGroupKeys = new List<string>();

        /// <summary>
        /// Gets the Outlook profiles.
        /// </summary>
        private static Collection<string> OutlookProfiles
        {
            get
            {
                // Builds a new Collection on each access, so Init's count check and indexing each
                // take their own copy.
                return new Collection<string>(OutlookContactDocumentSource.OutlookProfiles);
            }
        }

        /// <summary>
        /// Subscribing here reads ContactSource, which fetches the source from StartupService, so
        /// that service must already be set up when this object is constructed.
        /// </summary>
        public ContactFactoryOutlook(string appDataFolder)
        {
            mAppDataFolder = appDataFolder;
            // For an app data folder "D:\App" this gives "D:\App\Media\Images".
            mPictureStorageDir = Path.Combine(mAppDataFolder, @"Media\Images");
            ContactSource.DoExportSync += ContactSource_DoExportSync;
            ContactSource.DoImportSync += ContactSource_DoImportSync;
        }

        /// <summary>
        /// Returns the ContactDocumentFieldOrigin flag we use to find the Softphone field.
        /// 
        /// This is per the settings in the preferences database.
        /// </summary>
        public static ContactDocumentFieldMeta.ContactDocumentFieldOrigin SoftphoneFieldEnumVal
        {
            // Reads the preference on every access; updateDbContact(ContactDocument, DbContact)
            // reads it once for each field it visits.
            get
            {
                SettingBlock s = StartupService.Instance.MyPhoneService.MyPreferences.Settings;
                // The stored long is cast to int and used as a position in
                // Utilities.AddressableOutlookFields. GetSoftphoneField(int) turns that position
                // into a field-origin value.
                int idx = (int)s["preferences"]["outlook"]["softphonefield"].LongSetting;
                return GetSoftphoneField(idx);
            }
        }

        private DbContactSource ContactSource
        {
            get
            {
                // Fetched lazily on first use and kept for the life of this object.
                if (mContactSource == null)
                {
                    mContactSource = StartupService.Instance.MyPhoneService.MyContactService.getContactSource(ContactService.ContactFactorySourceEnum.Outlook);
                }
                return mContactSource;
            }
        }

        /// <summary>
        /// Initialize the Contact Source
        /// </summary>
        /// <param name="profile">Profile : as combobox index to know for which profile to load the contacts</param>
        /// <param name="password">The password to use to open the profile.</param>
        public bool Init(uint profile, string password)
        {
            // Returns false before creating anything if Outlook is absent or is not the default
            // mail client, so mBuilder stays null.
            if (!Utilities.IsOutlookInstalled || !Utilities.IsOutlookDefaultMailClient)
            {
                return false;
            }

            // Setup runs only the first time mBuilder is null. Later calls skip it and return true
            // without changing profile.
            if (mBuilder == null)
            {
                mDispatcher = new Dispatcher();

                // The index is stored compressed as ContactSearchIndex.xml in the app data folder
                // and is built from the Outlook contact document source.
                mBuilder = new ContactSearchIndexBuilder
                {
                    File = Path.Combine(mAppDataFolder, "ContactSearchIndex.xml"),
                    Source = new OutlookContactDocumentSource(),
                    Compress = true,
                    SynchronizeInvoke = mDispatcher
                };

                // Subscribed before Start so the first index update already reaches
                // OnIndexUpdated.
                mBuilder.Updated += OnIndexUpdated;

                string profileName;
                if (OutlookProfiles.Count > 0)
                {
                    // The profile argument is a position in the profile list. A value past the end
                    // makes the Collection indexer throw ArgumentOutOfRangeException.
                    profileName = OutlookProfiles[(int)profile];
                    //we've got the parameters, so begin the requests
                    mBuilder.Start(profileName, password, mPictureStorageDir);
                    // Start opens the named profile with the password and picture folder;
                    // TriggerUpdate then asks for the first index build, whose result arrives
                    // through OnIndexUpdated.
                    mBuilder.TriggerUpdate();

                    // DoSync is attached only here, so settings write-back happens only once a
                    // profile has been opened.
                    ContactSource.DoSync += ContactSource_DoSync;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stops the builder first and then closes its document source. mBuilder is left set, so a
        /// later Init call returns true without building again.
        /// </summary>
        public void Close()
        {
            if (mBuilder != null)
            {
                mBuilder.Stop();
                mBuilder.Source.Close();
            }
        }

        /// <summary>
        /// Searches the current index for the address with an empty first search argument. A match
        /// is turned into a DbContact only if its ID is in mContactCache, which means it has
        /// already been added to the contact source; the contact is looked up by the document's
        /// handle. Before Init the result is an empty collection.
        /// </summary>
        public Collection<DbContact> MatchContacts(string address, bool ignoreDomain)
        {
            Collection<DbContact> dbContacts = new Collection<DbContact>();
            if (mBuilder != null)
            {
                ContactDocumentMatchList documentsMatched = mBuilder.CurrentIndex.Search(string.Empty, address);

                foreach (ContactDocumentMatch documentMatched in documentsMatched)
                {
                    if (mContactCache.ContainsKey(documentMatched.Document.ID))
                    {
                        dbContacts.Add(ContactSource.getContact(documentMatched.Document.Handle));
                    }
                }
            }

            return dbContacts;
        }

        /// <summary>
        /// Runs on each index update. Deletions are handled first, then groups, then additions and
        /// changes, and each removed, changed or new contact adds one to the count. For example, 2
        /// removed, 1 changed and 3 new contacts report 6.
        /// </summary>
        private void OnIndexUpdated(object sender, EventArgs e)
        {
            ContactDocumentList contactDocs = mBuilder.CurrentIndex.Contacts;
            // A null contact list ends the pass before SyncStarted, so no completion is reported
            // for it.
            if (contactDocs == null)
            {
                return;
            }

            ContactSource.SyncStarted(false);
            int contactsUpdated = 0;

            // The out parameter replaces the 0 above with the number of contacts removed, and the
            // loop below adds to that figure.
            RemoveDeletedContacts(contactDocs, out contactsUpdated);
            UpdateGroups(contactDocs);

            foreach (ContactDocument document in contactDocs)
            {
                if (mContactCache.ContainsKey(document.ID))
                {
                    ContactDocument cachedDocument = mContactCache[document.ID];
                    // Only a changed signature causes the existing DbContact, found by handle, to
                    // be rewritten. Documents with the same signature are skipped.
                    if (cachedDocument.Signature != document.Signature)
                    {
                        DbContact dbContact = ContactSource.getContact(document.Handle);
                        updateDbContact(document, dbContact);
                        contactsUpdated += 1;
                    }
                }
                else
                {
                    //new contact that's never been seen before
                    mContactCache[document.ID] = document;
                    // A new document is cached by ID and then added to the source under its
                    // handle, so later passes treat it as known.
                    DbContact dbContact = getDbContact(document);

                    ContactSource.addContact(document.Handle, dbContact);
                    contactsUpdated += 1;
                }
            }
            // The first completed pass reports SYNC_COMPLETED and sets the flag. Every later pass
            // reports SHELL_NOTIFY_SYNC_UPLOAD_FINISHED.
            if (mInitialized)
            {
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED, contactsUpdated);
            }
            else
            {
                mInitialized = true;
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_COMPLETED, contactsUpdated);
            }
        }

        /// <summary>
        /// Saves local-only flags to settings rather than writing to Outlook. Dirty contacts have
        /// their presence-subscription and alert-list flags stored under their source handle.
        /// Replaced contacts lose their stored entry. The settings are saved once, and completion
        /// reports the number of cached contacts.
        /// </summary>
        private void ContactSource_DoSync()
        {
            ContactSource.SyncStarted(true);

                       // This is the collection that updateDbContact(ContactDocument, DbContact)
                       // reads from, so flags saved here reappear when the index next refreshes a
                       // contact.
                       ExtraContactCollection extraContacts = Properties.Settings.Default.OutlookContactDetails;
            foreach (DbContact dbc in ContactSource.Contacts)
            {
                if (dbc.DirtyStatus == DbContact.DirtyStatusEnum.CONTACT_DIRTY)
                {
                    extraContacts.SetIsPresenceSubscribed(dbc.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE), dbc.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED));
                    extraContacts.SetIsOnAlertList(dbc.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE), dbc.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST));
                    extraContacts.SetKeepOnAlertList(dbc.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE), dbc.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_KEEP_ON_ALERT_LIST));
                }
                else if (dbc.DirtyStatus == DbContact.DirtyStatusEnum.CONTACT_REPLACED)
                {
                    extraContacts.Remove(dbc.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE));
                }
            }
            Properties.Settings.Default.Save();
            ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SHELL_NOTIFY_SYNC_UPLOAD_FINISHED, mContactCache.Count);
        }

        #region import/export

        /// <summary>
        /// Handles only the OUTLOOK import format and returns at once for any other. The Outlook
        /// work runs on a separate thread while this handler returns straight away, and the result
        /// is reported later through SyncComplete.
        /// </summary>
        private void ContactSource_DoImportSync(ImportContactsCommandArg.FormatEnum format, String src, String extraParam, Boolean forcePresenceSubscription, Boolean forceNoPresenceSubscription, Boolean eraseExistingContacts)
        {
            try
            {
                if (format != ImportContactsCommandArg.FormatEnum.OUTLOOK)
                {
                    // This function only handles Outlook-format import sources,
                    // if we didn't ask for or otherwise know about,
                    // whatever the source is then simply don't claim to have
                    // handled it within the contact source
                    return;
                }

                // Captured on the calling thread so the worker thread can post its completion back
                // to it.
                System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                // Any exception inside the worker, including a null store, ends in
                // SYNC_IMPORT_FAILED with a count of 0.
                ThreadStart start = delegate {
                    try
                    {
                        // A new Outlook application object is created on the worker thread for
                        // each import.
                        Application ol = new Application();
                        NameSpace outlookNs = ol.GetNamespace("MAPI");

                        Store store = null;
                        // src may be either a store ID or a data file path; the first store
                        // matching either is used.
                        foreach (Store s in outlookNs.Stores)
                        {
                            if (src.Equals(s.StoreID) || (s.FilePath != null && src.Equals(s.FilePath)))
                            {
                                store = s;
                                break;
                            }
                        }

                        // Only an existing file is added to the profile. Any other unmatched src
                        // leaves store null, and the GetRootFolder call below then throws, which
                        // ends in the failure report.
                        if (store == null && File.Exists(src))
                        {
                            // if the source is a file and we didn't find an existing store for it, 
                            // add the file to the profile first
                            store = GetNewStore(src, outlookNs);
                        }

                        // The existing contacts go before the folders are read, as the contacts
                        // read join the source while they are.
                        if (eraseExistingContacts)
                        {
                            // Runs only after a store has been found or added, so when src matches
                            // nothing, the existing contacts are not erased.
                            Utilities.EraseExistingContacts(ContactSource);
                        }

                        int contactsImported = 0;
                        MAPIFolder rootFolder = store.GetRootFolder();
                        // extraParam is the display name of the softphone field. The walk starts
                        // at the store root and covers every subfolder.
                        CheckFolderForContacts(rootFolder, GetSoftphoneField(extraParam), forcePresenceSubscription, forceNoPresenceSubscription, out contactsImported);

                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_OPERATION_COMPLETED_SUCCESSFULLY, contactsImported);
                    }
                    catch (Exception)
                    {
                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0);
                    }
                };
                // The new thread is a foreground thread and is never joined; its outcome arrives
                // only through the posted completion.
                Thread t = new Thread(start);
                t.Start();
            }
            catch (Exception)
            {
                // Reached only if setup on the calling thread throws. In that case the failure is
                // reported directly instead of being posted.
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_IMPORT_FAILED, 0);
            }
        }

        /// <summary>
        /// Handles only the Outlook and OutlookField export formats and returns at once for others.
        /// It adds dest to the profile as a store, creates a contacts folder under its root and
        /// writes one Outlook contact for each contact in the source. The work runs on a separate
        /// thread.
        /// </summary>
        private void ContactSource_DoExportSync(ExportContactsCommandArg.FormatEnum format, String dest, String extraParam)
        {
            try
            {
                if (format != ExportContactsCommandArg.FormatEnum.Outlook && format != ExportContactsCommandArg.FormatEnum.OutlookField)
                {
                    // This function only handles Outlook-format import destinations,
                    // if we didn't ask for or otherwise know about, whatever
                    // the destination is then simply don't claim to have
                    // handled it within the contact source
                    return;
                }

                System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                ThreadStart start = delegate {
                    try
                    {
                        Application ol = new Application();
                        NameSpace outlookNs = ol.GetNamespace("MAPI");

                        // if the destination is a file, add the file to the profile first
                        Store store = GetNewStore(dest, outlookNs);
                        MAPIFolder folder = store.GetRootFolder();
                        // The new folder is named "Contacts" and typed as a contacts folder, so
                        // the created items default to contact items.
                        MAPIFolder contactsFolder = folder.Folders.Add("Contacts", OlDefaultFolders.olFolderContacts);

                        foreach (DbContact dbc in ContactSource.Contacts)
                        {
                            // The as cast yields null if the added item is not a ContactItem, and
                            // PopulateContactInfo would then throw into the failure path.
                            ContactItem contact = contactsFolder.Items.Add(OlItemType.olContactItem) as ContactItem;
                            PopulateContactInfo(contact, dbc, GetSoftphoneField(extraParam));
                        }
                        // The success count is the number of items in the new folder, not the
                        // number of contacts in the source.
                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_COMPLETED, contactsFolder.Items.Count);
                    }
                    catch (Exception)
                    {
                        // On failure the count reported is the total number of source contacts,
                        // whether or not any were written.
                        Utilities.PostSyncComplete(dispatcher, SyncComplete, DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count);
                    }
                };

                Thread t = new Thread(start);
                t.Start();
            }
            catch (Exception)
            {
                ContactSource.SyncComplete(DbContactSource.SyncStatusCodeEnum.SYNC_EXPORT_FAILED, ContactSource.Contacts.Count);
            }
        }

        /// <summary>
        /// Passed as the callback to Utilities.PostSyncComplete so the import and export workers
        /// can report through the contact source on the dispatcher thread.
        /// </summary>
        void SyncComplete(DbContactSource.SyncStatusCodeEnum status, int nContacts)
        {
            ContactSource.SyncComplete(status, nContacts);
        }

        /// <summary>
        /// Fills a DbContact from an Outlook item during import. Every non-null Outlook field
        /// becomes one address, after spaces are removed. Work, email, fax, home, mobile and other
        /// numbers are read in the same slot order that PopulateContactInfo writes them, so
        /// contacts exported and then imported keep their types.
        /// </summary>
        private void updateDbContact(ContactItem contactItem, DbContact contact, ContactDocumentFieldMeta.ContactDocumentFieldOrigin softphoneField)
        {
            if (contactItem.FirstName != null)
            {
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, contactItem.FirstName);
            }
            if (contactItem.LastName != null)
            {
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, contactItem.LastName);
            }
            if (contactItem.FullName != null)
            {
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, contactItem.FullName);
            }
            // Order matters in this list. The softphone step below retypes only the first address
            // whose text matches.
            List<DbContactAddress> dbAddresses = new List<DbContactAddress>();

            if (contactItem.IMAddress != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.IMAddress), DbContactAddress.CommunicationTypeEnum.TYPE_IM, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP));
            }
            if (contactItem.BusinessTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.BusinessTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK));
            }
            if (contactItem.Business2TelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.Business2TelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK));
            }
            if (contactItem.CompanyMainTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.CompanyMainTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK));
            }
            if (contactItem.AssistantTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.AssistantTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK));
            }
            if (contactItem.Email1Address != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.Email1Address), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL));
            }
            if (contactItem.Email2Address != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.Email2Address), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL));
            }
            if (contactItem.Email3Address != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.Email3Address), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL));
            }
            if (contactItem.HomeFaxNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.HomeFaxNumber), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX));
            }
            if (contactItem.BusinessFaxNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.BusinessFaxNumber), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX));
            }
            if (contactItem.OtherFaxNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.OtherFaxNumber), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX));
            }
            if (contactItem.HomeTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.HomeTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME));
            }
            if (contactItem.Home2TelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.Home2TelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME));
            }
            if (contactItem.MobileTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.MobileTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE));
            }
            if (contactItem.PagerNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.PagerNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE));
            }
            if (contactItem.CarTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.CarTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE));
            }
            if (contactItem.RadioTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.RadioTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE));
            }
            if (contactItem.OtherTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.OtherTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.PrimaryTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.PrimaryTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.CallbackTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.CallbackTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.ISDNNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.ISDNNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.TelexNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.TelexNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.TTYTDDTelephoneNumber != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.TTYTDDTelephoneNumber), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
            }
            if (contactItem.WebPage != null)
            {
                dbAddresses.Add(new DbContactAddress(RemoveSpaces(contactItem.WebPage), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL));
            }

            // The softphone value is read from whichever Outlook field softphoneField names. A
            // null result leaves every address with its ordinary type.
            string softphoneFieldValue = Utilities.GetSoftphoneField(contactItem, softphoneField);
            if (softphoneFieldValue != null)
            {  // overwrite user settable defaults for which field to use for softphone address with contact's softphone field if field exists for that contact
                foreach (DbContactAddress dbContactAddress in dbAddresses)
                {
                    // The match is exact against the space-stripped address. For example, a field
                    // holding "5551234" retypes the first address equal to "5551234" as SIP and
                    // leaves any later duplicate unchanged.
                    if (dbContactAddress.Address.Equals(softphoneFieldValue))
                    {
                        dbContactAddress.AddressType = DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP;
                        dbContactAddress.CommunicationType = DbContactAddress.CommunicationTypeEnum.TYPE_PHONE;
                        break;
                    }
                }              }

            // The address list replaces whatever the contact held before.
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(dbAddresses);

            if (contactItem.Categories != null)
            {
                // Categories are split on commas only and are not trimmed, so "A, B" gives the
                // groups "A" and " B". When Categories is null the contact's groups are not
                // changed.
                string[] categories = contactItem.Categories.Split(',');
                contact.Groups = new ReadOnlyCollection<string>(categories);
            }

            Attachments attachments = contactItem.Attachments;
            // Only an attachment named exactly ContactPicture.jpg is used. The search stops after
            // the first one, whether it saves or not.
            foreach (Attachment attachment in attachments)
            {
                if (attachment.FileName.Equals("ContactPicture.jpg"))
                {
                    try
                    {
                        // The file is named after the Outlook entry ID, so importing the same item
                        // again overwrites the same picture file.
                        string destFile = mPictureStorageDir + "\\" + contactItem.EntryID + ".jpg";
                        attachment.SaveAsFile(destFile);
                        contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE, destFile);
                        break;
                    }
                    catch { break; }
                }
            }
        }

        /// <summary>
        /// Reads contact items only from folders whose default item type is contact, but always
        /// recurses into every subfolder, and sums the counts. For example, a mail root with two
        /// contact subfolders holding 5 and 3 contacts reports 8.
        /// </summary>
        private void CheckFolderForContacts(MAPIFolder folder, ContactDocumentFieldMeta.ContactDocumentFieldOrigin softphoneField, Boolean forcePresenceSubscription, Boolean forceNoPresenceSubscription, out int contactsImported)
        {
            contactsImported = 0;
            if (folder.DefaultItemType == OlItemType.olContactItem)
            {
                foreach (object item in folder.Items)
                {
                    // Items of any other type in a contact folder, such as distribution lists, are
                    // skipped and not counted.
                    if (item is ContactItem)
                    {
                        DbContact dbc = new DbContact();
                        updateDbContact(item as ContactItem, dbc, softphoneField);
                        // When both force flags are set, forcePresenceSubscription wins. When
                        // neither is set, the flag keeps whatever default a new DbContact has.
                        if (forcePresenceSubscription)
                        {
                            dbc.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, true);
                        }
                        else if (forceNoPresenceSubscription)
                        {
                            dbc.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, false);
                        }
                        // A contact without an entry ID is added under a new GUID in "N" format,
                        // 32 hex digits without hyphens, so it cannot collide with an existing
                        // handle.
                        ContactSource.addContact((item as ContactItem).EntryID ?? Guid.NewGuid().ToString("N"), dbc);
                        contactsImported += 1;
                    }
                }
            }

            int contactsImportedForFolder = 0;
            // Each call writes its own out count, and the count from each subfolder is added to
            // this folder's total.
            foreach (MAPIFolder subfolder in folder.Folders)
            {
                contactsImportedForFolder = 0;
                CheckFolderForContacts(subfolder, softphoneField, forcePresenceSubscription, forceNoPresenceSubscription, out contactsImportedForFolder);
                contactsImported += contactsImportedForFolder;
            }
        }

        /// <summary>
        /// Adds the file to the profile, then looks for a store whose FilePath equals file exactly,
        /// with the same case. If several match, the last one is returned; if none match, the
        /// result is null.
        /// </summary>
        private static Store GetNewStore(string file, NameSpace outlookNs)
        {
            outlookNs.AddStore(file);
            Store newStore = null;
            foreach (Store s in outlookNs.Stores)
            {
                if (s != null && s.FilePath != null && s.FilePath.Equals(file))
                {
                    newStore = s;
                }
            }

            return newStore;
        }

        /// <summary>
        /// Writes one DbContact into a new Outlook contact item and saves it. Each address goes
        /// into the first still-empty Outlook slot for its type, in a fixed order. Addresses beyond
        /// the available slots are dropped; for example, a fifth work number has no slot left after
        /// Business, Business2, CompanyMain and Assistant.
        /// </summary>
        private void PopulateContactInfo(ContactItem contact, DbContact dbContact, ContactDocumentFieldMeta.ContactDocumentFieldOrigin softphoneField)
        {
            contact.FullName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY);
            contact.FirstName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME);
            contact.LastName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME);
            // A picture path of exactly "" is taken to mean no picture.
            if (dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE) != "")
            {
                contact.AddPicture(dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE));
            }

            foreach (DbContactAddress dbAddress in dbContact.Addresses)
            {
                string address = dbAddress.Address;
                switch (dbAddress.AddressType)
                {
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP: 
                     {
                      // Where a SIP address is written depends on softphoneField, which comes from
                      // the export's extraParam.
                      Utilities.PopulateSoftphoneField(address, contact, softphoneField);
                    }
                    break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP:
                        {
                            // IM has a single slot, so each later XMPP address overwrites the one
                            // before it.
                            contact.IMAddress = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK:
                        {
                            if (contact.BusinessTelephoneNumber == null)
                                contact.BusinessTelephoneNumber = address;
                            else if (contact.Business2TelephoneNumber == null)
                                contact.Business2TelephoneNumber = address;
                            else if (contact.CompanyMainTelephoneNumber == null)
                                contact.CompanyMainTelephoneNumber = address;
                            else if (contact.AssistantTelephoneNumber == null)
                                contact.AssistantTelephoneNumber = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL:
                        {
                            if (contact.Email1Address == null)
                                contact.Email1Address = address;
                            else if (contact.Email2Address == null)
                                contact.Email2Address = address;
                            else if (contact.Email3Address == null)
                                contact.Email3Address = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX:
                        {
                            if (contact.HomeFaxNumber == null)
                                contact.HomeFaxNumber = address;
                            else if (contact.BusinessFaxNumber == null)
                                contact.BusinessFaxNumber = address;
                            else if (contact.OtherFaxNumber == null)
                                contact.OtherFaxNumber = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME:
                        {
                            if (contact.HomeTelephoneNumber == null)
                                contact.HomeTelephoneNumber = address;
                            else if (contact.Home2TelephoneNumber == null)
                                contact.Home2TelephoneNumber = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE:
                        {
                            if (contact.MobileTelephoneNumber == null)
                                contact.MobileTelephoneNumber = address;
                            else if (contact.PagerNumber == null)
                                contact.PagerNumber = address;
                            else if (contact.CarTelephoneNumber == null)
                                contact.CarTelephoneNumber = address;
                            else if (contact.RadioTelephoneNumber == null)
                                contact.RadioTelephoneNumber = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER:
                        {
                            if (contact.OtherTelephoneNumber == null)
                                contact.OtherTelephoneNumber = address;
                            else if (contact.PrimaryTelephoneNumber == null)
                                contact.PrimaryTelephoneNumber = address;
                            else if (contact.CallbackTelephoneNumber == null)
                                contact.CallbackTelephoneNumber = address;
                            else if (contact.ISDNNumber == null)
                                contact.ISDNNumber = address;
                            else if (contact.TelexNumber == null)
                                contact.TelexNumber = address;
                            else if (contact.TTYTDDTelephoneNumber == null)
                                contact.TTYTDDTelephoneNumber = address;
                        } break;
                    case DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_URL:
                        {
                            if (contact.WebPage == null)
                                contact.WebPage = address;
                        } break;
                }
            }

            // Groups are joined with ", ", so the groups A and B become "A, B"; no groups gives an
            // empty Categories string.
            string categories = "";
            foreach (string group in dbContact.Groups)
            {
                if (categories != "")
                {
                    categories += ", ";
                }
                categories += group;
            }
            contact.Categories = categories;
            // Save is called only after every field is set, so the item is stored once with all
            // its values.
            contact.Save();
        }

        /// <summary>
        /// Returns the position of the first AddressableOutlookFields entry whose DisplayName
        /// equals the argument exactly. If nothing matches, idx stops at the last position. For
        /// example, with names A, B and C, "B" gives 1, while "Z" or a null argument gives 2. An
        /// empty field list leaves -1, which the indexer in GetSoftphoneField(int) rejects.
        /// </summary>
        private static ContactDocumentFieldMeta.ContactDocumentFieldOrigin GetSoftphoneField(string softphoneFieldForImportOrExport)
        {
            int idx = -1;
            foreach (ContactDocumentFieldMeta addressableOutlookField in Utilities.AddressableOutlookFields)
            {
                ++idx;
                if (addressableOutlookField.DisplayName.Equals(softphoneFieldForImportOrExport))
                {
                    break;
                }
            }
            return GetSoftphoneField(idx);
        }

        #endregion

        #region Private members

        /// <summary>
        /// Compares documents by ID alone, so a contact whose details changed still counts as
        /// present when deletions are checked.
        /// </summary>
        private class ContactDocumentComparer : IEqualityComparer<ContactDocument>
        {
            #region IEqualityComparer<ContactDocument> Members

            public bool Equals(ContactDocument x, ContactDocument y)
            {
                return (x.ID == y.ID);
            }

            public int GetHashCode(ContactDocument obj)
            {
                return obj.ID.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// Finds cached contacts whose ID no longer appears in the new index. They are collected
        /// with ToArray before any removal, because the cache dictionary cannot be changed while
        /// the query is still reading it. Each removed contact is dropped from the cache and the
        /// source, and adds one to the count. The check scans the new list once for each cached
        /// entry.
        /// </summary>
        private void RemoveDeletedContacts(IEnumerable<ContactDocument> contacts, out int contactsUpdated)
        {
            ContactDocument[] removedContacts = (from entry in mContactCache
                                                 where !contacts.Contains(entry.Value, new ContactDocumentComparer())
                                                 select entry.Value).ToArray();
            contactsUpdated = 0;
            foreach (ContactDocument removedContact in removedContacts)
            {
                mContactCache.Remove(removedContact.ID);
                ContactSource.removeContact(removedContact.Handle);
                ++contactsUpdated;
            }
        }

        /// <summary>
        /// Reconciles the source's groups with the union of every document's categories, ignoring
        /// case. Only new keys cause groups to be added, and only vanished keys cause removals; a
        /// change of case alone does neither. For example, a previous map of {sales: Sales} and new
        /// categories "SALES" and "Support" give added = [Support] and removed = [].
        /// </summary>
        private void UpdateGroups(IEnumerable<ContactDocument> contacts)
        {
            Dictionary<string, string> groupsMap = new Dictionary<string, string>();
            foreach (ContactDocument document in contacts)
            {
                foreach (string s in document.Categories)
                {
                    //Outlook is case insensitive but display case sensitive, so add lowercase entry
                    groupsMap[s.ToLower()] = s;
                }
            }
            List<string> groupKeys = new List<string>();
            foreach (KeyValuePair<string, string> entry in groupsMap)
            {
                groupKeys.Add(entry.Key);
            }

            string[] added = (from entry in groupsMap
                              where !mCurrentGroupKeys.Contains(entry.Key)
                              select entry.Value).ToArray();
            string[] removed = (from entry in mCurrentGroupsMap
                                where !groupKeys.Contains(entry.Key)
                                select entry.Value).ToArray();
            foreach (string s in added)
            {
                DbContactGroup newGrp = new DbContactGroup(s);
                ContactSource.addContactGroup(newGrp);
            }
            // Read once after additions, so groups added just above are in the list being searched
            // for removals.
            ReadOnlyCollection<DbContactGroup> sourceGroups = ContactSource.Groups;
            foreach (string s in removed)
            {
                foreach (DbContactGroup grp in sourceGroups)
                {
                    // The match ignores case. Only the first matching group is removed; remove is
                    // called on it before it is dropped from the source.
                    if (grp.OriginalName.ToLower().Equals(s.ToLower()))
                    {
                        grp.remove();
                        ContactSource.removeContactGroup(grp);
                        break;
                    }
                }
            }
            // Both fields are replaced only after the add and remove steps, so the next call
            // compares against this pass's categories.
            mCurrentGroupKeys = groupKeys;
            mCurrentGroupsMap = groupsMap;
        }

        /// <summary>
        /// Builds a fresh DbContact for a document seen for the first time.
        /// </summary>
        private DbContact getDbContact(ContactDocument document)
        {
            DbContact dbContact = new DbContact();
            updateDbContact(document, dbContact);
            return dbContact;
        }

        /// <summary>
        /// Fills a DbContact from an index document. The photo, if any, and the handle are set
        /// first. Each field is then checked against the configured softphone origin before its
        /// normal type, so the softphone field becomes a SIP phone address whatever its usual
        /// category. Origins not listed in the switch are ignored. The groups are the document's
        /// categories as given.
        /// </summary>
        private void updateDbContact(ContactDocument document, DbContact contact)
        {
            Collection<DbContactAddress> addresses = new Collection<DbContactAddress>();
            if (document.Photo != null)
            {
                contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_PICTURE, document.Photo);
            }
            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE, document.Handle);
            foreach (ContactDocumentField field in document.Fields)
            {
                // SoftphoneFieldEnumVal reads preferences again on each iteration, so a preference
                // change takes effect the next time a contact is updated.
                if (field.Origin.Equals(SoftphoneFieldEnumVal))
                {
                    addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_SIP));
                }
                else
                {
                    switch (field.Origin)
                    {
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.FirstName:
                            {
                            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, field.OriginalValue);
                            } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.LastName:
                            {
                            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, field.OriginalValue);
                            } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.DisplayName:
                            {
                            contact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, field.OriginalValue);
                            } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.BusinessPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Business2Phone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.CompanyPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.AssistantPhone:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_WORK));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.MobilePhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.PagerPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.CarPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.RadioPhone:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_MOBILE));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.HomePhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Home2Phone:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_HOME));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.HomeFax:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.OtherFax:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.BusinessFax:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_FAX));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Email:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Email2:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Email3:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_EMAIL));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.IMAddress:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_IM, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_XMPP));
                        } break;
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.OtherPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.PrimaryPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.CallbackPhone:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.ISDN:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Telex:
                        case ContactDocumentFieldMeta.ContactDocumentFieldOrigin.TTYTDD:
                        {
                            addresses.Add(new DbContactAddress(RemoveSpaces(field.OriginalValue), DbContactAddress.CommunicationTypeEnum.TYPE_PHONE, DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER));
                        } break;
                    }
                }
            }
            contact.Addresses = new ReadOnlyCollection<DbContactAddress>(addresses);
            contact.Groups = new ReadOnlyCollection<string>(document.Categories);
            // The three flags are looked up in settings under the document handle, the key
            // ContactSource_DoSync writes them under.
            ExtraContactCollection extraContacts = Properties.Settings.Default.OutlookContactDetails;
            contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, extraContacts.GetIsPresenceSubscribed(document.Handle));
            contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST, extraContacts.GetIsOnAlertList(document.Handle));
            contact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_KEEP_ON_ALERT_LIST, extraContacts.GetKeepOnAlertList(document.Handle));
        }

        /// <summary>
        /// Removes only the ordinary space character; for example, "555 123 4567" becomes
        /// "5551234567", while tabs and other whitespace stay. A null argument throws
        /// NullReferenceException.
        /// </summary>
        private static string RemoveSpaces(string str)
        {
            return str.Replace(" ", "");
        }

        /// <summary>
        /// Maps a position in AddressableOutlookFields to a field-origin value. It finds that
        /// field's position in the values of ContactDocumentField.OriginToPropertyTable and offsets
        /// it from the Outlook origin. For example, a field at table position 4 gives Outlook + 3,
        /// and position 0 gives Outlook - 1. This relies on the origin values after Outlook
        /// following the table order.
        /// </summary>
        private static ContactDocumentFieldMeta.ContactDocumentFieldOrigin GetSoftphoneField(int softphoneFieldIdx)
        {
            object softphoneFieldVal = Utilities.AddressableOutlookFields[softphoneFieldIdx];  // Field object from Metadata
            ContactDocumentFieldMeta[] allFields = new ContactDocumentFieldMeta[ContactDocumentField.OriginToPropertyTable.Values.Count];
            ContactDocumentField.OriginToPropertyTable.Values.CopyTo(allFields, 0);  // Convert to array
            // Array.IndexOf compares by reference or Equals and returns -1 when the field is
            // absent, which would give Outlook - 2.
            int softphoneFieldIdxBaseZero = Array.IndexOf(allFields, softphoneFieldVal);
            int originValue = softphoneFieldIdxBaseZero + (int)ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Outlook - 1;
            ContactDocumentFieldMeta.ContactDocumentFieldOrigin field = (ContactDocumentFieldMeta.ContactDocumentFieldOrigin)originValue;
            return field;
        }

        #endregion
    }
}
