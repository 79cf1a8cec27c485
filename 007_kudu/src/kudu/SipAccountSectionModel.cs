/*
 * Holds a native SIP-account-section handle in a disposable wrapper and exposes it through a
 * section view model. Pointer copies flow from the view model's GetNativeRef through the wrapper
 * to Module1.CopySharedPtr, and member selection asks Module1 for the section model interface.
 * Disposing the view model runs local cleanup, then the base class, then the wrapper. The wrapper
 * posts its pointer to the finalize helper, clears it and disposes the helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeSipAccountSectionPtr : IDisposable
    {
        unsafe std.NativeSipAccountSectionHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeSipAccountSectionHandle* GetNativeRef(std.NativeSipAccountSectionHandle* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the explicit Dispose path the pointer is released first and then the helper; the
            // finalizer path below releases only the pointer.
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
            GC.SuppressFinalize(this);
        }

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            // The order matters here: nulling the field first would post null instead of the
            // handle.
            mFinalizeHelper.PostFinalize090(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.ISipAccountSectionModel* op_MemberSelection(NativeSipAccountSectionPtr e)
        {
            // Casts the stored handle to the target pointer type that the Module1 lookup takes,
            // and returns the lookup's result unchanged.
            model.ISipAccountSectionModel* leret = Module1.GetSipAccountSectionModel((std.NativeSipAccountSectionTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
namespace kudu.viewModel
{
    /// <summary>
    /// Class holds the data of a SipAccountSectionModel
    /// </summary>
    public class SipAccountSectionModel : AbstractModel, Client.contacts.INativeRefProvider45, IAccountSectionModel
    {
        readonly NativeSipAccountSectionPtr mNativePtr;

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
        public virtual unsafe std.NativeSipAccountSectionHandle* GetNativeRef(std.NativeSipAccountSectionHandle* storage)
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
                        // The nested finally blocks let each later step still run when an earlier
                        // one throws; the exception then propagates.
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                // When finalizing, the wrapper is not disposed. Only the empty local cleanup and
                // base.Dispose(false) run.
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
