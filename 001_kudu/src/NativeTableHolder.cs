/// <summary>
/// Holds a table cell pointer. It has no det call; the release resets the pointer to null, so a
/// repeated Dispose skips the release.
/// </summary>
internal class NativeTableHolder : System.IDisposable {
    private unsafe NativeCellTen* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    /// <summary>
    /// A null pointer skips the native call. The result is not used.
    /// </summary>
    private unsafe void ReleaseNative() {
        NativeCellTen* pointer = native;
        void* result;
        if (pointer != null) {
            native = null;
            result = Module1.a(pointer, 1u);
        } else {
            result = null;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe NativeTablePointerA* AsTablePointer(NativeTableHolder holder) {
        return Module1.b(holder.native);
    }
    /// <summary>
    /// Both branches lead to the same release.
    /// </summary>
    protected virtual void DisposeCore([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DisposeManaged();
        } else {
            this.ReleaseNative();
        }
    }
    public void Dispose() {
        this.DisposeCore(true);
        System.GC.SuppressFinalize(this);
    }
}
