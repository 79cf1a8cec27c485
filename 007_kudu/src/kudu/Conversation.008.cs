using System;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class Conversation
    {
        private bool mCreatedForConferencing;
        private bool mIsTransferring;
        private bool mIsRecording;
        private string mRecordingFolder;
        private int mRecordingId;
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
                        address => StartupService.Instance.MyPhoneService.MyConversationService.StartConversation(address, false, true),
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
        public BasicCommand ResumeCommand
        {
            get
            {
                if (mResumeCommand == null)
                {
                    mResumeCommand = new GuardedCommand(
                        () => SetConnectionStatus(ConnectionStatusEnum.CONNECTED),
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

        internal void SetCreatedForConferencing()
        {
            mCreatedForConferencing = true;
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

        /// <summary>
        /// The engine records into the folder given and names the file when it stops.
        /// </summary>
        private void StartRecording(string folder)
        {
            mRecordingId = Module1.StartCallRecording(folder);
            mIsRecording = true;
            mRecordingFolder = folder;
            raise_RecordingStarted();
        }

        private void StopRecording()
        {
            string fileName;
            string extension;
            Module1.StopCallRecording(mRecordingId, out fileName, out extension);
            mIsRecording = false;
            raise_RecordingStopped(mRecordingFolder, fileName, extension, false);
        }
    }
}
