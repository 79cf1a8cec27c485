/*
 * Wraps a native SIP-transport-section handle and builds the transport section view model over it,
 * with enumerations for transport type and SSL/TLS version. Copies of the native pointer reach
 * callers through the view model's GetNativeRef, the wrapper and Module1.CopySharedPtr. Member
 * selection reaches the section model interface through Module1. Disposing the view model
 * explicitly cleans up locally, then the base class, then the wrapper. The wrapper posts its
 * handle to the finalize helper, sets it to null and disposes the helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeSipTransportSectionPtr : IDisposable
    {
        unsafe std.NativeSipTransportSectionHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeSipTransportSectionHandle* GetNativeRef(std.NativeSipTransportSectionHandle* storage)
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
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                Dispose_unmanaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The handle is already posted, so finalization of this object is suppressed.
            GC.SuppressFinalize(this);
        }

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            // The handle is posted before the field is nulled; swapping these two lines would post
            // null.
            mFinalizeHelper.PostFinalize089(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.ISipTransportSectionModel* op_MemberSelection(NativeSipTransportSectionPtr e)
        {
            model.ISipTransportSectionModel* leret = Module1.GetSipTransportSectionModel((std.NativeSipTransportSectionTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
namespace kudu.viewModel
{
    /// <summary>
    /// Class holds the data of a SipTransportSectionModel
    /// </summary>
    public class SipTransportSectionModel : AbstractModel, Client.contacts.INativeRefProvider49, IAccountSectionModel
    {
        public enum TransportTypeEnum
        {
            /// <summary>
            /// AUTO is 0, so it is the default for an unset TransportTypeEnum.
            /// </summary>
            AUTO = 0,
            TCP = 1,
            UDP = 2,
            TLS = 3,
        }
        public enum SslVersionEnum
        {
            /// <summary>
            /// SSL_NONE is 0 and is the default value. The numbers rise with each listed protocol
            /// version up to SSL_HIGHEST at 6, so, for example, TLS_V1_2 (5) compares greater than
            /// TLS_V1_0 (3).
            /// </summary>
            SSL_NONE = 0,
            SSL_V2 = 1,
            SSL_V3 = 2,
            TLS_V1_0 = 3,
            TLS_V1_1 = 4,
            TLS_V1_2 = 5,
            SSL_HIGHEST = 6,
        }
        readonly NativeSipTransportSectionPtr mNativePtr;

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        /// <summary>
        /// This method is empty, so local unmanaged cleanup does nothing on either dispose path.
        /// </summary>
        void Dispose_unmanaged()
        {
        }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.NativeSipTransportSectionHandle* GetNativeRef(std.NativeSipTransportSectionHandle* storage)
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
                        // The wrapper is disposed last, and it is still disposed if
                        // base.Dispose(true) throws.
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path leaves the wrapper alone and runs only unmanaged cleanup.
                try
                {
                    Dispose_unmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
