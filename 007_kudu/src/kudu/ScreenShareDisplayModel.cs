/*
 * Wraps a native screen-share display model in a disposable handle and exposes it through the
 * ScreenShareDisplayModel view model. ScreenShareNativeHandle owns the pointer and releases it by
 * posting it to its FinalizeHelper. The handle can also copy the pointer into caller storage
 * through Module1.CopySharedPtr. ScreenShareDisplayModel forwards GetNativeRef to its handle and
 * chains disposal through the window-model base class before disposing the handle.
 */
using System;

namespace kudu
{
    internal class ScreenShareNativeHandle : System.IDisposable
    {
        private unsafe std.ScreenShareNativeValue* mSharedPtr;

        private readonly FinalizeHelper mFinalizeHelper;

        private void DisposeManaged()
        {
            DisposeNative();
        }

        private unsafe void DisposeNative()
        {
            mFinalizeHelper.PostFinalize323(mSharedPtr);
            mSharedPtr = null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe model.IScreenShareDisplayModel* op_MemberSelection(ScreenShareNativeHandle handle)
        {
            // Casts the stored pointer to std.oal* and returns what Module1.dcnd yields for it,
            // typed as the model interface; after disposal the stored pointer is null.
            return Module1.dcnd((std.oal*)handle.mSharedPtr);
        }

        /// <summary>
        /// Copies the native shared pointer this handle owns into the caller's storage.
        /// </summary>
        internal unsafe std.ScreenShareNativeValue* GetNativeRef(std.ScreenShareNativeValue* storage)
        {
            return Module1.CopySharedPtr(storage, mSharedPtr);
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
                    // Runs even if posting throws, so the helper is always disposed on the
                    // explicit path.
                    mFinalizeHelper.Dispose();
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

namespace kudu.viewModel
{
    public partial class ScreenShareDisplayModel : AbstractWindowModel, Client.contacts.INativeRefProvider37
    {
        private readonly ScreenShareNativeHandle mNativePtr;

        private void DisposeManaged()
        {
            DisposeNative();
        }

        private void DisposeNative()
        {
        }

        /// <summary>
        /// Copies the native shared pointer behind this object into the caller's storage.
        /// </summary>
        public virtual unsafe std.ScreenShareNativeValue* GetNativeRef(std.ScreenShareNativeValue* storage)
        {
            return mNativePtr.GetNativeRef(storage);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    try
                    {
                        // The nested finally blocks order teardown as this class's state, then the
                        // base class, then the native handle, and each later step still runs if an
                        // earlier one throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        mNativePtr.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    // The finalizer path skips the handle and lets the base class run its
                    // non-disposing cleanup.
                    DisposeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Declares no members.
    /// </summary>
    public class ScreenShareModelFactory
    {
    }
}

namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct ScreenShareNativeValue
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destroy(ScreenShareNativeValue* value)
        {
            // Releases the 8-byte native value by forwarding its pointer to Module1.dcmz.
            Module1.dcmz(value);
        }
    }
}
