/// <summary>
/// Wraps a native pointer and hands it back to native code on dispose. The pointer field is
/// cleared after release, so a second Dispose passes nothing again.
/// </summary>
internal class NativeBufferHolder4 : System.IDisposable {
    private unsafe NativeCellSeven* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    /// <summary>
    /// A null pointer is skipped. The call's result is kept in a local and never read.
    /// </summary>
    private unsafe void ReleaseNative() {
        NativeCellSeven* pointer = native;
        void* result;
        if (pointer != null) {
            result = Module1.a(pointer, 1u);
            native = null;
        } else {
            result = null;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe NativeBufferPointerA* AsBufferPointer(NativeBufferHolder4 holder) {
        return Module1.dbs(holder.native);
    }
    /// <summary>
    /// The disposing and finalizing paths both end in ReleaseNative. Only the route there differs.
    /// </summary>
    protected virtual void DisposeCore([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DisposeManaged();
        } else {
            this.ReleaseNative();
        }
    }
    /// <summary>
    /// Suppressing finalization after the release stops the native pointer from being handed back a
    /// second time by a finalizer.
    /// </summary>
    public void Dispose() {
        this.DisposeCore(true);
        System.GC.SuppressFinalize(this);
    }
}
