using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    /// <summary>
    /// Class holds the basic data of the File
    /// </summary>
    public abstract class AbstractWindowServiceFile : IDisposable
    {
        #region fields

        /// <summary>
        /// Holds a singleton instance of this class
        /// </summary>
        protected static AbstractWindowServiceFile mInstance;

        /// <summary>
        /// Holds a pointer to the native WindowServiceFileModel event handler implementation
        /// </summary>
        protected static unsafe std.NativeFileEventHandler* mNativeWindowServiceEventHandler;

        /// <summary>
        /// Paired with the static native handler below: Dispose_unmanaged posts that handler
        /// through this helper.
        /// </summary>
        protected readonly FinalizeHelper mFinalizeHelper;

        #endregion fields

        #region properties/events

        #region ShowRequested

        /// <summary>
        /// Every show, hide and flash notification carries the file model the window is about.
        /// </summary>
        public delegate void ShowWindowDelegate(FileModel model);

        protected ShowWindowDelegate mShowRequested;

        /// <summary>
        /// The window is supposed to be shown
        /// </summary>
        public virtual event ShowWindowDelegate ShowRequested
        {
            // Delegate.Combine with a null list returns the new handler, so the first subscription
            // needs no special case.
            add
            {
                mShowRequested = (ShowWindowDelegate)Delegate.Combine(mShowRequested, value);
            }
            // Removing the last handler sets the field to null, so anything raising the event must
            // check for null.
            remove
            {
                mShowRequested = (ShowWindowDelegate)Delegate.Remove(mShowRequested, value);
            }
        }

        #endregion ShowRequested

        #region HideRequested

        public delegate void HideWindowDelegate(FileModel model);
        protected HideWindowDelegate mHideRequested;

        /// <summary>
        /// The window is supposed to be hidden
        /// </summary>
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

        #endregion HideRequested

        #region FlashRequested

        public delegate void FlashWindowDelegate(FileModel model);
        protected FlashWindowDelegate mFlashRequested;

        /// <summary>
        /// Something changed, the window is suposed to be flashing
        /// </summary>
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

        #endregion FlashRequested

        #endregion properties/events

        #region IDisposables

        #region Dispose

        /// <summary>
        /// This attribute lets corrupted-state exceptions from native calls reach this method, so
        /// the finally below still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The managed path always disposes the helper, even if managed cleanup throws. The
            // finalizer path only posts the native handler.
            if (disposing)
            {
                try
                {
                    this.Dispose_managed();
                }
                finally
                {
                    this.mFinalizeHelper.Dispose();
                }
            }
            else
            {
                this.Dispose_unmanaged();
            }
        }

        #endregion Dispose

        /// <summary>
        /// The finalizer is suppressed because the native handler has already been posted here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposables

        #region CS Methods

        #region Dispose_managed/unmanaged

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            // The handler pointer is static and shared by all instances, so it is posted only once,
            // and only by the singleton instance when one is set.
            if (mNativeWindowServiceEventHandler == null || (mInstance != null && mInstance != this))
                return;
            this.mFinalizeHelper.PostFinalize091(mNativeWindowServiceEventHandler);
            mNativeWindowServiceEventHandler = null;
        }

        #endregion Dispose_managed/unmanaged

        #endregion CS Methods
    }

    public class WindowServiceFileModel : AbstractWindowServiceFile
    {
        #region Ctor/Dtor

        public WindowServiceFileModel()
        {
        }

        #endregion Ctor/Dtor
    }
}
