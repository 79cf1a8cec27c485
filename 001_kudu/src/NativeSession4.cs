/*
 * Keeps one native buffer pointer and, on Dispose, hands it first to Module1.det and then to
 * Module1.a with 1u before clearing it.
 */
using System;
using System.Runtime.InteropServices;

internal class NativeSession4 : IDisposable
{
    // Fields
    private unsafe NativeBuffer3* nativeBuffer;

    // Methods
    private void Destructor()
    {
        this.Disposable();
    }

    private unsafe void Disposable()
    {
        NativeBuffer3* buffer;
        if (nativeBuffer != null)
        {
            // Module1.det runs before Module1.a, both on the same pointer; clearing the field
            // afterwards turns any later Dispose into a no-op.
            Module1.det(nativeBuffer);
            buffer = nativeBuffer;
            if (buffer != null) Module1.a(buffer, 1u);
            nativeBuffer = null;
        }
    }

    protected virtual void Dispose33([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            Disposable();
            return;
        }
        Destructor();
    }

    public void Dispose()
    {
        Dispose33(true);
        GC.SuppressFinalize(this);
    }
}
