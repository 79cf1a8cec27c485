// Stands in for Outlook's interop assembly (Microsoft.Office.Interop.Outlook): folders, their
// subfolders and their items, kept in memory. Only the members the program calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olContactItem = 2
    }

    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public class MAPIFolder
    {
        private readonly OlItemType mDefaultItemType;
        private readonly Folders mFolders = new Folders();
        private readonly Items mItems;

        internal MAPIFolder(OlItemType defaultItemType)
        {
            mDefaultItemType = defaultItemType;
            mItems = new Items();
        }

        /// <summary>
        /// This is internal in the stub, so the program cannot read or set a folder's name, unlike
        /// Outlook, where MAPIFolder.Name is public and settable.
        /// </summary>
        internal string Name { get; set; }

        public OlItemType DefaultItemType
        {
            get { return mDefaultItemType; }
        }

        public Folders Folders
        {
            get { return mFolders; }
        }

        public Items Items
        {
            get { return mItems; }
        }
    }

    public class Folders : IEnumerable
    {
        private readonly List<MAPIFolder> mFolders = new List<MAPIFolder>();

        /// <summary>
        /// Adds a subfolder; as in Outlook, a name already taken in this folder is refused.
        /// </summary>
        public MAPIFolder Add(string name, object type)
        {
            OlItemType itemType = type is OlDefaultFolders && (OlDefaultFolders)type == OlDefaultFolders.olFolderContacts
                ? OlItemType.olContactItem
                : OlItemType.olMailItem;
            lock (mFolders)
            {
                foreach (MAPIFolder folder in mFolders)
                {
                    if (string.Equals(folder.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new COMException("Cannot create the folder: a folder named " + name + " exists.");
                    }
                }
                MAPIFolder added = new MAPIFolder(itemType) { Name = name };
                mFolders.Add(added);
                return added;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (mFolders)
            {
                return mFolders.ToArray().GetEnumerator();
            }
        }
    }

    public class Items : IEnumerable
    {
        private readonly List<object> mItems = new List<object>();

        /// <summary>
        /// A new item for this folder; it is in the folder once saved.
        /// </summary>
        public object Add(object type)
        {
            // Outlook's Items.Add also creates mail, appointment and other item types, but this
            // stub refuses every type except contact items.
            if (!(type is OlItemType) || (OlItemType)type != OlItemType.olContactItem)
            {
                throw new COMException("Only contact items can be created here.");
            }
            return new ContactItem(this);
        }

        public int Count
        {
            get
            {
                lock (mItems)
                {
                    return mItems.Count;
                }
            }
        }

        internal void Save(object item)
        {
            lock (mItems)
            {
                if (!mItems.Contains(item))
                {
                    mItems.Add(item);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (mItems)
            {
                return mItems.ToArray().GetEnumerator();
            }
        }
    }
}
