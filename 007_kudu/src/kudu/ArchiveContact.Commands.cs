/*
 * Keeps the archived instant message conversations, grouped by the other party's address.
 * IMArchiveService adds one ArchiveContact per address, matched without regard to case, when a
 * conversation is archived or when the stored contacts are read. Each ArchiveContact reads its
 * conversations into allItems and copies into archiveItems, the shown collection, those that match
 * a filter, so both lists must change together. ArchiveItem.RemoveCommand deletes through its
 * owner's RemoveItem. Removing a whole contact deletes each of its conversations and then has the
 * service drop the contact.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace kudu
{
    public partial class ArchiveContact
    {
        /// <summary>
        /// The service that made this contact; Remove calls back into it to drop the contact.
        /// </summary>
        private readonly IMArchiveService service;
        private readonly string address;
        private readonly string name;
        /// <summary>
        /// Every conversation read by the last QueryItems; archiveItems shows only the part that
        /// passes the current filter.
        /// </summary>
        private readonly List<ArchiveItem> allItems = new List<ArchiveItem>();
        private BasicCommand queryItemsCommand;
        private Command<string> filterItemsCommand;
        private BasicCommand clearFilterCommand;
        private BasicCommand removeCommand;

        /// <summary>
        /// The archive of the conversations with the address given, shown under the name given.
        /// </summary>
        internal unsafe ArchiveContact(IMArchiveService service, string address, string name)
        {
            this.service = service;
            this.address = address;
            this.name = name;
            this.finalizeHelper = new FinalizeHelper();
            // Each contact holds its own native object, which the holder keeps.
            this.nativeContact = NativeObjectHolder.Hold<ArchiveContactNativeHolder>(Module1.CreateService());
            this.archiveItems = new ObservableCollection<ArchiveItem>();
        }

        internal string Address
        {
            get
            {
                return this.address;
            }
        }

        /// <summary>
        /// The name of the other party, or the address when it has none.
        /// </summary>
        public string NameToDisplay
        {
            get
            {
                // For example, an empty name with address "a@b" shows as "a@b".
                return string.IsNullOrEmpty(this.name) ? this.address : this.name;
            }
        }

        /// <summary>
        /// Reads the conversations archived with the contact; ArchiveItems shows them all.
        /// </summary>
        public BasicCommand QueryItemsCommand
        {
            get
            {
                if (this.queryItemsCommand == null)
                {
                    this.queryItemsCommand = new kudu.viewModel.ActionCommand(new Action(this.QueryItems));
                }
                return this.queryItemsCommand;
            }
        }

        /// <summary>
        /// Shows only the conversations holding the text passed.
        /// </summary>
        public Command<string> FilterItemsCommand
        {
            get
            {
                if (this.filterItemsCommand == null)
                {
                    // The guard refuses null because Show reads the filter's Length; an empty
                    // string passes and shows every conversation.
                    this.filterItemsCommand = new GuardedCommand<string>(new Action<string>(this.Show), text => text != null);
                }
                return this.filterItemsCommand;
            }
        }

        /// <summary>
        /// Shows every conversation again.
        /// </summary>
        public BasicCommand ClearFilterCommand
        {
            get
            {
                if (this.clearFilterCommand == null)
                {
                    // Clearing the filter is Show with an empty filter.
                    this.clearFilterCommand = new kudu.viewModel.ActionCommand(new Action(() => this.Show(string.Empty)));
                }
                return this.clearFilterCommand;
            }
        }

        /// <summary>
        /// Deletes every conversation archived with the contact, and the contact from the archive.
        /// </summary>
        public BasicCommand RemoveCommand
        {
            get
            {
                if (this.removeCommand == null)
                {
                    this.removeCommand = new kudu.viewModel.ActionCommand(new Action(this.Remove));
                }
                return this.removeCommand;
            }
        }

        private void QueryItems()
        {
            // Clearing first keeps a repeated query from listing each conversation twice.
            this.allItems.Clear();
            foreach (KeyValuePair<int, string> conversation in Module1.ArchivedIMConversations(this.address))
            {
                this.allItems.Add(new ArchiveItem(this, conversation.Key, conversation.Value));
            }
            // A reload drops any filter in effect and shows everything; ArchiveItemAdded is raised
            // once per query, not once per item.
            this.Show(string.Empty);
            this.raise_ArchiveItemAdded();
        }

        /// <summary>
        /// ArchiveItems takes the conversations whose text holds the filter; an empty filter keeps
        /// them all.
        /// </summary>
        private void Show(string filter)
        {
            this.archiveItems.Clear();
            foreach (ArchiveItem item in this.allItems)
            {
                // The match ignores case, so the filter "lunch" matches the content "Lunch at
                // noon"; an item whose content is null is shown only under an empty filter.
                if (filter.Length == 0 || (item.Content != null && item.Content.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    this.archiveItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Deletes one conversation.
        /// </summary>
        internal void RemoveItem(ArchiveItem item)
        {
            // The archive entry is deleted by number, then the item leaves both lists, so the
            // shown list never keeps an item allItems has lost; the event is raised once per item.
            Module1.RemoveArchivedIMConversation(item.Number);
            this.allItems.Remove(item);
            this.archiveItems.Remove(item);
            this.raise_ArchiveItemRemoved();
        }

        private void Remove()
        {
            // Querying first means conversations not yet loaded are deleted as well.
            this.QueryItems();
            // ToArray takes a snapshot because RemoveItem takes items out of allItems; enumerating
            // the live list while it changes would throw InvalidOperationException.
            foreach (ArchiveItem item in this.allItems.ToArray())
            {
                this.RemoveItem(item);
            }
            this.service.RemoveContact(this);
        }
    }

    public partial class ArchiveItem
    {
        private readonly ArchiveContact owner;
        private readonly int number;
        private readonly string content;
        private BasicCommand removeCommand;

        internal unsafe ArchiveItem(ArchiveContact owner, int number, string content)
        {
            this.owner = owner;
            this.number = number;
            this.content = content;
            // Each item holds its own native object beside its number and text.
            this.itemImpl = NativeObjectHolder.Hold<ArchiveItemNativeHolder>(Module1.CreateService());
        }

        internal int Number
        {
            get
            {
                return this.number;
            }
        }

        /// <summary>
        /// The conversation as HTML.
        /// </summary>
        public string Content
        {
            get
            {
                return this.content;
            }
        }

        /// <summary>
        /// Deletes the conversation from the archive.
        /// </summary>
        public BasicCommand RemoveCommand
        {
            get
            {
                if (this.removeCommand == null)
                {
                    // Removal goes through the owner so that the archive, allItems and
                    // archiveItems change together.
                    this.removeCommand = new kudu.viewModel.ActionCommand(new Action(() => this.owner.RemoveItem(this)));
                }
                return this.removeCommand;
            }
        }
    }

    public partial class IMArchiveService
    {
        /// <summary>
        /// Keeps a conversation in the archive; the other party joins ArchiveContacts with its
        /// first archived conversation.
        /// </summary>
        internal void Archive(string address, string name, string html)
        {
            // The conversation is stored first; the contact is then added only if its address is
            // not listed yet.
            Module1.ArchiveIMConversation(address, name, html);
            AddContact(address, name);
        }

        private void QueryContacts()
        {
            // Each pair gives an archived address as key and its name as value.
            foreach (KeyValuePair<string, string> archived in Module1.ArchivedIMContacts())
            {
                AddContact(archived.Key, archived.Value);
            }
        }

        private void AddContact(string address, string name)
        {
            foreach (ArchiveContact contact in mArchiveContacts)
            {
                // Addresses compare without regard to case, so "Bob@x" and "bob@x" share one
                // contact, which keeps the name it was first added with.
                if (string.Equals(contact.Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
            }
            mArchiveContacts.Add(new ArchiveContact(this, address, name));
        }

        /// <summary>
        /// Drops the contact from ArchiveContacts and tells ArchiveContactRemoved.
        /// </summary>
        internal void RemoveContact(ArchiveContact contact)
        {
            // The loop runs backwards so RemoveAt does not skip the entry after a removed one;
            // every entry that is this very object is removed, and the event is raised even when
            // none was found.
            for (int i = mArchiveContacts.Count - 1; i >= 0; i--)
            {
                if (ReferenceEquals(mArchiveContacts[i], contact))
                {
                    mArchiveContacts.RemoveAt(i);
                }
            }
            raise_ArchiveContactRemoved();
        }
    }
}
