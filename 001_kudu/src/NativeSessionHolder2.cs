/// <summary>
/// Holds one NativeBuffer3 pointer. Dispose goes through DisposeCore, whose two branches both reach
/// ReleaseNative; that method, for a non-null field, calls Module1.det and then Module1.a(pointer,
/// 1u) before nulling the field, so repeated Dispose calls make no native calls.
/// </summary>
internal class NativeSessionHolder2 : System.IDisposable {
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
