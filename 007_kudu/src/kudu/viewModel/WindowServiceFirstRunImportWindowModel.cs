using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    /// <summary>
    /// Provides a mechanism for routing native window methods to their associated window instances.
    /// </summary>
    public abstract class WindowServiceFirstRunImportBase : IDisposable
        {
        #region Fields
    
        /// <summary>
        /// Provides the singleton access to this class.
        /// </summary>
        protected static WindowServiceFirstRunImportBase mInstance;
        /// <summary>
        /// Stores the pointer for the native side endpoint.
        /// </summary>
        protected static unsafe std.NativeWindowServiceEventHandler* mNativeWindowServiceEventHandler;
        /// <summary>
        /// Releases the native side endpoint.
        /// </summary>
        protected readonly FinalizeHelper mFinalizeHelper;
        #endregion
    
        #region Methods
    
        /// <summary>
        /// Finalizes an instance of the <see cref="WindowServiceFirstRunImportBase"/> class.
        /// </summary>
        ~WindowServiceFirstRunImportBase()
        {
            // A finalizer runs on the finalizer thread, so the release here is handed to
            // FinalizeHelper instead of touching other managed objects.
            ReleaseAll();
        }
    
        /// <summary>
        /// Performs the actual deinitialization of this class.
        /// </summary>
        private void ReleaseAll()
        {
            ReleaseNative();
        }
        
        /// <summary>
        /// Performs the actual deinitialization of this class.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            // The handler pointer is static and shared by all instances, so it is posted only once,
            // and only by the singleton instance when one is set.
            if (mNativeWindowServiceEventHandler == null || (mInstance != null && mInstance != this))
                return;
            mFinalizeHelper.PostFinalize175(mNativeWindowServiceEventHandler);
            mNativeWindowServiceEventHandler = null;
        }
        #endregion
    
        #region Event Wrappers
        /// <summary>
        /// Event wrapper for the ShowRequested event.
        /// </summary>
        public virtual event ShowWindowDelegate ShowRequested
        {
            add
            {
                // Delegate.Combine treats a null list as empty, so the first subscriber needs no
                // special case. Add and remove are not synchronized, so subscribing from several
                // threads can lose an update.
                mShowRequested = (ShowWindowDelegate)Delegate.Combine(mShowRequested, value);
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged; removing the
                // last one sets the list back to null.
                mShowRequested = (ShowWindowDelegate)Delegate.Remove(mShowRequested, value);
            }
        }
        /// <summary>
        /// Event wrapper for the HideRequested event.
        /// </summary>
        public virtual event HideWindowDelegate HideRequested
        {
            add
            {
                // Same combine rules as ShowRequested: a null list counts as empty, and there is
                // no locking.
                mHideRequested = (HideWindowDelegate)Delegate.Combine(mHideRequested, value);
            }
            remove
            {
                // An unknown handler is ignored; removing the last one leaves null.
                mHideRequested = (HideWindowDelegate)Delegate.Remove(mHideRequested, value);
            }
        }
        /// <summary>
        /// Event wrapper for the FlashRequested event.
        /// </summary>
        public virtual event FlashWindowDelegate FlashRequested
        {
            add
            {
                // Same combine rules as ShowRequested: a null list counts as empty, and there is
                // no locking.
                mFlashRequested = (FlashWindowDelegate)Delegate.Combine(mFlashRequested, value);
            }
            remove
            {
                // An unknown handler is ignored; removing the last one leaves null.
                mFlashRequested = (FlashWindowDelegate)Delegate.Remove(mFlashRequested, value);
            }
        }
        #endregion
    
        #region Protected Fields
        /// <summary>
        /// The internal list of subscribers to the ShowWindowDelegate event.
        /// </summary>
        protected ShowWindowDelegate mShowRequested;
        /// <summary>
        /// The internal list of subscribers to the HideWindowDelegate event.
        /// </summary>
        protected HideWindowDelegate mHideRequested;
        /// <summary>
        /// The internal list of subscribers to the FlashWindowDelegate event.
        /// </summary>
        protected FlashWindowDelegate mFlashRequested;
        #endregion
    
        #region IDisposable Members
        /// <summary>
        /// Helper method to call the inner dispose implementation.
        /// </summary>
        /// <param name="dispose">When true, also release managed resources.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool dispose)
        {
            // The disposing path also disposes the helper itself; the finalizer path only releases
            // native state, because the helper may already be finalized.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This sits in a finally, so the helper is disposed even when the native
                    // release throws.
                    this.mFinalizeHelper.Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }
        /// <summary>
        /// Releases all unmanaged resources used by this class.
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize comes after a successful Dispose(true); if Dispose throws, the
            // finalizer still runs later as a fallback.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    
        #region Type Ctor
        /// <summary>
        /// Performs class member dynamic initialization.
        /// </summary>
        static WindowServiceFirstRunImportBase()
        {
        }
        #endregion
    
        #region Custom Delegates
        /// <summary>
        /// Encapsulates the signature of the FlashRequested event.
        /// </summary>
        public delegate void FlashWindowDelegate(FirstRunImportWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the HideRequested event.
        /// </summary>
        public delegate void HideWindowDelegate(FirstRunImportWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the ShowRequested event.
        /// </summary>
        public delegate void ShowWindowDelegate(FirstRunImportWindowModel windowModel);
        #endregion
    }

    /// <summary>
    /// Provides a mechanism for routing native window methods to their associated window instances.
    /// </summary>
    public class WindowServiceFirstRunImportWindowModel : WindowServiceFirstRunImportBase
    {
    }
}
