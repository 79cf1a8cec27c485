/*
 * Adds its own native holder to the notification message base class. Explicit disposal runs an
 * empty release hook, then the base class's disposal, then disposes this class's holder;
 * finalization only forwards to the base class.
 */
using System;

namespace kudu.viewModel
{
    /// <remarks />
    public class FriendsAddedNotificationMessageModel : NotificationMessageModel
    {
        /// <remarks />
        private readonly FriendsAddedNotificationMessageNativeHolder native;

        /// <remarks />
        public void ReleaseFriendsAddedMessage()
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
                    this.ReleaseFriendsAddedMessage();
                }
                finally
                {
                    try
                    {
                        // The base disposal runs before this class's holder is disposed, so the
                        // holder is still live while the base cleanup runs.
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
                // Finalization touches neither the hook nor the holder; it only passes false to
                // the base class.
                base.Dispose(false);
            }
        }
    }
}
