using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class ContactService
    {
        private bool m_contactListInitialized;
        private Command<string> m_newGroupCommand;
        private ExportContactsCommand m_exportContactsCommand;
        private ImportContactsCommand m_importContactsCommand;
        private readonly Dictionary<ContactFactorySourceEnum, SourceFactoryMatchContactsDelegate> m_sourceFactories = new Dictionary<ContactFactorySourceEnum, SourceFactoryMatchContactsDelegate>();
        private readonly UnmanagedHandle m_native;

        /// <summary>
        /// The list's contacts that came from a contact source, by the handle the source holds
        /// each under.
        /// </summary>
        private readonly Dictionary<string, Contact> m_sourceContacts = new Dictionary<string, Contact>();

        /// <summary>
        /// The handles of the contacts each source's own last update held.
        /// </summary>
        private readonly Dictionary<DbContactSource, List<string>> m_updatedHandles = new Dictionary<DbContactSource, List<string>>();

        /// <summary>
        /// Makes the native contact store and hands it the service's callbacks; the store tells
        /// ContactsInitialized once it has loaded the list.
        /// </summary>
        internal unsafe ContactService()
        {
            m_treeHandle = new NativeTreeHandle();
            m_native = NativeObjectHolder.Hold<UnmanagedHandle>(Module1.CreateService());
            m_onReset = new ResetHandler(OnContactsInitilized);
            m_onResetHolder = new NativeBufferHolder3();
            Module1.HandService(m_native.Native, m_onReset);
            m_onContactsChanged = new StateHandler(OnContactsChanged);
            m_onContactsChangedHolder = new NativeGroupHandle();
            Module1.HandService(m_native.Native, m_onContactsChanged);
            m_onClear = new ClearHandler(OnClear);
            m_onClearHolder = new NativeBufferHolder3();
            Module1.HandService(m_native.Native, m_onClear);
            m_onContactsExported = new ExportedHandler(OnContactsExported);
            m_onContactsExportedHolder = new NativeItemHandle();
            Module1.HandService(m_native.Native, m_onContactsExported);
            m_onContactsImported = new ImportedHandler(OnContactsImported);
            m_onContactsImportedHolder = new NativeItemHandle();
            Module1.HandService(m_native.Native, m_onContactsImported);
        }

        /// <summary>
        /// The contact list by group.
        /// </summary>
        public ContactTree MyContactTree
        {
            get
            {
                if (m_TargetContactsTree == null)
                {
                    m_TargetContactsTree = new ContactTree();
                }
                return m_TargetContactsTree;
            }
        }

        /// <summary>
        /// The contact list as one list, each contact once.
        /// </summary>
        public FlatContacts MyFlatContacts
        {
            get
            {
                if (m_TargetContactsFlatten == null)
                {
                    m_TargetContactsFlatten = new FlatContacts();
                }
                return m_TargetContactsFlatten;
            }
        }

        /// <summary>
        /// Whether the engine has loaded the contact list yet; ContactsInitialized tells when it has.
        /// </summary>
        public bool ContactListInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_contactListInitialized;
            }
        }

        /// <summary>
        /// The empty values of a new contact; saving them adds the contact to the list.
        /// </summary>
        public ContactModifier NewContact
        {
            get
            {
                return new ContactModifier(this, null);
            }
        }

        /// <summary>
        /// Adds an empty group of the name given, unless one of that name exists.
        /// </summary>
        public Command<string> NewGroupCommand
        {
            get
            {
                if (m_newGroupCommand == null)
                {
                    m_newGroupCommand = new GuardedCommand<string>(new Action<string>(this.NewGroup), name => !string.IsNullOrEmpty(name));
                }
                return m_newGroupCommand;
            }
        }

        public ExportContactsCommand ExportContactsCommand
        {
            get
            {
                if (m_exportContactsCommand == null)
                {
                    m_exportContactsCommand = new ExportContactsCommand(this);
                }
                return m_exportContactsCommand;
            }
        }

        public ImportContactsCommand ImportContactsCommand
        {
            get
            {
                if (m_importContactsCommand == null)
                {
                    m_importContactsCommand = new ImportContactsCommand(this);
                }
                return m_importContactsCommand;
            }
        }

        /// <summary>
        /// The first contact with the address, or null. Unless every address is searched, only
        /// the contacts' callable and IM addresses are.
        /// </summary>
        public Contact lookup(string address, [MarshalAs(UnmanagedType.U1)] bool allAddresses)
        {
            Collection<Contact> contacts = lookupMultiple(address, allAddresses);
            return contacts.Count > 0 ? contacts[0] : null;
        }

        /// <summary>
        /// Every contact with the address, in list order.
        /// </summary>
        public Collection<Contact> lookupMultiple(string address, [MarshalAs(UnmanagedType.U1)] bool allAddresses)
        {
            Collection<Contact> found = new Collection<Contact>();
            if (string.IsNullOrEmpty(address))
            {
                return found;
            }
            foreach (Contact contact in MyFlatContacts.Contacts)
            {
                if (contact.HasAddress(address, allAddresses))
                {
                    found.Add(contact);
                }
            }
            if (found.Count == 0)
            {
                List<SourceFactoryMatchContactsDelegate> matchers;
                lock (m_sourceFactories)
                {
                    matchers = new List<SourceFactoryMatchContactsDelegate>(m_sourceFactories.Values);
                }
                foreach (SourceFactoryMatchContactsDelegate matchContacts in matchers)
                {
                    foreach (DbContact match in matchContacts(address, false) ?? new Collection<DbContact>())
                    {
                        found.Add(ContactOf(match));
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// The contact a source's contact stands for: the list's contact made from it, or else a
        /// contact with its values that is not in the list.
        /// </summary>
        private Contact ContactOf(DbContact dbContact)
        {
            string handle = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE);
            Contact contact;
            lock (m_sourceContacts)
            {
                if (m_sourceContacts.TryGetValue(handle, out contact) && MyFlatContacts.Contacts.Contains(contact))
                {
                    return contact;
                }
            }
            contact = new Contact(this, handle);
            contact.Apply(ModifierOf(dbContact, null));
            return contact;
        }

        /// <summary>
        /// The values of a source's contact for the list's contact given, or for a new contact of
        /// the list when none is given.
        /// </summary>
        private ContactModifier ModifierOf(DbContact dbContact, Contact contact)
        {
            ContactModifier modifier = new ContactModifier(this, contact);
            modifier.FirstName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME);
            modifier.LastName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME);
            modifier.DisplayName = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY);
            if (modifier.DisplayName.Length == 0)
            {
                modifier.DisplayName = (modifier.FirstName + " " + modifier.LastName).Trim();
            }
            modifier.IsPresenceSubscribed = dbContact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED);
            modifier.IsOnAlertList = dbContact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST);
            modifier.KeepOnAlertList = dbContact.getBoolProperty(DbContact.BoolPropertyEnum.CONTACT_KEEP_ON_ALERT_LIST);
            ObservableCollection<ContactAddress> addresses = new ObservableCollection<ContactAddress>();
            foreach (DbContactAddress address in dbContact.Addresses)
            {
                addresses.Add(new ContactAddress(ListAddressTypes[(int)address.AddressType], address.Address));
            }
            modifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(addresses);
            modifier.Groups = new ReadOnlyObservableCollection<string>(new ObservableCollection<string>(dbContact.Groups));
            return modifier;
        }

        /// <summary>
        /// A list's contact as a source holds it.
        /// </summary>
        private static DbContact DbContactOf(Contact contact)
        {
            DbContact dbContact = new DbContact();
            dbContact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_FIRST_NAME, contact.FirstName ?? string.Empty);
            dbContact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_LAST_NAME, contact.LastName ?? string.Empty);
            dbContact.setStringProperty(DbContact.StringPropertyEnum.CONTACT_SORT_KEY, contact.DisplayName ?? string.Empty);
            dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, contact.IsPresenceSubscribed);
            dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST, contact.IsOnAlertList);
            dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_KEEP_ON_ALERT_LIST, contact.KeepOnAlertList);
            List<DbContactAddress> addresses = new List<DbContactAddress>();
            foreach (ContactAddress address in contact.Addresses)
            {
                addresses.Add(DbAddressOf(address));
            }
            dbContact.Addresses = new ReadOnlyCollection<DbContactAddress>(addresses);
            dbContact.DefaultAddress = DbAddressOf(contact.DefaultAddress);
            dbContact.Groups = new ReadOnlyCollection<string>(new List<string>(contact.Groups));
            return dbContact;
        }

        private static DbContactAddress DbAddressOf(ContactAddress address)
        {
            int type = Array.IndexOf(ListAddressTypes, address.AddressType);
            DbContactAddress.CommunicationTypeEnum communication = address.CommunicationType == CommunicationTypeEnum.Phone
                ? DbContactAddress.CommunicationTypeEnum.TYPE_PHONE
                : address.CommunicationType == CommunicationTypeEnum.IM ? DbContactAddress.CommunicationTypeEnum.TYPE_IM : DbContactAddress.CommunicationTypeEnum.TYPE_EMAIL;
            return new DbContactAddress(address.Address ?? string.Empty, communication,
                type < 0 ? DbContactAddress.AddressTypeEnum.ADDRESS_TYPE_OTHER : (DbContactAddress.AddressTypeEnum)type);
        }

        /// <summary>
        /// The list's address kind of each source address kind, in the order of
        /// DbContactAddress.AddressTypeEnum.
        /// </summary>
        private static readonly AddressTypeEnum[] ListAddressTypes = new AddressTypeEnum[]
        {
            AddressTypeEnum.UriAddress, AddressTypeEnum.JidAddress, AddressTypeEnum.HomeNumber, AddressTypeEnum.BusinessNumber,
            AddressTypeEnum.MobileNumber, AddressTypeEnum.EmailAddress, AddressTypeEnum.WebAddress, AddressTypeEnum.FaxNumber,
            AddressTypeEnum.OtherAddress
        };

        /// <summary>
        /// Registers the program's factory for an external contact source: the source is created
        /// and started at once, and contacts are matched against it through matchContacts.
        /// </summary>
        public void registerContactSourceFactory(ContactFactorySourceEnum source, RegisterContactSourceFactoryDelegate createFactory,
            RegisterContactSourceFactoryDelegate initFactory, SourceFactoryMatchContactsDelegate matchContacts)
        {
            lock (m_sourceFactories)
            {
                m_sourceFactories[source] = matchContacts;
            }
            m_sourceFactoryMatchContacts = matchContacts;
            if (createFactory != null)
            {
                createFactory();
            }
            if (initFactory != null && (source != ContactFactorySourceEnum.Outlook || UsesOutlookContacts()))
            {
                initFactory();
            }
        }

        /// <summary>
        /// Whether the contact storage the user chose is Outlook ("custom" in the preferences).
        /// </summary>
        private static bool UsesOutlookContacts()
        {
            PhoneService phone = StartupService.Instance.MyPhoneService;
            return phone != null && phone.MyPreferences.Settings["preferences"]["contactStorage"]["method"].StringSetting == "custom";
        }

        /// <summary>
        /// Removes every contact and group of the list.
        /// </summary>
        private void OnClear()
        {
            foreach (ContactGroup group in new List<ContactGroup>(MyContactTree.Groups))
            {
                MyContactTree.RemoveGroup(group);
            }
            foreach (Contact contact in new List<Contact>(MyFlatContacts.Contacts))
            {
                MyFlatContacts.RemoveContact(contact);
            }
            raise_ContactsChanged();
            OnGroupsChanged();
        }

        /// <summary>
        /// The source's contacts not yet in the list join it, after the list is emptied when the
        /// import erases the existing contacts.
        /// </summary>
        private void TakeImportedContacts(DbContactSource source, [MarshalAs(UnmanagedType.U1)] bool eraseExistingContacts)
        {
            if (eraseExistingContacts)
            {
                OnClear();
            }
            foreach (DbContact dbContact in source.Contacts)
            {
                string handle = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE);
                Contact listed;
                lock (m_sourceContacts)
                {
                    if (m_sourceContacts.TryGetValue(handle, out listed) && MyFlatContacts.Contacts.Contains(listed))
                    {
                        continue;
                    }
                }
                ContactModifier modifier = ModifierOf(dbContact, null);
                SaveContact(modifier, true);
                lock (m_sourceContacts)
                {
                    m_sourceContacts[handle] = MyFlatContacts.Contacts[MyFlatContacts.Contacts.Count - 1];
                }
            }
            OnContactsChanged(ImportExportStatus.eImportComplete);
        }

        /// <summary>
        /// After an update of the source's own (Outlook's contacts, when they are the contact
        /// storage), the list follows the source: its new contacts join the list, the listed ones
        /// take their values, and those the source no longer holds leave the list.
        /// </summary>
        private void TakeSourceUpdate(DbContactSource source)
        {
            List<string> held = new List<string>();
            foreach (DbContact dbContact in source.Contacts)
            {
                string handle = dbContact.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE);
                held.Add(handle);
                Contact listed;
                lock (m_sourceContacts)
                {
                    if (m_sourceContacts.TryGetValue(handle, out listed) && !MyFlatContacts.Contacts.Contains(listed))
                    {
                        listed = null;
                    }
                }
                if (listed == null)
                {
                    // A contact of the storage is known by its handle there, as the Outlook item is.
                    listed = new Contact(this, handle);
                    MyFlatContacts.AddContact(listed);
                    lock (m_sourceContacts)
                    {
                        m_sourceContacts[handle] = listed;
                    }
                }
                SaveContact(ModifierOf(dbContact, listed), true);
            }
            List<string> previous;
            lock (m_updatedHandles)
            {
                m_updatedHandles.TryGetValue(source, out previous);
                m_updatedHandles[source] = held;
            }
            foreach (string handle in previous ?? new List<string>())
            {
                Contact gone;
                lock (m_sourceContacts)
                {
                    m_sourceContacts.TryGetValue(handle, out gone);
                }
                if (!held.Contains(handle) && gone != null && MyFlatContacts.Contacts.Contains(gone))
                {
                    RemoveContact(gone, true);
                }
            }
            OnContactsChanged(ImportExportStatus.eContinue);
        }

        /// <summary>
        /// A saved contact of the list that a contact source holds gives the source its presence
        /// and alert flags, and the source's factory is asked to sync, so it stores them.
        /// </summary>
        internal void SyncSourceContact(Contact contact)
        {
            List<string> handles = HandlesOf(contact);
            List<DbContactSource> sources;
            lock (m_contactSources)
            {
                sources = new List<DbContactSource>(m_contactSources.Values);
            }
            foreach (DbContactSource source in sources)
            {
                bool held = false;
                foreach (string handle in handles)
                {
                    DbContact dbContact = source.getContact(handle);
                    if (dbContact != null)
                    {
                        dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_PRESENCE_SUBSCRIBED, contact.IsPresenceSubscribed);
                        dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_IS_ON_ALERT_LIST, contact.IsOnAlertList);
                        dbContact.setBoolProperty(DbContact.BoolPropertyEnum.CONTACT_KEEP_ON_ALERT_LIST, contact.KeepOnAlertList);
                        held = true;
                    }
                }
                if (held)
                {
                    source.RequestSync();
                }
            }
        }

        /// <summary>
        /// The handles under which the sources hold the list's contact.
        /// </summary>
        private List<string> HandlesOf(Contact contact)
        {
            List<string> handles = new List<string>();
            lock (m_sourceContacts)
            {
                foreach (KeyValuePair<string, Contact> fromSource in m_sourceContacts)
                {
                    if (ReferenceEquals(fromSource.Value, contact))
                    {
                        handles.Add(fromSource.Key);
                    }
                }
            }
            return handles;
        }

        private void NewGroup(string name)
        {
            if (MyContactTree.FindGroup(name) == null)
            {
                MyContactTree.AddGroup(name);
                OnGroupsChanged();
            }
        }

        /// <summary>
        /// Stores a saved modifier: a new contact joins the list, an existing one takes the values;
        /// either way the contact is listed under exactly its groups, or under the ungrouped group
        /// when it has none.
        /// </summary>
        internal void SaveContact(ContactModifier modifier, [MarshalAs(UnmanagedType.U1)] bool moreToFollow)
        {
            Contact contact = modifier.Contact;
            bool isNew = contact == null;
            if (isNew)
            {
                contact = new Contact(this, Guid.NewGuid().ToString("N"));
            }
            contact.Apply(modifier);
            if (isNew)
            {
                MyFlatContacts.AddContact(contact);
            }
            else
            {
                MyFlatContacts.RefreshContact(contact);
            }
            List<string> wanted = new List<string>(contact.Groups);
            if (wanted.Count == 0)
            {
                wanted.Add(ContactGroup.UngroupedName);
            }
            foreach (ContactGroup group in new List<ContactGroup>(MyContactTree.Groups))
            {
                bool listed = group.Contacts.Contains(contact);
                if (listed && !wanted.Contains(group.Name))
                {
                    group.RemoveContact(contact);
                }
            }
            foreach (string name in wanted)
            {
                ContactGroup group = MyContactTree.FindGroup(name) ?? MyContactTree.AddGroup(name);
                if (!group.Contacts.Contains(contact))
                {
                    group.AddContact(contact);
                }
                else
                {
                    group.ResetContact(contact);
                }
            }
            foreach (ContactAddress address in contact.Addresses)
            {
                Module1.WatchContact(address.Address, contact.IsPresenceSubscribed, contact.IsOnAlertList);
            }
            if (!moreToFollow)
            {
                raise_ContactsChanged();
            }
        }

        internal void RemoveContact(Contact contact, [MarshalAs(UnmanagedType.U1)] bool moreToFollow)
        {
            // The copies an export left in the file formats' sources go with it, so no lookup names it.
            foreach (string handle in HandlesOf(contact))
            {
                getContactSource(ContactFactorySourceEnum.CSV).removeContact(handle);
                getContactSource(ContactFactorySourceEnum.VCARD).removeContact(handle);
            }
            foreach (ContactGroup group in MyContactTree.Groups)
            {
                group.RemoveContact(contact);
            }
            MyFlatContacts.RemoveContact(contact);
            if (!moreToFollow)
            {
                raise_ContactsChanged();
            }
        }

        /// <summary>
        /// Deletes the group together with the contacts listed under it.
        /// </summary>
        internal void RemoveGroup(ContactGroup group, [MarshalAs(UnmanagedType.U1)] bool moreToFollow)
        {
            foreach (Contact contact in new List<Contact>(group.Contacts))
            {
                RemoveContact(contact, true);
            }
            MyContactTree.RemoveGroup(group);
            if (!moreToFollow)
            {
                raise_ContactsChanged();
                OnGroupsChanged();
            }
        }

        /// <summary>
        /// Gives the group a new name, which its contacts now list among their groups.
        /// </summary>
        internal void RenameGroup(ContactGroup group, string newName)
        {
            string oldName = group.Name;
            group.Rename(newName);
            foreach (Contact contact in group.Contacts)
            {
                ContactModifier modifier = contact.MyContactModifier;
                ObservableCollection<string> groups = new ObservableCollection<string>();
                foreach (string name in modifier.Groups)
                {
                    groups.Add(name == oldName ? newName : name);
                }
                modifier.Groups = new ReadOnlyObservableCollection<string>(groups);
                contact.Apply(modifier);
                contact.ParentGroup = newName;
            }
            OnGroupsChanged();
        }

        /// <summary>
        /// The external source that reads and writes the format given.
        /// </summary>
        internal static ContactFactorySourceEnum SourceOf(ImportContactsCommandArg.FormatEnum format)
        {
            switch (format)
            {
                case ImportContactsCommandArg.FormatEnum.VCARD:
                    return ContactFactorySourceEnum.VCARD;
                case ImportContactsCommandArg.FormatEnum.OUTLOOK:
                    return ContactFactorySourceEnum.Outlook;
                default:
                    return ContactFactorySourceEnum.CSV;
            }
        }

        internal static ContactFactorySourceEnum SourceOf(ExportContactsCommandArg.FormatEnum format)
        {
            switch (format)
            {
                case ExportContactsCommandArg.FormatEnum.VCard:
                    return ContactFactorySourceEnum.VCARD;
                case ExportContactsCommandArg.FormatEnum.Outlook:
                case ExportContactsCommandArg.FormatEnum.OutlookField:
                    return ContactFactorySourceEnum.Outlook;
                default:
                    return ContactFactorySourceEnum.CSV;
            }
        }

        /// <summary>
        /// Has the source of the format import; when it is done the source tells whether it
        /// succeeded and over how many contacts, as the engine tells OnContactsImported.
        /// </summary>
        internal void Import(ImportContactsCommandArg arg)
        {
            DbContactSource source = getContactSource(SourceOf(arg.Format));
            source.RequestImport(arg, (succeeded, count) =>
            {
                if (succeeded)
                {
                    TakeImportedContacts(source, arg.EraseExistingContacts);
                }
                OnContactsImported(succeeded, count);
            });
        }

        /// <summary>
        /// The source of the format takes the list's contacts, each under the handle it came
        /// from that source with or else its id (so a later import does not add it again), lets
        /// go of every other contact it held, and writes them.
        /// </summary>
        internal void Export(ExportContactsCommandArg arg)
        {
            DbContactSource source = getContactSource(SourceOf(arg.Format));
            List<string> listed = new List<string>();
            foreach (Contact contact in MyFlatContacts.Contacts)
            {
                string handle = contact.Id;
                lock (m_sourceContacts)
                {
                    foreach (KeyValuePair<string, Contact> fromSource in m_sourceContacts)
                    {
                        if (ReferenceEquals(fromSource.Value, contact) && source.getContact(fromSource.Key) != null)
                        {
                            handle = fromSource.Key;
                        }
                    }
                    m_sourceContacts[handle] = contact;
                }
                source.addContact(handle, DbContactOf(contact));
                listed.Add(handle);
            }
            foreach (DbContact held in source.Contacts)
            {
                string handle = held.getStringProperty(DbContact.StringPropertyEnum.CONTACT_SOURCE_HANDLE);
                if (!listed.Contains(handle))
                {
                    source.removeContact(handle);
                }
            }
            source.RequestExport(arg, this.OnContactsExported);
        }
    }

    public partial class ExportContactsCommand
    {
        private readonly ContactService m_service;

        internal ExportContactsCommand(ContactService service)
        {
            m_service = service;
            m_context = new NativeContextWrapper();
            m_delegateHolder = new DelegateHolder();
            CanExecuteAsProperty = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(ExportContactsCommandArg parameter_)
        {
            return parameter_ != null && !string.IsNullOrEmpty(parameter_.Destination);
        }

        public override void Execute(ExportContactsCommandArg parameter_)
        {
            if (CanExecute(parameter_))
            {
                m_service.Export(parameter_);
            }
        }
    }

    public partial class ImportContactsCommand
    {
        private readonly ContactService m_service;

        internal ImportContactsCommand(ContactService service)
        {
            m_service = service;
            m_context = new NativeContextWrapper();
            m_delegateHolder = new DelegateHolder();
            CanExecuteAsProperty = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(ImportContactsCommandArg parameter_)
        {
            return parameter_ != null && !string.IsNullOrEmpty(parameter_.Source);
        }

        public override void Execute(ImportContactsCommandArg parameter_)
        {
            if (CanExecute(parameter_))
            {
                m_service.Import(parameter_);
            }
        }
    }
}
