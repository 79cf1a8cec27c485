/*
 * Owns one native pointer and frees it on disposal. DisposeCore(true) goes through DisposeManaged
 * and DisposeCore(false) goes directly, but both end in ReleaseNative.
 */
using System;

internal class NativeItemHandle : IDisposable
{
    private unsafe NativeBuffer3* m_nativePtr;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        NativeBuffer3* ptr1;
        ptr1 = this.m_nativePtr;
        if (ptr1 != null)
        {
            Module1.det(ptr1);
            Module1.aq(ptr1, 1U);
            // Nulling the field here makes a second Dispose a no-op, so the pointer is handed to
            // det and aq only once.
            this.m_nativePtr = null;
        }
        return;
    }

    protected virtual void DisposeCore(bool flag)
    {
        if (flag)
        {
            DisposeManaged();
            return;
        }
        ReleaseNative();
    }

    public void Dispose()
    {
        this.DisposeCore(true);
        GC.SuppressFinalize(this);
    }
}
