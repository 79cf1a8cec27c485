using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns one native value pointer and releases it through Module1.a on either disposal path.
/// </summary>
internal class NativeHandleHolder2 : IDisposable
{
    private unsafe NativeValueI* _value;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The pointer is cleared after release, so calling Dispose twice does not pass the same
    /// pointer to Module1.a again.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        var obj = this._value;
        if (obj != null)
            Module1.a(obj, 1u);
        this._value = null;
    }

    [SpecialName]
    public static unsafe NativeSegment* GetNativeSegment(NativeHandleHolder2 holder)
    {
        // Hands out a view into the owned native value; only valid before disposal.
        return Module1.dai(holder._value);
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
