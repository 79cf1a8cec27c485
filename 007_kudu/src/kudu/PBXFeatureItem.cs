/*
 * Wraps one native PBXFeatureItem with a single unmanaged pointer and a delegate field. Cleanup
 * passes that pointer to mFinalizeHelper and nulls it. Dispose(true) then disposes the base class,
 * mNative and the helper in that order, each in a finally so later steps still run if earlier ones
 * throw. The finalizer path runs Cleanup and base.Dispose only.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public class PBXFeatureItem : PropertyImplementation
    {
        /// <summary>
        /// Takes a pointer to a native feature item.
        /// </summary>
        internal unsafe delegate void EventHandler_t1(SurPBXFeatureItem* p0);
        
        /// <summary>
        /// Kept in a field so this delegate stays reachable as long as the wrapper.
        /// </summary>
        private PBXFeatureItem.EventHandler_t1 eventHandler_t1;
        private unsafe SurUIPBXFeatureItem* unmanagedPointer;
        private readonly FinalizeHelper mFinalizeHelper;
        private readonly NativePBXFeatureItem mNative;
       

        /// <summary>
        /// Nulling straight after the hand-off means a second Cleanup passes null instead of the
        /// same pointer.
        /// </summary>
        private unsafe void Cleanup()
        {
            mFinalizeHelper.PostFinalize433(unmanagedPointer);
            unmanagedPointer = null;
        }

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
                        try
                        {
                            mNative.Dispose();
                        }
                        finally
                        {
                            mFinalizeHelper.Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path leaves the managed mNative and helper alone and disposes only
                // the base class after Cleanup.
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
