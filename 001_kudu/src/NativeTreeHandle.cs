/*
 * Owns one native pointer and frees it through Module1.aq on disposal. ToNativeTreePointer can
 * pass the pointer to Module1.dbw and return the result.
 */
using System;

internal class NativeTreeHandle : IDisposable
{
    private unsafe NativeCellSix* m_nativePtr;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The pointer is cleared afterwards, so repeat calls do nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeCellSix* ptr1;
        void* ptr2;
        ptr1 = this.m_nativePtr;
        ptr2 = (ptr1 == null) ? null : ((void*)Module1.aq(ptr1, 1U));
        this.m_nativePtr = null;
        return;
    }

    /// <summary>
    /// Reads handle.m_nativePtr without checking handle, so handle must be non-null. After disposal
    /// the field is null, and null is what dbw receives.
    /// </summary>
    public static unsafe yg* ToNativeTreePointer(NativeTreeHandle handle)
    {
        yg* ptr1;
        ptr1 = Module1.dbw(handle.m_nativePtr);
        return ptr1;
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
