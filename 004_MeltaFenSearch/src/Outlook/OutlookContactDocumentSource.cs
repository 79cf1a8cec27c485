/*
 * Indexes Outlook contacts through MAPI. Open creates the arena, advise sink and thread, then logs
 * on, opens each store in the session's stores table and registers the default store for change
 * notifications. GetContacts walks each store's folder tree depth-first and reads the contents of
 * folders whose container class is IPF.Contact. Each contents row becomes a ContactDocument that
 * PopulateContact fills from a shared static tag array before it is added. Notifications reach
 * OnSinkEventReceived, which triggers an index update, and Close stops the thread, cleans up the
 * arena and disposes the sink.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Interop = MeltaFen.InteropServices.MAPI;

namespace MeltaFen.Search.Outlook {
    [Untestable]
    public class OutlookContactDocumentSource : ContactDocumentSource {
        private Interop.IMAPIModule module;

        /// <summary>
        /// Folder where contact photos are written as .jpg files; Open creates it if it is missing.
        /// </summary>
        private string pictureStoreFolder;

        /// <summary>
        /// Profile-name cache shared by all instances; it is filled on the first successful read of
        /// OutlookProfiles and reused after that.
        /// </summary>
        private static List<string> profiles;

        private Interop.MAPIAdviseThread thread;
        private Interop.MAPIAdviseSink sink;
        private Interop.MAPIArena arena;
        private Interop.IMAPISession session;
        /// <summary>
        /// Holds each store Logon opened from the stores table; defaultStore is the one flagged as
        /// default and is the only store registered for notifications.
        /// </summary>
        private List<Interop.IMAPIStore> stores;
        private Interop.IMAPIStore defaultStore;

        const int LogonFlags = unchecked((int)0x80000038);
        const int QueryRowsBatchSize = 128;
        
        const int PR_IPM_FAVORITES_ENTRYID = 0x66300102;
        const int PR_IPM_PUBLIC_FOLDERS_ENTRYID = 0x66310102;
        /// <summary>
        /// Category given to a contact whose Keywords property has no value.
        /// </summary>
        const string UnClassified = "Ungrouped Contacts";

        /// <summary>
        /// Loads profile names lazily through a temporary arena. A failure returns a new empty list
        /// without caching it, so the next access tries again; the arena is cleaned up only when
        /// this call created it.
        /// </summary>
        public static List<string> OutlookProfiles {
            get {
                Interop.MAPIArena arena = null;
                try {
                    if (profiles == null) {
                        arena = new Interop.MAPIArena();
                        Interop.IMAPIModule module = arena.OpenModule();
                        profiles = new List<string>(module.GetProfiles());
                    }
                    return profiles;
                } catch { // this is awful I know but there is no other way to fix it
                    return new List<string>();
                } finally {
                    if (arena != null) arena.Cleanup();
                }
            }
        }

        /// <summary>
        /// Tags passed to GetProps for each contact: index 0 is the entry ID, 1–5 are names, 6–24
        /// are the 19 numbers, and 25–29 are placeholders that GetProperties overwrites in place
        /// with tags resolved per item.
        /// </summary>
        static readonly int[] contactPropertyTags = GetContactPropertyTags();

        private static int[] GetContactPropertyTags() {
            List<int> tags = new List<int>(32) {
                /* 0 - ID */  Interop.TAGS.PR_ENTRYID,

                /* 1 - Names */
                              /* PR_DISPLAY_NAME_W */ 0x3001001F,
                              /* PR_GIVEN_NAME_W */ 0x3A06001F,
                              /* PR_MIDDLE_NAME_W */ 0x3A44001F,
                              /* PR_SURNAME_W */ 0x3A11001F,
                              /* PR_COMPANY_NAME_W */ 0x3A16001F,

                /* 6 - Numbers */
                              /* PR_ASSISTANT_TELEPHONE_NUMBER_W */ 0x3A2E001F,
                              /* PR_BUSINESS_TELEPHONE_NUMBER_W */ 0x3A08001F,
                              /* PR_BUSINESS2_TELEPHONE_NUMBER_W */ 0x3A1B001F,
                              /* PR_BUSINESS_FAX_NUMBER_W */ 0x3A24001F,
                              /* PR_CALLBACK_TELEPHONE_NUMBER_W */ 0x3A02001F,
                              /* PR_CAR_TELEPHONE_NUMBER_W */ 0x3A1E001F,
                              /* PR_COMPANY_MAIN_PHONE_NUMBER_W */ 0x3A57001F,
                              /* PR_HOME_TELEPHONE_NUMBER_W */ 0x3A09001F,
                              /* PR_HOME2_TELEPHONE_NUMBER_W */ 0x3A2F001F,
                              /* PR_HOME_FAX_NUMBER_W */ 0x3A25001F,
                              /* PR_ISDN_NUMBER_W */ 0x3A2D001F,
                              /* PR_MOBILE_TELEPHONE_NUMBER_W */ 0x3A1C001F,
                              /* PR_OTHER_TELEPHONE_NUMBER_W */ 0x3A1F001F,
                              /* PR_PRIMARY_FAX_NUMBER_W */ 0x3A23001F,
                              /* PR_PAGER_TELEPHONE_NUMBER_W */ 0x3A21001F,
                              /* PR_PRIMARY_TELEPHONE_NUMBER_W */ 0x3A1A001F,
                              /* PR_RADIO_TELEPHONE_NUMBER_W */ 0x3A1D001F,
                              /* PR_TELEX_NUMBER_W */ 0x3A2C001F,
                              /* PR_TTYTDD_PHONE_NUMBER_W */ 0x3A4B001F,

                /* 25 - Named properties, resolved per item */
                              1, 1, 1, 1, 1
                             };

            return tags.ToArray();
        }

        /// <summary>
        /// Lists the named properties whose resolved tags fill the last five slots of
        /// contactPropertyTags, in this order. The first four are read as addresses or numbers and
        /// Keywords, last, as categories. The count must equal the number of placeholders, or
        /// Array.Copy would overwrite number slots.
        /// </summary>
        private static Interop.MAPIPropertyName[] GetContactPropertyNames() {
            Guid PSETID_Address = new Guid("00062004-0000-0000-C000-000000000046");
            Guid PS_PUBLIC_STRINGS = new Guid("{00020329-0000-0000-C000-000000000046}");

            List<Interop.MAPIPropertyName> names = new List<Interop.MAPIPropertyName> {
                new Interop.MAPIPropertyName(/* PT_UNICODE */ 0x001F, PSETID_Address, 32900),
                new Interop.MAPIPropertyName(/* PT_UNICODE */ 0x001F, PSETID_Address, 32916),
                new Interop.MAPIPropertyName(/* PT_UNICODE */ 0x001F, PSETID_Address, 32932),
                new Interop.MAPIPropertyName(/* PT_UNICODE */ 0x001F, PSETID_Address, 32866),
                new Interop.MAPIPropertyName(/* PT_MV_STRING8 */ 0x101E, PS_PUBLIC_STRINGS, "Keywords"),
            };

            return names.ToArray();
        }

        /// <summary>
        /// The origin is Outlook plus the tag index, e.g. index 3 yields the enum value three above
        /// Outlook.
        /// </summary>
        public static ContactDocumentFieldMeta.ContactDocumentFieldOrigin GetOrigin(int index) {
            return (ContactDocumentFieldMeta.ContactDocumentFieldOrigin)((int)ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Outlook + index);
        }

        /// <summary>
        /// Opens the entry and compares its container class with IPF.Contact. A null id, or an
        /// entry that is not a container, gives false; MAPI errors from OpenEntry or GetProps reach
        /// the caller.
        /// </summary>
        private bool IsContactFolder(byte[] id) {
            const string ContactType = "IPF.Contact";

            if (id != null) {
                using (Interop.IMAPIObject obj = session.OpenEntry(id, 0)) {
                    Interop.IMAPIContainer container = obj as Interop.IMAPIContainer;
                    if (container != null) {
                        int[] tags = new int[] { /* PR_CONTAINER_CLASS_W */ 0x3613001F };

                        Interop.IMAPIPropertySet pset = container.GetProps(tags, 0);
                        
                        string class_id = (string)pset[0].Value;
                        if (class_id == ContactType) {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private void OnSinkEventReceived(Interop.MAPIAdviseSink theSink,
            Interop.MAPIEventArgs e) {
            try {
                // Determine if the data in the contact folder has been modified and
                // therefore we need to rebuild the index of contact entries
                if (e.ObjectType == /* MAPI_MESSAGE */ 5) {
                    // A moved message also carries its old parent, so moving a contact out of a
                    // contact folder triggers an update too.
                    if (IsContactFolder(e.ParentEntryID) || IsContactFolder(e.OldParentEntryID)) {
                        TriggerUpdate();
                    }
                }

                // Folder and distribution-list events trigger an update without any check of the
                // folder class.
                if (e.ObjectType == /* MAPI_FOLDER */ 3 ||
                    e.ObjectType == /* MAPI_DISTLIST */ 8) {
                    TriggerUpdate();
                }
            } catch (Interop.MAPIException ex) {
                // Errors are handed to HandleException instead of escaping from the notification
                // callback.
                HandleException(ex);
            } catch (IndexException ex) {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Builds one document per contents-table row. The ID is base64(store key) + ":" +
        /// base64(record key), the same format GetContactKeyForIndex returns. Handle keeps the
        /// base64 entry ID that PopulateContact uses to reopen the item.
        /// </summary>
        private void ProcessItems(Interop.IMAPITable table, string folder) {
            int[] tags = new int[] { Interop.TAGS.PR_ENTRYID,
                                    /* PR_STORE_RECORD_KEY */ 0x0FFA0102,
                                    /* PR_RECORD_KEY */ 0x0FF90102,
                                    /* PR_LAST_MODIFICATION_TIME */ 0x30080040,
                                    /* PR_CHANGE_KEY */ 0x65E20102 };

            table.SetColumns(tags, Interop.MAPIConstants.SetColumnsOptions.None);

            foreach (Interop.IMAPIPropertySet props in Interop.MAPITools.QueryRows(table, QueryRowsBatchSize)) {
                // Yield to other threads
                Yield();
                byte[] id = (byte[])props[0].Value;
                byte[] storeKey = (byte[])props[1].Value;
                byte[] recordKey = (byte[])props[2].Value;
                DateTime? lastModified = (DateTime?)props[3].Value;
                byte[] changeKey = (byte[])(props[4].Value);

                // Rows lacking the entry ID or either key are skipped; a missing modification time
                // or change key still yields a document, whose signature is built from the null
                // values.
                if (id != null && storeKey != null && recordKey != null) {
                    ContactDocument cdoc = new ContactDocument();
                    cdoc.ID = Interop.MAPITools.BytesToBase64(storeKey) +
                                        ":" +
                                        Interop.MAPITools.BytesToBase64(recordKey);
                    cdoc.Handle = Interop.MAPITools.BytesToBase64(id);
                    cdoc.Signature = Interop.MAPITools.MakeSignature(lastModified, changeKey);
                    cdoc.Folder = folder;
                    // PopulateContact runs before Add, and on a MAPI error it marks the document
                    // Deleted instead of filling it.
                    PopulateContact(cdoc);

                    Add(cdoc);
                }
            }
        }

        /// <summary>
        /// Recurses into each child folder listed in a hierarchy table.
        /// </summary>
        private void ProcessFolders(Interop.IMAPITable table) {
            int[] tags = new int[] { Interop.TAGS.PR_ENTRYID };
            table.SetColumns(tags, Interop.MAPIConstants.SetColumnsOptions.None);

            foreach (Interop.IMAPIPropertySet props in Interop.MAPITools.QueryRows(table, QueryRowsBatchSize)) {
                byte[] id = (byte[])props[0].Value;
                ProcessFolder(id);
            }
        }

        /// <summary>
        /// Child folders are processed before this folder's own contents. The two try blocks are
        /// separate, so a failure while reading the hierarchy does not stop the contents from being
        /// read, and the reverse.
        /// </summary>
        private void ProcessFolder(Interop.IMAPIContainer cont) {
            try {
                using (Interop.IMAPITable table = cont.GetHierarchyTable(0)) {
                    ProcessFolders(table);
                }
            } catch (Interop.MAPIException ex) {
                HandleException(ex);
            }

            try {
                // Very specific order, very specific values passed in
                // Don't assume all these properties exist as next we process the items within the folder
                // once we know we are dealing with a contact folder
                int[] tags = new int[] { /* PR_CONTAINER_CLASS_W */ 0x3613001F, 
                                         /* PR_DISPLAY_NAME_W */ 0x3001001F,
                                         Interop.TAGS.PR_ENTRYID,
                                         /* PR_PARENT_ENTRYID */ 0x0E090102 };
                      
                // Only indexes 0 and 1 are used; the display name becomes the Folder of each
                // document found here.
                Interop.IMAPIPropertySet pset = cont.GetProps(tags, 0);
                string class_id = (string)pset[0].Value;
                if (class_id == "IPF.Contact") {
                    string folder = (string)pset[1].Value;
                    using (Interop.IMAPITable table = cont.GetContentsTable(0)) {
                        ProcessItems(table, folder);
                    }
                }                
            } catch (Interop.MAPIException ex) {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Processes the entry only if it opens as a container; open failures are reported and the
        /// walk continues with the caller's next folder.
        /// </summary>
        private void ProcessFolder(byte[] folder_id) {
            try {
                using (Interop.IMAPIObject obj = session.OpenEntry(folder_id, 0)) {
                    Interop.IMAPIContainer container = obj as Interop.IMAPIContainer;
                    if (container != null) {
                        ProcessFolder(container);
                    }
                }
            } catch (Interop.MAPIException ex) {
                HandleException(ex);
            }

        }

        /// <summary>
        /// The default store is walked from its IPM subtree. Other stores are walked from their
        /// favorites folder, and only when both the favorites and the public-folder entry IDs are
        /// present.
        /// </summary>
        private void ProcessStore(Interop.IMAPIItem store) {
            int[] tags = new int[] { /* PR_IPM_SUBTREE_ENTRYID */ 0x35E00102,
                                     PR_IPM_FAVORITES_ENTRYID,
                                     PR_IPM_PUBLIC_FOLDERS_ENTRYID };

            Interop.IMAPIPropertySet pset = store.GetProps(tags, 0);

            if (store == defaultStore) {
                byte[] subtree = (byte[])pset[0].Value;
                if (subtree != null) {
                    ProcessFolder(subtree);
                }
            } else {
                byte[] favourites = (byte[])pset[1].Value;
                byte[] public_folders = (byte[])pset[2].Value;
                
                if (favourites != null && public_folders != null) {
                    ProcessFolder(favourites);
                }
            }
        }

        private void ProcessStores() {
            foreach (Interop.IMAPIStore store in stores) {
                ProcessStore(store);
            }
        }

        /// <summary>
        /// Depends on the arena and sink that Open creates. Registers the sink on the default store
        /// for create, delete, modify, move and copy events, which arrive at OnSinkEventReceived.
        /// </summary>
        private void Logon(string profile, string password) {
            module = arena.OpenModule();
            module.Initialize(0, 1);

            session = module.LogonEx(profile, password, LogonFlags);

            using (Interop.IMAPITable table = session.GetStoresTable(0)) {
                int[] tags = new int[] { Interop.TAGS.PR_ENTRYID,
                                        /* PR_DEFAULT_STORE */ 0x3400000B };
                table.SetColumns(tags, Interop.MAPIConstants.SetColumnsOptions.None);

                // A new list is made on each logon, so it holds only the stores from this logon.
                stores = new List<Interop.IMAPIStore>();

                foreach (Interop.IMAPIPropertySet props in Interop.MAPITools.QueryRows(table, QueryRowsBatchSize)) {
                    byte[] entry_id = (byte[])props[0].Value;
                    bool isDefaultStore = (bool)props[1].Value;

                    Interop.IMAPIStore store = session.OpenStore(entry_id,
                                                                /* MAPI_BEST_ACCESS */ 0x00000010);                    
                    stores.Add(store);

                    if (isDefaultStore) {
                        defaultStore = store;

                        // Register with store change notifications. We need these to
                        // keep the index up to date with user changes
                        arena.Advise(store,
                                     null,
                                     /* fnevObjectCreated */ 0x00000004 |
                                     /* fnevObjectDeleted */ 0x00000008 |
                                     /* fnevObjectModified */ 0x00000010 |
                                     /* fnevObjectMoved */ 0x00000020 |
                                     /* fnevObjectCopied */ 0x00000040,
                                     sink);
                    }
                }
            }
        }

        /// <summary>
        /// The handler is attached before Logon because Logon registers the sink. If Logon throws a
        /// MAPIException, Close runs in the finally and the error leaves as CriticalIndexException,
        /// with resources already released.
        /// </summary>
        public override void Open(string profile, string password, string pictureFolder) {
            thread = new Interop.MAPIAdviseThread();
            sink = new Interop.MAPIAdviseSink();
            arena = new Interop.MAPIArena();

            this.pictureStoreFolder = pictureFolder;
            // Created before logon so GetContactPicture has a directory to write into.
            if (!Directory.Exists(this.pictureStoreFolder)) {
                Directory.CreateDirectory(this.pictureStoreFolder);
            }


            sink.EventReceived += OnSinkEventReceived;

            try {
                Logon(profile, password);
            } catch (Interop.MAPIException ex) {
                try {
                    throw new CriticalIndexException(ex);
                } finally {
                    Close();
                }
            }
        }

        /// <summary>
        /// Each step checks for null, so Close also runs after an Open that failed partway. The
        /// thread is stopped first, then the arena, then the sink.
        /// </summary>
        public override void Close() {
            
            // The iterator might be active when we get the close call
            // so force it to shutdown and wait for that to happen
            // before we proceed
            if (thread != null) {
                thread.Shutdown(true);
            }

            if (arena != null) {
                arena.Cleanup();
            } // Calls session Logoff/Release

            if (sink != null) {
                sink.Dispose();
            } // No More Notifications
        }
        
        /// <summary>
        /// Results arrive through Add calls made in ProcessItems, not through a return value.
        /// </summary>
        public override void GetContacts() {
            ProcessStores();
        }

        /// <summary>
        /// Reopens the item from its base64 handle and fills the document in a fixed order. Names
        /// end at index 6, addresses and numbers continue from there, and the index they return
        /// points at Keywords. The photo comes after the names because its file name is taken from
        /// Names[0].
        /// </summary>
        public override void PopulateContact(ContactDocument cdoc) {
            Yield();

            try {
                byte[] id = Interop.MAPITools.Base64ToBytes(cdoc.Handle);

                using (Interop.IMAPIObject obj = session.OpenEntry(id, 0)) {
                    Interop.IMAPIItem item = obj as Interop.IMAPIItem;
                    if (item != null) {                        
                        Interop.IMAPIPropertySet pset = GetProperties(item);

                        GetId(cdoc, pset);

                        int i = GetContactNames(cdoc, pset);                        

                        i = GetContactAddresses(cdoc, pset, i);

                        GetContactPicture(item, cdoc, this.pictureStoreFolder);

                        GetCategories(cdoc, pset, i);
                    }
                }
            } catch (Interop.MAPIException ex) {
                // Mark for deletion and don't populate - index is out of date
                cdoc.Deleted = true;
                HandleException(ex);
            }
        }
        /// <summary>
        /// Replaces the categories with the Keywords values; an item without them gets the single
        /// category "Ungrouped Contacts".
        /// </summary>
        private static void GetCategories(Document<ContactDocument> cdoc, Interop.IMAPIPropertySet pset, int index) {
            cdoc.Categories.Clear();
            string[] values = (string[])pset[index].Value;
            if (values != null) {
                foreach (string value in values) {
                    cdoc.Categories.Add(value);                    
                }
            }
            else {
                cdoc.Categories.Add(UnClassified);                
            }
        }

        /// <summary>
        /// Resolves the five named properties for this item and copies their tags over slots 25–29
        /// of the shared array. It then fetches all 30 properties in one GetProps call.
        /// </summary>
        private static Interop.IMAPIPropertySet GetProperties(Interop.IMAPIItem item) {        
            int[] namedTags = item.GetTags(contactPropertyNames, 0);            
            Array.Copy(namedTags,                              
                       0,                             
                       contactPropertyTags,                              
                       contactPropertyTags.Length - namedTags.Length, 
                       namedTags.Length);

            return item.GetProps(contactPropertyTags, 0);              
        }

        private static void GetId(Document<ContactDocument> cdoc,
                                  Interop.IMAPIPropertySet pset) {
            byte[] id = (byte[])pset[0].Value;
            cdoc.Handle = Interop.MAPITools.BytesToBase64(id);
        }        

        /// <summary>
        /// Both static arrays are read only inside method calls, so declaring this one after
        /// contactPropertyTags does not affect initialization.
        /// </summary>
        private static readonly Interop.MAPIPropertyName[] contactPropertyNames = GetContactPropertyNames();

        /// <summary>
        /// Runs from i up to, but not including, the last property. With 30 values this covers
        /// indexes 6–28, which are the 19 numbers and the four address named properties, and it
        /// returns 29, the Keywords slot. Each tag is passed as eight hex digits, e.g. 0x3A1C001F
        /// becomes "3A1C001F".
        /// </summary>
        private static int GetContactAddresses(ContactDocument cdoc,
                                               Interop.IMAPIPropertySet pset,
                                               int i)
        {
            cdoc.Addresses.Clear();
            cdoc.Numbers.Clear();

            for (int n = pset.Count; i < n - 1; ++i) {
                ContactTools.AddAddressOrNumber(cdoc, contactPropertyTags[i].ToString("X8"), GetOrigin(i), (string)pset[i].Value);
            }

            return i;
        }

        /// <summary>
        /// Reads slots 1–5 (display, given, middle, surname, company) and returns 6, the first
        /// number slot.
        /// </summary>
        private static int GetContactNames(ContactDocument cdoc,
            Interop.IMAPIPropertySet pset) {
            int i;
            // Start at 1 because 0 is the ID property
            for (i = 1; i < 6; ++i) {
                ContactTools.AddName(cdoc, contactPropertyTags[i].ToString("X8"), GetOrigin(i), (string)pset[i].Value);
            }
            return i;
        }

        /// <summary>
        /// Writes each attachment flagged as a contact photo to pictureDir/&lt;Names[0]
        /// value&gt;.jpg and points Photo at that file; if there are several photos, the last one
        /// written wins. Any exception is swallowed, which leaves Photo unchanged.
        /// </summary>
        private static void GetContactPicture(Interop.IMAPIObject obj, ContactDocument cdoc, string pictureDir) {
            try {
                Interop.IMAPIMessage msg = obj as Interop.IMAPIMessage;

                if (msg != null) {
                    using (Interop.IMAPITable attachTable = msg.GetAttachmentTable(0)) {
                    int[] tags = new int[] { /* PR_ATTACHMENT_CONTACTPHOTO */ 0x7FFF000B,
                                             /* PR_ATTACH_DATA_BIN */ 0x37010102 };
                    attachTable.SetColumns(tags, 0);

                    if (attachTable.GetRowCount(0) > 0) {
                        foreach (Interop.IMAPIPropertySet props in Interop.MAPITools.QueryRows(attachTable, QueryRowsBatchSize)) {
                            bool isContactPhoto = (bool)(props[0].Value);
                            if (isContactPhoto) {
                                // Save image data and set path dir
                                string sFilePath = Path.Combine(pictureDir, cdoc.Names[0].OriginalValue) + ".jpg";
                                // Skips the photo when a name such as one containing "..\" would
                                // resolve outside the picture folder.
                                if (!IsInsideFolder(pictureDir, sFilePath)) {
                                    continue;
                                }
                                using (FileStream fs = new FileStream(sFilePath, FileMode.Create)) {
                                    using (BinaryWriter writer = new BinaryWriter(fs)) {
                                        byte[] data = (byte[])(props[1].Value);
                                        writer.Write(data);
                                    }
                                }
                                cdoc.Photo = sFilePath;
                            }
                        }
                    }                
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Compares full paths case-insensitively after adding a trailing separator to the root.
        /// With folder C:\pics, C:\pics2\a.jpg is rejected and C:\pics\a.jpg is accepted; a null or
        /// empty folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path) {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the store:record key for a base64 entry ID, or an empty string when the entry is
        /// not an item, a key is missing, or MAPI throws.
        /// </summary>
        public override string GetContactKeyForIndex(string contactId) {
            string contactKey = string.Empty;

            Yield();

            try {
                byte[] id = Interop.MAPITools.Base64ToBytes(contactId);

                using (Interop.IMAPIObject obj = session.OpenEntry(id, 0)) {
                    Interop.IMAPIItem item = obj as Interop.IMAPIItem;
                    if (item != null) {
                        int[] tags = new int[] { /* PR_STORE_RECORD_KEY */ 0x0FFA0102,
                                                 /* PR_RECORD_KEY */ 0x0FF90102 };

                        Interop.IMAPIPropertySet keys = item.GetProps(tags, 0);

                        byte[] storeKey = (byte[])keys[0].Value;
                        byte[] recordKey = (byte[])keys[1].Value;
                        if (storeKey != null && recordKey != null) {
                            contactKey = Interop.MAPITools.BytesToBase64(storeKey) +
                                        ":" +
                                        Interop.MAPITools.BytesToBase64(recordKey);
                        }
                    }
                }
            } catch (Interop.MAPIException) {
                // Do nothing
            }

            return contactKey;
        }
    }
}
