/*
 * View model for the address-list page, holding an ActionCommand and an observable list of current
 * addresses. Explicit disposal runs the empty FreeUnmanaged, then the base model's Dispose, then
 * the command's. Each step is in its own finally block.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu.viewModel
{
    /// <summary>
    /// 地址列表页面模型
    /// </summary>
    public class E911AddressSelectionModel : AbstractModel
    {
        private readonly ActionCommand _command;
        /// <summary>
        /// Not disposed by this model, so the E911AddressItem entries it holds are not released by
        /// its Dispose.
        /// </summary>
        private ObservableCollection<E911AddressItem> _currentAddresses;

        private void DisposeManaged()
        {
            FreeUnmanaged();
        }

        private void FreeUnmanaged()
        {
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
                    // Base disposal runs before _command, and the finally lets the command be
                    // released even if the base class throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)_command).Dispose();
                    }
                }
            }
            else
            {
                // Finalization skips _command, a managed object that may already have been
                // finalized.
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
