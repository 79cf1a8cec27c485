using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class FileTransferRequest
    {
        private StateEnum mState;
        private uint mTotalProgress;
        private readonly bool mIsIncoming;
        private readonly string mRemotePartyDisplayName;
        private readonly int mTransfer;
        private Command<string> mAcceptCommand;
        private BasicCommand mDeclineCommand;
        private BasicCommand mCancelCommand;

        /// <summary>
        /// A transfer of the files given, to or from the other party, that the engine knows under
        /// the number given.
        /// </summary>
        internal unsafe FileTransferRequest(int transfer, string remotePartyDisplayName, Collection<string> files, [MarshalAs(UnmanagedType.U1)] bool isIncoming)
        {
            mFinalizeHelper = new FinalizeHelper();
            mNative = NativeObjectHolder.Hold<NativeFileTransferRequest>(Module1.CreateService());
            mTransfer = transfer;
            mRemotePartyDisplayName = remotePartyDisplayName;
            mIsIncoming = isIncoming;
            _files = new Collection<FileTransferItem>();
            foreach (string file in files)
            {
                _files.Add(new FileTransferItem(file, transfer));
            }
            totalProgressUpdatedCallback = new TotalProgressUpdatedCallback(OnTotalProgressUpdated);
            unmanagedPointer = Module1.ListenService<SurUIFileTransferRequest>(mNative.Native, totalProgressUpdatedCallback);
            stateChangedCallback = new StateChangedCallback(OnStateChanged);
            unmanagedStateChangedPointer = Module1.ListenService<SurUIFileTransferRequestState>(mNative.Native, stateChangedCallback);
            Module1.WatchFileTransfer(mNative.Native, transfer);
        }

        public StateEnum State
        {
            get
            {
                return mState;
            }
        }

        /// <summary>
        /// How much of the transfer is done, in percent.
        /// </summary>
        public uint TotalProgress
        {
            get
            {
                return mTotalProgress;
            }
        }

        public bool IsIncoming
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsIncoming;
            }
        }

        public string RemotePartyDisplayName
        {
            get
            {
                return mRemotePartyDisplayName;
            }
        }

        public Collection<FileTransferItem> FileTransferItems
        {
            get
            {
                return _files;
            }
        }

        /// <summary>
        /// Accepts an incoming transfer into the folder passed.
        /// </summary>
        public Command<string> AcceptCommand
        {
            get
            {
                if (mAcceptCommand == null)
                {
                    mAcceptCommand = new GuardedCommand<string>(
                        folder => SetState((StateEnum)Module1.AcceptFileTransfer(mTransfer, folder)),
                        folder => mIsIncoming && mState == StateEnum.Accepting && !string.IsNullOrEmpty(folder));
                }
                return mAcceptCommand;
            }
        }

        /// <summary>
        /// Refuses an incoming transfer not yet accepted.
        /// </summary>
        public BasicCommand DeclineCommand
        {
            get
            {
                if (mDeclineCommand == null)
                {
                    mDeclineCommand = new GuardedCommand(
                        () => SetState((StateEnum)Module1.EndFileTransfer(mTransfer)),
                        () => mIsIncoming && mState == StateEnum.Accepting);
                }
                return mDeclineCommand;
            }
        }

        /// <summary>
        /// Stops a transfer that has not ended.
        /// </summary>
        public BasicCommand CancelCommand
        {
            get
            {
                if (mCancelCommand == null)
                {
                    mCancelCommand = new GuardedCommand(
                        () => SetState((StateEnum)Module1.EndFileTransfer(mTransfer)),
                        () => mState != StateEnum.Finished && mState != StateEnum.Cancelled && mState != StateEnum.Failed);
                }
                return mCancelCommand;
            }
        }

        /// <summary>
        /// Takes the state the engine answers with, as the native state callback does.
        /// </summary>
        internal void SetState(StateEnum state)
        {
            if (mState != state)
            {
                mState = state;
                raise_StateChanged(state);
                NotifyPropertyChanged("State");
            }
        }
    }
}
