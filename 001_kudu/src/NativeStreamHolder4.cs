/*
 * Holds one NativeValueL pointer, releases it through Module1.a on Dispose, and exposes a static
 * accessor that turns the held pointer into a NativeStreamView pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class NativeStreamHolder4 : IDisposable
{
    private unsafe NativeValueL* _value;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The pointer is cleared after release, so this holder may be disposed more than once.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        var obj = this._value;
        if (obj != null)
            Module1.a(obj, 1u);
        this._value = null;
    }

    /// <summary>
    /// Returns whatever Module1.dak yields for the held pointer. After Dispose the field is null,
    /// so Module1.dak then receives null. A null holder argument throws before the call.
    /// </summary>
    [SpecialName]
    public static unsafe NativeStreamView* GetNativeStreamView(NativeStreamHolder4 holder)
    {
        return Module1.dak(holder._value);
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
