using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Holds the call history and the redial list, and the filtered view of the history that the
    /// call history panel shows.
    /// </summary>
    public partial class CallHistoryService : PropertyImplementation
    {
        private CallHistoryItemRemovedDelegate mCallHistoryItemRemoved;
        /// <summary>
        /// Every item the service knows; mCallHistory is the part of it that passes the filter.
        /// </summary>
        private ObservableCollection<CallHistoryItem> mAllCalls = new ObservableCollection<CallHistoryItem>();
        private ObservableCollection<CallHistoryItem> mCallHistory = new ObservableCollection<CallHistoryItem>();
        private ReadOnlyObservableCollection<CallHistoryItem> mReadOnlyCallHistory;
        private ObservableCollection<CallHistoryItem> mRedialList = new ObservableCollection<CallHistoryItem>();
        private ReadOnlyObservableCollection<CallHistoryItem> mReadOnlyRedialList;
        private string mFilterText = string.Empty;
        private CallInfo.CallType? mFilterType;

        public CallHistoryService()
        {
            mReadOnlyCallHistory = new ReadOnlyObservableCollection<CallHistoryItem>(mCallHistory);
            mReadOnlyRedialList = new ReadOnlyObservableCollection<CallHistoryItem>(mRedialList);
        }

        public event CallHistoryItemRemovedDelegate CallHistoryItemRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mCallHistoryItemRemoved = (CallHistoryItemRemovedDelegate)Delegate.Combine(mCallHistoryItemRemoved, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mCallHistoryItemRemoved = (CallHistoryItemRemovedDelegate)Delegate.Remove(mCallHistoryItemRemoved, value);
            }
        }

        [SpecialName]
        protected void raise_CallHistoryItemRemoved()
        {
            CallHistoryItemRemovedDelegate handler = mCallHistoryItemRemoved;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// The calls that pass the last filter, newest last.
        /// </summary>
        public ReadOnlyObservableCollection<CallHistoryItem> CallHistory
        {
            get
            {
                return mReadOnlyCallHistory;
            }
        }

        /// <summary>
        /// The dialled calls, for the redial box; the filter does not apply to it.
        /// </summary>
        public ReadOnlyObservableCollection<CallHistoryItem> RedialList
        {
            get
            {
                return mReadOnlyRedialList;
            }
        }

        /// <summary>
        /// Shows the calls of every type whose address or shown name contains the text.
        /// </summary>
        public void applyFilter(string filter)
        {
            mFilterText = filter ?? string.Empty;
            mFilterType = null;
            Refilter();
        }

        /// <summary>
        /// Shows the calls of one type whose address or shown name contains the text.
        /// </summary>
        public void applyFilter(string filter, CallInfo.CallType type)
        {
            mFilterText = filter ?? string.Empty;
            mFilterType = type;
            Refilter();
        }

        private void Refilter()
        {
            mCallHistory.Clear();
            foreach (CallHistoryItem item in mAllCalls)
            {
                if (Matches(item))
                {
                    mCallHistory.Add(item);
                }
            }
            NotifyPropertyChanged("CallHistory");
        }

        private bool Matches(CallHistoryItem item)
        {
            CallInfo info = item.Info;
            if (mFilterType.HasValue && (info == null || info.Type != mFilterType.Value))
            {
                return false;
            }
            if (mFilterText.Length == 0)
            {
                return true;
            }
            if (info == null)
            {
                return false;
            }
            return Contains(info.Address, mFilterText) || Contains(info.AddressToDisplay, mFilterText);
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    mCallHistory.Clear();
                    mRedialList.Clear();
                    mAllCalls.Clear();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
