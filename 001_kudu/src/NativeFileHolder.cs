/// <summary>
/// Holds a NativeBuffer3 pointer released through Dispose, DisposeCore and ReleaseNative, whatever
/// flag DisposeCore gets. ReleaseNative acts only on a non-null field: Module1.det runs before
/// Module1.a(pointer, 1u), and the field is nulled last, so repeat calls skip both native calls.
/// </summary>
internal class NativeFileHolder : System.IDisposable {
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
