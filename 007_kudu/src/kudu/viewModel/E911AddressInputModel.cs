/*
 * View model for the address-input page. It raises DisplayChildWindow with a child window type and
 * a list of E911AddressItem. Its internal callback delegate has the native shape: a
 * ChildWindowTypeT and an AddressListT pointer. It owns a native E911AddressInputModelT pointer,
 * an ActionCommand and a FinalizeHelper. Dispose posts the pointer to the helper, then disposes
 * the base model, the command and finally the helper. The finalizer path only posts the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

namespace kudu.viewModel
{
    /// <summary>
    /// 地址输入页面模型
    /// </summary>
    public class E911AddressInputModel : AbstractModel
    {
        /// <summary>
        /// 显示子窗口委托
        /// </summary>
        public delegate void DisplayChildWindowDelegate(E911ChildWindowTypesEnum type, List<E911AddressItem> list);

        /// <summary>
        /// Native-facing form of DisplayChildWindow: it takes a ChildWindowTypeT and a raw
        /// AddressListT pointer instead of the enum and List&lt;E911AddressItem&gt;.
        /// </summary>
        internal unsafe delegate void WebToken_InputCallback(ChildWindowTypeT type, AddressListT* list);

        public event DisplayChildWindowDelegate DisplayChildWindow;
        private WebToken_InputCallback _webToken_InputCallback;
        /// <summary>
        /// Raw native pointer owned by this model; FreeUnmanaged posts it to _finalizer and then
        /// sets it to null.
        /// </summary>
        private unsafe E911AddressInputModelT* _value;
        private readonly FinalizeHelper _finalizer;
        private readonly ActionCommand _command;

        protected void raise_DisplayChildWindow(E911ChildWindowTypesEnum value0, List<E911AddressItem> value1)
        {
            // The event is copied to a local so that an unsubscribe on another thread between the
            // check and the call cannot cause a null invocation.
            DisplayChildWindowDelegate handler = DisplayChildWindow;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // The pointer goes to _finalizer before the field is cleared, so this model keeps no
            // reference to it afterwards.
            _finalizer.PostFinalize434(_value);
            _value = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // _command is released before _finalizer; _finalizer comes last because
                        // FreeUnmanaged has just posted to it.
                        try
                        {
                            ((IDisposable)_command).Dispose();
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
                // Only the native pointer and the base class are handled here; _command and
                // _finalizer are managed and may already be finalized.
                try
                {
                    FreeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
