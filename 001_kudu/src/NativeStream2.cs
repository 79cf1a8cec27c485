/*
 * Keeps one native link pointer, passes it once to Module1.a with 1u on Dispose, and lets
 * ToNativePointer return Module1.b's result for it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one native link and frees it through Module1 on Dispose.
/// </summary>
internal class NativeStream2 : IDisposable
{
    // Fields
    private unsafe CopyableLinkValue* nativeLink;

    // Methods
    private void Destructor()
    {
        this.Disposable();
    }

    private unsafe void Disposable()
    {
        if (nativeLink != null) Module1.a(nativeLink, 1u);
        // Because the field is cleared here, only the first Dispose calls Module1.a.
        nativeLink = null;
    }

    protected virtual void Dispose13([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        Dispose13(true);
        GC.SuppressFinalize(this);
    }

    public static unsafe NativeLinkData* ToNativePointer(NativeStream2 stream)
    {
        // After Dispose, Module1.b is given a null link; a null stream throws
        // NullReferenceException.
        return Module1.b(stream.nativeLink);
    }
}
