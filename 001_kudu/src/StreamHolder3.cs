/*
 * Owns one NativeBuffer3 pointer and frees it through IDisposable. Dispose calls Dispose84(true)
 * and then suppresses finalization, and both branches of Dispose84 lead to ReleaseNative.
 * ReleaseNative calls Module1.det, then Module1.a with 1u, and nulls the field, so repeat calls
 * skip all native work.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class StreamHolder3 : IDisposable
{
    private unsafe NativeBuffer3* native;

    private void Destroy()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (this.native != null)
        {
            // Module1.det is called first, while the pointer is still held.
            Module1.det(this.native);
            NativeBuffer3* expr_15 = this.native;
            var result = expr_15 != null ? Module1.a(expr_15, 1u) : null;
            // With the field cleared, a later Dispose finds null and does nothing.
            this.native = null;
        }
    }

    /// <summary>
    /// ask is marshalled as a one-byte bool. Either value ends in the same ReleaseNative call.
    /// </summary>
    protected virtual void Dispose84([MarshalAs(UnmanagedType.U1)] bool ask)
    {
        if (ask)
        {
            this.Destroy();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose84(true);
        GC.SuppressFinalize(this);
    }
}
