using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace kudu
{
    public partial class DirectoryService
    {
        private Command<DirectoryQueryCommandArg> mQueryCommand;

        /// <summary>
        /// Searches the directory; QueryComplete tells the entries found and how the search went.
        /// </summary>
        public Command<DirectoryQueryCommandArg> QueryCommand
        {
            get
            {
                if (mQueryCommand == null)
                {
                    mQueryCommand = new GuardedCommand<DirectoryQueryCommandArg>(new Action<DirectoryQueryCommandArg>(Query), arg => arg != null);
                }
                return mQueryCommand;
            }
        }

        /// <summary>
        /// Makes the native directory service and hands it the service's callbacks, each kept
        /// pinned; the results list starts empty.
        /// </summary>
        internal unsafe DirectoryService()
        {
            _finalizer = new FinalizeHelper();
            _wpm = NativeObjectHolder.Hold<WeakPropertyManager>(Module1.CreateService());
            _directoryItems = new ObservableCollection<DirectoryItem>();
            _roDirectoryItems = new ReadOnlyObservableCollection<DirectoryItem>(_directoryItems);
            _queryCompleteCallback = new QueryCompleteCallback(OnQueryComplete);
            _queryCompleteCallbackHandle = Module1.PinServiceCallback(_wpm.Native, _queryCompleteCallback);
        }

        /// <summary>
        /// Has the engine search the directory; it answers through the query callback.
        /// </summary>
        private unsafe void Query(DirectoryQueryCommandArg arg)
        {
            Dictionary<int, string> fields = new Dictionary<int, string>();
            AddField(fields, DirectoryItem.PropertyEnum.FirstName, arg.FirstName);
            AddField(fields, DirectoryItem.PropertyEnum.LastName, arg.LastName);
            AddField(fields, DirectoryItem.PropertyEnum.Title, arg.Title);
            AddField(fields, DirectoryItem.PropertyEnum.Department, arg.Department);
            AddField(fields, DirectoryItem.PropertyEnum.Phone, arg.TelNo);
            AddField(fields, DirectoryItem.PropertyEnum.Location, arg.City);
            Module1.QueryDirectory(_wpm.Native, arg.QueryStringSet ? arg.QueryString : null, fields);
        }

        /// <summary>
        /// The entries found become the service's DirectoryItems, and QueryComplete tells them
        /// with the status.
        /// </summary>
        private unsafe void OnQueryComplete(DirectoryObjectList* list, QueryStatusT result)
        {
            Collection<DirectoryItem> items = new Collection<DirectoryItem>();
            foreach (string[] entry in Module1.DirectoryListEntries(list))
            {
                items.Add(new DirectoryItem(entry));
            }
            _directoryItems.Clear();
            foreach (DirectoryItem item in items)
            {
                _directoryItems.Add(item);
            }
            raise_QueryComplete(items, (QueryStatusEnum)result);
        }

        /// <summary>
        /// A field of the advanced form is searched only when filled in.
        /// </summary>
        private static void AddField(Dictionary<int, string> fields, DirectoryItem.PropertyEnum property, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                fields.Add((int)property, value);
            }
        }
    }

    public partial class DirectoryItem
    {
        private readonly string[] mValues;
        private Command<string> mCallCommand;
        private Command<string> mVideoCallCommand;

        /// <summary>
        /// An entry with its values by PropertyEnum number; a value not given is empty.
        /// </summary>
        internal DirectoryItem(string[] values)
        {
            _handle = new UnmanagedHandle();
            mValues = new string[14];
            for (int i = 0; i < mValues.Length; i++)
            {
                mValues[i] = values != null && i < values.Length && values[i] != null ? values[i] : string.Empty;
            }
        }

        public string DisplayName { get { return Value(PropertyEnum.DisplayName); } }
        public string FirstName { get { return Value(PropertyEnum.FirstName); } }
        public string LastName { get { return Value(PropertyEnum.LastName); } }
        public string Phone { get { return Value(PropertyEnum.Phone); } }
        public string Email { get { return Value(PropertyEnum.Email); } }
        public string Mobile { get { return Value(PropertyEnum.Mobile); } }
        public string SipUri { get { return Value(PropertyEnum.SipUri); } }
        public string Work { get { return Value(PropertyEnum.Work); } }
        public string Fax { get { return Value(PropertyEnum.Fax); } }
        public string Jabber { get { return Value(PropertyEnum.Jabber); } }

        /// <summary>
        /// Calls the entry's number or address passed.
        /// </summary>
        public Command<string> CallCommand
        {
            get
            {
                if (mCallCommand == null)
                {
                    mCallCommand = new GuardedCommand<string>(
                        address => StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(address),
                        address => HasCallableValue());
                }
                return mCallCommand;
            }
        }

        public Command<string> VideoCallCommand
        {
            get
            {
                if (mVideoCallCommand == null)
                {
                    mVideoCallCommand = new GuardedCommand<string>(
                        address => StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.Execute(address),
                        address => HasCallableValue());
                }
                return mVideoCallCommand;
            }
        }

        private string Value(PropertyEnum property)
        {
            return mValues[(int)property];
        }

        private bool HasCallableValue()
        {
            return Phone.Length > 0 || Mobile.Length > 0 || Work.Length > 0 || SipUri.Length > 0;
        }
    }
}
