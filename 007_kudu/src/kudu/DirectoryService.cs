/*
 * A global directory service that reports directory query results, search results and
 * add-or-update results as .NET events. Each of the three kinds has an internal native-facing
 * callback delegate that takes raw pointers, plus an IntPtr handle field. The public events carry
 * managed types such as Collection<DirectoryItem> and Client.contacts.Entity instead. Directory
 * items are kept in a private ObservableCollection and exposed only through a read-only wrapper.
 * Dispose posts the three handles to the FinalizeHelper, then disposes the WeakPropertyManager and
 * last the helper. The finalizer only posts the handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.ObjectModel;

namespace kudu
{
    /// <summary>
    /// 全局目录管理服务
    /// </summary>
    public partial class DirectoryService : IDisposable
    {
        /// <summary>
        /// 目录请求完成委托
        /// </summary>
        /// <param name="dirs">目录请求结果集合</param>
        /// <param name="status">目录请求结果状态</param>
        public delegate void QueryCompleteDelegate(Collection<DirectoryItem> dirs, QueryStatusEnum status);
        /// <summary>
        /// 目录搜索返回内容委托
        /// </summary>
        /// <param name="dirs">目录对象信息</param>
        public delegate void SearchCompleteDelegate(Client.contacts.Entity dirs);
        /// <summary>
        /// 目录更新添加请求委托
        /// </summary>
        /// <param name="dirs">目录对象信息</param>
        public delegate void AddOrUpdateCompleteDelegate(Client.contacts.Entity dirs);

        /// <summary>
        /// 搜索引擎类型枚举
        /// </summary>
        public enum DirectoryTypeEnum
        {
            NONE = 0,
            LDAP = 1,
            ACTIVE_DIRECTORY = 2,
            IPODIRECTORY = 3,
        }

        /// <summary>
        /// 目录请求结果枚举
        /// </summary>
        public enum QueryStatusEnum
        {
            NoError = 0,
            ConnectFailed = 1,
            AuthenticationFailed = 2,
            TimeoutReached = 3,
            EmptyResult = 4,
            OtherError = 5,
            AutoUpdate = 6,
        }

        /// <summary>
        /// 目录搜索状态枚举
        /// </summary>
        public enum ObjectStatusEnum
        {
            NoObjectError = 0,
            OIDError = 1,
            NotFound = 2,
            Deleted = 3,
            Error = 4,
            NotImplemented = 5,
        }

        // 事件定义
        public event QueryCompleteDelegate QueryComplete;
        public event SearchCompleteDelegate SearchComplete;
        public event AddOrUpdateCompleteDelegate AddOrUpdateComplete;

        // 事件触发方法
        protected void raise_QueryComplete(Collection<DirectoryItem> value0, QueryStatusEnum value1)
        {
            // The event is copied to a local so that a handler unsubscribed on another thread
            // between the check and the call cannot cause a null invocation.
            QueryCompleteDelegate handler = QueryComplete;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        protected void raise_SearchComplete(Client.contacts.Entity value0)
        {
            SearchCompleteDelegate handler = SearchComplete;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_AddOrUpdateComplete(Client.contacts.Entity value0)
        {
            AddOrUpdateCompleteDelegate handler = AddOrUpdateComplete;
            if (handler != null)
            {
                handler(value0);
            }
        }

        #region Fields

        /// <summary>
        /// The internal native-facing form of QueryComplete receives a raw DirectoryObjectList
        /// pointer and a QueryStatusT. The public event delivers a Collection&lt;DirectoryItem&gt;
        /// and a QueryStatusEnum instead.
        /// </summary>
        internal unsafe delegate void QueryCompleteCallback(DirectoryObjectList* list, QueryStatusT result);

        private QueryCompleteCallback _queryCompleteCallback;

        /// <summary>
        /// Serves as the release token for the query callback; IntPtr.Zero means it was never set
        /// or has already been posted to _finalizer.
        /// </summary>
        private IntPtr _queryCompleteCallbackHandle;

        /// <summary>
        /// Receives a raw DirectoryObject pointer; the public SearchComplete event carries a
        /// Client.contacts.Entity instead.
        /// </summary>
        internal unsafe delegate void SearchCompleteCallback(DirectoryObject* dirs);

        private SearchCompleteCallback _searchCompleteCallback;

        private IntPtr _searchCompleteCallbackHandle;

        internal unsafe delegate void AddOrUpdateCompleteCallback(DirectoryObject* dirs);

        private AddOrUpdateCompleteCallback _addOrUpdateCompleteCallback;

        private IntPtr _addOrUpdateCompleteCallbackHandle;

        /// <summary>
        /// Must stay alive until FreeUnmanaged has posted the handles, which is why Dispose
        /// releases it last.
        /// </summary>
        private readonly FinalizeHelper _finalizer;
        private readonly WeakPropertyManager _wpm;
        /// <summary>
        /// The mutable list stays private; outside code sees it only through _roDirectoryItems.
        /// </summary>
        private ObservableCollection<DirectoryItem> _directoryItems;
        private ReadOnlyObservableCollection<DirectoryItem> _roDirectoryItems;
        /// <summary>
        /// ReadOnlyObservableCollection forwards change notifications from _directoryItems.
        /// Bindings update when the list changes, but callers cannot add or remove items.
        /// </summary>
        public ReadOnlyObservableCollection<DirectoryItem> DirectoryItems => _roDirectoryItems;

        #endregion

        private void DisposeManaged()
        {
            this.FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // Each handle is checked, posted and zeroed, so repeated calls from Dispose and then
            // the finalizer post each handle at most once.
            if (_queryCompleteCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize403(_queryCompleteCallbackHandle);
                _queryCompleteCallbackHandle = IntPtr.Zero;
            }
            if (_searchCompleteCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize404(_searchCompleteCallbackHandle);
                _searchCompleteCallbackHandle = IntPtr.Zero;
            }
            if (_addOrUpdateCompleteCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize405(_addOrUpdateCompleteCallbackHandle);
                _addOrUpdateCompleteCallbackHandle = IntPtr.Zero;
            }
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    // _wpm is disposed before _finalizer, and each sits in its own finally so a
                    // throw from one still lets the next run.
                    try
                    {
                        ((IDisposable)_wpm).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)_finalizer).Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path only posts the callback handles; _wpm and _finalizer are
                // managed objects and are left untouched.
                this.FreeUnmanaged();
            }
        }

        ~DirectoryService()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose the handles are already zero, so the finalizer is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
