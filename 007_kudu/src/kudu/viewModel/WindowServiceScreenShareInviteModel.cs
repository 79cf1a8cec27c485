/*
 * Defines a window-service invite model that only calls its base constructor, and a screen-share
 * invite view model that owns a native holder and orders its teardown in Dispose. With disposing
 * true it calls InitWindows, then the base Dispose, then disposes the holder; with disposing false
 * it calls InitScreenShares and the base Dispose only.
 */
using System;
using model;
using Client.contacts;

namespace kudu.viewModel
{
    public class WindowServiceScreenShareInviteModel : WindowServiceScreenShareInviteBase
    {
        public WindowServiceScreenShareInviteModel() : base()
        {
        }
    }

    public class ScreenShareInviteModel : AbstractWindowModel, IContactSource
    {
        public enum ErrorMessageEnum
        {
            NoError,
            InvalidLicense,
            Internal
        }

        /// <summary>
        /// Released only on the disposing path, after base.Dispose has run.
        /// </summary>
        private readonly ScreenShareNativeHolder mNativePtr;

        private void InitWindows()
        {
            InitScreenShares();
        }

        private void InitScreenShares()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    InitWindows();
                }
                finally
                {
                    // The inner finally still disposes the native holder if base.Dispose throws.
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        ((IDisposable)mNativePtr).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    InitScreenShares();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
