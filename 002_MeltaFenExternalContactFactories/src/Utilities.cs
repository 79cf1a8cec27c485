using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using kudu;
using MeltaFen.Search;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// What the contact factories share: whether Outlook is there, erasing a source's contacts, and
    /// the Outlook field that holds a contact's softphone address.
    /// </summary>
    public static class Utilities
    {
        private static ReadOnlyCollection<ContactDocumentFieldMeta> mAddressableOutlookFields;

        /// <summary>
        /// True when Outlook's application object is registered.
        /// </summary>
        public static bool IsOutlookInstalled
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CLSID"))
                {
                    return key != null;
                }
            }
        }

        /// <summary>
        /// True when Outlook is the mail client: the user's choice first, else the machine's.
        /// </summary>
        public static bool IsOutlookDefaultMailClient
        {
            get
            {
                string client = GetDefaultValue(Registry.CurrentUser, @"Software\Clients\Mail");
                if (string.IsNullOrEmpty(client))
                {
                    client = GetDefaultValue(Registry.LocalMachine, @"Software\Clients\Mail");
                }
                return "Microsoft Outlook".Equals(client, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Outlook's major version ("12" for Outlook 2007), as the version its application object
        /// is registered under names it; "0" when no version is registered.
        /// </summary>
        public static string GetOutlookVersion()
        {
            // The current version is registered as "Outlook.Application.<major version>".
            string current = GetDefaultValue(Registry.ClassesRoot, @"Outlook.Application\CurVer");
            int major;
            if (current == null || !int.TryParse(current.Substring(current.LastIndexOf('.') + 1), NumberStyles.None, CultureInfo.InvariantCulture, out major))
            {
                return "0";
            }
            return major.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The stores open in Outlook's profile, by store ID: each value holds the store ID, the
        /// store's file (null for the profile's own store) and the name Outlook shows for it. The
        /// store ID is what an Outlook import takes as its source.
        /// </summary>
        public static Dictionary<string, string[]> OutlookStores
        {
            get
            {
                Dictionary<string, string[]> stores = new Dictionary<string, string[]>();
                NameSpace outlookNs = new Application().GetNamespace("MAPI");
                foreach (Store store in outlookNs.Stores)
                {
                    stores[store.StoreID] = new string[] { store.StoreID, store.FilePath, store.DisplayName };
                }
                return stores;
            }
        }

        /// <summary>
        /// The Outlook fields that hold an address (phones, faxes, e-mail, IM), in the order of
        /// ContactDocumentField.OriginToPropertyTable; the softphone field setting is a position in
        /// this list.
        /// </summary>
        public static ReadOnlyCollection<ContactDocumentFieldMeta> AddressableOutlookFields
        {
            get
            {
                if (mAddressableOutlookFields == null)
                {
                    List<ContactDocumentFieldMeta> fields = new List<ContactDocumentFieldMeta>();
                    foreach (ContactDocumentFieldMeta meta in ContactDocumentField.OriginToPropertyTable.Values)
                    {
                        if (meta.IsAddress)
                        {
                            fields.Add(meta);
                        }
                    }
                    mAddressableOutlookFields = new ReadOnlyCollection<ContactDocumentFieldMeta>(fields);
                }
                return mAddressableOutlookFields;
            }
        }

        /// <summary>
        /// The source takes the contacts read, each under a handle of its own.
        /// </summary>
        internal static void AddContacts(DbContactSource source, IEnumerable<DbContact> contacts)
        {
            foreach (DbContact contact in contacts)
            {
                source.addContact(Guid.NewGuid().ToString("N"), contact);
            }
        }

        /// <summary>
        /// Has the dispatcher's thread run the source's sync completion. It is posted rather than
        /// waited for: a form Mono's dispatcher also runs.
        /// </summary>
        internal static void PostSyncComplete(System.Windows.Threading.Dispatcher dispatcher, System.Action<DbContactSource.SyncStatusCodeEnum, int> syncComplete,
            DbContactSource.SyncStatusCodeEnum status, int count)
        {
            dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(() => syncComplete(status, count)));
        }

        /// <summary>
        /// Removes every contact the source holds.
        /// </summary>
        public static void EraseExistingContacts(DbContactSource source)
        {
            foreach (DbContact contact in source.Contacts)
            {
                source.removeContact(contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE));
            }
        }

        /// <summary>
        /// The source's contacts that hold the address, found as the Outlook factory finds its
        /// own: through a contact search index over their addresses, which matches an address by
        /// its user part (scheme, domain and case aside) and a phone number by its digits.
        /// </summary>
        internal static Collection<DbContact> MatchContacts(DbContactSource source, string address)
        {
            ContactSearchIndex index = new ContactSearchIndex();
            foreach (DbContact contact in source.Contacts)
            {
                string handle = contact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE);
                ContactDocument document = new ContactDocument { ID = handle, Handle = handle };
                for (int i = 0; i < contact.Addresses.Count; i++)
                {
                    ContactTools.AddAddressOrNumber(document, i.ToString(CultureInfo.InvariantCulture), ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, contact.Addresses[i].Address);
                }
                index.Contacts.Add(document);
            }
            // The index searches sorted lists, as the index builder leaves them.
            index.Contacts.Sort();
            foreach (ContactDocument document in index.Contacts)
            {
                index.Inspect(document);
            }
            index.Names.Sort();
            index.Addresses.Sort();
            index.Numbers.Sort();

            Collection<DbContact> contacts = new Collection<DbContact>();
            foreach (ContactDocumentMatch match in index.Search(string.Empty, address))
            {
                contacts.Add(source.getContact(match.Document.Handle));
            }
            return contacts;
        }

        /// <summary>
        /// The contact's value in the given Outlook field, without spaces; null when the field is
        /// empty or is no contact item field.
        /// </summary>
        public static string GetSoftphoneField(ContactItem contact, ContactDocumentFieldMeta.ContactDocumentFieldOrigin field)
        {
            string property = ContactDocumentField.OriginToContactItemProperty(field);
            if (property == string.Empty)
            {
                return null;
            }
            string value = (string)contact.GetType().InvokeMember(property, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, contact, null);
            return value == null ? null : value.Replace(" ", "");
        }

        /// <summary>
        /// Puts the address into the given Outlook field of the contact.
        /// </summary>
        public static void PopulateSoftphoneField(string address, ContactItem contact, ContactDocumentFieldMeta.ContactDocumentFieldOrigin field)
        {
            string property = ContactDocumentField.OriginToContactItemProperty(field);
            if (property == string.Empty)
            {
                return;
            }
            contact.GetType().InvokeMember(property, BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance, null, contact, new object[] { address });
        }

        private static string GetDefaultValue(RegistryKey root, string path)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(null) as string;
            }
        }
    }
}
