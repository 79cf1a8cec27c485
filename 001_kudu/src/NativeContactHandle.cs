using System;

/// <summary>
/// Owns one native object, reached through m_nativePtr and handed out by ToNativePointer.
/// </summary>
internal class NativeContactHandle : IDisposable
{
    private unsafe NativeCellThree* m_nativePtr;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// Like the other handles, this nulls the pointer, so a second call does not pass the same
    /// pointer again.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeCellThree* ptr1;
        void* ptr2;
        ptr1 = this.m_nativePtr;
        ptr2 = (ptr1 == null) ? null : ((void*)Module1.aq(ptr1, 1U));
        this.m_nativePtr = null;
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

    /// <summary>
    /// Throws NullReferenceException if handle is null; the pointer is read without a check.
    /// </summary>
    public static unsafe aht* ToNativePointer(NativeContactHandle handle)
    {
        aht* ptr1;
        ptr1 = Module1.dbq(handle.m_nativePtr);
        return ptr1;
    }
}
