/*
 * Keeps one FileHandle pointer, exposes it through Module1.dcf, and on disposal passes it once to
 * Module1.a with 1u, after which later Dispose calls do nothing.
 */
using System;

internal class FileOwner : IDisposable
{
    private unsafe FileHandle* fileHandle;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// The field is cleared after freeing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        FileHandle* handle = fileHandle;
        if (handle != null)
        {
            // If this call throws, the field is left set, because the clearing comes after it.
            Module1.a(handle, 1u);
            fileHandle = null;
        }
    }

    public static unsafe NativeFile* GetA0vHandle(FileOwner owner)
    {
        // No null test here: after disposal Module1.dcf is given null.
        return Module1.dcf(owner.fileHandle);
    }

    protected virtual void Dispose24(bool disposing)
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
        // Passes true, then tells the garbage collector not to run a finalizer for this object.
        this.Dispose24(true);
        GC.SuppressFinalize(this);
    }
}
