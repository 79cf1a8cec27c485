/*
 * Owns one CursorBlock pointer, exposes the value Module1.dev returns for it through GetHandle,
 * and releases it on Dispose. Both branches of Dispose86 end in ReleaseNative, which calls
 * Module1.a with 1u only when the pointer is set, then nulls it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class DeviceHolder2 : IDisposable
{
    private unsafe CursorBlock* native;

    private void Destroy()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        var result = this.native != null ? Module1.a(this.native, 1u) : null;
        // Nulling the field makes repeated Dispose calls harmless.
        this.native = null;
    }

    [SpecialName]
    public unsafe static alj* GetHandle(DeviceHolder2 _this)
    {
        // After Dispose the field is null, so this call then passes null to Module1.dev.
        return Module1.dev(_this.native);
    }

    protected virtual void Dispose86([MarshalAs(UnmanagedType.U1)] bool ask)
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
        this.Dispose86(true);
        // Tells the runtime not to run a finalizer for this object once it has been released.
        GC.SuppressFinalize(this);
    }
}
