/*
 * Wraps a native phone-status service and republishes its status reports as a change of the Status
 * property. The constructor takes ownership of the native service through a holder and registers a
 * callback on it, keeping both the delegate and the returned handle. Teardown gives the handle to
 * a finalize helper, then disposes the base, the holder and the helper in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public partial class PhoneStatusService : PropertyImplementation
    {
        /// <summary>
        /// The numbers, not the listing order, are the values: for example, 4 is
        /// AllEnabledAccountsReady and 11 is Shutdown.
        /// </summary>
        public enum StatusEnum
        {
            Unknown = 0,
            Shutdown = 11,
            Enabling = 1,
            NetworkChanged = 10,
            NetworkRestored = 9,
            NetworkDown = 8,
            NoSipAccountEnabled = 7,
            AllAccountsDisabled = 6,
            AllEnabledAccountsFailed = 5,
            AllEnabledAccountsReady = 4,
            PartialEnablingFailure = 3,
            PartialEnabledAccountsReady = 2,
            // Statuses the views test for; of these the engine reports only OnCall and IdleAfterOnCall.
            AccountInitializationFailed = 12,
            AccountRelaunchNeeded = 13,
            OnCall = 14,
            IdleAfterOnCall = 15
        }
        internal delegate void StatusCallback(s3.a status);
        private StatusCallback statusCallback;
        private unsafe ewy* nativeStatusHandler;
        private readonly FinalizeHelper finalizeHelper;
        private readonly PhoneStatusServiceNativeHolder nativeService;
        internal unsafe PhoneStatusService()
        {
            this.finalizeHelper = new FinalizeHelper();
            this.nativeService = NativeObjectHolder.Hold<PhoneStatusServiceNativeHolder>(Module1.CreateService());
            // The delegate is kept in a field so it stays reachable while the native listener may
            // call it. The listener is registered on the holder's native object, so the holder
            // must be created first.
            this.statusCallback = new StatusCallback(this.OnStatusChanged);
            this.nativeStatusHandler = Module1.ListenService<ewy>(this.nativeService.Native, this.statusCallback);
        }
        /// <summary>
        /// Each step on the disposing path is nested in a finally, so a throw from Cleanup or the
        /// base still lets the holder and then the helper be disposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Cleanup();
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
                            ((IDisposable)this.nativeService).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)this.finalizeHelper).Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void Cleanup()
        {
            this.ReleaseNative();
        }
        /// <summary>
        /// Posts the handle and nulls the field, so a repeat call posts null instead of the same
        /// handle.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            this.finalizeHelper.PostFinalize369(this.nativeStatusHandler);
            this.nativeStatusHandler = null;
        }
        /// <summary>
        /// The reported status is not stored here. Only a change for Status is raised, so readers
        /// fetch the current value.
        /// </summary>
        private void OnStatusChanged(s3.a status)
        {
            NotifyPropertyChanged("Status");
        }
    }
}
