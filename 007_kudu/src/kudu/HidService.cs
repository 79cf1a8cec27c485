/*
 * Exposes Hid events for on-hook, off-hook, disconnect, dial, key entry, control selection, redial
 * and backspace. The constructor creates the native service and wraps it in mNative. For each
 * event it stores a callback delegate in a field, registers it with Module1.ListenService, and
 * keeps the returned pointer. A callback lands in the matching On... method, which calls
 * raise_..., which invokes the handlers stored by the synchronized accessors. Cleanup releases
 * every registration pointer and nulls it, and Dispose runs Cleanup before disposing the base
 * class, mNative and mFinalizeHelper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class HidService : PropertyImplementation
    {
        /// <summary>
        /// The two uints arrive here and OnHidControlSelectedEvent forwards them unchanged, in the
        /// same order.
        /// </summary>
        internal delegate void HidControlSelectedCallback(uint value0, uint value1);

        internal delegate void HidOffHookCallback();

        internal delegate void HidDisconnectCallCallback();

        internal delegate void HidRedialCallback();

        /// <summary>
        /// U2 marshals the key as a 16-bit value, the same size as a .NET char.
        /// </summary>
        internal delegate void HidKeyEnteredCallback([MarshalAs(UnmanagedType.U2)] char value0);

        internal delegate void HidBackspaceCallback();

        internal delegate void HidDialCallback();

        internal delegate void HidOnHookCallback();

        /// <summary>
        /// Backing handler lists for the public events. Each is null until its first handler is
        /// added, and returns to null when Delegate.Remove takes out the last one.
        /// </summary>
        private HidOnHookEventDelegate eventHandler_HidOnHookEvent;
        private HidOffHookEventDelegate eventHandler_HidOffHookEvent;
        private HidDisconnectCallEventDelegate eventHandler_HidDisconnectCallEvent;
        private HidDialEventDelegate eventHandler_HidDialEvent;
        private HidKeyEnteredEventDelegate eventHandler_HidKeyEnteredEvent;
        private HidControlSelectedDelegate eventHandler_HidControlSelectedEvent;
        private HidRedialDelegate eventHandler_HidRedialEvent;
        private HidBackspaceDelegate eventHandler_HidBackspaceEvent;

        /// <summary>
        /// Each callback delegate is held in a field for the object's lifetime. A delegate passed
        /// to unmanaged code must stay reachable, or the garbage collector may reclaim it while
        /// native code can still call it.
        /// </summary>
        private HidService.HidOnHookCallback hidOnHookCallback;
        /// <summary>
        /// Each pointer is the value ListenService returned for the callback above it. Cleanup
        /// passes it to mFinalizeHelper and then sets it to null.
        /// </summary>
        private unsafe SurUIHidServiceOnHook* unmanagedPointerHidOnHookEvent;
        private HidService.HidOffHookCallback hidOffHookCallback;
        private unsafe SurUIHidServiceOffHook* unmanagedPointerHidOffHookEvent;
        private HidService.HidDisconnectCallCallback hidDisconnectCallCallback;
        private unsafe SurUIHidServiceDisconnectCall* unmanagedPointerHidDisconnectCallEvent;
        private HidService.HidDialCallback hidDialCallback;
        private unsafe SurUIHidServiceDial* unmanagedPointerHidDialEvent;
        private HidService.HidKeyEnteredCallback hidKeyEnteredCallback;
        private unsafe SurUIHidServiceKeyPress* unmanagedPointerHidKeyPressEvent;
        private HidService.HidControlSelectedCallback hidControlSelectedCallback;
        private unsafe SurUIHidServiceControlSelected* unmanagedPointerHidControlSelectedEvent;
        private HidService.HidRedialCallback hidRedialCallback;
        private unsafe SurUIHidServiceRedial* unmanagedPointerHidRedialEvent;
        private HidService.HidBackspaceCallback hidBackspaceCallback;
        private unsafe SurUIHidServiceBackspace* unmanagedPointerHidBackspaceEvent;

        private readonly FinalizeHelper mFinalizeHelper;
        /// <summary>
        /// Owns the native service created in the constructor. Its Native value is the target of
        /// every ListenService registration.
        /// </summary>
        private readonly NativeHidService mNative;

        /// <summary>
        /// Makes the native service and hands it the nine callbacks.
        /// </summary>
        internal unsafe HidService()
        {
            // Created first; Cleanup relies on it for eight of the nine registrations.
            mFinalizeHelper = new FinalizeHelper();
            // mNative must be assigned before the ListenService calls, each of which reads
            // mNative.Native.
            mNative = NativeObjectHolder.Hold<NativeHidService>(Module1.CreateService());
            // Every pair below follows the same pattern: build the delegate around its On...
            // method, store it in its field, then register it and keep the returned pointer.
            hidOnHookCallback = new HidOnHookCallback(OnHidOnHookEvent);
            unmanagedPointerHidOnHookEvent = Module1.ListenService<SurUIHidServiceOnHook>(mNative.Native, hidOnHookCallback);
            hidOffHookCallback = new HidOffHookCallback(OnHidOffHookEvent);
            unmanagedPointerHidOffHookEvent = Module1.ListenService<SurUIHidServiceOffHook>(mNative.Native, hidOffHookCallback);
            hidDisconnectCallCallback = new HidDisconnectCallCallback(OnHidDisconnectCallEvent);
            unmanagedPointerHidDisconnectCallEvent = Module1.ListenService<SurUIHidServiceDisconnectCall>(mNative.Native, hidDisconnectCallCallback);
            hidDialCallback = new HidDialCallback(OnHidDialEvent);
            unmanagedPointerHidDialEvent = Module1.ListenService<SurUIHidServiceDial>(mNative.Native, hidDialCallback);
            hidKeyEnteredCallback = new HidKeyEnteredCallback(OnHidKeyEnteredEvent);
            // The key-entry callback is registered under the KeyPress pointer type. It delivers
            // the key character to OnHidKeyEnteredEvent.
            unmanagedPointerHidKeyPressEvent = Module1.ListenService<SurUIHidServiceKeyPress>(mNative.Native, hidKeyEnteredCallback);
            hidControlSelectedCallback = new HidControlSelectedCallback(OnHidControlSelectedEvent);
            // This registration's callback takes two uints; the others take none or one char.
            unmanagedPointerHidControlSelectedEvent = Module1.ListenService<SurUIHidServiceControlSelected>(mNative.Native, hidControlSelectedCallback);
            hidRedialCallback = new HidRedialCallback(OnHidRedialEvent);
            unmanagedPointerHidRedialEvent = Module1.ListenService<SurUIHidServiceRedial>(mNative.Native, hidRedialCallback);
            hidBackspaceCallback = new HidBackspaceCallback(OnHidBackspaceEvent);
            unmanagedPointerHidBackspaceEvent = Module1.ListenService<SurUIHidServiceBackspace>(mNative.Native, hidBackspaceCallback);
            // Resume is registered with byte as the type argument, so its pointer is a byte
            // pointer. Cleanup releases it with Module1.delete rather than through the helper.
            hidResumeCallback = new HidResumeCallback(OnHidResumeEvent);
            unmanagedPointerHidResumeEvent = Module1.ListenService<byte>(mNative.Native, hidResumeCallback);
        }

        private HidControls _hidControls;

        private HidIndicators _hidIndicators;

        /// <summary>
        /// Deregisters all nine callbacks; a new event needs a line here, or its callback would
        /// outlive the wrapper.
        /// </summary>
        private unsafe void Cleanup()
        {
            // The pointer is copied to a local and the field nulled before Module1.delete runs.
            // The field therefore never keeps a deleted pointer, even if delete throws.
            byte* resume = unmanagedPointerHidResumeEvent;
            unmanagedPointerHidResumeEvent = null;
            Module1.delete(resume, 0u);
            // The remaining eight each go to their own helper method and the field is nulled at
            // once, so a repeated Cleanup passes null for each of them.
            mFinalizeHelper.PostFinalize422(unmanagedPointerHidOnHookEvent);
            unmanagedPointerHidOnHookEvent = null;
            mFinalizeHelper.PostFinalize423(unmanagedPointerHidOffHookEvent);
            unmanagedPointerHidOffHookEvent = null;
            mFinalizeHelper.PostFinalize424(unmanagedPointerHidDisconnectCallEvent);
            unmanagedPointerHidDisconnectCallEvent = null;
            mFinalizeHelper.PostFinalize425(unmanagedPointerHidDialEvent);
            unmanagedPointerHidDialEvent = null;
            mFinalizeHelper.PostFinalize426(unmanagedPointerHidKeyPressEvent);
            unmanagedPointerHidKeyPressEvent = null;
            mFinalizeHelper.PostFinalize427(unmanagedPointerHidControlSelectedEvent);
            unmanagedPointerHidControlSelectedEvent = null;
            mFinalizeHelper.PostFinalize428(unmanagedPointerHidRedialEvent);
            unmanagedPointerHidRedialEvent = null;
            mFinalizeHelper.PostFinalize429(unmanagedPointerHidBackspaceEvent);
            unmanagedPointerHidBackspaceEvent = null;
        }

        /// <summary>
        /// Handlers take no arguments. The event fires each time the on-hook callback reaches
        /// OnHidOnHookEvent.
        /// </summary>
        public event HidOnHookEventDelegate HidOnHookEvent
        {
            // As with every accessor here, Synchronized locks this instance, so concurrent
            // subscribers cannot overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidOnHookEvent = (HidOnHookEventDelegate)Delegate.Combine(this.eventHandler_HidOnHookEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidOnHookEvent = (HidOnHookEventDelegate)Delegate.Remove(this.eventHandler_HidOnHookEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidOnHookEvent()
        {
            // The handler field is copied to a local before the null check, so a remove on another
            // thread cannot null it between the check and Invoke.
            HidOnHookEventDelegate hidOnHookEventDelegate = eventHandler_HidOnHookEvent;
            if (hidOnHookEventDelegate != null)
            {
                hidOnHookEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Fires with no arguments when the off-hook callback reaches OnHidOffHookEvent.
        /// </summary>
        public event HidOffHookEventDelegate HidOffHookEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidOffHookEvent = (HidOffHookEventDelegate)Delegate.Combine(this.eventHandler_HidOffHookEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidOffHookEvent = (HidOffHookEventDelegate)Delegate.Remove(this.eventHandler_HidOffHookEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidOffHookEvent()
        {
            HidOffHookEventDelegate hidOffHookEventDelegate = eventHandler_HidOffHookEvent;
            if (hidOffHookEventDelegate != null)
            {
                hidOffHookEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Fires with no arguments each time the disconnect callback reaches
        /// OnHidDisconnectCallEvent.
        /// </summary>
        public event HidDisconnectCallEventDelegate HidDisconnectCallEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidDisconnectCallEvent = (HidDisconnectCallEventDelegate)Delegate.Combine(this.eventHandler_HidDisconnectCallEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidDisconnectCallEvent = (HidDisconnectCallEventDelegate)Delegate.Remove(this.eventHandler_HidDisconnectCallEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidDisconnectCallEvent()
        {
            HidDisconnectCallEventDelegate hidDisconnectCallEventDelegate = eventHandler_HidDisconnectCallEvent;
            if (hidDisconnectCallEventDelegate != null)
            {
                hidDisconnectCallEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Fires with no arguments each time the dial callback reaches OnHidDialEvent.
        /// </summary>
        public event HidDialEventDelegate HidDialEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eventHandler_HidDialEvent = (HidDialEventDelegate)Delegate.Combine(this.eventHandler_HidDialEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eventHandler_HidDialEvent = (HidDialEventDelegate)Delegate.Remove(this.eventHandler_HidDialEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidDialEvent()
        {
            HidDialEventDelegate hidDialEventDelegate = eventHandler_HidDialEvent;
            if (hidDialEventDelegate != null)
            {
                hidDialEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Handlers receive the single character delivered through the KeyPress registration.
        /// </summary>
        public event HidKeyEnteredEventDelegate HidKeyEnteredEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidKeyEnteredEvent = (HidKeyEnteredEventDelegate)Delegate.Combine(this.eventHandler_HidKeyEnteredEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidKeyEnteredEvent = (HidKeyEnteredEventDelegate)Delegate.Remove(this.eventHandler_HidKeyEnteredEvent, (Delegate)value);
            }
        }

        /// <summary>
        /// The character passes through unchanged. In a multicast list handlers run in subscription
        /// order, and an exception from one handler stops the ones after it.
        /// </summary>
        [SpecialName]
        protected void raise_HidKeyEnteredEvent([MarshalAs(UnmanagedType.U2)] char value0)
        {
            HidKeyEnteredEventDelegate hidKeyEnteredEventDelegate = eventHandler_HidKeyEnteredEvent;
            if (hidKeyEnteredEventDelegate != null)
            {
                hidKeyEnteredEventDelegate.Invoke(value0);
            }
        }

        /// <summary>
        /// Handlers receive both uints exactly as the native callback supplied them.
        /// </summary>
        public event HidControlSelectedDelegate HidControlSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eventHandler_HidControlSelectedEvent = (HidControlSelectedDelegate)Delegate.Combine(this.eventHandler_HidControlSelectedEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eventHandler_HidControlSelectedEvent = (HidControlSelectedDelegate)Delegate.Remove(this.eventHandler_HidControlSelectedEvent, (Delegate)value);
            }
        }

        /// <summary>
        /// value0 and value1 keep the order in which the callback delivered them.
        /// </summary>
        [SpecialName]
        protected void raise_HidControlSelectedEvent(uint value0, uint value1)
        {
            HidControlSelectedDelegate hidControlSelectedDelegate = eventHandler_HidControlSelectedEvent;
            if (hidControlSelectedDelegate != null)
            {
                hidControlSelectedDelegate.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Fires with no arguments through OnHidRedialEvent.
        /// </summary>
        public event HidRedialDelegate HidRedialEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidRedialEvent = (HidRedialDelegate)Delegate.Combine(this.eventHandler_HidRedialEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidRedialEvent = (HidRedialDelegate)Delegate.Remove(this.eventHandler_HidRedialEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidRedialEvent()
        {
            HidRedialDelegate hidRedialEventDelegate = eventHandler_HidRedialEvent;
            if (hidRedialEventDelegate != null)
            {
                hidRedialEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Fires with no arguments through OnHidBackspaceEvent.
        /// </summary>
        public event HidBackspaceDelegate HidBackspaceEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidBackspaceEvent = (HidBackspaceDelegate)Delegate.Combine(this.eventHandler_HidBackspaceEvent, (Delegate)value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidBackspaceEvent = (HidBackspaceDelegate)Delegate.Remove(this.eventHandler_HidBackspaceEvent, (Delegate)value);
            }
        }

        [SpecialName]
        protected void raise_HidBackspaceEvent()
        {
            HidBackspaceDelegate hidBackspaceEventDelegate = eventHandler_HidBackspaceEvent;
            if (hidBackspaceEventDelegate != null)
            {
                hidBackspaceEventDelegate.Invoke();
            }
        }

        /// <summary>
        /// Each On... method only forwards to its raise_ method. Unlike the file transfer wrappers,
        /// no property-change notices are sent here.
        /// </summary>
        private void OnHidOnHookEvent()
        {
            raise_HidOnHookEvent();
        }

        private void OnHidOffHookEvent()
        {
            raise_HidOffHookEvent();
        }

        private void OnHidDisconnectCallEvent()
        {
            raise_HidDisconnectCallEvent();
        }

        private void OnHidDialEvent()
        {
            raise_HidDialEvent();
        }

        /// <summary>
        /// The MarshalAs on this parameter matches the callback delegate type, so the same 16-bit
        /// value reaches the event.
        /// </summary>
        private void OnHidKeyEnteredEvent([MarshalAs(UnmanagedType.U2)] char value0)
        {
            raise_HidKeyEnteredEvent(value0);
        }

        private void OnHidControlSelectedEvent(uint value0, uint value1)
        {
            raise_HidControlSelectedEvent(value0, value1);
        }

        private void OnHidRedialEvent()
        {
            raise_HidRedialEvent();
        }

        private void OnHidBackspaceEvent()
        {
            raise_HidBackspaceEvent();
        }

        /// <summary>
        /// Cleanup comes first, so the registrations are released before mNative, whose Native
        /// value they were made against, is disposed.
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
                        try
                        {
                            // mNative is disposed only after the base class; each step sits in a
                            // finally, so it runs even if an earlier one throws.
                            mNative.Dispose();
                        }
                        finally
                        {
                            // The helper is disposed last, after all eight of its pointers have
                            // been handed to it.
                            mFinalizeHelper.Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path releases the registrations and disposes the base class, but
                // leaves the managed mNative and helper alone.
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
