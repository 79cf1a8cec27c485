/// <summary>
/// Holds a native stream cell pointer. Dispose passes it on and clears the field, so repeated
/// Dispose calls skip the native call.
/// </summary>
internal class NativeStreamHolder2 : System.IDisposable {
    private unsafe NativeCellNine* native;
    private void DisposeManaged() {
        this.ReleaseNative();
    }
    /// <summary>
    /// This step is skipped when the pointer is null. The result of the native call is discarded.
    /// </summary>
    private unsafe void ReleaseNative() {
        NativeCellNine* pointer = native;
        void* result;
        if (pointer != null) {
            result = Module1.a(pointer, 1u);
            native = null;
        } else {
            result = null;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe NativeStreamPointerA* AsStreamPointer(NativeStreamHolder2 holder) {
        return Module1.dbv(holder.native);
    }
    /// <summary>
    /// Both the disposing and non-disposing paths release the same pointer.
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
