using System;
using System.Collections.Generic;
using System.Diagnostics;
using MeltaFen.ExternalContactFactories;
using Kudu.Dialogs;
using OutlookInterop = Microsoft.Office.Interop.Outlook;

namespace Kudu.Utils
{
    /// <summary>
    /// Creates and updates contacts in the contacts folder of the user's Outlook profile and opens
    /// them in Outlook's contact form, for users whose contacts are kept in Outlook. An Outlook
    /// that cannot be reached is reported to the user.
    /// </summary>
    public static class Outlook
    {
        public static void DisplayContact(string id)
        {
            try
            {
                OutlookInterop.ContactItem contact = FindContact(id);
                if (contact == null)
                {
                    ShowError();
                    return;
                }
                Display(contact);
            }
            catch (Exception)
            {
                ShowError();
            }
        }

        public static void NewContact(string name, string phone, string sip, List<string> groups)
        {
            NewContact(name, "", sip, phone, "", "", "", groups);
        }

        /// <summary>
        /// Saves a new contact with the name, addresses and groups given (empty ones are left
        /// out) and opens it for the user to complete.
        /// </summary>
        public static void NewContact(string name, string jabber, string sip, string work, string email, string fax, string mobile, List<string> groups)
        {
            try
            {
                OutlookInterop.MAPIFolder folder = FindContactsFolder();
                if (folder == null)
                {
                    ShowError();
                    return;
                }

                OutlookInterop.ContactItem contact = (OutlookInterop.ContactItem)folder.Items.Add(OutlookInterop.OlItemType.olContactItem);
                contact.FullName = name;
                SetAddresses(contact, jabber, sip, work, email, fax, mobile);
                contact.Categories = string.Join(", ", groups.ToArray());
                contact.Save();
                Display(contact);
            }
            catch (Exception)
            {
                ShowError();
            }
        }

        public static void UpdateContact(string id, string phone, string sip)
        {
            UpdateContact(id, "", sip, phone, "", "", "");
        }

        /// <summary>
        /// Writes the addresses given (empty ones leave the contact's as they are) into the
        /// contact and opens it.
        /// </summary>
        public static void UpdateContact(string id, string jabber, string sip, string work, string email, string fax, string mobile)
        {
            try
            {
                OutlookInterop.ContactItem contact = FindContact(id);
                if (contact == null)
                {
                    ShowError();
                    return;
                }
                SetAddresses(contact, jabber, sip, work, email, fax, mobile);
                contact.Save();
                Display(contact);
            }
            catch (Exception)
            {
                ShowError();
            }
        }

        private static void SetAddresses(OutlookInterop.ContactItem contact, string jabber, string sip, string work, string email, string fax, string mobile)
        {
            if (!string.IsNullOrEmpty(jabber))
            {
                contact.IMAddress = jabber;
            }
            if (!string.IsNullOrEmpty(sip))
            {
                Utilities.PopulateSoftphoneField(sip, contact, ContactFactoryOutlook.SoftphoneFieldEnumVal);
            }
            if (!string.IsNullOrEmpty(work))
            {
                contact.BusinessTelephoneNumber = work;
            }
            if (!string.IsNullOrEmpty(email))
            {
                contact.Email1Address = email;
            }
            if (!string.IsNullOrEmpty(fax))
            {
                contact.BusinessFaxNumber = fax;
            }
            if (!string.IsNullOrEmpty(mobile))
            {
                contact.MobileTelephoneNumber = mobile;
            }
        }

        /// <summary>
        /// The contacts folder of the profile's own store (the store with no file of its own).
        /// </summary>
        private static OutlookInterop.MAPIFolder FindContactsFolder()
        {
            OutlookInterop.NameSpace mapi = new OutlookInterop.Application().GetNamespace("MAPI");
            foreach (OutlookInterop.Store store in mapi.Stores)
            {
                if (store.FilePath != null)
                {
                    continue;
                }
                foreach (OutlookInterop.MAPIFolder folder in store.GetRootFolder().Folders)
                {
                    if (folder.DefaultItemType == OutlookInterop.OlItemType.olContactItem)
                    {
                        return folder;
                    }
                }
            }
            return null;
        }

        private static OutlookInterop.ContactItem FindContact(string id)
        {
            OutlookInterop.MAPIFolder folder = FindContactsFolder();
            if (folder == null)
            {
                return null;
            }
            foreach (object item in folder.Items)
            {
                OutlookInterop.ContactItem contact = item as OutlookInterop.ContactItem;
                if (contact != null && contact.EntryID == id)
                {
                    return contact;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the saved contact in Outlook's own contact form.
        /// </summary>
        private static void Display(OutlookInterop.ContactItem contact)
        {
            Process.Start("outlook.exe", "/select outlook:" + contact.EntryID);
        }

        private static void ShowError()
        {
            Windows.ShowDialog(new ConfirmDialogWindow(Properties.Resources_branded.ProgramName, Strings.Strings.outlook_error_unableToOpenContactEditor, ConfirmDialogWindow.Type.STOP)
            {
                Yes = { Visibility = System.Windows.Visibility.Collapsed },
                No = { Content = Strings.Strings.btn_ok, IsDefault = true, IsCancel = true },
                Owner = MainWindow.Self
            });
        }
    }
}
