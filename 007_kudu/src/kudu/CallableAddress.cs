/*
 * Wraps a native callable pointer in two disposable layers: CallableAddress owns a
 * CallableAddressHandle, and the handle owns the raw NativeCallableBase pointer plus a
 * FinalizeHelper. Disposing the outer object runs its own empty release step and then, in a
 * finally block, disposes the handle. The handle gives the pointer to
 * FinalizeHelper.PostFinalize062, clears it, and then disposes the helper. The handle's
 * member-selection operator turns the stored pointer into a NativeInterop.CallableAddress pointer
 * through Module1.cypq.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;
namespace kudu
{

    internal class CallableAddressHandle : IDisposable
    {
        /// <summary>
        /// Takes ownership of the shared reference.
        /// </summary>
        internal unsafe CallableAddressHandle(NativeCallableBase* sharedPtr)
        {
            // Ownership passes here as given, with no null check; disposal later hands this
            // pointer to PostFinalize062.
            mSharedPtr = sharedPtr;
            mFinalizeHelper = new FinalizeHelper();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {

                    DisposeManagedResources();

                }
                finally
                {
                    // Runs in finally so the helper is disposed even when releasing the pointer
                    // throws.
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // The non-disposing path releases only the pointer and leaves the helper alone,
                // because other managed objects must not be touched on that path.
                ReleaseNativeResources();
            }
        }
        
        [SpecialName]
        public static unsafe NativeInterop.CallableAddress* op_MemberSelection(CallableAddressHandle e)
        {
            // Casts the stored pointer to NativeCallableTarget* before handing it to Module1.cypq;
            // after disposal the field is null, and null is what gets passed.
            return Module1.cypq((NativeCallableTarget*)e.mSharedPtr);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private void DisposeManagedResources()
        {
            ReleaseNativeResources();
        }

        private unsafe void ReleaseNativeResources()
        {
            mFinalizeHelper.PostFinalize062(mSharedPtr);
            mSharedPtr = null;
        }

        
        private unsafe NativeCallableBase* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

    }
}


namespace kudu
{
    public partial class CallableAddress : IDisposable
    {
        internal unsafe CallableAddress(NativeCallableBase* sharedPtr)
        {
            mNativePtr = new CallableAddressHandle(sharedPtr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {

                    DisposeManagedResources();

                }
                finally
                {
                    // Disposing the handle in finally releases the native pointer even if the
                    // managed step throws.
                    mNativePtr.Dispose();
                }
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private void DisposeManagedResources()
        {
            ReleaseNativeResources();
        }

        private void ReleaseNativeResources()
        {
        }

        
        private readonly CallableAddressHandle mNativePtr;

    }
}
