/*
 * Owns one ImageBlock pointer, exposes the value Module1.das returns for it through GetHandle, and
 * releases it on Dispose. Both branches of Dispose82 reach ReleaseNative, which calls Module1.a
 * with 1u only for a non-null pointer and then clears it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class FileHolder : IDisposable
{
    private unsafe ImageBlock* native;

    private void Destroy()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        var result = this.native != null ? Module1.a(this.native, 1u) : null;
        // Clearing the field lets Dispose run more than once with no second native call.
        this.native = null;
    }

    [SpecialName]
    public unsafe static axz* GetHandle(FileHolder _this)
    {
        // Once disposed, the field is null and that null is what Module1.das receives.
        return Module1.das(_this.native);
    }

    protected virtual void Dispose82([MarshalAs(UnmanagedType.U1)] bool ask)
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
        this.Dispose82(true);
        GC.SuppressFinalize(this);
    }
}
