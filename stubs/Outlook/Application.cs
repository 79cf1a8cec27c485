// Stands in for Outlook's interop assembly (Microsoft.Office.Interop.Outlook): the application
// object, its MAPI namespace and the stores of the profile. There is no Outlook here: the profile
// is kept in memory for the life of the process and starts as an Outlook with one store whose
// contacts folder is empty. Only the members the program calls are here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        /// <summary>
        /// Only the "MAPI" namespace exists, as in Outlook.
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            if (!"MAPI".Equals(type, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Unknown namespace: " + type, "type");
            }
            return NameSpace.Profile;
        }
    }

    public class NameSpace
    {
        internal static readonly NameSpace Profile = new NameSpace();

        private readonly List<Store> mStores = new List<Store>();

        private NameSpace()
        {
            Store defaultStore = new Store(null);
            defaultStore.GetRootFolder().Folders.Add("Contacts", OlDefaultFolders.olFolderContacts);
            mStores.Add(defaultStore);
        }

        public Stores Stores
        {
            get
            {
                lock (mStores)
                {
                    return new Stores(mStores.ToArray());
                }
            }
        }

        /// <summary>
        /// Opens the store file in the profile; a file already open is left as it is.
        /// </summary>
        public void AddStore(object store)
        {
            string path = (string)store;
            lock (mStores)
            {
                foreach (Store s in mStores)
                {
                    if (path.Equals(s.FilePath, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                }
                mStores.Add(new Store(path));
            }
        }
    }

    public class Stores : IEnumerable
    {
        private readonly Store[] mStores;

        internal Stores(Store[] stores)
        {
            mStores = stores;
        }

        public IEnumerator GetEnumerator()
        {
            return mStores.GetEnumerator();
        }
    }

    public class Store
    {
        private readonly string mStoreID = Guid.NewGuid().ToString("N").ToUpperInvariant();
        private readonly string mFilePath;
        private readonly MAPIFolder mRootFolder = new MAPIFolder(OlItemType.olMailItem);

        internal Store(string filePath)
        {
            mFilePath = filePath;
        }

        public string StoreID
        {
            get { return mStoreID; }
        }

        /// <summary>
        /// The store's file; null for the profile's own store.
        /// </summary>
        public string FilePath
        {
            get { return mFilePath; }
        }

        /// <summary>
        /// The name shown for the store: its file's name without the extension, as Outlook names
        /// a store file it opens; "Personal Folders" for the profile's own store.
        /// </summary>
        public string DisplayName
        {
            get { return mFilePath == null ? "Personal Folders" : System.IO.Path.GetFileNameWithoutExtension(mFilePath); }
        }

        public MAPIFolder GetRootFolder()
        {
            return mRootFolder;
        }
    }
}
