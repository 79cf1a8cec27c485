/*
 * Owns one native auto-complete shared pointer. GetNativeRef copies it out for callers, and
 * op_MemberSelection turns it into an IAutoCompleteModel pointer. Dispose or the finalizer hands
 * the pointer to the finalize helper and nulls the field. Only Dispose(true) also disposes the
 * helper; the finalizer path touches just the native pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    internal unsafe class AutoCompleteNativeHandle : IDisposable
    {
        private std.AutoCompleteSharedPtr* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

        ~AutoCompleteNativeHandle()
        {
            Dispose(false);
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Nulling the field after handing it off means later GetNativeRef or op_MemberSelection
        /// calls no longer pass the handed-off pointer on.
        /// </summary>
        private void ReleaseNative()
        {
            mFinalizeHelper.PostFinalize061(mSharedPtr);
            mSharedPtr = null;
        }

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.AutoCompleteSharedPtr* GetNativeRef(std.AutoCompleteSharedPtr* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    ((IDisposable)mFinalizeHelper).Dispose();
                }
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize stops the finalizer from running ReleaseNative again after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        public static model.IAutoCompleteModel* op_MemberSelection(AutoCompleteNativeHandle e)
        {
            return Module1.cypj((std.AutoCompleteNative*)e.mSharedPtr);
        }

    }
}
