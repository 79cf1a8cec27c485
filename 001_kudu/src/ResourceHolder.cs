/*
 * Owns one SocketBlock pointer, exposes the value Module1.b returns for it through GetHandle, and
 * releases it on Dispose. Both branches of Dispose85 reach ReleaseNative, which calls Module1.a
 * with 1u only for a set pointer and then clears the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class ResourceHolder : IDisposable
{
    private unsafe SocketBlock* native;

    private void Destroy()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        var result = this.native != null ? Module1.a(this.native, 1u) : null;
        // A cleared field lets Dispose be called again with no second native call.
        this.native = null;
    }

    [SpecialName]
    public unsafe static my* GetHandle(ResourceHolder _this)
    {
        // Once disposed, the field is null and Module1.b receives that null.
        return Module1.b(_this.native);
    }

    protected virtual void Dispose85([MarshalAs(UnmanagedType.U1)] bool ask)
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
        this.Dispose85(true);
        GC.SuppressFinalize(this);
    }
}
