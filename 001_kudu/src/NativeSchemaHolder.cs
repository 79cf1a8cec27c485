/// <summary>
/// Owns a NativeBuffer3 pointer with a two-step native release: Module1.det first, then Module1.a
/// with the pointer and 1u. ReleaseNative does both only while the field is non-null and nulls it
/// afterwards; its inner null test always passes, since the outer test has already checked.
/// </summary>
internal class NativeSchemaHolder : System.IDisposable {
    private unsafe NativeBuffer3* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    private unsafe void ReleaseNative() {
        if (native != null) {
            Module1.det(native);
            NativeBuffer3* pointer = native;
            void* result;
            if (pointer != null) {
                result = Module1.a(pointer, 1u);
            } else {
                result = null;
            }
            native = null;
        }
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
