/*
 * Keeps one native item pointer, read through Module1.b by ToNativePointer and handed to Module1.a
 * with 1u when disposed.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one native item and frees it through Module1 on Dispose.
/// </summary>
internal class NativeHandle : IDisposable
{
    // Fields
    private unsafe CopyableItemValue* nativeItem;

    // Methods
    private void Destructor()
    {
        this.Disposable();
    }

    private unsafe void Disposable()
    {
        if (nativeItem != null) Module1.a(nativeItem, 1u);
        // Resetting to null keeps later Dispose calls from reaching Module1.a again.
        nativeItem = null;
        return;
    }

    public static unsafe NativeItemData* ToNativePointer(NativeHandle handle)
    {
        return Module1.b(handle.nativeItem);
    }

    protected virtual void Dispose9([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            // Without disposing, Disposable runs directly rather than via Destructor; the outcome
            // is the same.
            Disposable();
            return;
        }
        Destructor();
    }

    public void Dispose()
    {
        Dispose9(true);
        GC.SuppressFinalize(this);
    }
}
