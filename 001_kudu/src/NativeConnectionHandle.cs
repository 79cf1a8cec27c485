/*
 * Wraps one PageHandle pointer. The pointer is passed to Module1.b, or to Module1.dcc together
 * with another wrapper's pointer. On Dispose it is handed to Module1.a and then cleared.
 */
using System;
using System.Runtime.InteropServices;

class NativeConnectionHandle: IDisposable
{
    unsafe PageHandle* handle;


    void CleanUp()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The pointer is cleared after release, so Dispose may be called more than once.
    /// </summary>
    unsafe void ReleaseNative()
    {
        PageHandle* tempPtr = handle;
        if (tempPtr != null)
            Module1.a(tempPtr, 1u);
        handle = null;
    }

    public static unsafe NativeConnectionInfo* ToConnectionInfo(NativeConnectionHandle connection)
    {
        return Module1.b(connection.handle);
    }

    /// <summary>
    /// The result of Module1.dcc is returned as a one-byte boolean because of the U1 marshalling
    /// attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool SameConnection(NativeConnectionHandle first, NativeConnectionHandle second)
    {
        return Module1.dcc(first.handle, second.handle);
    }

    protected virtual void Dispose27([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            CleanUp();
        else
            ReleaseNative();
    }

    public void Dispose()
    {
        // Both branches of Dispose27 end in ReleaseNative, so the flag does not change what is
        // released.
        Dispose27(true);
        GC.SuppressFinalize(this);
    }
}
