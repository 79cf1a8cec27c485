/*
 * Holds a collection of HidControl objects and four native registrations, each an unmanaged
 * pointer paired with a delegate field. It implements IDisposable directly instead of deriving
 * from PropertyImplementation. Dispose() calls Dispose(true) and suppresses finalization, and the
 * disposing path runs Cleanup, then disposes mFinalizeHelper, then mNative. The finalizer path
 * runs Cleanup only.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class HidControls : IDisposable
    {
        /// <summary>
        /// EventHandler_t1 to t3 take a pointer to a native control; t4 takes no argument.
        /// </summary>
        internal unsafe delegate void EventHandler_t2(SurUIHidControl* control);

        internal unsafe delegate void EventHandler_t1(SurUIHidControl* control);

        internal delegate void EventHandler_t4();

        internal unsafe delegate void EventHandler_t3(SurUIHidControl* control);

        private readonly NativeHidControls mNative;

        /// <summary>
        /// ObservableCollection raises CollectionChanged on each add and remove, so bound views
        /// follow changes to the control list.
        /// </summary>
        private ObservableCollection<HidControl> HidControlArray;
        private Collection<HidControl.Action> HidControlsActionArray;
        /// <summary>
        /// Delegate fields keep the callback objects reachable while their matching pointers are
        /// set.
        /// </summary>
        private HidControls.EventHandler_t1 eventHandler_t1;
        private unsafe SurHidControlsRemoved* unmanagedPointerRemoved;

        private HidControls.EventHandler_t2 eventHandler_t2;
        private unsafe SurHidControlsUpdated* unmanagedPointerUpdated;
        private HidControls.EventHandler_t3 eventHandler_t3;
        private unsafe SurHidControlsUpdate* unmanagedPointerUpdate;
        private HidControls.EventHandler_t4 eventHandler_t4;
        private unsafe SurHidControlsAdded* unmanagedPointerAdded;

        private readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Each callback registration that is set is removed once, and its field cleared.
        /// </summary>
        private unsafe void Cleanup()
        {
            mFinalizeHelper.PostFinalize414(unmanagedPointerRemoved);
            unmanagedPointerRemoved = null;
            mFinalizeHelper.PostFinalize415(unmanagedPointerUpdated);
            unmanagedPointerUpdated = null;
            mFinalizeHelper.PostFinalize416(unmanagedPointerUpdate);
            unmanagedPointerUpdate = null;
            mFinalizeHelper.PostFinalize417(unmanagedPointerAdded);
            unmanagedPointerAdded = null;
        }

        /// <summary>
        /// There is no base class to dispose here. The helper is disposed before mNative, the
        /// reverse of the PropertyImplementation wrappers, and each step is in a finally so both
        /// still run if Cleanup throws.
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
                        mFinalizeHelper.Dispose();
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                // Finalizer path: only the pointers are handed off, and the managed helper and
                // mNative are left alone.
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After a full dispose, SuppressFinalize stops the runtime from calling this object's
            // finalizer.
            GC.SuppressFinalize(this);
        }
    }
}
