/// <summary>
/// Owns a NativeBuffer3 pointer and hands it back to native code once. Dispose calls
/// DisposeCore(true), and either branch ends in ReleaseNative, which for a non-null field calls
/// Module1.det, then Module1.a with the pointer and 1u, then nulls the field, so later Dispose
/// calls do nothing.
/// </summary>
internal class NativeCursorHolder : System.IDisposable {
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
