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
    public abstract class WindowServiceLicenseFailureBase : IDisposable
        {
        #region Fields
    
        /// <summary>
        /// Provides the singleton access to this class.
        /// </summary>
        protected static WindowServiceLicenseFailureBase mInstance;
        /// <summary>
        /// Stores the pointer for the native side endpoint.
        /// </summary>
        protected static unsafe std.NativeWindowServiceEventHandlerBase* mNativeWindowServiceEventHandler;
        /// <summary>
        /// Releases the native side endpoint.
        /// </summary>
        protected readonly FinalizeHelper mFinalizeHelper;
        #endregion
    
        #region Methods
    
        /// <summary>
        /// Finalizes an instance of the <see cref="WindowServiceLicenseFailureBase"/> class.
        /// </summary>
        ~WindowServiceLicenseFailureBase()
        {
            // The finalizer defers the release of the static handler through FinalizeHelper.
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
            // The handler pointer is static, so one instance's release affects the shared
            // endpoint.
            mFinalizeHelper.PostFinalize178(mNativeWindowServiceEventHandler);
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
                // A null list counts as empty for Combine, and there is no locking, so concurrent
                // adds can lose one.
                mShowRequested = (ShowWindowDelegate)Delegate.Combine(mShowRequested, value);
            }
            remove
            {
                // Removing an absent handler does nothing; removing the last one leaves null.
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
                // Same unlocked combine as ShowRequested.
                mHideRequested = (HideWindowDelegate)Delegate.Combine(mHideRequested, value);
            }
            remove
            {
                // An absent handler is ignored; removing the last one leaves null.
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
                // Same unlocked combine as ShowRequested.
                mFlashRequested = (FlashWindowDelegate)Delegate.Combine(mFlashRequested, value);
            }
            remove
            {
                // An absent handler is ignored; removing the last one leaves null.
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
            // The helper is disposed only on the explicit path, since under a finalizer it may
            // already be gone.
            if (dispose)
            {
                try
                {
                    ReleaseAll();
                }
                finally
                {
                    // This is a finally, so the helper is disposed even if the release throws.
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
            // Finalization is suppressed only after Dispose(true) returns without throwing.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    
        #region Type Ctor
        /// <summary>
        /// Performs class member dynamic initialization.
        /// </summary>
        static WindowServiceLicenseFailureBase()
        {
        }
        #endregion
    
        #region Custom Delegates
        /// <summary>
        /// Encapsulates the signature of the FlashRequested event.
        /// </summary>
        public delegate void FlashWindowDelegate(LicenseFailureWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the HideRequested event.
        /// </summary>
        public delegate void HideWindowDelegate(LicenseFailureWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the ShowRequested event.
        /// </summary>
        public delegate void ShowWindowDelegate(LicenseFailureWindowModel windowModel);
        #endregion
    }

    /// <summary>
    /// Provides a mechanism for routing native window methods to their associated window instances.
    /// </summary>
    public class WindowServiceLicenseFailureWindowModel : WindowServiceLicenseFailureBase
    {
    }
}
