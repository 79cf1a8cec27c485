/*
 * Window model for the screen-share RDP viewer, holding a native viewer pointer. On explicit
 * disposal it runs its own hook, then the base window model's disposal, then releases the native
 * pointer. The window-service class is an empty subclass of its base.
 */
using System;
using System.Runtime.InteropServices;
using draretix;
using Client.contacts;

namespace kudu.viewModel
{
    public class WindowServiceScreenShareRDPViewerModel : WindowServiceScreenShareRDPViewerBase
    {
        public WindowServiceScreenShareRDPViewerModel()
        {
        }
    }

    public class ScreenShareRDPViewerModel : AbstractWindowModel, IOnMenuItemClick
    {
        private readonly ScreenShareRDPViewerNativePtr mNativePtr;

        public ScreenShareRDPViewerModel()
        {
        }

        #region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nested finally blocks keep the order fixed even if a step throws: local hook first,
            // then base disposal, then the native pointer.
            if (disposing)
            {
                try
                {
                    dtor();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)mNativePtr).Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path the native pointer is not touched, but base.Dispose(false)
                // still runs even if finalizer throws.
                try
                {
                    finalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
        private void dtor()
        {
            finalizer();
        }
        private void finalizer()
        {

        }
    }
}
