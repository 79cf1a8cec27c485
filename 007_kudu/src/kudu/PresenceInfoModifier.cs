/*
 * Tears down a presence-info modifier that wraps a native holder, splitting cleanup by whether
 * disposal was explicit. Nested try/finally blocks make each later step run even when an earlier
 * one throws, and the corrupted-state attribute lets the method observe such exceptions.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.InteropServices;
using System.Resources;

namespace kudu
{
    public partial class PresenceInfoModifier : PropertyImplementation
    {
        /// <summary>
        /// Disposed only on the explicit path, after the base class; finalization leaves it
        /// untouched.
        /// </summary>
        private readonly PresenceInfoModifierNativeHolder nativeModifier;

        #region PropertyImplementation
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    // This inner finally makes the native holder get disposed even if base
                    // disposal throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)nativeModifier).Dispose();
                    }
                }
            }
            else
            {
                // Without disposing, only the empty unmanaged hook and the base run.
                try
                {
                    this.ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        private void ReleaseUnmanaged()
        {
        }
        /// <summary>
        /// Managed release reduces to the unmanaged hook, so both paths reach it.
        /// </summary>
        private void ReleaseManaged()
        {
            this.ReleaseUnmanaged();
        }

        #endregion
    }
}
