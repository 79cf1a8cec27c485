/// <summary>
/// Keeps one NativeBuffer3 pointer; Dispose(true) and Dispose(false) paths both reach
/// ReleaseNative. When the field is set, Module1.det and then Module1.a with 1u receive it, after
/// which the field becomes null; if either call throws, the field keeps its value.
/// </summary>
internal class NativeLockHolder : System.IDisposable {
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
