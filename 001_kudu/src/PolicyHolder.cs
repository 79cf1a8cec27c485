/*
 * Owns one ReaderBlock pointer, exposes the value Module1.dat returns for it through GetHandle,
 * and releases it on Dispose. Both branches of Dispose83 end in ReleaseNative, which calls
 * Module1.a with 1u only when the pointer is non-null and then nulls it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class PolicyHolder : IDisposable
{
    private unsafe ReaderBlock* native;

    private void Destroy()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        var result = this.native != null ? Module1.a(this.native, 1u) : null;
        // Nulling the field makes a repeated Dispose do no native work.
        this.native = null;
    }

    [SpecialName]
    public unsafe static h8* GetHandle(PolicyHolder _this)
    {
        // After Dispose the field is null, and that null is passed straight to Module1.dat.
        return Module1.dat(_this.native);
    }

    protected virtual void Dispose83([MarshalAs(UnmanagedType.U1)] bool ask)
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
        this.Dispose83(true);
        GC.SuppressFinalize(this);
    }
}
