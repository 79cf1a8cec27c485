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
            return found;
        }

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
            if (initFactory != null)
            {
                initFactory();
            }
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
            if (!moreToFollow)
            {
                raise_ContactsChanged();
            }
        }

        internal void RemoveContact(Contact contact, [MarshalAs(UnmanagedType.U1)] bool moreToFollow)
        {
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
            getContactSource(SourceOf(arg.Format)).RequestImport(arg, this.OnContactsImported);
        }

        internal void Export(ExportContactsCommandArg arg)
        {
            getContactSource(SourceOf(arg.Format)).RequestExport(arg, this.OnContactsExported);
        }
    }

    public partial class ExportContactsCommand
    {
        private readonly ContactService m_service;

        internal ExportContactsCommand(ContactService service)
        {
            m_service = service;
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
