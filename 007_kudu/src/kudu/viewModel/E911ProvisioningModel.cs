/*
 * View model for the provisioning page that also acts as an INamedCommandHandler. OnMyCommand
 * matches the internal callback's signature: it casts a ChildWindowTypeT to
 * E911ChildWindowTypesEnum and raises DisplayChildWindow. The model owns a native
 * E911ViewModelProvisioningT pointer, an E911ProvisioningHandle and a FinalizeHelper. Dispose
 * posts the pointer, then disposes the base model, _prov and finally the helper. The finalizer
 * path only posts the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.ObjectModel;

namespace kudu.viewModel
{
    /// <summary>
    /// 推送位置信息页面模型
    /// </summary>
    public class E911ProvisioningModel : AbstractModel, INamedCommandHandler
    {
        /// <summary>
        /// 显示子窗口委托
        /// </summary>
        public delegate void DisplayChildWindowDelegate(E911ChildWindowTypesEnum type);

        internal delegate void CheckUIDstateCallback(ChildWindowTypeT type);

        public event DisplayChildWindowDelegate DisplayChildWindow;
        private CheckUIDstateCallback _checkUIDstateCallback;
        /// <summary>
        /// Raw native pointer owned by this model; set to null once posted to _finalizer.
        /// </summary>
        private unsafe E911ViewModelProvisioningT* _value;
        private readonly FinalizeHelper _finalizer;
        private readonly E911ProvisioningHandle _prov;
        /// <summary>
        /// Not released by this model's Dispose.
        /// </summary>
        private ObservableCollection<E911AddressItem> _visibleAddresses;

        protected void raise_DisplayChildWindow(E911ChildWindowTypesEnum value0)
        {
            // The event is copied to a local so an unsubscribe on another thread between the check
            // and the call cannot cause a null invocation.
            DisplayChildWindowDelegate handler = DisplayChildWindow;
            if (handler != null)
            {
                handler(value0);
            }
        }

        private void OnMyCommand(ChildWindowTypeT command)
        {
            // Plain numeric cast: each ChildWindowTypeT value maps to the enum member with the
            // same number. A value with no matching member passes through unnamed rather than
            // throwing.
            raise_DisplayChildWindow((E911ChildWindowTypesEnum)command);
        }

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private unsafe void FreeUnmanaged()
        {
            // The pointer is handed to _finalizer before the field is cleared.
            _finalizer.PostFinalize435(_value);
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
                        // _prov is released before _finalizer, with nested finally blocks so each
                        // release runs even if the previous one throws.
                        try
                        {
                            ((IDisposable)_prov).Dispose();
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
                // Only the native pointer and the base class are handled when finalizing; _prov
                // and _finalizer are managed and left alone.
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
