/*
 * Extends PropertyImplementation with a native holder and two stored callback pointers. A status
 * change is reported to listeners as a property-change notification named "BLFStatus".
 * BLFStatusEnum defines the states Idle (0), Ringing (1) and Busy (2). Cleanup hands both pointers
 * to a FinalizeHelper and nulls them. Explicit disposal then disposes the base class, the native
 * holder and the helper, in that order; finalization runs the pointer cleanup and then the base
 * class's finalize path.
 */
using System;

namespace kudu
{
    /// <remarks />
    public class SpeedDialBLFItem : PropertyImplementation
    {
        /// <remarks />
        internal unsafe delegate void NativeItemCallback(eet* p0);

        /// <remarks />
        internal delegate void NativeStatusChangedCallback();

        /// <remarks />
        public enum BLFStatusEnum
        {
            /// <remarks />
            Busy = 2,
            /// <remarks />
            Ringing = 1,
            /// <remarks />
            Idle = 0,
        };

        /// <remarks />
        private SpeedDialBLFItem.NativeItemCallback itemCallback;
        /// <remarks />
        private unsafe rw* itemCallbackThunk;
        /// <remarks />
        private SpeedDialBLFItem.NativeStatusChangedCallback statusChangedCallback;
        /// <remarks />
        private unsafe cgj* statusChangedThunk;
        /// <remarks />
        private readonly FinalizeHelper finalizeHelper;
        /// <remarks />
        private readonly SpeedDialBLFItemNativeHolder native;

        /// <remarks />
        private void OnDispose()
        {
            // Explicit disposal reuses the pointer cleanup that finalization runs.
            OnFinalize();
        }

        /// <remarks />
        unsafe private void OnFinalize()
        {
            // Each pointer goes to its own helper method and its field is then nulled, so running
            // the cleanup again passes null instead of repeating a release.
            this.finalizeHelper.PostFinalize331(this.itemCallbackThunk);
            this.itemCallbackThunk = null;
            this.finalizeHelper.PostFinalize332(this.statusChangedThunk);
            this.statusChangedThunk = null;
        }

        /// <remarks />
        private void OnStatusChanged()
        {
            // Only the name "BLFStatus" is passed, as a literal string, so it has to stay in step
            // with the name that listeners expect.
            NotifyPropertyChanged("BLFStatus");
        }

        /// <remarks />
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Overrides the base Dispose(bool); on both paths this class's own cleanup runs before
            // the base class's.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    try
                    {
                        // Base cleanup runs after this class's pointer cleanup and before the
                        // holder and helper are disposed.
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The holder and the helper are disposed in nested finally blocks, so each
                        // is reached even if an earlier step throws.
                        try
                        {
                            ((IDisposable)this.native).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)this.finalizeHelper).Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // Finalization releases the pointers but leaves the holder and helper
                    // untouched.
                    this.OnFinalize();
                }
                finally
                {
                    // Runs in finally, so the base class still gets its finalize call even if the
                    // pointer cleanup throws.
                    base.Dispose(false);
                }
            }
        }
    }
}
