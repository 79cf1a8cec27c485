/*
 * Provides the NewNotification event, which hands each Notification passed to
 * raise_NewNotification to its subscribers. The constructor creates the helper and wraps the
 * service from Module1.CreateService in mNative. Cleanup hands the one unmanaged pointer to the
 * helper and nulls it. Dispose(true) runs Cleanup, then disposes the helper and then mNative; the
 * finalizer path runs Cleanup only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public class NotificationService : IDisposable
    {
        public delegate void NewNotificationDelegate(Notification value0);

        /// <summary>
        /// Takes a native notification pointer, while the public delegate receives a managed
        /// Notification.
        /// </summary>
        internal unsafe delegate void NewNotificationCallback(SurNotification* p0);

        

        private NotificationService.NewNotificationDelegate eventHandler_NewNotification;
        private readonly NativeNotificationService mNative;
        private NotificationService.NewNotificationCallback newNotificationCallback;
        private unsafe SurUINotificationService* unmanagedPointer;

        private readonly FinalizeHelper finalizeHelper;

        internal unsafe NotificationService()
        {
            // The helper exists before anything else, so Cleanup can always call it after
            // construction completes.
            finalizeHelper = new FinalizeHelper();
            mNative = NativeObjectHolder.Hold<NativeNotificationService>(Module1.CreateService());
        }

        private unsafe void Cleanup()
        {
            // Nulling after the hand-off means a repeated Cleanup passes null rather than the same
            // pointer.
            finalizeHelper.PostFinalize432(unmanagedPointer);
            unmanagedPointer = null;
        }

        public event NotificationService.NewNotificationDelegate NewNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_NewNotification = (NotificationService.NewNotificationDelegate)Delegate.Combine(this.eventHandler_NewNotification, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_NewNotification = (NotificationService.NewNotificationDelegate)Delegate.Remove(this.eventHandler_NewNotification, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_NewNotification(Notification value0)
        {
            // The handler list is copied to a local first, so a remove on another thread cannot
            // null it between the check and Invoke.
            NewNotificationDelegate newNotificationDelegate = eventHandler_NewNotification;
            if (newNotificationDelegate != null)
            {
                newNotificationDelegate.Invoke(value0);
            }
        }

        /// <summary>
        /// Each later step is in a finally, so mNative is disposed even if Cleanup or the helper's
        /// Dispose throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        finalizeHelper.Dispose();
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from repeating Cleanup once Dispose(true) has run.
            GC.SuppressFinalize(this);
        }
    }
}
