using System;

/// <summary>
/// Owns one NativeBuffer3 pointer and gives it up once: Module1.det, then Module1.a with 1u, then
/// the field is set to null.
/// </summary>
internal class StreamBufferOwner : IDisposable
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
            // Runs det on the buffer ahead of a.
            Module1.det(buffer);
            NativeBuffer3* current = buffer;
            if (current != null)
            {
                Module1.a(current, 1u);
            }
            // With the field null, a repeated Dispose passes over this block.
            buffer = null;
        }
    }

    /// <summary>
    /// The flag selects a branch, but each calls ReleaseNative.
    /// </summary>
    protected virtual void Dispose38(bool disposing)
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
        this.Dispose38(true);
        GC.SuppressFinalize(this);
    }
}
