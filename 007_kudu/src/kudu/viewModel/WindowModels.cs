using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    /// <summary>
    /// Models of the web page, file, update and calendar account windows; the window services
    /// (AbstractWindowServiceWebUrl and its siblings) ask the UI to show, hide or flash them.
    /// </summary>
    public class WebUrlModel : AbstractWindowModel
    {
    }

    public class FileModel : AbstractWindowModel
    {
    }

    public class AutoUpdateDialogModel : AbstractWindowModel
    {
    }

    /// <summary>
    /// Holds the native calendar account model, as SipAccountModel holds the SIP one.
    /// </summary>
    public class OutlookAccountModel : AbstractWindowModel, IAccountModel
    {
        readonly NativeOutlookAccountPtr mNativePtr;

        /// <summary>
        /// The native pointer is disposed after the base class so the native account stays alive
        /// during base cleanup. The finalizer path does not touch mNativePtr.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    if (mNativePtr != null)
                    {
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Base of the window services whose own base the bridge names but does not hold: asks the UI
    /// to show, hide or flash the window of a model of type TModel.
    /// </summary>
    public abstract class AbstractWindowService<TModel> : IDisposable where TModel : AbstractWindowModel
    {
        public delegate void ShowWindowDelegate(TModel model);
        public delegate void HideWindowDelegate(TModel model);
        public delegate void FlashWindowDelegate(TModel model);

        protected ShowWindowDelegate mShowRequested;
        protected HideWindowDelegate mHideRequested;
        protected FlashWindowDelegate mFlashRequested;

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

        /// <summary>
        /// Each request goes only to the handlers subscribed at that moment; none is queued.
        /// </summary>
        protected void raise_ShowRequested(TModel model)
        {
            ShowWindowDelegate handler = mShowRequested;
            if (handler != null)
            {
                handler(model);
            }
        }

        protected void raise_HideRequested(TModel model)
        {
            HideWindowDelegate handler = mHideRequested;
            if (handler != null)
            {
                handler(model);
            }
        }

        protected void raise_FlashRequested(TModel model)
        {
            FlashWindowDelegate handler = mFlashRequested;
            if (handler != null)
            {
                handler(model);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                mShowRequested = null;
                mHideRequested = null;
                mFlashRequested = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public abstract class WindowServiceScreenShareRDPViewerBase : AbstractWindowService<ScreenShareRDPViewerModel>
    {
    }

    public abstract class WindowServiceCynorenXImportBase : AbstractWindowService<CynorenXImportWindowModel>
    {
    }

    public abstract class WindowServiceScreenShareInviteBase : AbstractWindowService<ScreenShareInviteModel>
    {
    }

    public abstract class WindowServiceAdvancedLogControlBase : AbstractWindowService<AdvancedLogControlWindowModel>
    {
    }

    public abstract class WindowServiceCallRecordingStoppedBase : AbstractWindowService<CallRecordingStoppedWindowModel>
    {
    }
}
