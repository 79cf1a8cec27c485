/*
 * Couples a native SIP-advanced-section handle wrapper with the view model that owns it, and
 * defines the session timer mode values. The wrapper keeps one handle pointer, hands out copies of
 * it through GetNativeRef and resolves it to the model interface through Module1. On explicit
 * disposal the view model cleans up itself, then its base class, then the wrapper. The wrapper
 * posts the pointer to the finalize helper, nulls the field and disposes the helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeSipAdvancedSectionPtr : IDisposable
    {
        unsafe std.NativeSipAdvancedSectionHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.NativeSipAdvancedSectionHandle* GetNativeRef(std.NativeSipAdvancedSectionHandle* storage)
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
                    // This is disposed in finally, so an exception from posting the pointer does
                    // not leave the helper undisposed.
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // The finalizer path releases the pointer but leaves the helper alone.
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
            mFinalizeHelper.PostFinalize087(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.ISipAdvancedSectionModel* op_MemberSelection(NativeSipAdvancedSectionPtr e)
        {
            model.ISipAdvancedSectionModel* leret = Module1.GetSipAdvancedSectionModel((std.NativeSipAdvancedSectionTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
namespace kudu.viewModel
{
    /// <summary>
    /// Class holds the data of a SipAdvancedSectionModel, this class corresponds with the viewModel-part of the MVVM
    /// </summary>
    public class SipAdvancedSectionModel : AbstractModel, Client.contacts.INativeRefProvider46, IAccountSectionModel
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of this type matches no member. For
        /// example, a freshly allocated SessionTimerModeEnum field reads 0, not Inactive.
        /// </summary>
        public enum SessionTimerModeEnum
        {
            Inactive = 1,
            Optional = 2,
            Required = 3,
            Always = 4,
        }

        readonly NativeSipAdvancedSectionPtr mNativePtr;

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
        public virtual unsafe std.NativeSipAdvancedSectionHandle* GetNativeRef(std.NativeSipAdvancedSectionHandle* storage)
        {
            // This delegates to the wrapper, so the copy comes from the same handle that disposal
            // later releases.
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
                        // The wrapper is released last, after the base class, and it is still
                        // released if base.Dispose(true) throws.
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
                    // This runs even if the local unmanaged cleanup throws.
                    base.Dispose(false);
                }
            }
        }
    }
}
