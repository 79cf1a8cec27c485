/*
 * A window-level view model that owns a native holder and frees it only on explicit disposal.
 * Dispose(true) nests three steps in finally blocks: the local managed step, then the base window
 * model, then mNativePtr, so each later step still runs if an earlier one throws. Dispose(false)
 * leaves the holder untouched.
 */
namespace kudu.viewModel {
    using System.Collections.ObjectModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    using fai = Client.contacts.fai;

    public class VccsSchedulingWindowModel : AbstractWindowModel, fai {
        private readonly VccsSchedulingNativeHolder mNativePtr;

        /**
         * 参会者列表
         */
        private ObservableCollection<VccsSchedulingParticipantModel> mParticipants;

        private void DisposeManaged() {
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged() {
        }

        [HandleProcessCorruptedStateExceptions,]

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    DisposeManaged();
                }
                finally {
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        // Last step, so base.Dispose(true) runs while the native object still
                        // exists.
                        this.mNativePtr.Dispose();
                    }
                }
            }
            else {
                try {
                    DisposeUnmanaged();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
