/*
 * Turns a native ready-to-dial callback into the managed ReadyToDial event. The constructor
 * creates a native object, keeps it in a holder and registers OnReadyToDial, which raises the
 * event through a copied handler. Disposal follows the IDisposable pattern with no base class: the
 * public Dispose releases the registration pointer, the holder and the lifetime helper, then
 * suppresses finalization.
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
    public class DialPlanService : IDisposable
    {
        public delegate void ReadyToDialDelegate();

        /// <summary>
        /// Copies the handler before the null check so a concurrent unsubscribe cannot null it
        /// mid-call; with no subscribers nothing happens.
        /// </summary>
        [SpecialName]
        protected void raise_ReadyToDial()
        {
            ReadyToDialDelegate handler = this.readyToDialHandler;
            if (handler != null)
            {
                handler();
            }
        }

        public event ReadyToDialDelegate ReadyToDial
        {
            // Synchronized locks on this instance, so concurrent subscriptions cannot lose each
            // other's Combine or Remove result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.readyToDialHandler = (ReadyToDialDelegate)Delegate.Combine(this.readyToDialHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.readyToDialHandler = (ReadyToDialDelegate)Delegate.Remove(this.readyToDialHandler, value);
            }
        }

        private ReadyToDialDelegate readyToDialHandler;

        private void OnReadyToDial()
        {
            this.raise_ReadyToDial();
        }

        internal delegate void ReadyToDialCallback();

        /// <summary>
        /// Holds the registered delegate so it stays reachable while this object lives.
        /// </summary>
        private ReadyToDialCallback readyToDialCallback;

        private unsafe b3s* telephonyServiceInstance;

        private readonly FinalizeHelper __lifetimeScope;
        private readonly DialPlanServiceNativeHolder __typeInitScope;

        internal unsafe DialPlanService()
        {
            this.__lifetimeScope = new FinalizeHelper();
            this.__typeInitScope = NativeObjectHolder.Hold<DialPlanServiceNativeHolder>(Module1.CreateService());
            this.readyToDialCallback = new ReadyToDialCallback(this.OnReadyToDial);
            this.telephonyServiceInstance = Module1.ListenService<b3s>(this.__typeInitScope.Native, this.readyToDialCallback);
        }

        private void DisposeManaged()
        {
            this.ReleaseUnmanaged();
        }

        private unsafe void ReleaseUnmanaged()
        {
            this.__lifetimeScope.PostFinalize399(this.telephonyServiceInstance);
            this.telephonyServiceInstance = null;
        }

        /// <summary>
        /// There is no base Dispose to call here. With disposing true, the holder and then the
        /// lifetime helper are disposed in finally blocks after the pointer is released; with
        /// disposing false only the pointer is released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        ((IDisposable)this.__typeInitScope).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.__lifetimeScope).Dispose();
                    }
                }
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// SuppressFinalize tells the runtime not to finalize an object whose cleanup has already
        /// run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
