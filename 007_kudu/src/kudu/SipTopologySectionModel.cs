/*
 * Provides the managed wrapper for a native SIP-topology-section handle, the topology section view
 * model that owns one, and its firewall traversal enumerations. GetNativeRef passes through the
 * view model and the wrapper to Module1.CopySharedPtr. Member selection casts the handle and asks
 * Module1 for the section model interface. Explicit disposal runs view model cleanup, then the
 * base class, then the wrapper. The wrapper posts the handle to the finalize helper, nulls it and
 * disposes the helper, and the finalizer path skips the wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeSipTopologySectionPtr : IDisposable
    {
        unsafe std.NativeSipTopologySectionHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeSipTopologySectionHandle* GetNativeRef(std.NativeSipTopologySectionHandle* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                try
                {
                    Dispose_managed();
                }
                finally
                {
                    // This is in finally, so the helper is disposed even if posting the handle
                    // fails.
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // Finalization releases only the handle; the helper is not disposed on this path.
                Dispose_unmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            mFinalizeHelper.PostFinalize088(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.ISipTopologySectionModel* op_MemberSelection(NativeSipTopologySectionPtr e)
        {
            // The stored handle is reinterpreted as the target pointer type and passed straight to
            // Module1.
            model.ISipTopologySectionModel* leret = Module1.GetSipTopologySectionModel((std.NativeSipTopologySectionTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
namespace kudu.viewModel
{
    /// <summary>
    /// Class holds the data of a SipTopologySectionModel
    /// </summary>
    public class SipTopologySectionModel : AbstractModel, Client.contacts.INativeRefProvider48, IAccountSectionModel
    {
        public enum FirewallTraversalMethodEnum
        {
            /// <summary>
            /// AUTO is 0, so it is the value of any FirewallTraversalMethodEnum field left unset.
            /// </summary>
            AUTO = 0,
            STUN = 1,
            TURN = 2,
            ICE = 3,
            NONE = 4,
        }
        public enum FirewallTraversalServerTypeEnum
        {
            /// <summary>
            /// STUN_AND_TURN is 0 and so is the default. The explicit numbers keep each value fixed
            /// if members are reordered.
            /// </summary>
            STUN_AND_TURN = 0,
            STUN_ONLY = 1,
            TURN_ONLY = 2,
        }
        readonly NativeSipTopologySectionPtr mNativePtr;

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        void Dispose_unmanaged()
        {
        }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.NativeSipTopologySectionHandle* GetNativeRef(std.NativeSipTopologySectionHandle* storage)
        {
            return mNativePtr.GetNativeRef(storage);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_managed();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The wrapper is released last, after the base class, even when
                        // base.Dispose(true) throws.
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    Dispose_unmanaged();
                }
                finally
                {
                    // The base class's unmanaged cleanup runs even if the local step throws.
                    base.Dispose(false);
                }
            }
        }
    }
}
