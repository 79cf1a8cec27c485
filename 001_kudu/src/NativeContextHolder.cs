/// <summary>
/// Wraps a native context pointer, released through the same call pattern as the other holders. The
/// field is reset after release.
/// </summary>
internal class NativeContextHolder : System.IDisposable {
    private unsafe NativeCellEight* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    /// <summary>
    /// Nothing is called when the pointer is null. The local result is assigned but never used.
    /// </summary>
    private unsafe void ReleaseNative() {
        NativeCellEight* pointer = native;
        void* result;
        if (pointer != null) {
            result = Module1.a(pointer, 1u);
            native = null;
        } else {
            result = null;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe NativeContextPointerA* AsContextPointer(NativeContextHolder holder) {
        return Module1.c(holder.native);
    }
    /// <summary>
    /// Both branches reach ReleaseNative, so the release runs however Dispose is reached.
    /// </summary>
    protected virtual void DisposeCore([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DisposeManaged();
        } else {
            this.ReleaseNative();
        }
    }
    /// <summary>
    /// SuppressFinalize is called only after DisposeCore has returned, so if the release throws,
    /// finalization stays registered.
    /// </summary>
    public void Dispose() {
        this.DisposeCore(true);
        System.GC.SuppressFinalize(this);
    }
}
