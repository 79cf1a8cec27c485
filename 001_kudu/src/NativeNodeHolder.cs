/// <summary>
/// Holds a node handle. The field is cleared on release, so a repeated Dispose releases nothing.
/// </summary>
internal class NativeNodeHolder : System.IDisposable {
    /// <summary>
    /// Keeps a NativeNodeHandleA pointer that AsNodePointer turns into a NativeNodePointerA through
    /// Module1.b and that ReleaseNative passes to Module1.a with 1u; both DisposeCore branches end
    /// in ReleaseNative.
    /// </summary>
    private unsafe NativeNodeHandleA* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    private unsafe void ReleaseNative() {
        NativeNodeHandleA* pointer = native;
        void* result;
        if (pointer != null) {
            // The field is cleared before Module1.a runs, so even if that call throws the holder
            // no longer refers to the pointer.
            native = null;
            result = Module1.a(pointer, 1u);
        } else {
            result = null;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe NativeNodePointerA* AsNodePointer(NativeNodeHolder holder) {
        // No null check: after Dispose this passes a null pointer to Module1.b, and a null holder
        // throws NullReferenceException.
        return Module1.b(holder.native);
    }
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
