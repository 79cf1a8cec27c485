/*
 * Wraps a native features service and exposes a read-only view of available feature items. The
 * constructor takes ownership of the native service through a holder. It then builds the read-only
 * wrapper over an internal collection, so changes to that collection show through
 * AvailableFeatures. Teardown hands the native listener handle to a finalize helper, then disposes
 * the holder and lastly the helper.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace kudu
{
    public class PBXFeaturesService : IDisposable
    {
        internal delegate void NativeCallback();
        private NativeCallback nativeCallback;
        private unsafe e6j* nativeHandler;
        private readonly FinalizeHelper finalizeHelper;
        private readonly PBXFeaturesServiceNativeHolder nativeService;
        private ObservableCollection<PBXFeatureItem> featureItems;
        private ObservableCollection<PBXFeatureItem> availableFeatureItems;
        private ReadOnlyObservableCollection<PBXFeatureItem> availableFeatures;
        internal unsafe PBXFeaturesService()
        {
            this.finalizeHelper = new FinalizeHelper();
            this.nativeService = NativeObjectHolder.Hold<PBXFeaturesServiceNativeHolder>(Module1.CreateService());
            this.featureItems = new ObservableCollection<PBXFeatureItem>();
            this.availableFeatureItems = new ObservableCollection<PBXFeatureItem>();
            // The wrapper is a live view, not a copy: items added to availableFeatureItems later
            // appear in AvailableFeatures and raise its collection change events.
            this.availableFeatures = new ReadOnlyObservableCollection<PBXFeatureItem>(this.availableFeatureItems);
        }
        public ReadOnlyObservableCollection<PBXFeatureItem> AvailableFeatures
        {
            get
            {
                return this.availableFeatures;
            }
        }
        /// <summary>
        /// On the disposing path each later step sits in a finally, so the holder and the helper
        /// are still disposed if an earlier step throws. The helper is disposed last, after
        /// ReleaseNative has posted to it. The finalizer path runs only ReleaseNative.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        ((IDisposable)this.nativeService).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.finalizeHelper).Dispose();
                    }
                }
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Cleanup()
        {
            this.ReleaseNative();
        }
        /// <summary>
        /// Posts the handler to the helper and then clears the field, so a repeat call posts null
        /// rather than the same pointer a second time.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            this.finalizeHelper.PostFinalize359(this.nativeHandler);
            this.nativeHandler = null;
        }
    }
}
