/*
 * Keeps a NativeBuffer3 pointer and, when disposed, passes it to Module1.det and then to Module1.a
 * with 1u. Dispose(bool) reaches ReleaseNative whether disposing is true or false, so the release
 * path is the same.
 */
using System;
using System.Runtime.InteropServices;


internal class NativeBufferHolder3 : IDisposable {
    unsafe private NativeBuffer3* nativeObject;

    private void DisposeManaged() {
        ReleaseNative();
    }

    unsafe private void ReleaseNative() {
        if (nativeObject != null) {
            Module1.det(nativeObject);
            NativeBuffer3* target = nativeObject;
            if (target != null) {
                Module1.a(target, 1u);
            }
            // After this, the outer null check turns repeated Dispose calls into no-ops.
            nativeObject = null;
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            DisposeManaged();
        } else {
            ReleaseNative();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
