/*
 * Wraps one native HidIndicator. Cleanup has nothing to release, so disposal comes down to the
 * base class followed by mNative, and the finalizer path disposes only the base class.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public class HidIndicator : PropertyImplementation
    {
        private readonly NativeHidIndicator mNative;
        
        private void Cleanup()
        {
            
        }
        
        /// <summary>
        /// mNative.Dispose is in the finally after base.Dispose, so it runs even if the base class
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        mNative.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
