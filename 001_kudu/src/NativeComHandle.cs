/*
 * Owns one native pointer and frees it on disposal. Both DisposeCore paths end in ReleaseNative,
 * so passing true or false releases it the same way.
 */
using System;

internal class NativeComHandle : IDisposable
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
            // Clearing the field makes later calls skip this block, so det and aq never receive
            // the same pointer twice.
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
