/*
 * Builds the right-click menu entries for a phonebook contact, a call history entry, a corporate
 * directory entry or a plain address string, and holds the click handlers those entries run.
 * GetItems works out which of the four the source is. It then asks the Format helpers whether each
 * call, video, IM or file action applies; each helper either wires the menu item to a command or
 * click handler, or returns false so the entry is left out. Contact and group selections also get
 * presence subscription and alert list entries from two public builders. Handlers change contacts
 * through a ContactModifier, open a ContactEditor, or hand off to Outlook when Outlook contacts
 * are in use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using kudu;
using System.Windows.Controls;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Kudu.Dialogs;

namespace Kudu.Utils
{
    /// <summary>
    /// ContactContextMenu provides items for a context menu from a source object on the UI.
    /// An item can be a contact in the phonebook, an IM conversation, or a call history item.
    /// </summary>
    public class ContactContextMenu
    {
        /// <summary>
        /// Creates the context menu items for a source object.
        /// </summary>
        /// <param name="item">The source object to create the context menu for.</param>
        /// <param name="frameworkElement">The element the menu items are styled for.</param>
        /// <returns>The context menu items.</returns>
        public static List<Control> GetItems(object item, FrameworkElement frameworkElement)
        {
            // identify what the source object is
            Contact contact = null;
            // At most one of these four is set below and the others stay null; the later chains of
            // checks rely on that to pick the branch for the source type.
            CallHistoryItem callHistoryItem = null;
            DirectoryItem directoryItem = null;
            string text = null;
            if (item is Contact)
            {
                contact = item as Contact;
            }
            else if (item is CallHistoryItem)
            {
                callHistoryItem = item as CallHistoryItem;
            }
            else if (item is DirectoryItem)
            {
                directoryItem = item as DirectoryItem;
            }
            else if (item is string)
            {
                text = item as string;
            }
            else
            {
                // Any other source type yields an empty list, so the caller gets no menu entries
                // at all.
                return new List<Control>();
            }
            List<Control> items = new List<Control>();
            // The add-to-conference entry appears only when there is a live conversation and its
            // command can run; the header depends on whether that conversation is already a
            // conference.
            if (FeaturesLock.features.conferencingEnabled)
            {
            // Conferencing
                Conversation conversation = StartupService.Instance.MyPhoneService.MyConversationService.LiveConversation;
                if(conversation != null)
                {
                    // Menu items come from Controls.CreateStylizedMenuItem so they take the
                    // styling of the given element; every menu item in this file is created this
                    // way.
                    MenuItem menuItemConference = Controls.CreateStylizedMenuItem(frameworkElement);
                    if (conversation.IsConference)
                    {
                        menuItemConference.Header = Kudu.Strings.Strings.menucontext_confcall_addtoconference;
                    }
                    else
                    {
                        menuItemConference.Header = Kudu.Strings.Strings.menucontext_confcall_addtocall;
                    }
                    // The raw item is passed, so FormatCallMenuItem repeats the type dispatch and
                    // sets the address parameter for CallAndAddParticipantCommand the same way as
                    // for an ordinary call.
                    if (FormatCallMenuItem(item, menuItemConference, conversation.CallAndAddParticipantCommand, frameworkElement))
                    {
                        items.Add(menuItemConference);
                    }
                }
            }
            // Calls
            MenuItem menuItemCall = Controls.CreateStylizedMenuItem(frameworkElement);
            menuItemCall.Header = Kudu.Strings.Strings.menucontext_call_call;
            // && binds tighter than ||, so each operand formats the item only when its variable is
            // the non-null one, and the first that returns true adds the entry. If the matching
            // FormatCallMenuItem returns false, the remaining operands are false because their
            // variables are null, and the string branch below is skipped because text is null.
            if (contact != null && FormatCallMenuItem(contact, menuItemCall, contact.AudioCallCommand, frameworkElement)
             || callHistoryItem != null && FormatCallMenuItem(callHistoryItem, menuItemCall, callHistoryItem.AudioCallCommand, frameworkElement)
             || directoryItem != null && FormatCallMenuItem(directoryItem, menuItemCall, directoryItem.CallCommand, frameworkElement))
            {
                items.Add(menuItemCall);
            }
            else if (text != null)
            {
                // A string has no command of its own, so the conversation service's audio command
                // is used with the string itself as the parameter.
                Command<string> audioConversationCommand = StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand;
                if (FormatCallMenuItem(text, menuItemCall, audioConversationCommand, frameworkElement))
                {
                    items.Add(menuItemCall);
                }
            }

            // Mirrors the audio call block with the video commands, and runs only when video is
            // enabled.
            if (FeaturesLock.features.videoEnabled)
            {
                MenuItem menuItemVideoCall = Controls.CreateStylizedMenuItem(frameworkElement);
                menuItemVideoCall.Header = Kudu.Strings.Strings.btn_videocall;
                if (contact != null && FormatCallMenuItem(contact, menuItemVideoCall, contact.VideoCallCommand, frameworkElement)
                 || callHistoryItem != null && FormatCallMenuItem(callHistoryItem, menuItemVideoCall, callHistoryItem.VideoCallCommand, frameworkElement)
                 || directoryItem != null && FormatCallMenuItem(directoryItem, menuItemVideoCall, directoryItem.VideoCallCommand, frameworkElement))
                {
                    items.Add(menuItemVideoCall);
                }
                else if (text != null)
                {
                    Command<string> videoConversationCommand = StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand;
                    if (FormatCallMenuItem(text, menuItemVideoCall, videoConversationCommand, frameworkElement))
                    {
                        items.Add(menuItemVideoCall);
                    }
                }
            }

            // IM
            if (contact != null)
            {
                // Instant messaging and file sending are offered only for phonebook contacts; call
                // history, directory and string sources skip them.
                MenuItem menuItemIM = Controls.CreateStylizedMenuItem(frameworkElement);
                menuItemIM.Header = Kudu.Strings.Strings.menucontext_IM_sendIM;
                if (FormatIMMenuItem(contact, menuItemIM, frameworkElement))
                {
                    items.Add(menuItemIM);
                }

                // The send files entry is built after the IM entry so it follows it in the menu.
                MenuItem menuItemSendFiles = Controls.CreateStylizedMenuItem(frameworkElement);
                menuItemSendFiles.Header = Kudu.Strings.Strings.menucontext_contact_sendFiles;
                if (FormatSendFilesMenuItem(contact, menuItemSendFiles, frameworkElement))
                {
                    items.Add(menuItemSendFiles);
                }
            }

            // The separator divides the action entries from the edit and management entries; it is
            // skipped when no action entry was added, so the menu does not start with a separator.
            if(items.Count > 0)
            {
                items.Add(Controls.CreateStylizedSeparator(frameworkElement));
            }

            // Edit
            MenuItem menuItemEdit = Controls.CreateStylizedMenuItem(frameworkElement);
            // Exactly one edit-type entry is added, chosen in this order: edit the contact itself,
            // edit the phonebook contact a call history entry refers to, update a matching
            // phonebook contact from a directory entry, or otherwise add the source as a new
            // contact. For example, a directory entry with no phonebook contact of the same first
            // and last name sharing an address falls through to Add Contact.
            if (contact != null)
            {
                menuItemEdit.Header = Kudu.Strings.Strings.menucontext_contact_editprofile;
                menuItemEdit.Click += delegate { EditProfileClick(contact, frameworkElement); };
            }
            else if (callHistoryItem != null && callHistoryItem.Info.IsContact)
            {
                // The lookup result is captured when the menu is built; if it is null,
                // EditProfileClick returns at once and the entry does nothing when clicked.
                Contact contactToEdit = StartupService.Instance.MyPhoneService.MyContactService.lookup(callHistoryItem.Info.Address, false);
                menuItemEdit.Header = Kudu.Strings.Strings.menucontext_contact_editprofile;
                menuItemEdit.Click += delegate { EditProfileClick(contactToEdit, frameworkElement); };
            }
            else if (directoryItem != null && IsUpdatableContact(directoryItem) != null)
            {
                // IsUpdatableContact runs here to choose the header and again inside
                // UpdateContactClick, so the match is looked up afresh when the entry is clicked.
                menuItemEdit.Header = Kudu.Strings.Strings.menucontext_corporatedirectory_updateContact;
                menuItemEdit.Click += delegate { UpdateContactClick(directoryItem, frameworkElement); };
            }
            else
            {
                menuItemEdit.Header = Kudu.Strings.Strings.menucontext_contact_add;
                menuItemEdit.Click += delegate { AddAsContactClick(item, frameworkElement); };
            }
            // Unlike the action entries, the edit entry is added without any check that it can
            // run.
            items.Add(menuItemEdit);

            
            if (contact != null)
            {
                // The contact is wrapped in a collection because the presence and alert builders
                // take a mixed selection of contacts and groups.
                Collection<object> con = new Collection<object>();
                con.Add(contact);
                // View Call History is offered only when the contact has at least one callable
                // address.
                if (contact.CallableAddresses.Count > 0)
                {
                    MenuItem menuItemCallHistory = Controls.CreateStylizedMenuItem(frameworkElement);
                    menuItemCallHistory.Header = Kudu.Strings.Strings.menucontext_history_viewcallhistory;
                    menuItemCallHistory.Click += delegate { ViewCallHistoryClick(contact); };
                    items.Add(menuItemCallHistory);
                }
                Separator localPresenceAbove = Controls.CreateStylizedSeparator(frameworkElement);
                items.Add(localPresenceAbove);
                // The count taken before the builders shows whether either one added anything; if
                // both add nothing, the separator just added would end the menu, so it is removed.
                int size = items.Count;
                CreateOutlookPresenceOptions(con, items, frameworkElement);
                CreateAlertListOptions(con, items, frameworkElement);
                if (items.Count == size)
                {
                    items.Remove(localPresenceAbove);
                }
            }

            return items;
        }

        /// <summary>
        /// Handles the user clicking on Edit Profile to edit an existing contact.
        /// </summary>
        /// <param name="contact">The contact to edit.</param>
        private static void EditProfileClick(Contact contact, FrameworkElement frameworkElement)
        {
            if (contact == null) {
                return; 
            }
            // In Outlook mode the contact is shown in Outlook by its Id; otherwise the contact's
            // own modifier is opened in the ContactEditor.
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                Outlook.DisplayContact(contact.Id);
            }
            else
            {
                ContactModifier contactModifier = contact.MyContactModifier;
                ContactEditor contactEditor = ContactEditor.Create(contactModifier);
                contactEditor.Show();
            }
        }

        /// <summary>
        /// Handles the user clicking on Update Contact to update an existing contact with a corporate directory entry.
        /// </summary>
        /// <param name="directoryItem">The corporate directory entry.</param>
        private static void UpdateContactClick(DirectoryItem directoryItem, FrameworkElement frameworkElement)
        {
            if (directoryItem == null) {
                return; 
            }
            // The match is looked up again rather than passed in, and a click when no matching
            // contact exists does nothing.
            Contact contactToUpdate = IsUpdatableContact(directoryItem);
            if (contactToUpdate == null) {
                return;
            }
            // In Outlook mode the directory's Jabber, SIP, work, email, fax and mobile values go
            // straight to Outlook.UpdateContact; otherwise the editor opens with the merged
            // addresses.
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                // we are using outlook so cons creating and update
                Outlook.UpdateContact(contactToUpdate.Id, directoryItem.Jabber, directoryItem.SipUri, directoryItem.Work, directoryItem.Email, directoryItem.Fax, directoryItem.Mobile);
            }
            else
            {
                ContactModifier contactModifier = contactToUpdate.MyContactModifier;

                // The modifier's addresses are read-only, so they are copied into a new editable
                // collection, UI.AddItemAddressesToContact adds the directory addresses, and the
                // result is wrapped as read-only again and assigned back before the editor opens.
                System.Collections.ObjectModel.ObservableCollection<ContactAddress> addresses = new System.Collections.ObjectModel.ObservableCollection<ContactAddress>();
                foreach (var item in contactModifier.Addresses)
                {
                    addresses.Add(item);
                }
                UI.AddItemAddressesToContact(directoryItem, addresses);
                contactModifier.Addresses = new System.Collections.ObjectModel.ReadOnlyObservableCollection<ContactAddress>(addresses);

                ContactEditor contactEditor = ContactEditor.Create(contactModifier);
                contactEditor.Show();
            }
        }

        /// <summary>
        ///  Handles the user clicking on Add Contact on a CallHistoryItem, DirectoryItem, or a String. It invokes the ContactEditor on that item.
        /// </summary>
        /// <param name="item">The source object.</param>
        private static void AddAsContactClick(object item, System.Windows.FrameworkElement frameworkElement)
        {
            // GetItems never routes a contact here, since a contact source always gets Edit
            // Profile; only the three other source types are handled and anything else returns.
            CallHistoryItem callHistoryItem = null;
            DirectoryItem directoryItem = null;
            string text = null;
            if (item is CallHistoryItem)
            {
                callHistoryItem = item as CallHistoryItem;
            }
            else if (item is DirectoryItem)
            {
                directoryItem = item as DirectoryItem;
            }
            else if (item is string)
            {
                text = item as string;
            }
            else
            {
                return;
            }
            // In Outlook mode a call history entry or a string is used both as the first and third
            // argument, with an empty second argument and no groups; a directory entry passes all
            // of its fields.
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                if (callHistoryItem != null)
                {
                    Outlook.NewContact(callHistoryItem.Info.Address, String.Empty, callHistoryItem.Info.Address, new List<string>());
                }
                else if (directoryItem != null)
                {
                    Outlook.NewContact(directoryItem.DisplayName, directoryItem.Jabber, directoryItem.SipUri, directoryItem.Work, directoryItem.Email, directoryItem.Fax, directoryItem.Mobile, new List<string>());
                }
                else if (text != null)
                {
                    Outlook.NewContact(text, String.Empty, text, new List<string>());
                }
            }
            else
            {
                // Otherwise a fresh modifier from the contact service is filled in: a call history
                // entry or a string becomes a single URI address, while a directory entry also
                // supplies display, first and last name plus its addresses.
                ContactModifier contactModifier = StartupService.Instance.MyPhoneService.MyContactService.NewContact;
                System.Collections.ObjectModel.ObservableCollection<ContactAddress> addresses = new System.Collections.ObjectModel.ObservableCollection<ContactAddress>();
                if (callHistoryItem != null)
                {
                    ContactAddress newAddress = new ContactAddress(AddressTypeEnum.UriAddress, callHistoryItem.Info.Address);
                    addresses.Add(newAddress);
                }
                else if (directoryItem != null)
                {
                    contactModifier.DisplayName = directoryItem.DisplayName;
                    contactModifier.FirstName = directoryItem.FirstName;
                    contactModifier.LastName = directoryItem.LastName;
                    UI.AddItemAddressesToContact(directoryItem, addresses);
                }
                else if (text != null)
                {
                    ContactAddress newAddress = new ContactAddress(AddressTypeEnum.UriAddress, text);
                    addresses.Add(newAddress);
                }
                contactModifier.Addresses = new System.Collections.ObjectModel.ReadOnlyObservableCollection<ContactAddress>(addresses);
                // If the contact service has any groups, the new contact is placed in the first
                // one; with none, Groups is left as the modifier had it.
                System.Collections.ObjectModel.ReadOnlyObservableCollection<string> groups = StartupService.Instance.MyPhoneService.MyContactService.Groups;
                if (groups.Count > 0)
                {
                    System.Collections.ObjectModel.ObservableCollection<string> g = new System.Collections.ObjectModel.ObservableCollection<string>();
                    g.Add(groups[0]);
                    contactModifier.Groups = new System.Collections.ObjectModel.ReadOnlyObservableCollection<string>(g);
                }

                ContactEditor contactEditor = ContactEditor.Create(contactModifier);
                contactEditor.Show();
            }
        }

        /// <summary>
        /// Handles the user clicking on View Call History.
        /// </summary>
        /// <param name="contact">The contact whose call history is shown.</param>
        private static void ViewCallHistoryClick(Contact contact)
        {
            if (contact == null) {
                return; 
            }
            // The call history panel is set from the contact's display name.
            MainWindow.Self.PanelManager.SetCallHistory(contact.NameToDisplay);
        }
        /// <summary>
        /// Retrieves the context menu items for Outlook Integration.
        /// </summary>
        /// <param name="objs">The selected Contacts and ContactGroups</param>
        /// <param name="items">The context menu items.</param>
        /// <param name="frameworkElement">The element the menu items are styled for.</param>
        public static void CreateOutlookPresenceOptions(Collection<Object> objs, List<Control> items, FrameworkElement frameworkElement)
        {
            // Presence entries appear only with Outlook contacts and at least one of SIP or XMPP
            // presence enabled.
            if (!MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }
            bool sipEnabled = MainWindow.SipPresenceEnabled;
            bool xmppEnabled = MainWindow.XmppPresenceEnabled;

            if (!sipEnabled && !xmppEnabled)
            {
                return;
            }
            bool subscribe = false;
            bool unsubscribe = false;
            List<Contact> contacts = new List<Contact>();
            // Groups are expanded into their contacts, and a group member is added only if it is
            // not already in the list.
            foreach (Object item in objs)
            {
                if (item is Contact)
                {
                    contacts.Add(item as Contact);
                }
                else if (item is ContactGroup)
                {
                    foreach (Contact c in (item as ContactGroup).Contacts)
                    {
                        if (!contacts.Contains(c))
                        {
                            contacts.Add(c);
                        }
                    }
                }
            }
            // For each contact, the first IM address on an enabled protocol decides: an
            // unsubscribed contact sets subscribe, a subscribed one sets unsubscribe, and a
            // contact with no such address sets neither. For example, with both protocols on, a
            // subscribed contact with a SIP URI and an unsubscribed one with a JID give both
            // entries.
            foreach (Contact c in contacts)
            {
                if (c.IMAddresses.Count > 0)
                {
                    foreach (ContactAddress ca in c.IMAddresses)
                    {
                        if (sipEnabled && ca.AddressType == AddressTypeEnum.UriAddress
                            || xmppEnabled && ca.AddressType == AddressTypeEnum.JidAddress)
                        {
                            // |= keeps a flag set once any contact has set it; the break stops at
                            // this contact's first qualifying address.
                            subscribe |= !c.IsPresenceSubscribed;
                            unsubscribe |= c.IsPresenceSubscribed;
                            break;
                        }
                        else if (subscribe && unsubscribe)
                        {
                            break;
                        }
                    }
                }
            }
            // The click handlers capture the whole gathered list, so a click applies to every
            // contact in it, including those that set neither flag.
            if (subscribe)
            {
                MenuItem menuItemSubscribe = Controls.CreateStylizedMenuItem(frameworkElement);
                menuItemSubscribe.Header = Kudu.Strings.Strings.contact_subscribeToPresence;
                menuItemSubscribe.Click += delegate
                {
                    // The intro message starts empty and is used only when the dialog's Result is
                    // true; otherwise no contact is changed.
                    string introMessage = String.Empty;
                    TextInputDialogWindow introDialog = new TextInputDialogWindow(Kudu.Strings.Strings.contact_profile_introMessage, Kudu.Strings.Strings.presence_subscribe_sendIntro, introMessage, true);
                    introDialog.Owner = Windows.GetParentWindow(frameworkElement);
                    Windows.ShowDialog(introDialog);
                    if (introDialog.Result)
                    {
                        introMessage = introDialog.TextFieldBig.Text;
                        SubscribeToPresence(contacts, true, introMessage);
                    }
                };
                items.Add(menuItemSubscribe);
            }
            if (unsubscribe)
            {
                MenuItem menuItemUnsubscribe = Controls.CreateStylizedMenuItem(frameworkElement);
                menuItemUnsubscribe.Header = Kudu.Strings.Strings.contact_unsubscribeToPresence;
                menuItemUnsubscribe.Click += delegate { SubscribeToPresence(contacts, false, String.Empty); };
                items.Add(menuItemUnsubscribe);
            }

        }

        /// <summary>
        /// Updates the presence subscription of selected contacts.
        /// </summary>
        /// <param name="contacts">The selected contacts</param>
        /// <param name="subscribe">True for subscription, false for unsubscription</param>
        private static void SubscribeToPresence(List<Contact> contacts, bool subscribe, string introMessage)
        {
            // Each contact is changed through its own modifier and saved at once with
            // SaveCommand.Execute(false); the intro message is written only when subscribing.
            foreach (Contact contact in contacts)
            {
                ContactModifier contactModifier = contact.MyContactModifier;
                if (subscribe)
                {
                    contactModifier.IntroMessage = introMessage;
                }
                contactModifier.IsPresenceSubscribed = subscribe;
                contactModifier.SaveCommand.Execute(false);
            }
        }

        /// <summary>
        /// Retrieves the context menu items for alert lists.
        /// </summary>
        /// <param name="objs">The selected Contacts and ContactGroups</param>
        /// <param name="items">The context menu items.</param>
        /// <param name="frameworkElement">The element the menu items are styled for.</param>
        public static void CreateAlertListOptions(Collection<Object> objs, List<Control> items, FrameworkElement frameworkElement)
        {
            // Alert list entries need only the alert list feature; unlike the presence entries
            // they do not depend on Outlook mode or presence protocols.
            if (!FeaturesLock.features.alertListEnabled)
            {
                return;
            }
            bool addAlert = false;
            bool removeAlert = false;
            bool checkedContact;
            bool checkedGroup;
            List<Contact> contacts = AlertListContacts(objs, out checkedContact, out checkedGroup);
            // A mixed selection can set both flags and so gets both entries; the loop stops early
            // once both are set because nothing more can change. An empty selection sets neither
            // and adds nothing.
            foreach (Contact c in contacts)
            {
                addAlert |= !c.IsOnAlertList;
                removeAlert |= c.IsOnAlertList;
                if (addAlert && removeAlert)
                {
                    break;
                }
            }
            if (addAlert)
            {
                MenuItem menuItemAddAlert = Controls.CreateStylizedMenuItem(frameworkElement);
                // The group wording is used only when the selection holds groups and no single
                // contacts, e.g. two groups selected; a group plus a contact uses the contact
                // wording.
                if (checkedGroup && !checkedContact)
                {
                    menuItemAddAlert.Header = Kudu.Strings.Strings.menucontext_group_addAlertList;
                }
                else
                {
                    menuItemAddAlert.Header = Kudu.Strings.Strings.menucontext_contact_addAlertList;
                }
                // The click applies to every gathered contact, including those already in the
                // requested state.
                menuItemAddAlert.Click += delegate { UpdateAlertList(contacts, true); };
                items.Add(menuItemAddAlert);
            }
            if (removeAlert)
            {
                MenuItem menuItemRemoveAlert = Controls.CreateStylizedMenuItem(frameworkElement);
                if (checkedGroup && !checkedContact)
                {
                    menuItemRemoveAlert.Header = Kudu.Strings.Strings.menucontext_group_removeAlertList;
                }
                else
                {
                    menuItemRemoveAlert.Header = Kudu.Strings.Strings.menucontext_contact_removeAlertList;
                }
                menuItemRemoveAlert.Click += delegate { UpdateAlertList(contacts, false); };
                items.Add(menuItemRemoveAlert);
            }
        }

        /// <summary>
        /// The contacts the alert list entries act on: those selected and those of the selected
        /// groups, each once, whatever their presence.
        /// </summary>
        private static List<Contact> AlertListContacts(Collection<Object> objs, out bool checkedContact, out bool checkedGroup)
        {
            // checkedContact and checkedGroup record whether the selection held any contact or any
            // group directly, for choosing the menu wording.
            checkedContact = false;
            checkedGroup = false;
            List<Contact> contacts = new List<Contact>();
            foreach (Object item in objs)
            {
                if (item is Contact)
                {
                    checkedContact = true;
                    contacts.Add(item as Contact);
                }
                else if (item is ContactGroup)
                {
                    checkedGroup = true;
                    foreach (Contact c in (item as ContactGroup).Contacts)
                    {
                        if (!contacts.Contains(c))
                        {
                            contacts.Add(c);
                        }
                    }
                }
            }
            return contacts;
        }

        /// <summary>
        /// Updates the alert contacts for selected contacts.
        /// </summary>
        /// <param name="contacts">The selected contacts</param>
        /// <param name="onAlertList">Whether to put on or take off the alert list.</param>
        private static void UpdateAlertList(List<Contact> contacts, bool onAlertList)
        {
            foreach (Contact contact in contacts)
            {
                // Each contact is saved on its own through its modifier right after the flag is
                // set.
                ContactModifier contactModifier = contact.MyContactModifier;
                contactModifier.IsOnAlertList = onAlertList;
                contactModifier.SaveCommand.Execute(false);
            }
        }

        /// <summary>
        /// Format the call menu item.
        /// </summary>
        /// <param name="item">The source object</param>
        /// <param name="call">The call menu item.</param>
        /// <param name="command">The relative audio or video call command.</param>
        /// <returns>Whether or not the menu item is valid.</returns>
        private static bool FormatCallMenuItem(object item, MenuItem call, ICommand command, FrameworkElement frameworkElement)
        {
            // CanExecute is asked with a null parameter before any address is known, so a command
            // that cannot run hides the entry whatever the source.
            if (!command.CanExecute(null))
            {
                return false;
            }
            Contact contact = null;
            CallHistoryItem callHistoryItem = null;
            DirectoryItem directoryItem = null;
            string text = null;
            if (item is Contact)
            {
                contact = item as Contact;
            }
            else if (item is CallHistoryItem)
            {
                callHistoryItem = item as CallHistoryItem;
            }
            else if (item is DirectoryItem)
            {
                directoryItem = item as DirectoryItem;
            }
            else if (item is string)
            {
                text = item as string;
            }
            else
            {
                return false;
            }
            // With one callable address the menu item itself runs the command with that address;
            // with several, the item becomes a submenu with one child per address, labelled by
            // address type, and the parent gets no command. For example, a mobile and a work
            // number give two children, each passing its own address.
            if (contact != null)
            {
                ReadOnlyObservableCollection<ContactAddress> callableAddresses = contact.CallableAddresses;
                if (callableAddresses.Count == 0)
                {
                    return false;
                }
                else if (callableAddresses.Count == 1)
                {
                    call.Command = command;
                    call.CommandParameter = callableAddresses[0].Address;
                }
                else
                {
                    foreach (ContactAddress address in callableAddresses)
                    {
                        MenuItem item2 = Controls.CreateStylizedMenuItem(frameworkElement);
                        // The value converter is called directly to get the type label, with null
                        // target type, parameter and culture.
                        AddressTypeToStringConverter converter = new AddressTypeToStringConverter();
                        string type = converter.Convert(address.AddressType, null, null, null) as string;
                        item2.Header = type + ": " + address.AddressToDisplay;
                        item2.Command = command;
                        item2.CommandParameter = address.Address;
                        call.Items.Add(item2);
                    }
                }
            }
            else if (directoryItem != null)
            {
                // Directory entries offer only their mobile, SIP and work values here, keyed by
                // address with a labelled header as value; the key becomes the command parameter.
                Dictionary<string, string> keyValues = GetAddresses(directoryItem, true);
                if (keyValues.Count == 0)
                {
                    return false;
                }
                else if (keyValues.Count == 1)
                {
                    call.Command = command;
                    // ElementAt(0) is the only key, since the count is one.
                    call.CommandParameter = keyValues.Keys.ElementAt(0);
                }
                else
                {
                    foreach (var pair in keyValues)
                    {
                        MenuItem item2 = Controls.CreateStylizedMenuItem(frameworkElement);
                        item2.Header = pair.Value;
                        item2.Command = command;
                        item2.CommandParameter = pair.Key;
                        call.Items.Add(item2);
                    }
                }
            }
            else if (callHistoryItem != null)
            {
                // Call history items always produce an entry here; when the command is a
                // BasicCommand no parameter is set, so the menu item passes null.
                call.Command = command;
                if (!(command is BasicCommand))
                {
                    call.CommandParameter = callHistoryItem.Info.Address;
                }
            }
            else if (text != null)
            {
                // A string is passed unchanged as the address.
                call.Command = command;
                call.CommandParameter = text;
            }
            return true;
        }
        /// <summary>
        /// IMParam carries the target address and whether to use XMPP; FormatIMMenuItem stores it
        /// in a menu item's CommandParameter, which holds only data for the Click handler because
        /// no Command is set.
        /// </summary>
        private class IMParam
        {
            string _target;
            public string Target
            {
                get { return _target; }
                set { _target = value; }
            }
            bool _viaXmpp;
            public bool ViaXmpp
            {
                get { return _viaXmpp; }
                set { _viaXmpp = value; }
            }
            public IMParam(string t, bool xmpp)
            {
                Target = t;
                ViaXmpp = xmpp;
            }
        }
        /// <summary>
        /// Format the IM menu item.
        /// </summary>
        /// <param name="contact">The source contact.</param>
        /// <param name="im">The IM menu item.</param>
        /// <returns>Whether or not the menu item is valid.</returns>
        private static bool FormatIMMenuItem(Contact contact, MenuItem im, FrameworkElement frameworkElement)
        {
            // Only IM addresses whose protocol is enabled count: JID addresses need XMPP presence
            // and URI addresses need SIP presence. If none count, there is no entry.
            ReadOnlyObservableCollection<ContactAddress> IMAddresses = contact.IMAddresses;
            if (IMAddresses.Count == 0)
            {
                return false;
            }
            bool sipEnabled = MainWindow.SipPresenceEnabled;
            bool xmppEnabled = MainWindow.XmppPresenceEnabled;
            if (!sipEnabled && !xmppEnabled)
            {
                return false;
            }
            Collection<ContactAddress> con = new Collection<ContactAddress>();
            foreach (ContactAddress ca in IMAddresses)
            {
                if ((xmppEnabled && ca.AddressType.Equals(AddressTypeEnum.JidAddress))
                            || (sipEnabled && ca.AddressType.Equals(AddressTypeEnum.UriAddress)))
                {
                    con.Add(ca);
                }
            }
            if (con.Count == 0)
            {
                return false;
            }
            else if (con.Count == 1)
            {
                // A JID address starts the conversation with ViaXmpp true; the only other counted
                // type, a URI, starts it with ViaXmpp false.
                bool viaXmpp = false;
                if (con[0].AddressType.Equals(AddressTypeEnum.JidAddress))
                {
                    viaXmpp = true;
                }
                im.CommandParameter = new IMParam(con[0].Address, viaXmpp);
                // StartNewIM receives the target and protocol read back from the clicked item's
                // CommandParameter.
                im.Click += delegate(object sender, RoutedEventArgs e)
                {
                    MenuItem sender2 = sender as MenuItem;
                    MainWindow.Self.IM.StartNewIM((sender2.CommandParameter as IMParam).Target, (sender2.CommandParameter as IMParam).ViaXmpp);
                };
            }
            else
            {
                // With several counted addresses each gets its own child item, labelled like the
                // call submenu, and the parent has no click handler.
                foreach (ContactAddress ca in con)
                {
                    MenuItem item2 = Controls.CreateStylizedMenuItem(frameworkElement);
                    AddressTypeToStringConverter converter = new AddressTypeToStringConverter();
                    string type = converter.Convert(ca.AddressType, null, null, null) as string;
                    item2.Header = type + ": " + ca.AddressToDisplay;
                    bool viaXmpp = false;
                    if (ca.AddressType.Equals(AddressTypeEnum.JidAddress))
                    {
                        viaXmpp = true;
                    }
                    item2.CommandParameter = new IMParam(ca.Address, viaXmpp);
                    // The handler reads the IMParam from the clicked item rather than from the
                    // loop variable, so each child opens its own address.
                    item2.Click += delegate(object sender, RoutedEventArgs e)
                    {
                        MenuItem sender2 = sender as MenuItem;
                        MainWindow.Self.IM.StartNewIM((sender2.CommandParameter as IMParam).Target, (sender2.CommandParameter as IMParam).ViaXmpp);
                    };
                    im.Items.Add(item2);
                }
            }
            return true;
        }
        /// <summary>
        /// Format the send files menu item for xmpp transfers
        /// </summary>
        /// <param name="contact">The source contact.</param>
        /// <param name="sendFiles">The send files menu item.</param>
        /// <returns>Whether or not the menu item is valid.</returns>
        private static bool FormatSendFilesMenuItem(Contact contact, MenuItem sendFiles, FrameworkElement frameworkElement)                               
        {
            // File sending needs, in order: the XMPP file transfer feature, a presence
            // subscription, a contact not shown as offline, at least one IM address, XMPP presence
            // enabled and exactly one JID address; any failed check hides the entry.
            if (!FeaturesLock.features.xmppFileTransferEnabled)
            {
                return false;
            }

            if(!contact.IsPresenceSubscribed)
            {
                return false;
            }

            if (contact.Presence.Status == PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)
            {
                return false;
            }

            ReadOnlyObservableCollection<ContactAddress> IMAddresses = contact.IMAddresses;
            if (IMAddresses.Count == 0)
            {
                return false;
            }

            bool xmppEnabled = MainWindow.XmppPresenceEnabled;
            if (!xmppEnabled)
            {
                return false;
            }

            Collection<ContactAddress> imAddresses = new Collection<ContactAddress>();
            foreach (ContactAddress ca in IMAddresses)
            {
                if ((xmppEnabled && ca.AddressType.Equals(AddressTypeEnum.JidAddress)))
                {
                    imAddresses.Add(ca);
                }
            }

            if (imAddresses.Count == 0)
            {
                return false;
            }
            else if (imAddresses.Count == 1)
            {
                // The handler sends to the single JID address captured in the closure.
                sendFiles.Click += delegate(object sender, RoutedEventArgs e)
                {
                    Collection<string> filenames = new Collection<string>();
                    MainWindow.Self.FileTransferManager.SendFiles(imAddresses[0].Address, filenames);
                };
            }
            else
            {
                // Two or more JID addresses also hide the entry, as no submenu is built for file
                // sending.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keys are the addresses and values are the labelled header texts, so the same value in
        /// two fields merges into one entry with the later field's label; e.g. the same number in
        /// Mobile and Work yields one Work entry. Empty fields are skipped. With onlyCallable true
        /// only mobile, SIP and work are returned; otherwise Jabber, fax and email follow.
        /// </summary>
        private static Dictionary<string, string> GetAddresses(DirectoryItem item, bool onlyCallable)
        {
            Dictionary<string, string> keyValues = new Dictionary<string, string>();
            if (item.Mobile != "")
            {
                keyValues[item.Mobile] = Kudu.Strings.Strings.contact_mobile + ": " + item.Mobile;
            }
            if (item.SipUri != "")
            {
                keyValues[item.SipUri] = Kudu.Strings.Strings.contact_softphone + ": " + item.SipUri;
            }
            if (item.Work != "")
            {
                keyValues[item.Work] = Kudu.Strings.Strings.contact_work + ": " + item.Work;
            }
            if (onlyCallable)
            {
                return keyValues;
            }
            if (item.Jabber != "")
            {
                keyValues[item.Jabber] = Kudu.Strings.Strings.im_caption + ": " + item.Jabber;
            }
            if (item.Fax != "")
            {
                keyValues[item.Fax] = Kudu.Strings.Strings.fax_contact_sharedCmFax + ": " + item.Fax;
            }
            if (item.Email != "")
            {
                keyValues[item.Email] = Kudu.Strings.Strings.email_sharedcm_email + ": " + item.Email;
            }
            return keyValues;
        }

        /// <summary>
        /// Checks if there is at least 1 phonebook contact with the same name as the directoryitem and with at least 1
        /// common address as the DirectoryItem.
        /// </summary>
        /// <param name="item">The DirectoryItem to examine.</param>
        /// <returns>The first phonebook contact with the same name and a common address as the DirectoryItem, or null.</returns>
        private static Contact IsUpdatableContact(DirectoryItem item)
        {
            // Every address of the entry, callable or not, is looked up in the phonebook in
            // dictionary order; the first contact whose first and last name both equal the entry's
            // is returned, which ends both loops. If no address leads to a contact of the same
            // name, the result is null.
            Contact updatableContact = null;
            Dictionary<string, string> addresses = GetAddresses(item, false);
            foreach (KeyValuePair<string, string> keyValue in addresses)
            {
                Collection<Contact> contacts = StartupService.Instance.MyPhoneService.MyContactService.lookupMultiple(keyValue.Key, true);
                foreach (Contact c in contacts)
                {
                    if (c.FirstName == item.FirstName && c.LastName == item.LastName)
                    {
                        updatableContact = c;
                        break;
                    }
                }
                if (updatableContact != null) {
                    break; 
                }
            }
            return updatableContact;
        }
    }
}
