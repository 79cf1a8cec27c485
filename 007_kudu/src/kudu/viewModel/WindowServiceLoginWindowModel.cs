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
    public abstract class WindowServiceLoginBase : IDisposable
        {
        #region Fields
    
        /// <summary>
        /// Provides the singleton access to this class.
        /// </summary>
        protected static WindowServiceLoginBase mInstance;
        /// <summary>
        /// Stores the pointer for the native side endpoint.
        /// </summary>
        protected static unsafe std.NativeLoginWindowServiceHandler* mNativeWindowServiceEventHandler;
        /// <summary>
        /// Releases the native side endpoint.
        /// </summary>
        protected readonly FinalizeHelper mFinalizeHelper;
        #endregion
    
        #region Methods
    
        /// <summary>
        /// Finalizes an instance of the <see cref="WindowServiceLoginBase"/> class.
        /// </summary>
        ~WindowServiceLoginBase()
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
            // The handler pointer is static and shared by all instances, so it is posted only once,
            // and only by the singleton instance when one is set.
            if (mNativeWindowServiceEventHandler == null || (mInstance != null && mInstance != this))
                return;
            mFinalizeHelper.PostFinalize186(mNativeWindowServiceEventHandler);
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
                // A null list counts as empty, and there is no locking around this assignment.
                mShowRequested = (ShowWindowDelegate)Delegate.Combine(mShowRequested, value);
            }
            remove
            {
                // An absent handler is ignored; removing the last one yields null.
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
                // An absent handler is ignored; removing the last one yields null.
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
                // An absent handler is ignored; removing the last one yields null.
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
            // The helper is disposed only on the explicit path.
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
            // Finalization is suppressed only after Dispose(true) succeeds.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    
        #region Type Ctor
        /// <summary>
        /// Performs class member dynamic initialization.
        /// </summary>
        static WindowServiceLoginBase()
        {
        }
        #endregion
    
        #region Custom Delegates
        /// <summary>
        /// Encapsulates the signature of the FlashRequested event.
        /// </summary>
        public delegate void FlashWindowDelegate(LoginWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the HideRequested event.
        /// </summary>
        public delegate void HideWindowDelegate(LoginWindowModel windowModel);
        /// <summary>
        /// Encapsulates the signature of the ShowRequested event.
        /// </summary>
        public delegate void ShowWindowDelegate(LoginWindowModel windowModel);
        #endregion
    }

    /// <summary>
    /// Provides a mechanism for routing native window methods to their associated window instances.
    /// </summary>
    public class WindowServiceLoginWindowModel : WindowServiceLoginBase
    {
    }
}
