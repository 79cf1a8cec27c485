/*
 * Wraps a native outlook-account handle pointer as a disposable managed object and exposes the
 * native model behind it. Dispose releases the pointer through the finalize helper and then
 * disposes the helper, while the finalizer path releases only the pointer. After disposal the
 * stored pointer is null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu
{
    class NativeOutlookAccountPtr : IDisposable
    {
        unsafe std.NativeOutlookAccountHandle* mSharedPtr;

        readonly FinalizeHelper mFinalizeHelper;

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
            GC.SuppressFinalize(this);
        }

        void Dispose_managed()
        {
            Dispose_unmanaged();
        }

        unsafe void Dispose_unmanaged()
        {
            // The field is nulled right after posting, so later member selection through this
            // wrapper passes null rather than the released handle.
            mFinalizeHelper.PostFinalize080(mSharedPtr);
            mSharedPtr = null;
        }


        [SpecialName]
        public static unsafe model.IOutlookAccountModel* op_MemberSelection(NativeOutlookAccountPtr e)
        {
            model.IOutlookAccountModel* leret = Module1.GetOutlookAccountModel((std.NativeOutlookAccountTarget*)e.mSharedPtr);

            return leret;
        }
    }
}
