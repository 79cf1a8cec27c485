/*
 * Wraps a native SIP-account handle in a disposable pointer class and builds the SIP-account view
 * model on top of it; the view model derives from the window-model base. GetNativeRef on the view
 * model forwards to the wrapper, which copies its stored pointer into caller storage through
 * Module1. Dispose(true) cleans up the view model, then the base, then the wrapper. The wrapper's
 * own Dispose posts the pointer, clears it and disposes the finalize helper. The view model also
 * defines a status enumeration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeSipAccountPtr : IDisposable
    {
        unsafe std.NativeSipAccountHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeSipAccountHandle* GetNativeRef(std.NativeSipAccountHandle* storage)
        {
            // Returns whatever CopySharedPtr returns and leaves this handle's own pointer field
            // unchanged.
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
            // Disposal has already released the pointer, so the runtime is told not to run
            // finalization for this object.
            GC.SuppressFinalize(this);
        }

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            mFinalizeHelper.PostFinalize083(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.ISipAccountModel* op_MemberSelection(NativeSipAccountPtr e)
        {
            model.ISipAccountModel* leret = Module1.GetSipAccountModel((std.NativeSipAccountTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
namespace kudu.viewModel
{
    /// <summary>
    /// Class to hold the native SipAccountModel opaque C/CLI pointer
    /// </summary>
    public class SipAccountModel : AbstractWindowModel, IAccountModel, Client.contacts.INativeRefProvider44
    {
        /// <summary>
        /// No member has the value 0. As a result, default(StatusEnum) and any unset field of this
        /// type hold the unnamed value 0, not Status_Registered.
        /// </summary>
        public enum StatusEnum
        {
            Status_Registered = 1,
            Status_Failure = 2,
            Status_Unregistered = 3,
            Status_Registering = 4,
            Status_Unregistering = 5,
        }

        readonly NativeSipAccountPtr mNativePtr;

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
        public virtual unsafe std.NativeSipAccountHandle* GetNativeRef(std.NativeSipAccountHandle* storage)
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
                        // This runs after base.Dispose(true), and it still runs if that call
                        // throws, so the native pointer is released on this path.
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path the wrapper, a separate managed object, is not touched.
                // Only the empty local cleanup and the base class's unmanaged cleanup run.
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
