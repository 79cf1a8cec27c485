using System;

/// <summary>
/// Keeps one HandleRef pointer, exposes it through Module1.dci, and on disposal passes it once to
/// Module1.a with 1u and clears the field.
/// </summary>
internal class ScanOwner : IDisposable
{
    private unsafe HandleRef* handleRef;

    private void DisposeManaged()
    {
        this.ReleaseNative();
    }

    private unsafe void ReleaseNative()
    {
        HandleRef* handle = handleRef;
        if (handle != null)
        {
            // The field is cleared only after this call returns, so a second Dispose does nothing.
            Module1.a(handle, 1u);
            handleRef = null;
        }
    }

    public static unsafe NativeScan* GetPfHandle(ScanOwner owner)
    {
        // The stored pointer goes to Module1.dci as is; after disposal that is null.
        return Module1.dci(owner.handleRef);
    }

    /// <summary>
    /// Both branches call ReleaseNative.
    /// </summary>
    protected virtual void Dispose68(bool disposing)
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
        this.Dispose68(true);
        GC.SuppressFinalize(this);
    }
}
