using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Conversation
    {
        private bool mCreatedForConferencing;
        private bool mIsTransferring;
        private bool mIsRecording;
        private bool mWasConnected;
        private Conversation mConferenceTarget;
        private Command<string> mTransferCommand;
        private Command<string> mCallAndAddParticipantCommand;
        private BasicCommand mImCommand;
        private BasicCommand mMergeCommand;
        private BasicCommand mResumeCommand;
        private Command<string> mStartRecordingCommand;
        private BasicCommand mStopRecordingCommand;

        /// <summary>
        /// The call was placed to add its party to another call, and is merged into it once it is
        /// answered.
        /// </summary>
        public bool CreatedForConferencing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mCreatedForConferencing;
            }
        }

        /// <summary>
        /// A transfer of the call is under way.
        /// </summary>
        public bool IsTransferring
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsTransferring;
            }
        }

        /// <summary>
        /// Calls the address passed so that its party joins this call: the new call is merged into
        /// this one once it is answered.
        /// </summary>
        public Command<string> CallAndAddParticipantCommand
        {
            get
            {
                if (mCallAndAddParticipantCommand == null)
                {
                    mCallAndAddParticipantCommand = new GuardedCommand<string>(
                        address => StartupService.Instance.MyPhoneService.MyConversationService.StartConversation(address, false, this),
                        address => IsActive());
                }
                return mCallAndAddParticipantCommand;
            }
        }

        /// <summary>
        /// Opens an instant message session with the other party of a two-party call.
        /// </summary>
        public BasicCommand ImCommand
        {
            get
            {
                if (mImCommand == null)
                {
                    mImCommand = new GuardedCommand(
                        () => StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute(
                            new NewImSessionCommandArg(RemoteAddress(), NewImSessionCommandArg.Type.SIP, (Client.contacts.Entity)null, false)),
                        () => !mIsConference && !string.IsNullOrEmpty(RemoteAddress()));
                }
                return mImCommand;
            }
        }

        /// <summary>
        /// Makes one conference of this call and the phone's other calls.
        /// </summary>
        public BasicCommand MergeCommand
        {
            get
            {
                if (mMergeCommand == null)
                {
                    mMergeCommand = new GuardedCommand(
                        () => StartupService.Instance.MyPhoneService.MyConversationService.MergeInto(this),
                        () => IsActive() && StartupService.Instance.MyPhoneService.MyConversationService.LinesInUse > 1);
                }
                return mMergeCommand;
            }
        }

        /// <summary>
        /// Takes the call off hold.
        /// </summary>
        public unsafe BasicCommand ResumeCommand
        {
            get
            {
                if (mResumeCommand == null)
                {
                    mResumeCommand = new GuardedCommand(
                        () => Module1.HoldCall(NativeConversation, false),
                        () => IsHoldingLocally);
                }
                return mResumeCommand;
            }
        }

        /// <summary>
        /// Starts recording the call into the folder passed.
        /// </summary>
        public Command<string> StartRecordingCommand
        {
            get
            {
                if (mStartRecordingCommand == null)
                {
                    mStartRecordingCommand = new GuardedCommand<string>(
                        new Action<string>(StartRecording),
                        folder => !mIsRecording && (mConnectionStatus == ConnectionStatusEnum.CONNECTED || mConnectionStatus == ConnectionStatusEnum.VIDEO_CONNECTED));
                }
                return mStartRecordingCommand;
            }
        }

        /// <summary>
        /// Stops the recording under way; RecordingStopped tells where it was written.
        /// </summary>
        public BasicCommand StopRecordingCommand
        {
            get
            {
                if (mStopRecordingCommand == null)
                {
                    mStopRecordingCommand = new GuardedCommand(new Action(StopRecording), () => mIsRecording);
                }
                return mStopRecordingCommand;
            }
        }

        /// <summary>
        /// Hands the call to the address given: the engine calls it, and once it answers joins it
        /// to the other party; the second call is the related conversation meanwhile.
        /// </summary>
        public Command<string> TransferCommand
        {
            get
            {
                if (mTransferCommand == null)
                {
                    mTransferCommand = new GuardedCommand<string>(
                        new Action<string>(Transfer),
                        target => IsActive() && !mIsConference && !mIsTransferring && !string.IsNullOrEmpty(target));
                }
                return mTransferCommand;
            }
        }

        /// <summary>
        /// The call was answered at some point.
        /// </summary>
        internal bool WasConnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mWasConnected;
            }
        }

        internal void SetCreatedForConferencing(Conversation target)
        {
            mCreatedForConferencing = true;
            mConferenceTarget = target;
            NotifyPropertyChanged("CreatedForConferencing");
        }

        internal void SetIsConference([MarshalAs(UnmanagedType.U1)] bool isConference)
        {
            onIsConferenceChange(isConference);
        }

        /// <summary>
        /// The call is neither over nor failed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool IsActive()
        {
            return mConnectionStatus != ConnectionStatusEnum.ENDED && mConnectionStatus != ConnectionStatusEnum.FAILED_TO_CONNECT;
        }

        /// <summary>
        /// The address of the first other party, or null.
        /// </summary>
        private string RemoteAddress()
        {
            foreach (Participant participant in AllParticipants)
            {
                if (participant.Addr != null)
                {
                    return participant.Addr.Address;
                }
            }
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsRingingIn()
        {
            return mConnectionStatus == ConnectionStatusEnum.INCOMING_RINGING || mConnectionStatus == ConnectionStatusEnum.VIDEO_INCOMING_RINGING;
        }

        /// <summary>
        /// The engine records into the folder given and names the file when it stops;
        /// RecordingStarted, RecordingStopped or StartRecordingFailed come back from it.
        /// </summary>
        private unsafe void StartRecording(string folder)
        {
            Module1.StartCallRecording(NativeConversation, folder);
        }

        private unsafe void StopRecording()
        {
            Module1.StopCallRecording(NativeConversation);
        }

        internal override void onRecordingChange([MarshalAs(UnmanagedType.U1)] bool recording)
        {
            mIsRecording = recording;
        }

        /// <summary>
        /// The engine holds this call and calls the target; the second call is followed as the
        /// related conversation until the transfer completes and this call ends.
        /// </summary>
        private unsafe void Transfer(string target)
        {
            std.NativeConversation* related = Module1.StartTransfer(NativeConversation, target);
            if (related == null)
            {
                return;
            }
            mIsTransferring = true;
            NotifyPropertyChanged("IsTransferring");
            mRelatedConversation = new RelatedConversation(related);
            NotifyPropertyChanged("MyRelatedConversation");
            raise_RelatedConversationCreated(mRelatedConversation);
            Module1.CompleteTransfer(NativeConversation, related);
        }

        /// <summary>
        /// The participants follow the call's status; a call placed to join another is merged into
        /// it once answered, and an ended call lets go of its transfer.
        /// </summary>
        private void onStatusReached(ConnectionStatusEnum status)
        {
            if (status == ConnectionStatusEnum.CONNECTED || status == ConnectionStatusEnum.VIDEO_CONNECTED)
            {
                mWasConnected = true;
                foreach (Participant participant in AllParticipants)
                {
                    participant.SetConnectionStatus(Participant.ConnectionStatusEnum.CONNECTED);
                }
                Conversation target = mConferenceTarget;
                mConferenceTarget = null;
                if (target != null && target.IsActive())
                {
                    StartupService.Instance.MyPhoneService.MyConversationService.MergeInto(target);
                }
            }
            else if (status == ConnectionStatusEnum.FAILED_TO_CONNECT)
            {
                foreach (Participant participant in AllParticipants)
                {
                    participant.SetConnectionStatus(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT);
                }
            }
            else if (status == ConnectionStatusEnum.ENDED && mRelatedConversation != null)
            {
                RelatedConversation related = mRelatedConversation;
                foreach (Participant participant in AllParticipants)
                {
                    participant.onTransferStatusChange(Participant.TransferStatusEnum.TRANSFER_SUCCEEDED, related.AllParticipants.Count > 0 ? related.AllParticipants[0].Addr.Address : "");
                }
                mRelatedConversation = null;
                mIsTransferring = false;
                NotifyPropertyChanged("MyRelatedConversation");
                NotifyPropertyChanged("IsTransferring");
                raise_RelatedConversationRemoved(related);
                related.Dispose();
            }
        }
    }
}
