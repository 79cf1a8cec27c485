/*
 * Two view models each keep a native holder in mNativePtr and release it only when they are
 * disposed explicitly. Dispose(true) runs the local managed step, then the base class, then the
 * holder, each nested in a finally so later steps still run if an earlier one throws.
 * Dispose(false) skips the holder.
 */
namespace kudu.viewModel {
    using System.Collections.ObjectModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    using exl = Client.contacts.exl;
    using exo = Client.contacts.exo;

    public class VccsSchedulingParticipantModel : AbstractModel, exl {
        /// <summary>
        /// Readonly, so the holder released in Dispose(true) is the one set at construction.
        /// </summary>
        private readonly VccsSchedulingParticipantNativeHolder mNativePtr;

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
                        // Reached whether or not the two earlier steps throw, so the holder is
                        // disposed once per Dispose(true) call.
                        this.mNativePtr.Dispose();
                    }
                }
            }
            else {
                // The disposing == false path never touches mNativePtr, so the holder is released
                // only through an explicit Dispose.
                try {
                    DisposeUnmanaged();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same disposal order as VccsSchedulingParticipantModel, with its own native
    /// holder.
    /// </summary>
    public class VccsSchedulingParticipantSelectionModel : AbstractModel, exo {
        private readonly VccsSchedulingParticipantSelectionNativeHolder mNativePtr;

        /**
         * 参会人列表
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
