#if false // JoinConversation of 001_kudu (JoinConversation.cs) is built
namespace kudu {
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class JoinConversation : cws {
        /// <summary>
        /// Managed disposal also performs the unmanaged step, so an explicit Dispose covers both.
        /// </summary>
        private void DisposeManaged() {
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged() {
        }

        /// <summary>
        /// Lets the finally blocks run even if a corrupted-state exception comes from native code
        /// during cleanup.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both paths call the base class in a finally, so base cleanup still runs if the local
            // step throws.
            if (disposing) {
                try {
                    DisposeManaged();
                }
                finally {
                    base.Dispose(true);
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
#endif
namespace kudu.viewModel {
    using System.Collections.ObjectModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    using cwz = Client.contacts.cwz;

    /// <summary>
    /// Wraps a native object through mNativePtr and owns it; it is freed only when this model is
    /// disposed.
    /// </summary>
    public class JoinConversationModel : AbstractModel, cwz {
        /**
         * 参会者列表
         */
        private ObservableCollection<ParticipantModel> mParticipants;

        private readonly JoinConversationModelNativeHolder mNativePtr;

        private kudu.JoinConversation mSpaceJoinConversation;

        private void DisposeManaged() {
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged() {
        }

        /**
         * 参会者列表
         */
        public ObservableCollection<ParticipantModel> Participants {
            get {
                return this.mParticipants;
            }
            set {
                this.mParticipants = value;
            }
        }

        /// <summary>
        /// Allows corrupted-state exceptions from native cleanup to reach this method's try/finally
        /// blocks instead of skipping them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only an explicit Dispose call releases mNativePtr; the finalizer path below leaves
            // it alone, since another managed object may already have been finalized.
            if (disposing) {
                try {
                    DisposeManaged();
                }
                finally {
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        // Released last, in the innermost finally, so the native object is freed
                        // even when DisposeManaged or base.Dispose(true) throws.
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
