/*
 * View model for the remove-confirmation page, owning one ActionCommand. Explicit disposal runs
 * the empty FreeUnmanaged, then the base model's Dispose, then the command's. The finalizer path
 * reaches only FreeUnmanaged and the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace kudu.viewModel
{
    /// <summary>
    /// 移除确认页面模型
    /// </summary>
    public class E911ConfirmRemoveModel : AbstractModel
    {
        /// <summary>
        /// Released only on the explicit dispose path, after the base model.
        /// </summary>
        private readonly ActionCommand _command;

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
                    // The command is disposed in a finally, so it is released even if the base
                    // class's Dispose throws.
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
                // The non-disposing path leaves _command alone because it may already have been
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
