/*
 * Exposes a global connection service that turns native change notifications into .NET events and
 * property-change notifications. It covers three changes: connected state, sign-up state and web
 * token. The constructor creates the native service and holds it as UserSettings. It then builds
 * one callback delegate per change kind and pins each with a GCHandle whose pointer is kept in a
 * field. Each On...Changed method raises the typed event and then notifies the matching property.
 * Dispose hands the three handles to the FinalizeHelper, then disposes the base class, the held
 * settings and the helper, in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu
{
    /// <summary>
    /// 全局连接服务
    /// </summary>
    public partial class ConnectService : PropertyImplementation
    {
        // 回调委托
        internal delegate void IsSignedUpCallback([MarshalAs(UnmanagedType.U1)] bool value);

        internal delegate void IsConnectedCallback([MarshalAs(UnmanagedType.U1)] bool value);

        /// <summary>
        /// Carries no value; the new token is read from the WebToken property when the event is
        /// raised.
        /// </summary>
        internal delegate void WebTokenChangedCallback();

        // 事件定义
        public event IsConnectedEventDelegate IsConnectedEvent;

        public event IsSignedUpEventDelegate IsSignedUpEvent;

        public event WebTokenChangedEventDelegate WebTokenChangedEvent;

        // 事件触发方法
        protected void raise_IsConnectedEvent([MarshalAs(UnmanagedType.U1)] bool value0)
        {
            // The event is copied to a local first, so a handler removed on another thread between
            // the null check and the call cannot turn it into a null call.
            IsConnectedEventDelegate handler = IsConnectedEvent;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_IsSignedUpEvent([MarshalAs(UnmanagedType.U1)] bool value0)
        {
            IsSignedUpEventDelegate handler = IsSignedUpEvent;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_WebTokenChangedEvent(string value0)
        {
            WebTokenChangedEventDelegate handler = WebTokenChangedEvent;
            if (handler != null)
            {
                handler(value0);
            }
        }

        private IsSignedUpCallback _IsSignedUpCallback;
        private IntPtr _IsSignedUpCallbackHandle;

        private IsConnectedCallback _IsConnectedCallback;
        private IntPtr _IsConnectedCallbackHandle;

        private WebTokenChangedCallback _WebTokenChangedCallback;
        private IntPtr _WebTokenChangedCallbackHandle;
        
        /// <summary>
        /// The typed event is raised before the PropertyChanged notification for IsConnected, so
        /// both kinds of listener see the same new state in a fixed order.
        /// </summary>
        private void OnIsConnectedChanged([MarshalAs(UnmanagedType.U1)] bool value)
        {
            raise_IsConnectedEvent(value);
            NotifyPropertyChanged("IsConnected");
        }

        private void OnIsSignedUpChanged([MarshalAs(UnmanagedType.U1)] bool value)
        {
            raise_IsSignedUpEvent(value);
            NotifyPropertyChanged("IsSignedUp");
        }

        private readonly FinalizeHelper _finalizer;
        private readonly UserSettings _us;

        internal unsafe ConnectService()
        {
            // Created first because FreeUnmanaged posts every callback handle to it.
            _finalizer = new FinalizeHelper();
            _us = NativeObjectHolder.Hold<UserSettings>(Module1.CreateService());
            _IsSignedUpCallback = new IsSignedUpCallback(OnIsSignedUpChanged);
            // GCHandle.Alloc keeps the delegate reachable while native code may call it. Only the
            // IntPtr form is stored, and FreeUnmanaged treats IntPtr.Zero as already released.
            _IsSignedUpCallbackHandle = GCHandle.ToIntPtr(GCHandle.Alloc(_IsSignedUpCallback));
            _IsConnectedCallback = new IsConnectedCallback(OnIsConnectedChanged);
            _IsConnectedCallbackHandle = GCHandle.ToIntPtr(GCHandle.Alloc(_IsConnectedCallback));
            _WebTokenChangedCallback = new WebTokenChangedCallback(OnWebTokenChanged);
            _WebTokenChangedCallbackHandle = GCHandle.ToIntPtr(GCHandle.Alloc(_WebTokenChangedCallback));
        }

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // Each handle is posted once and then zeroed. A second Dispose, or the finalizer path
            // after an explicit dispose, finds zero and skips it.
            if (_IsSignedUpCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize400(_IsSignedUpCallbackHandle);
                _IsSignedUpCallbackHandle = IntPtr.Zero;
            }
            if (_IsConnectedCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize401(_IsConnectedCallbackHandle);
                _IsConnectedCallbackHandle = IntPtr.Zero;
            }
            if (_WebTokenChangedCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize402(_WebTokenChangedCallbackHandle);
                _WebTokenChangedCallbackHandle = IntPtr.Zero;
            }
        }

        private void OnWebTokenChanged()
        {
            // The value is fetched from WebToken at raise time because the native callback
            // delivers no argument.
            raise_WebTokenChangedEvent(WebToken);
            NotifyPropertyChanged("WebToken");
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Nested finally blocks let each later release run even if an earlier one throws. The
            // order is: callback handles, then the base class, then _us, then _finalizer.
            // _finalizer goes last because FreeUnmanaged has just posted to it.
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)_us).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)_finalizer).Dispose();
                        }
                    }
                }
            }
            else
            {
                // The non-disposing path touches only the callback handles and the base class,
                // leaving managed members such as _us alone, since they may already be finalized.
                try
                {
                    this.FreeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
