/*
 * Keeps one native key pointer, hands Module1.b's result for it out through ToNativePointer, and
 * on Dispose passes the pointer once to Module1.a.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one native key and frees it through Module1 on Dispose.
/// </summary>
internal class NativeContext4 : IDisposable
{
    // Fields
    private unsafe CopyableKeyValue* nativeKey;

    // Methods
    private void Destructor()
    {
        this.Disposable();
    }

    private unsafe void Disposable()
    {
        if (nativeKey != null) Module1.a(nativeKey, 1u);
        // Clearing the pointer makes a repeated Dispose skip the Module1.a call.
        nativeKey = null;
    }

    public static unsafe NativeKeyData* ToNativePointer(NativeContext4 context)
    {
        return Module1.b(context.nativeKey);
    }

    protected virtual void Dispose41([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either branch ends in Disposable; the disposing flag only picks the route.
        if (!disposing)
        {
            Disposable();
            return;
        }
        Destructor();
    }

    public void Dispose()
    {
        Dispose41(true);
        GC.SuppressFinalize(this);
    }
}
