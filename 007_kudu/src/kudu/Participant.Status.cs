using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Participant
    {
        /// <summary>
        /// How far a transfer of this participant has got; NONE while no transfer was asked for.
        /// </summary>
        public enum TransferStatusEnum
        {
            NONE,
            TRANSFER_REQUESTED,
            TRANSFER_SUCCEEDED,
            TRANSFER_FAILED,
            BEING_TRANSFERRED,
        }

        private BasicCommand mHangupCommand;
        private bool mHoldingRemotely;
        private TransferStatusEnum mTransferStatus = TransferStatusEnum.NONE;
        private string mTransferTarget = "";

        /// <summary>
        /// Ends this participant's leg of the call.
        /// </summary>
        public BasicCommand HangupCommand
        {
            get
            {
                return mHangupCommand;
            }
        }

        /// <summary>
        /// True while the participant has put the call on hold.
        /// </summary>
        public bool HoldingRemotely
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mHoldingRemotely;
            }
        }

        public TransferStatusEnum TransferStatus
        {
            get
            {
                return mTransferStatus;
            }
        }

        /// <summary>
        /// The address the participant is being transferred to.
        /// </summary>
        public string TransferTarget
        {
            get
            {
                return mTransferTarget;
            }
        }

        private void onHoldingRemotelyChange([MarshalAs(UnmanagedType.U1)] bool holding)
        {
            if (mHoldingRemotely != holding)
            {
                mHoldingRemotely = holding;
                NotifyPropertyChanged("HoldingRemotely");
            }
        }

        /// <summary>
        /// The target is recorded before the status is told, so views reading it on the status
        /// change see the new target.
        /// </summary>
        internal void onTransferStatusChange(TransferStatusEnum status, string target)
        {
            if (mTransferTarget != target)
            {
                mTransferTarget = target;
                NotifyPropertyChanged("TransferTarget");
            }
            if (mTransferStatus != status)
            {
                mTransferStatus = status;
                NotifyPropertyChanged("TransferStatus");
            }
        }
    }
}
