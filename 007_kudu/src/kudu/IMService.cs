/*
 * A global IM service that turns native notifications into .NET events. It covers added, removed
 * and existing IM sessions and new chat invitations. The constructor creates the native service
 * and holds it in an UnmanagedHandle. For each of the four callback kinds it builds a delegate,
 * registers it through Module1.PinServiceCallback against _handle.Native, and stores the returned
 * IntPtr. Sessions are kept in _localIMs, and GetAllIMSessions wraps that list in a fresh
 * read-only view on each read. Dispose runs FreeUnmanaged, then disposes the FinalizeHelper, then
 * the native handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.ObjectModel;

namespace kudu
{
    /// <summary>
    /// 全局IM服务
    /// </summary>
    public partial class IMService : IDisposable
    {
        // 回调代理
        internal unsafe delegate void IMAddedCallback(IM* pIM);
        
        internal unsafe delegate void IMRemovedCallback(IM* pIM);
        
        internal unsafe delegate void ExistingIMCallback(IM* pIM);
        
        internal unsafe delegate void NewChatInvitationCallback(ChatInvitationT* pInvitee);

        // 事件定义
        public delegate void IMAddedDelegate(IMSession param1);
        public delegate void IMRemovedDelegate(IMSession param1);
        public delegate void ExistingIMDelegate(IMSession param1);
        public delegate void NewChatInvitationDelegate(ChatInvitation param1);

        public event IMAddedDelegate IMAdded;
        public event IMRemovedDelegate IMRemoved;
        public event ExistingIMDelegate ExistingIM;
        public event NewChatInvitationDelegate NewChatInvitation;

        // 事件触发方法
        protected void raise_IMAdded(IMSession value0)
        {
            // The event is copied to a local so a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            IMAddedDelegate handler = IMAdded;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_IMRemoved(IMSession value0)
        {
            IMRemovedDelegate handler = IMRemoved;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_ExistingIM(IMSession value0)
        {
            ExistingIMDelegate handler = ExistingIM;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_NewChatInvitation(ChatInvitation value0)
        {
            NewChatInvitationDelegate handler = NewChatInvitation;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Owns the native service. Its Native pointer is the target of every callback
        /// registration, and Dispose releases it last, after the callback state and _finalizer.
        /// </summary>
        private readonly UnmanagedHandle _handle;
        private IMAddedCallback _IMAddedCallback;
        private IntPtr _IMAddedCallbackHandle;
        private IMRemovedCallback _IMRemovedCallback;
        private IntPtr _IMRemovedCallbackHandle;
        private ExistingIMCallback _ExistingIMCallback;
        private IntPtr _ExistingIMCallbackHandle;
        private NewChatInvitationCallback _NewChatInvitationCallback;
        private IntPtr _NewChatInvitationCallbackHandle;
        private readonly FinalizeHelper _finalizer;
        private ObservableCollection<IMSession> _localIMs;

        /// <summary>
        /// Each read builds a new wrapper, so two reads return different objects, though both
        /// reflect _localIMs live and neither allows changes.
        /// </summary>
        public ReadOnlyObservableCollection<IMSession> GetAllIMSessions => new ReadOnlyObservableCollection<IMSession>(_localIMs);

        /// <summary>
        /// Makes the native IM service and hands it the service's callbacks, each kept pinned.
        /// </summary>
        internal unsafe IMService()
        {
            _finalizer = new FinalizeHelper();
            // The native service has to exist before any callback is pinned, because each
            // PinServiceCallback call takes _handle.Native.
            _handle = NativeObjectHolder.Hold<UnmanagedHandle>(Module1.CreateService());
            // The delegate is also kept in a field, so this instance holds its own reference to it
            // for as long as the handle is in use.
            _IMAddedCallback = new IMAddedCallback(OnIMAdded);
            _IMAddedCallbackHandle = Module1.PinServiceCallback(_handle.Native, _IMAddedCallback);
            _IMRemovedCallback = new IMRemovedCallback(OnIMRemoved);
            _IMRemovedCallbackHandle = Module1.PinServiceCallback(_handle.Native, _IMRemovedCallback);
            _ExistingIMCallback = new ExistingIMCallback(OnExistingIM);
            _ExistingIMCallbackHandle = Module1.PinServiceCallback(_handle.Native, _ExistingIMCallback);
            _NewChatInvitationCallback = new NewChatInvitationCallback(OnNewChatInvitation);
            _NewChatInvitationCallbackHandle = Module1.PinServiceCallback(_handle.Native, _NewChatInvitationCallback);
        }

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // The handle is posted once and then zeroed, so a later call from the finalizer path
            // skips it.
            if (_IMAddedCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize431(_IMAddedCallbackHandle);
                _IMAddedCallbackHandle = IntPtr.Zero;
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
                    DisposeManaged();
                }
                finally
                {
                    // Nested finally blocks ensure _handle is disposed even if disposing
                    // _finalizer throws.
                    try
                    {
                        ((IDisposable)_finalizer).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)_handle).Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path only touches the callback handle; the managed _finalizer and
                // _handle are left alone.
                FreeUnmanaged();
            }
        }

        ~IMService()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
