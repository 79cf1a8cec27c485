/*
 * Owns one NativeBuffer3 pointer and releases it through IDisposable. Dispose calls
 * Dispose81(true) and then suppresses finalization, and both branches of Dispose81 end in
 * ReleaseNative. ReleaseNative calls Module1.det and then Module1.a with 1u, and clears the field,
 * so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class ContextHolder : IDisposable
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
            // Module1.det runs before Module1.a, on the same still-set pointer.
            Module1.det(this.native);
            NativeBuffer3* expr_15 = this.native;
            var result = expr_15 != null ? Module1.a(expr_15, 1u) : null;
            // A null field makes a second Dispose skip both native calls.
            this.native = null;
        }
    }

    /// <summary>
    /// ask is marshalled as a one-byte bool. true goes through Destroy, which reaches the same
    /// ReleaseNative as false.
    /// </summary>
    protected virtual void Dispose81([MarshalAs(UnmanagedType.U1)] bool ask)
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
        this.Dispose81(true);
        // Tells the runtime not to run a finalizer for this object, since it has already been
        // released.
        GC.SuppressFinalize(this);
    }
}
