/*
 * Disposes a window model that holds a native holder, with nested finally blocks so that each
 * cleanup step still runs when an earlier one throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu.viewModel {
#pragma warning disable SA1649

    public class CallRecordingStoppedWindowModel : AbstractWindowModel {
        private readonly CallRecordingStoppedNativeHolder mNativePtr;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // An explicit dispose runs the managed release first, then the base class, and
            // disposes mNativePtr last.
            if (disposing) {
                try {
                    ReleaseManaged();
                } finally {
                    try {
                        base.Dispose(true);
                    } finally {
                        mNativePtr.Dispose();
                    }
                }
            } else {
                // The finalizer path does not touch mNativePtr; it only calls ReleaseNative before
                // the base class.
                try {
                    ReleaseNative();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        private void ReleaseManaged() {
            ReleaseNative();
        }

        private void ReleaseNative() {
        }
    }
}
