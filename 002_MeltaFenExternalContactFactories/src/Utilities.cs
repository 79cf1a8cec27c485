using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
