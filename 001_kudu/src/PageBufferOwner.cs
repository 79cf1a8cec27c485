using System;

/// <summary>
/// Holds one NativeBuffer3 pointer; disposing calls Module1.det on it, then Module1.a with 1u, then
/// clears the field.
/// </summary>
internal class PageBufferOwner : IDisposable
{
    private unsafe NativeBuffer3* buffer;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        if (buffer != null)
        {
            // Module1.det sees the buffer before Module1.a is called on it.
            Module1.det(buffer);
            NativeBuffer3* current = buffer;
            if (current != null)
            {
                Module1.a(current, 1u);
            }
            // Nulling here makes later Dispose calls find nothing to do.
            buffer = null;
        }
    }

    /// <summary>
    /// The disposing flag picks a branch, but both reach the same ReleaseNative.
    /// </summary>
    protected virtual void Dispose32(bool disposing)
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
        this.Dispose32(true);
        GC.SuppressFinalize(this);
    }
}
