/*
 * Wraps one native notification and defines NotificationTypeEnum. Cleanup holds nothing, so
 * disposing comes down to base.Dispose followed by mNative.Dispose. The finalizer path disposes
 * only the base class.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public class Notification : PropertyImplementation
    {
        /// <summary>
        /// Explicit values run from 0 to 4. default(NotificationTypeEnum) is
        /// ResourceConflict_AnotherInstanceWasForcedOut, not a neutral value.
        /// </summary>
        public enum NotificationTypeEnum
        {
            ConfigUpdate_ForcedOut = 4,
            ResourceConflict_AnotherInstanceIsOnAnEmergencyCall = 3,
            ResourceConflict_AnotherInstanceIsOnACall = 2,
            ResourceConflict_AnotherInstanceForcedUsOut = 1,
            ResourceConflict_AnotherInstanceWasForcedOut = 0
        }


        private readonly NativeNotification mNative;

        private void Cleanup()
        {
            
        }

        /// <summary>
        /// mNative.Dispose is in the finally after base.Dispose, so it runs even if the base class
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
