/*
 * Wraps a native object and surfaces its changes to managed code as property notifications and two
 * refer events. The constructor creates the native object, keeps it in a holder and registers a
 * status callback whose handler announces a change to the Status property. ReferSucceeded and
 * ReferFailed keep their handlers in private delegate fields, which protected raise_ methods
 * invoke. Disposal first hands the stored native pointers to a lifetime helper, then disposes the
 * helper objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Windows;

using kudu;
namespace kudu
{
    public class DeskphoneService : PropertyImplementation
    {
        /// <summary>
        /// Copies the handler field into a local before the null check, so a handler removed on
        /// another thread between the check and the call cannot leave a null to invoke; with no
        /// subscribers nothing runs.
        /// </summary>
        [SpecialName]
        protected void raise_ReferSucceeded(Account account, OutgoingReferSuccessInfo info)
        {
            ReferSucceededDelegate handler = this.referSucceededHandler;
            if (handler != null)
            {
                handler(account, info);
            }
        }

        public event ReferSucceededDelegate ReferSucceeded
        {
            // Synchronized locks on this instance, so concurrent adds and removes cannot overwrite
            // each other's Delegate.Combine or Delegate.Remove result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.referSucceededHandler = (ReferSucceededDelegate)Delegate.Combine(this.referSucceededHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.referSucceededHandler = (ReferSucceededDelegate)Delegate.Remove(this.referSucceededHandler, value);
            }
        }

        /// <summary>
        /// Same copy-then-invoke pattern as raise_ReferSucceeded, passing the account and failure
        /// info on unchanged.
        /// </summary>
        [SpecialName]
        protected void raise_ReferFailed(Account account, OutgoingReferFailureInfo info)
        {
            ReferFailedDelegate handler = this.referFailedHandler;
            if (handler != null)
            {
                handler(account, info);
            }
        }

        public event ReferFailedDelegate ReferFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.referFailedHandler = (ReferFailedDelegate)Delegate.Combine(this.referFailedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.referFailedHandler = (ReferFailedDelegate)Delegate.Remove(this.referFailedHandler, value);
            }
        }

        private ReferSucceededDelegate referSucceededHandler;
        private ReferFailedDelegate referFailedHandler;

        /// <summary>
        /// The reported status value is dropped; only the property name Status is announced.
        /// </summary>
        private void OnStatusChanged(c7r.a status)
        {
            NotifyPropertyChanged("Status");
        }

        internal delegate void StatusChangedCallback(c7r.a status);

        internal unsafe delegate void ReferSucceededCallback(blq* account, e2y* info);

        /// <summary>
        /// Kept in a field so the delegate passed to ListenService stays reachable for the life of
        /// this object.
        /// </summary>
        private StatusChangedCallback statusChangedCallback;

        private unsafe c9s* statusManagerInstance;

        internal unsafe delegate void ReferFailedCallback(blq* account, beb* info);

        private ReferSucceededCallback referSucceededCallback;
        private ReferFailedCallback referFailedCallback;

        private unsafe pw* buddyServiceInstance;
        private unsafe e4r* userAvailabilityServiceInstance;

        public enum StatusEnum
        {
            Failed = 4,
            Disconnected = 3,
            Disconnecting = 2,
            Connected = 1,
            Connecting = 0
        }

        private readonly FinalizeHelper __lifetimeScope;
        private readonly DeskphoneServiceNativeHolder __typeInitScope;

        /// <summary>
        /// The holder must exist before its Native pointer can be passed to ListenService, and the
        /// callback is stored in its field before registration.
        /// </summary>
        internal unsafe DeskphoneService()
        {
            this.__lifetimeScope = new FinalizeHelper();
            this.__typeInitScope = NativeObjectHolder.Hold<DeskphoneServiceNativeHolder>(Module1.CreateService());
            this.statusChangedCallback = new StatusChangedCallback(this.OnStatusChanged);
            this.statusManagerInstance = Module1.ListenService<c9s>(this.__typeInitScope.Native, this.statusChangedCallback);
        }

        private void DisposeManaged()
        {
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// Each pointer goes to its own PostFinalize method on the lifetime helper and is then
        /// nulled, so a second call passes null rather than the same pointer again.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            this.__lifetimeScope.PostFinalize388(this.statusManagerInstance);
            this.statusManagerInstance = null;
            this.__lifetimeScope.PostFinalize389(this.buddyServiceInstance);
            this.buddyServiceInstance = null;
            this.__lifetimeScope.PostFinalize390(this.userAvailabilityServiceInstance);
            this.userAvailabilityServiceInstance = null;
        }

        /// <summary>
        /// With disposing true, each step sits in a finally so later steps still run if an earlier
        /// one throws: native pointers first, then the base class, then the holder, and the
        /// lifetime helper last, after every PostFinalize call. With disposing false only the
        /// pointers are released before the base class runs, and the two helper objects are left
        /// alone, as the dispose pattern requires on the finalizer path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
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
                            ((IDisposable)this.__typeInitScope).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)this.__lifetimeScope).Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    this.ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
