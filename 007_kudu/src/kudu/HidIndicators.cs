/*
 * Plays the same role for indicators that HidControls plays for controls. It holds an observable
 * collection of HidIndicator, four delegate fields paired with four native registration pointers,
 * and a helper that receives those pointers in Cleanup. Dispose() calls Dispose(true) and
 * suppresses finalization. The disposing path runs Cleanup, then the helper's Dispose, then
 * mNative's; the finalizer path runs Cleanup only.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public class HidIndicators : IDisposable
    {
        private readonly NativeHidIndicators mNative;
        /// <summary>
        /// CollectionChanged fires on each add and remove, so bound views follow the indicator
        /// list.
        /// </summary>
        private ObservableCollection<HidIndicator> HidIndicatorArray;
        
        private HidIndicators.EventHandler_t1 eventHandler_t1;
        private unsafe SurHidIndicatorsRemoved* unmanagedPointerRemoved;
        private HidIndicators.EventHandler_t2 eventHandler_t2;
        private unsafe SurHidIndicatorsUpdated* unmanagedPointerUpdated;
        private HidIndicators.EventHandler_t3 eventHandler_t3;
        private unsafe SurHidIndicatorsUpdate* unmanagedPointerUpdate;
        private HidIndicators.EventHandler_t4 eventHandler_t4;
        private unsafe SurHidIndicatorsAdded* unmanagedPointerAdded;

        /// <summary>
        /// The field shares its name with its type. Inside this class,
        /// FinalizeHelper.PostFinalize418 and FinalizeHelper.Dispose are instance calls on this
        /// field.
        /// </summary>
        private readonly FinalizeHelper FinalizeHelper;

        internal delegate void EventHandler_t4();

        /// <summary>
        /// t1 to t3 take a pointer to a native indicator; t4 takes no argument.
        /// </summary>
        internal unsafe delegate void EventHandler_t3(SurUIHidIndicator* indicator);

        internal unsafe delegate void EventHandler_t2(SurUIHidIndicator* indicator);

        internal unsafe delegate void EventHandler_t1(SurUIHidIndicator* indicator);

        /// <summary>
        /// Deregisters each indicator callback that is set, once, and clears its field.
        /// </summary>
        private unsafe void Cleanup()
        {
            FinalizeHelper.PostFinalize418(unmanagedPointerRemoved);
            unmanagedPointerRemoved = null;
            FinalizeHelper.PostFinalize419(unmanagedPointerUpdated);
            unmanagedPointerUpdated = null;
            FinalizeHelper.PostFinalize420(unmanagedPointerUpdate);
            unmanagedPointerUpdate = null;
            FinalizeHelper.PostFinalize421(unmanagedPointerAdded);
            unmanagedPointerAdded = null;
        }

        /// <summary>
        /// Each later step sits in a finally, so mNative is disposed even if Cleanup or the
        /// helper's Dispose throws.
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
                        FinalizeHelper.Dispose();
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
            // Stops the runtime from calling the finalizer once Dispose(true) has already run
            // Cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
