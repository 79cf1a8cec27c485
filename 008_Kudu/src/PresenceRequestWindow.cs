/*
 * Lets the user answer an incoming presence request for one of their accounts. Ignore just closes.
 * Accept runs the request's accept command and then creates a new contact or updates an existing
 * one with the requester's address, marking it presence-subscribed and saving it. The constructor
 * binds the request as data context, builds the prompt, then fills the controls through
 * CreateOrUpdateRadio_Checked and InitUpdatableContacts. The radio pair decides which controls are
 * editable and which branch Accept takes. MainWindow's Outlook setting picks whether the contact
 * goes through the Outlook helper or through ContactModifier addresses.
 */
using Kudu;
using Kudu.Dialogs;
using kudu;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Kudu
{
    public partial class PresenceRequestWindow : GlassWindow
    {
        private PresenceRequest mPresenceRequest;
        /// <summary>
        /// Cached from the request's account; SIP selects URI addresses and the SIP field, and
        /// every other value is handled as XMPP with JID addresses.
        /// </summary>
        private Account.AccountProtocolEnum mProtocol;

        public PresenceRequestWindow(PresenceRequest presenceRequest)
        {
            this.InitializeComponent();

            mPresenceRequest = presenceRequest;
            DataContext = presenceRequest;

            mProtocol = mPresenceRequest.MyAccount.AccountProtocol;
            string protocol;
            if (mProtocol.Equals(Account.AccountProtocolEnum.SIP))
            {
                protocol = " (SIP)";
            }
            else
            {
                protocol = " (XMPP)";
            }

            // With display name D, shown address A and account N over SIP, the first argument is
            // "D (A) " and the second "N (SIP)".
            Prompt.Text = string.Format(Strings.Strings.presence_request_info, mPresenceRequest.DisplayName + " (" + mPresenceRequest.AddressToDisplay + ") ",
                mPresenceRequest.MyAccount.AccountName + protocol);

            // Called with null arguments to apply the default radio state before the update list
            // is built; InitUpdatableContacts may then switch the radios.
            CreateOrUpdateRadio_Checked(null, null);
            InitUpdatableContacts();
        }

        private void OnIgnoreButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnAcceptButtonClick(object sender, RoutedEventArgs e)
        {
            // The request is accepted and the window closed before the contact is written, so the
            // contact step reads the form controls after Close.
            mPresenceRequest.AcceptCommand.Execute();    
            Close();

            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                CreateOrUpdateOutlookContact();
            }
            else
            {
                CreateOrUpdateContact();
            }            
        }

        /// <summary>
        /// Strips a leading scheme up to the first colon and trims the rest, unless an '@' comes
        /// before that colon. For "sip:u@h" the colon is at 3 and '@' at 5, giving "u@h". For
        /// "u@h:5060" the '@' at 1 precedes the colon at 3, so the text is returned unchanged. An
        /// address without a colon is also returned as is.
        /// </summary>
        private string RemoveProtocol(string address)
        {
            string tmpAddress = address;
            int colon = address.IndexOf(":");
            int at = address.IndexOf("@");

            if (colon != -1)
            {
                if (at != -1 && at < colon)
                {
                    return tmpAddress;
                }

                tmpAddress = address.Substring(colon + 1).Trim();
            }

            return tmpAddress;
        }

        private void CreateOrUpdateOutlookContact()
        {
            ContactModifier contactModifier;
            ObservableCollection<ContactAddress> addresses = new ObservableCollection<ContactAddress>();
            string phone = "";
            string sip = "";
            // SIP addresses go into the Outlook SIP field; for XMPP accounts the stripped address
            // is stored in the phone field instead.
            if (mProtocol.Equals(Account.AccountProtocolEnum.SIP))
            {
                sip = RemoveProtocol(mPresenceRequest.Address);
            }
            else
            {
                phone = RemoveProtocol(mPresenceRequest.Address);
            }

            // For a new contact the name and at most one group come from the form; for an update
            // the selected contact's id is passed to Outlook, so the update combo box must have a
            // selection.
            if (CreateNewRadio.IsChecked.Value)
            {
                contactModifier = StartupService.Instance.MyPhoneService.MyContactService.NewContact;
                
                string nameToDisplay = DisplayNameText.Text;
                List<string> groups = new List<string>();

                if ((GroupComboBox.SelectedItem as ComboBoxItem) != null)
                {
                    groups.Add((GroupComboBox.SelectedItem as ComboBoxItem).Content as string);
                }
                
                Utils.Outlook.NewContact(nameToDisplay, phone, sip, groups);
            }
            else
            {
                contactModifier = ((UpdatableContactsComboBox.SelectedItem as ComboBoxItem).Tag as Contact).MyContactModifier;
                Utils.Outlook.UpdateContact(contactModifier.Id, phone, sip);
            }

            // Both branches finish by subscribing the chosen ContactModifier to presence and
            // saving it.
            contactModifier.IsPresenceSubscribed = true;
            contactModifier.SaveCommand.Execute(false);
        }

        private void CreateOrUpdateContact()
        {
            ContactModifier contactModifier;
            ObservableCollection<ContactAddress> addresses = new ObservableCollection<ContactAddress>();

            if (CreateNewRadio.IsChecked.Value)
            {
                contactModifier = StartupService.Instance.MyPhoneService.MyContactService.NewContact;
                contactModifier.DisplayName = DisplayNameText.Text;

                ObservableCollection<string> groups = new ObservableCollection<string>();

                if ((GroupComboBox.SelectedItem as ComboBoxItem) != null)
                {
                    groups.Add((GroupComboBox.SelectedItem as ComboBoxItem).Content as string);
                    // Groups are replaced only when a group item is selected; otherwise the new
                    // contact keeps the groups NewContact already holds.
                    contactModifier.Groups = new ReadOnlyObservableCollection<string>(groups);
                }
            }
            else
            {
                contactModifier = ((UpdatableContactsComboBox.SelectedItem as ComboBoxItem).Tag as Contact).MyContactModifier;

                // Keeps every existing address except those of the kind this protocol writes, so
                // the contact ends with exactly one address of that kind. A contact with a URI and
                // a JID, updated from a SIP request, keeps the JID and gets the request's URI.
                foreach (ContactAddress address in contactModifier.Addresses)
                {
                    if (address.AddressType.Equals(AddressTypeEnum.UriAddress) && mProtocol.Equals(Account.AccountProtocolEnum.SIP))
                    {
                        continue; // don't copy that address since we will update it with mPresenceRequest.Address
                    }
                    else if (address.AddressType.Equals(AddressTypeEnum.JidAddress) && mProtocol.Equals(Account.AccountProtocolEnum.XMPP))
                    {
                        continue; // don't copy that address since we will update it with mPresenceRequest.Address
                    }

                    addresses.Add(address);
                }
            }

            if (mProtocol.Equals(Account.AccountProtocolEnum.SIP))
            {
                addresses.Add(new ContactAddress(AddressTypeEnum.UriAddress, mPresenceRequest.Address));
            }
            else
            {
                addresses.Add(new ContactAddress(AddressTypeEnum.JidAddress, mPresenceRequest.Address));
            }

            // The rebuilt list replaces the modifier's addresses wholesale, for new and updated
            // contacts alike.
            contactModifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(addresses);
            contactModifier.IsPresenceSubscribed = true;
            contactModifier.SaveCommand.Execute(false);
        }

        private void CreateOrUpdateRadio_Checked(object sender, RoutedEventArgs e)
        {
            // Skips calls made before the window finishes initializing, such as Checked events
            // raised inside InitializeComponent, when mPresenceRequest is not yet set.
            if (!this.IsInitialized) return;

            UpdatableContactsComboBox.IsEnabled = UpdateRadio.IsChecked.Value;
            DisplayNameText.IsEnabled = CreateNewRadio.IsChecked.Value;
            GroupComboBox.IsEnabled = CreateNewRadio.IsChecked.Value;

            // Create mode refills the group list from the contact service; update mode shows the
            // chosen contact's name and groups in the disabled fields.
            if (CreateNewRadio.IsChecked.Value)
            {
                DisplayNameText.Text = mPresenceRequest.DisplayName;

                ReadOnlyObservableCollection<string> groups = StartupService.Instance.MyPhoneService.MyContactService.Groups;
                GroupComboBox.Items.Clear();
                foreach (string group in groups)
                {
                    ComboBoxItem comboBoxItem = new ComboBoxItem();
                    comboBoxItem.Content = group;
                    GroupComboBox.Items.Add(comboBoxItem);
                }

                // Selects the first group, or nothing if the service has no groups.
                GroupComboBox.SelectedIndex = 0;
            }
            else
            {
                UpdatableContactsComboBox_SelectionChanged(null, null);
            }
        }

        private void UpdatableContactsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (UpdatableContactsComboBox.SelectedItem == null) return;

            // In create mode the name and group fields belong to the user, so selection changes
            // must not overwrite them.
            if (CreateNewRadio.IsChecked.Value) return;

            Contact contact = (UpdatableContactsComboBox.SelectedItem as ComboBoxItem).Tag as Contact;
            DisplayNameText.Text = contact.NameToDisplay;

            // Joins the groups with ", ": groups "A" and "B" give "A, B", and a contact with no
            // groups leaves the single item's content null.
            string groupToDisplay = null;
            foreach (string group in contact.Groups)
            {
                if (groupToDisplay != null)
                {
                    groupToDisplay += ", ";
                }
                groupToDisplay += group;
            }

            ComboBoxItem comboBoxItem = new ComboBoxItem();
            comboBoxItem.Content = groupToDisplay;
            GroupComboBox.Items.Clear();
            GroupComboBox.Items.Add(comboBoxItem);
            GroupComboBox.SelectedIndex = 0;
        }

        private void InitUpdatableContacts()
        {
            // Adds each contact that CanUpdateContact accepts and remembers the last one whose URI
            // or JID address matches the request's displayed address; with no match, index 0 is
            // used.
            ReadOnlyObservableCollection<Contact> contacts = StartupService.Instance.MyPhoneService.MyContactService.MyFlatContacts.Contacts;

            UpdatableContactsComboBox.Items.Clear();

            int contactIndex = 0;
            bool contactAddressToDisplayCanBeUpdated = false;
            foreach (Contact contact in contacts)
            {
                bool updatableAddress = false;
                if (CanUpdateContact(contact, ref updatableAddress))
                {
                    ComboBoxItem comboBoxItem = new ComboBoxItem();
                    comboBoxItem.Content = contact.NameToDisplay;
                    comboBoxItem.Tag = contact;
                    UpdatableContactsComboBox.Items.Add(comboBoxItem);

                    if (updatableAddress)
                    {
                        contactAddressToDisplayCanBeUpdated = true;
                        contactIndex = UpdatableContactsComboBox.Items.Count - 1;
                    }
                }
            }

            UpdatableContactsComboBox.SelectedIndex = contactIndex;

            // If nothing ends up selected, only a new contact is possible, so that radio is forced
            // on and the update radio disabled. Otherwise update mode is chosen when a matching
            // contact was found.
            if (UpdatableContactsComboBox.SelectedIndex == -1)
            {
                CreateNewRadio.IsChecked = true;
                UpdateRadio.IsEnabled = false;
            }
            else if(contactIndex != 0 || contactAddressToDisplayCanBeUpdated) //if the contactIndex found don't contain the one we search, it's the first one in the list
            {
                UpdateRadio.IsChecked = true;
            }
        }

        /// <summary>
        /// Sets updatableAddress and stops at the first URI or JID address whose displayed form
        /// equals the request's; other address kinds are ignored. The result is true on every path,
        /// so only the ref flag marks a match.
        /// </summary>
        private bool CanUpdateContact(Contact contact, ref bool updatableAddress)
        {
            ReadOnlyObservableCollection<ContactAddress> addresses = contact.Addresses;

            foreach (ContactAddress address in addresses)
            {
                if (address.AddressType.Equals(AddressTypeEnum.UriAddress))
                {         
                    if (address.AddressToDisplay.Equals(mPresenceRequest.AddressToDisplay))
                    {
                        updatableAddress = true;
                        return true;
                    }
                }
                else if (address.AddressType.Equals(AddressTypeEnum.JidAddress))
                {                    
                    if (address.AddressToDisplay.Equals(mPresenceRequest.AddressToDisplay))
                    {
                        updatableAddress = true;
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// DragMove lets the borderless window be moved by dragging its surface with the left mouse
        /// button held.
        /// </summary>
        public void DragWindow(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {
            DragMove();
        }
    }
}
