/// <summary>
/// Wraps a NativeBuffer3 pointer freed on Dispose. DisposeCore routes both its true and false cases
/// to ReleaseNative, which on a non-null field calls Module1.det, then Module1.a(pointer, 1u), then
/// sets the field to null, making any second Dispose a no-op.
/// </summary>
internal class NativeQueueHolder : System.IDisposable {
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
