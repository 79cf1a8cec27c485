/*
 * Wraps a NativeValueD pointer and exposes the NativeDeviceContext that Module1.b returns for it.
 * Dispose sends a non-null pointer to Module1.a with 1u and then nulls the field.
 */
using System;
using System.Runtime.InteropServices;


internal class NativeDeviceWrapper : IDisposable {
    unsafe private NativeValueD* nativeValue;

    private void DisposeManaged() {
        ReleaseNative();
    }

    unsafe private void ReleaseNative() {
        NativeValueD* target = nativeValue;
        if (target != null) {
            Module1.a(target, 1u);
        }
        // Clearing happens unconditionally, so a second Dispose finds null and skips Module1.a.
        nativeValue = null;
    }

    /// <summary>
    /// The wrapper argument is dereferenced directly, so passing null throws
    /// NullReferenceException, and after Dispose Module1.b receives a null pointer.
    /// </summary>
    public static unsafe NativeDeviceContext* GetDeviceContext(NativeDeviceWrapper wrapper) {
        return Module1.b(wrapper.nativeValue);
    }

    protected virtual void Dispose28([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            DisposeManaged();
        } else {
            ReleaseNative();
        }
    }

    public void Dispose() {
        Dispose28(true);
        GC.SuppressFinalize(this);
    }
}
