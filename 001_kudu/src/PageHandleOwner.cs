using System;

/// <summary>
/// Keeps one StoreHandle pointer, returns it through Module1.b as a NativeIndex2 pointer, and on
/// disposal clears it and passes it to Module1.a with 1u.
/// </summary>
internal class PageHandleOwner : IDisposable
{
    private unsafe StoreHandle* storeHandle;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        StoreHandle* handle = storeHandle;
        if (handle != null)
        {
            // Clearing before the call means that even if Module1.a throws, the owner no longer
            // holds the pointer and a retried Dispose does nothing.
            storeHandle = null;
            Module1.a(handle, 1u);
        }
    }

    public static unsafe NativeIndex2* GetKiHandle(PageHandleOwner owner)
    {
        // Reads the field directly; once disposed, Module1.b gets null.
        return Module1.b(owner.storeHandle);
    }

    protected virtual void Dispose61(bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose61(true);
        GC.SuppressFinalize(this);
    }
}
