/*
 * Reports E911 provisioning results as .NET events: returned address lists and device status. Its
 * native-facing callbacks take an AddressListT pointer or a Status value, and each has its own
 * IntPtr handle. OnStatusReturned converts a Status to StatusEnum by a plain cast. Dispose posts
 * both handles to the FinalizeHelper, then disposes the ViewportProvider and last the helper. The
 * finalizer only posts the handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

namespace kudu
{
    /// <summary>
    /// E911设备服务
    /// </summary>
    public class E911Provisioning : IDisposable
    {
        /// <summary>
        /// 操作结果委托
        /// </summary>
        public delegate void ListReturnedDelegate(List<E911AddressItem> items);
        /// <summary>
        /// 设备状态委托
        /// </summary>
        public delegate void StatusReturnedDelegate(StatusEnum status);

        /// <summary>
        /// 设备状态枚举
        /// </summary>
        public enum StatusEnum
        {
            /// <summary>
            /// OnStatusReturned relies on these numbers matching Status. A Status value outside 0
            /// to 4 becomes an unnamed StatusEnum value rather than an exception, since an enum
            /// cast does not check range.
            /// </summary>
            Removed = 0,
            Provisioned = 1,
            Invalid = 2,
            Error = 3,
            Unknown = 4,
        }

        // 事件定义
        public event ListReturnedDelegate ListReturned;
        public event StatusReturnedDelegate StatusReturned;

        // 事件触发方法
        protected void raise_ListReturned(List<E911AddressItem> value0)
        {
            // The event is copied to a local so an unsubscribe on another thread between the check
            // and the call cannot cause a null invocation.
            ListReturnedDelegate handler = ListReturned;
            if (handler != null)
            {
                handler(value0);
            }
        }

        protected void raise_StatusReturned(StatusEnum value0)
        {
            StatusReturnedDelegate handler = StatusReturned;
            if (handler != null)
            {
                handler(value0);
            }
        }

        internal unsafe delegate void AddressListCallback(AddressListT* value);

        internal delegate void StatusCallback(Status value);

        private AddressListCallback _addressListCallback;

        /// <summary>
        /// IntPtr.Zero marks this handle as unset or already posted to _finalizer.
        /// </summary>
        private IntPtr _addressListCallbackHandle;

        private StatusCallback _statusCallback;

        private IntPtr _statusCallbackHandle;

        private readonly FinalizeHelper _finalizer;
        private readonly ViewportProvider _viewportProvider;

        private void OnStatusReturned(Status status)
        {
            // Numeric cast with no mapping table: each Status value becomes the StatusEnum member
            // with the same number, so 1 becomes Provisioned.
            raise_StatusReturned((StatusEnum)status);
        }

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // Check, post, then zero, so Dispose followed by the finalizer path posts each handle
            // only once.
            if (_addressListCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize406(_addressListCallbackHandle);
                _addressListCallbackHandle = IntPtr.Zero;
            }
            if (_statusCallbackHandle != IntPtr.Zero)
            {
                _finalizer.PostFinalize407(_statusCallbackHandle);
                _statusCallbackHandle = IntPtr.Zero;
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
                    // _viewportProvider is released before _finalizer, with nested finally blocks
                    // so each release still runs if the previous one throws.
                    try
                    {
                        ((IDisposable)_viewportProvider).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)_finalizer).Dispose();
                    }
                }
            }
            else
            {
                // Only the callback handles are posted here; the managed members may already be
                // finalized.
                this.FreeUnmanaged();
            }
        }

        ~E911Provisioning()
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
