/*
 * Wraps a native presence-toast pointer in a disposable handle and exposes it through a
 * PresenceToast object. PresenceNativeHandle owns the pointer. Disposing the handle passes the
 * pointer to its FinalizeHelper through PostFinalize319 and clears the field. op_MemberSelection
 * passes the pointer, cast to std.npd*, to Module1.dcju and returns the result as the native
 * toast. PresenceToast holds one handle and disposes it only on the explicit Dispose path.
 */
namespace kudu
{
    internal class PresenceNativeHandle : System.IDisposable
    {
        private unsafe std.PresenceNativeValue* mSharedPtr;

        private readonly FinalizeHelper mFinalizeHelper;

        internal unsafe PresenceNativeHandle(std.PresenceNativeValue* value)
        {
            mFinalizeHelper = new FinalizeHelper();
            // Takes ownership: the pointer is posted for release when this handle is disposed.
            mSharedPtr = value;
        }

        private void DisposeManaged()
        {
            DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            mFinalizeHelper.PostFinalize319(mSharedPtr);
            // Nulling the field means later reads see null rather than the posted pointer.
            mSharedPtr = null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe NativeInterop.PresenceToast* op_MemberSelection(PresenceNativeHandle handle)
        {
            return Module1.dcju((std.npd*)handle.mSharedPtr);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // Runs even if posting throws, so the helper is disposed on every explicit
                    // Dispose.
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                // On the finalizer path only the pointer is posted; the helper, being a managed
                // object, is not touched.
                DisposeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class PresenceToast : IToast, System.IEquatable<PresenceToast>, System.IDisposable
    {
        private readonly PresenceNativeHandle mNativePtr;

        internal PresenceToast(PresenceNativeHandle native)
        {
            mNativePtr = native;
        }
        
        private void DisposeManaged()
        {
            DisposeNative();
        }

        private void DisposeNative()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // The handle is disposed last, and only when disposing is true; the finalizer
                    // path leaves it untouched.
                    mNativePtr.Dispose();
                }
            }
            else
            {
                DisposeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct PresenceNativeValue
    {
        /// <summary>
        /// Releases the 8-byte native value by forwarding its pointer to Module1.dcjt.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(PresenceNativeValue* value)
        {
            Module1.dcjt(value);
        }
    }
}
