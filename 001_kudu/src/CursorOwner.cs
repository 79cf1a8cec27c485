/*
 * Keeps one CursorHandle pointer, lets callers read it through Module1.b, and on disposal passes
 * it once to Module1.a with 1u before clearing it.
 */
using System;

internal class CursorOwner : IDisposable
{
    private unsafe CursorHandle* cursorHandle;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        // Null is checked first, so a second Dispose finds a cleared field and does nothing.
        CursorHandle* handle = cursorHandle;
        if (handle != null)
        {
            Module1.a(handle, 1u);
            cursorHandle = null;
        }
    }

    public static unsafe NativeCursor* GetAi0Handle(CursorOwner owner)
    {
        // The field is read as it stands, so after disposal Module1.b receives null.
        return Module1.b(owner.cursorHandle);
    }

    /// <summary>
    /// Both branches end in ReleaseNative, so the flag does not change what is given up.
    /// </summary>
    protected virtual void Dispose51(bool disposing)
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
        this.Dispose51(true);
        GC.SuppressFinalize(this);
    }
}
