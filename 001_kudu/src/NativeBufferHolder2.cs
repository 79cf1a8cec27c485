/*
 * Holds one NativeBuffer3 pointer and lets go of it on Dispose. Both branches of DisposeCore end
 * in ReleaseNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class NativeBufferHolder2 : IDisposable
{
    private unsafe NativeBuffer3* _buffer;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        // A null field means nothing is held or the pointer was already released, so a repeated
        // Dispose returns here.
        if (this._buffer == null)
            return;
        Module1.det(this._buffer);
        var obj = this._buffer;
        if (obj != null)
            Module1.a(obj, 1u);
        // The field is cleared only after Module1.det and then Module1.a have received the
        // pointer.
        this._buffer = null;
    }

    protected virtual void DisposeCore([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.DisposeManaged();
        else
            this.ReleaseNative();
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }
}
