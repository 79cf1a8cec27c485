/*
 * Holds one NativeBuffer3 pointer and lets go of it on Dispose. Both the disposing and
 * non-disposing paths of DisposeCore end in ReleaseNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class NativeSessionHolder : IDisposable
{
    private unsafe NativeBuffer3* _buffer;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        // A null field means nothing is held or the pointer was already released, so a repeated
        // Dispose stops here.
        if (this._buffer == null)
            return;
        Module1.det(this._buffer);
        var obj = this._buffer;
        if (obj != null)
            Module1.a(obj, 1u);
        // The field is cleared only after Module1.det and Module1.a have each been given the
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
