/*
 * Defines the base for a window service that asks listeners to show, hide or flash a screen-share
 * window, with each request carrying the ScreenShareDisplayModel concerned. Subscribers attach
 * through three virtual events whose backing delegates are protected, so derived classes can raise
 * them. A static instance field and a static native event-handler pointer are shared by all
 * instances. Disposal releases that pointer through the FinalizeHelper.
 */
using System;

namespace kudu.viewModel
{
    public abstract class WindowServiceScreenShareDisplayBase : IDisposable
    {
        public delegate void FlashWindowDelegate(ScreenShareDisplayModel model);

        public delegate void HideWindowDelegate(ScreenShareDisplayModel model);

        public delegate void ShowWindowDelegate(ScreenShareDisplayModel model);

        /// <summary>
        /// Static, so every instance sees the same singleton; DisposeNative compares itself against
        /// it.
        /// </summary>
        protected static WindowServiceScreenShareDisplayBase mInstance;

        protected static unsafe std.oae* mNativeWindowServiceEventHandler;

        protected readonly FinalizeHelper mFinalizeHelper;

        protected ShowWindowDelegate mShowRequested;

        protected HideWindowDelegate mHideRequested;

        protected FlashWindowDelegate mFlashRequested;

        /// <summary>
        /// Unlike ToastManager's ActionTaken, these accessors take no lock, so subscriptions should
        /// come from one thread at a time.
        /// </summary>
        public virtual event ShowWindowDelegate ShowRequested
        {
            add
            {
                mShowRequested = (ShowWindowDelegate)Delegate.Combine(mShowRequested, value);
            }
            remove
            {
                mShowRequested = (ShowWindowDelegate)Delegate.Remove(mShowRequested, value);
            }
        }

        public virtual event HideWindowDelegate HideRequested
        {
            add
            {
                mHideRequested = (HideWindowDelegate)Delegate.Combine(mHideRequested, value);
            }
            remove
            {
                mHideRequested = (HideWindowDelegate)Delegate.Remove(mHideRequested, value);
            }
        }

        public virtual event FlashWindowDelegate FlashRequested
        {
            add
            {
                mFlashRequested = (FlashWindowDelegate)Delegate.Combine(mFlashRequested, value);
            }
            remove
            {
                mFlashRequested = (FlashWindowDelegate)Delegate.Remove(mFlashRequested, value);
            }
        }

        private void DisposeManaged()
        {
            DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            // The handler pointer is static and shared by all instances, so it is posted only once,
            // and only by the singleton instance when one is set.
            if (mNativeWindowServiceEventHandler == null || (mInstance != null && mInstance != this))
                return;
            mFinalizeHelper.PostFinalize324(mNativeWindowServiceEventHandler);
            // Clearing the static field is what makes the null check above stop any later post,
            // whether from this instance or another.
            mNativeWindowServiceEventHandler = null;
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // The helper is disposed even if posting throws.
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // The finalizer path posts the pointer but leaves the helper alone.
                DisposeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty: the static fields keep their default of null until other code sets them.
        /// </summary>
        static WindowServiceScreenShareDisplayBase()
        {
        }
    }

    public class WindowServiceScreenShareDisplayModel : WindowServiceScreenShareDisplayBase
    {
    }
}
