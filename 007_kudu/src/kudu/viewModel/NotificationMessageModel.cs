/*
 * Serves as the base class for the notification message models and wraps its own native holder.
 * Explicit disposal runs an empty release hook, then AbstractModel's disposal, then disposes the
 * holder; finalization only forwards false to the base class.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class NotificationMessageModel : AbstractModel, INotificationMessageModel
    {
        /// <remarks />
        private readonly NotificationMessageNativeHolder native;

        /// <remarks />
        public void ReleaseMessage()
        {
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Called first; the finally blocks below still run the base disposal and
                    // dispose the holder if it throws.
                    this.ReleaseMessage();
                }
                finally
                {
                    try
                    {
                        // A derived message's base.Dispose(true) arrives here. The order is: the
                        // derived release hook, then this hook, then AbstractModel's disposal,
                        // then this holder, and last the derived holder.
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)this.native).Dispose();
                    }
                }
            }
            else
            {
                // Finalization forwards to AbstractModel only.
                base.Dispose(false);
            }
        }
    }
}
